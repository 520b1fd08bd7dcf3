/*
 * Wraps a Java image-conversion object so managed code can call its methods through JNI, and so
 * Java can call back into managed overrides of them. Each Java method has three parts: a public
 * virtual wrapper that packs its arguments into a stack buffer and invokes the Java method by its
 * name-and-signature string; a static n_ handler for calls coming from Java; and a lazily cached
 * delegate that the Register attribute names as the connector. The conversion methods turn the
 * caller's int[][] into a new Java array, pass it across, copy it back and release it. The getters
 * and setters pass plain ints. All members resolve through the one static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Jpos.Image {

	/// <summary>
	/// <para> Class for converting image data. </para>
	/// </summary>
	/// <java-name>
	/// com/quadetix/jpos/image/MobileImageConverter
	/// </java-name>
	[global::Android.Runtime.Register ("com/quadetix/jpos/image/MobileImageConverter", DoNotGenerateAcw=true)]
	public class MobileImageConverter : global::Java.Lang.Object {
		/// <summary>
		/// Peer-member table bound to the Java class name. Every call below looks up its Java
		/// method here by a "name.(signature)" string, so a string that does not match the Java
		/// declaration fails when that call is made, not when the class loads.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/quadetix/jpos/image/MobileImageConverter", typeof (MobileImageConverter));

		/// <summary>
		/// Raw JNI class handle, read from the same table on each access rather than stored
		/// separately.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared table so the inherited Java.Lang.Object machinery dispatches through
		/// this class's bindings and not the base class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Class handle the binding base compares against to tell a call on this exact type from a
		/// call on a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, used in that same exact-type check.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value decides whether this wrapper
		/// takes over the handle or leaves it with the caller.
		/// </summary>
		protected MobileImageConverter (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// <para> MobileImageConverter constructor. </para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[Register (".ctor", "()V", "")]
		public unsafe MobileImageConverter () : base ((global::System.IntPtr) 0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, for example when Java
			// created the object first. Returning here avoids making a second Java object.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// Passing the runtime type means a managed subclass gets an instance of its own Java
			// type, not of this base class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Takes ownership of the local reference from StartCreateInstance. This has to happen
			// before FinishCreateInstance so the constructor call has a handle to run on.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the object allocated above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of convertBitImage(int[][], int). It is kept
		/// in a static field so it stays reachable for as long as native code may call it.
		/// </summary>
		static Delegate cb_convertBitImage_arrayarrayII;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first use and then returns the same instance. The Register
		/// attribute on ConvertBitImage names this method, which is how the runtime finds it.
		/// </summary>
		static Delegate GetConvertBitImage_arrayarrayIIHandler ()
		{
			if (cb_convertBitImage_arrayarrayII == null)
				cb_convertBitImage_arrayarrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConvertBitImage_arrayarrayII);
			return cb_convertBitImage_arrayarrayII;
		}

		/// <summary>
		/// Entry point Java uses when a managed subclass overrides ConvertBitImage. It turns the
		/// JNI handles into managed objects, calls the override, and returns its byte[] as a new
		/// Java array.
		/// </summary>
		static IntPtr n_ConvertBitImage_arrayarrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a managed jagged array. DoNotTransfer leaves ownership of
			// native_p0 with the Java caller.
			int[][] p0 = (int[][])global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int[]));
			// Runs the override and converts its result before the copy-back below, so the
			// returned array reflects the override's output.
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.ConvertBitImage (p0, p1));
			// Writes the managed array back into the Java one so the Java caller sees any in-place
			// edits made by the override. This step is skipped when Java passed null.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Image data is converted to two or three values ​​of nth bit data represents the Printer data. </para>
		/// </summary>
		/// <java-name>
		/// convertBitImage
		/// </java-name>
		[Register ("convertBitImage", "([[II)[B", "GetConvertBitImage_arrayarrayIIHandler")]
		public virtual unsafe byte[] ConvertBitImage (int[][] p0, int p1)
		{
			// Java cannot read managed memory, so p0 is first copied into a new Java int[][] whose
			// local reference this method owns.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// Two JNI argument slots on the stack, in Java parameter order. Their order and
				// types must match the "([[II)[B" signature below, or the Java side receives the
				// wrong values.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// The signature means int[][] and int in, byte[] out. The int p1 is passed through
				// unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("convertBitImage.([[II)[B", this, __args);
				// TransferLocalRef hands the returned reference to GetArray, which copies the Java
				// bytes into a managed byte[] and releases that reference.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Runs even if the Java call throws. It copies the Java array back into p0 so
				// changes made on the Java side are visible to the caller, then frees the local
				// reference. Neither step runs when p0 is null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the three-int overload, kept for the same reason as the two-int one
		/// above.
		/// </summary>
		static Delegate cb_convertBitImage_arrayarrayIII;
#pragma warning disable 0169
		static Delegate GetConvertBitImage_arrayarrayIIIHandler ()
		{
			if (cb_convertBitImage_arrayarrayIII == null)
				cb_convertBitImage_arrayarrayIII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_ConvertBitImage_arrayarrayIII);
			return cb_convertBitImage_arrayarrayIII;
		}

		/// <summary>
		/// Java entry point for overrides of the three-argument ConvertBitImage. It follows the
		/// same convert, call, convert-result, copy-back order as the two-argument handler.
		/// </summary>
		static IntPtr n_ConvertBitImage_arrayarrayIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int[][] p0 = (int[][])global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int[]));
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.ConvertBitImage (p0, p1, p2));
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para> Same as above </para>
		/// </summary>
		[Register ("convertBitImage", "([[III)[B", "GetConvertBitImage_arrayarrayIIIHandler")]
		public virtual unsafe byte[] ConvertBitImage (int[][] p0, int p1, int p2)
		{
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// Three slots: the array handle, then p1 and p2 in Java parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// Signature "([[III)[B" selects the Java overload with two trailing ints. Only the
				// argument count differs from the call above.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("convertBitImage.([[III)[B", this, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					// Same copy-back and release as the two-argument overload, and it is likewise
					// skipped for a null p0.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of convertBitImageReverse.
		/// </summary>
		static Delegate cb_convertBitImageReverse_arrayarrayII;
#pragma warning disable 0169
		static Delegate GetConvertBitImageReverse_arrayarrayIIHandler ()
		{
			if (cb_convertBitImageReverse_arrayarrayII == null)
				cb_convertBitImageReverse_arrayarrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConvertBitImageReverse_arrayarrayII);
			return cb_convertBitImageReverse_arrayarrayII;
		}

		/// <summary>
		/// Java entry point for overrides of ConvertBitImageReverse. The marshalling is the same as
		/// for ConvertBitImage; only the managed method called differs.
		/// </summary>
		static IntPtr n_ConvertBitImageReverse_arrayarrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int[][] p0 = (int[][])global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int[]));
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.ConvertBitImageReverse (p0, p1));
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para> Use 180 degree inverted image data to convert it to two-valued bit data representing the Printer data. </para>
		/// </summary>
		/// <java-name>
		/// convertBitImageReverse
		/// </java-name>
		[Register ("convertBitImageReverse", "([[II)[B", "GetConvertBitImageReverse_arrayarrayIIHandler")]
		public virtual unsafe byte[] ConvertBitImageReverse (int[][] p0, int p1)
		{
			// Same marshalling as ConvertBitImage: a fresh Java copy of p0, freed in the finally
			// block below.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// Calls the Java method by name, so this must stay distinct from convertBitImage
				// even though the signature is identical.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("convertBitImageReverse.([[II)[B", this, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					// Copies any Java-side changes back into p0 before releasing the local
					// reference.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of convertGSAsteriskImage.
		/// </summary>
		static Delegate cb_convertGSAsteriskImage_arrayarrayII;
#pragma warning disable 0169
		static Delegate GetConvertGSAsteriskImage_arrayarrayIIHandler ()
		{
			if (cb_convertGSAsteriskImage_arrayarrayII == null)
				cb_convertGSAsteriskImage_arrayarrayII = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ConvertGSAsteriskImage_arrayarrayII);
			return cb_convertGSAsteriskImage_arrayarrayII;
		}

		/// <summary>
		/// Java entry point for overrides of ConvertGSAsteriskImage, with the same copy-back of the
		/// input array after the call.
		/// </summary>
		static IntPtr n_ConvertGSAsteriskImage_arrayarrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int[][] p0 = (int[][])global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int[]));
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this.ConvertGSAsteriskImage (p0, p1));
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// <para> Image data, convert it to two-valued ESC / POS compatible or to three-valued GS (* compatible bit data. </para>
		/// </summary>
		/// <java-name>
		/// convertGSAsteriskImage
		/// </java-name>
		[Register ("convertGSAsteriskImage", "([[II)[B", "GetConvertGSAsteriskImage_arrayarrayIIHandler")]
		public virtual unsafe byte[] ConvertGSAsteriskImage (int[][] p0, int p1)
		{
			// p0 is marshalled, passed and copied back exactly as in the other conversion methods.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// The only difference from convertBitImage is the Java method name, since the
				// signatures match.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("convertGSAsteriskImage.([[II)[B", this, __args);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getByteWidth, which takes and returns one int, so no arrays or
		/// references need handling.
		/// </summary>
		static Delegate cb_getByteWidth_I;
#pragma warning disable 0169
		static Delegate GetGetByteWidth_IHandler ()
		{
			if (cb_getByteWidth_I == null)
				cb_getByteWidth_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetByteWidth_I);
			return cb_getByteWidth_I;
		}

		/// <summary>
		/// Java entry point for overrides of GetByteWidth. The int result goes straight back to
		/// Java with no conversion.
		/// </summary>
		static int n_GetByteWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetByteWidth (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Gets the number of pixels x RGB value + 1 bit of data to represent one by one binary image data byte size. </para>
		/// </summary>
		/// <java-name>
		/// getByteWidth
		/// </java-name>
		[Register ("getByteWidth", "(I)I", "GetGetByteWidth_IHandler")]
		public virtual unsafe int GetByteWidth (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The int p0 is passed through unchanged and the Java int result is returned as-is. No
			// local references are created, so nothing needs a finally block.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getByteWidth.(I)I", this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for getaX. The five getters below share this pattern and take no
		/// arguments.
		/// </summary>
		static Delegate cb_getaX;
#pragma warning disable 0169
		static Delegate GetGetaXHandler ()
		{
			if (cb_getaX == null)
				cb_getaX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetaX);
			return cb_getaX;
		}

		/// <summary>
		/// Java entry point for overrides of GetaX. It returns the managed int directly.
		/// </summary>
		static int n_GetaX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetaX ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para> Gets the horizontal size of the custom bitmap. </para>
		/// </summary>
		/// <java-name>
		/// getaX
		/// </java-name>
		[Register ("getaX", "()I", "GetGetaXHandler")]
		public virtual unsafe int GetaX ()
		{
			// A null argument pointer is enough because the signature "()I" takes no parameters.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getaX.()I", this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for getaY.
		/// </summary>
		static Delegate cb_getaY;
#pragma warning disable 0169
		static Delegate GetGetaYHandler ()
		{
			if (cb_getaY == null)
				cb_getaY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetaY);
			return cb_getaY;
		}

		/// <summary>
		/// Java entry point for overrides of GetaY.
		/// </summary>
		static int n_GetaY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetaY ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para> Gets the vertical size of the custom bitmap. </para>
		/// </summary>
		/// <java-name>
		/// getaY
		/// </java-name>
		[Register ("getaY", "()I", "GetGetaYHandler")]
		public virtual unsafe int GetaY ()
		{
			// Reads the int straight from the Java getter with no arguments.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getaY.()I", this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for getxH.
		/// </summary>
		static Delegate cb_getxH;
#pragma warning disable 0169
		static Delegate GetGetxHHandler ()
		{
			if (cb_getxH == null)
				cb_getxH = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetxH);
			return cb_getxH;
		}

		/// <summary>
		/// Java entry point for overrides of GetxH.
		/// </summary>
		static int n_GetxH (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetxH ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para> Obtaining the width of the custom image (high number of bits). </para>
		/// </summary>
		/// <java-name>
		/// getxH
		/// </java-name>
		[Register ("getxH", "()I", "GetGetxHHandler")]
		public virtual unsafe int GetxH ()
		{
			// Returns whatever int the Java getter yields. No range or check is applied on this
			// side.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getxH.()I", this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for getxL.
		/// </summary>
		static Delegate cb_getxL;
#pragma warning disable 0169
		static Delegate GetGetxLHandler ()
		{
			if (cb_getxL == null)
				cb_getxL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetxL);
			return cb_getxL;
		}

		/// <summary>
		/// Java entry point for overrides of GetxL.
		/// </summary>
		static int n_GetxL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetxL ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para> Get custom image width (low number bits). </para>
		/// </summary>
		/// <java-name>
		/// getxL
		/// </java-name>
		[Register ("getxL", "()I", "GetGetxLHandler")]
		public virtual unsafe int GetxL ()
		{
			// Reads the int from the Java getter without any checks.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getxL.()I", this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for getyH.
		/// </summary>
		static Delegate cb_getyH;
#pragma warning disable 0169
		static Delegate GetGetyHHandler ()
		{
			if (cb_getyH == null)
				cb_getyH = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetyH);
			return cb_getyH;
		}

		/// <summary>
		/// Java entry point for overrides of GetyH.
		/// </summary>
		static int n_GetyH (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetyH ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para> Get the height of the custom image (high number of bits). </para>
		/// </summary>
		/// <java-name>
		/// getyH
		/// </java-name>
		[Register ("getyH", "()I", "GetGetyHHandler")]
		public virtual unsafe int GetyH ()
		{
			// Reads the int from the Java getter without any checks.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getyH.()I", this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for getyL.
		/// </summary>
		static Delegate cb_getyL;
#pragma warning disable 0169
		static Delegate GetGetyLHandler ()
		{
			if (cb_getyL == null)
				cb_getyL = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetyL);
			return cb_getyL;
		}

		/// <summary>
		/// Java entry point for overrides of GetyL.
		/// </summary>
		static int n_GetyL (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetyL ();
		}
#pragma warning restore 0169

		/// <summary>
		/// <para> Get the height of the custom image (low number of bits). </para>
		/// </summary>
		/// <java-name>
		/// getyL
		/// </java-name>
		[Register ("getyL", "()I", "GetGetyLHandler")]
		public virtual unsafe int GetyL ()
		{
			// Reads the int from the Java getter without any checks.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getyL.()I", this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for setLHLength. It is an Action because the Java method returns void.
		/// </summary>
		static Delegate cb_setLHLength_II;
#pragma warning disable 0169
		static Delegate GetSetLHLength_IIHandler ()
		{
			if (cb_setLHLength_II == null)
				cb_setLHLength_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetLHLength_II);
			return cb_setLHLength_II;
		}

		/// <summary>
		/// Java entry point for overrides of SetLHLength. It forwards both ints to the managed
		/// method.
		/// </summary>
		static void n_SetLHLength_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLHLength (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para> Set the height of custom images. </para>
		/// </summary>
		/// <java-name>
		/// setLHLength
		/// </java-name>
		[Register ("setLHLength", "(II)V", "GetSetLHLength_IIHandler")]
		public virtual unsafe void SetLHLength (int p0, int p1)
		{
			// Both ints go across in parameter order. Swapping them here would swap their meaning
			// on the Java side, which does not check them.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// A void call, so nothing comes back to release.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setLHLength.(II)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for setLength. It has the same shape as the setLHLength one.
		/// </summary>
		static Delegate cb_setLength_II;
#pragma warning disable 0169
		static Delegate GetSetLength_IIHandler ()
		{
			if (cb_setLength_II == null)
				cb_setLength_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetLength_II);
			return cb_setLength_II;
		}

		/// <summary>
		/// Java entry point for overrides of SetLength.
		/// </summary>
		static void n_SetLength_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Quadetix.Jpos.Image.MobileImageConverter __this = global::Java.Lang.Object.GetObject<global::Com.Quadetix.Jpos.Image.MobileImageConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLength (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para> Set the size of the custom image (horizontal size, vertical size). </para>
		/// </summary>
		/// <java-name>
		/// setLength
		/// </java-name>
		[Register ("setLength", "(II)V", "GetSetLength_IIHandler")]
		public virtual unsafe void SetLength (int p0, int p1)
		{
			// The two ints are passed in Java parameter order, with p0 first and then p1.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// Like SetLHLength, this has no return value and holds no references after the call.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setLength.(II)V", this, __args);
		}
	}
}
