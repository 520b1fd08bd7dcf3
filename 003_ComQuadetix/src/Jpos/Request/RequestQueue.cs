/*
 * Managed peer of the Java class com/quadetix/jpos/request/RequestQueue for Xamarin.Android; it
 * binds only the type mapping and no methods. DoNotGenerateAcw stops the build from generating a
 * Java wrapper for a class that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Jpos.Request {

	/// <summary>
	/// <para>Request queue of the Java library; print requests wait here until they are sent.</para>
	/// </summary>
	/// <java-name>
	/// com/quadetix/jpos/request/RequestQueue
	/// </java-name>
	[global::Android.Runtime.Register ("com/quadetix/jpos/request/RequestQueue", DoNotGenerateAcw=true)]
	public class RequestQueue : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name here must match the Register attribute, because class_ref and the threshold
		/// members all read from this object.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/jpos/request/RequestQueue", typeof (RequestQueue));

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

		protected RequestQueue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
