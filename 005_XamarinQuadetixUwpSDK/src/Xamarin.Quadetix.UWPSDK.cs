/*
 * Routes printer operations to one of two port objects, chosen by the Connectinterface value: 0
 * selects bluetoothport and 1 selects wifiport, and any other value makes the call do no port
 * work. Every method except SetMagCardBitDens first waits on cpclSemaphore and releases it in a
 * finally block, so those calls on one printer run one after another and their port traffic does
 * not interleave. The Task<int> methods turn any exception into a return value of -1. PrintCheck
 * stores its result in the shared m_PrinterStatus field before returning it.
 */
using System;
using System.Threading.Tasks;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        public partial class CPCLPrinter
        {
            /// <summary>
            /// Because the return type is void, the caller regains control at the first await and
            /// has no task to wait on; any exception from the send is caught below and dropped.
            /// </summary>
            public async void PrintData(string data)
            {
                // The wait comes before the try, so the finally block only releases a slot that
                // this call actually acquired.
                await cpclSemaphore.WaitAsync().ConfigureAwait(false);
                try
                {
                    switch (Connectinterface)
                    {
                        case 0: // Bluetooth
                            // The Bluetooth string send is awaited, so the semaphore is held
                            // until the data has gone out.
                            await bluetoothport.Send(data).ConfigureAwait(false);
                            break;
                        case 1: // WiFi
                            wifiport.Send(
                                data);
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
                    cpclSemaphore.Release();
                }
            }
            /// <summary>
            /// Sends the first length bytes of data through the selected port while holding the
            /// semaphore; as with the string overload, failures are caught and discarded.
            /// </summary>
            public async void PrintData(byte[] data, int length)
            {
                await cpclSemaphore.WaitAsync().ConfigureAwait(false);
                try
                {
                    switch (Connectinterface)
                    {
                        case 0: // Bluetooth
                            await bluetoothport.Send(data, length).ConfigureAwait(false);
                            break;
                        case 1: // WiFi
                            await wifiport.Send(data, length)
                                          .ConfigureAwait(false);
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
                    cpclSemaphore.Release();
                }
            }

            /// <summary>
            /// The result is 0 to 15 on success, because only the low four bits of the port's reply
            /// are kept; it is -1 if the port call throws.
            /// </summary>
            public async Task<int> PrintCheck()
            {
                await cpclSemaphore.WaitAsync().ConfigureAwait(false);
                try
                {
                    switch (Connectinterface)
                    {
                        case 0: // Bluetooth
                            // Masking with 0xf keeps the low nibble; for example, a reply of 0x35
                            // becomes 0x05 and is returned as 5.
                            m_PrinterStatus = (byte) (await bluetoothport.PrinterCPCLCheck()
                                                                         .ConfigureAwait(false) &
                                                      0xf);
                            break;
                        case 1: // WiFi
                            m_PrinterStatus = (byte) (await wifiport.PrinterCPCLCheck()
                                                                    .ConfigureAwait(false) &
                                                      0xf);
                            break;
                        default:
                            break;
                    }

                    // m_PrinterStatus is a field, so if Connectinterface is neither 0 nor 1, the
                    // value left by an earlier check is returned unchanged.
                    return m_PrinterStatus;
                }
                catch (Exception)
                {
                    return (-1);
                }
                finally
                {
                    cpclSemaphore.Release();
                }
            }

            /// <summary>
            /// Passes wLength bytes of sendBuf to the port and lets the port fill recvBuf. It
            /// returns the port's integer result, 0 when no interface matches, or -1 on an
            /// exception.
            /// </summary>
            public async Task<int> getprinterdata(byte[] sendBuf, int wLength, byte[] recvBuf)
            {
                await cpclSemaphore.WaitAsync().ConfigureAwait(false);
                try
                {
                    var returnnum = 0;
                    switch (Connectinterface)
                    {
                        case 0: // Bluetooth

                            returnnum = (await bluetoothport.getPrinterData(sendBuf, wLength,
                                                                recvBuf)
                                                      .ConfigureAwait(false));
                            break;
                        case 1: // WiFi
                            returnnum = await wifiport.getPrinterData(sendBuf, wLength, recvBuf)
                                                      .ConfigureAwait(false);
                            break;
                        default:
                            break;
                    }

                    return returnnum;
                }
                catch (Exception)
                {
                    return -1;
                }
                finally
                {
                    cpclSemaphore.Release();
                }
            }

            /// <summary>
            /// Works like getprinterdata but takes no receive buffer: it returns the port's result,
            /// 0 for an unmatched interface, or -1 if the call throws.
            /// </summary>
            public async Task<int> setprinterdata(byte[] sendBuf, int wLength)
            {
                await cpclSemaphore.WaitAsync().ConfigureAwait(false);
                try
                {
                    var returnnum = 0;

                    switch (Connectinterface)
                    {
                        case 0: // Bluetooth
                            returnnum =
                                (await bluetoothport.setPrinterData(sendBuf, wLength)
                                                    .ConfigureAwait(false));
                            break;
                        case 1: // WiFi
                            returnnum = (await wifiport.setPrinterData(sendBuf, wLength)
                                                       .ConfigureAwait(false));
                            break;
                        default:
                            break;
                    }

                    return returnnum;
                }
                catch (Exception)
                {
                    return -1;
                }
                finally
                {
                    cpclSemaphore.Release();
                }
            }

            /// <summary>
            /// This method takes the CPCL semaphore, so its two sends cannot interleave with
            /// other calls on the same port.
            /// </summary>
            public async Task<int> CutTape(int nSelectTrack)
            {
                await cpclSemaphore.WaitAsync().ConfigureAwait(false);
                try
                {
                    // One 9-byte buffer is reused for both commands; only its first 5 bytes and
                    // then its first 3 bytes are sent, so bytes 5 to 8 keep their zero value and
                    // are never transmitted.
                    byte[] szTplCmd = new byte[9];
                    szTplCmd[0] = 0x1D;
                    szTplCmd[1] = (byte) ('S');
                    szTplCmd[2] = (byte) ('M');
                    szTplCmd[3] = 0x01;
                    szTplCmd[4] = (byte) ('1');
                    switch (Connectinterface)
                    {
                        case 1: // WiFi
                            await wifiport.Send(szTplCmd, 5)
                                          .ConfigureAwait(false);
                            break;
                        case 0: // Bluetooth
                            await bluetoothport.Send(szTplCmd, 5)
                                               .ConfigureAwait(false);
                            break;
                        default:
                            break;
                    }

                    // Only the first three bytes are overwritten. Bytes 3 and 4 still hold values
                    // from the first command, but the send length of 3 leaves them out.
                    szTplCmd[0] = 0x1C;
                    szTplCmd[1] = (byte) ('M');
                    // The cast keeps only the low 8 bits of nSelectTrack; for example, 258 is sent
                    // as 2.
                    szTplCmd[2] = (byte) (nSelectTrack);
                    switch (Connectinterface)
                    {
                        case 0: // Bluetooth
                            await bluetoothport.Send(szTplCmd, 3)
                                               .ConfigureAwait(false);
                            break;
                        case 1: // WiFi
                            await wifiport.Send(szTplCmd, 3)
                                          .ConfigureAwait(false);
                            break;
                        default:
                            break;
                    }

                    // The 200 ms pause happens while the semaphore is still held, so the next
                    // queued call starts at least that long after the second send.
                    await Task.Delay(TimeSpan.FromMilliseconds(200))
                              .ConfigureAwait(false);
                    szTplCmd = null;
                }
                catch (Exception)
                {
                    // The finally block still releases the semaphore before this -1 reaches the
                    // caller.
                    return (-1);
                }
                finally
                {
                    cpclSemaphore.Release();
                }

                // The method returns 0 after both sends, and also when neither interface matched;
                // in that case nothing was sent, but the 200 ms delay still ran.
                return 0;
            }

            /// <summary>
            /// Takes no semaphore, so it can run at the same time as the other calls. It hands the
            /// three buffers to the port's ReadTrack and returns that call's result directly.
            /// </summary>
            public async Task<int> SetMagCardBitDens(
                byte[] Track1,
                byte[] Track2,
                byte[] Track3)
            {
                try
                {
                    switch (Connectinterface)
                    {
                        case 1: // WiFi
                            return await wifiport.ReadTrack(Track1, Track2, Track3)
                                                 .ConfigureAwait(false);
                        case 0: // Bluetooth
                            return await bluetoothport.ReadTrack(Track1, Track2, Track3)
                                                      .ConfigureAwait(false);
                        default:
                            break;
                    }
                }
                catch (Exception)
                {
                    // Any exception thrown by ReadTrack is reported as -1.
                    return -1;
                }

                // This line is reached only when Connectinterface matches neither case, and no
                // port is called.
                return 0;
            }
        }
    }
}
