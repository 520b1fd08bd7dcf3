using System;
using System.Linq;
using System.Threading.Tasks;
using Quadetix.Net;
using Quadetix.Stubs.Printer;
using Windows.Networking;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuadetixNet.Tests
{
    public class PortTests
    {
        [Fact]
        public async Task WiFiPort_connects_sends_and_reads_the_printers_status()
        {
            using var printer = new StandInPrinter();
            WiFiPort wifi = WiFiPort.getInstance();
            Assert.Equal(0, await wifi.ConnectWiFi("127.0.0.1", printer.Port));
            // Only the first 3 of the 5 bytes are sent. The printer's record also begins with two
            // zero bytes, so the test waits for 5 in all.
            Assert.Equal(0, await wifi.Send(new byte[] { 0x1B, 0x4D, 0x03, 0, 0 }, 3));
            Assert.True(printer.WaitFor(r => r.Length >= 5, 2000));
            Assert.Equal(new byte[] { 0, 0, 0x1B, 0x4D, 0x03 }, printer.Received);
            Assert.Equal(0x00, await wifi.PrinterCheck());
            Assert.Equal(0, await wifi.PrintResults());
            wifi.DisconnectWiFi();
        }

        [Theory]
        [InlineData("", 1)]
        [InlineData("no such:host", 2)]
        [InlineData("127.0.0.1", 3)]
        public async Task WiFiPort_connect_results(string host, int expected)
        {
            int closedPort;
            using (var p = new StandInPrinter()) closedPort = p.Port;
            Assert.Equal(expected, await WiFiPort.getInstance().ConnectWiFi(host, closedPort));
        }

        [Fact]
        public async Task Ports_send_and_read_nothing_when_not_connected()
        {
            WiFiPort wifi = WiFiPort.getInstance();
            // Disconnects first, so an earlier test's open connection on the singleton cannot
            // change the results.
            wifi.DisconnectWiFi();
            Assert.Equal(0, await wifi.Send(new byte[] { 1 }, 1));
            Assert.Equal(0xFF, await wifi.PrinterCheck());
            Assert.False(wifi.ReadString(100));
            BluetoothPort bt = BluetoothPort.getInstance();
            bt.DisconnectBluetooth();
            Assert.Equal(0, bt.IsConnected());
            Assert.Equal(0, await bt.Send(new byte[] { 1 }, 1));
            Assert.Equal(255, await bt.ReadBytes(1));
        }

        [Fact]
        public async Task BluetoothPort_lists_paired_printers_and_refuses_other_vendors_with_3()
        {
            // Entries are separated by ';', and each entry is name|MAC|address. Both devices fail
            // the vendor check, so connecting by index 1 or by MAC gives 3.
            Environment.SetEnvironmentVariable("QUADETIX_BT_PRINTERS", "P1|00:11:22:33:44:55|127.0.0.1:1;P2|0A:0B:0C:0D:0E:0F|127.0.0.1:2");
            BluetoothPort bt = BluetoothPort.getInstance();
            Assert.Equal(2, await bt.SearchBluetooth());
            Assert.True(bt.SearchCompleted);
            Assert.Equal(new[] { "P1 00:11:22:33:44:55", "P2 0A:0B:0C:0D:0E:0F" },
                bt.BluetoothDeviceList.Select(d => d.BluetoothName + " " + d.BluetoothMacAddress));
            Assert.Equal(3, await bt.ConnectBluetooth(1));
            Assert.Equal(3, await bt.ConnectBluetooth(0x001122334455));
        }

        // Behind the vendor check: Bluetooth slot 1 linked to the printer the way BluetoothConnect links it.
        internal static async Task<BluetoothPort> LinkSlot1(StandInPrinter printer)
        {
            BluetoothPort bt = BluetoothPort.getInstance();
            var socket = new StreamSocket();
            await socket.ConnectAsync(new HostName("127.0.0.1"), printer.Port.ToString());
            // Sets the slot 1 writer, reader and state fields directly, the way a successful
            // connect would, and skips the vendor check. A state of 2 marks the slot as connected.
            bt.writerNum1 = new DataWriter(socket.OutputStream);
            bt.readerNum1 = new DataReader(socket.InputStream);
            bt.isConnected[0] = bt.iConnecting = 2;
            return bt;
        }

        [Fact]
        public async Task BluetoothPort_sends_and_reads_status_on_a_connected_slot()
        {
            using var printer = new StandInPrinter();
            BluetoothPort bt = await LinkSlot1(printer);
            Assert.Equal(2, bt.SetPrinter(1));
            bt.Send("AB");
            Assert.True(printer.WaitFor(r => r.Length >= 4, 3000));
            Assert.Equal(0x00, await bt.PrinterCheck());
            // After "AB" (0x41 0x42), the record holds the bytes 10 04 05 that PrinterCheck wrote
            // before reading its answer.
            Assert.Equal(new byte[] { 0, 0, 0x41, 0x42, 0x10, 0x04, 0x05 }, printer.Received);
            Assert.Equal(0, bt.DisconnectBluetooth(1));
            Assert.Equal(0, bt.IsConnected(1));
        }

        [Fact]
        public async Task BluetoothPort_status_with_no_slot_selected_answers_instead_of_polling_forever()
        {
            BluetoothPort bt = BluetoothPort.getInstance();
            // With no slot selected, these calls must return rather than poll. WaitAsync turns a
            // hang into a failure after 5 seconds, and the answers are -1 and 255.
            bt.selport = 0;  // no slot connected yet: every stand-in device stops at the vendor check
            Assert.Equal(-1, await Task.Run(bt.PrintResults).WaitAsync(TimeSpan.FromSeconds(5)));
            Assert.Equal(255, await Task.Run(bt.PrinterCPCLCheck).WaitAsync(TimeSpan.FromSeconds(5)));
        }
    }
}
