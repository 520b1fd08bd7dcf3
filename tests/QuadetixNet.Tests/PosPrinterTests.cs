/*
 * Tests POSPrinter.ESCPOSPrinter by opening it on a StandInPrinter and comparing the complete
 * received byte stream as hex. Open connects with OpenPort and then clears the device, so connect
 * traffic is excluded. Got waits until at least the expected number of bytes has arrived and then
 * requires equality, so each expected string lists every byte the test's calls send, in order. The
 * Bluetooth tests use QUADETIX_BT_PRINTERS and PortTests.LinkSlot1 in the same way as the
 * MobilePrinter tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Quadetix.Net;
using Quadetix.Stubs.Printer;

namespace QuadetixNet.Tests
{
    public class PosPrinterTests
    {
        // 24 x 10 PNG: the top 5 rows are black on the left half, the bottom 5 on the right half.
        const string Png = "iVBORw0KGgoAAAANSUhEUgAAABgAAAAKCAIAAAAhCwk/AAAAGklEQVR4nGNgIAL8JwIQY86IN2iIOntIGgQAZ4NmqOlnMCUAAAAASUVORK5CYII=";
        /// <summary>
        /// Five rows of FFF000 then five of 000FFF: 3 bytes (24 dots) a row for ten rows, matching
        /// the image's two halves.
        /// </summary>
        static readonly string Raster = string.Concat(Enumerable.Repeat("FFF000", 5).Concat(Enumerable.Repeat("000FFF", 5)));

        /// <summary>
        /// Spaces only group commands for reading and are removed before decoding.
        /// </summary>
        static byte[] Hex(string s) => Convert.FromHexString(s.Replace(" ", ""));

        static async Task<POSPrinter.ESCPOSPrinter> Open(StandInPrinter printer)
        {
            var pos = new POSPrinter.ESCPOSPrinter();
            Assert.Equal(0, await pos.OpenPort("127.0.0.1", printer.Port));
            // Clearing after OpenPort drops the connect traffic, so Got sees only what the test
            // sends.
            printer.Clear();
            return pos;
        }

        static void Got(StandInPrinter printer, string hex)
        {
            byte[] expected = Hex(hex);
            printer.WaitFor(r => r.Length >= expected.Length, 3000);
            // Compared as hex strings so that a mismatch shows readable bytes.
            Assert.Equal(Convert.ToHexString(expected), Convert.ToHexString(printer.Received));
        }

        [Fact]
        public async Task finds_connects_and_disconnects()
        {
            using var printer = new StandInPrinter();
            Environment.SetEnvironmentVariable("QUADETIX_BT_PRINTERS", "Pos|00:11:22:33:44:55|127.0.0.1:1");
            var pos = new POSPrinter.ESCPOSPrinter();
            Assert.Equal(1, await pos.SearchBluetooth());
            Assert.True(pos.IsSearchCompleted());
            Assert.Equal("Pos 00:11:22:33:44:55", pos.GetBluetoothName(1) + " " + pos.GetMacAddress(1));
            // An empty name with slot 1 takes the Bluetooth route from the listed entry and gets
            // 3. ConnectPrinter with an ip and port then connects normally.
            Assert.Equal(3, await pos.OpenPort("", 1));   // Bluetooth slot 1: the vendor address check
            Assert.Equal(0, await pos.ConnectPrinter("127.0.0.1", printer.Port));
            Assert.Equal(2, pos.IsConnected());
            Assert.Equal(0, await pos.DisconnectPrinter());
            Assert.Equal(0, pos.IsConnected());
        }

        [Fact]
        public async Task prints_text_and_a_QR_code()
        {
            using var printer = new StandInPrinter();
            var pos = await Open(printer);
            Assert.Equal(0, pos.PrintText("Hi", 7, 0x89, 0x11));
            Assert.Equal(0, pos.PrintQRCode("QR", 0, 6, 1, 1));
            // PrintText first sends a fixed reset run (ESC E 0, ESC - 0, ESC ! 0x46, GS B 0, ESC a
            // 0, ESC 3 0x3C), then its own settings and the text. In PrintQRCode's store block,
            // length 5 is 3 header bytes plus "QR".
            Got(printer, "1B4530 1B2D30 1B2146 1D4230 1B6130 1B333C 1B6131 1B2109 1B4501 1B2D31 1D2111 4869"
                + "1B6131 1D286B0300314306 1D286B0300314531 1D286B0500315030 5152 1D286B0300315130 0A");
        }

        [Fact]
        public async Task PrintNormal_with_an_unlisted_line_width_sends_each_text_once()
        {
            using var printer = new StandInPrinter();
            var pos = await Open(printer);
            // 40 is not among the widths the printer lists, yet each PrintNormal still sends its
            // spacing command and its text exactly once.
            pos.RecLineChars = 40;
            Assert.Equal(0, pos.PrintNormal("A\n"));
            Assert.Equal(0, pos.PrintNormal("B\n"));
            Got(printer, "1B333C 410A 1B333C 420A");
        }

        [Fact]
        public async Task cuts_the_paper_and_opens_the_drawer()
        {
            using var printer = new StandInPrinter();
            var pos = await Open(printer);
            Assert.Equal(0, pos.CutPaper(true));
            Assert.Equal(0, pos.CutPaper(false));
            Assert.Equal(0, pos.OpenDrawer(0, 100, 200));
            // CutPaper(true) sends ESC i and CutPaper(false) sends ESC m. OpenDrawer with pin 0
            // sends '0', and the times are halved: 100 and 200 become 0x32 and 0x64.
            Got(printer, "1B69 1B6D 1B7030 3264");
        }

        [Fact]
        public async Task prints_an_image_file_and_stored_images()
        {
            using var printer = new StandInPrinter();
            File.WriteAllBytes(Path.Combine(AppContext.BaseDirectory, "pos-test.png"), Convert.FromBase64String(Png).Concat(new byte[1000]).ToArray());
            var pos = await Open(printer);
            Assert.Equal(0, await pos.PrintBitmapFile("ms-appx:///pos-test.png", 1, 0));
            Assert.Equal(0, pos.PrintNVBitmap(1));
            Assert.Equal(0, pos.DownloadBitmapPrint(2));
            // Alignment 1 at widthSize 0 sends the image at its own 24 x 10 size: 3 bytes a row
            // (0300) and 10 rows (0A00), then the raster. Alignment returns to left after each
            // image. DownloadBitmapPrint(2) right-aligns and then sends GS / 0.
            Got(printer, "1B6131 1D763030 0300 0A00" + Raster + "1B6130 1C7001 48 1B6132 1D2F30 1B6130");
        }

        [Fact]
        public async Task reads_the_status_and_print_results()
        {
            using var printer = new StandInPrinter();
            var pos = await Open(printer);
            Assert.Equal(0, await pos.PrinterPOSCheck());
            Assert.Equal(0, pos.status());
            Assert.Equal(0, await pos.PrintResults());
            Assert.Equal(-1, await pos.Wait(-2));
            Assert.Equal(0, await pos.Wait(10));
            // The full stream must hold exactly these four requests in order, while Wait(-2) still
            // returns -1.
            Got(printer, "100402 100404 1D28480600303046464646 1D28480600303046464646");
        }

        [Fact]
        public async Task reads_a_magnetic_card()
        {
            using var printer = new StandInPrinter { CardTracks = new[] { "%B41^DOE?", ";41=25?", ";01=45?" } };
            var pos = await Open(printer);
            byte[] t1 = new byte[32], t2 = new byte[32], t3 = new byte[32];
            // ReadStatus(3) sends GS S M 1 '1' and then FS M with the track number 3. ReadTrack
            // then adds DLE EOT 7.
            Assert.Equal(0, await pos.ReadStatus(3));
            Assert.Equal(0, await pos.ReadTrack(t1, t2, t3));
            Assert.Equal(new[] { "%B41^DOE?", ";41=25?", ";01=45?" }, new[] { t1, t2, t3 }.Select(t => Encoding.ASCII.GetString(t).TrimEnd('\0')));
            Got(printer, "1D534D0131 1C4D03 100407");
        }

        [Fact]
        public async Task QueryPrinterStatus_fails_the_vendor_check_on_the_stand_in()
        {
            using var printer = new StandInPrinter();
            var pos = await Open(printer);
            // The check sends 9 bytes that start with FS ^ ? and end with 0. The StandInPrinter's
            // reply does not pass it, so the result is -1.
            Assert.Equal(-1, await pos.QueryPrinterStatus());
            byte[] sent = printer.Received;
            Assert.Equal(9, sent.Length);
            Assert.Equal("1C5E3F", Convert.ToHexString(sent, 0, 3));
            Assert.Equal(0, sent[8]);
        }

        [Theory]
        [InlineData(1, 100, 200, "1B7031 3264")]   // pin 1 and 5 are pin '1'
        [InlineData(5, 100, 50, "1B7031 3232")]    // on time above off time: both bytes on time
        [InlineData(2, 20, 40, "1B7030 0A14")]     // every other pin is '0'
        public async Task OpenDrawer_pin_and_time_rules(long pin, long on, long off, string expected)
        {
            using var printer = new StandInPrinter();
            var pos = await Open(printer);
            // Pins 1 and 5 send '1' and every other pin '0'. Times are halved, and when on is
            // above off both bytes use the on time: 100 and 50 give 0x32 0x32.
            pos.OpenDrawer(pin, on, off);
            Got(printer, expected);
        }

        [Theory]
        [InlineData(3, "1B6130 1D763030 0600 1400")]   // widthSize 3: double width and height
        [InlineData(12, "1B6130 1D763030 0200 0500")]  // above 3: scaled to that many dots wide
        public async Task PrintBitmapFile_sizes(long widthSize, string header)
        {
            using var printer = new StandInPrinter();
            File.WriteAllBytes(Path.Combine(AppContext.BaseDirectory, "pos-test.png"), Convert.FromBase64String(Png));
            var pos = await Open(printer);
            Assert.Equal(0, await pos.PrintBitmapFile("ms-appx:///pos-test.png", 0, widthSize));
            // Waits for the trailing ESC a 0 that ends the job, then checks only the header.
            printer.WaitFor(r => r.Length > 11 && r.Skip(r.Length - 3).SequenceEqual(Hex("1B6130")), 3000);
            Assert.StartsWith(header.Replace(" ", ""), Convert.ToHexString(printer.Received));
        }

        // A transparent background prints white: 8 x 1, left half transparent (colour 0), right half black.
        [Fact]
        public async Task PrintBitmapFile_prints_transparent_pixels_white()
        {
            var rgba = new byte[8 * 4];
            for (int i = 16; i < 32; i += 4) rgba[i + 3] = 255;
            using (var f = File.Create(Path.Combine(AppContext.BaseDirectory, "pos-clear.png")))
                new StbImageWriteSharp.ImageWriter().WritePng(rgba, 8, 1, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, f);
            using var printer = new StandInPrinter();
            var pos = await Open(printer);
            Assert.Equal(0, await pos.PrintBitmapFile("ms-appx:///pos-clear.png", 0, 0));
            // One byte and one row: 0x0F marks the opaque right half as dots.
            Got(printer, "1B6130 1D763030 0100 0100 0F 1B6130");
        }

        [Fact]
        public async Task PrintBitmapOptions_downloads_the_image_or_answers_2_without_a_file()
        {
            using var printer = new StandInPrinter();
            File.WriteAllBytes(Path.Combine(AppContext.BaseDirectory, "pos-test.png"), Convert.FromBase64String(Png));
            var pos = await Open(printer);
            // A missing file returns 2, and the exact stream below shows that it sent nothing.
            Assert.Equal(2, await pos.PrintBitmapOptions("/no-such.png", 0));
            // The 24 x 10 image in GS * form: 12 columns of F800 (top five rows dark), then 12 of
            // 07C0 (bottom five rows dark).
            Assert.Equal(0, await pos.PrintBitmapOptions("/pos-test.png", 0, 0));
            // GS * x = 3, y = 2 (x 8 dots): each column top-down in 2 bytes, then GS / prints it
            Got(printer, "1B6130 1D2A0302" + string.Concat(Enumerable.Repeat("F800", 12).Concat(Enumerable.Repeat("07C0", 12)))
                + "1B6130 1D2F30 1B6130");
        }

        [Fact]
        public async Task ReadCancel_ends_an_armed_read_with_no_card()
        {
            using var printer = new StandInPrinter();
            var pos = await Open(printer);
            Assert.Equal(0, await pos.ReadStatus(2));
            Assert.Equal(0, await pos.ReadCancel());
            // ReadStatus(2) selects track 2 with FS M 2. ReadCancel sends DLE EOT 5 and then DLE
            // EOT 7.
            Got(printer, "1D534D0131 1C4D02 100405 100407");
        }

        [Theory]
        [InlineData("00:11:22:33:44", false)]
        [InlineData("0011223344", true)]
        public async Task ConnectPrinter_answers_4_for_a_malformed_Bluetooth_address(string name, bool withPort)
        {
            var pos = new POSPrinter.ESCPOSPrinter();
            // A five-part address gets 4 with or without colons, and with or without the port
            // argument.
            Assert.Equal(4, withPort ? await pos.ConnectPrinter(name, 1) : await pos.ConnectPrinter(name));
        }

        [Fact]
        public async Task Bluetooth_selector_sends_through_the_Bluetooth_port_behind_the_vendor_check()
        {
            using var printer = new StandInPrinter();
            Environment.SetEnvironmentVariable("QUADETIX_BT_PRINTERS", "Pos|00:11:22:33:44:55|127.0.0.1:" + printer.Port);
            var pos = new POSPrinter.ESCPOSPrinter();
            Assert.Equal(3, await pos.OpenPort("", 1));   // selects Bluetooth, then the vendor check refuses
            BluetoothPort bt = await PortTests.LinkSlot1(printer);   // behind the check
            bt.SetPrinter(1);
            Assert.Equal(0, pos.PrintString("BT"));
            Assert.Equal(0, pos.CutPaper());
            // Waits for ESC m, the last byte of CutPaper()'s default cut, before checking the
            // tail.
            Assert.True(printer.WaitFor(r => r.Length >= 4 && r[^1] == 0x6D, 3000));
            Assert.EndsWith("BT\u001Bm", printer.ReceivedText);
            // IsConnected reports 2 here even though OpenPort returned 3.
            Assert.Equal(2, pos.IsConnected());
            bt.DisconnectBluetooth(1);
        }
    }
}
