/*
 * Connects to, disconnects from, sends to and polls a POS printer over WiFi or Bluetooth. Every
 * operation branches on the shared Connectinterface value that ConnectPrinter sets: 1 for WiFi, 0
 * for Bluetooth. ConnectPrinter has to run first, because it picks the transport from the port
 * number, opens the link, runs TELRADOR_ID_Check and copies MyCodePage onto the port object. Send
 * and StatusCheck hold posSemaphore so that only one transfer runs at a time, and both
 * DisconnectPrinter overloads pause 1.5 seconds before closing the active transport.
 */
using System;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Networking.Connectivity;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class POSPrinter
    {
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Connect with selected POS Printer.
            /// </summary>
            /// <param name="name">Printer Ip Address</param>
            /// <param name="port">Port number for WiFi, device index or zero for bluetooth</param>
            /// <returns>Successful = 0; not a supported printer = 3; Unsuccessful = other value</returns>
            public async Task<int> ConnectPrinter(string name, int port)
            {
                int result;
                try
                {
                    // Any port above 257 is taken as a WiFi TCP port, so 9100 lands here. Values
                    // from 0 to 257 are Bluetooth device indexes, so 257 is still Bluetooth index
                    // 257.
                    if (257 < port)
                    {
                        Connectinterface = 1;
                        wifiport = WiFiPort.getInstance();
                        await wifiport.ConnectWiFi(name, port);
                        // A nonzero ID check closes the link, so a rejected device is not left
                        // connected, and 3 separates this case from a connection error.
                        if (0 != await TELRADOR_ID_Check())
                        {
                            await DisconnectPrinter();
                            return 3;
                        }
                        else
                        {
                            // The code page is copied onto the port only after the ID check
                            // passes.
                            wifiport.CodePage = MyCodePage;
                            return 0;
                        }
                    }
                    // The Bluetooth search runs only when btsearch is false, and if btsearch is
                    // still false afterwards, -1 is returned below.
                    if (btsearch == false)
                    {
                        await SearchBluetooth();
                    }
                    if (btsearch == true)
                    {
                        if (port == 0)
                        {
                            // With port 0, each searched device is connected in turn using 1-based
                            // indexes. With two devices, index 1 and then index 2 are connected,
                            // and 0 is returned only if every one passes the ID check.
                            for (int i = 0; i < bluetoothport.SearchedDeviceCnt; i++)
                            {
                                await Task.Delay(TimeSpan.FromMilliseconds(250));//wait 0.25 sec
                                result = await bluetoothport.ConnectBluetooth((ulong)(i + 1));
                                Connectinterface = 0;
                                if (0 != result)
                                {
                                    // On failure this returns the 1-based index of the failing
                                    // device rather than the driver's code, so it returns 2 if the
                                    // second device fails.
                                    return i + 1;//Error connect
                                }

                                await Task.Delay(TimeSpan.FromMilliseconds(600));//wait 0.6 sec
                                if (0 != await TELRADOR_ID_Check())
                                {
                                    await DisconnectPrinter(i + 1);
                                    return 3;//not TELRADOR Printer
                                }
                                bluetoothport.CodePage = MyCodePage;
                            }
                            return 0; //successful
                        }
                        else
                        {
                            await Task.Delay(TimeSpan.FromMilliseconds(250));//wait 0.25 sec
                            // A nonzero port is used directly as the 1-based Bluetooth device
                            // index.
                            result = await bluetoothport.ConnectBluetooth((ulong)port);
                            Connectinterface = 0;
                            if (0 == result)
                            {
                                await Task.Delay(TimeSpan.FromMilliseconds(600));//wait 0.6 sec

                                if (0 != await TELRADOR_ID_Check())
                                {
                                    await DisconnectPrinter(port);
                                    return 3;
                                }
                                else
                                {
                                    bluetoothport.CodePage = MyCodePage;
                                    return 0;
                                }
                            }
                            else
                            {
                                //not found or cannot connect
                                return result;
                            }
                        }
                    }
                    else
                    { //not search
                        // The Bluetooth search never succeeded, so there is no device list to
                        // connect from.
                        return -1;
                    }
                }
                catch (System.NullReferenceException)
                {
                    return -1;
                }
            }

            /// <summary>
            /// Disconnect to POS Printer
            /// </summary>
            /// <returns>Successful = 0; Unsuccessful = non 0 value</returns>
            public async Task<int> DisconnectPrinter()
            {
                int result;
                // The 1.5 second wait happens before the close on every interface, so each
                // disconnect takes at least that long.
                await Task.Delay(TimeSpan.FromMilliseconds(1500));//1.5sec
                switch (Connectinterface)
                {
                    case 0:
                        result = bluetoothport.DisconnectBluetooth();
                        break;
                    case 1:
                        result = wifiport.DisconnectWiFi();
                        break;
                    // When no interface is recognised, nothing is closed and 0 is reported as
                    // success.
                    default:
                        result = 0;
                        break;
                }
                return result;
            }

            /// <summary>
            /// Behaves like the parameterless overload but closes the Bluetooth device at the given
            /// 1-based index, and the index is ignored for WiFi.
            /// </summary>
            public async Task<int> DisconnectPrinter(int index)
            {
                int result;
                await Task.Delay(TimeSpan.FromMilliseconds(1500));//1.5sec
                switch (Connectinterface)
                {
                    case 0:
                        result = bluetoothport.DisconnectBluetooth(index);
                        break;
                    case 1:
                        result = wifiport.DisconnectWiFi();
                        break;
                    default:
                        result = 0;
                        break;
                }

                return result;
            }

            /// <summary>
            /// As an async void method, this hands control back to the caller at the first await,
            /// so posSemaphore alone serialises calls, and the caller cannot catch exceptions
            /// thrown here.
            /// </summary>
            public async void Send(string data)
            {
                await posSemaphore.WaitAsync();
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
                posSemaphore.Release();
            }


            /// <summary>
            /// Send data to printer
            /// </summary>
            /// <param name="data">byte data</param>
            /// <param name="length">length of data</param>
            public async void Send(byte[] data, int length)
            {
                // Unlike the string overload, this one awaits the transfer while holding the
                // semaphore, discards any exception, and releases the semaphore in finally even
                // when the send throws.
                await posSemaphore.WaitAsync();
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
                catch (Exception)
                {
                }
                finally
                {
                    posSemaphore.Release();
                }
            }

            /// <summary>
            /// Check POS Printer Status
            /// </summary>
            /// <returns>Successful = 0; Unsuccessful = non 0 value</returns>
            public async Task<int> StatusCheck()
            {
                await posSemaphore.WaitAsync();
                try
                {
                    // Nothing ever changes result, so 0 means only that the check did not throw,
                    // and the printer's actual status is read from pv.m_PrinterStatus.
                    int result = 0;
                    switch (Connectinterface)
                    {
                        case 0:
                            pv.m_PrinterStatus = await bluetoothport.PrinterPOSCheck();
                            break;
                        case 1:
                            pv.m_PrinterStatus = await wifiport.PrinterPOSCheck();
                            break;
                        // With no interface selected, pv.m_PrinterStatus keeps its previous value
                        // and 0 is still returned.
                        default:
                            break;
                    }
                    return result;

                }
                catch (Exception)
                {
                    return -1;
                }
                finally
                {
                    // The release sits in finally so that a failing check does not block later
                    // Send or StatusCheck calls.
                    posSemaphore.Release();
                }
            }
        }
    }
}
