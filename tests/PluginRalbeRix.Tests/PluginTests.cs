/*
 * Tests that drive the plug-in's ESC/POS, CPCL and ZPL services the way the iOS app calls them,
 * then check the messages NativeSide recorded as reaching the native side. NativeSide.Messages and
 * ConnectedPrinters are static and keep growing across tests, so parallel runs are disabled and
 * each check reads the latest matching message. Every job test connects its service before sending
 * work.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ObjCRuntime;
using Plugin.RalbeRix;
using Plugin.RalbeRix.Abstractions;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each job through the plug-in as the iOS app calls it, asserting what reached the native side.
public class PluginTests
{
	/// <summary>
	/// Returns the decoded arguments of the most recent message with this selector. Last throws if
	/// that selector was never sent, which fails the test.
	/// </summary>
	static object [] Args (string selector) => NativeSide.Sent (selector).Last ().Args;

	static async Task<IVeltaRenESCP> Escp ()
	{
		// Uses the overload without a code page. CreateServicesWithCodePage shows that this
		// returns the same instance already created.
		var escp = CrossRalbeRix.Current.createEscposService ();
		await escp.connect ("127.0.0.1");
		return escp;
	}

	[Fact]
	public async Task CreateServicesWithCodePage ()
	{
		var escp = CrossRalbeRix.Current.createEscposService (949);
		Assert.Same (escp, CrossRalbeRix.Current.createEscposService ());
		Assert.NotNull (CrossRalbeRix.Current.createCpclService ());
		Assert.NotNull (CrossRalbeRix.Current.createZplService ());
		await escp.connect ("127.0.0.1");
		// NativeSide decodes a plain integer argument to its low 32 bits as an int, so the
		// expected value needs an unchecked cast to match.
		Assert.Equal (unchecked ((int) 0x80000422), Args ("setEncoding:") [0]);
	}

	[Fact]
	public async Task ConnectableDevices ()
	{
		NativeSide.ConnectedPrinters.Add ("Printer A");
		var list = await CrossRalbeRix.Current.createZplService ().connectableDevice ();
		// Cleared before the assertions so that a failing assert does not leave a printer name for
		// later tests. getConnectedPrinter is answered with these names as an NSArray of
		// NSStrings.
		NativeSide.ConnectedPrinters.Clear ();
		Assert.Equal ("Printer A", list.Single ().Name);
		Assert.Equal ("bluetooth", list.Single ().Address);
	}

	[Theory]
	[InlineData ("escp")]
	[InlineData ("cpcl")]
	[InlineData ("zpl")]
	public async Task ConnectLanAndBluetoothThenDisconnect (string kind)
	{
		// Binds connect and disconnect to the service instance picked by kind, so one test body
		// covers all three services.
		Func<string, Task<int>> connect = kind == "escp" ? CrossRalbeRix.Current.createEscposService ().connect
			: kind == "cpcl" ? CrossRalbeRix.Current.createCpclService ().connect : CrossRalbeRix.Current.createZplService ().connect;
		Func<Task<int>> disconnect = kind == "escp" ? CrossRalbeRix.Current.createEscposService ().disconnect
			: kind == "cpcl" ? CrossRalbeRix.Current.createCpclService ().disconnect : CrossRalbeRix.Current.createZplService ().disconnect;
		await connect ("127.0.0.1:9101");
		// A "host:port" address reaches openPort with the host as a string and the port as an int.
		Assert.Equal (new object [] { "127.0.0.1", 9101 }, Args ("openPort:withPortParam:"));
		await connect ("Printer A");
		// A bare printer name is expected to open the "bluetooth" port with 9100.
		Assert.Equal (new object [] { "bluetooth", 9100 }, Args ("openPort:withPortParam:"));
		await disconnect ();
		// The observer handle is a fresh one made by NativeSide, so comparing it with
		// removeObserver's first raw argument shows that disconnect removes the same observer it
		// registered.
		Assert.Equal (NativeSide.Sent ("addObserverForName:object:queue:usingBlock:").Last ().Answer, (IntPtr) NativeSide.Sent ("removeObserver:").Last ().Raw [0]);
		// The last message sent to any class whose name ends in "Printer" must be closePort.
		Assert.Equal ("closePort", NativeSide.Messages.Last (m => m.Class.EndsWith ("Printer")).Selector);
	}

	[Fact]
	public async Task TextJobs ()
	{
		var escp = await Escp ();
		await escp.printText ("Total\n", 1, 8, 17);
		Assert.Equal (new object [] { "Total\n", 1, 8, 17 }, Args ("printText:withAlignment:withOption:withSize:"));
		await escp.printNormal ("\u001b|bCBold\n");
		// Only the tail is checked, so any bytes before the translated escape do not matter.
		Assert.EndsWith ("\u001bE1Bold\n", (string) Args ("printString:") [0]);
		await escp.directString ("raw");
		Assert.Equal ("raw", Args ("printString:") [0]);
		await escp.lineFeed (3);
		Assert.Equal (3, Args ("lineFeed:") [0]);
	}

	[Fact]
	public async Task BarcodesAndImages ()
	{
		var escp = await Escp ();
		await escp.printBarCode ("QRDATA", 202, 4, 1, 1, 0);
		Assert.Equal (new object [] { "QRDATA", 6, 4, 1, 1 }, Args ("printQRCode:withLength:withModuleSize:withECLevel:withAlignment:"));
		await escp.printBitmap ("/tmp/logo.png", 1);
		Assert.Equal (new object [] { "/tmp/logo.png", 1, 0, 5 }, Args ("printBitmap:withAlignment:withSize:withBrightness:"));
		await escp.printNVBitmap (2, 1);
		Assert.Equal (new object [] { 2, 1, 0 }, Args ("printNVBitmap:withAlignment:withSize:"));
	}

	[Fact]
	public async Task PageMode ()
	{
		var escp = await Escp ();
		await escp.setPageMode (true);
		await escp.setPrintDirection (1);
		await escp.setPrintArea (0, 0, 384, 200);
		await escp.setPrintPosition (10, 20);
		Assert.Equal (1, Args ("setPageMode:") [0]);
		Assert.Equal (1, Args ("setPrintDirection:") [0]);
		Assert.Equal (new object [] { 0, 0, 384, 200 }, Args ("setPrintingArea:withStartY:withWidth:withHeight:"));
		Assert.Equal (new object [] { 20 }, Args ("setAbsoluteVertical:"));
	}

	[Fact]
	public async Task StatusOnEachService ()
	{
		var escp = await Escp ();
		Assert.Equal (0, await escp.printResults ());
		// These bytes have the shape of the request that StandInPrinter's PrintResult pattern
		// answers. A pointer argument followed by a length decodes to bytes.
		Assert.Equal (new byte [] { 0x1D, 0x28, 0x48, 0x06, 0x00, 0x30, 0x30, 0x46, 0x46, 0x46, 0x46 }, Args ("printData:withLength:") [0]);
		Assert.Equal (0x100, await escp.printStatus (0));
		var cpcl = CrossRalbeRix.Current.createCpclService ();
		await cpcl.connect ("127.0.0.1");
		Assert.Equal (0, await cpcl.printerStatus ());
		// The service's status call goes to the CPCLPrinter class, and the ZPL check below goes to
		// ZPLPrinter.
		Assert.Equal ("CPCLPrinter", NativeSide.Sent ("status").Last ().Class);
		var zpl = CrossRalbeRix.Current.createZplService ();
		await zpl.connect ("127.0.0.1");
		Assert.Equal (0, await zpl.printerCheck ());
		Assert.Equal ("ZPLPrinter", NativeSide.Sent ("printerCheck").Last ().Class);
	}

	[Fact]
	public async Task CpclLabel ()
	{
		var cpcl = CrossRalbeRix.Current.createCpclService ();
		await cpcl.connect ("127.0.0.1");
		await cpcl.setForm (0, 200, 200, 400, 1);
		await cpcl.printText (0, 4, 0, 10, 20, "Label", 1);
		await cpcl.inverseLine (1, 2, 3, 4, 5);
		await cpcl.print2dBarCode (0, "DATAMATRIX", 10, 20, 6, 6, 0, 2, "DM");
		await cpcl.printForm ();
		Assert.Equal (new object [] { 0, 200, 200, 400, 1 }, Args ("setForm:withResX:withResY:withLabelHeight:withQuantity:"));
		Assert.Equal (new object [] { 0, 4, 0, 10, 20, "Label", 1 }, Args ("printCPCLText:withFontType:withFontSize:withPrintX:withPrintY:withData:withCount:"));
		Assert.Equal (new object [] { 1, 2, 3, 4, 5 }, Args ("inverseLine:withYs:withXx:withYx:withThickness:"));
		Assert.Equal (new object [] { 0, 10, 20, 2, 6, "DM" }, Args ("printDATAMATRIX:withPrintX:withPrintY:withECCLevel:withCellSize:withData:"));
		Assert.Single (NativeSide.Sent ("printForm"));
		Assert.Equal (0, await cpcl.getDevFontWidth (4, 7, "A"));
		Assert.Equal (23, await cpcl.getDevFontWidth (4, 1, "\u00E9"));
	}

	[Fact]
	public async Task ZplLabel ()
	{
		var zpl = CrossRalbeRix.Current.createZplService ();
		await zpl.connect ("127.0.0.1");
		await zpl.printText ('0', 'N', 30, 20, 50, 60, "Z");
		// The two size values arrive at the native call in the opposite order from the call, and
		// the char arguments arrive as one-character strings.
		Assert.Equal (new object [] { "0", "N", 20, 30, 50, 60, "Z" }, Args ("printText:withOrientation:withWidth:withHeight:withPrintX:withPrintY:withData:"));
		await zpl.printTextFormat ('0', 'N', 30, 20, 50, 60, "Z", "F", "1");
		// The range slice picks the width and height slots, indices 2 and 3.
		Assert.Equal (new object [] { 20, 30 }, Args ("printTextFormat:withOrientation:withWidth:withHeight:withPrintX:withPrintY:withData:withFormat:withIncrement:") [2..4]);
		await zpl.printPDF417 (10, 20, 'N', 5, 8, 12, 'Y', "P");
		var pdf = Args ("printPDF417:withPrintY:withOrientation:withCellWidth:withSecurity:withNumOfRow:withTruncate:withData:");
		// Only the security and row-count slots are checked.
		Assert.Equal (new object [] { 5, 12 }, new [] { pdf [4], pdf [5] });
		await zpl.printCircle (1, 2, 30, 3, 'B');
		Assert.Contains (NativeSide.Messages, m => m.Class == "ZPLPrinter" && m.Selector.StartsWith ("printCircle"));
	}

	[Fact]
	public async Task RawAndDeviceInfo ()
	{
		var escp = await Escp ();
		await escp.directCommand (new byte [] { 0x1B, 0x40 });
		// The data decodes to its bytes and the length to the int 2, which is the array's length.
		Assert.Equal (new object [] { new byte [] { 0x1B, 0x40 }, 2 }, Args ("printData:withLength:"));
		await escp.getPrinterInfo (new byte [] { 0x1D, 0x49, 0x42 }, 3, new byte [8]);
		Assert.Equal (new byte [] { 0x1D, 0x49, 0x42 }, Args ("getPrinterInfo:charsToSend:withRecvBuf:") [0]);
		// The storage path must equal the test host's base directory without its trailing slash.
		Assert.Equal (AppContext.BaseDirectory.TrimEnd ('/'), escp.getStoragePath ());
	}
}
