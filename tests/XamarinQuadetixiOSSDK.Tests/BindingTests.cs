/*
 * Calls the iOS binding classes directly and checks, through the messages NativeSide records, the
 * class, receiver, selector and arguments each call produced. Last picks the most recent message
 * for a selector, so each assertion sees the call just made even though records pile up across
 * tests. The constant tests also require that each value was resolved through a dlsym message
 * naming its symbol.
 */
using System;
using System.Linq;
using Foundation;
using ObjCRuntime;
using Xamarin.Quadetix.iOSSDK;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The binding used directly, asserting the receiver class, selector and arguments that reached the native side.
public class BindingTests
{
	/// <summary>
	/// Enumerable.Last throws when no message with that selector was recorded, which fails the
	/// test.
	/// </summary>
	static NativeMessage Last (string selector) => NativeSide.Sent (selector).Last ();

	[Fact]
	public void EscPosReceipt ()
	{
		var p = new ESCPOSPrinter ();
		p.OpenPort ("127.0.0.1", 9100);
		p.PrintText ("Hi\n", 1, 2, 17);
		p.PrinterCheck ();
		p.ClosePort ();
		// Arguments are recorded in call order as plain strings and ints.
		Assert.Equal (new object [] { "127.0.0.1", 9100 }, Last ("openPort:withPortParam:").Args);
		Assert.Equal (new object [] { "Hi\n", 1, 2, 17 }, Last ("printText:withAlignment:withOption:withSize:").Args);
		// Receiver is the native handle of the object the message went to.
		Assert.Equal (p.Handle, Last ("printerCheck").Receiver);
		Assert.Equal ("ESCPOSPrinter", Last ("closePort").Class);
	}

	[Fact]
	public void CpclLabel ()
	{
		var p = new CPCLPrinter ();
		p.SetForm (0, 200, 200, 300, 1);
		p.PrintCPCLText (0, 4, 0, 10, 20, "L", 0);
		p.PrintForm ();
		Assert.Equal (new object [] { 0, 4, 0, 10, 20, "L", 0 }, Last ("printCPCLText:withFontType:withFontSize:withPrintX:withPrintY:withData:withCount:").Args);
		Assert.Equal ("CPCLPrinter", Last ("printForm").Class);
	}

	[Fact]
	public void ZplLabel ()
	{
		var p = new ZPLPrinter ();
		p.StartPage ();
		p.PrintText ("0", "N", 20, 30, 5, 6, "Z");
		p.EndPage (2);
		Assert.Equal (new object [] { "0", "N", 20, 30, 5, 6, "Z" }, Last ("printText:withOrientation:withWidth:withHeight:withPrintX:withPrintY:withData:").Args);
		Assert.Equal (new object [] { 2 }, Last ("endPage:").Args);
	}

	[Fact]
	public void EplLabel ()
	{
		var p = new EPLPrinter ();
		p.SetupPrinter ("4", "3", 0, "0.12", "0", 10, 3, 0);
		p.PrintBarCode (20, 30, 0, "1", 2, 4, 60, 1, "E");
		p.EndPage (1);
		Assert.Equal (new object [] { "4", "3", 0, "0.12", "0", 10, 3, 0 }, Last ("setupPrinter:withHeight:withMedia:withGapHeight:withOffset:withDensity:withSpeed:withRotate180:").Args);
		Assert.Equal (new object [] { 20, 30, 0, "1", 2, 4, 60, 1, "E" }, Last ("printBarCode:withY:withRotation:withSymbology:withNarrowWidth:withWideWidth:withBarHeight:withReadable:withData:").Args);
		Assert.Equal ("EPLPrinter", Last ("endPage:").Class);
	}

	[Fact]
	public void BluetoothSession ()
	{
		var bt = EABluetoothPort.sharedController ();
		// A fresh shared controller reports no open session.
		Assert.False (bt.OpenSession);
		bt.WriteData (new NSObject [] { new NSString ("AB") }, 2);
		// ReadData gives null here.
		Assert.Null (bt.ReadData (8));
		bt.CloseSession ();
		Assert.Equal ("EABluetoothPort", Last ("sharedController").Class);
		// The NSString array is recorded as an array of plain strings.
		Assert.Equal (new object [] { new object [] { "AB" }, 2 }, Last ("writeData:charsToSend:").Args);
		Assert.Equal (new object [] { 8 }, Last ("readData:").Args);
		Assert.Equal (bt.Handle, Last ("closeSession").Receiver);
		Assert.Equal ("EADSessionDataReceivedNotification", bluetoothConstants.EADSessionDataReceivedNotification.ToString ());
	}

	[Fact]
	public void RawPort ()
	{
		// ConnectedPrinter reads this shared list, so the test clears it again before it ends.
		NativeSide.ConnectedPrinters.Add ("P1");
		var port = new PortDirect ();
		port.Connect ("127.0.0.1", 9100);
		var cmd = new byte [] { 0x7E, 0x48, 0x53 };
		// The command is passed by reference to its first byte, together with its length, and the
		// record holds the whole 3-byte array.
		port.SendChars (ref cmd [0], cmd.Length);
		var buf = new byte [4];
		Assert.Equal (0, port.RecvChars (ref buf [0], 4));
		Assert.Equal ("P1", port.ConnectedPrinter.Single ().ToString ());
		NativeSide.ConnectedPrinters.Clear ();
		Assert.Equal (new object [] { "127.0.0.1", 9100 }, Last ("connect:withPortParam:").Args);
		Assert.Equal (new object [] { cmd, 3 }, Last ("sendChars:charsToSend:").Args);
		Assert.Equal ("PortDirect", Last ("recvChars:charsToRecv:").Class);
	}

	[Fact]
	public void CallbackData ()
	{
		// The NSData argument is recorded as its bytes.
		var cb = new CallbackData (NSData.FromArray (new byte [] { 1, 2 }), 2, 5);
		cb.DataLength = 7;
		Assert.Equal (new object [] { new byte [] { 1, 2 }, 2, 5 }, Last ("initWithData:withLength:withType:").Args);
		Assert.Equal (new object [] { 7 }, Last ("setDataLength:").Args);
		Assert.Equal (cb.Handle, Last ("setDataLength:").Receiver);
	}

	[Theory]
	[InlineData ("zpl", "ZPL_BCS_QRCode")]
	[InlineData ("epl", "LK_EPL_BCS_128A")]
	[InlineData ("bt", "EAAccessoryDidConnectNotification")]
	public void ConstantsFromNativeLibrary (string cls, string symbol)
	{
		// Each case's constant must have its own symbol name as its string value.
		var value = cls == "zpl" ? zplConstants.ZPL_BCS_QRCode : cls == "epl" ? eplConstants.LK_EPL_BCS_128A : bluetoothConstants.EAAccessoryDidConnectNotification;
		Assert.Equal (symbol, value.ToString ());
		Assert.Contains (NativeSide.Messages, m => m.Selector == "dlsym" && symbol.Equals (m.Args [0]));
	}
}
