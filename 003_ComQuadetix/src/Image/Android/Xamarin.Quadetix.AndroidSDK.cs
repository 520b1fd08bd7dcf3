/*
 * Exposes a Java image-loader class and its interface to C# over JNI, in both directions. A
 * managed call on AndroidImageLoader finds its Java method through a "name.signature" key in the
 * shared _members table and invokes it virtually, converting strings, arrays and Bitmaps to and
 * from JNI handles. When Java calls into a managed subclass, the static n_ method for that member
 * runs instead. Each n_ method is wrapped in a delegate that its Get...Handler creates once, and
 * the Register attribute on the member names that handler. IImageLoaderIFInvoker implements
 * IImageLoaderIF for any Java object of that interface, caching its concrete class and method IDs
 * per instance.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Image.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.quadetix.image.android']/class[@name='AndroidImageLoader']"
	[global::Android.Runtime.Register ("com/quadetix/image/android/AndroidImageLoader", DoNotGenerateAcw=true)]
	public class AndroidImageLoader : global::Java.Lang.Object, global::Com.Quadetix.Image.Android.IImageLoaderIF {
		/// <summary>
		/// Holds the delegate for n_GetImage. It stays null until GetGetImageHandler first runs and
		/// is then reused on every later request.
		/// </summary>
		static Delegate cb_getImage;
#pragma warning disable 0169
		/// <summary>
		/// Each cb_ field below caches the delegate for one JNI overload. Overloads that share a
		/// Java name, such as getThresHoldValue with and without an int[][] argument, therefore
		/// keep separate delegates and handlers.
		/// </summary>
		static Delegate cb_getThresHoldValue;
		static Delegate cb_getByteArray_Landroid_graphics_Bitmap_;
		static Delegate cb_getByteArrayGrayscale_Landroid_graphics_Bitmap_;
		static Delegate cb_getByteArrayGrayscale_Landroid_graphics_Bitmap_I;
		static Delegate cb_getImage_Ljava_lang_String_;
		static Delegate cb_getThresHoldValue_arrayarrayI;
		static Delegate cb_imageLoad_arrayB;
		static Delegate cb_imageLoad_Ljava_lang_String_;
		static Delegate cb_imageLoadGrayscale_Ljava_lang_String_;
		static Delegate cb_imageLoadGrayscale_Ljava_lang_String_I;
#pragma warning restore 0169

		/// <summary>
		/// Handle of the Java class taken from _members. The new modifier hides the inherited
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery the shared member table, so member lookups
		/// resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This property and ThresholdType report the Java class and managed type this binding is
		/// tied to. Both come from _members, so they stay consistent with the __id lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. It creates no new Java instance, and transfer
		/// says whether the wrapper takes over the given reference.
		/// </summary>
		protected AndroidImageLoader (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AndroidImageLoader ()
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle can already be set if the Java side created this object and is wrapping it
			// during construction. Creating a second Java instance then would give one managed
			// object two peers, so the constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Uses the runtime type rather than AndroidImageLoader, so a managed subclass gets an
			// instance of its own Java peer class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef hands the new local reference to the wrapper, which then owns its
			// release.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor ("()V") only after the handle is attached.
			// Callbacks made during construction can then find this managed object.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// This method's name appears as the connector in the Register attribute on Image's getter.
		/// The runtime calls it when it binds native methods for a Java subclass; it wraps
		/// n_GetImage once and returns the same delegate on every later call.
		/// </summary>
		static Delegate GetGetImageHandler ()
		{
			if (cb_getImage == null)
				cb_getImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetImage);
			return cb_getImage;
		}

		/// <summary>
		/// Entry point when Java calls getImage() on a managed subclass. It looks up the managed
		/// object without taking ownership of native__this, reads Image, which may be overridden,
		/// and returns the Bitmap as a new local JNI reference for Java.
		/// </summary>
		static IntPtr n_GetImage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Image.Android.AndroidImageLoader __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.AndroidImageLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Image);
		}
#pragma warning restore 0169

		/// <summary>
		/// Invokes Java getImage() with no arguments. The local reference it returns is transferred
		/// to the Bitmap wrapper, so the caller never releases it separately.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Bitmap Image {
			[global::Android.Runtime.Register ("getImage", "()Landroid/graphics/Bitmap;", "GetGetImageHandler")]
			get {
				const string __id = "getImage.()Landroid/graphics/Bitmap;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetThresHoldValueHandler ()
		{
			if (cb_getThresHoldValue == null)
				cb_getThresHoldValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetThresHoldValue);
			return cb_getThresHoldValue;
		}

		/// <summary>
		/// The int result crosses JNI unchanged, so no handle conversion is needed on return.
		/// </summary>
		static int n_GetThresHoldValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Image.Android.AndroidImageLoader __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.AndroidImageLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ThresHoldValue;
		}
#pragma warning restore 0169

		public virtual unsafe int ThresHoldValue {
			[global::Android.Runtime.Register ("getThresHoldValue", "()I", "GetGetThresHoldValueHandler")]
			get {
				const string __id = "getThresHoldValue.()I";
				// The Int32 variant of the invoke is used because the signature "()I" returns a
				// primitive, not an object reference.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		static Delegate GetGetByteArray_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_getByteArray_Landroid_graphics_Bitmap_ == null)
				cb_getByteArray_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetByteArray_Landroid_graphics_Bitmap_);
			return cb_getByteArray_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Java passes the Bitmap as a borrowed reference, hence DoNotTransfer. The managed int[][]
		/// result is copied into a new Java int[][], whose handle is returned.
		/// </summary>
		static IntPtr n_GetByteArray_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Image.Android.AndroidImageLoader __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.AndroidImageLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetByteArray (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getByteArray", "(Landroid/graphics/Bitmap;)[[I", "GetGetByteArray_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe int[][] GetByteArray (global::Android.Graphics.Bitmap p0)
		{
			// The key is the Java name plus its JNI signature. "(Landroid/graphics/Bitmap;)[[I"
			// means one Bitmap argument and an int[][] result, where each [ adds one array level.
			const string __id = "getByteArray.(Landroid/graphics/Bitmap;)[[I";
			// One argument slot, allocated on the stack for this call only. A null Bitmap is
			// passed as a zero handle, which Java receives as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// GetArray with element type int[] builds the jagged array one row at a time. For
			// example, a Java result {{1,2},{3}} becomes a managed array of two rows with lengths
			// 2 and 1. The returned Java array reference is released once it has been copied.
			return (int[][]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (int[]));
		}

#pragma warning disable 0169
		static Delegate GetGetByteArrayGrayscale_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_getByteArrayGrayscale_Landroid_graphics_Bitmap_ == null)
				cb_getByteArrayGrayscale_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetByteArrayGrayscale_Landroid_graphics_Bitmap_);
			return cb_getByteArrayGrayscale_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// Same marshalling as n_GetByteArray_Landroid_graphics_Bitmap_, but it dispatches to the
		/// one-argument grayscale overload.
		/// </summary>
		static IntPtr n_GetByteArrayGrayscale_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Image.Android.AndroidImageLoader __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.AndroidImageLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetByteArrayGrayscale (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Same argument and result handling as GetByteArray, but it targets getByteArrayGrayscale.
		/// </summary>
		[global::Android.Runtime.Register ("getByteArrayGrayscale", "(Landroid/graphics/Bitmap;)[[I", "GetGetByteArrayGrayscale_Landroid_graphics_Bitmap_Handler")]
		public virtual unsafe int[][] GetByteArrayGrayscale (global::Android.Graphics.Bitmap p0)
		{
			const string __id = "getByteArrayGrayscale.(Landroid/graphics/Bitmap;)[[I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return (int[][]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (int[]));
		}

#pragma warning disable 0169
		static Delegate GetGetByteArrayGrayscale_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_getByteArrayGrayscale_Landroid_graphics_Bitmap_I == null)
				cb_getByteArrayGrayscale_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_GetByteArrayGrayscale_Landroid_graphics_Bitmap_I);
			return cb_getByteArrayGrayscale_Landroid_graphics_Bitmap_I;
		}

		/// <summary>
		/// The int p1 arrives as a plain value and is forwarded unchanged, next to the wrapped
		/// Bitmap.
		/// </summary>
		static IntPtr n_GetByteArrayGrayscale_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Quadetix.Image.Android.AndroidImageLoader __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.AndroidImageLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetByteArrayGrayscale (p0, p1));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getByteArrayGrayscale", "(Landroid/graphics/Bitmap;I)[[I", "GetGetByteArrayGrayscale_Landroid_graphics_Bitmap_IHandler")]
		public virtual unsafe int[][] GetByteArrayGrayscale (global::Android.Graphics.Bitmap p0, int p1)
		{
			const string __id = "getByteArrayGrayscale.(Landroid/graphics/Bitmap;I)[[I";
			// Two slots, filled in signature order: the Bitmap handle first, then the int.
			// Swapping them would not match "(Landroid/graphics/Bitmap;I)".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			return (int[][]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (int[]));
		}

#pragma warning disable 0169
		static Delegate GetGetImage_Ljava_lang_String_Handler ()
		{
			if (cb_getImage_Ljava_lang_String_ == null)
				cb_getImage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetImage_Ljava_lang_String_);
			return cb_getImage_Ljava_lang_String_;
		}

		static IntPtr n_GetImage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Image.Android.AndroidImageLoader __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.AndroidImageLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string without taking over its reference,
			// which Java still owns.
			string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetImage (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getImage", "(Ljava/lang/String;)Landroid/graphics/Bitmap;", "GetGetImage_Ljava_lang_String_Handler")]
		public virtual unsafe global::Android.Graphics.Bitmap GetImage (string p0)
		{
			const string __id = "getImage.(Ljava/lang/String;)Landroid/graphics/Bitmap;";
			// Creates a Java string as a local reference, which must be released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so each call leaves no local reference
				// behind.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetThresHoldValue_arrayarrayIHandler ()
		{
			if (cb_getThresHoldValue_arrayarrayI == null)
				cb_getThresHoldValue_arrayarrayI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetThresHoldValue_arrayarrayI);
			return cb_getThresHoldValue_arrayarrayI;
		}

		/// <summary>
		/// Java's int[][] is copied into a managed array before the call. Afterwards the managed
		/// contents are copied back into the Java array, so writes by a managed override reach the
		/// Java caller. For example, if the override sets p0[0][0] to 255, Java reads 255 after the
		/// return.
		/// </summary>
		static int n_GetThresHoldValue_arrayarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Image.Android.AndroidImageLoader __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.AndroidImageLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			int[][] p0 = (int[][]) JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int[]));
			int __ret = __this.GetThresHoldValue (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getThresHoldValue", "([[I)I", "GetGetThresHoldValue_arrayarrayIHandler")]
		public virtual unsafe int GetThresHoldValue (int[][] p0)
		{
			const string __id = "getThresHoldValue.([[I)I";
			// Makes a Java copy of p0 to pass as the argument.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// After the call, the Java array is copied back into p0, so changes made by the
				// Java method show up in the caller's array. Both the copy-back and the release of
				// the local reference happen only when p0 is non-null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetImageLoad_arrayBHandler ()
		{
			if (cb_imageLoad_arrayB == null)
				cb_imageLoad_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ImageLoad_arrayB);
			return cb_imageLoad_arrayB;
		}

		static IntPtr n_ImageLoad_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Image.Android.AndroidImageLoader __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.AndroidImageLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The byte[] counterpart of the array copy-back. Its element type is byte, matching
			// the "[B" argument.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.NewArray (__this.ImageLoad (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes raw bytes as a Java byte[] and returns the int[][] result. Like
		/// GetThresHoldValue, it copies the Java array back into p0 afterwards.
		/// </summary>
		[global::Android.Runtime.Register ("imageLoad", "([B)[[I", "GetImageLoad_arrayBHandler")]
		public virtual unsafe int[][] ImageLoad (byte[] p0)
		{
			const string __id = "imageLoad.([B)[[I";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java array reference is transferred, converted to a jagged array
				// and released.
				return (int[][]) JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (int[]));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetImageLoad_Ljava_lang_String_Handler ()
		{
			if (cb_imageLoad_Ljava_lang_String_ == null)
				cb_imageLoad_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ImageLoad_Ljava_lang_String_);
			return cb_imageLoad_Ljava_lang_String_;
		}

		static IntPtr n_ImageLoad_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Image.Android.AndroidImageLoader __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.AndroidImageLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The path string is copied from the borrowed Java reference, and the int[][] result
			// becomes a new Java array.
			string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.ImageLoad (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("imageLoad", "(Ljava/lang/String;)[[I", "GetImageLoad_Ljava_lang_String_Handler")]
		public virtual unsafe int[][] ImageLoad (string p0)
		{
			const string __id = "imageLoad.(Ljava/lang/String;)[[I";
			// Same string lifetime as GetImage(string): a local reference that the finally block
			// deletes.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (int[][]) JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (int[]));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetImageLoadGrayscale_Ljava_lang_String_Handler ()
		{
			if (cb_imageLoadGrayscale_Ljava_lang_String_ == null)
				cb_imageLoadGrayscale_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ImageLoadGrayscale_Ljava_lang_String_);
			return cb_imageLoadGrayscale_Ljava_lang_String_;
		}

		/// <summary>
		/// Dispatches to the one-argument ImageLoadGrayscale. The overload taking an int has its
		/// own handler below.
		/// </summary>
		static IntPtr n_ImageLoadGrayscale_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Image.Android.AndroidImageLoader __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.AndroidImageLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.ImageLoadGrayscale (p0));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("imageLoadGrayscale", "(Ljava/lang/String;)[[I", "GetImageLoadGrayscale_Ljava_lang_String_Handler")]
		public virtual unsafe int[][] ImageLoadGrayscale (string p0)
		{
			const string __id = "imageLoadGrayscale.(Ljava/lang/String;)[[I";
			// Only the string needs a JNI reference and cleanup. The int[][] result is converted
			// as in ImageLoad(string).
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (int[][]) JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (int[]));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

#pragma warning disable 0169
		static Delegate GetImageLoadGrayscale_Ljava_lang_String_IHandler ()
		{
			if (cb_imageLoadGrayscale_Ljava_lang_String_I == null)
				cb_imageLoadGrayscale_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ImageLoadGrayscale_Ljava_lang_String_I);
			return cb_imageLoadGrayscale_Ljava_lang_String_I;
		}

		/// <summary>
		/// Forwards the path and the plain int p1 to the two-argument override.
		/// </summary>
		static IntPtr n_ImageLoadGrayscale_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Quadetix.Image.Android.AndroidImageLoader __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.AndroidImageLoader> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.ImageLoadGrayscale (p0, p1));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("imageLoadGrayscale", "(Ljava/lang/String;I)[[I", "GetImageLoadGrayscale_Ljava_lang_String_IHandler")]
		public virtual unsafe int[][] ImageLoadGrayscale (string p0, int p1)
		{
			const string __id = "imageLoadGrayscale.(Ljava/lang/String;I)[[I";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Argument order must follow "(Ljava/lang/String;I)": the string handle first,
				// then the int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (int[][]) JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (int[]));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Ties this class to its Java class name. Every __id lookup, the constructor and class_ref
		/// go through it, and static initialization makes it ready before any instance exists.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/quadetix/image/android/AndroidImageLoader", typeof (AndroidImageLoader));
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.quadetix.image.android']/interface[@name='ImageLoaderIF']"
	[global::Android.Runtime.Register ("com/quadetix/image/android/ImageLoaderIF", "", "Com.Quadetix.Image.Android.IImageLoaderIFInvoker")]
	public interface IImageLoaderIF : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.image.android']/interface[@name='ImageLoaderIF']/method[@name='getThresHoldValue' and count(parameter)=0]"
		int ThresHoldValue {
			// The connector names the handler and the type and assembly that hold it. Java
			// callbacks on implementations of this interface therefore bind to
			// IImageLoaderIFInvoker's static handlers, not to AndroidImageLoader's.
			[global::Android.Runtime.Register ("getThresHoldValue", "()I", "GetGetThresHoldValueHandler:Com.Quadetix.Image.Android.IImageLoaderIFInvoker, Xamarin.Quadetix.AndroidSDK")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.image.android']/interface[@name='ImageLoaderIF']/method[@name='getThresHoldValue' and count(parameter)=1 and parameter[1][@type='int[][]']]"
		[global::Android.Runtime.Register ("getThresHoldValue", "([[I)I", "GetGetThresHoldValue_arrayarrayIHandler:Com.Quadetix.Image.Android.IImageLoaderIFInvoker, Xamarin.Quadetix.AndroidSDK")]
		int GetThresHoldValue (int[][] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.quadetix.image.android']/interface[@name='ImageLoaderIF']/method[@name='imageLoad' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("imageLoad", "(Ljava/lang/String;)[[I", "GetImageLoad_Ljava_lang_String_Handler:Com.Quadetix.Image.Android.IImageLoaderIFInvoker, Xamarin.Quadetix.AndroidSDK")]
		int[][] ImageLoad (string p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.quadetix.image.android']/interface[@name='ImageLoaderIF']"
	[global::Android.Runtime.Register ("com/quadetix/image/android/ImageLoaderIF", DoNotGenerateAcw=true)]
	internal class IImageLoaderIFInvoker : global::Java.Lang.Object, global::Com.Quadetix.Image.Android.IImageLoaderIF {

		/// <summary>
		/// Refers to the interface's Java type. Validate uses it through java_class_ref to check
		/// handles.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/quadetix/image/android/ImageLoaderIF", typeof (IImageLoaderIFInvoker));
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the concrete Java class of the wrapped object, held per instance, rather than
		/// the interface type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own Java class. The constructor sets it and
		/// Dispose releases it, and every method ID below is looked up on it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed IImageLoaderIF for a Java handle, reusing an existing wrapper where
		/// the runtime has one. transfer sets who owns the reference.
		/// </summary>
		public static IImageLoaderIF GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IImageLoaderIF> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor receives the handle. A Java object that does not
		/// implement the interface is rejected with an InvalidCastException naming its actual
		/// class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.quadetix.image.android.ImageLoaderIF"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the class reference once. Zeroing it afterwards keeps a second Dispose from
			// deleting it again, and the base then releases the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IImageLoaderIFInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which lives only for the current native
			// frame. It is promoted to a global reference because the class is needed for as long
			// as the invoker lives, and the local copy is then freed.
			IntPtr __jclass = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (__jclass);
			JNIEnv.DeleteLocalRef (__jclass);
		}

		static Delegate cb_getThresHoldValue;
		static Delegate GetGetThresHoldValueHandler ()
		{
			if (cb_getThresHoldValue == null)
				cb_getThresHoldValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetThresHoldValue);
			return cb_getThresHoldValue;
		}

		/// <summary>
		/// Callback from Java through the interface. The managed object is looked up as
		/// IImageLoaderIF, so any managed implementation can serve it.
		/// </summary>
		static int n_GetThresHoldValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Image.Android.IImageLoaderIF __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.IImageLoaderIF> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ThresHoldValue;
		}

		/// <summary>
		/// Method ID cached per invoker instance. Zero means it has not been looked up yet, and the
		/// lookup on class_ref happens only on the first call.
		/// </summary>
		IntPtr id_getThresHoldValue;
		public int ThresHoldValue {
			get {
				if (id_getThresHoldValue == IntPtr.Zero)
					id_getThresHoldValue = JNIEnv.GetMethodID (class_ref, "getThresHoldValue", "()I");
				// Calls through the object handle with no arguments and returns the int as is.
				int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getThresHoldValue);
				return __ret;
			}
		}

		static Delegate cb_getThresHoldValue_arrayarrayI;
		static Delegate GetGetThresHoldValue_arrayarrayIHandler ()
		{
			if (cb_getThresHoldValue_arrayarrayI == null)
				cb_getThresHoldValue_arrayarrayI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetThresHoldValue_arrayarrayI);
			return cb_getThresHoldValue_arrayarrayI;
		}

		/// <summary>
		/// Same copy-in, call, copy-back sequence as AndroidImageLoader's handler, so Java sees
		/// changes made by the managed implementation.
		/// </summary>
		static int n_GetThresHoldValue_arrayarrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Image.Android.IImageLoaderIF __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.IImageLoaderIF> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			int[][] p0 = (int[][]) JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int[]));
			int __ret = __this.GetThresHoldValue (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		IntPtr id_getThresHoldValue_arrayarrayI;
		public unsafe int GetThresHoldValue (int[][] p0)
		{
			if (id_getThresHoldValue_arrayarrayI == IntPtr.Zero)
				id_getThresHoldValue_arrayarrayI = JNIEnv.GetMethodID (class_ref, "getThresHoldValue", "([[I)I");
			// The Java copy of p0 is passed as a JValue, the older argument type used with the
			// cached method ID.
			IntPtr native_p0 = JNIEnv.NewArray(p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			int __ret = JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getThresHoldValue_arrayarrayI, __args);
			// Copies any changes made by Java back into p0, then frees the local array reference.
			// Both steps happen only when p0 is non-null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_imageLoad_Ljava_lang_String_;
		static Delegate GetImageLoad_Ljava_lang_String_Handler ()
		{
			if (cb_imageLoad_Ljava_lang_String_ == null)
				cb_imageLoad_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ImageLoad_Ljava_lang_String_);
			return cb_imageLoad_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the path string for the managed implementation and returns its int[][] as a new
		/// Java array.
		/// </summary>
		static IntPtr n_ImageLoad_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Quadetix.Image.Android.IImageLoaderIF __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Image.Android.IImageLoaderIF> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.ImageLoad (p0));
		}

		IntPtr id_imageLoad_Ljava_lang_String_;
		public unsafe int[][] ImageLoad (string p0)
		{
			// Cached on first use, like the other method IDs, for the string overload of
			// imageLoad.
			if (id_imageLoad_Ljava_lang_String_ == IntPtr.Zero)
				id_imageLoad_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "imageLoad", "(Ljava/lang/String;)[[I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			// The object result is a local reference. It is transferred, converted to a jagged int
			// array and released, and the string argument is deleted afterwards.
			var __ret = (int[][]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_imageLoad_Ljava_lang_String_, __args), global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (int[]));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

	}

}
