/*
 * Wraps a Java base class so managed code can call its sendRecvMSRData method and Java can reach a
 * managed override of it. For Java-to-managed calls, the registered connector
 * GetSendRecvMSRData_arrayBIHandler hands out a cached delegate to n_SendRecvMSRData_arrayBI. That
 * delegate finds the managed peer, copies the Java byte array into a managed one, runs the virtual
 * method and copies the bytes back. For managed-to-Java calls, SendRecvMSRData copies p0 into a
 * new Java array, invokes the Java method through _members, then copies that array back into p0.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Request.Android {
	/// <summary>
	/// Managed view of the Java base stripe reader that DUKPTMSR extends. The n_ and Get*Handler
	/// pair lets Java call a managed override.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/quadetix/request/android/BaseMSR", DoNotGenerateAcw=true)]
	public abstract class BaseMSR : global::Java.Lang.Object {
		/// <summary>
		/// Built on the first request for the handler and reused for every later call.
		/// </summary>
		static Delegate cb_sendRecvMSRData_arrayBI;

		internal static IntPtr class_ref {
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

		protected BaseMSR (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate GetSendRecvMSRData_arrayBIHandler ()
		{
			if (cb_sendRecvMSRData_arrayBI == null)
				cb_sendRecvMSRData_arrayBI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SendRecvMSRData_arrayBI);
			return cb_sendRecvMSRData_arrayBI;
		}

		static void n_SendRecvMSRData_arrayBI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// DoNotTransfer leaves the Java caller owning the references to this object and to the
			// array.
			global::Com.Quadetix.Request.Android.BaseMSR __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Request.Android.BaseMSR> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// p0 is a managed copy, so changes the override makes reach Java only through the
			// CopyArray below.
			byte[] p0 = (byte[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SendRecvMSRData (p0, p1);
			// A null Java array gives a null p0, and then nothing is copied back.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

		/// <summary>
		/// p0 is both the command buffer and the place where reply bytes come back; p1 is passed
		/// to Java as a plain int.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("sendRecvMSRData", "([BI)V", "GetSendRecvMSRData_arrayBIHandler")]
		protected virtual unsafe void SendRecvMSRData (byte[] p0, int p1)
		{
			const string __id = "sendRecvMSRData.([BI)V";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				// Two JNI arguments on the stack, in signature order: the byte array, then the
				// int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs in finally, so p0 gets the Java array's bytes back even when the Java call
				// throws; with a null p0 there is nothing to copy or release.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Keyed by the JNI class name; every member above resolves the Java class and method
		/// through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/request/android/BaseMSR", typeof (BaseMSR));
	}
}
