/*
 * Sends magnetic-stripe reader commands and reads track data through the Bluetooth or Wi-Fi port
 * selected by Connectinterface. These methods do not wait on posSemaphore. Each one returns 0 when
 * the interface matches neither case and -1 when any exception is thrown.
 */
using System;
using System.Threading.Tasks;
using Windows.Networking.Sockets;
using Windows.Networking;


using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth;
using Windows.Foundation;
namespace Xamarin.Quadetix.UwpSDK
{
    public partial class POSPrinter
    {
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Sends two commands in order, waits 200 ms, then returns 0. The first is a fixed
            /// 5-byte command and the second a 3-byte command whose last byte is nSelectTrack.
            /// </summary>
            public async Task<Int32> SwitchDownLoadBitMapSelect(int nSelectTrack)
            {
                try
                {
                    // One 9-byte buffer is reused for both commands, and only the length passed to
                    // Send decides how many bytes go out.
                    byte[] sendbuff = new byte[9];
                    sendbuff[0] = 0x1d;
                    sendbuff[1] = 0x53;
                    sendbuff[2] = 0x4d;
                    sendbuff[3] = 0x01;
                    sendbuff[4] = 0x31;
                    switch (Connectinterface)
                    {
                        case (byte)eConnectInf.CONNECT_INF_BLUETOOTH:
                            await bluetoothport.Send(sendbuff, 5);
                            break;
                        case (byte)eConnectInf.CONNECT_INF_WIFI:
                            await this.wifiport.Send(sendbuff, 5);
                            break;
                        default:
                            break;
                    }

                    // Only the first three bytes are overwritten; the earlier bytes 3 and 4 stay
                    // in the buffer but are not sent, because the send length is 3.
                    sendbuff[0] = 0x1c;
                    sendbuff[1] = 0x4d;
                    // The cast keeps only the low 8 bits, so a value of 257 is sent as 1.
                    sendbuff[2] = (byte)nSelectTrack;
                    switch (Connectinterface)
                    {
                        case (byte)eConnectInf.CONNECT_INF_BLUETOOTH:
                            await bluetoothport.Send(sendbuff, 3);
                            break;
                        case (byte)eConnectInf.CONNECT_INF_WIFI:
                            await this.wifiport.Send(sendbuff, 3);
                            break;
                        default:
                            break;
                    }
                    // This pause runs after both sends and before the method returns to its
                    // caller.
                    await Task.Delay(TimeSpan.FromMilliseconds(200));

                    sendbuff = null;

                }
                catch (Exception ex)
                {
                    return -1;
                }
                return 0;
            }

            /// <summary>
            /// The port's ReadTrack fills the three caller-supplied arrays, so they must be
            /// allocated beforehand; its result is returned unchanged.
            /// </summary>
            public async Task<Int32> ReadMSR(byte[] Track1, byte[] Track2, byte[] Track3)
            {
                try
                {
                    switch (Connectinterface)
                    {
                        case (byte)eConnectInf.CONNECT_INF_BLUETOOTH:
                            return await bluetoothport.ReadTrack(Track1, Track2, Track3);
                        case (byte)eConnectInf.CONNECT_INF_WIFI:
                            return await wifiport.ReadTrack(Track1, Track2, Track3);
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    return -1;
                }
                // Reached only when the interface matches neither case, leaving the track arrays
                // untouched.
                return 0;
            }
            /// <summary>
            /// Works like the three-track overload but also passes a fourth array, Track4, to the
            /// port.
            /// </summary>
            public async Task<Int32> ReadMSR(byte[] Track1, byte[] Track2, byte[] Track3, byte[] Track4)
            {
                try
                {
                    switch (Connectinterface)
                    {
                        case (byte)eConnectInf.CONNECT_INF_BLUETOOTH:
                            return await bluetoothport.ReadTrack(Track1, Track2, Track3, Track4);
                        case (byte)eConnectInf.CONNECT_INF_WIFI:
                            return await wifiport.ReadTrack(Track1, Track2, Track3, Track4);
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    return -1;
                }
                return 0;
            }
        }
    }
}
