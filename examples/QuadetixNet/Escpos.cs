using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Quadetix.Net;
using Windows.Storage;

// escpos <ip> <port> [text] [barcode data] [image file]: plays the caller of MobilePrinter.ESCPOSPrinter.
// Lists the stand-in Bluetooth printers (QUADETIX_BT_PRINTERS) and tries one, connects over Wi-Fi,
// runs E4-E10 and prints each return code; card tracks come from the stand-in printer's arguments.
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

        // E1 list paired Bluetooth printers, E3 try one (the vendor address check answers 3)
        int found = Run("E1 SearchBluetooth", () => p.SearchBluetooth());
        Show("E1 IsSearchCompleted", p.IsSearchCompleted());
        for (int i = 1; i <= found; i++)
            Console.WriteLine($"E1   {i}: {p.GetBluetoothName(i)} {p.GetMacAddress(i)}");
        // E1 beside it: 005's BluetoothPairedInfo lists the same paired printers
        var paired = new Xamarin.Quadetix.UwpSDK.BluetoothPairedInfo();
        int pairedFound = Run("E1 BluetoothPairedInfo.SearchBluetooth", () => paired.SearchBluetooth());
        Show("E1 BluetoothPairedInfo.IsSearchCompleted", paired.IsSearchCompleted());
        for (int i = 1; i <= pairedFound; i++)
            Console.WriteLine($"E1   {i}: {paired.GetBluetoothName(i)} {paired.GetMacAddress(i)}");
        if (found > 0)
        {
            Run($"E3 ConnectPrinter(\"{p.GetMacAddress(1)}\")", () => p.ConnectPrinter(p.GetMacAddress(1)));
            Run("E3 ConnectPrinter(name, slot 1)", () => p.ConnectPrinter(p.GetBluetoothName(1), 1));
        }

        // E2 connect / disconnect over Wi-Fi
        if (port == 9100)
        {
            Run($"E2 openPrinter(\"{ip}\")", () => p.openPrinter(ip));
            Run("E2 DisconnectPrinter()", () => p.DisconnectPrinter());
        }
        Run($"E2 ConnectPrinter(\"{ip}\", {port}, 0)", () => p.ConnectPrinter(ip, port, 0));
        Show("E2 IsConnected()", p.IsConnected());
        Run("E2 DisconnectPrinter()", () => p.DisconnectPrinter());
        // "ip:port" connects without the status requests (whose ASB frame stays unread on Wi-Fi)
        Run($"E2 ConnectPrinter(\"{ip}:{port}\")", () => p.ConnectPrinter(ip + ":" + port));
        Show("E2 IsConnected()", p.IsConnected());

        // E9 printer status
        Run("E9 Print()", () => p.Print());
        Run("E9 PrintResults(100)", () => p.PrintResults(100));
        Show("E9 status()", p.status());
        Run("E9 PrinterCheck()", () => p.PrinterCheck());
        Show("E9 status()", p.status());

        // E4 text
        Show("E4 setCharacterSet(1252)", p.setCharacterSet(1252));
        Show("E4 CodePage", p.CodePage);
        Show("E4 PrintNormal", p.PrintNormal("\x1b|cA\x1b|bC" + text + "\x1b|N\n"));
        Show("E4 PrintText", p.PrintText(text + "\n", esc.CMP_ALIGNMENT_RIGHT, esc.CMP_FNT_BOLD, esc.CMP_TXT_2WIDTH | esc.CMP_TXT_2HEIGHT));
        Show("E4 PrintString", p.PrintString(text + "\n"));
        Show("E4 UserString", p.UserString("\x1b" + "a1" + text + "\n"));
        Show("E4 UserCommand", p.UserCommand(new byte[] { 0x1B, 0x61, 0x30 }, 3));
        Show("E4 LineFeed(2)", p.LineFeed(2));

        // E5 1D barcode, E6 2D codes
        Show("E5 PrintBarCode", p.PrintBarCode(barcode, esc.CMP_BCS_EAN13, 100, 2, esc.CMP_ALIGNMENT_CENTER, esc.CMP_HRI_TEXT_BELOW));
        Show("E6 PrintQRCode", p.PrintQRCode(text, 0, 4, 1, esc.CMP_ALIGNMENT_CENTER));
        Show("E6 PrintPDF417", p.PrintPDF417(text, 0, 3, 2, esc.CMP_ALIGNMENT_LEFT));

        // E7 image file: placed where each form looks (app-data LocalState, the program's folder, Pictures)
        string name = "escpos-image.png";
        string source = image ?? MakeImage(Path.Combine(Path.GetTempPath(), name));
        File.Copy(source, Path.Combine(ApplicationData.Current.LocalFolder.Path, name), true);
        File.Copy(source, Path.Combine(AppContext.BaseDirectory, name), true);
        File.Copy(source, Path.Combine(KnownFolders.PicturesLibrary.Path, name), true);
        Run($"E7 PrintBitmapFile(\"{name}\", 1, 1)", () => p.PrintBitmapFile(name, 1, 1));
        Run($"E7 PrintBitmap(\"/{name}\", 0)", () => p.PrintBitmap("/" + name, 0));
        Run($"E7 PrintBitmapPM(\"/{name}\", 1, 1)", () => p.PrintBitmapPM("/" + name, 1, 1));
        Run($"E7 PrintBitmapWithStorage(\"{name}\", 2, 1, 1)", () => p.PrintBitmapWithStorage(name, 2, 1, 1));
        Show("E7 PrintNVBitmap(1)", p.PrintNVBitmap(1));
        Show("E7 DownloadBitmapPrint(1, 2)", p.DownloadBitmapPrint(1, 2));

        // E8 page mode
        Show("E8 SetPageMode(true)", p.SetPageMode(true));
        Show("E8 SetPrintDirection(1)", p.SetPrintDirection(1));
        Show("E8 SetPrintingArea(50)", p.SetPrintingArea(50));
        Show("E8 SetAbsoluteVertical(10)", p.SetAbsoluteVertical(10));
        Show("E8 SetRelativeVertical(5)", p.SetRelativeVertical(5));
        Show("E8 PrintNormal", p.PrintNormal(text + "\n"));
        Show("E8 SetPageMode(false)", p.SetPageMode(false));

        // E10 magnetic card: arm (FS M n), read three tracks, end
        Run("E10 SelectTrack(CPTR_MSR_SELT1)", () => p.SelectTrack(Settings.CPTR_MSR_SELT1));
        Run("E10 PrintTest(0x37)", () => p.PrintTest(0x37));
        byte[] t1 = new byte[128], t2 = new byte[128], t3 = new byte[128];
        Task<long> read = p.ReadTrack(t1, t2, t3);
        if (read.Wait(3000))
        {
            Console.WriteLine($"E10 ReadTrack -> {read.Result}");
            foreach (byte[] t in new[] { t1, t2, t3 })
                Console.WriteLine("E10   track: " + Encoding.UTF8.GetString(t).TrimEnd('\0'));
        }
        else
            Console.WriteLine("E10 ReadTrack -> still waiting after 3 s (no card given to the stand-in printer)");
        Run("E10 ReadCancel()", () => p.ReadCancel());
        Run("E2 DisconnectPrinter()", () => p.DisconnectPrinter());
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
