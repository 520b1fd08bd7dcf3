// Uses the iOS binding directly for what the plug-in (006) does not reach: an EPL label, the raw
// port (PortDirect), a Bluetooth accessory session (EABluetoothPort), CallbackData and the
// constant classes; prints each result and the native messages that reached the iOS stand-in.
// Arguments: [LAN address, default 127.0.0.1] [connected accessory names...]
using System;
using System.Text;
using Foundation;
using ObjCRuntime;
using Xamarin.Quadetix.iOSSDK;

class Program
{
	static int shown;

	static void Main (string [] args)
	{
		string ip = args.Length > 0 ? args [0] : "127.0.0.1";
		for (int i = 1; i < args.Length; i++)
			NativeSide.ConnectedPrinters.Add (args [i]);

		var epl = new EPLPrinter ();
		Show ("EPL openPort", epl.OpenPort (ip, 9100));
		Show ("EPL setupPrinter", epl.SetupPrinter ("4", "3", 0, "0.12", "0", 10, 3, 0));
		Show ("EPL printBarCode", epl.PrintBarCode (20, 20, 0, eplConstants.LK_EPL_BCS_128AUTO.ToString (), 2, 4, 60, 1, "EPL-1"));
		Show ("EPL endPage", epl.EndPage (1));
		Show ("EPL closePort", epl.ClosePort ());

		var port = new PortDirect ();
		Show ("PortDirect connect", port.Connect (ip, 9100));
		var cmd = Encoding.ASCII.GetBytes ("~HS\r\n");
		Show ("PortDirect sendChars", port.SendChars (ref cmd [0], cmd.Length));
		Show ("PortDirect sendString", port.SendString ("^XA^XZ", 1));
		var reply = new byte [32];
		Show ("PortDirect recvChars", port.RecvChars (ref reply [0], reply.Length));
		foreach (var p in port.ConnectedPrinter)
			Console.WriteLine ("connected printer: " + p);
		Show ("PortDirect disconnect", port.Disconnect ());

		var bt = EABluetoothPort.sharedController ();
		Console.WriteLine ("notification: " + bluetoothConstants.EADSessionDataReceivedNotification);
		Show ("EABluetoothPort openSession", bt.OpenSession ? 1 : 0);
		bt.WriteData (new NSObject [] { new NSString ("! 0 200 200 100 1\r\nPRINT\r\n") }, 24);
		Show ("EABluetoothPort writeData");
		Show ("EABluetoothPort readBytesAvailable", (int) bt.ReadBytesAvailable ());
		Show ("EABluetoothPort readData", bt.ReadData (16) == null ? 0 : 1);
		bt.CloseSession ();
		Show ("EABluetoothPort closeSession");

		var cb = new CallbackData (NSData.FromArray (new byte [] { 0x10, 0x04, 0x01 }), 3, 2);
		Show ("CallbackData dataType", cb.DataType);

		Console.WriteLine ("zpl QR: " + zplConstants.ZPL_BCS_QRCode + ", epl 128A: " + eplConstants.LK_EPL_BCS_128A);
		Show ("constants");
	}

	static void Show (string job, nint result = 0)
	{
		Console.WriteLine ($"{job} -> {result}");
		for (; shown < NativeSide.Messages.Count; shown++)
			Console.WriteLine ("    native: " + NativeSide.Messages [shown]);
	}
}
