/*
 * Calls the static QuadetixPlugin.Quadetix API the way the app does. Each job is wrapped by Job,
 * which constructs the component, connects to a StandInPrinter by a host:port string, runs the job
 * and disconnects. Sent waits for a byte sequence anywhere in what the printer received. The tests
 * use it to check the ESC/POS bytes produced for text, code pages, barcodes, images, line feeds,
 * status and the card reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Quadetix.Net;
using Quadetix.Stubs.Printer;
using Windows.Storage;
using Plugin = QuadetixPlugin.Quadetix;

// The ports and Quadetix's state are static singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuadetixPlugin.Tests
{
    // QuadetixPlugin.Quadetix called as the UWP app calls it, against the stand-in printer.
    public class QuadetixTests
    {
        // Constructs the component, connects it over Wi-Fi, runs the job, disconnects; the printer keeps what it got.
        private static async Task<StandInPrinter> Job(Func<StandInPrinter, Task> job)
        {
            var printer = new StandInPrinter();
            // Only the construction matters: the instance is dropped, and every later call is
            // static.
            new Plugin();
            Assert.Equal(0, await Plugin.ConnectDevice("127.0.0.1:" + printer.Port));
            await job(printer);
            Assert.Equal(0, await Plugin.DisConnectDevice());
            printer.Dispose();
            return printer;
        }

        /// <summary>
        /// Contains rather than EndsWith, so several sequences can be checked against the same
        /// received text in any order.
        /// </summary>
        private static void Sent(StandInPrinter printer, string text) =>
            Assert.True(printer.WaitFor(r => Encoding.Latin1.GetString(r).Contains(text), 3000), printer.ReceivedText);

        [Fact]
        public async Task GetPairedBluetooth_gives_the_paired_addresses()
        {
            // Entries are separated by ';' and each holds name|address|host:port. Only the
            // addresses come back, keyed Address1, Address2 in entry order. The variable is
            // cleared right after the call so it cannot reach later tests.
            Environment.SetEnvironmentVariable("QUADETIX_BT_PRINTERS", "A|00:11:22:33:44:55|127.0.0.1:1;B|00:11:22:33:44:66|127.0.0.1:2");
            new Plugin();
            object found = await Plugin.GetPairedBluetooth();
            Environment.SetEnvironmentVariable("QUADETIX_BT_PRINTERS", null);
            Assert.Equal(new Dictionary<string, string> { ["Address1"] = "00:11:22:33:44:55", ["Address2"] = "00:11:22:33:44:66" }, found);
        }

        [Fact]
        public async Task ConnectDevice_reaches_the_printer_and_then_its_closed_port_gives_2()
        {
            var printer = await Job(p => { Sent(p, ""); return Task.CompletedTask; });
            // Job has already disconnected and disposed the printer, so its port is closed and
            // ConnectDevice returns 2.
            Assert.Equal(2, await Plugin.ConnectDevice("127.0.0.1:" + printer.Port));
        }

        [Fact]
        public async Task SetCharacterSet_picks_the_code_page_and_GetStatus_is_normal()
        {
            await Job(async p =>
            {
                Plugin.SetCharacterSet(437);
                Plugin.PrintNormal("Caf\u00e9\n");
                Assert.Equal(0, await Plugin.GetStatus());
                // Code page 437 encodes é as the single byte 0x82.
                Sent(p, "Caf\x82\n");
                Sent(p, "\x10\x04\x05");
            });
        }

        [Fact]
        public async Task PrintNormal_and_PrintText()
        {
            await Job(async p =>
            {
                // The escape codes inside the text are translated: ESC|bC becomes ESC E 1 and
                // ESC|N becomes ESC E 0.
                Assert.Equal(0, Plugin.PrintNormal("\x1B|bCbold\x1B|N\n"));
                // Alignment 2 is sent as ESC a 2, and size 0x11 as GS ! 0x11 ahead of the text.
                Assert.Equal(0, Plugin.PrintText("right\n", 2, 0, 0x11));
                Sent(p, "\x1B\x45\x31" + "bold\x1B\x45\x30");
                Sent(p, "\x1B\x61\x32");
                Sent(p, "\x1D!\x11right\n");
            });
        }

        [Fact]
        public async Task PrintBarCode_PrintQRCode_PrintPDF417()
        {
            await Job(async p =>
            {
                Assert.Equal(0, Plugin.PrintBarCode("4006381333931", 104, 60, 2, 1, 2));
                Assert.Equal(0, Plugin.PrintQRCode("QR-42", 0, 4, 1, 1));
                Assert.Equal(0, Plugin.PrintPDF417("PDF-42", 0, 3, 2, 0));
                // 0x0D is 13, the length of the barcode data.
                Sent(p, "\x1DkC\x0D" + "4006381333931");
                // The two-byte little-endian length counts what follows it: 3 for 1P0 plus 5 for
                // QR-42 is 8, and 0P0PDF-42 gives 9.
                Sent(p, "\x1D(k\x08\x00" + "1P0QR-42");
                Sent(p, "\x1D(k\x09\x00" + "0P0PDF-42");
            });
        }

        [Fact]
        public async Task PrintImage_prints_the_dots_of_a_file_of_the_apps_local_folder()
        {
            string logo = Path.Combine(AppContext.BaseDirectory, "logo.png");
            // PrintImage is given only a file name, so the logo is copied into the app's local
            // folder under that name.
            File.Copy(logo, Path.Combine(ApplicationData.Current.LocalFolder.Path, "q6.png"), true);
            // 384x64 grey: a dot where 3 x (255 - grey) reaches 255; 48 bytes a row, the leftmost dot in bit 7.
            var grey = StbImageSharp.ImageResult.FromMemory(File.ReadAllBytes(logo), StbImageSharp.ColorComponents.Grey).Data;
            var dots = new byte[48 * 64];
            for (int i = 0; i < grey.Length; i++)
                if (3 * (255 - grey[i]) >= 255) dots[i / 8] |= (byte)(0x80 >> (i % 8));
            await Job(async p =>
            {
                Assert.Equal(0, await Plugin.PrintImage("q6.png", 1, 1));
                // After ESC a 1 comes GS v 0 with mode 0, then width 0x30 = 48 bytes and height
                // 0x40 = 64 rows, each little-endian.
                Sent(p, "\x1B\x61\x31\x1D\x76\x30\x00\x30\x00\x40\x00" + Encoding.Latin1.GetString(dots));
            });
        }

        [Fact]
        public async Task LineFeed()
        {
            await Job(async p =>
            {
                Assert.Equal(0, Plugin.LineFeed(3));
                Sent(p, "\n\n\n");
                // The exact match shows the printer got only two zero bytes before the three
                // feeds.
                Assert.Equal("\0\0\n\n\n", p.ReceivedText);
            });
        }

        [Fact]
        public async Task SetMSRMode_ReadMSR_gives_the_tracks_and_CancelMSR_ends_a_read_with_minus_1()
        {
            string[] tracks = { "%B4111^DOE/J^2512?", ";4111=2512?", ";0123=4567?" };
            await Job(async p =>
            {
                p.CardTracks = tracks;
                await Plugin.SetMSRMode(0x31);
                Sent(p, "\x1B\x4D\x31\x00");
                var read = Assert.IsType<Dictionary<string, string>>(await Plugin.ReadMSR());
                // Values keep the track order, and trailing NULs are trimmed before comparing.
                Assert.Equal(tracks, read.Values.Select(t => t.TrimEnd('\0')));

                p.CardTracks = null;
                await Plugin.SetMSRMode(0x31);
                // With no tracks the read stays pending; it is started without awaiting so
                // CancelMSR can end it 300 ms later with -1.
                var pending = Plugin.ReadMSR().AsTask();
                await Task.Delay(300);
                await Plugin.CancelMSR();
                Assert.Equal(-1, await pending);
                Sent(p, "\x10\x04\x05\x10\x04\x07");
            });
        }
    }
}
