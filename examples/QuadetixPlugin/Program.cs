using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;

// The 004 example: plays the UWP app that hosts the Windows Runtime component QuadetixPlugin.Quadetix.
// Start the stand-in printer first (README), then
//   dotnet run --project examples/QuadetixPlugin -- <ip:port> [text] [barcode] [image file]
// Paired Bluetooth printers come from QUADETIX_BT_PRINTERS. The image (default: logo.png, 384x64) is
// put in the app's local folder, where PrintImage looks for it.
static class Program
{
    static void Show(string call, object result)
    {
        if (result is Dictionary<string, string> map)
            result = "{ " + string.Join(", ", map.Select(kv => kv.Key + " = " + kv.Value.TrimEnd('\0'))) + " }";
        Console.WriteLine(call + " -> " + result);
    }

    static async Task<int> Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("usage: <ip:port> [text] [barcode] [image file]");
            return 2;
        }
        string address = args[0];
        string text = args.Length > 1 ? args[1] : "Receipt 42";
        string barcode = args.Length > 2 ? args[2] : "4006381333931";
        string image = args.Length > 3 ? args[3] : Path.Combine(AppContext.BaseDirectory, "logo.png");
        string name = Path.GetFileName(image);
        File.Copy(image, Path.Combine(ApplicationData.Current.LocalFolder.Path, name), true);

        new QuadetixPlugin.Quadetix();
        Show("GetPairedBluetooth()", await QuadetixPlugin.Quadetix.GetPairedBluetooth());
        Show($"ConnectDevice(\"{address}\")", await QuadetixPlugin.Quadetix.ConnectDevice(address));
        QuadetixPlugin.Quadetix.SetCharacterSet(437);
        Show("SetCharacterSet(437); GetStatus()", await QuadetixPlugin.Quadetix.GetStatus());
        Show("PrintNormal", QuadetixPlugin.Quadetix.PrintNormal("\u001b|cA\u001b|bC" + text + " Caf\u00e9\u001b|N\n"));
        Show("PrintText", QuadetixPlugin.Quadetix.PrintText(text + "\n", 2, 8, 0x11));
        Show("PrintBarCode", QuadetixPlugin.Quadetix.PrintBarCode(barcode, 104, 60, 2, 1, 2));
        Show("PrintQRCode", QuadetixPlugin.Quadetix.PrintQRCode(text, 0, 4, 1, 1));
        Show("PrintPDF417", QuadetixPlugin.Quadetix.PrintPDF417(text, 0, 3, 2, 0));
        Show($"PrintImage(\"{name}\", 1, 1)", await QuadetixPlugin.Quadetix.PrintImage(name, 1, 1));
        Show("LineFeed(3)", QuadetixPlugin.Quadetix.LineFeed(3));

        // Arm the card reader, read (waits for a swipe up to 3 s), cancel.
        Show("SetMSRMode(0x31)", await QuadetixPlugin.Quadetix.SetMSRMode(0x31));
        Task<object> read = QuadetixPlugin.Quadetix.ReadMSR().AsTask();
        await Task.WhenAny(read, Task.Delay(3000));
        if (!read.IsCompleted)
            Console.WriteLine("ReadMSR() -> still waiting after 3 s (no card data came)");
        Show("CancelMSR()", await QuadetixPlugin.Quadetix.CancelMSR());
        Show("ReadMSR()", await read);
        Show("DisConnectDevice()", await QuadetixPlugin.Quadetix.DisConnectDevice());
        return 0;
    }
}
