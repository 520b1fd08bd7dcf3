using System;
using System.Diagnostics;
using System.Threading.Tasks;

using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Storage.Streams;
using Windows.Networking.Sockets;

namespace Quadetix.Net
{
    public partial class BluetoothPort
    {
        /// <summary>
        /// Rebuilds the device list from scratch on every call: it clears earlier results and any
        /// open connection, queries for paired devices offering the RFCOMM service
        /// RfcommSPPServiceUuid, and fills BluetoothDeviceList with names and colon-separated MAC
        /// addresses. It returns the number of services found.
        /// </summary>
        public async System.Threading.Tasks.Task<int> SearchBluetooth()
        {
            // Earlier results are wiped first, so a repeated search never mixes old and new
            // entries.
            if (SearchedDeviceCnt > 0)
            {
                if (_services != null)
                {
                    _services = null;
                }

                for (int i = 0; i < SearchedDeviceCnt; i++)
                {
                    BluetoothDeviceList[i].BluetoothName = "";
                    BluetoothDeviceList[i].BluetoothMacAddress = "";
                }

                SearchedDeviceCnt = 0;
                SearchCompleted = false;
                // An active connection state of 2 is torn down before iConnecting is reset to 0.
                if (iConnecting == 2)
                {

                    DisconnectBluetooth();
                }
                iConnecting = 0;

            }

            // The reader and writer detach their streams before the socket is disposed, so
            // releasing them does not close a stream the socket still owns.
            if (writer != null)
            {
                writer.DetachStream();
                writer = null;
            }

            if (reader != null)
            {
                reader.DetachStream();
                reader = null;
            }


            if (_socket != null)
            {
                _socket.Dispose();
                _socket = null;

            }

            int index = 0;
            int j = 0;
            string MacAdd;

            _services = await DeviceInformation.FindAllAsync(RfcommDeviceService.GetDeviceSelector(RfcommServiceId.FromUuid(RfcommSPPServiceUuid)));

            SearchedDeviceCnt = _services.Count;

            // The array is sized to the service count. If FromIdAsync returns null, that entry
            // keeps its defaults, but index still advances, so positions stay aligned with
            // _services.
            BluetoothDeviceList = new TelradorBluetoothInfo[_services.Count];

            foreach (DeviceInformation service in _services)
            {
                BluetoothDevice blutoothDevice = await BluetoothDevice.FromIdAsync(service.Id);
                if (blutoothDevice != null)
                {
                    BluetoothDeviceList[index].BluetoothName = _services[index].Name;
                    MacAdd = blutoothDevice.BluetoothAddress.ToString("X");

                    // Leading zeros are dropped by ToString("X"), so the address is left-padded to
                    // 12 hex digits. For example, 0x1A2B3C4D5E gives "1A2B3C4D5E", so j is 2 and
                    // the result is "001A2B3C4D5E".
                    if (MacAdd.Length != 12)
                    {
                        int nCount = MacAdd.Length;
                        j = 12 - MacAdd.Length;
                        MacAdd = string.Empty;

                        for (int i = 0; i < j; i++)
                        {
                            MacAdd = "0" + MacAdd;
                        }
                        BluetoothDeviceList[index].BluetoothMacAddress = MacAdd + blutoothDevice.BluetoothAddress.ToString("X");
                    }
                    else
                    {
                        BluetoothDeviceList[index].BluetoothMacAddress = blutoothDevice.BluetoothAddress.ToString("X");
                    }

                    // Colons are inserted from the highest offset downward so earlier offsets are
                    // not shifted. "001A2B3C4D5E" becomes "00:1A:2B:3C:4D:5E".
                    BluetoothDeviceList[index].BluetoothMacAddress = BluetoothDeviceList[index].BluetoothMacAddress.Insert(10, ":");
                    BluetoothDeviceList[index].BluetoothMacAddress = BluetoothDeviceList[index].BluetoothMacAddress.Insert(8, ":");
                    BluetoothDeviceList[index].BluetoothMacAddress = BluetoothDeviceList[index].BluetoothMacAddress.Insert(6, ":");
                    BluetoothDeviceList[index].BluetoothMacAddress = BluetoothDeviceList[index].BluetoothMacAddress.Insert(4, ":");
                    BluetoothDeviceList[index].BluetoothMacAddress = BluetoothDeviceList[index].BluetoothMacAddress.Insert(2, ":");
                    BluetoothDeviceList[index].BluetoothMacAddress.ToUpper();
                }
                index++;
            }

            if (SearchedDeviceCnt > 0)
            {
                // isConnected gets a fixed 50 slots, whatever the device count.
                isConnected = new int[50];
            }
            for (int i = 0; i < 50; i++)
            {
                isConnected[i] = 0;
            }

            // SearchCompleted turns true only after every entry has been processed.
            SearchCompleted = true;
            return SearchedDeviceCnt;
        }

        public async Task<int> OpenBluetoothAsync()
        {
            try
            {
                // Any exception from the search is caught and reported as 0, the same value
                // returned when no devices are found.
                int result = await SearchBluetooth();
                return result;
            }
            catch (Exception Ex)
            {
                Debug.WriteLine("exception happen!");
                return 0;
            }
        }
    }
}
