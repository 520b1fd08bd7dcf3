/*
 * Connects an ESC/POS printer over WiFi or Bluetooth, checks its identity, reads its status, sends
 * data and disconnects. OpenPort stores the chosen interface code in the static Connectinterface,
 * and every later method routes by it: 0 goes to the static bluetoothport and 1 to the wifiport
 * field. OpenPort must run first, since it sets Connectinterface and assigns wifiport. Status
 * checks and sends wait on the shared POSPrinter.posSemaphore so they run one at a time, but the
 * disconnect methods do not take it.
 */
using System;
using System.Threading.Tasks;

namespace Quadetix.Net
{
    public partial class POSPrinter
    {
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Return codes: 0 on success, 3 when TELRADOR_ID_Check fails after connecting, and -1
            /// when the Bluetooth search finds nothing or a NullReferenceException is thrown.
            /// Otherwise it returns the Bluetooth connect result, or a device index in scan mode. A
            /// port above 257 selects WiFi. For example, 9100 goes to WiFi, 5 to searched Bluetooth
            /// device 5, and 0 to every searched device.
            /// </summary>
            public async Task<int> OpenPort(string name, int port)
            {
                int result;
                try
                {
                    if (port > 257)
                    {
                        ESCPOSPrinter.Connectinterface = Settings.CPL_PORT_WIFI;
                        // wifiport is only assigned here, so later WiFi calls rely on OpenPort
                        // having taken this branch.
                        this.wifiport = WiFiPort.getInstance();
                        await this.wifiport.ConnectWiFi(name, port);
                        // The code page is applied only after the ID check passes. On failure the
                        // link is closed, so no unchecked connection stays open.
                        if (await this.TELRADOR_ID_Check() == 0)
                        {
                            this.wifiport.CodePage = this.MyCodePage;
                            result = 0;
                        }
                        else
                        {
                            await this.DisconnectPrinter();
                            result = 3;
                        }
                    }
                    else
                    {
                        // SearchBluetooth runs only while btsearch is false. If btsearch is still
                        // false afterwards, the call returns -1.
                        if (!this.btsearch)
                        {
                            await this.SearchBluetooth();
                        }
                        if (this.btsearch)
                        {
                            if (port == 0)
                            {
                                // With port 0 each searched device is connected in turn by its
                                // 1-based index. With 3 devices it tries 1, 2 and 3. If the second
                                // connect fails, it returns 2 at once. If that device's ID check
                                // fails instead, it disconnects device 2 and returns 3.
                                for (int i = 0; i < ESCPOSPrinter.bluetoothport.SearchedDeviceCnt; i++)
                                {
                                    await Task.Delay(TimeSpan.FromMilliseconds(250.0));
                                    int connectResult = await ESCPOSPrinter.bluetoothport.ConnectBluetooth((ulong)((long)(i + 1)));
                                    // Connectinterface is set even when the connect fails, so
                                    // later sends, status checks and disconnects go to the
                                    // Bluetooth port.
                                    ESCPOSPrinter.Connectinterface = Settings.CPL_PORT_BT;
                                    if (connectResult == 0)
                                    {
                                        await Task.Delay(TimeSpan.FromMilliseconds(600.0));
                                        if (await this.TELRADOR_ID_Check() == 0)
                                        {
                                            ESCPOSPrinter.bluetoothport.CodePage = this.MyCodePage;
                                        }
                                        else
                                        {
                                            await this.DisconnectPrinter(i + 1);
                                            return 3;
                                        }
                                    }
                                    else
                                    {
                                        return i + 1;
                                    }
                                }
                                // 0 is reached only after the loop finishes without an early
                                // return.
                                result = 0;
                            }
                            else
                            {
                                await Task.Delay(TimeSpan.FromMilliseconds(250.0));
                                int connectResult = await ESCPOSPrinter.bluetoothport.ConnectBluetooth((ulong)port);
                                ESCPOSPrinter.Connectinterface = Settings.CPL_PORT_BT;
                                if (connectResult == 0)
                                {
                                    await Task.Delay(TimeSpan.FromMilliseconds(600.0));
                                    if (await this.TELRADOR_ID_Check() == 0)
                                    {
                                        ESCPOSPrinter.bluetoothport.CodePage = this.MyCodePage;
                                        result = 0;
                                    }
                                    else
                                    {
                                        await this.DisconnectPrinter(port);
                                        result = 3;
                                    }
                                }
                                else
                                {
                                    // The Bluetooth layer's failure code is passed back unchanged
                                    // rather than mapped to 3.
                                    result = connectResult;
                                }
                            }
                        }
                        else
                        {
                            result = -1;
                        }
                    }
                }
                catch (NullReferenceException)
                {
                    result = -1;
                }
                return result;
            }

            /// <summary>
            /// The printer status goes into pv.m_PrinterStatus rather than the return value. The
            /// return is 0 when the port call completes and -1 if it throws.
            /// </summary>
            public async Task<long> PrinterPOSCheck()
            {
                long result;
                // Holding the shared semaphore keeps a status query from interleaving with a Send
                // on the same port.
                await POSPrinter.posSemaphore.WaitAsync();
                try
                {
                    long error_code = 0L;
                    int @interface = ESCPOSPrinter.Connectinterface;
                    // An interface code other than 0 or 1 leaves m_PrinterStatus unchanged and
                    // still returns 0.
                    if (@interface != 0)
                    {
                        if (@interface == 1)
                        {
                            this.pv.m_PrinterStatus = await this.wifiport.PrinterPOSCheck();
                        }
                    }
                    else
                    {
                        this.pv.m_PrinterStatus = await ESCPOSPrinter.bluetoothport.PrinterPOSCheck();
                    }
                    result = error_code;
                }
                catch (Exception)
                {
                    result = -1L;
                }
                finally
                {
                    POSPrinter.posSemaphore.Release();
                }
                return result;
            }

            /// <summary>
            /// Waits 1.5 s before closing the interface named by Connectinterface. For any code
            /// other than 0 or 1 it returns 0 and closes nothing.
            /// </summary>
            public async Task<int> DisconnectPrinter()
            {
                int result;
                await Task.Delay(TimeSpan.FromMilliseconds(1500.0));
                int @interface = ESCPOSPrinter.Connectinterface;
                if (@interface != 0)
                {
                    if (@interface == 1)
                    {
                        result = this.wifiport.DisconnectWiFi();
                    }
                    else
                    {
                        result = 0;
                    }
                }
                else
                {
                    result = ESCPOSPrinter.bluetoothport.DisconnectBluetooth();
                }
                return result;
            }

            /// <summary>
            /// Same as the parameterless overload, except the 1-based device index goes to the
            /// Bluetooth disconnect. OpenPort uses this after a failed ID check. WiFi ignores the
            /// index.
            /// </summary>
            public async Task<int> DisconnectPrinter(int index)
            {
                int result;
                await Task.Delay(TimeSpan.FromMilliseconds(1500.0));
                int @interface = ESCPOSPrinter.Connectinterface;
                if (@interface != 0)
                {
                    if (@interface == 1)
                    {
                        result = this.wifiport.DisconnectWiFi();
                    }
                    else
                    {
                        result = 0;
                    }
                }
                else
                {
                    result = ESCPOSPrinter.bluetoothport.DisconnectBluetooth(index);
                }
                return result;
            }

            /// <summary>
            /// async void, so callers cannot await the job or see its errors. The semaphore keeps
            /// jobs one at a time, and it is released in finally, so an exception from Send does not
            /// block every later job.
            /// </summary>
            public async void Send(string data)
            {
                await POSPrinter.posSemaphore.WaitAsync();
                try
                {
                int @interface = ESCPOSPrinter.Connectinterface;
                if (@interface != 0)
                {
                    if (@interface == 1)
                    {
                        this.wifiport.Send(data);
                    }
                }
                else
                {
                    ESCPOSPrinter.bluetoothport.Send(data);
                }
                }
                finally
                {
                    POSPrinter.posSemaphore.Release();
                }
            }

            /// <summary>
            /// Sends the first length bytes of data. The semaphore is held across the awaited port
            /// send, so the next queued send or status check starts only after this write finishes.
            /// For any interface code other than 0 or 1, the data is dropped without error.
            /// </summary>
            public async void Send(byte[] data, int length)
            {
                await POSPrinter.posSemaphore.WaitAsync();
                try
                {
                int @interface = ESCPOSPrinter.Connectinterface;
                if (@interface != 0)
                {
                    if (@interface == 1)
                    {
                        await this.wifiport.Send(data, length);
                    }
                }
                else
                {
                    await ESCPOSPrinter.bluetoothport.Send(data, length);
                }
                }
                finally
                {
                    POSPrinter.posSemaphore.Release();
                }
            }
        }
    }
}
