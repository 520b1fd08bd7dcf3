/*
 * Connects a ZPL printer over Wi-Fi or Bluetooth, disconnects it, and sends data or queries status
 * over whichever link the static Connectinterface selects. ConnectPrinter sets Connectinterface,
 * opens the link and then runs TELRADOR_ID_Check; the port's code page is set only when that check
 * returns 0. DisconnectPrinter, Send and PrinterCheck all switch on Connectinterface, so they act
 * on the interface last chosen by ConnectPrinter, shared by every ZPLPrinter instance. Send and
 * PrinterCheck hold zplSemaphore for their whole exchange, so a status query never interleaves
 * with a send.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        public partial class ZPLPrinter
        {
            /// <summary>
            /// Returns 0 on success and -1 on failure or a NullReferenceException. It returns 3
            /// when a Bluetooth link opens but the identity check fails. Otherwise it returns a
            /// device number or ConnectBluetooth's own code.
            /// </summary>
            public async Task<int> ConnectPrinter(String name, int port)
            {
                Debug.WriteLine("Connect Printer");
                try
                {
                    // Ports above 257 are treated as a Wi-Fi port number. A value of 257 or below,
                    // including 0, selects Bluetooth, where it is a 1-based index into the
                    // searched devices.
                    if (port > 257)
                    {
                        Connectinterface = Settings.CPL_PORT_WIFI;
                        wifiport = WiFiPort.getInstance();
                        var connectResult = await this.wifiport.ConnectWiFi(name, port);
                        // Success is judged by the identity check's result, which is stored in
                        // connectResult. A result of 0 copies the code page, sets bStatusThread
                        // and returns 0; anything else disconnects and returns -1.
                        connectResult = await this.TELRADOR_ID_Check();
                        if (connectResult == 0)
                        {
                            this.wifiport.CodePage = this.MyCodePage;
                            this.bStatusThread = true;
                            return 0;
                        }
                        else
                        {
                            await this.DisconnectPrinter();
                        }
                        return -1;
                    }
                    else
                    {
                        // The device search runs only while btsearch is false. If btsearch is
                        // still false afterwards, the code falls through to return -1.
                        if (!this.btsearch)
                        {
                            await this.SearchBluetooth();
                        }

                        if (this.btsearch)
                        {
                            // Port 0 connects every searched device in turn, using 1-based
                            // indices, and stops at the first failure. A device that will not
                            // connect returns its index: with three devices where the second
                            // fails, 2 is returned. A failed identity check disconnects that
                            // device and returns 3. Only when all devices pass is 0 returned, and
                            // this branch does not set bStatusThread.
                            if (port == 0)
                            {
                                // Fixed waits of 250 ms before connecting and 600 ms before the
                                // identity check space out the Bluetooth steps.
                                await Task.Delay(TimeSpan.FromMilliseconds(250));

                                for (int i = 0; i < bluetoothport.SearchedDeviceCnt; i++)
                                {
                                    int connectResult = await bluetoothport.ConnectBluetooth((UInt64)(i + 1));
                                    Connectinterface = Settings.CPL_PORT_BT;
                                    if (connectResult == 0)
                                    {
                                        await Task.Delay(TimeSpan.FromMilliseconds(600));
                                        if ((await TELRADOR_ID_Check()) == 0)
                                        {
                                            bluetoothport.CodePage = this.MyCodePage;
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

                                return 0;
                            }
                            else
                            {
                                await Task.Delay(TimeSpan.FromMilliseconds(250));

                                int connectResult = await bluetoothport.ConnectBluetooth((UInt64)port);
                                Connectinterface = Settings.CPL_PORT_BT;


                                if (connectResult == 0)
                                {
                                    await Task.Delay(TimeSpan.FromMilliseconds(600));
                                    if ((await TELRADOR_ID_Check()) == 0)
                                    {
                                        bluetoothport.CodePage = this.MyCodePage;
                                        this.bStatusThread = true;
                                        return 0;
                                    }
                                    else
                                    {
                                        await this.DisconnectPrinter(port);

                                        return 3;
                                    }
                                }
                                else
                                {
                                    // A nonzero ConnectBluetooth result is passed straight back,
                                    // so callers see that method's own error codes here.
                                    return connectResult;
                                }
                            }

                        }
                    }
                    return -1;
                }
                catch (NullReferenceException n)
                {
                    return -1;
                }

            }
            /// <summary>
            /// Clears bStatusThread before a 1.5 s wait, so the flag is already false when the port
            /// is closed. A Bluetooth link is closed by device index, and Wi-Fi ignores the index.
            /// An unknown interface returns 0 without closing anything.
            /// </summary>
            public async Task<int> DisconnectPrinter(int index)
            {
                this.bStatusThread = false;
                await Task.Delay(TimeSpan.FromMilliseconds(1500));
                switch (ZPLPrinter.Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                        return bluetoothport.DisconnectBluetooth(index);

                    case Settings.CPL_PORT_WIFI:
                        return this.wifiport.DisconnectWiFi();
                    default:
                        break;
                }
                return 0;
            }
            /// <summary>
            /// Follows the same sequence as the indexed overload, but the Bluetooth disconnect is
            /// called without an index.
            /// </summary>
            public async Task<int> DisconnectPrinter()
            {
                this.bStatusThread = false;
                await Task.Delay(TimeSpan.FromMilliseconds(1500));
                switch (ZPLPrinter.Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                        return bluetoothport.DisconnectBluetooth();

                    case Settings.CPL_PORT_WIFI:
                        return this.wifiport.DisconnectWiFi();
                    default:
                        break;
                }
                return 0;
            }
            /// <summary>
            /// As async void, this returns to the caller at the first await, so the caller cannot
            /// await the send or catch its exceptions. Nothing is sent when neither interface is
            /// selected.
            /// </summary>
            public async void Send(string data)
            {
                await zplSemaphore.WaitAsync();
                try
                {
                switch (ZPLPrinter.Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                        bluetoothport.Send(data);
                        break;
                    case Settings.CPL_PORT_WIFI:
                        wifiport.Send(data);
                        break;
                    default:
                        break;
                }
                }
                finally
                {
                    // The release sits in a finally block, so an exception from a send does not
                    // leave the semaphore held and block later sends and status checks.
                    zplSemaphore.Release();
                }
            }
            /// <summary>
            /// Unlike the string overload, the port sends are awaited here, so the semaphore stays
            /// held until the transfer task completes.
            /// </summary>
            public async void Send(byte[] data, int length)
            {
                await zplSemaphore.WaitAsync();
                try
                {
                switch (ZPLPrinter.Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                        await bluetoothport.Send(data, length);
                        break;
                    case Settings.CPL_PORT_WIFI:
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
            /// Holds zplSemaphore so the status query cannot interleave with a send. Only the low
            /// four bits of the reply byte are kept: 0x3A gives 0x0A, which is 10. With no
            /// interface selected, the last stored m_PrinterStatus is returned unchanged. Any
            /// exception gives -1, and the finally block still releases the semaphore.
            /// </summary>
            public async Task<long> PrinterCheck()
            {
                await zplSemaphore.WaitAsync();
                try
                {
                    byte rBuffer;
                    switch (ZPLPrinter.Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            rBuffer = await bluetoothport.PrinterCPCLCheck();
                            m_PrinterStatus = rBuffer & 0x0f;
                            break;
                        case Settings.CPL_PORT_WIFI:
                            rBuffer = await this.wifiport.PrinterCPCLCheck();
                            m_PrinterStatus = rBuffer & 0x0f;
                            break;
                    }

                    return m_PrinterStatus;
                }
                catch (Exception ex)
                {
                    return -1;
                }
                finally
                {
                    zplSemaphore.Release();
                }
            }
            /// <summary>
            /// Reads a whole file into one array sized from the stream length. The using block
            /// disposes the stream when the method returns with the copied bytes.
            /// </summary>
            private async Task<byte[]> FileToByteArray(StorageFile file)
            {
                using (IRandomAccessStreamWithContentType stream = await file.OpenReadAsync())
                {
                    var reader = new DataReader(stream);
                    var byteArray = new byte[stream.Size];
                    await reader.LoadAsync((uint)stream.Size);
                    reader.ReadBytes(byteArray);
                    return byteArray;
                }
            }


        }
    }
}
