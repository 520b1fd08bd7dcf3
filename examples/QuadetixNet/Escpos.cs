using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Quadetix.Net;
using Windows.Storage;

// escpos <ip> <port> [text] [barcode data] [image file]: plays the caller of MobilePrinter.ESCPOSPrinter.
// Lists the stand-in Bluetooth printers (QUADETIX_BT_PRINTERS) and tries one, connects over Wi-Fi,
// runs the status, print and card jobs and prints each return code; card tracks come from the stand-in printer's arguments.
static partial class Program
{
    static partial void Escpos(string[] args)
    {
        string ip = args[0];
        int port = int.Parse(args[1]);
        string text = args.Length > 2 ? args[2] : "Receipt 42";
        string barcode = args.Length > 3 ? args[3] : "4006381333931";
        string image = args.Length > 4 ? args[4] : null;
        var p = new MobilePrinter.ESCPOSPrinter();
        var esc = new ESCPOSConst();
        T Run<T>(string what, Func<Task<T>> job) { T r = job().GetAwaiter().GetResult(); Console.WriteLine($"{what} -> {r}"); return r; }
        T Show<T>(string what, T r) { Console.WriteLine($"{what} -> {r}"); return r; }

        // List paired Bluetooth printers, try one (the vendor address check answers 3)
        int found = Run("SearchBluetooth", () => p.SearchBluetooth());
        Show("IsSearchCompleted", p.IsSearchCompleted());
        for (int i = 1; i <= found; i++)
            Console.WriteLine($"  {i}: {p.GetBluetoothName(i)} {p.GetMacAddress(i)}");
        // Beside it: 005's BluetoothPairedInfo lists the same paired printers
        var paired = new Xamarin.Quadetix.UwpSDK.BluetoothPairedInfo();
        int pairedFound = Run("BluetoothPairedInfo.SearchBluetooth", () => paired.SearchBluetooth());
        Show("BluetoothPairedInfo.IsSearchCompleted", paired.IsSearchCompleted());
        for (int i = 1; i <= pairedFound; i++)
            Console.WriteLine($"  {i}: {paired.GetBluetoothName(i)} {paired.GetMacAddress(i)}");
        if (found > 0)
        {
            Run($"ConnectPrinter(\"{p.GetMacAddress(1)}\")", () => p.ConnectPrinter(p.GetMacAddress(1)));
            Run("ConnectPrinter(name, slot 1)", () => p.ConnectPrinter(p.GetBluetoothName(1), 1));
        }

        // Connect / disconnect over Wi-Fi
        if (port == 9100)
        {
            Run($"openPrinter(\"{ip}\")", () => p.openPrinter(ip));
            Run("DisconnectPrinter()", () => p.DisconnectPrinter());
        }
        Run($"ConnectPrinter(\"{ip}\", {port}, 0)", () => p.ConnectPrinter(ip, port, 0));
        Show("IsConnected()", p.IsConnected());
        Run("DisconnectPrinter()", () => p.DisconnectPrinter());
        // "ip:port" connects without the status requests (whose ASB frame stays unread on Wi-Fi)
        Run($"ConnectPrinter(\"{ip}:{port}\")", () => p.ConnectPrinter(ip + ":" + port));
        Show("IsConnected()", p.IsConnected());

        // Printer status
        Run("Print()", () => p.Print());
        Run("PrintResults(100)", () => p.PrintResults(100));
        Show("status()", p.status());
        Run("PrinterCheck()", () => p.PrinterCheck());
        Show("status()", p.status());

        // Text
        Show("setCharacterSet(1252)", p.setCharacterSet(1252));
        Show("CodePage", p.CodePage);
        Show("PrintNormal", p.PrintNormal("\x1b|cA\x1b|bC" + text + "\x1b|N\n"));
        Show("PrintText", p.PrintText(text + "\n", esc.CMP_ALIGNMENT_RIGHT, esc.CMP_FNT_BOLD, esc.CMP_TXT_2WIDTH | esc.CMP_TXT_2HEIGHT));
        Show("PrintString", p.PrintString(text + "\n"));
        Show("UserString", p.UserString("\x1b" + "a1" + text + "\n"));
        Show("UserCommand", p.UserCommand(new byte[] { 0x1B, 0x61, 0x30 }, 3));
        Show("LineFeed(2)", p.LineFeed(2));

        // 1D barcode, 2D codes
        Show("PrintBarCode", p.PrintBarCode(barcode, esc.CMP_BCS_EAN13, 100, 2, esc.CMP_ALIGNMENT_CENTER, esc.CMP_HRI_TEXT_BELOW));
        Show("PrintQRCode", p.PrintQRCode(text, 0, 4, 1, esc.CMP_ALIGNMENT_CENTER));
        Show("PrintPDF417", p.PrintPDF417(text, 0, 3, 2, esc.CMP_ALIGNMENT_LEFT));

        // Image file: placed where each form looks (app-data LocalState, the program's folder, Pictures)
        string name = "escpos-image.png";
        string source = image ?? MakeImage(Path.Combine(Path.GetTempPath(), name));
        File.Copy(source, Path.Combine(ApplicationData.Current.LocalFolder.Path, name), true);
        File.Copy(source, Path.Combine(AppContext.BaseDirectory, name), true);
        File.Copy(source, Path.Combine(KnownFolders.PicturesLibrary.Path, name), true);
        Run($"PrintBitmapFile(\"{name}\", 1, 1)", () => p.PrintBitmapFile(name, 1, 1));
        Run($"PrintBitmap(\"/{name}\", 0)", () => p.PrintBitmap("/" + name, 0));
        Run($"PrintBitmapPM(\"/{name}\", 1, 1)", () => p.PrintBitmapPM("/" + name, 1, 1));
        Run($"PrintBitmapWithStorage(\"{name}\", 2, 1, 1)", () => p.PrintBitmapWithStorage(name, 2, 1, 1));
        Show("PrintNVBitmap(1)", p.PrintNVBitmap(1));
        Show("DownloadBitmapPrint(1, 2)", p.DownloadBitmapPrint(1, 2));

        // Page mode
        Show("SetPageMode(true)", p.SetPageMode(true));
        Show("SetPrintDirection(1)", p.SetPrintDirection(1));
        Show("SetPrintingArea(50)", p.SetPrintingArea(50));
        Show("SetAbsoluteVertical(10)", p.SetAbsoluteVertical(10));
        Show("SetRelativeVertical(5)", p.SetRelativeVertical(5));
        Show("PrintNormal", p.PrintNormal(text + "\n"));
        Show("SetPageMode(false)", p.SetPageMode(false));

        // Magnetic card: arm (FS M n), read three tracks, end
        Run("SelectTrack(CPTR_MSR_SELT1)", () => p.SelectTrack(Settings.CPTR_MSR_SELT1));
        Run("PrintTest(0x37)", () => p.PrintTest(0x37));
        byte[] t1 = new byte[128], t2 = new byte[128], t3 = new byte[128];
        Task<long> read = p.ReadTrack(t1, t2, t3);
        if (read.Wait(3000))
        {
            Console.WriteLine($"ReadTrack -> {read.Result}");
            foreach (byte[] t in new[] { t1, t2, t3 })
                Console.WriteLine("  track: " + Encoding.UTF8.GetString(t).TrimEnd('\0'));
        }
        else
            Console.WriteLine("ReadTrack -> still waiting after 3 s (no card given to the stand-in printer)");
        Run("ReadCancel()", () => p.ReadCancel());
        Run("DisconnectPrinter()", () => p.DisconnectPrinter());
    }

    // A 384x64 PNG (the printer's 384 dots across): a black frame and a black left half on white.
    static string MakeImage(string path)
    {
        int w = 384, h = 64;
        var rgba = new byte[w * h * 4];
        for (int y = 0; y < h; y++)
            for (int x = 0; x < w; x++)
            {
                bool black = x < w / 2 || y < 2 || y >= h - 2 || x >= w - 2;
                int i = (y * w + x) * 4;
                rgba[i] = rgba[i + 1] = rgba[i + 2] = (byte)(black ? 0 : 255);
                rgba[i + 3] = 255;
            }
        using (var f = File.Create(path))
            new StbImageWriteSharp.ImageWriter().WritePng(rgba, w, h, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, f);
        return path;
    }
}
