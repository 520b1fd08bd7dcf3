using System.Linq;
using Android.Hardware.Usb;
using Android.Runtime;
using Com.Quadetix.Image.Android;
using Com.Quadetix.Jpos;
using Com.Quadetix.Jpos.Command;
using Com.Quadetix.Jpos.Image;
using Com.Quadetix.Jpos.JposConst;
using Com.Quadetix.Jpos.Printer;
using Com.Quadetix.Port.Android;
using Com.Quadetix.Request.Android;

// One test per job: the binding is called as an app calls it; the Java call that reached
// the stand-in Java side (stubs/Android) is checked. One class, so the shared record is not raced.
public class JobTests
{
	/// <summary>
	/// A subclass of USBPortConnection, so the test can build a port over a UsbDeviceConnection of
	/// its own.
	/// </summary>
	class UsbPort : USBPortConnection { public UsbPort (UsbDeviceConnection c) : base (c) { } }

	/// <summary>
	/// xUnit builds a new instance for every test, so this clears the shared record before each
	/// test runs.
	/// </summary>
	public JobTests () => JavaSide.Clear ();

	/// <summary>
	/// Takes the last matching call, so calls made earlier in the same test don't get in the way.
	/// Last throws when nothing matches, so a call that never reached Java fails the test.
	/// </summary>
	static JavaCall Call (string cls, string member) =>
		JavaSide.Calls.Last (c => c.Class == "com/quadetix/" + cls && c.Member == member);

	[Fact]
	public void EscPosPrinterPrintsText ()
	{
		new ESCPOSPrinter ("ISO-8859-1").PrintText ("abc", ESCPOSConst.CmpAlignmentCenter, ESCPOSConst.CmpFntBold, 1);
		var c = Call ("jpos/printer/ESCPOSPrinter", "printText");
		Assert.Equal ("(Ljava/lang/String;III)V", c.Signature);
		// CmpAlignmentCenter and CmpFntBold arrive in Java as the ints 1 and 8, so this assertion
		// also pins their values.
		Assert.Equal (new object [] { "abc", 1, 8, 1 }, c.Args);
	}

	[Fact]
	public void ZplPrinterPrintsText ()
	{
		new ZPLPrinter ().PrintText ('A', 'N', 30, 20, 10, 5, "label");
		Assert.Equal (new object [] { 'A', 'N', 30, 20, 10, 5, "label" }, Call ("jpos/printer/ZPLPrinter", "printText").Args);
	}

	[Fact]
	public void CpclBuildsText ()
	{
		new CPCL ().PrintCPCLText (0, 4, 0, 10, 20, "box", 0);
		Assert.Equal (new object [] { 0, 4, 0, 10, 20, "box", 0 }, Call ("jpos/command/CPCL", "printCPCLText").Args);
	}

	[Fact]
	public void PosPrinterServicePrintsNormal ()
	{
		new POSPrinterService ().PrintNormal (2, "pos");
		Assert.Equal (new object [] { 2, "pos" }, Call ("jpos/POSPrinterService", "printNormal").Args);
	}

	[Fact]
	public void ImageIsLoadedAndConverted ()
	{
		new ImageLoader ().ImageLoad ("logo.png");
		var pixels = new [] { new [] { 0, 255 }, new [] { 255, 0 } };
		new MobileImageConverter ().ConvertBitImage (pixels, 128);
		Assert.Equal (new object [] { "logo.png" }, Call ("image/android/AndroidImageLoader", "imageLoad").Args);
		Assert.Equal (new object [] { pixels, 128 }, Call ("jpos/image/MobileImageConverter", "convertBitImage").Args);
	}

	[Fact]
	public void DukptReaderSelectsTrack ()
	{
		// The track constant reaches Java as 50. Instance is checked to have been fetched through
		// a static getInstance call.
		Assert.Equal (0, DUKPTMSR.Instance.SelectTrack (ESCPOSConst.CmpMsrTrack2));
		Assert.Equal ("static", Call ("request/android/DUKPTMSR", "getInstance").Kind);
		Assert.Equal (new object [] { 50 }, Call ("request/android/DUKPTMSR", "selectTrack").Args);
	}

	[Fact]
	public void UsbPortReadsWithTimeout ()
	{
		// A Java-side UsbDeviceConnection object is created first and wrapped, so the port's
		// constructor gets a real peer.
		var usb = Java.Lang.Object.GetObject<UsbDeviceConnection> (JavaSide.NewObject ("android/hardware/usb/UsbDeviceConnection"), JniHandleOwnership.TransferLocalRef);
		new UsbPort (usb).ReadData (new byte [] { 1, 2 }, 300);
		Assert.Equal (new object [] { new byte [] { 1, 2 }, 300 }, Call ("port/android/USBPortConnection", "readData").Args);
	}

	[Fact]
	public void RequestHandlerStatusSetsEmulation ()
	{
		RequestHandlerStatus.Instance.SetEmulation (1);
		new RequestHandler ().Run ();
		Assert.Equal (new object [] { 1 }, Call ("request/android/RequestHandlerStatus", "setEmulation").Args);
		// run takes no arguments, so only its signature is checked.
		Assert.Equal ("()V", Call ("request/android/RequestHandler", "run").Signature);
	}

	[Fact]
	public void JposExceptionIsCreatedInJava ()
	{
		var e = new JposException (111, 2, "paper out");
		// ErrorCode reads 0, not the 111 passed in, because it is fetched with a Java getErrorCode
		// call. The last assertion shows that call was the final one recorded.
		Assert.Equal (0, e.ErrorCode);
		Assert.Equal (new object [] { 111, 2, "paper out" }, Call ("jpos/JposConst/JposException", "<init>").Args);
		Assert.Equal ("getErrorCode", JavaSide.Calls.Last ().Member);
	}
}
