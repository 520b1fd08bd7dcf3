/*
 * Opens a Wi-Fi or Bluetooth link to a ZPL printer, checks the printer's identity, and then routes
 * printing, command exchanges, status polls and disconnects to whichever transport is active.
 * ConnectPrinter picks the transport from the port value and records it in Connectinterface (0 for
 * Bluetooth, 1 for Wi-Fi). Every later method switches on that field, so ConnectPrinter must run
 * first; with any other value they do nothing. Sends, command/response exchanges and status polls
 * all take zplSemaphore, so their traffic never interleaves on the link. bStatusThread is set
 * after a successful connect and cleared before any disconnect.
 */
using System;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Networking;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        /// <summary>
        /// ZPL Printer
        /// </summary>
        public partial class ZPLPrinter
        {
            /// <summary>
            /// Connect to printer
            /// </summary>
            /// <param name="name">
            /// WiFi: printer IP address
            /// BT : COM Port name
            /// </param>
            /// <param name="port">
            /// WiFi: port number (above 257)
            /// BT: index number (1~)
            /// </param>
            public async Task<int> ConnectPrinter(string name, int port)
            {
                int ret_val;

                try
                {
                    // A port above 257 means Wi-Fi, for example 9100. Any smaller value is a
                    // Bluetooth device index, and 0 means try every found device.
                    if (port > 257)
                    {
                        // Connectinterface is set before connecting so that DisconnectPrinter in
                        // the failure branch closes the Wi-Fi port.
                        Connectinterface = 1;
                        wifiport = WiFiPort.getInstance();
                        ret_val = await wifiport.ConnectWiFi(name, port);

                        // The identity check alone decides the outcome: 0 accepts the printer, and
                        // anything else disconnects it and returns -1.
                        if (await (TELRADOR_ID_Check()) == 0)
                        {
                            wifiport.CodePage = MyCodePage;
                            bStatusThread = true;
                            return 0;
                        }
                        else
                        {
                            await DisconnectPrinter();
                            return (-1);
                        }
                    }
                    else
                    {
                        // The Bluetooth search runs only while btsearch is false. If it is still
                        // false after searching, control falls through to the final -1.
                        if (btsearch == false)
                            await SearchBluetooth();
                        if (btsearch == true)
                        {
                            // Port 0 tries devices 1 to SearchedDeviceCnt in order. The first
                            // device that fails to connect returns its 1-based index, a device
                            // that fails the identity check is disconnected and returns 3, and 0
                            // means all passed. For example, with two devices where only the
                            // second fails to connect, the result is 2. This loop does not set
                            // bStatusThread.
                            if (port == 0)
                            {
                                await Task.Delay(TimeSpan.FromMilliseconds(250));
                                for (int i = 0; i < bluetoothport.SearchedDeviceCnt; i++)
                                {
                                    ret_val = await bluetoothport.ConnectBluetooth((UInt64)(i + 1));
                                    // This marks the Bluetooth interface so that
                                    // DisconnectPrinter(i + 1) below closes the right transport.
                                    Connectinterface = 0;
                                    if (ret_val == 0)
                                    {
                                        await Task.Delay(TimeSpan.FromMilliseconds(600));
                                        if (await (TELRADOR_ID_Check()) == 0)
                                        {
                                            bluetoothport.CodePage = MyCodePage;
                                        }
                                        else
                                        {
                                            await DisconnectPrinter(i + 1);
                                            return (3);
                                        }
                                    }
                                    else
                                        return (i + 1);
                                }
                                return (0);
                            }
                            else
                            {
                                await Task.Delay(TimeSpan.FromMilliseconds(250));
                                // A single index returns ConnectBluetooth's nonzero code unchanged
                                // on failure, or 3 if the identity check rejects the device.
                                ret_val = await bluetoothport.ConnectBluetooth((UInt64)port);
                                Connectinterface = 0;
                                if (ret_val == 0)
                                {
                                    await Task.Delay(TimeSpan.FromMilliseconds(600));
                                    if (await (TELRADOR_ID_Check()) == 0)
                                    {
                                        bluetoothport.CodePage = MyCodePage;
                                        bStatusThread = true;
                                        return 0;
                                    }
                                    else
                                    {
                                        await DisconnectPrinter(port);
                                        return (3);
                                    }
                                }
                                else
                                    return ret_val;
                            }
                        }
                    }
                    // This is reached only when the Bluetooth search did not succeed.
                    return (-1);
                }
                catch (NullReferenceException) { return (-1); }
            }

            /// <summary>
            /// Disconnect printer
            /// </summary>
            public async Task<int> DisconnectPrinter()
            {
                int ret_val;
                // The flag is cleared before the 1.5 s wait and the close, so anything watching
                // bStatusThread stops before the link goes away.
                bStatusThread = false;
                await Task.Delay(TimeSpan.FromMilliseconds(1500));
                // A value other than 0 or 1 means no connection was made, and the result is 0
                // without touching either port.
                switch (Connectinterface)
                {
                    case 0:
                        ret_val = bluetoothport.DisconnectBluetooth();
                        break;
                    case 1:
                        ret_val = wifiport.DisconnectWiFi();
                        break;
                    default:
                        ret_val = 0;
                        break;
                }
                return ret_val;
            }

            /// <summary>
            /// This overload closes one Bluetooth device by its 1-based index, as the port-0 loop
            /// in ConnectPrinter needs. Wi-Fi ignores the index.
            /// </summary>
            public async Task<int> DisconnectPrinter(int index)
            {
                int ret_val;
                bStatusThread = false;
                await Task.Delay(TimeSpan.FromMilliseconds(1500));
                switch (Connectinterface)
                {
                    case 0:
                        ret_val = bluetoothport.DisconnectBluetooth(index);
                        break;
                    case 1:
                        ret_val = wifiport.DisconnectWiFi();
                        break;
                    default:
                        ret_val = 0;
                        break;
                }
                return ret_val;
            }

            /// <summary>
            /// Send Zpl Data
            /// </summary>
            /// <param name="data">zpl string</param>
            public async void PrintZpl(string data)
            {
                // This takes the same semaphore as the other senders and the status poll, so ZPL
                // text is not mixed with their traffic.
                await zplSemaphore.WaitAsync();

                switch (Connectinterface)
                {
                    case 0:
                        bluetoothport.Send(data);
                        break;
                    case 1:
                        wifiport.Send(data);
                        break;
                    default:
                        break;
                }
                zplSemaphore.Release();
            }

            /// <summary>
            /// Send Zpl Data
            /// </summary>
            /// <param name="data">zpl data</param>
            /// <param name="length">zpl data length</param>
            public async void PrintZpl(byte[] data, int length)
            {
                // Only the first length bytes are sent. The finally block releases the semaphore
                // even if Send throws. Because the method is async void, callers cannot await
                // completion or catch its exceptions.
                await zplSemaphore.WaitAsync();

                try
                {
                    switch (Connectinterface)
                    {
                        case 0:
                            await bluetoothport.Send(data, length);
                            break;
                        case 1:
                            await wifiport.Send(data, length);
                            break;
                        default:
                            break;
                    }
                }
                finally
                {
                    zplSemaphore.Release();
                }
            }

            /// <summary>
            /// Send command and receive response
            /// </summary>
            /// <param name="sendBuf">send command</param>
            /// <param name="wLength">send command length</param>
            /// <param name="recvBuf">response buffer</param>
            public async Task<int> SendCPCLCmdRecvRtn(byte[] sendBuf, int wLength, byte[] recvBuf)
            {
                // This returns the transport's result for the exchange, or 0 when no interface is
                // set. The semaphore keeps a status poll from consuming this command's response.
                await zplSemaphore.WaitAsync();

                try
                {
                    switch (Connectinterface)
                    {
                        case 0:
                            return await bluetoothport.SendCPCLCmdRecvRtn(sendBuf, wLength, recvBuf);
                        case 1:
                            return await wifiport.SendCPCLCmdRecvRtn(sendBuf, wLength, recvBuf);
                        default:
                            return (0);
                    }
                }
                finally
                {
                    zplSemaphore.Release();
                }
            }

            /// <summary>
            /// Printer status monitoring
            /// </summary>
            public async Task<int> StatusMonitorThreadFunc()
            {
                // This polls the printer through PrinterCPCLCheck and keeps only the low four bits
                // of the reply. For example, 0x23 & 0x0f gives 3, which is stored in
                // m_PrinterStatus and returned.
                byte status;
                await zplSemaphore.WaitAsync();
                try
                {
                    switch (Connectinterface)
                    {
                        case 0:
                            status = await bluetoothport.PrinterCPCLCheck();
                            status &= 0x0f;
                            m_PrinterStatus = (int)status;
                            break;
                        case 1:
                            status = await wifiport.PrinterCPCLCheck();
                            status &= 0x0f;
                            m_PrinterStatus = (int)status;
                            break;
                        // With no interface set, the previous m_PrinterStatus is returned
                        // unchanged.
                        default:
                            break;
                    }
                    // Any exception from the poll returns -1 instead, and the finally block still
                    // releases the semaphore.
                    return m_PrinterStatus;
                }
                catch (Exception) { return (-1); }
                finally
                {
                    zplSemaphore.Release();
                }
            }
        }
    }
}
