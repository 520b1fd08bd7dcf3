/*
 * Managed peer of the Java class com/quadetix/jpos/command/ESCPOS for Xamarin.Android, and it
 * binds no Java methods of its own. DoNotGenerateAcw tells the build not to generate a Java
 * wrapper, because the Java class already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Jpos.Command {

	/// <summary>
	/// <para>ESC/POS command builder of the Java library.</para>
	/// </summary>
	/// <java-name>
	/// com/quadetix/jpos/command/ESCPOS
	/// </java-name>
	[global::Android.Runtime.Register ("com/quadetix/jpos/command/ESCPOS", DoNotGenerateAcw=true)]
	public class ESCPOS : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/jpos/command/ESCPOS", typeof (ESCPOS));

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

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance, and transfer decides who owns
		/// the JNI reference.
		/// </summary>
		protected ESCPOS (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
