/*
 * Wraps a Java reader object and its two nested Runnable classes, so managed code can call their
 * methods through JNI and Java can call back into managed overrides. Each class keeps one shared
 * _members table that binds its JNI class name to the managed type and caches method IDs keyed by
 * the signature strings in each __id. Calls go from managed code to Java through InstanceMethods
 * or StaticMethods. The n_ callbacks go the other way: they turn raw JNI handles into managed
 * peers and dispatch to the virtual member. An AndroidMSR is built either by the public
 * constructor, which creates the Java object, or by the handle constructor, which wraps one that
 * already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Quadetix.Port.Android;
namespace Com.Quadetix.Request.Android {
	[global::Android.Runtime.Register ("com/quadetix/request/android/AndroidMSR", DoNotGenerateAcw=true)]
	public class AndroidMSR : global::Java.Lang.Object
	{
		/// <summary>
		/// Each Register attribute here names the matching Java static field, but the value is a C#
		/// const compiled into callers, so it is never read from Java at run time.
		/// </summary>
		[global::Android.Runtime.Register ("errorMsg")]
		public const string ErrorMsg = (string)"ErrorMessage";
		[global::Android.Runtime.Register ("rawData")]
		public const string RawData = (string)"RawData";
		[global::Android.Runtime.Register ("rawDataSize")]
		public const string RawDataSize = (string)"RawDataSize";
		[global::Android.Runtime.Register ("track1")]
		public const string Track1 = (string)"track1";
		[global::Android.Runtime.Register ("track2")]
		public const string Track2 = (string)"track2";
		[global::Android.Runtime.Register ("track3")]
		public const string Track3 = (string)"track3";
		/// <summary>
		/// This table is shared by every member of AndroidMSR. It ties the Java class name to this
		/// managed type and caches the class reference and method IDs looked up by signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/request/android/AndroidMSR", typeof (AndroidMSR));
		/// <summary>
		/// Returns the raw JNI handle of the Java class, taken from the cached peer type in
		/// _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding level stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}
		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// JNI reference or leaves it with the caller.
		/// </summary>
		protected AndroidMSR (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its one-argument constructor. p0 must be a
		/// Java.Lang.Object subclass because it is cast to reach its handle, and a null p0 is
		/// passed to Java as a null reference.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/quadetix/port/android/DeviceConnection;)V", "")]
		public unsafe AndroidMSR (global::Com.Quadetix.Port.Android.IDeviceConnection p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle at this point means a Java object is already bound to this peer,
			// so creating a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/quadetix/port/android/DeviceConnection;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Creation runs in three steps: allocate the Java object, bind its local reference to
			// this peer with ownership transferred, then run the Java constructor, so the peer is
			// already bound when that constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}
		/// <summary>
		/// Each cb_ field holds a delegate built lazily by its Get...Handler method, wrapped by
		/// JNINativeWrapper, and reused on later requests; this one routes Java's getHandler to a
		/// managed override.
		/// </summary>
		static Delegate cb_getHandler;
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Called from Java, this looks up the managed peer without taking ownership of the
		/// borrowed this reference, reads Handler, and returns a fresh local reference for the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Request.Android.AndroidMSR __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Handler);
		}

		static Delegate cb_setHandler_Landroid_os_Handler_;
		static Delegate GetSetHandler_Landroid_os_Handler_Handler ()
		{
			if (cb_setHandler_Landroid_os_Handler_ == null)
				cb_setHandler_Landroid_os_Handler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHandler_Landroid_os_Handler_);
			return cb_setHandler_Landroid_os_Handler_;
		}

		/// <summary>
		/// Both incoming references are borrowed from the Java frame, hence DoNotTransfer; a zero
		/// native_p0 yields a null Handler, which is then stored.
		/// </summary>
		static void n_SetHandler_Landroid_os_Handler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Request.Android.AndroidMSR __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Handler p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Handler = p0;
		}

		/// <summary>
		/// The getter and setter call Java's getHandler and setHandler virtually. The getter takes
		/// ownership of the returned local reference and yields null when Java returns null.
		/// </summary>
		public virtual unsafe global::Android.OS.Handler Handler {
			[global::Android.Runtime.Register ("getHandler", "()Landroid/os/Handler;", "GetGetHandlerHandler")]
			get {
				const string __id = "getHandler.()Landroid/os/Handler;";
				return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setHandler", "(Landroid/os/Handler;)V", "GetSetHandler_Landroid_os_Handler_Handler")]
			set {
				const string __id = "setHandler.(Landroid/os/Handler;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Calls Java's static getInstance every time it is read and wraps the returned reference;
		/// no managed copy of the instance is cached here.
		/// </summary>
		public static unsafe global::Com.Quadetix.Request.Android.AndroidMSR Instance {
			[global::Android.Runtime.Register ("getInstance", "()Lcom/quadetix/request/android/AndroidMSR;", "GetGetInstanceHandler")]
			get {
				const string __id = "getInstance.()Lcom/quadetix/request/android/AndroidMSR;";
				return global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_isMSRStatus;
		static Delegate GetIsMSRStatusHandler ()
		{
			if (cb_isMSRStatus == null)
				cb_isMSRStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMSRStatus);
			return cb_isMSRStatus;
		}

		/// <summary>
		/// Java's boolean result comes from the managed IsMSRStatus getter, so Java sees whatever a
		/// subclass override returns.
		/// </summary>
		static bool n_IsMSRStatus (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Request.Android.AndroidMSR __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMSRStatus;
		}

		/// <summary>
		/// Reads the boolean from Java's isMSRStatus with no arguments; the value is not cached, so
		/// each read is a separate JNI call.
		/// </summary>
		public virtual unsafe bool IsMSRStatus {
			[global::Android.Runtime.Register ("isMSRStatus", "()Z", "GetIsMSRStatusHandler")]
			get {
				const string __id = "isMSRStatus.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate cb_cancelMSR;
		static Delegate GetCancelMSRHandler ()
		{
			if (cb_cancelMSR == null)
				cb_cancelMSR = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelMSR);
			return cb_cancelMSR;
		}

		/// <summary>
		/// Forwards Java's cancelMSR call to the managed CancelMSR, reaching an override when a
		/// subclass defines one.
		/// </summary>
		static void n_CancelMSR (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Request.Android.AndroidMSR __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelMSR ();
		}

		[global::Android.Runtime.Register ("cancelMSR", "()V", "GetCancelMSRHandler")]
		public virtual unsafe void CancelMSR ()
		{
			const string __id = "cancelMSR.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_readMSR_I;
		static Delegate GetReadMSR_IHandler ()
		{
			if (cb_readMSR_I == null)
				cb_readMSR_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_ReadMSR_I);
			return cb_readMSR_I;
		}

		/// <summary>
		/// Passes the int argument and the int result straight through between Java and the managed
		/// ReadMSR.
		/// </summary>
		static int n_ReadMSR_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Request.Android.AndroidMSR __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadMSR (p0);
		}

		/// <summary>
		/// p0 goes into a one-slot stack buffer that only needs to live for this call, and Java's
		/// int result is returned unchanged; for example, ReadMSR(5) sends 5 to readMSR(int).
		/// </summary>
		[global::Android.Runtime.Register ("readMSR", "(I)I", "GetReadMSR_IHandler")]
		public virtual unsafe int ReadMSR (int p0)
		{
			const string __id = "readMSR.(I)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		static Delegate cb_releaseInstance;
		static Delegate GetReleaseInstanceHandler ()
		{
			if (cb_releaseInstance == null)
				cb_releaseInstance = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReleaseInstance);
			return cb_releaseInstance;
		}

		/// <summary>
		/// Forwards Java's releaseInstance call to the managed method.
		/// </summary>
		static void n_ReleaseInstance (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Request.Android.AndroidMSR __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseInstance ();
		}

		/// <summary>
		/// Calls Java's releaseInstance. Because Instance caches nothing, later reads of it return
		/// whatever getInstance gives on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("releaseInstance", "()V", "GetReleaseInstanceHandler")]
		public virtual unsafe void ReleaseInstance ()
		{
			const string __id = "releaseInstance.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_setExitForce_Z;
		static Delegate GetSetExitForce_ZHandler ()
		{
			if (cb_setExitForce_Z == null)
				cb_setExitForce_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetExitForce_Z);
			return cb_setExitForce_Z;
		}

		/// <summary>
		/// The bool arrives already converted from a JNI boolean and is passed to SetExitForce
		/// unchanged.
		/// </summary>
		static void n_SetExitForce_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Quadetix.Request.Android.AndroidMSR __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetExitForce (p0);
		}

		/// <summary>
		/// Sends p0 to Java's setExitForce as a JNI boolean in a one-slot stack buffer.
		/// </summary>
		[global::Android.Runtime.Register ("setExitForce", "(Z)V", "GetSetExitForce_ZHandler")]
		public virtual unsafe void SetExitForce (bool p0)
		{
			const string __id = "setExitForce.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_startReader;
		static Delegate GetStartReaderHandler ()
		{
			if (cb_startReader == null)
				cb_startReader = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartReader);
			return cb_startReader;
		}

		static void n_StartReader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Request.Android.AndroidMSR __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartReader ();
		}

		/// <summary>
		/// Calls Java's startReader; StopReader below is its counterpart, and both take no
		/// arguments and return nothing.
		/// </summary>
		[global::Android.Runtime.Register ("startReader", "()V", "GetStartReaderHandler")]
		public virtual unsafe void StartReader ()
		{
			const string __id = "startReader.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_stopReader;
		static Delegate GetStopReaderHandler ()
		{
			if (cb_stopReader == null)
				cb_stopReader = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopReader);
			return cb_stopReader;
		}

		/// <summary>
		/// Forwards Java's stopReader call to the managed StopReader.
		/// </summary>
		static void n_StopReader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Request.Android.AndroidMSR __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopReader ();
		}

		[global::Android.Runtime.Register ("stopReader", "()V", "GetStopReaderHandler")]
		public virtual unsafe void StopReader ()
		{
			const string __id = "stopReader.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}


		/// <summary>
		/// Peer for the Java nested class AndroidMSR$MSRReaderThread, which implements Runnable. It
		/// keeps its own _members table, so its method IDs resolve against that class and not the
		/// outer one.
		/// </summary>
		[global::Android.Runtime.Register ("com/quadetix/request/android/AndroidMSR$MSRReaderThread", DoNotGenerateAcw = true)]
		public class MSRReaderThread : global::Java.Lang.Object, global::Java.Lang.IRunnable
		{
			internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/request/android/AndroidMSR$MSRReaderThread", typeof (MSRReaderThread));
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}
			/// <summary>
			/// This is the only constructor, so managed code can wrap an existing Java reader
			/// thread object but cannot create one from here.
			/// </summary>
			protected MSRReaderThread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_readWaitBlock_arrayB;
#pragma warning disable 0169
			static Delegate GetReadWaitBlock_arrayBHandler ()
			{
				if (cb_readWaitBlock_arrayB == null)
					cb_readWaitBlock_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadWaitBlock_arrayB);
				return cb_readWaitBlock_arrayB;
			}

			/// <summary>
			/// Called from Java, this copies the Java byte array into a new managed array and lets
			/// ReadWaitBlock fill it. It then copies the bytes back so the Java caller sees the
			/// changes; when the array is null, the copy back is skipped.
			/// </summary>
			static void n_ReadWaitBlock_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Quadetix.Request.Android.AndroidMSR.MSRReaderThread __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR.MSRReaderThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				__this.ReadWaitBlock (p0);
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("readWaitBlock", "([B)V", "GetReadWaitBlock_arrayBHandler")]
			protected virtual unsafe void ReadWaitBlock (byte[] p0)
			{
				const string __id = "readWaitBlock.([B)V";
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			static Delegate cb_readWaitNonBlock_arrayB;
#pragma warning disable 0169
			static Delegate GetReadWaitNonBlock_arrayBHandler ()
			{
				if (cb_readWaitNonBlock_arrayB == null)
					cb_readWaitNonBlock_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReadWaitNonBlock_arrayB);
				return cb_readWaitNonBlock_arrayB;
			}

			/// <summary>
			/// Same round trip as the blocking callback: the Java array becomes a managed copy,
			/// ReadWaitNonBlock runs on it, and the bytes go back to the Java array when it is not
			/// null.
			/// </summary>
			static void n_ReadWaitNonBlock_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Quadetix.Request.Android.AndroidMSR.MSRReaderThread __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR.MSRReaderThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				__this.ReadWaitNonBlock (p0);
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore 0169

			[global::Android.Runtime.Register ("readWaitNonBlock", "([B)V", "GetReadWaitNonBlock_arrayBHandler")]
			protected virtual unsafe void ReadWaitNonBlock (byte[] p0)
			{
				const string __id = "readWaitNonBlock.([B)V";
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			static Delegate cb_run;
			static Delegate GetRunHandler ()
			{
				if (cb_run == null)
					cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
				return cb_run;
			}

			/// <summary>
			/// Runnable entry point from Java: a Java thread running this object reaches the
			/// managed Run or an override of it.
			/// </summary>
			static void n_Run (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Quadetix.Request.Android.AndroidMSR.MSRReaderThread __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR.MSRReaderThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Run ();
			}

			[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
			public virtual unsafe void Run ()
			{
				const string __id = "run.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}


			/// <summary>
			/// Peer for the Java inner class TimeChecker, another Runnable nested in
			/// MSRReaderThread, with its own cached class and method table.
			/// </summary>
			[global::Android.Runtime.Register ("com/quadetix/request/android/AndroidMSR$MSRReaderThread$TimeChecker", DoNotGenerateAcw=true)]
			public class TimeChecker : global::Java.Lang.Object, global::Java.Lang.IRunnable
			{
				internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/request/android/AndroidMSR$MSRReaderThread$TimeChecker", typeof (TimeChecker));
				internal new static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get {
						return _members;
					}
				}
				protected override IntPtr ThresholdClass {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}
				protected override global::System.Type ThresholdType {
					get {
						return _members.ManagedPeerType;
					}
				}
				protected TimeChecker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Java inner-class constructors take the enclosing instance as their first
				/// argument, so __self supplies the MSRReaderThread this checker belongs to; a null
				/// __self is passed as a null reference.
				/// </summary>
				[global::Android.Runtime.Register (".ctor", "(Lcom/quadetix/request/android/AndroidMSR$MSRReaderThread;)V", "")]
				public unsafe TimeChecker (global::Com.Quadetix.Request.Android.AndroidMSR.MSRReaderThread __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// The signature is built from the declaring type's JNI name, giving the same
					// string as the registered attribute, for example
					// "(Lcom/quadetix/request/android/AndroidMSR$MSRReaderThread;)V".
					string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

					// As in the AndroidMSR constructor, a Handle that is already bound means the
					// Java object exists, so no second one is created.
					if (Handle != IntPtr.Zero)
						return;

					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : __self.Handle);
					// Allocate, bind with transferred ownership, then run the Java constructor, in
					// the same order as the AndroidMSR constructor.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				}
				static Delegate cb_run;
				static Delegate GetRunHandler ()
				{
					if (cb_run == null)
						cb_run = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Run);
					return cb_run;
				}

				/// <summary>
				/// Dispatches Java's run on a TimeChecker to the managed Run.
				/// </summary>
				static void n_Run (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Quadetix.Request.Android.AndroidMSR.MSRReaderThread.TimeChecker __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.AndroidMSR.MSRReaderThread.TimeChecker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					__this.Run ();
				}

				[global::Android.Runtime.Register ("run", "()V", "GetRunHandler")]
				public virtual unsafe void Run ()
				{
					const string __id = "run.()V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				}

			}
		}
	}
}
