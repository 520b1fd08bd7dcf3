// Plays the iOS app that hosts the plug-in: creates the three services, lists devices, connects
// over LAN and Bluetooth, runs text, barcode, image, status and label jobs, disconnects, and
// prints each result and the native messages that reached the iOS stand-in.
// Arguments: [LAN address, default 127.0.0.1:9100] [connected accessory names...]
using System;
using System.Threading.Tasks;
using ObjCRuntime;
using Plugin.RalbeRix;

class Program
{
	/// <summary>
	/// Index of the next entry in NativeSide.Messages that Show has not printed yet; it only grows,
	/// so each native message is printed once, under the first Show call after it arrived.
	/// </summary>
	static int shown;

	static async Task Main (string [] args)
	{
		string lan = args.Length > 0 ? args [0] : "127.0.0.1:9100";
		// Arguments after the LAN address are added to NativeSide.ConnectedPrinters as accessory
		// names; with only an address, nothing is added.
		for (int i = 1; i < args.Length; i++)
			NativeSide.ConnectedPrinters.Add (args [i]);

		var escp = CrossRalbeRix.Current.createEscposService (949);
		var cpcl = CrossRalbeRix.Current.createCpclService ();
		var zpl = CrossRalbeRix.Current.createZplService ();

		foreach (var d in await escp.connectableDevice ())
			Console.WriteLine ($"device: {d.Name} ({d.Address})");
		// Called without a result, so it prints "connectableDevice -> 0" and then the native
		// messages the device listing produced.
		Show ("connectableDevice");

		Show ("ESC/POS connect " + lan, await escp.connect (lan));
		Show ("printNormal", await escp.printNormal ("\u001b|cA\u001b|bCReceipt\n"));
		Show ("printText", await escp.printText ("Total 12.00\n", 2, 8, 17));
		Show ("printBarCode", await escp.printBarCode ("123456789012", 104, 60, 2, 1, 2));
		Show ("printBitmap", await escp.printBitmap (escp.getStoragePath () + "/logo.png", 1, 300));
		Show ("printResults", await escp.printResults ());
		Show ("printStatus(0)", await escp.printStatus (0));
		Show ("disconnect", await escp.disconnect ());

		Show ("CPCL connect bluetooth", await cpcl.connect ("Printer1"));
		Show ("setForm", await cpcl.setForm (0, 200, 200, 400, 1));
		Show ("printText", await cpcl.printText (0, 4, 0, 10, 20, "Label", 0));
		Show ("print1dBarCode", await cpcl.print1dBarCode (0, "128", 1, 1, 50, 10, 80, "A-42", 0));
		Show ("printBox", await cpcl.printBox (0, 0, 300, 200, 2));
		Show ("printForm", await cpcl.printForm ());
		Show ("printerStatus", await cpcl.printerStatus ());
		Show ("disconnect", await cpcl.disconnect ());

		// The ZPL service reuses the same LAN address the ESC/POS service connected to and
		// disconnected from above.
		Show ("ZPL connect " + lan, await zpl.connect (lan));
		Show ("startPage", await zpl.startPage ());
		Show ("printText", await zpl.printText ('0', 'N', 30, 20, 50, 50, "ZPL label"));
		Show ("printQRCode", await zpl.printQRCode (50, 120, 2, 4, 'M', "https://127.0.0.1/"));
		Show ("endPage", await zpl.endPage (1));
		Show ("printerCheck", await zpl.printerCheck ());
		Show ("disconnect", await zpl.disconnect ());
	}

	/// <summary>
	/// result defaults to 0 for steps that have no return code of their own.
	/// </summary>
	static void Show (string job, int result = 0)
	{
		Console.WriteLine ($"{job} -> {result}");
		// Holds the list's lock while catching up, so the count check and each indexed read see
		// the same list.
		lock (NativeSide.Messages)
			for (; shown < NativeSide.Messages.Count; shown++)
				Console.WriteLine ("    native: " + NativeSide.Messages [shown]);
	}
}
