/*
 * Exposes a Java printer-service class to managed code over JNI, and lets managed subclasses
 * override its methods so that calls made on the Java side land in managed code. Each Java method
 * is paired with a public virtual wrapper, a static n_ callback and a lazily cached delegate. The
 * wrapper packs its arguments and invokes the Java method through the shared _members table, using
 * an id made of the method name and its JNI signature. The callback and delegate are named in the
 * Register attribute, and the runtime binds them when a subclass overrides the method. String and
 * array arguments become Java local references that are released in finally blocks, and the
 * int[][] overload copies array contents back in both directions. Every member works through the
 * instance's Java handle, so it depends on the constructor or the runtime having bound one first.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Jpos {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']"
	[global::Android.Runtime.Register ("com/quadetix/jpos/POSPrinterService", DoNotGenerateAcw=true)]
	public class POSPrinterService : global::Java.Lang.Object {
		/// <summary>
		/// Per-class cache of Java class, method and field lookups, keyed by the JNI class name.
		/// Every wrapper, field accessor and constructor in this class resolves its member ids
		/// through this one static instance, so the lookup cost is paid once per member rather than
		/// once per call.
		/// </summary>
		internal new static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quadetix/jpos/POSPrinterService", typeof (global::Com.Quadetix.Jpos.POSPrinterService));

		/// <summary>
		/// The handle is only read here and handed straight back to JNI calls. The attribute only
		/// quiets a code-analysis rule about raw handles.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA2006:UseSafeHandleToEncapsulateNativeResources", Justification = "This is fine for a JNI local reference.")]
		internal static IntPtr class_ref {
			get {
				// Reads the cached Java class reference owned by _members. Callers must not delete
				// it, because _members still holds it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table lets base-class code find the same method and field cache
		/// that this class uses.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime this binding's own Java class and
		/// managed type. The runtime compares them with an instance's real type to decide whether a
		/// call needs virtual or non-virtual dispatch, so that a managed override which calls base
		/// reaches the Java body instead of itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. The transfer value says
		/// whether this peer takes ownership of the incoming reference.
		/// </summary>
		protected POSPrinterService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Starts with no handle. The Java object is either created below or has already been bound
		/// by the runtime during base construction.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe POSPrinterService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of a no-argument constructor: empty parameter list, void return.
			const string __id = "()V";

			// A handle is already present when the runtime built this peer for a Java object
			// created from the Java side. Creating a second Java object here would leave two Java
			// instances behind one managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() instead of this class lets a managed subclass get an instance
				// of its own Java counterpart type, so that its overrides are reachable from Java.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// Takes ownership of the new local reference and turns it into this peer's lasting
				// handle. Without this, the reference would be freed when the native frame ends.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object made above. It must come after
				// SetHandle, so that callbacks fired during construction can find this managed
				// peer.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getCapRecBarCode callback. It stays null until the runtime first
		/// asks for it through the connector below.
		/// </summary>
		static Delegate cb_getCapRecBarCode;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on CapRecBarCode. It is called only when a
		/// subclass overrides the property, and it hands the runtime the native entry point to bind
		/// to the Java method.
		/// </summary>
		static Delegate GetGetCapRecBarCodeHandler ()
		{
			// Built once and then reused. JNINativeWrapper wraps the callback so that managed
			// exceptions are handled by the runtime instead of crossing the native boundary raw.
			if (cb_getCapRecBarCode == null)
				cb_getCapRecBarCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCapRecBarCode);
			return cb_getCapRecBarCode;
		}

		/// <summary>
		/// Entry point for Java calls to getCapRecBarCode on an object backed by a managed
		/// subclass. It turns the raw object handle into the managed peer and forwards to the
		/// virtual property, so the override runs.
		/// </summary>
		static bool n_GetCapRecBarCode (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because JNI owns native__this for the length of the call. Taking
			// ownership would free a reference the caller still uses.
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CapRecBarCode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads a Java boolean ("()Z": no arguments, boolean result) through the cached method id.
		/// Nothing is cached on the managed side, so each read makes a fresh JNI call.
		/// </summary>
		public virtual unsafe bool CapRecBarCode {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='getCapRecBarCode' and count(parameter)=0]"
			[Register ("getCapRecBarCode", "()Z", "GetGetCapRecBarCodeHandler")]
			get {
				// The id joins the Java method name and its JNI signature with a dot. The _members
				// table uses it as the lookup key for the method id.
				const string __id = "getCapRecBarCode.()Z";
			try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazily built callback pattern as cb_getCapRecBarCode. Here it is for the
		/// int-returning getMapMode.
		/// </summary>
		static Delegate cb_getMapMode;
#pragma warning disable 0169
		static Delegate GetGetMapModeHandler ()
		{
			if (cb_getMapMode == null)
				cb_getMapMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMapMode);
			return cb_getMapMode;
		}

		static int n_GetMapMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MapMode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java int from getMapMode ("()I") without changing it. Its range is the full
		/// 32-bit signed range.
		/// </summary>
		public virtual unsafe int MapMode {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='getMapMode' and count(parameter)=0]"
			[Register ("getMapMode", "()I", "GetGetMapModeHandler")]
			get {
				const string __id = "getMapMode.()I";
			try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getRecLineChars;
#pragma warning disable 0169
		static Delegate GetGetRecLineCharsHandler ()
		{
			if (cb_getRecLineChars == null)
				cb_getRecLineChars = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRecLineChars);
			return cb_getRecLineChars;
		}

		static int n_GetRecLineChars (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RecLineChars;
		}
#pragma warning restore 0169

		/// <summary>
		/// Thin getter for the Java getRecLineChars result. If a subclass overrides it, Java
		/// callers reach the override through n_GetRecLineChars.
		/// </summary>
		public virtual unsafe int RecLineChars {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='getRecLineChars' and count(parameter)=0]"
			[Register ("getRecLineChars", "()I", "GetGetRecLineCharsHandler")]
			get {
				const string __id = "getRecLineChars.()I";
			try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate cb_getRecLineWidth;
#pragma warning disable 0169
		static Delegate GetGetRecLineWidthHandler ()
		{
			if (cb_getRecLineWidth == null)
				cb_getRecLineWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRecLineWidth);
			return cb_getRecLineWidth;
		}

		static int n_GetRecLineWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RecLineWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to the Java getRecLineWidth in the same way as RecLineChars. The two values are
		/// fetched separately and are not related on this side.
		/// </summary>
		public virtual unsafe int RecLineWidth {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='getRecLineWidth' and count(parameter)=0]"
			[Register ("getRecLineWidth", "()I", "GetGetRecLineWidthHandler")]
			get {
				const string __id = "getRecLineWidth.()I";
			try {
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache and connector for the single-int-argument alignment method. Its signature
		/// "(I)I" takes one int and returns an int.
		/// </summary>
		static Delegate cb_alignment_I;
#pragma warning disable 0169
		static Delegate GetAlignment_IHandler ()
		{
			if (cb_alignment_I == null)
				cb_alignment_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_Alignment_I);
			return cb_alignment_I;
		}

		/// <summary>
		/// Java-to-managed path for alignment. The int argument arrives by value and needs no
		/// conversion.
		/// </summary>
		static int n_Alignment_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Alignment (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='alignment' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("alignment", "(I)I", "GetAlignment_IHandler")]
		public virtual unsafe int Alignment (int p0)
		{
			// Primitive arguments go straight into a stack-allocated JNI argument array. No Java
			// references are created, so there is nothing to release afterward.
			const string __id = "alignment.(I)I";
			try {
				// The slot count must match the signature's parameter count. For "(I)I" that is
				// one slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for getBarCodeSymbol, whose signature "(I)B" returns a Java byte.
		/// </summary>
		static Delegate cb_getBarCodeSymbol_I;
#pragma warning disable 0169
		static Delegate GetGetBarCodeSymbol_IHandler ()
		{
			if (cb_getBarCodeSymbol_I == null)
				cb_getBarCodeSymbol_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, sbyte>) n_GetBarCodeSymbol_I);
			return cb_getBarCodeSymbol_I;
		}

		/// <summary>
		/// The Java byte is signed, so the callback type uses sbyte. An override must return a
		/// value from -128 to 127.
		/// </summary>
		static sbyte n_GetBarCodeSymbol_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetBarCodeSymbol (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='getBarCodeSymbol' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getBarCodeSymbol", "(I)B", "GetGetBarCodeSymbol_IHandler")]
		public virtual unsafe sbyte GetBarCodeSymbol (int p0)
		{
			// The result comes back as sbyte, so a Java byte with every bit set shows up here as
			// -1, not 255. Cast through byte if an unsigned value is wanted.
			const string __id = "getBarCodeSymbol.(I)B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for printBarCode. Its signature "(ILjava/lang/String;IIIII)V" means an
		/// int, a String, five more ints and a void return.
		/// </summary>
		static Delegate cb_printBarCode_ILjava_lang_String_IIIII;
#pragma warning disable 0169
		static Delegate GetPrintBarCode_ILjava_lang_String_IIIIIHandler ()
		{
			if (cb_printBarCode_ILjava_lang_String_IIIII == null)
				cb_printBarCode_ILjava_lang_String_IIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr, int, int, int, int, int>) n_PrintBarCode_ILjava_lang_String_IIIII);
			return cb_printBarCode_ILjava_lang_String_IIIII;
		}

		/// <summary>
		/// The Java string arrives as a raw handle (native_p1), and every other argument is a plain
		/// int.
		/// </summary>
		static void n_PrintBarCode_ILjava_lang_String_IIIII (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3, int p4, int p5, int p6)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string. The ! only silences the nullable
			// warning and does not check the value, so an override may still get null.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintBarCode (p0, p1, p2, p3, p4, p5, p6);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='printBarCode' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("printBarCode", "(ILjava/lang/String;IIIII)V", "GetPrintBarCode_ILjava_lang_String_IIIIIHandler")]
		public virtual unsafe void PrintBarCode (int p0, string p1, int p2, int p3, int p4, int p5, int p6)
		{
			// Creates a Java string as a local reference before the call. Java cannot read managed
			// strings directly.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			const string __id = "printBarCode.(ILjava/lang/String;IIIII)V";
			try {
				// Seven slots, in signature order. Slot 1 holds the string handle, and a mismatch
				// in order or count would pass wrong values to Java.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the string's local reference even if the Java call throws. Repeated
				// calls from one long-running thread would otherwise fill the JNI local reference
				// table.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the printBitmap overload that takes a two-dimensional int array
		/// ("(I[[III)I").
		/// </summary>
		static Delegate cb_printBitmap_IarrayarrayIII;
#pragma warning disable 0169
		static Delegate GetPrintBitmap_IarrayarrayIIIHandler ()
		{
			if (cb_printBitmap_IarrayarrayIII == null)
				cb_printBitmap_IarrayarrayIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int, int, int>) n_PrintBitmap_IarrayarrayIII);
			return cb_printBitmap_IarrayarrayIII;
		}

		/// <summary>
		/// Java-to-managed path for the int[][] overload. The array is copied into managed memory,
		/// passed to the override, and copied back.
		/// </summary>
		static int n_PrintBitmap_IarrayarrayIII (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a managed int[][] copy of the Java array. It is a copy, so changes the
			// override makes are not seen by Java until copied back below.
			int[][]? p1 = (int[][]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (int[]));
			int __ret = __this.PrintBitmap (p0, p1, p2, p3);
			// Writes the override's changes back into the Java array, so the Java caller sees the
			// managed edits. Skipped when Java passed null.
			if (p1 != null)
				JNIEnv.CopyArray<int[]> (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='printBitmap' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int[][]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("printBitmap", "(I[[III)I", "GetPrintBitmap_IarrayarrayIIIHandler")]
		public virtual unsafe int PrintBitmap (int p0, int[][]? p1, int p2, int p3)
		{
			// Makes a Java int[][] holding a copy of the managed jagged array.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			const string __id = "printBitmap.(I[[III)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// Signature "(I[[III)I": an int, the array handle and two ints, returning an int.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Only a non-null managed array was copied into a Java array, so only then is
				// there anything to copy back or release.
				if (p1 != null) {
					// Copies the Java array back into p1, so any writes Java made during the call
					// reach the caller's managed array.
					JNIEnv.CopyArray (native_p1, p1);
					// Released after the copy-back, because the copy still reads through this
					// reference.
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the String overload of printBitmap. The JNI signature tells it apart
		/// from the int[][] overload.
		/// </summary>
		static Delegate cb_printBitmap_ILjava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetPrintBitmap_ILjava_lang_String_IIHandler ()
		{
			if (cb_printBitmap_ILjava_lang_String_II == null)
				cb_printBitmap_ILjava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int, int, int>) n_PrintBitmap_ILjava_lang_String_II);
			return cb_printBitmap_ILjava_lang_String_II;
		}

		/// <summary>
		/// Same shape as the printBarCode callback: convert the string, then forward all arguments
		/// unchanged to the virtual method.
		/// </summary>
		static int n_PrintBitmap_ILjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, int p2, int p3)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			return __this.PrintBitmap (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='printBitmap' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("printBitmap", "(ILjava/lang/String;II)I", "GetPrintBitmap_ILjava_lang_String_IIHandler")]
		public virtual unsafe int PrintBitmap (int p0, string p1, int p2, int p3)
		{
			// Shares the Java name printBitmap with the array overload. Its __id carries the
			// String signature, so it resolves to a different method id.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			const string __id = "printBitmap.(ILjava/lang/String;II)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Frees the Java string after the call on both the normal and the exception path.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for printNormal, signature "(ILjava/lang/String;)V": an int and a String,
		/// no result.
		/// </summary>
		static Delegate cb_printNormal_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPrintNormal_ILjava_lang_String_Handler ()
		{
			if (cb_printNormal_ILjava_lang_String_ == null)
				cb_printNormal_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_PrintNormal_ILjava_lang_String_);
			return cb_printNormal_ILjava_lang_String_;
		}

		static void n_PrintNormal_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintNormal (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='printNormal' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("printNormal", "(ILjava/lang/String;)V", "GetPrintNormal_ILjava_lang_String_Handler")]
		public virtual unsafe void PrintNormal (int p0, string p1)
		{
			// The local string reference lives only for this call and is deleted in the finally
			// block below.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			const string __id = "printNormal.(ILjava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the reference here is safe because Java has returned by this point.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for selectPrinterModel, which takes one int and returns void ("(I)V").
		/// </summary>
		static Delegate cb_selectPrinterModel_I;
#pragma warning disable 0169
		static Delegate GetSelectPrinterModel_IHandler ()
		{
			if (cb_selectPrinterModel_I == null)
				cb_selectPrinterModel_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SelectPrinterModel_I);
			return cb_selectPrinterModel_I;
		}

		static void n_SelectPrinterModel_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SelectPrinterModel (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='selectPrinterModel' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("selectPrinterModel", "(I)V", "GetSelectPrinterModel_IHandler")]
		public virtual unsafe void SelectPrinterModel (int p0)
		{
			const string __id = "selectPrinterModel.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for sendMSRInit, a method with no arguments and no result ("()V").
		/// </summary>
		static Delegate cb_sendMSRInit;
#pragma warning disable 0169
		static Delegate GetSendMSRInitHandler ()
		{
			if (cb_sendMSRInit == null)
				cb_sendMSRInit = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SendMSRInit);
			return cb_sendMSRInit;
		}

		static void n_SendMSRInit (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendMSRInit ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='sendMSRInit' and count(parameter)=0]"
		[Register ("sendMSRInit", "()V", "GetSendMSRInitHandler")]
		public virtual unsafe void SendMSRInit ()
		{
			// No arguments, so null is passed in place of an argument array.
			const string __id = "sendMSRInit.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for sendMSRMode, which takes one int and returns void.
		/// </summary>
		static Delegate cb_sendMSRMode_I;
#pragma warning disable 0169
		static Delegate GetSendMSRMode_IHandler ()
		{
			if (cb_sendMSRMode_I == null)
				cb_sendMSRMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SendMSRMode_I);
			return cb_sendMSRMode_I;
		}

		static void n_SendMSRMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendMSRMode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='sendMSRMode' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("sendMSRMode", "(I)V", "GetSendMSRMode_IHandler")]
		public virtual unsafe void SendMSRMode (int p0)
		{
			const string __id = "sendMSRMode.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for sendMSRStatusCheck, which takes no arguments.
		/// </summary>
		static Delegate cb_sendMSRStatusCheck;
#pragma warning disable 0169
		static Delegate GetSendMSRStatusCheckHandler ()
		{
			if (cb_sendMSRStatusCheck == null)
				cb_sendMSRStatusCheck = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SendMSRStatusCheck);
			return cb_sendMSRStatusCheck;
		}

		static void n_SendMSRStatusCheck (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendMSRStatusCheck ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='sendMSRStatusCheck' and count(parameter)=0]"
		[Register ("sendMSRStatusCheck", "()V", "GetSendMSRStatusCheckHandler")]
		public virtual unsafe void SendMSRStatusCheck ()
		{
			const string __id = "sendMSRStatusCheck.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for sendMSRtoNormalMode, which takes no arguments. Its managed name keeps
		/// the Java method's casing.
		/// </summary>
		static Delegate cb_sendMSRtoNormalMode;
#pragma warning disable 0169
		static Delegate GetSendMSRtoNormalModeHandler ()
		{
			if (cb_sendMSRtoNormalMode == null)
				cb_sendMSRtoNormalMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SendMSRtoNormalMode);
			return cb_sendMSRtoNormalMode;
		}

		static void n_SendMSRtoNormalMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendMSRtoNormalMode ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='sendMSRtoNormalMode' and count(parameter)=0]"
		[Register ("sendMSRtoNormalMode", "()V", "GetSendMSRtoNormalModeHandler")]
		public virtual unsafe void SendMSRtoNormalMode ()
		{
			const string __id = "sendMSRtoNormalMode.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setBarCodeDataPosition. Like the other setBarCode methods below, it
		/// takes int input and returns an int result from Java.
		/// </summary>
		static Delegate cb_setBarCodeDataPosition_I;
#pragma warning disable 0169
		static Delegate GetSetBarCodeDataPosition_IHandler ()
		{
			if (cb_setBarCodeDataPosition_I == null)
				cb_setBarCodeDataPosition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_SetBarCodeDataPosition_I);
			return cb_setBarCodeDataPosition_I;
		}

		static int n_SetBarCodeDataPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetBarCodeDataPosition (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='setBarCodeDataPosition' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setBarCodeDataPosition", "(I)I", "GetSetBarCodeDataPosition_IHandler")]
		public virtual unsafe int SetBarCodeDataPosition (int p0)
		{
			const string __id = "setBarCodeDataPosition.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setBarCodeHeight, signature "(I)I".
		/// </summary>
		static Delegate cb_setBarCodeHeight_I;
#pragma warning disable 0169
		static Delegate GetSetBarCodeHeight_IHandler ()
		{
			if (cb_setBarCodeHeight_I == null)
				cb_setBarCodeHeight_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_SetBarCodeHeight_I);
			return cb_setBarCodeHeight_I;
		}

		static int n_SetBarCodeHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetBarCodeHeight (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='setBarCodeHeight' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setBarCodeHeight", "(I)I", "GetSetBarCodeHeight_IHandler")]
		public virtual unsafe int SetBarCodeHeight (int p0)
		{
			const string __id = "setBarCodeHeight.(I)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setBarCodeWidth, which takes two ints ("(II)I").
		/// </summary>
		static Delegate cb_setBarCodeWidth_II;
#pragma warning disable 0169
		static Delegate GetSetBarCodeWidth_IIHandler ()
		{
			if (cb_setBarCodeWidth_II == null)
				cb_setBarCodeWidth_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_SetBarCodeWidth_II);
			return cb_setBarCodeWidth_II;
		}

		static int n_SetBarCodeWidth_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetBarCodeWidth (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='setBarCodeWidth' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setBarCodeWidth", "(II)I", "GetSetBarCodeWidth_IIHandler")]
		public virtual unsafe int SetBarCodeWidth (int p0, int p1)
		{
			// Both ints keep their order in the two argument slots: p0 first, p1 second.
			const string __id = "setBarCodeWidth.(II)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for setBitmap, signature "(IILjava/lang/String;II)I". Here the string is
		/// the third argument.
		/// </summary>
		static Delegate cb_setBitmap_IILjava_lang_String_II;
#pragma warning disable 0169
		static Delegate GetSetBitmap_IILjava_lang_String_IIHandler ()
		{
			if (cb_setBitmap_IILjava_lang_String_II == null)
				cb_setBitmap_IILjava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, int, int, int>) n_SetBitmap_IILjava_lang_String_II);
			return cb_setBitmap_IILjava_lang_String_II;
		}

		/// <summary>
		/// The string handle arrives third (native_p2) and is converted before forwarding. The ints
		/// around it pass through as they are.
		/// </summary>
		static int n_SetBitmap_IILjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, int p4)
		{
			global::Com.Quadetix.Jpos.POSPrinterService __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.POSPrinterService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			return __this.SetBitmap (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/method[@name='setBitmap' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("setBitmap", "(IILjava/lang/String;II)I", "GetSetBitmap_IILjava_lang_String_IIHandler")]
		public virtual unsafe int SetBitmap (int p0, int p1, string p2, int p3, int p4)
		{
			// The Java string is made before the id and argument array, and it is released only in
			// the finally block. It is therefore freed even if the invocation throws.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			const string __id = "setBitmap.(IILjava/lang/String;II)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Frees the reference to the third argument's string once setBitmap has returned
				// or failed.
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos']/class[@name='POSPrinterService']/field[@name='fontTypefaceList']"
		[Register ("fontTypefaceList")]
		public string FontTypefaceList {
			// Binds a Java instance field, not a method. There is no connector, so subclasses
			// cannot intercept it, and each read goes to Java again.
			get {
				const string __id = "fontTypefaceList.Ljava/lang/String;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the field read's local reference to GetString, which
				// converts it and then releases it. No delete is needed here.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "fontTypefaceList.Ljava/lang/String;";
				// The new value becomes a Java string first. The field then holds that Java
				// string, not the managed one.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Only this method's local reference is released. The field itself still
					// refers to the Java string.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
