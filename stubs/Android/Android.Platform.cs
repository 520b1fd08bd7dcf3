// Stand-in for the Android platform classes 003 passes to Java (Android.Graphics.Typeface/Bitmap,
// Android.OS.Handler, Android.Hardware.Usb.*): plain peers of Java objects on the stand-in Java side.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	/// <summary>
	/// These stubs declare only a handle constructor, unlike the Android classes, which carry
	/// methods and fields.
	/// </summary>
	[Register ("android/graphics/Typeface", DoNotGenerateAcw = true)]
	public class Typeface : Java.Lang.Object { protected Typeface (IntPtr h, JniHandleOwnership t) : base (h, t) { } }

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed class Bitmap : Java.Lang.Object { Bitmap (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
}

namespace Android.OS
{
	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public class Handler : Java.Lang.Object { protected Handler (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
}

namespace Android.Hardware.Usb
{
	[Register ("android/hardware/usb/UsbDeviceConnection", DoNotGenerateAcw = true)]
	public class UsbDeviceConnection : Java.Lang.Object { protected UsbDeviceConnection (IntPtr h, JniHandleOwnership t) : base (h, t) { } }

	[Register ("android/hardware/usb/UsbEndpoint", DoNotGenerateAcw = true)]
	public sealed class UsbEndpoint : Java.Lang.Object { UsbEndpoint (IntPtr h, JniHandleOwnership t) : base (h, t) { } }

	[Register ("android/hardware/usb/UsbInterface", DoNotGenerateAcw = true)]
	public sealed class UsbInterface : Java.Lang.Object { UsbInterface (IntPtr h, JniHandleOwnership t) : base (h, t) { } }
}
