/*
 * Exposes a Java class to managed Android code and lets managed subclasses override its methods.
 * Each public member packs its arguments into JNI values and calls the Java method named in its
 * Register attribute, looking that method up through the shared _members table. Strings and the
 * byte array are turned into Java local references that are released after the call, and the byte
 * array's contents are also copied back. In the other direction, each virtual member has a lazily
 * built delegate and a static n_ callback that Java calls to reach a managed override, converting
 * JNI handles into managed values first. Instances come from the parameterless constructor, which
 * creates a new Java object, or from the handle constructor, which wraps one that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Jpos.Command {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']"
	[global::Android.Runtime.Register ("com/quadetix/jpos/command/CPCL", DoNotGenerateAcw=true)]
	public class CPCL : global::Java.Lang.Object {
		/// <summary>
		/// One shared lookup table for the Java class "com/quadetix/jpos/command/CPCL"; every
		/// method ID below is resolved through it, so the class path must match the Java package
		/// and name exactly.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/jpos/command/CPCL", typeof (CPCL));
		/// <summary>
		/// Gives the raw JNI handle of the Java class held by _members, for code that needs the
		/// class reference itself rather than a method call. It is read from the shared type object
		/// on each access and is not cached here.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table makes the Java.Lang.Object base resolve methods against this
		/// Java class instead of a parent's. A managed subclass that declares its own Java class
		/// would need its own table here.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java handle and managed type to the
		/// base class. The base compares them with the instance's actual runtime type to tell a
		/// plain instance of this class from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Must stay in step with ThresholdClass: both describe this class, one on the managed side
		/// and one on the Java side.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, and is used when a Java reference of this class
		/// reaches managed code. The transfer value says whether the new wrapper takes over the
		/// passed reference or leaves it with the caller.
		/// </summary>
		protected CPCL (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The name ".ctor" with signature ()V selects the Java no-argument constructor. The empty
		/// third argument registers no callback handler, so Java cannot route construction back
		/// into a managed override.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe CPCL () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle means a Java object was attached to this peer before the
			// constructor body ran. Creating a second Java object here would orphan the first one,
			// so the body returns early.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed instead of typeof(CPCL) so a managed subclass gets an instance
			// of its own Java counterpart class. The work is split into start and finish steps so
			// the handle can be attached between them.
			JniObjectReference __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Attaching the handle before the Java constructor runs lets any callback made during
			// that constructor find this peer. TransferLocalRef hands __r to the peer, which
			// replaces it with its own longer-lived reference, so __r must not be deleted
			// afterwards.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the ()V constructor on the object created above. It is passed the same __id and
			// null arguments, matching the empty parameter list.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Caches the getBuffer callback delegate. It stays null until the runtime first asks for
		/// the handler and is then reused.
		/// </summary>
		static Delegate cb_getBuffer;
#pragma warning disable 0169
		/// <summary>
		/// This method is named in the Register attribute on Buffer. The runtime finds it by that
		/// name when a Java subclass needs its getBuffer wired to a managed override, so renaming
		/// it without updating the attribute breaks that wiring.
		/// </summary>
		static Delegate GetGetBufferHandler ()
		{
			if (cb_getBuffer == null)
				cb_getBuffer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuffer);
			return cb_getBuffer;
		}

		/// <summary>
		/// Entry point Java uses for an overridden getBuffer. It finds the managed peer for
		/// native__this without taking ownership of the caller's reference, then reads the virtual
		/// Buffer so that a subclass override runs.
		/// </summary>
		static IntPtr n_GetBuffer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a fresh local reference that it will own. A null StringBuffer becomes a
			// zero handle, which Java sees as null.
			return JNIEnv.ToLocalJniHandle (__this.Buffer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read calls Java again and wraps whatever reference comes back. Callers that need
		/// the buffer several times can keep the result instead of reading the property in a loop.
		/// </summary>
		public virtual unsafe global::Java.Lang.StringBuffer Buffer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='getBuffer' and count(parameter)=0]"
			[Register ("getBuffer", "()Ljava/lang/StringBuffer;", "GetGetBufferHandler")] get {
				const string __id = "getBuffer.()Ljava/lang/StringBuffer;";
				// getBuffer takes no arguments, so null stands in for the argument block. The
				// returned local reference belongs to this method until the next line hands it on.
				IntPtr native_ret = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle;
				// TransferLocalRef lets GetObject take over the local reference and release it, so
				// repeated reads do not pile up references. A zero handle comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuffer> (native_ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the clearBuffer callback. It is filled once by GetClearBufferHandler.
		/// </summary>
		static Delegate cb_clearBuffer;
#pragma warning disable 0169
		/// <summary>
		/// The name must match the third argument of ClearBuffer's Register attribute, because the
		/// runtime looks up the handler by that string.
		/// </summary>
		static Delegate GetClearBufferHandler ()
		{
			if (cb_clearBuffer == null)
				cb_clearBuffer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearBuffer);
			return cb_clearBuffer;
		}

		/// <summary>
		/// Java's route into a managed ClearBuffer override. It resolves the peer and calls the
		/// virtual method, so the subclass version runs.
		/// </summary>
		static void n_ClearBuffer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearBuffer ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='clearBuffer' and count(parameter)=0]"
		[Register ("clearBuffer", "()V", "GetClearBufferHandler")]
		public virtual unsafe void ClearBuffer ()
		{
			// The id joins the Java method name and its JNI signature with a dot. _members
			// resolves and caches it on first use, so a misspelling fails only when the method is
			// first called.
			const string __id = "clearBuffer.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for concatText. Its Action type lists the JNI environment, the instance,
		/// three ints and a string handle, in the same order as the callback's parameters.
		/// </summary>
		static Delegate cb_concatText_IIILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetConcatText_IIILjava_lang_String_Handler ()
		{
			if (cb_concatText_IIILjava_lang_String_ == null)
				cb_concatText_IIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, IntPtr>) n_ConcatText_IIILjava_lang_String_);
			return cb_concatText_IIILjava_lang_String_;
		}

		/// <summary>
		/// The three ints arrive unchanged. Only the string handle needs converting before the
		/// virtual ConcatText is called.
		/// </summary>
		static void n_ConcatText_IIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the Java string reference with its caller; only the characters
			// are copied into a managed string. A zero handle yields null.
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.ConcatText (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='concatText' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
		[Register ("concatText", "(IIILjava/lang/String;)V", "GetConcatText_IIILjava_lang_String_Handler")]
		public virtual unsafe void ConcatText (int p0, int p1, int p2, string p3)
		{
			// Reads as three ints (I), one java.lang.String and a void return (V). The slots below
			// must follow this order exactly.
			const string __id = "concatText.(IIILjava/lang/String;)V";

			// Creates a Java string as a local reference that this method owns until the finally
			// block deletes it.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// Four argument slots are allocated on the stack, so no heap allocation is made per
			// call. The count must equal the number of parameters in the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (native_p3);
			// The try ensures the string reference is released even when the Java method throws
			// and the failure is raised as a managed exception.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Skipping this would leave one local reference per call. A long run of calls on a
				// thread without an enclosing JNI frame could then fill the local reference table.
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Delegate cache for inverseLine. It takes five int arguments after the environment and
		/// instance handles.
		/// </summary>
		static Delegate cb_inverseLine_IIIII;
#pragma warning disable 0169
		static Delegate GetInverseLine_IIIIIHandler ()
		{
			if (cb_inverseLine_IIIII == null)
				cb_inverseLine_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, int>) n_InverseLine_IIIII);
			return cb_inverseLine_IIIII;
		}

		/// <summary>
		/// All five ints cross unchanged, so this callback has nothing to convert or release.
		/// </summary>
		static void n_InverseLine_IIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InverseLine (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='inverseLine' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("inverseLine", "(IIIII)V", "GetInverseLine_IIIIIHandler")]
		public virtual unsafe void InverseLine (int p0, int p1, int p2, int p3, int p4)
		{
			// "(IIIII)V" means five ints and no return value. With no references created, the call
			// needs no try/finally.
			const string __id = "inverseLine.(IIIII)V";

			// Slots 0 to 4 take p0 to p4 in order. Because every slot is an int, swapping two
			// would not be caught by the compiler and would reach Java silently.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for multiLineData, whose only argument is a string handle.
		/// </summary>
		static Delegate cb_multiLineData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetMultiLineData_Ljava_lang_String_Handler ()
		{
			if (cb_multiLineData_Ljava_lang_String_ == null)
				cb_multiLineData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_MultiLineData_Ljava_lang_String_);
			return cb_multiLineData_Ljava_lang_String_;
		}

		static void n_MultiLineData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A zero native_p0 becomes a null string passed to the override.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MultiLineData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='multiLineData' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("multiLineData", "(Ljava/lang/String;)V", "GetMultiLineData_Ljava_lang_String_Handler")]
		public virtual unsafe void MultiLineData (string p0)
		{
			// A single java.lang.String argument with a void return.
			const string __id = "multiLineData.(Ljava/lang/String;)V";

			// One local reference is created here and released in the finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the reference in finally keeps every call balanced, whether Java
				// returns normally or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for multiLineText. It has the same five-int shape as inverseLine but a
		/// separate Java method.
		/// </summary>
		static Delegate cb_multiLineText_IIIII;
#pragma warning disable 0169
		static Delegate GetMultiLineText_IIIIIHandler ()
		{
			if (cb_multiLineText_IIIII == null)
				cb_multiLineText_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, int>) n_MultiLineText_IIIII);
			return cb_multiLineText_IIIII;
		}

		/// <summary>
		/// Passes five ints straight to the virtual MultiLineText.
		/// </summary>
		static void n_MultiLineText_IIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MultiLineText (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='multiLineText' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("multiLineText", "(IIIII)V", "GetMultiLineText_IIIIIHandler")]
		public virtual unsafe void MultiLineText (int p0, int p1, int p2, int p3, int p4)
		{
			// "(IIIII)V": five ints and a void return, matching the five slots filled below.
			const string __id = "multiLineText.(IIIII)V";

			// The order p0 to p4 must match the Java parameter order; there is no type check to
			// catch a mix-up among ints.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for printBox, with five int arguments.
		/// </summary>
		static Delegate cb_printBox_IIIII;
#pragma warning disable 0169
		static Delegate GetPrintBox_IIIIIHandler ()
		{
			if (cb_printBox_IIIII == null)
				cb_printBox_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, int>) n_PrintBox_IIIII);
			return cb_printBox_IIIII;
		}

		/// <summary>
		/// No handles besides the instance need converting, because every argument is an int.
		/// </summary>
		static void n_PrintBox_IIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrintBox (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='printBox' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("printBox", "(IIIII)V", "GetPrintBox_IIIIIHandler")]
		public virtual unsafe void PrintBox (int p0, int p1, int p2, int p3, int p4)
		{
			// Five ints and a void return. With no references created, the call needs no cleanup.
			const string __id = "printBox.(IIIII)V";

			// Each p value goes into the slot with the same index. For example, p3 lands in slot
			// 3, which is the fourth Java argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for printCPCL2DBarCode. Its Action type has string handles in the second
		/// and last argument positions.
		/// </summary>
		static Delegate cb_printCPCL2DBarCode_ILjava_lang_String_IIIIIILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPrintCPCL2DBarCode_ILjava_lang_String_IIIIIILjava_lang_String_Handler ()
		{
			if (cb_printCPCL2DBarCode_ILjava_lang_String_IIIIIILjava_lang_String_ == null)
				cb_printCPCL2DBarCode_ILjava_lang_String_IIIIIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, int, int, int, int, int, IntPtr>) n_PrintCPCL2DBarCode_ILjava_lang_String_IIIIIILjava_lang_String_);
			return cb_printCPCL2DBarCode_ILjava_lang_String_IIIIIILjava_lang_String_;
		}

		/// <summary>
		/// native_p1 and native_p8 are the two string handles. The ints between them pass straight
		/// through.
		/// </summary>
		static void n_PrintCPCL2DBarCode_ILjava_lang_String_IIIIIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, int p4, int p5, int p6, int p7, IntPtr native_p8)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both strings are copied without taking ownership, so the Java side still owns its
			// references after the override returns.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p8 = JNIEnv.GetString (native_p8, JniHandleOwnership.DoNotTransfer);
			__this.PrintCPCL2DBarCode (p0, p1, p2, p3, p4, p5, p6, p7, p8);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='printCPCL2DBarCode' and count(parameter)=9 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='java.lang.String']]"
		[Register ("printCPCL2DBarCode", "(ILjava/lang/String;IIIIIILjava/lang/String;)V", "GetPrintCPCL2DBarCode_ILjava_lang_String_IIIIIILjava_lang_String_Handler")]
		public virtual unsafe void PrintCPCL2DBarCode (int p0, string p1, int p2, int p3, int p4, int p5, int p6, int p7, string p8)
		{
			// Signature order: int, String, six ints, String, void. That gives 9 parameters, with
			// strings at indices 1 and 8.
			const string __id = "printCPCL2DBarCode.(ILjava/lang/String;IIIIIILjava/lang/String;)V";

			// Two local references are created, one per string, and both are released together in
			// the finally block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			// Nine slots: index 1 takes native_p1 and index 8 takes native_p8, while the int
			// values fill indices 0 and 2 to 7.
			JniArgumentValue* __args = stackalloc JniArgumentValue [9];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			__args [7] = new JniArgumentValue (p7);
			__args [8] = new JniArgumentValue (native_p8);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both deletions sit in the same finally so neither reference survives a throwing
				// call.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p8);
			}
		}

		/// <summary>
		/// Delegate cache for printCPCLBarcode. Unlike the 2D version, its second string comes
		/// before the final int.
		/// </summary>
		static Delegate cb_printCPCLBarcode_ILjava_lang_String_IIIIILjava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetPrintCPCLBarcode_ILjava_lang_String_IIIIILjava_lang_String_IHandler ()
		{
			if (cb_printCPCLBarcode_ILjava_lang_String_IIIIILjava_lang_String_I == null)
				cb_printCPCLBarcode_ILjava_lang_String_IIIIILjava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, int, int, int, int, IntPtr, int>) n_PrintCPCLBarcode_ILjava_lang_String_IIIIILjava_lang_String_I);
			return cb_printCPCLBarcode_ILjava_lang_String_IIIIILjava_lang_String_I;
		}

		/// <summary>
		/// The string handles here are native_p1 and native_p7. p8 is an int, not a string, in this
		/// method.
		/// </summary>
		static void n_PrintCPCLBarcode_ILjava_lang_String_IIIIILjava_lang_String_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, int p4, int p5, int p6, IntPtr native_p7, int p8)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts each string handle separately. A zero handle on either one gives that
			// parameter a null value.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p7 = JNIEnv.GetString (native_p7, JniHandleOwnership.DoNotTransfer);
			__this.PrintCPCLBarcode (p0, p1, p2, p3, p4, p5, p6, p7, p8);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='printCPCLBarcode' and count(parameter)=9 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='int']]"
		[Register ("printCPCLBarcode", "(ILjava/lang/String;IIIIILjava/lang/String;I)V", "GetPrintCPCLBarcode_ILjava_lang_String_IIIIILjava_lang_String_IHandler")]
		public virtual unsafe void PrintCPCLBarcode (int p0, string p1, int p2, int p3, int p4, int p5, int p6, string p7, int p8)
		{
			// Signature order: int, String, five ints, String, int, void. That is 9 parameters,
			// with strings at indices 1 and 7.
			const string __id = "printCPCLBarcode.(ILjava/lang/String;IIIIILjava/lang/String;I)V";

			// Creates the Java string for p1; the one for p7 follows. Both are released in the
			// finally block.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p7 = JNIEnv.NewString (p7);
			JniArgumentValue* __args = stackalloc JniArgumentValue [9];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (native_p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			// Slot 7 is the second string. Slot 8 carries the trailing int p8, reversing the
			// layout used by PrintCPCL2DBarCode.
			__args [7] = new JniArgumentValue (native_p7);
			__args [8] = new JniArgumentValue (p8);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases both string references after the call, whether it succeeded or threw.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p7);
			}
		}

		/// <summary>
		/// Delegate cache for printCPCLImage, whose argument list starts with a string handle
		/// followed by two ints.
		/// </summary>
		static Delegate cb_printCPCLImage_Ljava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetPrintCPCLImage_Ljava_lang_String_IIHandler ()
		{
			if (cb_printCPCLImage_Ljava_lang_String_II == null)
				cb_printCPCLImage_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_PrintCPCLImage_Ljava_lang_String_II);
			return cb_printCPCLImage_Ljava_lang_String_II;
		}

		/// <summary>
		/// Only the first argument needs converting from a JNI handle; p1 and p2 are plain ints.
		/// </summary>
		static void n_PrintCPCLImage_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PrintCPCLImage (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='printCPCLImage' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("printCPCLImage", "(Ljava/lang/String;II)V", "GetPrintCPCLImage_Ljava_lang_String_IIHandler")]
		public virtual unsafe void PrintCPCLImage (string p0, int p1, int p2)
		{
			// One String and then two ints, with a void return.
			const string __id = "printCPCLImage.(Ljava/lang/String;II)V";

			// The string goes into slot 0 and the ints into slots 1 and 2. Its local reference is
			// freed in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for printCPCLText. It has five ints, a string handle and a final int.
		/// </summary>
		static Delegate cb_printCPCLText_IIIIILjava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetPrintCPCLText_IIIIILjava_lang_String_IHandler ()
		{
			if (cb_printCPCLText_IIIIILjava_lang_String_I == null)
				cb_printCPCLText_IIIIILjava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, int, IntPtr, int>) n_PrintCPCLText_IIIIILjava_lang_String_I);
			return cb_printCPCLText_IIIIILjava_lang_String_I;
		}

		/// <summary>
		/// The string handle is the sixth argument. The seventh, p6, is an int and passes
		/// unchanged.
		/// </summary>
		static void n_PrintCPCLText_IIIIILjava_lang_String_I (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, IntPtr native_p5, int p6)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed one without taking over the reference. A zero
			// handle gives null.
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.PrintCPCLText (p0, p1, p2, p3, p4, p5, p6);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='printCPCLText' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='int']]"
		[Register ("printCPCLText", "(IIIIILjava/lang/String;I)V", "GetPrintCPCLText_IIIIILjava_lang_String_IHandler")]
		public virtual unsafe void PrintCPCLText (int p0, int p1, int p2, int p3, int p4, string p5, int p6)
		{
			// Five ints, a String, an int and a void return: 7 parameters with the string at index
			// 5.
			const string __id = "printCPCLText.(IIIIILjava/lang/String;I)V";

			// Makes the one local reference this call needs, released in finally below.
			IntPtr native_p5 = JNIEnv.NewString (p5);
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			// Slot 5 holds the string handle. Putting it anywhere else would not match the JNI
			// signature.
			__args [5] = new JniArgumentValue (native_p5);
			__args [6] = new JniArgumentValue (p6);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		/// <summary>
		/// Delegate cache for printForm, a call with no arguments.
		/// </summary>
		static Delegate cb_printForm;
#pragma warning disable 0169
		static Delegate GetPrintFormHandler ()
		{
			if (cb_printForm == null)
				cb_printForm = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrintForm);
			return cb_printForm;
		}

		/// <summary>
		/// Forwards Java's call to the virtual PrintForm, so a managed override receives it.
		/// </summary>
		static void n_PrintForm (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrintForm ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='printForm' and count(parameter)=0]"
		[Register ("printForm", "()V", "GetPrintFormHandler")]
		public virtual unsafe void PrintForm ()
		{
			// An empty parameter list, so the call below passes null for its arguments.
			const string __id = "printForm.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for printGraphic. Its last argument is a Java byte array handle.
		/// </summary>
		static Delegate cb_printGraphic_IIIIarrayB;
#pragma warning disable 0169
		static Delegate GetPrintGraphic_IIIIarrayBHandler ()
		{
			if (cb_printGraphic_IIIIarrayB == null)
				cb_printGraphic_IIIIarrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, IntPtr>) n_PrintGraphic_IIIIarrayB);
			return cb_printGraphic_IIIIarrayB;
		}

		/// <summary>
		/// Java's route into a managed PrintGraphic override. The byte array is copied into managed
		/// memory before the call and copied back after it.
		/// </summary>
		static void n_PrintGraphic_IIIIarrayB (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, IntPtr native_p4)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte[] into a new managed array without taking over the reference. A
			// zero handle gives null.
			byte[] p4 = (byte[]) JNIEnv.GetArray (native_p4, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.PrintGraphic (p0, p1, p2, p3, p4);
			// Writes the override's changes back into the Java array, so Java sees any bytes the
			// override modified. A null array skips this step.
			if (p4 != null)
				JNIEnv.CopyArray (p4, native_p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='printGraphic' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='byte[]']]"
		[Register ("printGraphic", "(IIII[B)V", "GetPrintGraphic_IIIIarrayBHandler")]
		public virtual unsafe void PrintGraphic (int p0, int p1, int p2, int p3, byte[] p4)
		{
			// "[B" is the JNI form of byte[]. The signature is four ints, a byte array and a void
			// return.
			const string __id = "printGraphic.(IIII[B)V";

			// Copies the managed bytes into a new Java array held as a local reference.
			IntPtr native_p4 = JNIEnv.NewArray (p4);
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (native_p4);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The copy-back and the delete both depend on p4 being non-null. A null p4 gives
				// no Java array to copy from or to release.
				if (p4 != null) {
					// Copies the Java array back into p4 so the caller's array reflects any change
					// the Java method made. The local reference is then deleted.
					JNIEnv.CopyArray (native_p4, p4);
					JNIEnv.DeleteLocalRef (native_p4);
				}
			}
		}

		/// <summary>
		/// Delegate cache for printGraphicC. It is kept even though PrintGraphicC is protected, so
		/// Java can still reach a subclass override.
		/// </summary>
		static Delegate cb_printGraphicC_IIII;
#pragma warning disable 0169
		static Delegate GetPrintGraphicC_IIIIHandler ()
		{
			if (cb_printGraphicC_IIII == null)
				cb_printGraphicC_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_PrintGraphicC_IIII);
			return cb_printGraphicC_IIII;
		}

		/// <summary>
		/// Passes four ints to the virtual PrintGraphicC. An override in a subclass receives them
		/// unchanged.
		/// </summary>
		static void n_PrintGraphicC_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrintGraphicC (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='printGraphicC' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("printGraphicC", "(IIII)V", "GetPrintGraphicC_IIIIHandler")]
		protected virtual unsafe void PrintGraphicC (int p0, int p1, int p2, int p3)
		{
			// Four ints and a void return. The method is protected, so only subclasses can call it
			// from managed code.
			const string __id = "printGraphicC.(IIII)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for printLine, which takes five int arguments.
		/// </summary>
		static Delegate cb_printLine_IIIII;
#pragma warning disable 0169
		static Delegate GetPrintLine_IIIIIHandler ()
		{
			if (cb_printLine_IIIII == null)
				cb_printLine_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, int>) n_PrintLine_IIIII);
			return cb_printLine_IIIII;
		}

		/// <summary>
		/// Forwards all five ints to the virtual PrintLine without any conversion.
		/// </summary>
		static void n_PrintLine_IIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrintLine (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='printLine' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("printLine", "(IIIII)V", "GetPrintLine_IIIIIHandler")]
		public virtual unsafe void PrintLine (int p0, int p1, int p2, int p3, int p4)
		{
			// "(IIIII)V": five ints and no result, so nothing needs releasing after the call.
			const string __id = "printLine.(IIIII)V";

			// Slots 0 to 4 take p0 to p4. The order must match the Java declaration because the
			// compiler cannot catch swapped ints.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for resetCPCLBarcode, a call with no arguments.
		/// </summary>
		static Delegate cb_resetCPCLBarcode;
#pragma warning disable 0169
		static Delegate GetResetCPCLBarcodeHandler ()
		{
			if (cb_resetCPCLBarcode == null)
				cb_resetCPCLBarcode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetCPCLBarcode);
			return cb_resetCPCLBarcode;
		}

		/// <summary>
		/// Routes Java's call to the virtual ResetCPCLBarcode so a subclass override runs.
		/// </summary>
		static void n_ResetCPCLBarcode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetCPCLBarcode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='resetCPCLBarcode' and count(parameter)=0]"
		[Register ("resetCPCLBarcode", "()V", "GetResetCPCLBarcodeHandler")]
		public virtual unsafe void ResetCPCLBarcode ()
		{
			// The id must match the Java name and ()V exactly, or the lookup fails on the first
			// call.
			const string __id = "resetCPCLBarcode.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for resetConcat, a call with no arguments.
		/// </summary>
		static Delegate cb_resetConcat;
#pragma warning disable 0169
		static Delegate GetResetConcatHandler ()
		{
			if (cb_resetConcat == null)
				cb_resetConcat = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetConcat);
			return cb_resetConcat;
		}

		/// <summary>
		/// Resolves the peer and calls the virtual ResetConcat.
		/// </summary>
		static void n_ResetConcat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetConcat ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='resetConcat' and count(parameter)=0]"
		[Register ("resetConcat", "()V", "GetResetConcatHandler")]
		public virtual unsafe void ResetConcat ()
		{
			// No parameters, so null is passed for the argument block.
			const string __id = "resetConcat.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for resetCountry.
		/// </summary>
		static Delegate cb_resetCountry;
#pragma warning disable 0169
		static Delegate GetResetCountryHandler ()
		{
			if (cb_resetCountry == null)
				cb_resetCountry = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetCountry);
			return cb_resetCountry;
		}

		/// <summary>
		/// Forwards Java's resetCountry call to the managed virtual method.
		/// </summary>
		static void n_ResetCountry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetCountry ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='resetCountry' and count(parameter)=0]"
		[Register ("resetCountry", "()V", "GetResetCountryHandler")]
		public virtual unsafe void ResetCountry ()
		{
			// Name and ()V together identify the Java method. Java can overload by signature, so
			// both parts matter.
			const string __id = "resetCountry.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for resetMagnify.
		/// </summary>
		static Delegate cb_resetMagnify;
#pragma warning disable 0169
		static Delegate GetResetMagnifyHandler ()
		{
			if (cb_resetMagnify == null)
				cb_resetMagnify = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetMagnify);
			return cb_resetMagnify;
		}

		/// <summary>
		/// Runs the managed ResetMagnify, including any subclass override.
		/// </summary>
		static void n_ResetMagnify (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetMagnify ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='resetMagnify' and count(parameter)=0]"
		[Register ("resetMagnify", "()V", "GetResetMagnifyHandler")]
		public virtual unsafe void ResetMagnify ()
		{
			// A zero-argument void call; the null below stands in for the empty argument list.
			const string __id = "resetMagnify.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for resetMultiLine.
		/// </summary>
		static Delegate cb_resetMultiLine;
#pragma warning disable 0169
		static Delegate GetResetMultiLineHandler ()
		{
			if (cb_resetMultiLine == null)
				cb_resetMultiLine = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetMultiLine);
			return cb_resetMultiLine;
		}

		/// <summary>
		/// Forwards Java's resetMultiLine call into the managed virtual method.
		/// </summary>
		static void n_ResetMultiLine (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetMultiLine ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='resetMultiLine' and count(parameter)=0]"
		[Register ("resetMultiLine", "()V", "GetResetMultiLineHandler")]
		public virtual unsafe void ResetMultiLine ()
		{
			// Resolved through _members on first use and cached for later calls.
			const string __id = "resetMultiLine.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for setCPCLBarcode, which takes three int arguments.
		/// </summary>
		static Delegate cb_setCPCLBarcode_III;
#pragma warning disable 0169
		static Delegate GetSetCPCLBarcode_IIIHandler ()
		{
			if (cb_setCPCLBarcode_III == null)
				cb_setCPCLBarcode_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetCPCLBarcode_III);
			return cb_setCPCLBarcode_III;
		}

		/// <summary>
		/// Passes the three ints unchanged to the virtual SetCPCLBarcode.
		/// </summary>
		static void n_SetCPCLBarcode_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCPCLBarcode (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setCPCLBarcode' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setCPCLBarcode", "(III)V", "GetSetCPCLBarcode_IIIHandler")]
		public virtual unsafe void SetCPCLBarcode (int p0, int p1, int p2)
		{
			// "(III)V": three ints and no return value, so no references are created or released.
			const string __id = "setCPCLBarcode.(III)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setCharSet, whose only argument is a string handle.
		/// </summary>
		static Delegate cb_setCharSet_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCharSet_Ljava_lang_String_Handler ()
		{
			if (cb_setCharSet_Ljava_lang_String_ == null)
				cb_setCharSet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCharSet_Ljava_lang_String_);
			return cb_setCharSet_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the string handle before calling SetCharSet. A zero handle arrives as null.
		/// </summary>
		static void n_SetCharSet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCharSet (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setCharSet' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCharSet", "(Ljava/lang/String;)V", "GetSetCharSet_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCharSet (string p0)
		{
			// One String argument and a void return.
			const string __id = "setCharSet.(Ljava/lang/String;)V";

			// The local string reference is released in finally once Java returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setConcat, which takes three ints.
		/// </summary>
		static Delegate cb_setConcat_III;
#pragma warning disable 0169
		static Delegate GetSetConcat_IIIHandler ()
		{
			if (cb_setConcat_III == null)
				cb_setConcat_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetConcat_III);
			return cb_setConcat_III;
		}

		/// <summary>
		/// Forwards three ints to the virtual SetConcat.
		/// </summary>
		static void n_SetConcat_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetConcat (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setConcat' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("setConcat", "(III)V", "GetSetConcat_IIIHandler")]
		public virtual unsafe void SetConcat (int p0, int p1, int p2)
		{
			// Three ints and a void return; each goes into the slot matching its index below.
			const string __id = "setConcat.(III)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setContrast, which takes a single int.
		/// </summary>
		static Delegate cb_setContrast_I;
#pragma warning disable 0169
		static Delegate GetSetContrast_IHandler ()
		{
			if (cb_setContrast_I == null)
				cb_setContrast_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetContrast_I);
			return cb_setContrast_I;
		}

		/// <summary>
		/// Passes the int straight to the virtual SetContrast.
		/// </summary>
		static void n_SetContrast_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetContrast (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setContrast' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setContrast", "(I)V", "GetSetContrast_IHandler")]
		public virtual unsafe void SetContrast (int p0)
		{
			// "(I)V": one int and no return value, hence a one-slot argument block.
			const string __id = "setContrast.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setCountry, whose only argument is a string handle.
		/// </summary>
		static Delegate cb_setCountry_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCountry_Ljava_lang_String_Handler ()
		{
			if (cb_setCountry_Ljava_lang_String_ == null)
				cb_setCountry_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCountry_Ljava_lang_String_);
			return cb_setCountry_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string without taking its reference. Null arrives as null.
		/// </summary>
		static void n_SetCountry_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCountry (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setCountry' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCountry", "(Ljava/lang/String;)V", "GetSetCountry_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCountry (string p0)
		{
			// One String argument, converted to a local reference and freed after the call.
			const string __id = "setCountry.(Ljava/lang/String;)V";

			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the string even if setCountry throws on the Java side.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setForm, which takes five int arguments.
		/// </summary>
		static Delegate cb_setForm_IIIII;
#pragma warning disable 0169
		static Delegate GetSetForm_IIIIIHandler ()
		{
			if (cb_setForm_IIIII == null)
				cb_setForm_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, int>) n_SetForm_IIIII);
			return cb_setForm_IIIII;
		}

		/// <summary>
		/// Five ints cross unchanged to the virtual SetForm.
		/// </summary>
		static void n_SetForm_IIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetForm (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setForm' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("setForm", "(IIIII)V", "GetSetForm_IIIIIHandler")]
		public virtual unsafe void SetForm (int p0, int p1, int p2, int p3, int p4)
		{
			// Five ints and a void return. Their order must follow the Java declaration since all
			// slots share one type.
			const string __id = "setForm.(IIIII)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setFormMode, a call with no arguments.
		/// </summary>
		static Delegate cb_setFormMode;
#pragma warning disable 0169
		static Delegate GetSetFormModeHandler ()
		{
			if (cb_setFormMode == null)
				cb_setFormMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetFormMode);
			return cb_setFormMode;
		}

		/// <summary>
		/// Routes Java's setFormMode call to the managed virtual method.
		/// </summary>
		static void n_SetFormMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetFormMode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setFormMode' and count(parameter)=0]"
		[Register ("setFormMode", "()V", "GetSetFormModeHandler")]
		public virtual unsafe void SetFormMode ()
		{
			// The empty signature means no arguments, so null is passed below.
			const string __id = "setFormMode.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for setJournalMode, a call with no arguments.
		/// </summary>
		static Delegate cb_setJournalMode;
#pragma warning disable 0169
		static Delegate GetSetJournalModeHandler ()
		{
			if (cb_setJournalMode == null)
				cb_setJournalMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetJournalMode);
			return cb_setJournalMode;
		}

		/// <summary>
		/// Forwards Java's call to the virtual SetJournalMode.
		/// </summary>
		static void n_SetJournalMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetJournalMode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setJournalMode' and count(parameter)=0]"
		[Register ("setJournalMode", "()V", "GetSetJournalModeHandler")]
		public virtual unsafe void SetJournalMode ()
		{
			// Looked up by name and ()V on first use, then reused from the cache.
			const string __id = "setJournalMode.()V";

			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for setJustification, which takes one int.
		/// </summary>
		static Delegate cb_setJustification_I;
#pragma warning disable 0169
		static Delegate GetSetJustification_IHandler ()
		{
			if (cb_setJustification_I == null)
				cb_setJustification_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetJustification_I);
			return cb_setJustification_I;
		}

		/// <summary>
		/// Passes the int unchanged to the virtual SetJustification.
		/// </summary>
		static void n_SetJustification_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetJustification (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setJustification' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setJustification", "(I)V", "GetSetJustification_IHandler")]
		public virtual unsafe void SetJustification (int p0)
		{
			// One int and a void return, passed in a single stack slot.
			const string __id = "setJustification.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setMagnify, which takes two ints.
		/// </summary>
		static Delegate cb_setMagnify_II;
#pragma warning disable 0169
		static Delegate GetSetMagnify_IIHandler ()
		{
			if (cb_setMagnify_II == null)
				cb_setMagnify_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetMagnify_II);
			return cb_setMagnify_II;
		}

		/// <summary>
		/// Forwards both ints in their original order to the virtual SetMagnify.
		/// </summary>
		static void n_SetMagnify_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMagnify (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setMagnify' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setMagnify", "(II)V", "GetSetMagnify_IIHandler")]
		public virtual unsafe void SetMagnify (int p0, int p1)
		{
			// "(II)V": two ints. p0 goes into slot 0 and p1 into slot 1, and swapping them would
			// go unnoticed by the compiler.
			const string __id = "setMagnify.(II)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setMeasure, which takes one int.
		/// </summary>
		static Delegate cb_setMeasure_I;
#pragma warning disable 0169
		static Delegate GetSetMeasure_IHandler ()
		{
			if (cb_setMeasure_I == null)
				cb_setMeasure_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMeasure_I);
			return cb_setMeasure_I;
		}

		/// <summary>
		/// Passes the int to the virtual SetMeasure.
		/// </summary>
		static void n_SetMeasure_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMeasure (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setMeasure' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMeasure", "(I)V", "GetSetMeasure_IHandler")]
		public virtual unsafe void SetMeasure (int p0)
		{
			// One int and a void return; no reference cleanup is needed.
			const string __id = "setMeasure.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setMedia, which takes one int.
		/// </summary>
		static Delegate cb_setMedia_I;
#pragma warning disable 0169
		static Delegate GetSetMedia_IHandler ()
		{
			if (cb_setMedia_I == null)
				cb_setMedia_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMedia_I);
			return cb_setMedia_I;
		}

		/// <summary>
		/// Forwards the int to the virtual SetMedia.
		/// </summary>
		static void n_SetMedia_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMedia (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setMedia' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMedia", "(I)V", "GetSetMedia_IHandler")]
		public virtual unsafe void SetMedia (int p0)
		{
			// "(I)V": one int, carried in the single slot below.
			const string __id = "setMedia.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setMultiLine, which takes one int.
		/// </summary>
		static Delegate cb_setMultiLine_I;
#pragma warning disable 0169
		static Delegate GetSetMultiLine_IHandler ()
		{
			if (cb_setMultiLine_I == null)
				cb_setMultiLine_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMultiLine_I);
			return cb_setMultiLine_I;
		}

		/// <summary>
		/// Passes the int unchanged to the virtual SetMultiLine.
		/// </summary>
		static void n_SetMultiLine_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMultiLine (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setMultiLine' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMultiLine", "(I)V", "GetSetMultiLine_IHandler")]
		public virtual unsafe void SetMultiLine (int p0)
		{
			// One int argument and no result.
			const string __id = "setMultiLine.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setPageWidth, which takes one int.
		/// </summary>
		static Delegate cb_setPageWidth_I;
#pragma warning disable 0169
		static Delegate GetSetPageWidth_IHandler ()
		{
			if (cb_setPageWidth_I == null)
				cb_setPageWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPageWidth_I);
			return cb_setPageWidth_I;
		}

		/// <summary>
		/// Forwards the int to the virtual SetPageWidth.
		/// </summary>
		static void n_SetPageWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPageWidth (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setPageWidth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPageWidth", "(I)V", "GetSetPageWidth_IHandler")]
		public virtual unsafe void SetPageWidth (int p0)
		{
			// One int and a void return. Whatever int is passed is forwarded to Java unchanged.
			const string __id = "setPageWidth.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setPattern, which takes one int.
		/// </summary>
		static Delegate cb_setPattern_I;
#pragma warning disable 0169
		static Delegate GetSetPattern_IHandler ()
		{
			if (cb_setPattern_I == null)
				cb_setPattern_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPattern_I);
			return cb_setPattern_I;
		}

		/// <summary>
		/// Passes the int to the virtual SetPattern.
		/// </summary>
		static void n_SetPattern_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetPattern (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setPattern' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setPattern", "(I)V", "GetSetPattern_IHandler")]
		public virtual unsafe void SetPattern (int p0)
		{
			// "(I)V": one int and no return value.
			const string __id = "setPattern.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setSpeed, which takes one int.
		/// </summary>
		static Delegate cb_setSpeed_I;
#pragma warning disable 0169
		static Delegate GetSetSpeed_IHandler ()
		{
			if (cb_setSpeed_I == null)
				cb_setSpeed_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSpeed_I);
			return cb_setSpeed_I;
		}

		/// <summary>
		/// Forwards the int to the virtual SetSpeed.
		/// </summary>
		static void n_SetSpeed_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSpeed (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setSpeed' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSpeed", "(I)V", "GetSetSpeed_IHandler")]
		public virtual unsafe void SetSpeed (int p0)
		{
			// One int, carried in a single stack slot with nothing to release afterwards.
			const string __id = "setSpeed.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for setTone, which takes one int.
		/// </summary>
		static Delegate cb_setTone_I;
#pragma warning disable 0169
		static Delegate GetSetTone_IHandler ()
		{
			if (cb_setTone_I == null)
				cb_setTone_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTone_I);
			return cb_setTone_I;
		}

		/// <summary>
		/// Passes the int to the virtual SetTone.
		/// </summary>
		static void n_SetTone_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTone (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='setTone' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setTone", "(I)V", "GetSetTone_IHandler")]
		public virtual unsafe void SetTone (int p0)
		{
			// One int and a void return; this wrapper does no range checking.
			const string __id = "setTone.(I)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for userString, whose only argument is a string handle.
		/// </summary>
		static Delegate cb_userString_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUserString_Ljava_lang_String_Handler ()
		{
			if (cb_userString_Ljava_lang_String_ == null)
				cb_userString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UserString_Ljava_lang_String_);
			return cb_userString_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the string handle without taking ownership, then calls the virtual UserString.
		/// A zero handle gives null.
		/// </summary>
		static void n_UserString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Jpos.Command.CPCL __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Command.CPCL> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UserString (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='CPCL']/method[@name='userString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("userString", "(Ljava/lang/String;)V", "GetUserString_Ljava_lang_String_Handler")]
		public virtual unsafe void UserString (string p0)
		{
			// One String argument and a void return.
			const string __id = "userString.(Ljava/lang/String;)V";

			// Creates the Java string that the finally block releases.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				// As in the other string wrappers, the try/finally keeps the local reference count
				// balanced even when Java throws.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
