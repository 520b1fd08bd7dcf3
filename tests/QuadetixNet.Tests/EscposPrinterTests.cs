/*
 * Exercises MobilePrinter.ESCPOSPrinter against a StandInPrinter, matching the ESC/POS bytes it
 * receives against expected Latin-1 strings. Each test builds its own device and printer through
 * Connected, which connects with a single "ip:port" string, and disposes the device at the end.
 * Sent only requires the expected bytes to appear somewhere in the stream, so connect and status
 * traffic around them is tolerated; one test compares the whole stream instead. The Bluetooth
 * tests set QUADETIX_BT_PRINTERS and search, then see ConnectPrinter return 3. They then link slot
 * 1 to the device with PortTests.LinkSlot1, so later jobs travel over that port. Png writes images
 * with StbImageWriteSharp so their pixels are known exactly.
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
    // MobilePrinter.ESCPOSPrinter jobs against the in-process stand-in printer.
    public class EscposPrinterTests
    {
        /// <summary>
        /// Latin-1 maps bytes 0-255 one to one onto chars, so byte sequences can be written and
        /// searched as strings.
        /// </summary>
        static readonly Encoding Latin1 = Encoding.Latin1;

        // A printer connected over Wi-Fi by "ip:port" (no status request is left unanswered).
        static async Task<(StandInPrinter, MobilePrinter.ESCPOSPrinter)> Connected()
        {
            var printer = new StandInPrinter();
            var p = new MobilePrinter.ESCPOSPrinter();
            Assert.Equal(0, await p.ConnectPrinter("127.0.0.1:" + printer.Port));
            return (printer, p);
        }

        /// <summary>
        /// A substring search: neither the position nor the surrounding bytes are checked.
        /// </summary>
        static bool Has(byte[] all, string part) => Latin1.GetString(all).Contains(part);

        /// <summary>
        /// On a timeout the message gives the missing bytes as hex, since most of them are control
        /// codes.
        /// </summary>
        static void Sent(StandInPrinter printer, string part) =>
            Assert.True(printer.WaitFor(r => Has(r, part), 3000), "not sent: " + BitConverter.ToString(Latin1.GetBytes(part)));

        // A PNG w x h, black where dark(x, y), white elsewhere.
        static void Png(string path, int w, int h, Func<int, int, bool> dark)
        {
            // RGBA at 4 bytes a pixel, row by row: pixel i is at x = i % w, y = i / w. For
            // example, with w 200, i 450 is x 50, y 2. Alpha is 255 everywhere, so every pixel is
            // opaque.
            var rgba = new byte[w * h * 4];
            for (int i = 0; i < w * h; i++)
            {
                byte v = dark(i % w, i / w) ? (byte)0 : (byte)255;
                rgba[i * 4] = rgba[i * 4 + 1] = rgba[i * 4 + 2] = v;
                rgba[i * 4 + 3] = 255;
            }
            using var f = File.Create(path);
            new StbImageWriteSharp.ImageWriter().WritePng(rgba, w, h, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, f);
        }

        [Fact]
        public async Task lists_paired_printers_and_the_vendor_check_refuses_them_with_3()
        {
            // One paired entry: a name, an address and an endpoint separated by |. Both search
            // APIs below read it.
            Environment.SetEnvironmentVariable("QUADETIX_BT_PRINTERS", "Receipt|00:11:22:33:44:55|127.0.0.1:1");
            var p = new MobilePrinter.ESCPOSPrinter();
            // SearchBluetooth returns the number found, and the list is indexed from 1.
            Assert.Equal(1, await p.SearchBluetooth());
            Assert.True(p.IsSearchCompleted());
            Assert.Equal("Receipt 00:11:22:33:44:55", p.GetBluetoothName(1) + " " + p.GetMacAddress(1));
            var paired = new Xamarin.Quadetix.UwpSDK.BluetoothPairedInfo();  // 005's list of the same printers
            Assert.Equal(1, await paired.SearchBluetooth());
            Assert.Equal("Receipt 00:11:22:33:44:55", paired.GetBluetoothName(1) + " " + paired.GetMacAddress(1));
            // Connecting by address, and by name plus slot, both return 3.
            Assert.Equal(3, await p.ConnectPrinter("00:11:22:33:44:55"));
            Assert.Equal(3, await p.ConnectPrinter("Receipt", 1));
        }

        [Fact]
        public async Task behind_the_vendor_check_text_and_status_go_over_the_Bluetooth_slot()
        {
            Environment.SetEnvironmentVariable("QUADETIX_BT_PRINTERS", "Receipt|00:11:22:33:44:55|127.0.0.1:1");
            using var printer = new StandInPrinter();
            var p = new MobilePrinter.ESCPOSPrinter();
            await p.SearchBluetooth();
            Assert.Equal(3, await p.ConnectPrinter("00:11:22:33:44:55"));  // Bluetooth chosen, check refused
            // LinkSlot1 connects the Bluetooth port's slot 1 to the device, and SetPrinter(1)
            // selects it. After that the printer's jobs reach the device even though its own
            // connect returned 3.
            BluetoothPort bt = await PortTests.LinkSlot1(printer);
            bt.SetPrinter(1);
            p.PrintString("over BT");
            // On this path the text arrives after two zero bytes, so the match includes them.
            Sent(printer, "\0\0over BT");
            Assert.Equal(0, await p.PrinterCheck());
            Assert.Equal(0, p.status());
            bt.DisconnectBluetooth();
        }

        [Fact]
        public async Task connects_by_ip_and_port_with_the_status_check_and_disconnects()
        {
            using var printer = new StandInPrinter();
            var p = new MobilePrinter.ESCPOSPrinter();
            // Passing the ip and port separately also connects. A successful connect sends GS a
            // 0xFF, which the check below waits for.
            Assert.Equal(0, await p.ConnectPrinter("127.0.0.1", printer.Port));
            Assert.Equal(2, p.IsConnected());
            Sent(printer, "\x1D\x61\xFF");
            Assert.Equal(0, await p.DisconnectPrinter());
            Assert.Equal(0, p.IsConnected());
        }

        [Fact]
        public async Task prints_text_with_alignment_attributes_and_size()
        {
            var (printer, p) = await Connected();
            using (printer)
            {
                // Code page 1252 sends é as the single byte 0xE9, which matches the Latin-1
                // expected string.
                Assert.Equal(0, p.setCharacterSet(1252));
                // Alignment 2 becomes ESC a '2' and attribute 8 gives ESC ! 8 with ESC E 1.
                // Underline is set off, and size 0x11 is sent through GS !, all before the text.
                Assert.Equal(0, p.PrintText("Caf\u00e9", 2, 8, 0x11));
                Sent(printer, "\x1B\x61\x32\x1B\x21\x08\x1B\x45\x01\x1B\x2D\x30\x1D\x21\x11" + "Caf\u00e9");
            }
        }

        [Fact]
        public async Task prints_a_barcode_with_GS_k()
        {
            var (printer, p) = await Connected();
            using (printer)
            {
                // Symbology 104 becomes GS k 0x43, and height 80 is sent as GS h 0x51 (80 + 1).
                // The fifth argument becomes ESC a '1' and the sixth GS H '2'. The length byte
                // 0x0D counts the 13 data characters.
                Assert.Equal(0, p.PrintBarCode("4006381333931", 104, 80, 2, 1, 2));
                Sent(printer, "\x1Dh\x51");
                Sent(printer, "\x1B\x61\x31\x1DH2\x1Dk\x43\x0D" + "4006381333931");
            }
        }

        [Fact]
        public async Task prints_QR_and_PDF417_codes()
        {
            var (printer, p) = await Connected();
            using (printer)
            {
                p.PrintQRCode("QR1", 0, 4, 1, 1);
                p.PrintPDF417("P", 0, 3, 2, 0);
                // Each symbol is built from GS ( k blocks with a little-endian length. The QR
                // store block carries 6 bytes: 3 header bytes plus "QR1". A newline follows the QR
                // print but not the PDF417 print.
                Sent(printer, "\x1D(k\x03\x00\x31\x43\x04\x1D(k\x03\x00\x31\x45\x31\x1D(k\x06\x00\x31\x50\x30QR1\x1D(k\x03\x00\x31\x51\x30\n");
                Sent(printer, "\x1D(k\x03\x00\x30\x41\x03\x1D(k\x03\x00\x30\x43\x02\x1D(k\x04\x00\x30\x50\x30P\x1D(k\x03\x00\x30\x51\x30");
            }
        }

        [Fact]
        public async Task prints_an_image_file_as_GS_v_0_raster_of_its_dots()
        {
            // 200x100, dark top-left 50x50: at widthSize 2, 192x96 dots (24 bytes a row, mode 1), dark top-left 48x48.
            Png(Path.Combine(ApplicationData.Current.LocalFolder.Path, "e7.png"), 200, 100, (x, y) => x < 50 && y < 50);
            var (printer, p) = await Connected();
            using (printer)
            {
                Assert.Equal(0, await p.PrintBitmapFile("e7.png", 1, 2));
                // ESC a '1' centres the image. GS v 0 mode 1 then gives 0x18 = 24 bytes a row and
                // 0x60 = 96 rows, both little-endian.
                string head = "\x1B\x61\x31\x1Dv0\x01\x18\x00\x60\x00";
                // Waits until all 24 x 96 = 2304 data bytes after the header have arrived, not
                // just the header.
                Assert.True(printer.WaitFor(r => Has(r, head) && r.Length >= Latin1.GetString(r).IndexOf(head, StringComparison.Ordinal) + head.Length + 24 * 96, 3000));
                byte[] all = printer.Received;
                int at = Latin1.GetString(all).IndexOf(head, StringComparison.Ordinal) + head.Length;
                // Rows below 46 must be fully dark in bytes 0-5 (48 dark dots are 6 bytes). Rows
                // above 49 and bytes above 6 must be white. Rows 46-49 and byte 6 are not checked.
                for (int i = 0; i < 24 * 96; i++)
                    if (i / 24 < 46 && i % 24 < 6) Assert.Equal(0xFF, all[at + i]);
                    else if (i / 24 > 49 || i % 24 > 6) Assert.Equal(0, all[at + i]);
                Assert.Equal(0, p.PrintNVBitmap(1));
                Sent(printer, "\x1Cp\x01H");
            }
        }

        // PrintBitmapFile: a dot where (255-R)+(255-G)+(255-B) reaches brightness; no dot gives -205, an unknown alignment -200.
        [Fact]
        public async Task PrintBitmapFile_brightness_rule_and_error_codes()
        {
            Png(Path.Combine(ApplicationData.Current.LocalFolder.Path, "black.png"), 16, 8, (x, y) => true);
            var (printer, p) = await Connected();
            using (printer)
            {
                // A black pixel scores (255 - 0) x 3 = 765. Brightness 766 is never reached, so no
                // dot is set and -205 comes back; 765 is reached.
                Assert.Equal(-205, await p.PrintBitmapFile("black.png", 0, 1, 766));
                // Alignment 3 is rejected with -200.
                Assert.Equal(-200, await p.PrintBitmapFile("black.png", 3, 1, 765));
                Assert.Equal(0, await p.PrintBitmapFile("black.png", 0, 1, 765));
                // The 16 x 8 image at widthSize 1 prints 384 x 192 dots: 48 bytes a row (0x30) and
                // 192 rows (0xC0), all 0xFF.
                Sent(printer, "\x1B\x61\x30\x1Dv0\x00\x30\x00\xC0\x00" + new string('\xFF', 48 * 192));
            }
        }

        [Fact]
        public async Task page_mode_area_and_positions()
        {
            var (printer, p) = await Connected();
            using (printer)
            {
                // The expected run is one contiguous sequence from the first GS P through the
                // final GS P 0 0, so the calls must produce exactly these bytes with nothing in
                // between.
                p.SetPageMode(true);
                p.SetPrintDirection(1);
                p.SetPrintingArea(50);
                p.SetAbsoluteVertical(10);
                p.SetRelativeVertical(5);
                p.SetPageMode(false);
                Sent(printer, "\x1DP\xCB\xCB\x1BL\x1BT1\x1BW\0\0\0\0\x80\x01\x8F\x01\x1D$\x4F\0\x1D\\\x27\0\x1B\x0C\x1BS\x1DP\0\0");
            }
        }

        [Fact]
        public async Task RecLineWidth_other_than_384_576_832_sends_GS_W_with_that_width()
        {
            var (printer, p) = await Connected();
            using (printer)
            {
                // Setting the property sends GS W with the width little-endian: 512 = 0x0200 goes
                // out as 00 02.
                p.RecLineWidth = 512;
                Sent(printer, "\x1DW\0\x02");

                // Set while a print holds the lock, it waits its turn and lets no queued status check past the print.
                var print = p.Print(1500);
                var check = p.PrinterCheck();
                var set = Task.Run(() => p.RecLineWidth = 576);
                // 700 ms in, the check must still be pending behind the print.
                await Task.Delay(700);
                Assert.False(check.IsCompleted);
                Assert.Equal(0, await print);
                await set;
                Assert.Equal(0, await check);
            }
        }

        [Fact]
        public async Task reads_the_printer_status_and_print_results()
        {
            var (printer, p) = await Connected();
            using (printer)
            {
                Assert.Equal(0, await p.PrinterCheck());
                Assert.Equal(0, p.status());
                // A negative wait returns -1.
                Assert.Equal(-1, await p.Print(-2));
                Assert.Equal(0, await p.PrintResults(10));
                Assert.Equal(0, p.status());
                // The complete received stream is compared, so any extra byte fails the test, and
                // the failure message shows what actually arrived.
                Assert.True(printer.WaitFor(r => Latin1.GetString(r) == "\x10\x04\x05\x1D(H\x06\x00\x30\x30\x46\x46\x46\x46", 3000), printer.ReceivedText);
            }
        }

        [Fact]
        public async Task arms_the_card_reader_and_reads_three_tracks()
        {
            var (printer, p) = await Connected();
            using (printer)
            {
                printer.CardTracks = new[] { "%B4111^DOE/J^2512?", ";4111=2512?", ";0123=4567?" };
                // PrintTest(0x37) arms the reader, and its FS M 0x37 starts the run checked below.
                Assert.Equal(0, await p.PrintTest(0x37));
                byte[] t1 = new byte[64], t2 = new byte[64], t3 = new byte[64];
                // Each 64-byte buffer receives one track; the unused bytes stay zero and are
                // trimmed before comparing.
                Assert.Equal(0, await p.ReadTrack(t1, t2, t3));
                Assert.Equal(new[] { "%B4111^DOE/J^2512?", ";4111=2512?", ";0123=4567?" },
                    new[] { t1, t2, t3 }.Select(t => Latin1.GetString(t).TrimEnd('\0')));
                Assert.Equal(0, await p.ReadCancel());
                Sent(printer, "\x1C\x4D\x37\x10\x04\x07\x10\x04\x05\x10\x04\x07");
            }
        }

        [Fact]
        public async Task behind_the_vendor_check_a_shorter_second_card_keeps_nothing_of_the_first()
        {
            Environment.SetEnvironmentVariable("QUADETIX_BT_PRINTERS", "Receipt|00:11:22:33:44:55|127.0.0.1:1");
            using var printer = new StandInPrinter();
            var p = new MobilePrinter.ESCPOSPrinter();
            await p.SearchBluetooth();
            Assert.Equal(3, await p.ConnectPrinter("00:11:22:33:44:55"));  // Bluetooth chosen, check refused
            BluetoothPort bt = await PortTests.LinkSlot1(printer);
            bt.SetPrinter(1);
            byte[] t1 = new byte[64], t2 = new byte[64], t3 = new byte[64];
            // The same buffers are reused for a shorter second card. Matching after trimming zeros
            // shows that no tail of the first card's longer tracks remains.
            foreach (var card in new[] { new[] { "%B4111^DOE/J^2512?", ";4111=2512?", ";0123=4567?" }, new[] { "%A1?", ";22?", ";3?" } })
            {
                printer.CardTracks = card;
                Assert.Equal(0, await p.PrintTest(0x37));
                Assert.Equal(0, await p.ReadTrack(t1, t2, t3));
                Assert.Equal(card, new[] { t1, t2, t3 }.Select(t => Latin1.GetString(t).TrimEnd('\0')));
            }
            bt.DisconnectBluetooth();
        }

        // PrintNormal: escape-bar markup becomes ESC/POS commands.
        [Theory]
        [InlineData("\x1B|cAmid\n", "\x1B\x61\x31mid")]
        [InlineData("\x1B|bCbold\x1B|N", "\x1B\x45\x31" + "bold\x1B\x45\x30\x1B\x2D\x30\x1B!@")]
        [InlineData("\x1B|rAright", "\x1B\x61\x32right")]
        [InlineData("\x1B|12lFend\x1B", "\n\n\n\n\n\n\n\n\n\n\n\nend\x1B")]   // a two-digit feed count, a trailing ESC
        public async Task PrintNormal_markup(string data, string sent)
        {
            var (printer, p) = await Connected();
            using (printer)
            {
                // Markup is ESC | with an optional number and a code. cA centres, rA right-aligns,
                // bC sets bold, N resets, and a number before lF feeds that many lines. A trailing
                // ESC with no | passes through unchanged.
                p.PrintNormal(data);
                // Every PrintNormal output starts with ESC 3 0x3C before the converted text.
                Sent(printer, "\x1B\x33\x3C" + sent);
            }
        }

        // PrintBarCode: symbology picks GS k m; the height goes out as GS h (height + 1, at most 255).
        [Theory]
        [InlineData(101, 300, "01234567890", "\x1Dh\xFF", "\x1Dk\x41\x0B")]
        [InlineData(103, 0, "1234567", "\x1Dh\x01", "\x1Dk\x44\x07")]
        [InlineData(109, 49, "ABC", "\x1Dh\x32", "\x1Dk\x45\x03")]
        public async Task PrintBarCode_symbology_and_height(long symbology, long height, string data, string heightCmd, string barcodeCmd)
        {
            var (printer, p) = await Connected();
            using (printer)
            {
                // The height is sent plus one and capped: 300 gives 0xFF, 0 gives 0x01 and 49
                // gives 0x32 = 50.
                p.PrintBarCode(data, symbology, height, 2, 0, 0);
                Sent(printer, heightCmd);
                // Symbology 101 maps to 0x41, 103 to 0x44 and 109 to 0x45. The next byte is the
                // data length.
                Sent(printer, "\x1B\x61\x30\x1DH0" + barcodeCmd + data);
            }
        }

        // A transparent background prints white: 8 x 1, left half transparent (colour 0), right half black.
        [Fact]
        public async Task PrintBitmap_prints_transparent_pixels_white()
        {
            var rgba = new byte[8 * 4];
            // Pixels 0-3 stay all zero, which is transparent. Pixels 4-7 get alpha 255 with colour
            // 0, which is opaque black. Only the right half becomes dots, giving the single byte
            // 0x0F.
            for (int i = 16; i < 32; i += 4) rgba[i + 3] = 255;
            using (var f = File.Create(Path.Combine(AppContext.BaseDirectory, "clear.png")))
                new StbImageWriteSharp.ImageWriter().WritePng(rgba, 8, 1, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, f);
            var (printer, p) = await Connected();
            using (printer)
            {
                // Mode 1 sends GS v 0 with mode '0', 1 byte wide and 1 row, then the data byte.
                Assert.Equal(0, await p.PrintBitmapPM("/clear.png", 0, 1));
                Sent(printer, "\x1B\x61\x30\x1Dv00\x01\x00\x01\x00\x0F");
            }
        }

        // PrintBitmapPM: an image to printer rows, mode 1 raster (GS v 0) or mode 0 bit image (GS *).
        [Theory]
        [InlineData(1, "\x1Dv00\x02\x00\x04\x00\xF0\x00\x08\x10\0\0\0\0")]
        [InlineData(0, "\x1D*\x02\x01\x80\x80\x80\x80\x40\0\0\0\0\0\0\x40\0\0\0\0\x1B\x61\x30\x1D/0")]
        public async Task PrintBitmap_image_to_printer_rows(long mode, string sent)
        {
            // Row 0 is dark at x 0-3, row 1 at x 4 and 11, and rows 2-3 are white. Raster mode
            // sends 2 bytes a row: F0 00, then 08 10 (x 4 is bit 3 of byte 0 and x 11 is bit 3 of
            // byte 1), then zeros. Bit-image mode sends 16 columns of one byte each, for x 16 dots
            // and y 8 dots: 80 four times, 40 at x 4, and 40 at x 11. GS / 0 then prints it.
            Png(Path.Combine(AppContext.BaseDirectory, "rows.png"), 12, 4, (x, y) => y == 0 ? x < 4 : y == 1 && (x == 4 || x == 11));
            var (printer, p) = await Connected();
            using (printer)
            {
                Assert.Equal(0, await p.PrintBitmapPM("/rows.png", 0, mode));
                Sent(printer, "\x1B\x61\x30" + sent);
            }
        }
    }
}
