// Plays an Android app that prints through the Com.Quadetix binding (003). The Java printer
// library and the Android runtime are stood in for by stubs/Android, which records each Java call.
using System;
using Android.Hardware.Usb;
using Android.Runtime;
using Com.Quadetix.Jpos.Command;
using Com.Quadetix.Jpos.Printer;
using Com.Quadetix.Port.Android;
using Com.Quadetix.Request.Android;

namespace ComQuadetixExample
{
	/// <summary>The app's USB port: USBPortConnection's constructor is protected, so an app subclasses it.</summary>
	class AppUsbPort : USBPortConnection
	{
		public AppUsbPort (UsbDeviceConnection connection) : base (connection) { }
	}

	static class Program
	{
		static void Main (string[] args)
		{
			string text = args.Length > 0 ? args [0] : "Hello from Android\n";
			string barcode = args.Length > 1 ? args [1] : "123456789012";

			// What UsbManager.OpenDevice hands the app on a device.
			var usb = Java.Lang.Object.GetObject<UsbDeviceConnection> (
					JavaSide.NewObject ("android/hardware/usb/UsbDeviceConnection"), JniHandleOwnership.TransferLocalRef);
			AppUsbPort port = null;
			ESCPOSPrinter printer = null;
			Job ("open the USB port", () => (port = new AppUsbPort (usb)).Handle);
			Job ("create the ESC/POS printer on it", () => (printer = new ESCPOSPrinter ("ISO-8859-1", port)).Handle);

			Job ("text", () => { printer.PrintText (text, ESCPOSConst.CmpAlignmentCenter, ESCPOSConst.CmpFntBold, 0); return null; });
			Job ("barcode", () => { printer.PrintBarCode (barcode, ESCPOSConst.CmpBcsEan13, 60, 2, ESCPOSConst.CmpAlignmentCenter, ESCPOSConst.CmpHriTextBelow); return null; });
			Job ("status", () => printer.PrinterCheck ());
			Job ("status byte", () => printer.Status ());

			AndroidMSR msr = null;
			Job ("MSR reader on the port", () => (msr = new AndroidMSR (port)).Handle);
			Job ("MSR read track 1+2", () => msr.ReadMSR (ESCPOSConst.CmpMsrTrack12));
			Job ("MSR cancel", () => { msr.CancelMSR (); return null; });

			var buffer = new byte [8];
			Job ("USB port read", () => port.ReadData (buffer, 500));
			Job ("USB port close", () => { port.Close (); return null; });
		}

		static void Job (string name, Func<object> run)
		{
			JavaSide.Clear ();
			object result = run ();
			Console.WriteLine ($"{name}: returned {result ?? "(void)"}");
			foreach (var call in JavaSide.Calls)
				Console.WriteLine ("    java: " + call);
		}
	}
}
