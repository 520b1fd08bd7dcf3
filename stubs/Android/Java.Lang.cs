// Stand-in for Xamarin.Android's Java.Lang peers (Object, Throwable, Exception, IRunnable,
// StringBuffer): a managed peer holds the handle of its Java object on the stand-in Java side.
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	public class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
		IntPtr handle;

		/// <summary>
		/// No Java object is made here, so Handle stays zero; Xamarin.Android's Object() creates a
		/// java/lang/Object instance.
		/// </summary>
		public Object () { }
		public Object (IntPtr handle, JniHandleOwnership transfer) { SetHandle (handle, transfer); }

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// transfer is ignored in this stub, which only records the peer by handle; Xamarin.Android
		/// honours the ownership it names.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) => handle = Peer.Bind (this, value);

		public void Dispose () => Dispose (true);
		/// <summary>
		/// Does nothing here, so the handle and peer entry remain; Xamarin.Android releases the JNI
		/// reference.
		/// </summary>
		protected virtual void Dispose (bool disposing) { }

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => Peer.Get<T> (handle, transfer);
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => Peer.Get<T> (handle, transfer);
	}

	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));
		IntPtr handle;

		public Throwable (IntPtr handle, JniHandleOwnership transfer) { SetHandle (handle, transfer); }

		public IntPtr Handle => handle;
		public JniObjectReference PeerReference => new JniObjectReference (handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer) => handle = Peer.Bind (this, value);

		public void Dispose () => Dispose (true);
		protected virtual void Dispose (bool disposing) { }
	}

	public class Exception : Throwable
	{
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	public interface IRunnable : IJavaObject
	{
		void Run ();
	}

	public sealed class StringBuffer : Object
	{
		StringBuffer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	/// <summary>Managed peers by handle; a Java object with no peer yet gets a wrapper of the asked type.</summary>
	static class Peer
	{
		internal static IntPtr Bind (object peer, IntPtr h)
		{
			if (h != IntPtr.Zero)
				lock (JavaSide.Peers) JavaSide.Peers [h] = peer;
			return h;
		}

		internal static T Get<T> (IntPtr h, JniHandleOwnership transfer) where T : class
		{
			if (h == IntPtr.Zero)
				return null;
			lock (JavaSide.Peers)
				if (JavaSide.Peers.TryGetValue (h, out var p) && p is T t)
					return t;
			var type = typeof (T);
			if (type.IsInterface) // the invoker named in the interface's Register attribute
				type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector);
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
					null, new object [] { h, transfer }, null);
		}
	}
}
