/*
 * Drives MobilePrinter.ZPLPrinter over a local TCP connection to a StandInPrinter and asserts on
 * the exact ZPL text the printer received. Each test connects through Connected, which clears the
 * connect-time bytes. The library does not await its sends, so each test then waits with Got for
 * the last expected command. Image tests build small grey PNGs in the temp folder with Png and
 * delete them afterwards. The theories pin down how barcode properties and image pixels turn into
 * command text.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Quadetix.Net;
using Quadetix.Stubs.Printer;
using StbImageWriteSharp;

namespace QuadetixNet.Tests
{
    // MobilePrinter.ZPLPrinter jobs (connect, label, barcodes, shapes, images, status) against the in-process stand-in printer.
    public class ZplPrinterTests
    {
        /// <summary>
        /// One shared instance supplies the barcode type, status and error codes the tests compare
        /// against.
        /// </summary>
        static readonly ZPLConst C = new ZPLConst();

        /// <summary>
        /// Asserts that ConnectPrinter returned 0; the caller owns the returned printer and
        /// disposes it. Clear drops the bytes sent while connecting, such as the identification
        /// query checked in the connect test, so ReceivedText starts at the job's first command.
        /// </summary>
        static async Task<(StandInPrinter, MobilePrinter.ZPLPrinter)> Connected()
        {
            var printer = new StandInPrinter();
            var zpl = new MobilePrinter.ZPLPrinter();
            Assert.Equal(0, await zpl.ConnectPrinter("127.0.0.1", printer.Port));
            printer.Clear();
            return (printer, zpl);
        }

        // What the printer received once it ends with end (the sends are not awaited by the library).
        static string Got(StandInPrinter printer, string end)
        {
            // Latin1 maps each byte to one char, so escapes such as \xAA in expected strings
            // compare byte for byte. The wait gives up after 3000 ms, and the failure message then
            // shows everything received.
            Assert.True(printer.WaitFor(r => Encoding.Latin1.GetString(r).EndsWith(end), 3000), printer.ReceivedText);
            return printer.ReceivedText;
        }

        // A grey PNG: '#' black, '+' grey 127, '-' grey 128, other white.
        static string Png(params string[] rows)
        {
            int w = rows[0].Length, h = rows.Length;
            // Pixels are read row by row, left to right, one grey byte each; 127 and 128 sit
            // either side of the dark threshold that the image theory checks.
            byte[] grey = rows.SelectMany(r => r.Select(ch => ch == '#' ? (byte)0 : ch == '+' ? (byte)127 : ch == '-' ? (byte)128 : (byte)255)).ToArray();
            // The GUID name keeps one test's file apart from another's; callers delete the file
            // themselves.
            string path = Path.Combine(Path.GetTempPath(), "zpl-" + Guid.NewGuid().ToString("N") + ".png");
            using (var f = File.Create(path))
                new ImageWriter().WritePng(grey, w, h, ColorComponents.Grey, f);
            return path;
        }

        [Fact]
        public async Task connects_over_wifi_through_the_id_check_and_disconnects()
        {
            using var printer = new StandInPrinter();
            var zpl = new MobilePrinter.ZPLPrinter();
            Assert.Equal(0, await zpl.ConnectPrinter("127.0.0.1", printer.Port));
            Assert.Equal(2, zpl.IsConnected());
            Assert.Contains("\x1B##PCL,PRINTER,##\0", printer.ReceivedText);
            Assert.Equal(0, await zpl.DisconnectPrinter());
            Assert.Equal(0, zpl.IsConnected());
        }

        [Fact]
        public async Task composes_and_prints_a_label()
        {
            var (printer, zpl) = await Connected();
            using (printer)
            {
                zpl.startPage();
                zpl.setupPrinter('N', 'Y', 576, 400);
                zpl.setSpeed("3");
                zpl.setDarkness("10");
                zpl.setInternationalFont(28);
                zpl.printText('0', 'N', 30, 20, 10, 20, "Hello");
                zpl.printTextFormat('A', 'R', 20, 10, 10, 60, "001", "ddd", "1");
                Assert.Equal(0, zpl.UserString("^FO1,1^FDraw^FS"));
                zpl.endPage(2);
                // setupPrinter('N','Y',576,400) becomes ^PON^MNY^PW576^LL400, and printText puts
                // its x,y (10,20) into ^FO ahead of ^A0N,30,20. endPage(2) adds ^PQ2,0,0,N before
                // ^XZ, while the UserString text passes through unchanged.
                Assert.EndsWith("^XA^PON^MNY^PW576^LL400^PR3~SD10^CI28^FO10,20^A0N,30,20^FDHello^FS"
                    + "^FO10,60^AAR,20,10^FD001^SFddd,1^FS^FO1,1^FDraw^FS^PQ2,0,0,N^XZ", Got(printer, "^XZ"));
            }
        }

        [Fact]
        public async Task prints_barcodes()
        {
            var (printer, zpl) = await Connected();
            using (printer)
            {
                zpl.setBarcodeField(new ArrayList { "2", "3.0", "60" });
                // Items are joined with commas after the type letter, so {"N","60","Y","N","N"}
                // gives ^BCN,60,Y,N,N, while setBarcodeField's {"2","3.0","60"} gives ^BY2,3.0,60.
                zpl.printBarcode(C.BARCODE_Code128, new ArrayList { "N", "60", "Y", "N", "N" }, 20, 130, "12345");
                zpl.printQRCode(20, 230, 2, 4, 'M', "MA,QR");
                zpl.printPDF417(200, 230, 'N', 2, 4, 0, 'N', "PDF");
                zpl.printDataMatrix(450, 230, 'N', 200, 0, 0, "DM");
                Assert.EndsWith("^BY2,3.0,60^FO20,130^BCN,60,Y,N,N^FD12345^FS^FO20,230^BQN,2,4,M^FDMA,QR^FS"
                    + "^FO200,230^B7N,,2,4,0,N^FDPDF^FS^FO450,230^BXN,,200,0,0^FDDM^FS", Got(printer, "^FDDM^FS"));
            }
        }

        [Fact]
        public async Task draws_shapes()
        {
            var (printer, zpl) = await Connected();
            using (printer)
            {
                zpl.printRectangle(1, 2, 300, 200, 3, 'B', 1);
                zpl.printCircle(3, 4, 80, 2, 'B');
                zpl.printEllipse(5, 6, 140, 80, 3, 'W');
                zpl.printDiagonalLine(7, 8, 100, 80, 3, 'B', 'L');
                // The first two arguments of each shape call become the ^FO origin, and the rest
                // are copied in order into ^GB, ^GC, ^GE or ^GD.
                Assert.EndsWith("^FO1,2^GB300,200,3,B,1^FO3,4^GC80,2,B^FO5,6^GE140,80,3,W^FO7,8^GD100,80,3,B,L",
                    Got(printer, "^GD100,80,3,B,L"));
            }
        }

        [Fact]
        public async Task prints_an_image_and_a_stored_graphic()
        {
            // Each ten-pixel row pads to 2 bytes: #.#.#.#.#. is 1010101010 plus six zero bits,
            // AA80, and .#.#.#.#.# is 5540. The four rows therefore give the 8 bytes in
            // ^GFB,8,8,2.
            string png = Png("#.#.#.#.#.", ".#.#.#.#.#", "#.#.#.#.#.", ".#.#.#.#.#");
            File.AppendAllText(png, new string(' ', 200)); // file > 10 x 4 x 4 bytes
            var (printer, zpl) = await Connected();
            using (printer)
            {
                Assert.Equal(0, await zpl.PrintBitmap(png, 5L, 6L));
                Assert.Equal(0, await zpl.downloadGraphic(png, "LOGO"));
                zpl.printGraphic("LOGO", 20, 30, 2, 2);
                zpl.deleteGraphic("LOGO");
                string got = Got(printer, "^XZ");
                // PrintBitmap sends raw bytes in ^GFB, while downloadGraphic stores hex text as
                // E:LOGO.GRF. printGraphic recalls the graphic with ^XG at scale 2,2, and
                // deleteGraphic sends ^ID in its own ^XA...^XZ format, whose ^XZ is what Got waits
                // for.
                Assert.EndsWith("^FO5,6^GFB,8,8,2,\xAA\x80\x55\x40\xAA\x80\x55\x40~DGE:LOGO.GRF,8,2,AA805540AA805540"
                    + "^FO20,30^XGE:LOGO.GRF,2,2^XA^IDE:LOGO.GRF^FS^XZ", got);
            }
            File.Delete(png);
        }

        [Fact]
        public async Task reads_the_printer_status()
        {
            var (printer, zpl) = await Connected();
            using (printer)
            {
                // Got's result is the whole received text, so the exact match shows this query was
                // the only thing sent after Clear.
                Assert.Equal(C.STS_ZPL_NORMAL, await zpl.PrinterCheck());
                Assert.Equal(C.STS_ZPL_NORMAL, zpl.status());
                Assert.Equal("\u001Bf", Got(printer, "\u001Bf"));
            }
        }

        // Barcode field properties: joined with commas after ^BY and after the barcode type; none, none sent.
        [Theory]
        [InlineData(new[] { "2", "3.0", "10" }, "^BY2,3.0,10^FO1,2^BC2,3.0,10^FDX^FS")]
        [InlineData(new string[0], "^BY^FO1,2^BC^FDX^FS")]
        [InlineData(null, "^FO1,2^BC^FDX^FS")]
        public async Task Barcode_field_properties(string[] props, string expected)
        {
            var (printer, zpl) = await Connected();
            using (printer)
            {
                // The same list, or null, goes both to setBarcodeField and into the barcode
                // itself: null omits ^BY entirely, and an empty list still sends a bare ^BY.
                ArrayList list = props == null ? null : new ArrayList(props);
                zpl.setBarcodeField(list);
                zpl.printBarcode(C.BARCODE_Code128, list, 1, 2, "X");
                Assert.EndsWith(expected, Got(printer, "^FDX^FS"));
            }
        }

        // Image to graphic rows: a pixel darker than grey 128 is a set bit, leftmost first; each row
        // is padded to whole bytes. ^GF carries the rows as bytes, ~DG as hex text.
        [Theory]
        [InlineData(new[] { "########", "########", "##......", "..#....." }, 1, "FFFFC020")]
        [InlineData(new[] { "#########.", "........##", "#########.", "........##" }, 2, "FF8000C0FF8000C0")]
        [InlineData(new[] { "+-+-+-+-", "-+-+-+-+", "++++----", "--------" }, 1, "AA55F000")]
        public async Task Image_to_graphic_rows(string[] rows, int rowBytes, string hex)
        {
            // In the first case ######## gives FF twice, ##...... gives C0 and ..#..... gives 20.
            // In the third case + (127) is darker than 128 and sets a bit while - (128) does not,
            // so +-+-+-+- is AA.
            string png = Png(rows);
            byte[] bytes = Convert.FromHexString(hex);
            var (printer, zpl) = await Connected();
            using (printer)
            {
                Assert.Equal(0, await zpl.ZplDrawBitmapFileAsync(png, 0, 0));
                Assert.Equal(0, await zpl.downloadGraphic(png, "IMG"));
                // ^GFB carries the byte count twice and then the bytes per row, so the second case
                // sends ^GFB,8,8,2,.
                string n = bytes.Length + "," + bytes.Length + "," + rowBytes + ",";
                Assert.EndsWith("^FO0,0^GFB," + n + Encoding.Latin1.GetString(bytes)
                    + "~DGE:IMG.GRF," + bytes.Length + "," + rowBytes + "," + hex, Got(printer, hex));
            }
            File.Delete(png);
        }

        // A missing image file: the file-not-found code, nothing sent.
        [Fact]
        public async Task Missing_image_file_returns_file_not_found()
        {
            var (printer, zpl) = await Connected();
            using (printer)
            {
                // The high-level calls report C.ERROR_FileNotFoundException. BitmapToBytes and
                // downloadGraphicstoPrinter return 2 for an absolute path, a bare name and an
                // ms-appx URI alike.
                Assert.Equal(C.ERROR_FileNotFoundException, await zpl.PrintBitmap("/no/such.png", 0L, 0L));
                Assert.Equal(C.ERROR_FileNotFoundException, await zpl.downloadGraphic("/no/such.png", "X"));
                Assert.Equal(2, await zpl.BitmapToBytes("no-such.png", 0L, 0L));
                Assert.Equal(2, await zpl.BitmapToBytes("ms-appx:///no-such.png", 0L, 0L));
                Assert.Equal(2, await zpl.downloadGraphicstoPrinter("/no-such.png", "X"));
            }
        }
    }
}
