/*
 * Runs a command-line CPCL printer session: it reads up to six positional arguments with defaults,
 * may scan and connect over Bluetooth, connects over TCP, builds and sends a label, queries
 * status, reads magnetic tracks, measures device-font text and disconnects. The return value of
 * each call that has one is printed, so the output shows how each step went. One printer instance
 * is used throughout. Each setting that brackets a group of calls (magnify, concat, multiline,
 * barcode) is reset right after that group.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Quadetix.Net;
using Windows.Storage;

// cpcl <ip> <port> [text [barcode [2D data [image file]]]]: the jobs of MobilePrinter.CPCLPrinter.
// With QUADETIX_BT_PRINTERS set it first lists the paired printers and tries a Bluetooth connect to the first.
static partial class Program
{
    /// <summary>
    /// Blocks on the async runner because this partial method returns void and is synchronous.
    /// </summary>
    static partial void Cpcl(string[] args)
    {
        CpclJobs(args).GetAwaiter().GetResult();
    }

    static async Task CpclJobs(string[] args)
    {
        string ip = args.Length > 0 ? args[0] : "127.0.0.1";
        // A non-numeric port throws FormatException here and ends the run before any connection is
        // tried.
        int port = args.Length > 1 ? int.Parse(args[1]) : 9100;
        string text = args.Length > 2 ? args[2] : "Label 42";
        string barcode = args.Length > 3 ? args[3] : "4006381333931";
        string code2D = args.Length > 4 ? args[4] : "https://quadetix.example/42";
        // Null skips both bitmap steps below; the PCX print still runs.
        string image = args.Length > 5 ? args[5] : null;
        var printer = new MobilePrinter.CPCLPrinter();

        // Connect over Bluetooth (a stand-in paired printer): ends at the vendor address check
        if (Environment.GetEnvironmentVariable("QUADETIX_BT_PRINTERS") != null)
        {
            Console.WriteLine("SearchBluetooth -> " + await printer.SearchBluetooth() + ", completed " + printer.IsSearchCompleted()
                + ", first: " + printer.GetBluetoothName(1) + " " + printer.GetMacAddress(1));
            Console.WriteLine("ConnectPrinter(" + printer.GetMacAddress(1) + ") -> " + await printer.ConnectPrinter(printer.GetMacAddress(1)));
        }

        // Connect over Wi-Fi
        Console.WriteLine("ConnectPrinter(" + ip + ", " + port + ") -> " + await printer.ConnectPrinter(ip, port));
        Console.WriteLine("IsConnected -> " + printer.IsConnected());

        // Compose a label
        Console.WriteLine("SetForm -> " + printer.SetForm(0, 200, 200, 600, 1));
        Console.WriteLine("SetMedia(label) -> " + printer.SetMedia(0));
        printer.SetMeasure(3);
        printer.SetJustification(0);
        printer.SetSpeed(3);
        printer.SetTone(10);
        printer.SetContrast(1);
        printer.SetCountry("USA");
        printer.SetPageWidth(384);
        Console.WriteLine("PrintText -> " + printer.PrintText(0, 4, 0, 10, 10, text, 1));
        printer.SetMagnify(2, 2);
        // Magnification is set just before this call and reset just after, so only this rotated
        // text is enlarged.
        Console.WriteLine("PrintText (magnified, rotated 90) -> " + printer.PrintText(90, 7, 0, 300, 10, text, 1));
        printer.ResetMagnify();
        // The two ConcatText calls between SetConcat and ResetConcat form one group placed from
        // these settings.
        printer.SetConcat(0, 10, 60);
        printer.ConcatText(4, 0, 0, text);
        printer.ConcatText(7, 0, 5, "x2");
        printer.ResetConcat();
        printer.SetMultiLine(30);
        printer.MultiLineText(0, 7, 0, 10, 110);
        printer.MultiLineData(text);
        printer.MultiLineData(text.ToUpperInvariant());
        printer.ResetMultiLine();
        printer.PrintBox(5, 5, 370, 180, 2);
        printer.PrintLine(5, 100, 370, 100, 1);
        printer.InverseLine(10, 10, 200, 10, 40);

        // Barcodes
        printer.SetBarcode(7, 0, 5);
        Console.WriteLine("PrintBarCode(128) -> " + printer.PrintBarCode(0, "128", 1, 1, 50, 10, 200, barcode, 1));
        printer.ResetBarcode();
        foreach (string type in new[] { "QRCODE", "PDF-417", "DATAMATRIX", "MAXICODE" })
            Console.WriteLine("Print2DBarCode(" + type + ") -> " + printer.Print2DBarCode(0, type, 10, 280, 4, 6, 3, 1, code2D));

        // Images
        if (image != null)
        {
            // The app ships its image in its package (ms-appx:///, the program's folder).
            string name = Path.GetFileName(image);
            File.Copy(image, Path.Combine(AppContext.BaseDirectory, name), true);
            Console.WriteLine("PrintBitmap(ms-appx:///" + name + ", centred) -> " + await printer.PrintBitmap("ms-appx:///" + name, 0, 400, 1));
            // SetBitmap takes a StorageFile resolved from the image's absolute path rather than
            // the package URI used by PrintBitmap.
            StorageFile file = await StorageFile.GetFileFromPathAsync(Path.GetFullPath(image));
            Console.WriteLine("SetBitmap -> " + await printer.SetBitmap(file, 20, 480));
        }
        printer.PrintPCXImage("LOGO.PCX", 10, 560);
        Console.WriteLine("UserString -> " + printer.UserString("; end of label\r\n"));
        Console.WriteLine("PrintForm -> " + printer.PrintForm());

        // Status (GetStatus waits for the label's sends, which queue on the same lock)
        Console.WriteLine("GetStatus -> " + await printer.GetStatus());
        Console.WriteLine("PrinterCheck -> " + await printer.PrinterCheck());

        // Magnetic card (the stand-in printer hands over the tracks it was started with)
        var t1 = new byte[128]; var t2 = new byte[128]; var t3 = new byte[128]; var t4 = new byte[128];
        Console.WriteLine("SelectTrack(3) -> " + await printer.SelectTrack(3));
        Task<long> read = printer.ReadTrack2_3(t1, t2, t3);
        // WhenAny races the read against a 3-second delay. The timeout does not stop the read
        // task, so the else branch sends ReadCancel.
        if (await Task.WhenAny(read, Task.Delay(3000)) == read)
            Console.WriteLine("ReadTrack2_3 -> " + read.Result + ": [" + Track(t1) + "] [" + Track(t2) + "] [" + Track(t3) + "]");
        else
            Console.WriteLine("ReadTrack2_3: no card within 3 s; ReadCancel -> " + await printer.ReadCancel());
        // Further reads run only if the first read finished. They reuse the same buffers, so the
        // printed tracks show whatever these reads write.
        if (read.IsCompleted)
        {
            Console.WriteLine("ReadTrack -> " + await printer.ReadTrack(t1, t2, t3, t4));
            // Reuses the read variable, so the same 3-second race and ReadCancel fallback apply to
            // the four-track read.
            read = printer.ReadTrack1_2_3_4(t1, t2, t3, t4);
            if (await Task.WhenAny(read, Task.Delay(3000)) == read)
                Console.WriteLine("ReadTrack1_2_3_4 -> " + read.Result + ": [" + Track(t1) + "] [" + Track(t2) + "] [" + Track(t3) + "] [" + Track(t4) + "]");
            else
                Console.WriteLine("ReadTrack1_2_3_4: no 4-track card within 3 s; ReadCancel -> " + await printer.ReadCancel());
        }

        // Device-font text size
        Console.WriteLine("GetDevFontHeight(4, 2) -> " + printer.GetDevFontHeight(4, 2));
        Console.WriteLine("GetDevFontWidth(4, 2, \"" + text + "\") -> " + printer.GetDevFontWidth(4, 2, text));

        // Disconnect
        Console.WriteLine("DisconnectPrinter -> " + await printer.DisconnectPrinter());
        Console.WriteLine("IsConnected -> " + printer.IsConnected());
    }

    static string Track(byte[] track)
    {
        // Decodes the whole buffer as ASCII and trims only trailing NULs. For example, 5 bytes
        // written into a zeroed 128-byte buffer give a 5-character string. Zero bytes before the
        // last data byte stay in the string.
        return System.Text.Encoding.ASCII.GetString(track).TrimEnd('\0');
    }
}
