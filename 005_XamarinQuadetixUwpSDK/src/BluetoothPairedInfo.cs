/*
 * Finds Bluetooth devices that advertise the RFCOMM Serial Port Profile service and keeps each
 * one's name and colon-separated MAC address for lookup by 1-based position. SearchBluetooth must
 * finish before the getters have data. It enumerates the matching services, fills
 * BluetoothDeviceList in enumeration order and only then sets SearchCompleted, which
 * IsSearchCompleted reports. Each search replaces the previous list. The enumerated collection
 * sits in a static field, so every instance sees the collection from the most recent search.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Devices.Enumeration;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.System.Threading;
using Xamarin.Quadetix.UwpSDK;
using System.Threading;

namespace Xamarin.Quadetix.UwpSDK
{
    public class BluetoothPairedInfo
    {
        /// <summary>
        /// One search result; both strings stay null when the device lookup for that position
        /// returned null.
        /// </summary>
        internal struct TelradorBluetoothInfo
        {
            public string BluetoothName;
            public string BluetoothMacAddress;
        };
        /// <summary>
        /// Indexed in the same order as _services, so position i in both refers to the same
        /// service; null until the first search.
        /// </summary>
        internal TelradorBluetoothInfo[] BluetoothDeviceList;
        internal int SearchedDeviceCnt = 0;
        internal bool SearchCompleted = false;
        internal int iConnecting = 0;
        internal int iResult = -1;
        internal const ushort SPPServiceNameAttributeId = 0x1101;
        /// <summary>
        /// The standard 128-bit UUID of the Bluetooth Serial Port Profile; the selector built from
        /// it limits enumeration to RFCOMM services with that UUID.
        /// </summary>
        internal static readonly Guid RfcommSPPServiceUuid = Guid.Parse("00001101-0000-1000-8000-00805F9B34FB");
        private static DeviceInformationCollection _services;
        private static SemaphoreSlim btSemaphore = new SemaphoreSlim(1);
        public async Task<int> SearchBluetooth()
        {
            // Previous results are blanked and the flags reset only if the last search found
            // something.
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
                iConnecting = 0;

            }

            DeviceInformationCollection BtDevicesCol = await DeviceInformation.FindAllAsync(RfcommDeviceService.GetDeviceSelector(RfcommServiceId.FromUuid(RfcommSPPServiceUuid)));

            _services = BtDevicesCol;

            SearchedDeviceCnt = (int)_services.Count;

            // Sized from the collection so every service gets a slot, including those whose device
            // lookup fails.
            BluetoothDeviceList = new TelradorBluetoothInfo[_services.Count];
            int iSearchIndex = 0;
            foreach (var service in _services)
            {
                // A null result leaves this slot's strings null.
                var btDevice = await Windows.Devices.Bluetooth.BluetoothDevice.FromIdAsync(service.Id);
                if (btDevice != null)
                {
                    // The name comes from the service entry at the same index, not from btDevice.
                    BluetoothDeviceList[iSearchIndex].BluetoothName = _services[iSearchIndex].Name;
                    // BluetoothAddress is a 64-bit number, and "X" formatting drops leading zeros,
                    // so short strings are left-padded to 12 digits. For example, 0xAB12345678
                    // gives "AB12345678", which is padded to "00AB12345678".
                    string strTemp = btDevice.BluetoothAddress.ToString("X");
                    if (strTemp.Length != 12)
                    {
                        int iZeroCnt = 12 - strTemp.Length;
                        string strFillZero = string.Empty;
                        for (int j = 0; j < iZeroCnt; j++)
                        {
                            strFillZero = "0" + strFillZero;
                        }
                        BluetoothDeviceList[iSearchIndex].BluetoothMacAddress = strFillZero + btDevice.BluetoothAddress.ToString("X");
                    }
                    else
                        BluetoothDeviceList[iSearchIndex].BluetoothMacAddress = btDevice.BluetoothAddress.ToString("X");

                    // Colons are inserted from the right so that earlier positions do not shift:
                    // "00AB12345678" becomes "00:AB:12:34:56:78".
                    BluetoothDeviceList[iSearchIndex].BluetoothMacAddress = BluetoothDeviceList[iSearchIndex].BluetoothMacAddress.Insert(10, ":");
                    BluetoothDeviceList[iSearchIndex].BluetoothMacAddress = BluetoothDeviceList[iSearchIndex].BluetoothMacAddress.Insert(8, ":");
                    BluetoothDeviceList[iSearchIndex].BluetoothMacAddress = BluetoothDeviceList[iSearchIndex].BluetoothMacAddress.Insert(6, ":");
                    BluetoothDeviceList[iSearchIndex].BluetoothMacAddress = BluetoothDeviceList[iSearchIndex].BluetoothMacAddress.Insert(4, ":");
                    BluetoothDeviceList[iSearchIndex].BluetoothMacAddress = BluetoothDeviceList[iSearchIndex].BluetoothMacAddress.Insert(2, ":");
                }
                // Advances for null devices too, keeping array positions aligned with _services.
                iSearchIndex++;
            }

            // Set only after every slot is filled, so true means the list is complete.
            SearchCompleted = true;

            // The count includes services whose device lookup returned null.
            return SearchedDeviceCnt;

        }

        public bool IsSearchCompleted()
        {
            try
            {
                return SearchCompleted;

            }
            catch (NullReferenceException e)
            {
                return false;
            }
        }

        /// <summary>
        /// index is 1-based, so 1 reads element 0. Before any search the list is null and null is
        /// returned. An index outside 1..SearchedDeviceCnt throws IndexOutOfRangeException, which
        /// is not caught here.
        /// </summary>
        public string GetBluetoothName(int index)
        {
            try
            {
                return BluetoothDeviceList[index - 1].BluetoothName;
            }
            catch (NullReferenceException e)
            {
                return null;
            }

        }
        /// <summary>
        /// Same indexing rules as GetBluetoothName; the result looks like "00:AB:12:34:56:78".
        /// </summary>
        public string GetMacAddress(int index)
        {
            try
            {
                return BluetoothDeviceList[index - 1].BluetoothMacAddress;
            }
            catch (NullReferenceException e)
            {
                return null;
            }
        }
    }
}
