/*
 * Parses the pos command's arguments and runs a fixed sequence of calls on one
 * POSPrinter.ESCPOSPrinter, writing each call and its result to the console. Pos blocks on
 * PosJobs, which searches Bluetooth, connects, reconnects with OpenPort and then issues the print,
 * page-mode, image, status and card calls on that connection. The last call, DisconnectPrinter,
 * ends it.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Quadetix.Net;

// pos <ip> <port> [text] [barcode] [qr] [image file] [swipe|cancel]: the jobs of POSPrinter.ESCPOSPrinter.
// Paired Bluetooth printers come from QUADETIX_BT_PRINTERS (README); "swipe" (default) reads the card the
// stand-in printer was started with, "cancel" arms a read and cancels it.
static partial class Program
{
    static partial void Pos(string[] args)
    {
        // Without both an address and a port there is nothing to connect to, so only the usage
        // line is printed and the printer is never created.
        if (args.Length < 2)
        {
            Console.WriteLine("usage: pos <ip> <port> [text] [barcode] [qr] [image file] [swipe|cancel]");
            return;
        }
        string ip = args[0];
        int port = int.Parse(args[1]);
        string Arg(int i, string d) => args.Length > i ? args[i] : d;
        string text = Arg(2, "Receipt 42"), barcode = Arg(3, "4006381333931"), qr = Arg(4, "https://example.com/r/42");
        string image = Arg(5, null);
        // Only the exact word "cancel" turns the card read off; a missing or any other seventh
        // argument means swipe.
        bool swipe = Arg(6, "swipe") != "cancel";
        // GetAwaiter().GetResult() blocks until every job has run and rethrows a failure as its
        // own exception, not wrapped in an AggregateException.
        PosJobs(ip, port, text, barcode, qr, image, swipe).GetAwaiter().GetResult();
    }

    /// <summary>
    /// Joins the result by string concatenation, so a null result prints as nothing after the
    /// arrow.
    /// </summary>
    static void Show(string call, object result) => Console.WriteLine(call + " -> " + result);

    static async Task PosJobs(string ip, int port, string text, string barcode, string qr, string image, bool swipe)
    {
        var pos = new POSPrinter.ESCPOSPrinter();

        // Find, connect, disconnect
        int found = await pos.SearchBluetooth();
        Show("SearchBluetooth()", found + " paired, search completed " + pos.IsSearchCompleted());
        // Slots run from 1 to found, so the name and address lookups take 1-based indexes.
        for (int i = 1; i <= found; i++)
            Console.WriteLine("  " + i + ": " + pos.GetBluetoothName(i) + " " + pos.GetMacAddress(i));
        // Runs only when the search found a printer; the empty address with 1 is the form the
        // label calls Bluetooth slot 1.
        if (found > 0)
            Show("OpenPort(\"\", 1) (Bluetooth slot 1)", await pos.OpenPort("", 1));
        Show("ConnectPrinter(" + ip + ", " + port + ")", await pos.ConnectPrinter(ip, port));
        Show("IsConnected()", pos.IsConnected());
        // The first connection is dropped and a second is opened with OpenPort; every call below
        // uses the OpenPort connection.
        Show("DisconnectPrinter()", await pos.DisconnectPrinter());
        Show("OpenPort(" + ip + ", " + port + ")", await pos.OpenPort(ip, port));
        Show("IsConnected()", pos.IsConnected());

        // Text and codes
        Show("PrintNormal", pos.PrintNormal("\u001b|cA\u001b|bC" + text + "\u001b|N\n"));
        Show("PrintText", pos.PrintText(text + "\n", 1, 8, 0x11));
        Show("PrintString", pos.PrintString(text + "\n"));
        Show("PrintBarCode", pos.PrintBarCode(barcode, 104, 60, 2, 1, 2));
        Show("PrintQRCode", pos.PrintQRCode(qr, 0, 6, 1, 1));
        Show("PrintPDF417", pos.PrintPDF417(qr, 0, 4, 3, 1));
        Show("UserString", pos.UserString("user string\n"));
        Show("UserCommand(ESC @)", pos.UserCommand(new byte[] { 0x1B, 0x40 }, 2));
        Show("LineFeed(2)", pos.LineFeed(2));
        // The direction, area, vertical positions and the string are all sent between
        // SetPageMode(true) and SetPageMode(false).
        Show("SetPageMode(true)", pos.SetPageMode(true));
        Show("SetPrintDirection(0)", pos.SetPrintDirection(0));
        Show("SetPrintingArea(50)", pos.SetPrintingArea(50));
        Show("SetAbsoluteVertical(10)", pos.SetAbsoluteVertical(10));
        Show("SetRelativeVertical(5)", pos.SetRelativeVertical(5));
        Show("PrintString", pos.PrintString("page mode\n"));
        Show("SetPageMode(false)", pos.SetPageMode(false));

        // Cut the paper, open the drawer
        Show("CutPaper(true)", pos.CutPaper(true));
        Show("OpenDrawer(0, 100, 200)", pos.OpenDrawer(0, 100, 200));

        // Images: an app ships its image in its package (the program's folder)
        if (image != null)
        {
            string name = Path.GetFileName(image);
            // Puts the image where a packaged app's files sit: beside the program.
            string shipped = Path.Combine(AppContext.BaseDirectory, name);
            // Skips the copy when the given file already is that path, since File.Copy onto itself
            // would fail.
            if (Path.GetFullPath(image) != shipped)
                File.Copy(image, shipped, true);
            Show("PrintBitmapFile(ms-appx:///" + name + ", 1, 0)", await pos.PrintBitmapFile("ms-appx:///" + name, 1, 0));
            Show("PrintBitmapOptions(/" + name + ", 1, 1)", await pos.PrintBitmapOptions("/" + name, 1, 1));
        }
        // These run whether or not an image file was given.
        Show("PrintNVBitmap(1)", pos.PrintNVBitmap(1));
        Show("DownloadBitmapPrint(1)", pos.DownloadBitmapPrint(1));

        // Status
        Show("PrinterPOSCheck()", await pos.PrinterPOSCheck());
        Show("status()", pos.status());
        Show("PrintResults()", await pos.PrintResults());
        Show("Wait(100)", await pos.Wait(100));

        // Magnetic card
        Show("ReadStatus(3) (arm)", await pos.ReadStatus(3));
        // Each track buffer holds 128 bytes; unfilled bytes stay zero and are trimmed before
        // printing.
        if (swipe)
        {
            byte[] t1 = new byte[128], t2 = new byte[128], t3 = new byte[128];
            Show("ReadTrack(t1, t2, t3)", await pos.ReadTrack(t1, t2, t3));
            // ASCII decoding turns any byte above 127 into '?'.
            foreach (byte[] t in new[] { t1, t2, t3 })
                Console.WriteLine("  track: " + Encoding.ASCII.GetString(t).TrimEnd('\0'));
        }
        else
            Show("ReadCancel()", await pos.ReadCancel());

        // The vendor challenge-response check: the stand-in printer holds no key
        Show("QueryPrinterStatus()", await pos.QueryPrinterStatus());

        // Closes the OpenPort connection opened above.
        Show("DisconnectPrinter()", await pos.DisconnectPrinter());
    }
}
