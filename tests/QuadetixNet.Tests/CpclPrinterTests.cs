/*
 * Drives MobilePrinter.CPCLPrinter against a StandInPrinter over a loopback Wi-Fi connection and
 * asserts the exact CPCL text each call sends. A class fixture keeps one connected printer for
 * every test in the class. Each test calls Connected, which reconnects only when IsConnected does
 * not report 2 and always empties the device buffer, so each test's output starts from nothing.
 * Sees waits until at least the expected number of bytes has arrived, compares the whole buffer
 * and clears it again, so successive Sees calls in one test each check the next chunk of output.
 * The theories at the end pin down lookup rules: font tables, rotation, 2D barcode parameters,
 * media and bitmap alignment.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Quadetix.Net;
using Quadetix.Stubs.Printer;
using Windows.Storage;

namespace QuadetixNet.Tests
{
    // One stand-in printer and one CPCLPrinter connected over Wi-Fi for the whole class (the ports are singletons).
    public sealed class CpclFixture : IDisposable
    {
        /// <summary>
        /// Created once by xUnit's class fixture and shared by every test in CpclPrinterTests;
        /// Dispose tears both down.
        /// </summary>
        public readonly StandInPrinter Device = new StandInPrinter();
        public readonly MobilePrinter.CPCLPrinter Printer = new MobilePrinter.CPCLPrinter();

        /// <summary>
        /// When IsConnected reports anything but 2, it clears the device, connects to loopback at
        /// the device's port and expects 0. It then waits up to 3 s for five "bluetooth.address"
        /// queries to arrive. Without that wait, late connect-check traffic would land in the
        /// test's buffer and break the exact comparison in Sees.
        /// </summary>
        public async Task<MobilePrinter.CPCLPrinter> Connected()
        {
            if (Printer.IsConnected() != 2)
            {
                Device.Clear();
                Assert.Equal(0, await Printer.ConnectPrinter("127.0.0.1", Device.Port));
                // the connect check's status queries go out without waiting: let them arrive first
                Assert.True(Device.WaitFor(r => Count(r, "bluetooth.address") == 5, 3000));
            }
            // Runs whether or not a reconnect happened, so every test starts with an empty receive
            // buffer.
            Device.Clear();
            return Printer;
        }

        // Waits for exactly this text to arrive (since Clear) and asserts it.
        public void Sees(string text)
        {
            // The wait's result is ignored. On a timeout, Equal fails and shows the partial text.
            // Any extra bytes that arrive before the check also fail Equal, which is what makes
            // the comparison exact.
            Device.WaitFor(r => r.Length >= text.Length, 3000);
            Assert.Equal(text, Device.ReceivedText);
            Device.Clear();
        }

        /// <summary>
        /// Counts non-overlapping occurrences by how much the Latin-1 text shrinks when s is
        /// removed, divided by s's length. For example, "xabyab" with s = "ab" shrinks from 6 to 2
        /// characters, giving (6 - 2) / 2 = 2. Latin-1 maps each byte to one char, so this counts
        /// raw byte sequences.
        /// </summary>
        static int Count(byte[] r, string s) => (Encoding.Latin1.GetString(r).Length - Encoding.Latin1.GetString(r).Replace(s, "").Length) / s.Length;

        /// <summary>
        /// xUnit calls this once, after the last test in the class.
        /// </summary>
        public void Dispose()
        {
            WiFiPort.getInstance().DisconnectWiFi();
            Device.Dispose();
        }
    }

    public class CpclPrinterTests : IClassFixture<CpclFixture>
    {
        readonly CpclFixture fx;
        /// <summary>
        /// xUnit passes the same CpclFixture instance to every test's constructor.
        /// </summary>
        public CpclPrinterTests(CpclFixture fx) { this.fx = fx; }

        // 9 x 3 pixels, grey PNG: row 0 dark at x 0 and 8, row 1 dark at x 1-3, row 2 white -> raster 80 80 / 70 00 / 00 00
        static readonly byte[] Png = Convert.FromHexString("89504E470D0A1A0A0000000D494844520000000900000003080000000064617AAA000000164944415478DA6360F80F010C0C4004E1C084FEFF07002EFD15EB3B8B44DD0000000049454E44AE426082");
        /// <summary>
        /// The CG payload that both bitmap tests and the alignment theory expect after the
        /// coordinates, compared as Latin-1 characters and ending in a newline.
        /// </summary>
        const string Raster = "\x80\x80\x70\x00\x00\x00\n";

        [Fact]
        public async Task connects_over_WiFi_checks_the_printer_and_disconnects()
        {
            // Uses its own CPCLPrinter instead of the fixture's. If this disconnect also drops the
            // shared port, the next Connected call sees IsConnected != 2 and reconnects.
            var p = new MobilePrinter.CPCLPrinter();
            Assert.Equal(0, await p.ConnectPrinter("127.0.0.1", fx.Device.Port));
            // Waits for the connect check's ID query to reach the device before asserting the
            // connected state.
            Assert.True(fx.Device.WaitFor(r => Encoding.Latin1.GetString(r).Contains("TELRADOR_ID_Check_"), 2000));
            Assert.Equal(2, p.IsConnected());
            Assert.Equal(0, await p.DisconnectPrinter());
            Assert.Equal(0, p.IsConnected());
        }

        [Fact]
        public async Task composes_and_prints_a_label()
        {
            var p = await fx.Connected();
            // Every builder call's command is expected in call order in the single Sees below.
            // SetForm's five arguments appear in its header line in the same order.
            p.SetForm(0, 200, 200, 400, 1);
            p.SetMedia(0);
            // The last argument becomes a separate COUNT line after the text command.
            p.PrintText(0, 4, 0, 10, 20, "Hello", 2);
            p.SetMagnify(2, 3);
            // ResetMagnify sends SETMAG 0 0 as a new command rather than withdrawing the earlier
            // one.
            p.ResetMagnify();
            p.SetConcat(1, 5, 6);
            p.ConcatText(7, 0, 2, "ab");
            p.ResetConcat();
            p.SetMultiLine(30);
            p.MultiLineText(0, 7, 0, 10, 110);
            p.MultiLineData("line");
            p.ResetMultiLine();
            p.PrintBox(1, 2, 3, 4, 5);
            p.PrintLine(6, 7, 8, 9, 1);
            p.InverseLine(1, 1, 9, 1, 20);
            p.PrintForm();
            fx.Sees("! 0 200 200 400 1\nLABEL\nGAP-SENSE\nT 4 0 10 20 Hello\nCOUNT 2\nSETMAG 2 3\nSETMAG 0 0\nVCONCAT 5 6\nCONCAT 7 0 2 ab\nENDCONCAT\n"
                + "ML 30\nT 7 0 10 110\nline\nENDML\nBOX 1 2 3 4 5\nLINE 6 7 8 9 1\nINVERSE-LINE 1 1 9 1 20\nFORM\nPRINT\n");
        }

        [Fact]
        public async Task prints_1D_and_2D_barcodes()
        {
            var p = await fx.Connected();
            // SetBarcode's setting covers one barcode only: PrintBarCode follows its B line with
            // BARCODE-TEXT OFF.
            p.SetBarcode(7, 0, 5);
            Assert.Equal(0, p.PrintBarCode(0, "128", 1, 1, 50, 10, 200, "12345", 1));
            // The QR arguments are reordered in the output: 6 becomes VER, 3 becomes ECL, 4
            // becomes MS and 1 becomes MSK. The data goes on its own line, closed by ENDQRCODE.
            Assert.Equal(0, p.Print2DBarCode(0, "QRCODE", 10, 280, 4, 6, 3, 1, "qr"));
            fx.Sees("BARCODE-TEXT 7 0 5\nB 128 1 1 50 10 200 12345\nBARCODE-TEXT OFF\nB QRCODE 10 280 VER 6 ECL 3 MS 4 MSK 1\nqr\nENDQRCODE\n");
        }

        [Fact]
        public async Task prints_images_as_CG_raster()
        {
            var p = await fx.Connected();
            // The appended zero bytes change only the file length, not the decoded image, so the
            // expected raster is the same as for the unpadded PNG.
            File.WriteAllBytes(Path.Combine(AppContext.BaseDirectory, "cpcl9x2.png"), Png.Concat(new byte[200]).ToArray()); // file > 9 x 3 x 4 bytes
            // The CG width 2 is bytes per row: 9 pixels need two 8-dot bytes. With alignment 1 and
            // a 384-dot page, x = (384 - 16) / 2 = 184, treating the image as 16 dots wide.
            Assert.Equal(0, await p.PrintBitmap("ms-appx:///cpcl9x2.png", 0, 30, 1));
            fx.Sees("CG 2 3 184 30 " + Raster);
            // SetBitmap takes a StorageFile and explicit coordinates, which appear unchanged in
            // the CG header.
            Assert.Equal(0, await p.SetBitmap(await StorageFile.GetFileFromPathAsync(Path.Combine(AppContext.BaseDirectory, "cpcl9x2.png")), 7, 8));
            fx.Sees("CG 2 3 7 8 " + Raster);
            // A PCX image is referenced by name after the !< prefix; no image data is sent.
            p.PrintPCXImage("LOGO.PCX", 10, 20);
            fx.Sees("PCX 10 20 !<LOGO.PCX\n");
        }

        [Fact]
        public async Task prints_a_stored_image_as_hex_graphics()
        {
            var p = await fx.Connected();
            File.WriteAllBytes(Path.Combine(AppContext.BaseDirectory, "cpcl9x3.png"), Png);
            // This overload sends the image as hex text. Only the tail is checked: the raster
            // bytes as hex digits, then a newline.
            Assert.Equal(0, await p.PrintBitmap(0L, "ms-appx:///cpcl9x3.png", 5, 6));
            // Waits for a trailing newline rather than a byte count, because the header before the
            // hex digits is not asserted.
            Assert.True(fx.Device.WaitFor(r => Encoding.Latin1.GetString(r).EndsWith("\n"), 3000));
            Assert.EndsWith("808070000000\n", fx.Device.ReceivedText);
        }

        [Fact]
        public async Task reads_the_status()
        {
            var p = await fx.Connected();
            Assert.Equal(0, await p.GetStatus());
            fx.Sees("\x1B\x66");
            // The two getvar queries end in CRLF, unlike the LF-terminated label commands, and the
            // second one is prefixed with ~e.
            Assert.Equal(0, await p.PrinterCheck());
            fx.Sees("! U1 getvar \"interface.network.active.link_local_ip\"\r\n~e! U1 getvar \"bluetooth.address\"\r\n");
        }

        [Fact]
        public async Task reads_a_card_and_cancels_a_read()
        {
            var p = await fx.Connected();
            // Both calls send before anything is checked; their bytes are compared together in the
            // next Sees.
            Assert.Equal(0, await p.SelectTrack(2));
            Assert.Equal(0, await p.ReadCancel());
            fx.Sees("~MSRRD2\x10\x04\x05\x10\x04\x07");
            // Four 32-byte track buffers. The reads fill them with ASCII, and the zero bytes left
            // over are stripped by TrimEnd('\0').
            var t = Enumerable.Range(0, 4).Select(i => new byte[32]).ToArray();
            try
            {
                // The finally resets CardTracks so later tests on the shared device get no card
                // data.
                fx.Device.CardTracks = new[] { "%A1?", ";22?", ";333?" };
                await p.SelectTrack(3);
                // WaitAsync bounds the read at 5 s, so a missing reply fails the test instead of
                // hanging it.
                Assert.Equal(0, await p.ReadTrack2_3(t[0], t[1], t[2]).WaitAsync(TimeSpan.FromSeconds(5)));
                Assert.Equal(new[] { "%A1?", ";22?", ";333?" }, t.Take(3).Select(b => Encoding.ASCII.GetString(b).TrimEnd('\0')));
                fx.Device.CardTracks = new[] { "1", "2", "3", "4" };
                Assert.Equal(0, await p.ReadTrack(t[0], t[1], t[2], t[3]));
                Assert.Equal(0, await p.ReadTrack1_2_3_4(t[0], t[1], t[2], t[3]).WaitAsync(TimeSpan.FromSeconds(5)));
                Assert.Equal("4", Encoding.ASCII.GetString(t[3]).TrimEnd('\0'));
                // Everything sent by SelectTrack(3) and the three reads since the earlier Sees
                // must equal exactly this text.
                fx.Sees("~MSRRD3\x10\x04\x07~MSRRD\x10\x04\x07");
            }
            finally { fx.Device.CardTracks = null; }
        }

        [Fact]
        public void measures_device_font_text()
        {
            // No connection is made: the measurement comes from tables alone.
            var p = new MobilePrinter.CPCLPrinter();
            Assert.Equal(47, p.GetDevFontHeight(4, 2));
            Assert.Equal(66, p.GetDevFontWidth(5, 2, "AB"));
        }

        // Rules the jobs rest on

        [Theory]
        [InlineData(0, 0, "ABC", 9, 24)]      // font 0: fixed pitch per size
        [InlineData(0, 6, "ABC", 36, 96)]
        [InlineData(1, 0, "A", 48, 26)]       // font 1: proportional, 'A' = table index 33
        [InlineData(2, 1, "ABC", 24, 60)]
        [InlineData(4, 1, "A", 94, 30)]       // font 4: proportional, ratio 1 for sizes 0-1
        [InlineData(4, 2, "A", 47, 60)]       //   and 2 from size 2
        [InlineData(4, 1, "\u00E9", 94, 23)]  //   one code-page byte a character: 'é' = 0xE9
        [InlineData(4, 7, "A", 450, 0)]       //   size 7 has a height but no width ratio
        [InlineData(6, 0, "ABC", 27, 84)]
        [InlineData(7, 1, "ABC", 48, 36)]
        [InlineData(3, 0, "A", 0, 0)]         // no table for font 3
        [InlineData(5, 4, "A", 0, 0)]         // size outside the table
        public void Device_font_size_tables(long font, long size, string data, long height, long width)
        {
            // Height depends only on font and size. Width sums a width for each character of data,
            // e.g. font 0 size 0 gives 8 per character, so "ABC" is 24. A result of 0 means no
            // table entry, for an unknown font and for a size outside the table alike.
            var p = new MobilePrinter.CPCLPrinter();
            Assert.Equal(height, p.GetDevFontHeight(font, size));
            Assert.Equal(width, p.GetDevFontWidth(font, size, data));
        }

        [Theory]
        [InlineData(0, "T", "B")]
        [InlineData(1, "T90", "VB")]
        [InlineData(90, "T90", "VB")]
        [InlineData(2, "T180", "B")]
        [InlineData(180, "T180", "B")]
        [InlineData(270, "T270", "B")]
        [InlineData(45, "T", "B")]
        public async Task Rotation_picks_the_text_and_barcode_command(long rotation, string text, string barcode)
        {
            // Rotations 1 and 90 select the 90-degree forms, and 2 and 180 the 180-degree form.
            // Any other unlisted value, such as 45, prints unrotated. Barcodes only have B and VB,
            // so 180 and 270 still print as B.
            var p = await fx.Connected();
            p.PrintText(rotation, 4, 0, 1, 2, "x", 1);
            p.PrintBarCode(rotation, "39", 1, 1, 50, 1, 2, "9", 0);
            fx.Sees(text + " 4 0 1 2 x\n" + barcode + " 39 1 1 50 1 2 9\nBARCODE-TEXT OFF\n");
        }

        [Theory]
        [InlineData("PDF-417", "5 XD 2 YD 6 C 3 S 1\nd\nENDPDF\n")]          // out-of-range values fall back
        [InlineData("QRCODE", "5 VER 0 ECL 1 MS 4 MSK 8\nd\nENDQRCODE\n")]
        [InlineData("DATAMATRIX", "5 ECC 0 CS 4\nd\nENDDATAMATRIX\n")]
        [InlineData("MAXICODE", "5\nd\nENDMAXICODE\n")]
        [InlineData("AZTEC", "d\n")]                                        // unknown name: no parameters, no end
        public async Task Two_D_barcode_name_picks_parameters_and_end_command(string type, string rest)
        {
            // Rotation 1 gives VB. The four numbers after the position map to each symbology's
            // keywords, and out-of-range values are replaced. For QRCODE, 0 becomes MS 4, 41
            // becomes VER 0, 45 becomes ECL 1 and 9 becomes MSK 8. For an unknown name, even the y
            // coordinate is left out.
            var p = await fx.Connected();
            p.Print2DBarCode(1, type, 4, 5, 0, 41, 45, 9, "d");
            fx.Sees("VB " + type + " 4 " + rest);
        }

        [Theory]
        [InlineData(0, "LABEL\nGAP-SENSE\nFORM\nPRINT\n")]
        [InlineData(1, "LABEL\nBAR-SENSE\nFORM\nPRINT\n")]
        [InlineData(2, "JOURNAL\nPRINT\n")]
        [InlineData(9, "LABEL\nGAP-SENSE\nFORM\nPRINT\n")]
        public async Task Media_decides_whether_PrintForm_feeds_to_the_form(long media, string text)
        {
            // Media 1 selects BAR-SENSE, and 2 selects JOURNAL, after which PrintForm skips FORM.
            // Any other value, such as 9, behaves like 0.
            var p = await fx.Connected();
            p.SetMedia(media);
            p.PrintForm();
            fx.Sees(text);
        }

        [Theory]
        [InlineData(0, 384, 0)]
        [InlineData(2, 384, 368)]
        [InlineData(1, 8, 0)]      // wider than the page: always at x 0
        public async Task Bitmap_alignment_picks_x(long alignment, long pageWidth, long x)
        {
            // The page width is set before the image and restored to 384 after it, and both
            // commands appear in the output. Right alignment on 384 dots gives 384 - 16 = 368 for
            // the 16-dot (2-byte) image.
            var p = await fx.Connected();
            File.WriteAllBytes(Path.Combine(AppContext.BaseDirectory, "cpcl9x2.png"), Png);
            p.SetPageWidth(pageWidth);
            await p.PrintBitmap("ms-appx:///cpcl9x2.png", 0, 30, alignment);
            p.SetPageWidth(384);
            fx.Sees("PAGE-WIDTH " + pageWidth + "\nCG 2 3 " + x + " 30 " + Raster + "PAGE-WIDTH 384\n");
        }

        [Theory]
        [InlineData("00:11:22:33:44:55", 3)]   // vendor address check: the stand-in device is refused
        [InlineData("001122334455", 3)]
        [InlineData("00:11:22", 4)]            // address of the wrong length
        [InlineData("0011223344", 4)]
        public async Task Bluetooth_connect_results(string address, int expected)
        {
            // A fresh printer is used, so the fixture's Wi-Fi connection is not involved. Both
            // address spellings, with and without colons, get 3.
            Assert.Equal(expected, await new MobilePrinter.CPCLPrinter().ConnectPrinter(address));
        }
    }
}
