using System;
using System.Threading.Tasks;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {

        #region Printer interface class (call the Bluetooth and WiFi interfaces to operate the printer according to the customer's selected connection interface)
        public partial class ESCPOSPrinter
        {
            #region Get printer return information
            /// <summary>
            /// Get printer status
            /// </summary>
            /// <returns>Returns the status of the printer Connectstate</returns>
            public async Task<int> GetPrinterStatus()
            {

                // All public operations share one static semaphore, so only one exchange with the
                // printer is in progress at a time across every instance.
                await ESCPOSPrinter.mobileSemaphore.WaitAsync();

                try
                {
                    // This stays 0 when no interface case matches, so callers cannot tell "no
                    // interface" apart from a status of 0.
                    byte Connectstate = 0;

                    // Connectinterface selects the port: 0 is Bluetooth and 1 is Wi-Fi. For any
                    // other value, no case matches and the initial value is returned unchanged.
                    switch (ESCPOSPrinter.Connectinterface)
                    {
                        case 0:

                            Connectstate = await ESCPOSPrinter.bluetoothport.PrinterCheck();
                            // The last status read is cached in pv.m_PrinterStatus. It is updated
                            // only when a read succeeds, not on the -1 path.
                            pv.m_PrinterStatus = Connectstate;//Read out the current status of the printer;
                            break;

                        case 1:

                            Connectstate = await this.wifiport.PrinterCheck();
                            pv.m_PrinterStatus = Connectstate;//Read out the current status of the printer;
                            break;

                    }

                    return Connectstate;

                }
                catch (Exception e)
                {

                    // Any exception from the port becomes -1. Because the status is a byte from 0
                    // to 255, -1 cannot be mistaken for a real status.
                    return -1;

                }
                finally
                {
                    // The semaphore is released in the finally block, so a failed or thrown read
                    // never leaves later callers blocked.
                    mobileSemaphore.Release();
                }
            }


            /// <summary>
            /// Get printed results
            /// </summary>
            /// <returns>Returns the printed results recvBuffer</returns>
            public async Task<int> GetPrintResults()
            {
                await ESCPOSPrinter.mobileSemaphore.WaitAsync();

                try
                {
                    // This stays 0 if Connectinterface is neither 0 nor 1.
                    int recvBuffer = 0;

                    switch (ESCPOSPrinter.Connectinterface)
                    {
                        case 0:

                            recvBuffer = await ESCPOSPrinter.bluetoothport.PrintResults();
                            break;

                        case 1:

                            recvBuffer = await this.wifiport.PrintResults();
                            break;
                    }

                    return recvBuffer;

                }
                catch (Exception e)
                {
                    return -1;

                }
                finally
                {
                    mobileSemaphore.Release();
                }
            }


            /// <summary>
            /// Acquisition timeout of printed results
            /// </summary>
            /// <param name="milliseconds">Set timeout</param>
            /// <returns>Returns the printed results recvBuffer</returns>
            public async Task<int> GetPrintResultsDelay(int milliseconds)
            {
                await ESCPOSPrinter.mobileSemaphore.WaitAsync();

                try
                {
                    // The delay runs while the semaphore is held, so every other printer call
                    // waits for the full timeout plus the read. For example, 500 ms here holds up
                    // a status check for at least 500 ms.
                    await Task.Delay(TimeSpan.FromMilliseconds(milliseconds));

                    int recvBuffer = 0;

                    switch (ESCPOSPrinter.Connectinterface)
                    {
                        case 0:

                            recvBuffer = await ESCPOSPrinter.bluetoothport.PrintResults();
                            break;

                        case 1:

                            recvBuffer = await this.wifiport.PrintResults();
                            break;

                    }

                    return recvBuffer;

                }
                catch (Exception e)
                {
                    return -1;
                }
                finally
                {
                    mobileSemaphore.Release();
                }
            }


            /// <summary>
            /// Requests data for the printer
            /// </summary>
            /// <param name="sendBuf">Send data</param>
            /// <param name="wLength">Length of data sent</param>
            /// <param name="recvBuf">The printer returns data</param>
            /// <returns>Returns whether the request was successful</returns>
            public async Task<int> GetPrinterData(byte[] sendBuf, int wLength, byte[] recvBuf)
            {
                await ESCPOSPrinter.mobileSemaphore.WaitAsync();

                try
                {
                    int nrecv = 0;

                    switch (ESCPOSPrinter.Connectinterface)
                    {
                        case 0:

                            // recvBuf must be allocated by the caller and large enough for the
                            // printer's reply. The count returned here is the result passed back
                            // to the caller.
                            nrecv = await ESCPOSPrinter.bluetoothport.getPrinterData(sendBuf, wLength, recvBuf);
                            break;

                        case 1:

                            nrecv = await this.wifiport.getPrinterData(sendBuf, wLength, recvBuf);
                            break;

                    }

                    return nrecv;

                }
                catch (Exception e)
                {

                    return -1;

                }
                finally
                {
                    mobileSemaphore.Release();
                }
            }

            #endregion

            #region Send data to printer
            /// <summary>
            /// Sent data to the printer ("Record and Print Card Track Data" In Press Card)
            /// Specifically for UWP printing press record card cards: For the press record card card command must always be an outstanding operation, before sending commands need to read the current operation of the printer, will not return the command operation storage.
            /// </summary>
            /// <param name="sendBuf">Send data sendBuf</param>
            /// <param name="wLength">Length of data sent</param>
            /// <returns>Returns the results of the last operation of the printer</returns>
            public async Task<int> SetPrinterData(byte[] sendBuf, int wLength)
            {
                // This holds the shared lock for the whole send-and-read, so the result returned
                // belongs to this command and not to one sent concurrently.
                await ESCPOSPrinter.mobileSemaphore.WaitAsync();

                try
                {
                    int recvBuffer = 0;

                    switch (ESCPOSPrinter.Connectinterface)
                    {
                        case 0:

                            recvBuffer = await ESCPOSPrinter.bluetoothport.setPrinterData(sendBuf, wLength);//Specifically for UWP printing press record card card
                            break;

                        case 1:

                            recvBuffer = await this.wifiport.setPrinterData(sendBuf, wLength);//Specifically for UWP printing press record card card
                            break;

                    }

                    return recvBuffer;

                }
                catch (Exception e)
                {
                    return -1;

                }
                finally
                {
                    mobileSemaphore.Release();
                }
            }


            /// <summary>
            /// Read card information
            /// </summary>
            /// <param name="nSelectTrack">Select the track to read</param>
            /// <returns>Reading result</returns>
            public async Task<int> ReadCardMessageCommand(int nSelectTrack)
            {
                // Unlike the other calls in this region, this method does not take the semaphore.
                // Its two sends can interleave with another operation that is in progress on the
                // same port.
                try
                {
                    //Enable reading
                    byte[] sendBuf = new byte[9];
                    // Only the first five bytes of this nine-byte buffer are sent here, and the
                    // select-track step reuses the same buffer for its first three bytes.
                    sendBuf[0] = 0x1D; sendBuf[1] = 0x53; sendBuf[2] = 0x4D; sendBuf[3] = 0x01; sendBuf[4] = 0x31;
                    // The order of the steps matters: reading is enabled first, then the track is
                    // selected, then the method waits for the swipe. The track data is not read
                    // here.
                    switch (ESCPOSPrinter.Connectinterface)
                    {
                        case 1:

                            await this.wifiport.Send(sendBuf, 5); break;

                        case 0:

                            await ESCPOSPrinter.bluetoothport.Send(sendBuf, 5); break;

                    }

                    //Select track
                    sendBuf[0] = 0x1C; sendBuf[1] = 0x4D; sendBuf[2] = (byte)nSelectTrack;
                    // The track number is cast to a byte, so only its low eight bits reach the
                    // printer; a value such as 257 is sent as 1.
                    switch (ESCPOSPrinter.Connectinterface)
                    {
                        case 1:

                            await this.wifiport.Send(sendBuf, 3); break;

                        case 0:

                            await ESCPOSPrinter.bluetoothport.Send(sendBuf, 3); break;

                    }

                    //Waiting swiping track
                    await Task.Delay(TimeSpan.FromMilliseconds(200.0));
                    // Setting sendBuf to null only drops the local reference. Nothing else holds
                    // this buffer.
                    sendBuf = null;

                    // A return value of 0 means only that both commands were sent and the wait
                    // finished. It does not mean a card was swiped.
                    return 0;

                }
                catch (Exception e)
                {
                    // Failures from either send, or from the delay, are reported as -1, even if
                    // the first command already reached the printer.
                    return -1;

                }
            }
            #endregion

        }

        #endregion

    }
}
