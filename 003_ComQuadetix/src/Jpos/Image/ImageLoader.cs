using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Jpos.Image {

	/// <summary>
	/// <para> jpos Image stores data such as image data. In the TSP700 series has bit image data, GS/(image and logo erotic download, equivalence, changing direction, printing. </para>
	/// </summary>
	/// <java-name>
	/// com/quadetix/jpos/image/ImageLoader
	/// </java-name>
	[global::Android.Runtime.Register ("com/quadetix/jpos/image/ImageLoader", DoNotGenerateAcw=true)]
	public class ImageLoader : global::Com.Quadetix.Image.Android.AndroidImageLoader {
		/// <summary>
		/// Hides the base loader's member table, so calls made through this type resolve on the
		/// jpos ImageLoader class.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/jpos/image/ImageLoader", typeof (ImageLoader));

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

		protected ImageLoader (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// <para> ImageLoader constructor. </para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "()V", "")]
		public unsafe ImageLoader () : base ((global::System.IntPtr) 0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// When a Java object is already attached, as happens when a subclass is built from
			// Java, no new one is created.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// The Java constructor takes no arguments. GetType() lets a managed subclass get its
			// own peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
