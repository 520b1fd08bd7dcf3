/*
 * Routes print-result queries and raw data exchanges to the Bluetooth or Wi-Fi port object, chosen
 * by the current Connectinterface value. Each method waits on the shared posSemaphore, so only one
 * of these exchanges runs at a time. It then calls the matching port and releases the semaphore in
 * a finally block. Callers get the port's own result, 0 when the interface matches neither case,
 * or -1 when any exception is thrown.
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
            public async Task<Int32> GetPrintResultsAsync()

            {

                // The wait sits outside the try, so a wait that fails never reaches the finally
                // and cannot release a count it never took.
                await posSemaphore.WaitAsync();

                try

                {

                    switch (Connectinterface)

                    {

                        case (byte)eConnectInf.CONNECT_INF_BLUETOOTH:

                            return await bluetoothport.PrintResults();

                        case (byte)eConnectInf.CONNECT_INF_WIFI:

                            return await wifiport.PrintResults();
                        default:

                            break;

                    }

                    // Reached only when Connectinterface is neither the Bluetooth nor the Wi-Fi
                    // value, so no port was asked.
                    return 0;

                }

                catch (Exception ex)

                {

                    // Any exception from a port is turned into -1, so callers must check the
                    // returned number rather than catch.
                    return -1;

                }

                finally

                {

                    // Releasing here means a port call that throws still frees the semaphore for
                    // the next caller.
                    posSemaphore.Release();

                }
            }

            /// <summary>
            /// Holds the semaphore, waits the given time, then fetches print results.
            /// </summary>
            public async Task<Int32> Delay(int milliseconds)
            {
                await posSemaphore.WaitAsync();
                try
                {
                    // The wait happens while the semaphore is held, so other guarded calls are
                    // blocked for the whole delay plus the result fetch; for example, Delay(500)
                    // holds them back at least 500 ms.
                    await Task.Delay(TimeSpan.FromMilliseconds(milliseconds));
                    switch (Connectinterface)

                    {

                        case (byte)eConnectInf.CONNECT_INF_BLUETOOTH:

                            return await bluetoothport.PrintResults();

                        case (byte)eConnectInf.CONNECT_INF_WIFI:

                            return await wifiport.PrintResults();
                        default:

                            break;

                    }

                    return 0;
                }
                catch (Exception ex)
                {
                    return -1;

                }
                finally
                {
                    posSemaphore.Release();
                }
            }

            /// <summary>
            /// Hands sendBuf, wLength and recvBuf to the selected port's getPrinterData, which is
            /// expected to fill recvBuf with the reply, and returns that port's result.
            /// </summary>
            public async Task<Int32> getPrinterData(byte[] sendBuf, int wLength, byte[] recvBuf)
            {
                await posSemaphore.WaitAsync();
                try
                {
                    switch (Connectinterface)

                    {

                        case (byte)eConnectInf.CONNECT_INF_BLUETOOTH:

                            return await bluetoothport.getPrinterData(sendBuf, wLength, recvBuf);

                        case (byte)eConnectInf.CONNECT_INF_WIFI:

                            return await wifiport.getPrinterData(sendBuf, wLength, recvBuf);
                        default:

                            break;

                    }

                    return 0;
                }
                catch (Exception ex)
                {
                    return -1;
                }
                finally
                {
                    posSemaphore.Release();
                }
            }

            /// <summary>
            /// Despite the method's name, this calls the port's setPrinterData with the same buffer
            /// and length.
            /// </summary>
            public async Task<Int32> sendPrinterData(byte[] sendBuf, int wLength)
            {
                await posSemaphore.WaitAsync();
                try
                {
                    switch (Connectinterface)

                    {

                        case (byte)eConnectInf.CONNECT_INF_BLUETOOTH:

                            return await bluetoothport.setPrinterData(sendBuf, wLength);

                        case (byte)eConnectInf.CONNECT_INF_WIFI:

                            return await wifiport.setPrinterData(sendBuf, wLength);

                        default:

                            break;

                    }

                    return 0;
                }
                catch (Exception ex)
                {
                    return -1;
                }
                finally
                {
                    posSemaphore.Release();
                }
            }
        }
    }
}
