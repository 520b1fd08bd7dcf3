/*
 * Holds a type pairing a Bluetooth device name with its MAC address, plus two helpers for the
 * port. SyncBTD sends two fixed three-byte sequences, one after the other, through whichever of
 * ten data writers the selport field picks. GetByte returns one byte from the shared readbuffer.
 * Both helpers rely on state set elsewhere in the class: selport chooses the writer, and
 * readbuffer holds data already received.
 */
using System;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Enumeration;

namespace Quadetix.Net
{
    public partial class BluetoothPort
    {
        /// <summary>
        /// Plain value pair of device name and MAC address strings; both are null in a default
        /// instance.
        /// </summary>
        internal struct TelradorBluetoothInfo
        {
            /// <summary>
            /// 蓝牙机型名称
            /// </summary>
            public string BluetoothName;
            /// <summary>
            /// 蓝牙 MAC地址
            /// </summary>
            public string BluetoothMacAddress;
        }

        /// <summary>
        /// Returns 0 once both sequences have been stored, or -2 if any write or StoreAsync throws;
        /// a selport outside 1 to 10 matches no case, so nothing is sent and 0 is still returned.
        /// </summary>
        private async Task<long> SyncBTD(int n)
        {
            try
            {
                byte[] arry = new byte[3];
                arry[0] = 16;
                arry[1] = 4;
                arry[2] = 5;

                switch (selport)
                {
                    case 1: writerNum1.WriteBytes(arry); await writerNum1.StoreAsync(); break;
                    case 2: writerNum2.WriteBytes(arry); await writerNum2.StoreAsync(); break;
                    case 3: writerNum3.WriteBytes(arry); await writerNum3.StoreAsync(); break;
                    case 4: writerNum4.WriteBytes(arry); await writerNum4.StoreAsync(); break;
                    case 5: writerNum5.WriteBytes(arry); await writerNum5.StoreAsync(); break;
                    case 6: writerNum6.WriteBytes(arry); await writerNum6.StoreAsync(); break;
                    case 7: writerNum7.WriteBytes(arry); await writerNum7.StoreAsync(); break;
                    case 8: writerNum8.WriteBytes(arry); await writerNum8.StoreAsync(); break;
                    case 9: writerNum9.WriteBytes(arry); await writerNum9.StoreAsync(); break;
                    case 10: writerNum10.WriteBytes(arry); await writerNum10.StoreAsync(); break;
                }

                // Sent only after the first sequence's StoreAsync completes, and never sent if
                // that first store threw.
                byte[] arry2 = new byte[3];
                arry2[0] = 16;
                arry2[1] = 4;
                arry2[2] = 7;

                switch (selport)
                {
                    case 1: writerNum1.WriteBytes(arry2); await writerNum1.StoreAsync(); break;
                    case 2: writerNum2.WriteBytes(arry2); await writerNum2.StoreAsync(); break;
                    case 3: writerNum3.WriteBytes(arry2); await writerNum3.StoreAsync(); break;
                    case 4: writerNum4.WriteBytes(arry2); await writerNum4.StoreAsync(); break;
                    case 5: writerNum5.WriteBytes(arry2); await writerNum5.StoreAsync(); break;
                    case 6: writerNum6.WriteBytes(arry2); await writerNum6.StoreAsync(); break;
                    case 7: writerNum7.WriteBytes(arry2); await writerNum7.StoreAsync(); break;
                    case 8: writerNum8.WriteBytes(arry2); await writerNum8.StoreAsync(); break;
                    case 9: writerNum9.WriteBytes(arry2); await writerNum9.StoreAsync(); break;
                    case 10: writerNum10.WriteBytes(arry2); await writerNum10.StoreAsync(); break;
                }
            }
            catch (Exception)
            {
                return -2;
            }
            return 0;
        }

        /// <summary>
        /// Reads readbuffer at count directly; because the method is async, an out-of-range count
        /// faults the returned task instead of throwing at the call.
        /// </summary>
        internal async Task<byte> GetByte(int count)
        {
            byte ret;
            ret = readbuffer[count];

            return ret;
        }
    }
}
