/*
 * Bridges a Java printer class to managed code through JNI, in both directions. Each public
 * virtual method turns its managed arguments into JNI values, packs them into a stack buffer in
 * descriptor order, and calls the Java method through the shared static _members by name and
 * descriptor. Strings, byte arrays and lists become local references; Java-backed objects pass
 * their existing handles; local references are released in a finally block. When Java calls a
 * method that a managed subclass overrides, the runtime uses the handler named in the Register
 * attribute to get a cached delegate to the matching n_ method, which converts the values back and
 * makes a virtual call. Every call acts on the Java instance that a constructor creates first.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Jpos.Printer
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']"
	[global::Android.Runtime.Register ("com/quadetix/jpos/printer/ZPLPrinter", DoNotGenerateAcw=true)]
	public class ZPLPrinter : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every instance and every call. It resolves the Java class once from its JNI
		/// name and caches method and field IDs keyed by the "name.descriptor" strings used below,
		/// so each descriptor string must match the Java member exactly or the lookup fails when
		/// the call is made.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/quadetix/jpos/printer/ZPLPrinter", typeof (ZPLPrinter));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the cached peer type on each access; it is
		/// owned by _members rather than being a new reference, so callers should not release it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared _members lets the base Java.Lang.Object machinery and the invoke
		/// helpers find this class's method IDs for any instance, including instances of managed
		/// subclasses.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members report this declared class to the base Java.Lang.Object, which
		/// compares them with the object's runtime type to choose between virtual and non-virtual
		/// Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed side of the same comparison: an instance whose GetType() equals this type is a
		/// plain ZPLPrinter rather than a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object instead of creating one. The
		/// transfer value says whether the wrapper takes over the given reference, as
		/// TransferLocalRef does, or leaves the caller's reference alone, as DoNotTransfer does.
		/// </summary>
		protected ZPLPrinter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/constructor[@name='ZPLPrinter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.quadetix.port.android.DeviceConnection']]"
		[Register (".ctor", "(Ljava/lang/String;Lcom/quadetix/port/android/DeviceConnection;)V", "")]
		public unsafe ZPLPrinter (string p0, global::Com.Quadetix.Port.Android.IDeviceConnection p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Chaining to base with IntPtr.Zero leaves Handle unset, so a non-zero Handle here
			// means the Java side is building this object and its managed peer is being activated
			// for it; creating a second Java instance at that point would leave one of the two
			// objects without a peer, hence the early return.
			if (Handle != IntPtr.Zero)
				return;

			// The first parameter becomes a new JNI local reference; a null string is passed to
			// Java as a null reference.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// Two slots in the same order as the descriptor's parameters, String first and
				// DeviceConnection second; the buffer only has to live for this call, because JNI
				// reads the values during the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The interface value is cast to Java.Lang.Object to reach its handle. An
				// implementation not derived from Java.Lang.Object therefore throws
				// InvalidCastException here, before any Java call is made, while null passes a
				// null reference.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Passing GetType() instead of the declared type lets a managed subclass get a
				// Java object of its own generated Java type, so Java-side calls to overridden
				// methods reach its n_ callbacks. The returned reference is local.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/quadetix/port/android/DeviceConnection;)V", GetType (), __args);
				// Ownership of the local reference moves into this wrapper, which keeps its own
				// reference and frees the local one; from here on Handle is non-zero.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same argument buffer; the descriptor string
				// here and in StartCreateInstance must stay identical.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/quadetix/port/android/DeviceConnection;)V", this, __args);
			} finally {
				// Local references accumulate until the native frame returns, so freeing the
				// string's reference here, even when creation throws, keeps repeated construction
				// from filling the local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/constructor[@name='ZPLPrinter' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ZPLPrinter (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same activation guard as the two-argument constructor: a peer created from the Java
			// side already has its Handle.
			if (Handle != IntPtr.Zero)
				return;

			// Converted before the try, so the finally block only ever deletes a reference that
			// was actually created.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// One slot for the single String parameter of the (Ljava/lang/String;)V
				// constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Creation uses the one-string descriptor; GetType() again lets a managed subclass
				// be created as its own Java type.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same descriptor and argument buffer that started
				// it.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases only the string's local reference; the new Java object stays reachable
				// through Handle.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/constructor[@name='ZPLPrinter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ZPLPrinter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Guard for the Java-activated case; with no arguments there is nothing to convert or
			// release, so no try/finally follows.
			if (Handle != IntPtr.Zero)
				return;

			// Null stands for an empty argument list, matching the zero parameters of the ()V
			// descriptor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the no-argument Java constructor to finish the object begun above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/constructor[@name='ZPLPrinter' and count(parameter)=1 and parameter[1][@type='com.quadetix.port.android.DeviceConnection']]"
		[Register (".ctor", "(Lcom/quadetix/port/android/DeviceConnection;)V", "")]
		public unsafe ZPLPrinter (global::Com.Quadetix.Port.Android.IDeviceConnection p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Activation guard, as in the other constructors.
			if (Handle != IntPtr.Zero)
				return;

			// No local reference is created here: the connection's existing handle is borrowed, so
			// there is nothing to free and no finally block.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// As in the two-argument constructor, a non-null connection must derive from
			// Java.Lang.Object or the cast throws; null is sent as a Java null.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Creation and completion share one descriptor and one argument buffer.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/quadetix/port/android/DeviceConnection;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/quadetix/port/android/DeviceConnection;)V", this, __args);
		}

		/// <summary>
		/// Cached callback delegate for deleteGraphic; null until the runtime first asks for it,
		/// then reused.
		/// </summary>
		static Delegate cb_deleteGraphic_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Named in DeleteGraphic's Register attribute. The runtime calls it when a managed
		/// subclass overrides DeleteGraphic, to bind the Java method to
		/// n_DeleteGraphic_Ljava_lang_String_; the delegate type lists JNIEnv, the Java this, then
		/// one reference for the String.
		/// </summary>
		static Delegate GetDeleteGraphic_Ljava_lang_String_Handler ()
		{
			// Created once and kept in the static field so the delegate is not collected while
			// Java may still call through it; JNINativeWrapper.CreateDelegate wraps the target so
			// a managed exception is handled at the JNI boundary instead of unwinding through Java
			// frames.
			if (cb_deleteGraphic_Ljava_lang_String_ == null)
				cb_deleteGraphic_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DeleteGraphic_Ljava_lang_String_);
			return cb_deleteGraphic_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls when the method is overridden in managed code: it turns the
		/// JNI values back into managed ones and makes a virtual call, so the override runs.
		/// </summary>
		static void n_DeleteGraphic_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer, because the this reference belongs to the calling JNI frame;
			// GetObject returns the managed peer for that Java object.
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java String is copied into a managed string; a null Java reference gives null.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a subclass override runs rather than this class's forwarding body.
			__this.DeleteGraphic (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='deleteGraphic' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deleteGraphic", "(Ljava/lang/String;)V", "GetDeleteGraphic_Ljava_lang_String_Handler")]
		public virtual unsafe void DeleteGraphic (string p0)
		{
			// In the managed-to-Java direction, the single String argument becomes a local
			// reference for the deleteGraphic call.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The key combines the Java method name with its descriptor, here one String
				// parameter and a void return. For a managed subclass the helper calls this Java
				// class's method non-virtually, so an override that calls base does not loop back
				// into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("deleteGraphic.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Released even when the Java method throws, which reaches the caller as a managed
				// exception.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for directCommand, filled on first request by the handler below.
		/// </summary>
		static Delegate cb_directCommand_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Registration hook for DirectCommand. Its delegate type, Action&lt;IntPtr, IntPtr,
		/// IntPtr&gt;, mirrors the (Ljava/lang/String;)V descriptor plus the JNIEnv and this
		/// pointers that every JNI native method receives.
		/// </summary>
		static Delegate GetDirectCommand_Ljava_lang_String_Handler ()
		{
			// The first request creates the wrapped delegate; later requests reuse it.
			if (cb_directCommand_Ljava_lang_String_ == null)
				cb_directCommand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DirectCommand_Ljava_lang_String_);
			return cb_directCommand_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed bridge for directCommand; the string is converted before the call and
		/// nothing is copied back, since strings are immutable on both sides.
		/// </summary>
		static void n_DirectCommand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the most derived DirectCommand override.
			__this.DirectCommand (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='directCommand' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("directCommand", "(Ljava/lang/String;)V", "GetDirectCommand_Ljava_lang_String_Handler")]
		public virtual unsafe void DirectCommand (string p0)
		{
			// The command string is passed as a new local reference, or as a Java null when p0 is
			// null.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Uses the void invoke helper because the descriptor ends in V.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("directCommand.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the command string's local reference in every outcome.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the two-String downloadGraphic callback.
		/// </summary>
		static Delegate cb_downloadGraphic_Ljava_lang_String_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Its delegate takes four IntPtrs: JNIEnv, the Java this, and one per String parameter,
		/// matching (Ljava/lang/String;Ljava/lang/String;)V.
		/// </summary>
		static Delegate GetDownloadGraphic_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_downloadGraphic_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_downloadGraphic_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DownloadGraphic_Ljava_lang_String_Ljava_lang_String_);
			return cb_downloadGraphic_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both Java strings are converted to managed strings in parameter order before the
		/// override is called.
		/// </summary>
		static void n_DownloadGraphic_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Argument order p0, p1 is kept exactly as Java passed it.
			__this.DownloadGraphic (p0, p1);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='downloadGraphic' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("downloadGraphic", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDownloadGraphic_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void DownloadGraphic (string p0, string p1)
		{
			// Two local references are created, one for each String parameter.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// Two slots: index 0 for p0 and index 1 for p1, matching the descriptor's order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// Swapping the two arguments would still satisfy JNI, since both are Strings, so
				// the buffer order above is all that keeps p0 and p1 in their Java positions.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("downloadGraphic.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Both local references are released in the finally block, in the order they were
				// created.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the one-int endPage overload; the other endPage overload has its own
		/// cache, since each descriptor is registered separately.
		/// </summary>
		static Delegate cb_endPage_I;
		#pragma warning disable 0169
		/// <summary>
		/// Action&lt;IntPtr, IntPtr, int&gt; matches (I)V; a primitive int arrives by value, so no
		/// conversion is needed.
		/// </summary>
		static Delegate GetEndPage_IHandler ()
		{
			if (cb_endPage_I == null)
				cb_endPage_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_EndPage_I);
			return cb_endPage_I;
		}

		/// <summary>
		/// Primitive-only callback: the int needs no conversion and nothing needs releasing.
		/// </summary>
		static void n_EndPage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// C# overload resolution on a single int picks EndPage(int), so the (I)V descriptor
			// and the managed override stay paired.
			__this.EndPage (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='endPage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("endPage", "(I)V", "GetEndPage_IHandler")]
		public virtual unsafe void EndPage (int p0)
		{
			// No local references are made for a lone int, so no try/finally is needed around the
			// call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// "endPage.(I)V" selects the one-int Java overload; the four-argument overload is a
			// separate Java method with its own ID.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("endPage.(I)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for the four-argument endPage overload: three ints and a String.
		/// </summary>
		static Delegate cb_endPage_IIILjava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Three ints and one reference follow JNIEnv and this, matching (IIILjava/lang/String;)V.
		/// </summary>
		static Delegate GetEndPage_IIILjava_lang_String_Handler ()
		{
			if (cb_endPage_IIILjava_lang_String_ == null)
				cb_endPage_IIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, IntPtr>) n_EndPage_IIILjava_lang_String_);
			return cb_endPage_IIILjava_lang_String_;
		}

		/// <summary>
		/// Only the String needs conversion; the three ints are forwarded as received.
		/// </summary>
		static void n_EndPage_IIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			// Four arguments make C# pick the (int, int, int, string) overload, the counterpart of
			// this descriptor.
			__this.EndPage (p0, p1, p2, p3);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='endPage' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
		[Register ("endPage", "(IIILjava/lang/String;)V", "GetEndPage_IIILjava_lang_String_Handler")]
		public virtual unsafe void EndPage (int p0, int p1, int p2, string p3)
		{
			// Only p3 needs a local reference; the ints travel by value in the argument buffer.
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			try {
				// Four slots: three int values, then the string reference at index 3, as the
				// descriptor lists them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				// Worked descriptor: III for the three ints, Ljava/lang/String; for p3 and V for
				// the void return give (IIILjava/lang/String;)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("endPage.(IIILjava/lang/String;)V", this, __args);
			} finally {
				// Only p3's reference exists, so only it is released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		static Delegate cb_getPrinterInfo_arrayBIarrayB;
		#pragma warning disable 0169
		/// <summary>
		/// Func rather than Action, because this Java method returns an int, which the delegate
		/// declares as its last type argument.
		/// </summary>
		static Delegate GetGetPrinterInfo_arrayBIarrayBHandler ()
		{
			if (cb_getPrinterInfo_arrayBIarrayB == null)
				cb_getPrinterInfo_arrayBIarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, int>) n_GetPrinterInfo_arrayBIarrayB);
			return cb_getPrinterInfo_arrayBIarrayB;
		}

		/// <summary>
		/// Callback for a managed override of getPrinterInfo. Both Java byte arrays are copied into
		/// managed arrays, the override may read and write them, and the contents are then copied
		/// back so the Java caller sees the changes.
		/// </summary>
		static int n_GetPrinterInfo_arrayBIarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray makes a managed byte[] copy of the Java array, so writes by the override go
			// to that copy until it is copied back below; a null Java array gives null.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The override's int result is held until the arrays are written back.
			int __ret = __this.GetPrinterInfo (p0, p1, p2);
			// Copy-back runs only for non-null arrays; without it, anything the override wrote
			// into p0 would never reach the Java caller.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			// Same copy-back for the second array, after the first.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			// Returned only after both arrays are written back, so Java sees their final contents
			// together with the result.
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='getPrinterInfo' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='byte[]']]"
		[Register ("getPrinterInfo", "([BI[B)I", "GetGetPrinterInfo_arrayBIarrayBHandler")]
		public virtual unsafe int GetPrinterInfo (byte[] p0, int p1, byte[] p2)
		{
			// Each managed array is copied into a new Java byte[] before the call; an array of
			// length n becomes a Java array of length n that the Java method may change.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			// The second array is copied the same way; the int p1 needs no conversion.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewArray (p2);
			try {
				// Three slots in descriptor order: array reference, int, array reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The Java int result is kept while the finally block runs.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPrinterInfo.([BI[B)I", this, __args);
				// The return value is fixed here, but the finally block still runs before control
				// reaches the caller, so both arrays are already updated when the caller reads the
				// result.
				return __rm;
			} finally {
				// Copies the Java array's contents back into the caller's p0, then frees the local
				// reference; a null p0 had no Java array, so both steps are skipped.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				// Same copy-back and release for p2; the two arrays are handled independently, so
				// either may be null.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}
		}

		/// <summary>
		/// Delegate cache for the printAndroidFont overload taking a Typeface, three booleans, a
		/// String and three ints; each of the ten printAndroidFont overloads has its own cache,
		/// because each descriptor is registered separately.
		/// </summary>
		static Delegate cb_printAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_III;
		#pragma warning disable 0169
		static Delegate GetPrintAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_IIIHandler ()
		{
			if (cb_printAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_III == null)
				cb_printAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, bool, bool, IntPtr, int, int, int>) n_PrintAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_III);
			return cb_printAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_III;
		}

		/// <summary>
		/// Converts the Typeface handle and the String, then passes the booleans and ints straight
		/// through to the eight-argument override.
		/// </summary>
		static void n_PrintAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, bool p3, IntPtr native_p4, int p5, int p6, int p7)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject yields the managed Android.Graphics.Typeface wrapper for the Java object,
			// or null for a null reference, without taking over the caller's reference.
			global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			// Eight arguments of these types bind to the (Typeface, bool, bool, bool, string, int,
			// int, int) overload, which matches this descriptor.
			__this.PrintAndroidFont (p0, p1, p2, p3, p4, p5, p6, p7);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printAndroidFont' and count(parameter)=8 and parameter[1][@type='android.graphics.Typeface'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='int']]"
		[Register ("printAndroidFont", "(Landroid/graphics/Typeface;ZZZLjava/lang/String;III)V", "GetPrintAndroidFont_Landroid_graphics_Typeface_ZZZLjava_lang_String_IIIHandler")]
		public virtual unsafe void PrintAndroidFont (global::Android.Graphics.Typeface p0, bool p1, bool p2, bool p3, string p4, int p5, int p6, int p7)
		{
			// The String is the only argument that needs a new local reference; the Typeface
			// already has a handle.
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewString (p4);
			try {
				// Eight slots ordered Typeface, three booleans, String, three ints, as in the
				// descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				// The Typeface's own handle is borrowed rather than duplicated, so it is not
				// released in the finally block; null goes to Java as null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				// Void return: the Typeface-first overloads return nothing, unlike the overloads
				// that begin with two ints.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printAndroidFont.(Landroid/graphics/Typeface;ZZZLjava/lang/String;III)V", this, __args);
			} finally {
				// Frees the String's reference; the borrowed Typeface handle stays owned by its
				// wrapper.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// Delegate cache for the two-boolean Typeface overload.
		/// </summary>
		static Delegate cb_printAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_III;
		#pragma warning disable 0169
		/// <summary>
		/// Same shape as the three-boolean handler with one bool fewer; the delegate's type
		/// arguments must stay in step with the n_ method's signature or the cast does not compile.
		/// </summary>
		static Delegate GetPrintAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_IIIHandler ()
		{
			if (cb_printAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_III == null)
				cb_printAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, bool, IntPtr, int, int, int>) n_PrintAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_III);
			return cb_printAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_III;
		}

		/// <summary>
		/// Bridge for (Typeface, bool, bool, String, int, int, int); the String sits at position 3,
		/// one earlier than in the three-boolean form.
		/// </summary>
		static void n_PrintAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, bool p2, IntPtr native_p3, int p4, int p5, int p6)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			// Seven arguments of these types select the two-boolean overload.
			__this.PrintAndroidFont (p0, p1, p2, p3, p4, p5, p6);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printAndroidFont' and count(parameter)=7 and parameter[1][@type='android.graphics.Typeface'] and parameter[2][@type='boolean'] and parameter[3][@type='boolean'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("printAndroidFont", "(Landroid/graphics/Typeface;ZZLjava/lang/String;III)V", "GetPrintAndroidFont_Landroid_graphics_Typeface_ZZLjava_lang_String_IIIHandler")]
		public virtual unsafe void PrintAndroidFont (global::Android.Graphics.Typeface p0, bool p1, bool p2, string p3, int p4, int p5, int p6)
		{
			// Local reference for p3, the String in this overload.
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			try {
				// Seven slots; index 3 holds the String because only two booleans precede it.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				// Worked descriptor: the Typeface class, ZZ for two booleans, the String, III for
				// three ints and V for void give this overload's key.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printAndroidFont.(Landroid/graphics/Typeface;ZZLjava/lang/String;III)V", this, __args);
			} finally {
				// Only p3's reference is owned by this call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Delegate cache for the one-boolean Typeface overload.
		/// </summary>
		static Delegate cb_printAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_III;
		#pragma warning disable 0169
		/// <summary>
		/// Action with eight type arguments: the two JNI pointers and six parameters.
		/// </summary>
		static Delegate GetPrintAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_IIIHandler ()
		{
			if (cb_printAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_III == null)
				cb_printAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool, IntPtr, int, int, int>) n_PrintAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_III);
			return cb_printAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_III;
		}

		/// <summary>
		/// Bridge for (Typeface, bool, String, int, int, int), with the String at position 2.
		/// </summary>
		static void n_PrintAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1, IntPtr native_p2, int p3, int p4, int p5)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Six arguments reach this void overload rather than the six-parameter int-returning
			// one, because the first argument here is a Typeface rather than an int.
			__this.PrintAndroidFont (p0, p1, p2, p3, p4, p5);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printAndroidFont' and count(parameter)=6 and parameter[1][@type='android.graphics.Typeface'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("printAndroidFont", "(Landroid/graphics/Typeface;ZLjava/lang/String;III)V", "GetPrintAndroidFont_Landroid_graphics_Typeface_ZLjava_lang_String_IIIHandler")]
		public virtual unsafe void PrintAndroidFont (global::Android.Graphics.Typeface p0, bool p1, string p2, int p3, int p4, int p5)
		{
			// Local reference for p2, the String.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				// Six slots: Typeface, bool, String, three ints.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				// The single Z in the descriptor marks this as the one-boolean overload.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printAndroidFont.(Landroid/graphics/Typeface;ZLjava/lang/String;III)V", this, __args);
			} finally {
				// Releases the String's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for the Typeface overload that has no booleans.
		/// </summary>
		static Delegate cb_printAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_III;
		#pragma warning disable 0169
		/// <summary>
		/// Two IntPtrs follow the JNI pair, one for the Typeface and one for the String, then three
		/// ints.
		/// </summary>
		static Delegate GetPrintAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_IIIHandler ()
		{
			if (cb_printAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_III == null)
				cb_printAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, int, int>) n_PrintAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_III);
			return cb_printAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_III;
		}

		/// <summary>
		/// Bridge for (Typeface, String, int, int, int); both reference arguments are converted
		/// before the override runs.
		/// </summary>
		static void n_PrintAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, int p4)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Five arguments starting with a Typeface choose this overload; five starting with two
			// ints choose the int-returning one.
			__this.PrintAndroidFont (p0, p1, p2, p3, p4);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printAndroidFont' and count(parameter)=5 and parameter[1][@type='android.graphics.Typeface'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("printAndroidFont", "(Landroid/graphics/Typeface;Ljava/lang/String;III)V", "GetPrintAndroidFont_Landroid_graphics_Typeface_Ljava_lang_String_IIIHandler")]
		public virtual unsafe void PrintAndroidFont (global::Android.Graphics.Typeface p0, string p1, int p2, int p3, int p4)
		{
			// Local reference for p1, the String.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				// Five slots: Typeface handle, String reference, three ints.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// No Z appears in this descriptor, so no booleans are passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printAndroidFont.(Landroid/graphics/Typeface;Ljava/lang/String;III)V", this, __args);
			} finally {
				// Releases p1's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for the int-returning overload that begins with two ints and carries
		/// three booleans.
		/// </summary>
		static Delegate cb_printAndroidFont_IILandroid_graphics_Typeface_ZZZLjava_lang_String_II;
		#pragma warning disable 0169
		static Delegate GetPrintAndroidFont_IILandroid_graphics_Typeface_ZZZLjava_lang_String_IIHandler ()
		{
			if (cb_printAndroidFont_IILandroid_graphics_Typeface_ZZZLjava_lang_String_II == null)
				cb_printAndroidFont_IILandroid_graphics_Typeface_ZZZLjava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, bool, bool, bool, IntPtr, int, int, int>) n_PrintAndroidFont_IILandroid_graphics_Typeface_ZZZLjava_lang_String_II);
			return cb_printAndroidFont_IILandroid_graphics_Typeface_ZZZLjava_lang_String_II;
		}

		/// <summary>
		/// Returns the override's int to the Java caller; only the Typeface and the String need
		/// conversion.
		/// </summary>
		static int n_PrintAndroidFont_IILandroid_graphics_Typeface_ZZZLjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, bool p3, bool p4, bool p5, IntPtr native_p6, int p7, int p8)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Typeface p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p2, JniHandleOwnership.DoNotTransfer);
			string p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			// Nine arguments bind to the nine-parameter int-returning overload.
			int __ret = __this.PrintAndroidFont (p0, p1, p2, p3, p4, p5, p6, p7, p8);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printAndroidFont' and count(parameter)=9 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Typeface'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='int'] and parameter[9][@type='int']]"
		[Register ("printAndroidFont", "(IILandroid/graphics/Typeface;ZZZLjava/lang/String;II)I", "GetPrintAndroidFont_IILandroid_graphics_Typeface_ZZZLjava_lang_String_IIHandler")]
		public virtual unsafe int PrintAndroidFont (int p0, int p1, global::Android.Graphics.Typeface p2, bool p3, bool p4, bool p5, string p6, int p7, int p8)
		{
			// Local reference for p6, the String, which comes after the two leading ints, the
			// Typeface and the three booleans.
			IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewString (p6);
			try {
				// Nine slots, one per descriptor parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// The Typeface handle at index 2 is borrowed and is not released below.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue (p7);
				__args [8] = new JniArgumentValue (p8);
				// Int-returning invoke, chosen because the descriptor ends in I; the value is
				// returned unchanged.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("printAndroidFont.(IILandroid/graphics/Typeface;ZZZLjava/lang/String;II)I", this, __args);
				return __rm;
			} finally {
				// Runs after the result is captured, so the String's reference is freed before the
				// caller gets the value.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
			}
		}

		/// <summary>
		/// Delegate cache for the int-returning overload with two ints, a Typeface and two
		/// booleans.
		/// </summary>
		static Delegate cb_printAndroidFont_IILandroid_graphics_Typeface_ZZLjava_lang_String_II;
		#pragma warning disable 0169
		/// <summary>
		/// Delegate shape: JNI pair, two ints, Typeface, two bools, String, two ints, then the int
		/// result.
		/// </summary>
		static Delegate GetPrintAndroidFont_IILandroid_graphics_Typeface_ZZLjava_lang_String_IIHandler ()
		{
			if (cb_printAndroidFont_IILandroid_graphics_Typeface_ZZLjava_lang_String_II == null)
				cb_printAndroidFont_IILandroid_graphics_Typeface_ZZLjava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, bool, bool, IntPtr, int, int, int>) n_PrintAndroidFont_IILandroid_graphics_Typeface_ZZLjava_lang_String_II);
			return cb_printAndroidFont_IILandroid_graphics_Typeface_ZZLjava_lang_String_II;
		}

		/// <summary>
		/// Bridge that returns the override's int; the String is at position 5.
		/// </summary>
		static int n_PrintAndroidFont_IILandroid_graphics_Typeface_ZZLjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, bool p3, bool p4, IntPtr native_p5, int p6, int p7)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Typeface p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p2, JniHandleOwnership.DoNotTransfer);
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			// Eight arguments beginning with two ints resolve to this int-returning overload,
			// while eight beginning with a Typeface resolve to the void three-boolean one.
			int __ret = __this.PrintAndroidFont (p0, p1, p2, p3, p4, p5, p6, p7);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printAndroidFont' and count(parameter)=8 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Typeface'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='int'] and parameter[8][@type='int']]"
		[Register ("printAndroidFont", "(IILandroid/graphics/Typeface;ZZLjava/lang/String;II)I", "GetPrintAndroidFont_IILandroid_graphics_Typeface_ZZLjava_lang_String_IIHandler")]
		public virtual unsafe int PrintAndroidFont (int p0, int p1, global::Android.Graphics.Typeface p2, bool p3, bool p4, string p5, int p6, int p7)
		{
			// Local reference for p5.
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewString (p5);
			try {
				// Eight slots in descriptor order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (p7);
				// ZZ in the descriptor separates this from the three- and one-boolean
				// int-returning forms.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("printAndroidFont.(IILandroid/graphics/Typeface;ZZLjava/lang/String;II)I", this, __args);
				return __rm;
			} finally {
				// Frees p5's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		/// <summary>
		/// Delegate cache for the int-returning one-boolean overload.
		/// </summary>
		static Delegate cb_printAndroidFont_IILandroid_graphics_Typeface_ZLjava_lang_String_II;
		#pragma warning disable 0169
		/// <summary>
		/// Func with ten type arguments: the JNI pair, seven parameters and the int result.
		/// </summary>
		static Delegate GetPrintAndroidFont_IILandroid_graphics_Typeface_ZLjava_lang_String_IIHandler ()
		{
			if (cb_printAndroidFont_IILandroid_graphics_Typeface_ZLjava_lang_String_II == null)
				cb_printAndroidFont_IILandroid_graphics_Typeface_ZLjava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, bool, IntPtr, int, int, int>) n_PrintAndroidFont_IILandroid_graphics_Typeface_ZLjava_lang_String_II);
			return cb_printAndroidFont_IILandroid_graphics_Typeface_ZLjava_lang_String_II;
		}

		/// <summary>
		/// Bridge: converts the Typeface and the String p4, forwards the rest and returns the
		/// override's int.
		/// </summary>
		static int n_PrintAndroidFont_IILandroid_graphics_Typeface_ZLjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, bool p3, IntPtr native_p4, int p5, int p6)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Typeface p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p2, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			// Seven arguments led by two ints resolve here; seven led by a Typeface resolve to the
			// void two-boolean overload.
			int __ret = __this.PrintAndroidFont (p0, p1, p2, p3, p4, p5, p6);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printAndroidFont' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Typeface'] and parameter[4][@type='boolean'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("printAndroidFont", "(IILandroid/graphics/Typeface;ZLjava/lang/String;II)I", "GetPrintAndroidFont_IILandroid_graphics_Typeface_ZLjava_lang_String_IIHandler")]
		public virtual unsafe int PrintAndroidFont (int p0, int p1, global::Android.Graphics.Typeface p2, bool p3, string p4, int p5, int p6)
		{
			// Local reference for p4.
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewString (p4);
			try {
				// Seven slots: int, int, Typeface, bool, String, int, int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				// The int result is returned as Java produced it.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("printAndroidFont.(IILandroid/graphics/Typeface;ZLjava/lang/String;II)I", this, __args);
				return __rm;
			} finally {
				// Frees p4's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// Delegate cache for the int-returning Typeface overload without booleans.
		/// </summary>
		static Delegate cb_printAndroidFont_IILandroid_graphics_Typeface_Ljava_lang_String_II;
		#pragma warning disable 0169
		/// <summary>
		/// Func: JNI pair, two ints, two references, two ints, int result.
		/// </summary>
		static Delegate GetPrintAndroidFont_IILandroid_graphics_Typeface_Ljava_lang_String_IIHandler ()
		{
			if (cb_printAndroidFont_IILandroid_graphics_Typeface_Ljava_lang_String_II == null)
				cb_printAndroidFont_IILandroid_graphics_Typeface_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, IntPtr, int, int, int>) n_PrintAndroidFont_IILandroid_graphics_Typeface_Ljava_lang_String_II);
			return cb_printAndroidFont_IILandroid_graphics_Typeface_Ljava_lang_String_II;
		}

		/// <summary>
		/// Bridge for (int, int, Typeface, String, int, int) returning int.
		/// </summary>
		static int n_PrintAndroidFont_IILandroid_graphics_Typeface_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3, int p4, int p5)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Typeface p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			// Six arguments led by two ints and a Typeface bind here; six led by a Typeface bind
			// to the void one-boolean overload.
			int __ret = __this.PrintAndroidFont (p0, p1, p2, p3, p4, p5);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printAndroidFont' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.graphics.Typeface'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("printAndroidFont", "(IILandroid/graphics/Typeface;Ljava/lang/String;II)I", "GetPrintAndroidFont_IILandroid_graphics_Typeface_Ljava_lang_String_IIHandler")]
		public virtual unsafe int PrintAndroidFont (int p0, int p1, global::Android.Graphics.Typeface p2, string p3, int p4, int p5)
		{
			// Local reference for p3.
			IntPtr native_p3 = global::Android.Runtime.JNIEnv.NewString (p3);
			try {
				// Six slots in descriptor order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				// This descriptor has the Typeface but no Z.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("printAndroidFont.(IILandroid/graphics/Typeface;Ljava/lang/String;II)I", this, __args);
				return __rm;
			} finally {
				// Frees p3's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Delegate cache for the int-returning overload that takes no Typeface at all.
		/// </summary>
		static Delegate cb_printAndroidFont_IILjava_lang_String_II;
		#pragma warning disable 0169
		/// <summary>
		/// Func: JNI pair, two ints, one String reference, two ints, int result.
		/// </summary>
		static Delegate GetPrintAndroidFont_IILjava_lang_String_IIHandler ()
		{
			if (cb_printAndroidFont_IILjava_lang_String_II == null)
				cb_printAndroidFont_IILjava_lang_String_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, int, int, int>) n_PrintAndroidFont_IILjava_lang_String_II);
			return cb_printAndroidFont_IILjava_lang_String_II;
		}

		/// <summary>
		/// Bridge with only a String to convert.
		/// </summary>
		static int n_PrintAndroidFont_IILjava_lang_String_II (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, int p3, int p4)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Five arguments of types (int, int, string, int, int) select this overload.
			int __ret = __this.PrintAndroidFont (p0, p1, p2, p3, p4);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printAndroidFont' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("printAndroidFont", "(IILjava/lang/String;II)I", "GetPrintAndroidFont_IILjava_lang_String_IIHandler")]
		public virtual unsafe int PrintAndroidFont (int p0, int p1, string p2, int p3, int p4)
		{
			// Local reference for p2, the only non-primitive argument.
			IntPtr native_p2 = global::Android.Runtime.JNIEnv.NewString (p2);
			try {
				// Five slots: int, int, String, int, int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// Worked example: PrintAndroidFont(10, 20, "A", 1, 2) has the types (int, int,
				// string, int, int), so it binds here and returns an int, while
				// PrintAndroidFont("A", 1, 2, 3) binds to the void (Ljava/lang/String;III)V
				// overload.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("printAndroidFont.(IILjava/lang/String;II)I", this, __args);
				return __rm;
			} finally {
				// Frees p2's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for the void overload taking a String and three ints.
		/// </summary>
		static Delegate cb_printAndroidFont_Ljava_lang_String_III;
		#pragma warning disable 0169
		/// <summary>
		/// Action: JNI pair, one String reference, three ints.
		/// </summary>
		static Delegate GetPrintAndroidFont_Ljava_lang_String_IIIHandler ()
		{
			if (cb_printAndroidFont_Ljava_lang_String_III == null)
				cb_printAndroidFont_Ljava_lang_String_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_PrintAndroidFont_Ljava_lang_String_III);
			return cb_printAndroidFont_Ljava_lang_String_III;
		}

		/// <summary>
		/// Bridge with only a String to convert; nothing is returned to Java.
		/// </summary>
		static void n_PrintAndroidFont_Ljava_lang_String_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Four arguments (string, int, int, int) select this overload.
			__this.PrintAndroidFont (p0, p1, p2, p3);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printAndroidFont' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("printAndroidFont", "(Ljava/lang/String;III)V", "GetPrintAndroidFont_Ljava_lang_String_IIIHandler")]
		public virtual unsafe void PrintAndroidFont (string p0, int p1, int p2, int p3)
		{
			// Local reference for p0.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// Four slots, with the String first.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// All ten overloads share the Java name printAndroidFont; the descriptor
				// (Ljava/lang/String;III)V alone picks this one.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printAndroidFont.(Ljava/lang/String;III)V", this, __args);
			} finally {
				// Frees p0's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for printBarcode, which takes a String, a java.util.ArrayList, two ints
		/// and a String.
		/// </summary>
		static Delegate cb_printBarcode_Ljava_lang_String_Ljava_util_ArrayList_IILjava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Three IntPtr references and two ints follow the JNI pair.
		/// </summary>
		static Delegate GetPrintBarcode_Ljava_lang_String_Ljava_util_ArrayList_IILjava_lang_String_Handler ()
		{
			if (cb_printBarcode_Ljava_lang_String_Ljava_util_ArrayList_IILjava_lang_String_ == null)
				cb_printBarcode_Ljava_lang_String_Ljava_util_ArrayList_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_PrintBarcode_Ljava_lang_String_Ljava_util_ArrayList_IILjava_lang_String_);
			return cb_printBarcode_Ljava_lang_String_Ljava_util_ArrayList_IILjava_lang_String_;
		}

		/// <summary>
		/// Converts both Strings and presents the Java ArrayList as an IList&lt;string&gt; before
		/// calling the override.
		/// </summary>
		static void n_PrintBarcode_Ljava_lang_String_Ljava_util_ArrayList_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, int p3, IntPtr native_p4)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer wraps the caller's Java list as an IList<string>
			// without taking over the caller's reference.
			global::System.Collections.Generic.IList<string> p1 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			// All five arguments reach the override in Java order.
			__this.PrintBarcode (p0, p1, p2, p3, p4);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printBarcode' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.ArrayList'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String']]"
		[Register ("printBarcode", "(Ljava/lang/String;Ljava/util/ArrayList;IILjava/lang/String;)V", "GetPrintBarcode_Ljava_lang_String_Ljava_util_ArrayList_IILjava_lang_String_Handler")]
		public virtual unsafe void PrintBarcode (string p0, global::System.Collections.Generic.IList<string> p1, int p2, int p3, string p4)
		{
			// The first String becomes a local reference.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			// The managed list becomes a local reference to a Java list holding its elements; a
			// null list becomes a Java null.
			IntPtr native_p1 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			// The second String becomes a local reference.
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewString (p4);
			try {
				// Five slots: String, list, int, int, String.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (native_p4);
				// No copy-back follows this call, unlike the byte-array methods, so this method
				// does not write Java-side changes to the list back into p1.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printBarcode.(Ljava/lang/String;Ljava/util/ArrayList;IILjava/lang/String;)V", this, __args);
			} finally {
				// All three references created above are released once the call has returned or
				// thrown.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
			}
		}

		/// <summary>
		/// Delegate cache for printCircle, which takes four ints and a char.
		/// </summary>
		static Delegate cb_printCircle_IIIIC;
		#pragma warning disable 0169
		/// <summary>
		/// A Java char is a 16-bit UTF-16 code unit, the same size and meaning as a C# char, so the
		/// delegate takes char directly.
		/// </summary>
		static Delegate GetPrintCircle_IIIICHandler ()
		{
			if (cb_printCircle_IIIIC == null)
				cb_printCircle_IIIIC = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, char>) n_PrintCircle_IIIIC);
			return cb_printCircle_IIIIC;
		}

		/// <summary>
		/// All-primitive callback: the values are forwarded as received.
		/// </summary>
		static void n_PrintCircle_IIIIC (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, char p4)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrintCircle (p0, p1, p2, p3, p4);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printCircle' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='char']]"
		[Register ("printCircle", "(IIIIC)V", "GetPrintCircle_IIIICHandler")]
		public virtual unsafe void PrintCircle (int p0, int p1, int p2, int p3, char p4)
		{
			// Five slots, all primitives, so no references are created and no finally block is
			// needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			// The char goes into the buffer as a JNI char and keeps its UTF-16 value; for example
			// 'B' travels as code unit 0x0042.
			__args [4] = new JniArgumentValue (p4);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("printCircle.(IIIIC)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for the seven-parameter printDataMatrix overload.
		/// </summary>
		static Delegate cb_printDataMatrix_IICIIILjava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Delegate: two ints, a char, three ints and a String reference.
		/// </summary>
		static Delegate GetPrintDataMatrix_IICIIILjava_lang_String_Handler ()
		{
			if (cb_printDataMatrix_IICIIILjava_lang_String_ == null)
				cb_printDataMatrix_IICIIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, char, int, int, int, IntPtr>) n_PrintDataMatrix_IICIIILjava_lang_String_);
			return cb_printDataMatrix_IICIIILjava_lang_String_;
		}

		/// <summary>
		/// Only the String is converted; the ints and the char pass through.
		/// </summary>
		static void n_PrintDataMatrix_IICIIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, char p2, int p3, int p4, int p5, IntPtr native_p6)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			// Seven arguments select the seven-parameter overload.
			__this.PrintDataMatrix (p0, p1, p2, p3, p4, p5, p6);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printDataMatrix' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='char'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='java.lang.String']]"
		[Register ("printDataMatrix", "(IICIIILjava/lang/String;)V", "GetPrintDataMatrix_IICIIILjava_lang_String_Handler")]
		public virtual unsafe void PrintDataMatrix (int p0, int p1, char p2, int p3, int p4, int p5, string p6)
		{
			// Local reference for p6.
			IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewString (p6);
			try {
				// Seven slots, with the String last at index 6.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (native_p6);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printDataMatrix.(IICIIILjava/lang/String;)V", this, __args);
			} finally {
				// Frees p6's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
			}
		}

		/// <summary>
		/// Delegate cache for the six-parameter printDataMatrix overload.
		/// </summary>
		static Delegate cb_printDataMatrix_IICIILjava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Same shape as the seven-parameter handler, with one int fewer before the String.
		/// </summary>
		static Delegate GetPrintDataMatrix_IICIILjava_lang_String_Handler ()
		{
			if (cb_printDataMatrix_IICIILjava_lang_String_ == null)
				cb_printDataMatrix_IICIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, char, int, int, IntPtr>) n_PrintDataMatrix_IICIILjava_lang_String_);
			return cb_printDataMatrix_IICIILjava_lang_String_;
		}

		/// <summary>
		/// Bridge for (int, int, char, int, int, String).
		/// </summary>
		static void n_PrintDataMatrix_IICIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, char p2, int p3, int p4, IntPtr native_p5)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			// Six arguments select this overload rather than the seven-parameter one.
			__this.PrintDataMatrix (p0, p1, p2, p3, p4, p5);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printDataMatrix' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='char'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.String']]"
		[Register ("printDataMatrix", "(IICIILjava/lang/String;)V", "GetPrintDataMatrix_IICIILjava_lang_String_Handler")]
		public virtual unsafe void PrintDataMatrix (int p0, int p1, char p2, int p3, int p4, string p5)
		{
			// Local reference for p5.
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewString (p5);
			try {
				// Six slots, with the String at index 5.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printDataMatrix.(IICIILjava/lang/String;)V", this, __args);
			} finally {
				// Frees p5's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		/// <summary>
		/// Delegate cache for printDiagonalLine, which takes five ints and two chars.
		/// </summary>
		static Delegate cb_printDiagonalLine_IIIIICC;
		#pragma warning disable 0169
		/// <summary>
		/// Action with seven primitive parameters after the JNI pair.
		/// </summary>
		static Delegate GetPrintDiagonalLine_IIIIICCHandler ()
		{
			if (cb_printDiagonalLine_IIIIICC == null)
				cb_printDiagonalLine_IIIIICC = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, int, char, char>) n_PrintDiagonalLine_IIIIICC);
			return cb_printDiagonalLine_IIIIICC;
		}

		/// <summary>
		/// Forwards the seven primitives unchanged.
		/// </summary>
		static void n_PrintDiagonalLine_IIIIICC (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, char p5, char p6)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrintDiagonalLine (p0, p1, p2, p3, p4, p5, p6);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printDiagonalLine' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='char'] and parameter[7][@type='char']]"
		[Register ("printDiagonalLine", "(IIIIICC)V", "GetPrintDiagonalLine_IIIIICCHandler")]
		public virtual unsafe void PrintDiagonalLine (int p0, int p1, int p2, int p3, int p4, char p5, char p6)
		{
			// Seven primitive slots and no references to manage.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			// The two chars sit at indexes 5 and 6; swapping them would still match (IIIIICC)V, so
			// this order alone keeps each in its Java position.
			__args [6] = new JniArgumentValue (p6);
			// Worked descriptor: IIIII for the ints, CC for the chars, V for void.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("printDiagonalLine.(IIIIICC)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for printEllipse, which takes five ints and a char.
		/// </summary>
		static Delegate cb_printEllipse_IIIIIC;
		#pragma warning disable 0169
		/// <summary>
		/// Action with six primitive parameters after the JNI pair.
		/// </summary>
		static Delegate GetPrintEllipse_IIIIICHandler ()
		{
			if (cb_printEllipse_IIIIIC == null)
				cb_printEllipse_IIIIIC = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, int, char>) n_PrintEllipse_IIIIIC);
			return cb_printEllipse_IIIIIC;
		}

		/// <summary>
		/// Primitive-only bridge.
		/// </summary>
		static void n_PrintEllipse_IIIIIC (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, char p5)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrintEllipse (p0, p1, p2, p3, p4, p5);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printEllipse' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='char']]"
		[Register ("printEllipse", "(IIIIIC)V", "GetPrintEllipse_IIIIICHandler")]
		public virtual unsafe void PrintEllipse (int p0, int p1, int p2, int p3, int p4, char p5)
		{
			// Six slots and no references.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			// (IIIIIC)V has one more int than printCircle's (IIIIC)V; the method name and
			// descriptor together select the Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("printEllipse.(IIIIIC)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for printGraphic, which takes a String and four ints.
		/// </summary>
		static Delegate cb_printGraphic_Ljava_lang_String_IIII;
		#pragma warning disable 0169
		/// <summary>
		/// One String reference and four ints follow the JNI pair.
		/// </summary>
		static Delegate GetPrintGraphic_Ljava_lang_String_IIIIHandler ()
		{
			if (cb_printGraphic_Ljava_lang_String_IIII == null)
				cb_printGraphic_Ljava_lang_String_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int>) n_PrintGraphic_Ljava_lang_String_IIII);
			return cb_printGraphic_Ljava_lang_String_IIII;
		}

		/// <summary>
		/// Converts the String and forwards the ints.
		/// </summary>
		static void n_PrintGraphic_Ljava_lang_String_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PrintGraphic (p0, p1, p2, p3, p4);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printGraphic' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("printGraphic", "(Ljava/lang/String;IIII)V", "GetPrintGraphic_Ljava_lang_String_IIIIHandler")]
		public virtual unsafe void PrintGraphic (string p0, int p1, int p2, int p3, int p4)
		{
			// Local reference for p0.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// Five slots, with the String first.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				// Worked descriptor: the String, IIII for the four ints and V give
				// (Ljava/lang/String;IIII)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printGraphic.(Ljava/lang/String;IIII)V", this, __args);
			} finally {
				// Frees p0's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the Bitmap overload of printImage.
		/// </summary>
		static Delegate cb_printImage_Landroid_graphics_Bitmap_II;
		#pragma warning disable 0169
		/// <summary>
		/// The delegate receives the Bitmap as an IntPtr reference, followed by two ints.
		/// </summary>
		static Delegate GetPrintImage_Landroid_graphics_Bitmap_IIHandler ()
		{
			if (cb_printImage_Landroid_graphics_Bitmap_II == null)
				cb_printImage_Landroid_graphics_Bitmap_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_PrintImage_Landroid_graphics_Bitmap_II);
			return cb_printImage_Landroid_graphics_Bitmap_II;
		}

		/// <summary>
		/// Bridge for the Bitmap overload.
		/// </summary>
		static void n_PrintImage_Landroid_graphics_Bitmap_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject yields the managed Android.Graphics.Bitmap wrapper, or null, without
			// taking over the caller's reference.
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			// A Bitmap argument selects this overload rather than the String one.
			__this.PrintImage (p0, p1, p2);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printImage' and count(parameter)=3 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("printImage", "(Landroid/graphics/Bitmap;II)V", "GetPrintImage_Landroid_graphics_Bitmap_IIHandler")]
		public virtual unsafe void PrintImage (global::Android.Graphics.Bitmap p0, int p1, int p2)
		{
			// No local reference is created because the Bitmap's handle is borrowed, so no finally
			// block is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null Bitmap goes to Java as null.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			// (Landroid/graphics/Bitmap;II)V distinguishes this from the String overload with the
			// same name.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("printImage.(Landroid/graphics/Bitmap;II)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for the String overload of printImage.
		/// </summary>
		static Delegate cb_printImage_Ljava_lang_String_II;
		#pragma warning disable 0169
		/// <summary>
		/// Same delegate type as the Bitmap handler, since both take one reference and two ints,
		/// but bound to a different n_ method.
		/// </summary>
		static Delegate GetPrintImage_Ljava_lang_String_IIHandler ()
		{
			if (cb_printImage_Ljava_lang_String_II == null)
				cb_printImage_Ljava_lang_String_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_PrintImage_Ljava_lang_String_II);
			return cb_printImage_Ljava_lang_String_II;
		}

		/// <summary>
		/// Bridge for the String overload: the reference is read as a String, not a Bitmap.
		/// </summary>
		static void n_PrintImage_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// A string argument selects PrintImage(string, int, int).
			__this.PrintImage (p0, p1, p2);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printImage' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("printImage", "(Ljava/lang/String;II)V", "GetPrintImage_Ljava_lang_String_IIHandler")]
		public virtual unsafe void PrintImage (string p0, int p1, int p2)
		{
			// Unlike the Bitmap overload, a new local reference is made for the String, so a
			// finally block is needed.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				// Three slots: String, int, int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// (Ljava/lang/String;II)V picks the String overload.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printImage.(Ljava/lang/String;II)V", this, __args);
			} finally {
				// Frees p0's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for printPDF417.
		/// </summary>
		static Delegate cb_printPDF417_IICIIICLjava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Eight parameters follow the JNI pair: two ints, a char, three ints, a char and a String.
		/// </summary>
		static Delegate GetPrintPDF417_IICIIICLjava_lang_String_Handler ()
		{
			if (cb_printPDF417_IICIIICLjava_lang_String_ == null)
				cb_printPDF417_IICIIICLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, char, int, int, int, char, IntPtr>) n_PrintPDF417_IICIIICLjava_lang_String_);
			return cb_printPDF417_IICIIICLjava_lang_String_;
		}

		/// <summary>
		/// Converts only the final String.
		/// </summary>
		static void n_PrintPDF417_IICIIICLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, char p2, int p3, int p4, int p5, char p6, IntPtr native_p7)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p7 = JNIEnv.GetString (native_p7, JniHandleOwnership.DoNotTransfer);
			// All eight arguments reach the override in Java order.
			__this.PrintPDF417 (p0, p1, p2, p3, p4, p5, p6, p7);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printPDF417' and count(parameter)=8 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='char'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='char'] and parameter[8][@type='java.lang.String']]"
		[Register ("printPDF417", "(IICIIICLjava/lang/String;)V", "GetPrintPDF417_IICIIICLjava_lang_String_Handler")]
		public virtual unsafe void PrintPDF417 (int p0, int p1, char p2, int p3, int p4, int p5, char p6, string p7)
		{
			// Local reference for p7.
			IntPtr native_p7 = global::Android.Runtime.JNIEnv.NewString (p7);
			try {
				// Eight slots, with chars at indexes 2 and 6.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (p6);
				__args [7] = new JniArgumentValue (native_p7);
				// Worked descriptor: II, C for p2, III, C for p6, then the String and V.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printPDF417.(IICIIICLjava/lang/String;)V", this, __args);
			} finally {
				// Frees p7's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
			}
		}

		/// <summary>
		/// Delegate cache for printQRCode.
		/// </summary>
		static Delegate cb_printQRCode_IIIICLjava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Four ints, a char and a String reference follow the JNI pair.
		/// </summary>
		static Delegate GetPrintQRCode_IIIICLjava_lang_String_Handler ()
		{
			if (cb_printQRCode_IIIICLjava_lang_String_ == null)
				cb_printQRCode_IIIICLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, char, IntPtr>) n_PrintQRCode_IIIICLjava_lang_String_);
			return cb_printQRCode_IIIICLjava_lang_String_;
		}

		/// <summary>
		/// Converts only the String.
		/// </summary>
		static void n_PrintQRCode_IIIICLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, char p4, IntPtr native_p5)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.PrintQRCode (p0, p1, p2, p3, p4, p5);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printQRCode' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='char'] and parameter[6][@type='java.lang.String']]"
		[Register ("printQRCode", "(IIIICLjava/lang/String;)V", "GetPrintQRCode_IIIICLjava_lang_String_Handler")]
		public virtual unsafe void PrintQRCode (int p0, int p1, int p2, int p3, char p4, string p5)
		{
			// Local reference for p5.
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewString (p5);
			try {
				// Six slots: four ints, the char at index 4 and the String at index 5.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (native_p5);
				// Worked descriptor: IIII, C, the String and V give (IIIICLjava/lang/String;)V.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printQRCode.(IIIICLjava/lang/String;)V", this, __args);
			} finally {
				// Frees p5's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
			}
		}

		/// <summary>
		/// Delegate cache for printRectangle.
		/// </summary>
		static Delegate cb_printRectangle_IIIIICI;
		#pragma warning disable 0169
		/// <summary>
		/// Five ints, a char, then one more int.
		/// </summary>
		static Delegate GetPrintRectangle_IIIIICIHandler ()
		{
			if (cb_printRectangle_IIIIICI == null)
				cb_printRectangle_IIIIICI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, int, char, int>) n_PrintRectangle_IIIIICI);
			return cb_printRectangle_IIIIICI;
		}

		/// <summary>
		/// Primitive-only bridge.
		/// </summary>
		static void n_PrintRectangle_IIIIICI (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, char p5, int p6)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrintRectangle (p0, p1, p2, p3, p4, p5, p6);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printRectangle' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='char'] and parameter[7][@type='int']]"
		[Register ("printRectangle", "(IIIIICI)V", "GetPrintRectangle_IIIIICIHandler")]
		public virtual unsafe void PrintRectangle (int p0, int p1, int p2, int p3, int p4, char p5, int p6)
		{
			// Seven primitive slots and no references.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			// The char sits at index 5, between the fifth and sixth ints, as in (IIIIICI)V.
			__args [5] = new JniArgumentValue (p5);
			__args [6] = new JniArgumentValue (p6);
			// Void invoke; with no references there is nothing to release afterwards.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("printRectangle.(IIIIICI)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for printText.
		/// </summary>
		static Delegate cb_printText_CCIIIILjava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Two chars, four ints and a String reference.
		/// </summary>
		static Delegate GetPrintText_CCIIIILjava_lang_String_Handler ()
		{
			if (cb_printText_CCIIIILjava_lang_String_ == null)
				cb_printText_CCIIIILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, char, char, int, int, int, int, IntPtr>) n_PrintText_CCIIIILjava_lang_String_);
			return cb_printText_CCIIIILjava_lang_String_;
		}

		/// <summary>
		/// Converts only the String.
		/// </summary>
		static void n_PrintText_CCIIIILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, char p0, char p1, int p2, int p3, int p4, int p5, IntPtr native_p6)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			__this.PrintText (p0, p1, p2, p3, p4, p5, p6);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printText' and count(parameter)=7 and parameter[1][@type='char'] and parameter[2][@type='char'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='java.lang.String']]"
		[Register ("printText", "(CCIIIILjava/lang/String;)V", "GetPrintText_CCIIIILjava_lang_String_Handler")]
		public virtual unsafe void PrintText (char p0, char p1, int p2, int p3, int p4, int p5, string p6)
		{
			// Local reference for p6.
			IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewString (p6);
			try {
				// Seven slots, with the chars first.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (native_p6);
				// (CCIIIILjava/lang/String;)V shares its leading CCIIII with printTextFormat but
				// carries one String instead of three.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printText.(CCIIIILjava/lang/String;)V", this, __args);
			} finally {
				// Frees p6's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
			}
		}

		/// <summary>
		/// Delegate cache for printTextFormat.
		/// </summary>
		static Delegate cb_printTextFormat_CCIIIILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Two chars, four ints and three String references.
		/// </summary>
		static Delegate GetPrintTextFormat_CCIIIILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_printTextFormat_CCIIIILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_printTextFormat_CCIIIILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, char, char, int, int, int, int, IntPtr, IntPtr, IntPtr>) n_PrintTextFormat_CCIIIILjava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_printTextFormat_CCIIIILjava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the three Strings in parameter order.
		/// </summary>
		static void n_PrintTextFormat_CCIIIILjava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, char p0, char p1, int p2, int p3, int p4, int p5, IntPtr native_p6, IntPtr native_p7, IntPtr native_p8)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			string p7 = JNIEnv.GetString (native_p7, JniHandleOwnership.DoNotTransfer);
			string p8 = JNIEnv.GetString (native_p8, JniHandleOwnership.DoNotTransfer);
			// All nine arguments reach the override in Java order; the three strings keep
			// positions 6, 7 and 8.
			__this.PrintTextFormat (p0, p1, p2, p3, p4, p5, p6, p7, p8);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printTextFormat' and count(parameter)=9 and parameter[1][@type='char'] and parameter[2][@type='char'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String']]"
		[Register ("printTextFormat", "(CCIIIILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetPrintTextFormat_CCIIIILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void PrintTextFormat (char p0, char p1, int p2, int p3, int p4, int p5, string p6, string p7, string p8)
		{
			// Three local references, one per String parameter.
			IntPtr native_p6 = global::Android.Runtime.JNIEnv.NewString (p6);
			IntPtr native_p7 = global::Android.Runtime.JNIEnv.NewString (p7);
			IntPtr native_p8 = global::Android.Runtime.JNIEnv.NewString (p8);
			try {
				// Nine slots, with indexes 6 to 8 carrying the strings.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue (native_p7);
				__args [8] = new JniArgumentValue (native_p8);
				// All three strings share one type, so JNI cannot detect them being out of order;
				// the buffer order alone fixes their positions.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("printTextFormat.(CCIIIILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// All three references are freed.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p6);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p7);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p8);
			}
		}

		/// <summary>
		/// Delegate cache for the no-argument printerCheck.
		/// </summary>
		static Delegate cb_printerCheck;
		#pragma warning disable 0169
		/// <summary>
		/// Func&lt;IntPtr, IntPtr, int&gt;: only the JNI pair goes in and an int comes out.
		/// </summary>
		static Delegate GetPrinterCheckHandler ()
		{
			if (cb_printerCheck == null)
				cb_printerCheck = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_PrinterCheck);
			return cb_printerCheck;
		}

		/// <summary>
		/// Returns the override's int to Java; there are no arguments to convert.
		/// </summary>
		static int n_PrinterCheck (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.PrinterCheck ();
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printerCheck' and count(parameter)=0]"
		[Register ("printerCheck", "()I", "GetPrinterCheckHandler")]
		public virtual unsafe int PrinterCheck ()
		{
			// A null argument buffer for ()I; the Java int result is returned unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("printerCheck.()I", this, null);
		}

		/// <summary>
		/// Delegate cache for the one-int printerCheck overload.
		/// </summary>
		static Delegate cb_printerCheck_I;
		#pragma warning disable 0169
		/// <summary>
		/// One int in and one int out after the JNI pair.
		/// </summary>
		static Delegate GetPrinterCheck_IHandler ()
		{
			if (cb_printerCheck_I == null)
				cb_printerCheck_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_PrinterCheck_I);
			return cb_printerCheck_I;
		}

		/// <summary>
		/// Forwards the int and returns the override's result.
		/// </summary>
		static int n_PrinterCheck_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// An int argument selects PrinterCheck(int) rather than the no-argument overload.
			int __ret = __this.PrinterCheck (p0);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='printerCheck' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("printerCheck", "(I)I", "GetPrinterCheck_IHandler")]
		public virtual unsafe int PrinterCheck (int p0)
		{
			// One slot and no references.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("printerCheck.(I)I", this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for readData.
		/// </summary>
		static Delegate cb_readData_arrayB;
		#pragma warning disable 0169
		/// <summary>
		/// Func: one byte-array reference in, an int out.
		/// </summary>
		static Delegate GetReadData_arrayBHandler ()
		{
			if (cb_readData_arrayB == null)
				cb_readData_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_ReadData_arrayB);
			return cb_readData_arrayB;
		}

		/// <summary>
		/// Copies the Java array into a managed array, lets the override write into it, and copies
		/// it back before returning the override's int.
		/// </summary>
		static int n_ReadData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Managed copy of the Java array; null stays null.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.ReadData (p0);
			// Without this copy-back, the Java caller would not see bytes written by the override.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='readData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("readData", "([B)I", "GetReadData_arrayBHandler")]
		public virtual unsafe int ReadData (byte[] p0)
		{
			// p0 is copied into a new Java byte array; the Java method reads and writes that copy,
			// not p0 itself.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The result is kept while the finally block copies the array back.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("readData.([B)I", this, __args);
				return __rm;
			} finally {
				// Writes the Java array back into p0 before the caller sees the result, then frees
				// the reference; for example, if p0 has 8 bytes and Java changes the first 3, p0
				// shows those 3 new bytes and the other 5 keep their earlier values.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate cache for setAndroidXY.
		/// </summary>
		static Delegate cb_setAndroidXY_II;
		#pragma warning disable 0169
		/// <summary>
		/// Two ints follow the JNI pair.
		/// </summary>
		static Delegate GetSetAndroidXY_IIHandler ()
		{
			if (cb_setAndroidXY_II == null)
				cb_setAndroidXY_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetAndroidXY_II);
			return cb_setAndroidXY_II;
		}

		/// <summary>
		/// Primitive-only bridge.
		/// </summary>
		static void n_SetAndroidXY_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAndroidXY (p0, p1);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='setAndroidXY' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setAndroidXY", "(II)V", "GetSetAndroidXY_IIHandler")]
		public virtual unsafe void SetAndroidXY (int p0, int p1)
		{
			// Two slots and no references.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Worked descriptor: II for the two ints and V for void give (II)V.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setAndroidXY.(II)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for setBarcodeField.
		/// </summary>
		static Delegate cb_setBarcodeField_Ljava_util_ArrayList_;
		#pragma warning disable 0169
		/// <summary>
		/// One reference for the java.util.ArrayList.
		/// </summary>
		static Delegate GetSetBarcodeField_Ljava_util_ArrayList_Handler ()
		{
			if (cb_setBarcodeField_Ljava_util_ArrayList_ == null)
				cb_setBarcodeField_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBarcodeField_Ljava_util_ArrayList_);
			return cb_setBarcodeField_Ljava_util_ArrayList_;
		}

		/// <summary>
		/// Wraps the Java list as an IList&lt;string&gt; for the override.
		/// </summary>
		static void n_SetBarcodeField_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves the caller's list reference with the caller.
			global::System.Collections.Generic.IList<string> p0 = global::Android.Runtime.JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetBarcodeField (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='setBarcodeField' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
		[Register ("setBarcodeField", "(Ljava/util/ArrayList;)V", "GetSetBarcodeField_Ljava_util_ArrayList_Handler")]
		public virtual unsafe void SetBarcodeField (global::System.Collections.Generic.IList<string> p0)
		{
			// Builds a local reference to a Java list with p0's elements; null gives a Java null.
			IntPtr native_p0 = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// No copy-back follows, so this method does not write Java-side changes to the
				// list back into p0.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setBarcodeField.(Ljava/util/ArrayList;)V", this, __args);
			} finally {
				// Frees the list's local reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setCharSet.
		/// </summary>
		static Delegate cb_setCharSet_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// One String reference follows the JNI pair.
		/// </summary>
		static Delegate GetSetCharSet_Ljava_lang_String_Handler ()
		{
			if (cb_setCharSet_Ljava_lang_String_ == null)
				cb_setCharSet_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCharSet_Ljava_lang_String_);
			return cb_setCharSet_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the String and calls the override.
		/// </summary>
		static void n_SetCharSet_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCharSet (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='setCharSet' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setCharSet", "(Ljava/lang/String;)V", "GetSetCharSet_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCharSet (string p0)
		{
			// Local reference for p0.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Void invoke with one String argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCharSet.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees p0's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setCharacterSet, a separate Java method from setCharSet despite the
		/// similar name.
		/// </summary>
		static Delegate cb_setCharacterSet_I;
		#pragma warning disable 0169
		/// <summary>
		/// Int in, int out.
		/// </summary>
		static Delegate GetSetCharacterSet_IHandler ()
		{
			if (cb_setCharacterSet_I == null)
				cb_setCharacterSet_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_SetCharacterSet_I);
			return cb_setCharacterSet_I;
		}

		/// <summary>
		/// Forwards the int and returns the override's int.
		/// </summary>
		static int n_SetCharacterSet_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetCharacterSet (p0);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='setCharacterSet' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCharacterSet", "(I)I", "GetSetCharacterSet_IHandler")]
		public virtual unsafe int SetCharacterSet (int p0)
		{
			// One slot and no references.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// (I)I; the result is returned unchanged.
			int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("setCharacterSet.(I)I", this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate cache for setDarkness.
		/// </summary>
		static Delegate cb_setDarkness_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// One String reference.
		/// </summary>
		static Delegate GetSetDarkness_Ljava_lang_String_Handler ()
		{
			if (cb_setDarkness_Ljava_lang_String_ == null)
				cb_setDarkness_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDarkness_Ljava_lang_String_);
			return cb_setDarkness_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the String; nothing is returned.
		/// </summary>
		static void n_SetDarkness_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDarkness (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='setDarkness' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setDarkness", "(Ljava/lang/String;)V", "GetSetDarkness_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDarkness (string p0)
		{
			// The value travels as a String, not as a number; this is its local reference.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Void invoke with one String argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDarkness.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees p0's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setInternationalFont.
		/// </summary>
		static Delegate cb_setInternationalFont_I;
		#pragma warning disable 0169
		/// <summary>
		/// One int in, no result.
		/// </summary>
		static Delegate GetSetInternationalFont_IHandler ()
		{
			if (cb_setInternationalFont_I == null)
				cb_setInternationalFont_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetInternationalFont_I);
			return cb_setInternationalFont_I;
		}

		/// <summary>
		/// Primitive-only bridge.
		/// </summary>
		static void n_SetInternationalFont_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInternationalFont (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='setInternationalFont' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setInternationalFont", "(I)V", "GetSetInternationalFont_IHandler")]
		public virtual unsafe void SetInternationalFont (int p0)
		{
			// One slot and no references.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Void invoke of the one-int Java method.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setInternationalFont.(I)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for setPrinterInfo.
		/// </summary>
		static Delegate cb_setPrinterInfo_arrayBI;
		#pragma warning disable 0169
		/// <summary>
		/// A byte-array reference and an int go in, an int comes out.
		/// </summary>
		static Delegate GetSetPrinterInfo_arrayBIHandler ()
		{
			if (cb_setPrinterInfo_arrayBI == null)
				cb_setPrinterInfo_arrayBI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int>) n_SetPrinterInfo_arrayBI);
			return cb_setPrinterInfo_arrayBI;
		}

		/// <summary>
		/// Same copy-in and copy-back as getPrinterInfo, for a single array.
		/// </summary>
		static int n_SetPrinterInfo_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Managed copy of the Java array.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			int __ret = __this.SetPrinterInfo (p0, p1);
			// Copies the override's changes back to the Java array.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='setPrinterInfo' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='int']]"
		[Register ("setPrinterInfo", "([BI)I", "GetSetPrinterInfo_arrayBIHandler")]
		public virtual unsafe int SetPrinterInfo (byte[] p0, int p1)
		{
			// p0 is copied into a new Java byte array.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// ([BI)I; the int result is kept until the finally block has run.
				int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("setPrinterInfo.([BI)I", this, __args);
				return __rm;
			} finally {
				// Copies any Java changes back into p0 and frees the reference, so callers cannot
				// rely on p0 staying unchanged across this call.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate cache for setSpeed.
		/// </summary>
		static Delegate cb_setSpeed_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// One String reference.
		/// </summary>
		static Delegate GetSetSpeed_Ljava_lang_String_Handler ()
		{
			if (cb_setSpeed_Ljava_lang_String_ == null)
				cb_setSpeed_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSpeed_Ljava_lang_String_);
			return cb_setSpeed_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the String and calls the override.
		/// </summary>
		static void n_SetSpeed_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSpeed (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='setSpeed' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSpeed", "(Ljava/lang/String;)V", "GetSetSpeed_Ljava_lang_String_Handler")]
		public virtual unsafe void SetSpeed (string p0)
		{
			// As in SetDarkness, the value travels as a String; this is its local reference.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Void invoke with one String argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSpeed.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees p0's reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for setupPrinter.
		/// </summary>
		static Delegate cb_setupPrinter_CCII;
		#pragma warning disable 0169
		/// <summary>
		/// Two chars and two ints.
		/// </summary>
		static Delegate GetSetupPrinter_CCIIHandler ()
		{
			if (cb_setupPrinter_CCII == null)
				cb_setupPrinter_CCII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, char, char, int, int>) n_SetupPrinter_CCII);
			return cb_setupPrinter_CCII;
		}

		/// <summary>
		/// Primitive-only bridge.
		/// </summary>
		static void n_SetupPrinter_CCII (IntPtr jnienv, IntPtr native__this, char p0, char p1, int p2, int p3)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetupPrinter (p0, p1, p2, p3);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='setupPrinter' and count(parameter)=4 and parameter[1][@type='char'] and parameter[2][@type='char'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("setupPrinter", "(CCII)V", "GetSetupPrinter_CCIIHandler")]
		public virtual unsafe void SetupPrinter (char p0, char p1, int p2, int p3)
		{
			// Four primitive slots and no references.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			// Worked descriptor: CC for the chars, II for the ints and V give (CCII)V.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setupPrinter.(CCII)V", this, __args);
		}

		/// <summary>
		/// Delegate cache for startPage.
		/// </summary>
		static Delegate cb_startPage;
		#pragma warning disable 0169
		/// <summary>
		/// Only the JNI pair, with no parameters and no result.
		/// </summary>
		static Delegate GetStartPageHandler ()
		{
			if (cb_startPage == null)
				cb_startPage = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartPage);
			return cb_startPage;
		}

		/// <summary>
		/// Calls the override with nothing to convert.
		/// </summary>
		static void n_StartPage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Printer.ZPLPrinter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Printer.ZPLPrinter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartPage ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.jpos.printer']/class[@name='ZPLPrinter']/method[@name='startPage' and count(parameter)=0]"
		[Register ("startPage", "()V", "GetStartPageHandler")]
		public virtual unsafe void StartPage ()
		{
			// ()V with a null argument buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("startPage.()V", this, null);
		}

		/// <summary>
		/// Register binds the property to the Java boolean field startXA; neither accessor caches
		/// the value, so each read and write goes to the Java object.
		/// </summary>
		[Register ("startXA")]
		protected bool StartXA {
			get {
				// "startXA.Z" is the field name plus the JNI type Z for boolean; the field ID is
				// looked up once and cached by _members.
				return _members.InstanceFields.GetBooleanValue ("startXA.Z", this);
			}
			set {
				// Writes straight to the Java field, so Java code reading startXA sees the new
				// value at once.
				_members.InstanceFields.SetValue ("startXA.Z", this, value);
			}
		}
	}
}
