using System;
using System.Collections;
using System.Threading.Tasks;
using Quadetix.Net;

// zpl <ip> <port> [text] [barcode data] [image file]: connects MobilePrinter.ZPLPrinter to the printer,
// prints one label from the input, stores, prints and deletes a graphic, reads the status
// and disconnects. Each return code is printed; the printer's log shows the ZPL it received.
static partial class Program
{
    static partial void Zpl(string[] args)
    {
        ZplJobs(args).GetAwaiter().GetResult();
    }

    static async Task ZplJobs(string[] args)
    {
        string ip = args.Length > 0 ? args[0] : "127.0.0.1";
        int port = args.Length > 1 ? int.Parse(args[1]) : 9100;
        string text = args.Length > 2 ? args[2] : "Hello ZPL";
        string code = args.Length > 3 ? args[3] : "4006381333931";
        string image = args.Length > 4 ? args[4] : null;
        var zpl = new MobilePrinter.ZPLPrinter();
        var c = new ZPLConst();

        // Connect
        Console.WriteLine("ConnectPrinter(" + ip + ", " + port + ") = " + await zpl.ConnectPrinter(ip, port));
        Console.WriteLine("IsConnected() = " + zpl.IsConnected());

        // Label: setup, text, formatted (serialized) text, raw ZPL
        zpl.startPage();
        zpl.setupPrinter(c.ROTATION_0, c.SENSE_GAP, 576, 600);
        zpl.setSpeed("3");
        zpl.setDarkness("10");
        zpl.setInternationalFont(0);
        zpl.printText(c.FONT_0, c.ROTATION_0, 30, 30, 20, 20, text);
        zpl.printTextFormat(c.FONT_0, c.ROTATION_0, 25, 25, 20, 60, "No. 001", "%%%%ddd", "1");
        Console.WriteLine("UserString = " + zpl.UserString("^FO20,95^A0N,20,20^FD" + text.ToUpper() + "^FS"));

        // Barcodes
        zpl.setBarcodeField(new ArrayList { "2", "3.0", "60" });
        zpl.printBarcode(c.BARCODE_Code128, new ArrayList { "N", "60", "Y", "N", "N" }, 20, 130, code);
        zpl.printQRCode(20, 230, 2, 4, c.QRCODE_ECL_M, "MA," + text);
        zpl.printPDF417(200, 230, c.ROTATION_0, 2, 4, 0, 'N', text);
        zpl.printDataMatrix(450, 230, c.ROTATION_0, (int)c.DM_QUALITY_200, 0, 0, code);

        // Shapes
        zpl.printRectangle(10, 10, 556, 580, 3, c.LINE_COLOR_B, 1);
        zpl.printCircle(20, 350, 80, 3, c.LINE_COLOR_B);
        zpl.printEllipse(120, 350, 140, 80, 3, c.LINE_COLOR_B);
        zpl.printDiagonalLine(280, 350, 100, 80, 3, c.LINE_COLOR_B, c.DIAGONAL_R);

        // An image file in the label
        if (image != null)
            Console.WriteLine("ZplDrawBitmapFileAsync = " + await zpl.ZplDrawBitmapFileAsync(image, 400, 350));
        zpl.endPage(1);

        // A stored graphic: download, print in a label, delete
        if (image != null)
        {
            Console.WriteLine("downloadGraphic = " + await zpl.downloadGraphic(image, "LOGO"));
            zpl.startPage();
            zpl.printGraphic("LOGO", 20, 20, 1, 1);
            zpl.endPage(1);
            zpl.deleteGraphic("LOGO");
        }

        // Status, once the label has gone out
        await Task.Delay(500);
        Console.WriteLine("PrinterCheck() = " + await zpl.PrinterCheck() + " (0 = normal)");
        Console.WriteLine("status() = " + zpl.status());

        // Disconnect
        Console.WriteLine("DisconnectPrinter() = " + await zpl.DisconnectPrinter());
        Console.WriteLine("IsConnected() = " + zpl.IsConnected());
    }
}
