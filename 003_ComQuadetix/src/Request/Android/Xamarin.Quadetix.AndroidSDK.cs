/*
 * Lets managed code use four Java classes, and lets managed subclasses override their methods,
 * through JNI. Each managed member finds its Java method or field by name and JNI signature and
 * invokes it on the peer object's handle. In the other direction, static n_ callbacks let Java
 * calls reach managed overrides; their delegates are created on first request and cached in static
 * fields. DUKPTMSR, RequestHandler and RequestHandlerStatus resolve members through a shared
 * static _members table, while the MultiConnector invoker caches method IDs per instance against a
 * global class reference that it takes in its constructor and frees in Dispose. Byte arrays are
 * copied into Java arrays for each call and copied back afterwards, so bytes that either side
 * writes reach the other.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Request.Android {
	/// <summary>
	/// Managed peer of the Java DUKPTMSR class. DoNotGenerateAcw means no Java wrapper class is
	/// produced for this type, so the Java class must already exist at runtime. Only the protected
	/// handle constructor is shown, so callers get instances from Instance or from the static
	/// DukptMSR field.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/quadetix/request/android/DUKPTMSR", DoNotGenerateAcw=true)]
	public class DUKPTMSR : global::Com.Quadetix.Request.Android.BaseMSR {

		/// <summary>
		/// These constants copy the Java class's static values. C# const values are compiled into
		/// every caller, so a changed Java value is not seen until this class and its callers are
		/// rebuilt.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("ACK")]
		public const sbyte Ack = 6;

		[global::Android.Runtime.RegisterAttribute ("CMP_STATUS_VALUE")]
		public const int CmpStatusValue = 248;

		[global::Android.Runtime.RegisterAttribute ("CMP_STS_DUKPT_MSR")]
		public const int CmpStsDukptMsr = 4;

		[global::Android.Runtime.RegisterAttribute ("CMP_STS_NORMAL")]
		public const int CmpStsNormal = 0;

		[global::Android.Runtime.RegisterAttribute ("ETX")]
		public const sbyte Etx = 3;

		[global::Android.Runtime.RegisterAttribute ("NAK")]
		public const sbyte Nak = 21;

		[global::Android.Runtime.RegisterAttribute ("STX")]
		public const sbyte Stx = 2;

		/// <summary>
		/// Declared as sbyte so it matches Java's signed byte: -1 here is the same bit pattern that
		/// an unsigned byte would read as 255.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("SYNTAX_ERROR")]
		public const sbyte SyntaxError = -1;
		/// <summary>
		/// One cached callback delegate per overridable Java method. Each is null until its
		/// Get...Handler first runs, and is reused after that.
		/// </summary>
		static Delegate cb_readCancel;
		static Delegate cb_readMSR;
		static Delegate cb_releaseInstance;
		static Delegate cb_selectTrack_I;
		static Delegate cb_sendByteData_arrayB;
		static Delegate cb_sendRecvMSRData_arrayBI;

		[global::Android.Runtime.RegisterAttribute ("dukptMSR")]
		public static global::Com.Quadetix.Request.Android.DUKPTMSR DukptMSR {
			// Reading the static field yields a new local reference, and GetObject takes it over
			// with TransferLocalRef so it is released once wrapped. A zero handle gives back null.
			get { return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.DUKPTMSR> (_members.StaticFields.GetObjectValue ("dukptMSR.Lcom/quadetix/request/android/DUKPTMSR;").Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The local handle exists only to pass value to SetValue. The finally block
				// deletes it even if SetValue throws, and the Java field keeps its own reference.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					 _members.StaticFields.SetValue ("dukptMSR.Lcom/quadetix/request/android/DUKPTMSR;", new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the base class's class_ref, so code in this class resolves to the DUKPTMSR Java
		/// class and not to BaseMSR.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell a plain DUKPTMSR from a managed
		/// subclass when it chooses between virtual and non-virtual Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer tells whether this
		/// wrapper takes ownership of javaReference.
		/// </summary>
		protected DUKPTMSR (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public static unsafe global::Com.Quadetix.Request.Android.DUKPTMSR Instance {
			[global::Android.Runtime.RegisterAttribute ("getInstance", "()Lcom/quadetix/request/android/DUKPTMSR;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/quadetix/request/android/DUKPTMSR;";
				try {
					// getInstance takes no arguments, so null is passed. The returned local
					// reference is owned and released by GetObject through TransferLocalRef.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.DUKPTMSR> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The Register attribute on ReadCancel names this method. The runtime calls it when it
		/// registers natives for a managed subclass, so a Java call to readCancel lands in
		/// n_ReadCancel.
		/// </summary>
		static Delegate GetReadCancelHandler ()
		{
			if (cb_readCancel == null)
				cb_readCancel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ReadCancel);
			return cb_readCancel;
		}

		static int n_ReadCancel (IntPtr jnienv, IntPtr native__this)
		{
			// native__this belongs to the JNI caller, hence DoNotTransfer. Calling the virtual
			// ReadCancel makes any managed override run.
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.DUKPTMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReadCancel ();
		}

		[global::Android.Runtime.RegisterAttribute ("readCancel", "()I", "GetReadCancelHandler")]
		public virtual unsafe int ReadCancel ()
		{
			const string __id = "readCancel.()I";
			try {
				// When this object's type is exactly DUKPTMSR, the call uses Java virtual
				// dispatch. For a managed subclass, it calls the DUKPTMSR Java method
				// non-virtually, so base.ReadCancel() inside an override does not loop back
				// through n_ReadCancel into the override.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate GetReadMSRHandler ()
		{
			if (cb_readMSR == null)
				cb_readMSR = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ReadMSR);
			return cb_readMSR;
		}

		static int n_ReadMSR (IntPtr jnienv, IntPtr native__this)
		{
			// Same callback pattern as n_ReadCancel: wrap the caller's reference without taking it
			// over, then dispatch to the possibly overridden ReadMSR.
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.DUKPTMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReadMSR ();
		}

		[global::Android.Runtime.RegisterAttribute ("readMSR", "()I", "GetReadMSRHandler")]
		public virtual unsafe int ReadMSR ()
		{
			const string __id = "readMSR.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate GetReleaseInstanceHandler ()
		{
			if (cb_releaseInstance == null)
				cb_releaseInstance = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReleaseInstance);
			return cb_releaseInstance;
		}

		static void n_ReleaseInstance (IntPtr jnienv, IntPtr native__this)
		{
			// Java's releaseInstance returns void, so the callback only forwards to the possibly
			// overridden ReleaseInstance and returns nothing.
			global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.DUKPTMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReleaseInstance ();
		}

		[global::Android.Runtime.RegisterAttribute ("releaseInstance", "()V", "GetReleaseInstanceHandler")]
		public virtual unsafe void ReleaseInstance ()
		{
			const string __id = "releaseInstance.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetSelectTrack_IHandler ()
		{
			if (cb_selectTrack_I == null)
				cb_selectTrack_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_SelectTrack_I);
			return cb_selectTrack_I;
		}

		static int n_SelectTrack_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The int argument needs no conversion and is passed straight to the managed
			// SelectTrack.
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.DUKPTMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SelectTrack (p0);
		}

		[global::Android.Runtime.RegisterAttribute ("selectTrack", "(I)I", "GetSelectTrack_IHandler")]
		public virtual unsafe int SelectTrack (int p0)
		{
			const string __id = "selectTrack.(I)I";
			try {
				// One stack slot per JNI parameter; the buffer lives only for this call, so
				// nothing needs freeing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate GetSendByteData_arrayBHandler ()
		{
			if (cb_sendByteData_arrayB == null)
				cb_sendByteData_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendByteData_arrayB);
			return cb_sendByteData_arrayB;
		}

		static void n_SendByteData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Callback path for a Java call to sendByteData on an object that has a managed
			// override.
			global::Com.Quadetix.Request.Android.DUKPTMSR __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.DUKPTMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray builds a managed copy of the Java byte array; a null Java array yields
			// null.
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SendByteData (p0);
			// The override may have changed the copy. Writing it back into the Java array lets the
			// Java caller see those bytes, and the null check skips this when no array was passed.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

		static Delegate GetSendRecvMSRData_arrayBIHandler ()
		{
			if (cb_sendRecvMSRData_arrayBI == null)
				cb_sendRecvMSRData_arrayBI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SendRecvMSRData_arrayBI);
			return cb_sendRecvMSRData_arrayBI;
		}

		static void n_SendRecvMSRData_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Quadetix.Request.Android.DUKPTMSR __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.DUKPTMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same copy-in, copy-back handling as n_SendByteData_arrayB, with the int p1 passed
			// unchanged.
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SendRecvMSRData (p0, p1);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

		[global::Android.Runtime.RegisterAttribute ("sendByteData", "([B)V", "GetSendByteData_arrayBHandler")]
		protected virtual unsafe void SendByteData (byte[] p0)
		{
			const string __id = "sendByteData.([B)V";
			// NewArray creates a Java byte array holding a copy of p0 for the Java method to read
			// and write.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// After the call, any bytes the Java method wrote are copied back into p0 and the
				// local array reference is deleted. This runs in finally so both happen even if
				// the call throws; with a null p0 there is nothing to copy back.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute ("sendRecvMSRData", "([BI)V", "GetSendRecvMSRData_arrayBIHandler")]
		protected override unsafe void SendRecvMSRData (byte[] p0, int p1)
		{
			const string __id = "sendRecvMSRData.([BI)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Lookup table for every member above, keyed by strings of the form "name.signature". It
		/// is static readonly, so it is set up before any member of the class can use it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/request/android/DUKPTMSR", typeof (DUKPTMSR));
	}

	/// <summary>
	/// Wraps a Java object known only as a MultiConnector. Unlike the other classes here, it
	/// resolves methods against the object's actual Java class and caches method IDs per instance.
	/// </summary>
	[global::Android.Runtime.Register ("com/quadetix/request/android/MultiConnector", DoNotGenerateAcw=true)]
	internal class IMultiConnectorInvoker : global::Java.Lang.Object, global::Com.Quadetix.Request.Android.IMultiConnector {

		/// <summary>
		/// Global reference to this object's own Java class, which may be an implementing class
		/// rather than MultiConnector itself. The constructor sets it, GetMethodID lookups use it,
		/// and Dispose deletes it.
		/// </summary>
		IntPtr class_ref;
		static Delegate cb_getInputStream;
#pragma warning disable 0169
		static Delegate GetGetInputStreamHandler ()
		{
			if (cb_getInputStream == null)
				cb_getInputStream = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInputStream);
			return cb_getInputStream;
		}

		static IntPtr n_GetInputStream (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the managed Stream into a Java InputStream local handle through
			// InputStreamAdapter, and returns that handle to the JNI caller.
			global::Com.Quadetix.Request.Android.IMultiConnector __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.IMultiConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (__this.InputStream);
		}
#pragma warning restore 0169

		IntPtr id_getInputStream;
		public unsafe global::System.IO.Stream InputStream {
			get {
				// The method ID is looked up on first use and then cached. JNI method IDs stay
				// valid while their class is loaded, which the global class_ref keeps true for
				// this object's lifetime.
				if (id_getInputStream == IntPtr.Zero)
					id_getInputStream = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "getInputStream", "()Ljava/io/InputStream;");
				// InputStreamInvoker wraps the returned Java InputStream as a System.IO.Stream and
				// takes over its local reference.
				global::System.IO.Stream __ret = global::Android.Runtime.InputStreamInvoker.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getInputStream), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}

		static Delegate cb_getQueue;
#pragma warning disable 0169
		static Delegate GetGetQueueHandler ()
		{
			if (cb_getQueue == null)
				cb_getQueue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQueue);
			return cb_getQueue;
		}

		static IntPtr n_GetQueue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Request.Android.IMultiConnector __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.IMultiConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed RequestQueue peer into a local reference that the
			// Java caller receives.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Queue);
		}
#pragma warning restore 0169

		IntPtr id_getQueue;
		public unsafe global::Com.Quadetix.Jpos.Request.RequestQueue Queue {
			get {
				if (id_getQueue == IntPtr.Zero)
					id_getQueue = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "getQueue", "()Lcom/quadetix/jpos/request/RequestQueue;");
				// GetObject wraps the returned RequestQueue and takes ownership of the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Request.RequestQueue> (global::Android.Runtime.JNIEnv.CallObjectMethod (Handle, id_getQueue), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_connect_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetConnect_Ljava_lang_String_Handler ()
		{
			if (cb_connect_Ljava_lang_String_ == null)
				cb_connect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Connect_Ljava_lang_String_);
			return cb_connect_Ljava_lang_String_;
		}

		static void n_Connect_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Request.Android.IMultiConnector __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.IMultiConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java string into a managed string; DoNotTransfer leaves the
			// caller's reference untouched.
			string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Connect (p0);
		}
#pragma warning restore 0169

		IntPtr id_connect_Ljava_lang_String_;
		public unsafe void Connect (string p0)
		{
			if (id_connect_Ljava_lang_String_ == IntPtr.Zero)
				id_connect_Ljava_lang_String_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "connect", "(Ljava/lang/String;)V");
			// NewString makes a Java string local reference for the call. It is deleted right
			// after CallVoidMethod returns, because the Java side keeps its own reference if it
			// needs one.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_connect_Ljava_lang_String_, __args);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_disconnect;
#pragma warning disable 0169
		static Delegate GetDisconnectHandler ()
		{
			if (cb_disconnect == null)
				cb_disconnect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Disconnect);
			return cb_disconnect;
		}

		static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Request.Android.IMultiConnector __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.IMultiConnector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Disconnect ();
		}
#pragma warning restore 0169

		IntPtr id_disconnect;
		public unsafe void Disconnect ()
		{
			if (id_disconnect == IntPtr.Zero)
				id_disconnect = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "disconnect", "()V");
			// disconnect takes no arguments, so only the object handle and the cached method ID
			// are passed.
			global::Android.Runtime.JNIEnv.CallVoidMethod  (Handle, id_disconnect);
		}

		/// <summary>
		/// Class reference of the MultiConnector type itself, taken from _members. Validate uses it
		/// to type-check handles; it is separate from the per-instance class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Uses the per-instance class_ref instead of _members, matching the class that this
		/// wrapper's method IDs were resolved against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the existing managed wrapper for handle, or a new one, typed as IMultiConnector.
		/// </summary>
		public static new global::Com.Quadetix.Request.Android.IMultiConnector GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.IMultiConnector> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor's base call, so a handle whose object does not implement
		/// MultiConnector throws InvalidCastException before any wrapper is built. The message
		/// names the object's real Java class next to the expected one.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.quadetix.request.android.MultiConnector"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// class_ref is deleted only while non-zero and then cleared, so a second Dispose does
			// not delete the same global reference twice. base.Dispose then releases the object
			// handle.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMultiConnectorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that would not outlive the current JNI
			// frame. It is promoted to a global reference for the cached method IDs and then
			// deleted at once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/quadetix/request/android/MultiConnector", typeof (IMultiConnectorInvoker));
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.request.android']/class[@name='RequestHandler']"
	[global::Android.Runtime.RegisterAttribute ("com/quadetix/request/android/RequestHandler", DoNotGenerateAcw=true)]
	public class RequestHandler : global::Java.Lang.Object, global::Java.Lang.IRunnable {
		/// <summary>
		/// Cached callback delegate for run, filled the first time GetRunHandler is called.
		/// </summary>
		static Delegate cb_run;

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected RequestHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadetix.request.android']/class[@name='RequestHandler']/constructor[@name='RequestHandler' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe RequestHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when an existing Java instance of a managed subclass is
			// being activated. Returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is passed so that a managed subclass gets its own Java class
				// constructed. The handle is set before FinishCreateInstance runs the Java
				// constructor, so callbacks made during construction map to this object.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate GetRunHandler ()
		{
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
			return cb_run;
		}

		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Request.Android.RequestHandler __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.RequestHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a Java run() call reach a managed override, for example when the object is
			// handed to a Java Thread as a Runnable.
			__this.Run ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.request.android']/class[@name='RequestHandler']/method[@name='run' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("run", "()V", "GetRunHandler")]
		public virtual unsafe void Run ()
		{
			const string __id = "run.()V";
			try {
				// Same dispatch rule as the other virtual calls: non-virtual to the Java run for
				// managed subclasses, so base.Run() inside an override does not recurse.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/request/android/RequestHandler", typeof (RequestHandler));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.quadetix.request.android']/class[@name='RequestHandlerStatus']"
	[global::Android.Runtime.RegisterAttribute ("com/quadetix/request/android/RequestHandlerStatus", DoNotGenerateAcw=true)]
	public class RequestHandlerStatus : global::Java.Lang.Object {
		static Delegate cb_isStarted;
		static Delegate cb_setStarted_Z;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.request.android']/class[@name='RequestHandlerStatus']/field[@name='iEmul']"
		[global::Android.Runtime.RegisterAttribute ("iEmul")]
		public int IEmul {
			// Every access reads or writes the Java int field iEmul directly; no managed copy is
			// kept, so changes made on the Java side are seen at once.
			get { return _members.InstanceFields.GetInt32Value ("iEmul.I", this); }
			set { _members.InstanceFields.SetValue ("iEmul.I", this, value); }
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected RequestHandlerStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.quadetix.request.android']/class[@name='RequestHandlerStatus']/constructor[@name='RequestHandlerStatus' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe RequestHandlerStatus () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same construction pattern as RequestHandler: skip when a handle already exists,
			// otherwise create the Java object, set the handle, then run the Java constructor.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public static unsafe global::Com.Quadetix.Request.Android.RequestHandlerStatus Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.request.android']/class[@name='RequestHandlerStatus']/method[@name='getInstance' and count(parameter)=0]"
			[global::Android.Runtime.RegisterAttribute ("getInstance", "()Lcom/quadetix/request/android/RequestHandlerStatus;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/quadetix/request/android/RequestHandlerStatus;";
				try {
					// Static call with no arguments. GetObject takes over the returned local
					// reference and gives null for a zero handle.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.RequestHandlerStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetIsStartedHandler ()
		{
			if (cb_isStarted == null)
				cb_isStarted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStarted);
			return cb_isStarted;
		}

		static bool n_IsStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Request.Android.RequestHandlerStatus __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.RequestHandlerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The JNI boolean result is passed back as the managed bool from the possibly
			// overridden Started getter.
			return __this.Started;
		}

		static Delegate GetSetStarted_ZHandler ()
		{
			if (cb_setStarted_Z == null)
				cb_setStarted_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStarted_Z);
			return cb_setStarted_Z;
		}

		static void n_SetStarted_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Quadetix.Request.Android.RequestHandlerStatus __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.RequestHandlerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Started = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.request.android']/class[@name='RequestHandlerStatus']/method[@name='isStarted' and count(parameter)=0]"
		public virtual unsafe bool Started {
			// The getter maps to Java isStarted and the setter to setStarted. Each has its own
			// Register attribute, so managed overrides of either accessor are reached through
			// n_IsStarted or n_SetStarted_Z.
			[global::Android.Runtime.RegisterAttribute ("isStarted", "()Z", "GetIsStartedHandler")]
			get {
				const string __id = "isStarted.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.request.android']/class[@name='RequestHandlerStatus']/method[@name='setStarted' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.RegisterAttribute ("setStarted", "(Z)V", "GetSetStarted_ZHandler")]
			set {
				const string __id = "setStarted.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The bool is wrapped as the single JNI argument of setStarted(Z)V.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Callback delegate for isEmulation; like the others, it is built on the first
		/// GetIsEmulationHandler call and then reused.
		/// </summary>
		static Delegate cb_isEmulation;
#pragma warning disable 0169
		static Delegate GetIsEmulationHandler ()
		{
			if (cb_isEmulation == null)
				cb_isEmulation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_IsEmulation);
			return cb_isEmulation;
		}

		static int n_IsEmulation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Request.Android.RequestHandlerStatus __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.RequestHandlerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// isEmulation returns an int, not a boolean, and the value is passed through
			// unchanged.
			return __this.IsEmulation ();
		}

		static Delegate cb_setEmulation_I;
		static Delegate GetSetEmulation_IHandler ()
		{
			if (cb_setEmulation_I == null)
				cb_setEmulation_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEmulation_I);
			return cb_setEmulation_I;
		}

		static void n_SetEmulation_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Request.Android.RequestHandlerStatus __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.RequestHandlerStatus> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEmulation (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.request.android']/class[@name='RequestHandlerStatus']/method[@name='isEmulation' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute ("isEmulation", "()I", "GetIsEmulationHandler")]
		public virtual unsafe int IsEmulation ()
		{
			const string __id = "isEmulation.()I";
			try {
				// Returns the Java int unchanged; callers must read its meaning from the Java
				// side.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.request.android']/class[@name='RequestHandlerStatus']/method[@name='setEmulation' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.RegisterAttribute ("setEmulation", "(I)V", "GetSetEmulation_IHandler")]
		public virtual unsafe void SetEmulation (int p0)
		{
			const string __id = "setEmulation.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is passed unchanged as the single argument of setEmulation(I)V.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Member table for RequestHandlerStatus, used by the IEmul field access, Instance,
		/// Started, IsEmulation and SetEmulation.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/request/android/RequestHandlerStatus", typeof (RequestHandlerStatus));
	}
}
