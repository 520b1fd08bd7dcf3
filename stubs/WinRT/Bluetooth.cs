// Stands in for Windows.Devices.Enumeration (DeviceInformation) and Windows.Devices.Bluetooth(.Rfcomm)
// (BluetoothDevice, RfcommDeviceService, RfcommServiceId). There is no Bluetooth here: the paired
// printers are the ones named in the environment variable QUADETIX_BT_PRINTERS, as
//   "Name|00:11:22:33:44:55|127.0.0.1:9101;Other|...|127.0.0.1:9102"
// (name, Bluetooth address, and the loopback TCP endpoint that stands for the printer's RFCOMM
// serial-port channel). A service's ConnectionHostName/ConnectionServiceName are that endpoint, so
// StreamSocket.ConnectAsync reaches it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Networking;

namespace Windows.Devices.Enumeration
{
    public sealed class DeviceInformation
    {
        internal DeviceInformation(string id, string name) { Id = id; Name = name; }
        public string Id { get; }
        public string Name { get; }

        /// <summary>Lists the paired printers of the setting (every one offers the serial-port service).</summary>
        public static IAsyncOperation<DeviceInformationCollection> FindAllAsync(string aqsFilter) =>
            Task.FromResult(new DeviceInformationCollection(
                Bluetooth.PairedPrinters.Read().Select(p => new DeviceInformation(p.Id, p.Name)).ToList())).AsAsyncOperation();
    }

    public sealed class DeviceInformationCollection : IReadOnlyList<DeviceInformation>
    {
        private readonly List<DeviceInformation> items;
        internal DeviceInformationCollection(List<DeviceInformation> items) { this.items = items; }
        public DeviceInformation this[int index] => items[index];
        public int Count => items.Count;
        public uint Size => (uint)items.Count;
        public IEnumerator<DeviceInformation> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}

namespace Windows.Devices.Bluetooth
{
    /// <summary>The paired printers named in QUADETIX_BT_PRINTERS.</summary>
    internal sealed class PairedPrinters
    {
        internal string Name, Host, Port;
        internal ulong Address;
        internal string Id => "BTH#" + Address.ToString("X12") + "#" + Host + ":" + Port;

        internal static List<PairedPrinters> Read()
        {
            var list = new List<PairedPrinters>();
            string setting = Environment.GetEnvironmentVariable("QUADETIX_BT_PRINTERS") ?? "";
            foreach (string entry in setting.Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] f = entry.Split('|');
                int colon = f[2].LastIndexOf(':');
                list.Add(new PairedPrinters
                {
                    Name = f[0],
                    Address = ulong.Parse(f[1].Replace(":", ""), NumberStyles.HexNumber),
                    Host = f[2].Substring(0, colon),
                    Port = f[2].Substring(colon + 1),
                });
            }
            return list;
        }

        internal static PairedPrinters Find(string id) => Read().FirstOrDefault(p => p.Id == id);
    }

    public sealed class BluetoothDevice : IDisposable
    {
        private BluetoothDevice(PairedPrinters p) { Name = p.Name; BluetoothAddress = p.Address; DeviceId = p.Id; }
        public string Name { get; }
        public ulong BluetoothAddress { get; }
        public string DeviceId { get; }

        /// <summary>The paired device with this id, or null.</summary>
        public static IAsyncOperation<BluetoothDevice> FromIdAsync(string deviceId)
        {
            PairedPrinters p = PairedPrinters.Find(deviceId);
            return Task.FromResult(p == null ? null : new BluetoothDevice(p)).AsAsyncOperation();
        }

        public void Dispose() { }
    }
}

namespace Windows.Devices.Bluetooth.Rfcomm
{
    public sealed class RfcommServiceId
    {
        private RfcommServiceId(Guid uuid) { Uuid = uuid; }
        public Guid Uuid { get; }
        public static RfcommServiceId FromUuid(Guid uuid) => new RfcommServiceId(uuid);
        public static RfcommServiceId SerialPort => new RfcommServiceId(Guid.Parse("00001101-0000-1000-8000-00805F9B34FB"));
    }

    public sealed class RfcommDeviceService : IDisposable
    {
        private RfcommDeviceService(PairedPrinters p)
        {
            ConnectionHostName = new HostName(p.Host);
            ConnectionServiceName = p.Port;
            ServiceId = RfcommServiceId.SerialPort;
        }
        public HostName ConnectionHostName { get; }
        public string ConnectionServiceName { get; }
        public RfcommServiceId ServiceId { get; }

        /// <summary>An AQS selector naming the service (the stand-in lists every paired printer for it).</summary>
        public static string GetDeviceSelector(RfcommServiceId serviceId) =>
            "System.Devices.AepService.ProtocolId:=\"{E0CBF06C-CD8B-4647-BB8A-263B43F0F974}\" AND System.Devices.AepService.ServiceClassId:=\"{" + serviceId.Uuid + "}\"";

        /// <summary>The serial-port service of the paired device with this id, or null.</summary>
        public static IAsyncOperation<RfcommDeviceService> FromIdAsync(string deviceId)
        {
            PairedPrinters p = PairedPrinters.Find(deviceId);
            return Task.FromResult(p == null ? null : new RfcommDeviceService(p)).AsAsyncOperation();
        }

        public void Dispose() { }
    }
}
