/*
 * Sends a byte buffer through one of ten Bluetooth RFCOMM writers, picked by the shared selport
 * field, while a semaphore lets only one send run at a time. Before the payload it may send a
 * two-byte zero preamble followed by a one-second pause. That happens on the first send through a
 * port, tracked by the per-port IsFirstNum flags, or when more than 60 seconds have passed since
 * the last send, which xtimer records. Nothing is written unless iConnecting equals 2. The method
 * returns 0 whether or not data was written, and 1 when an exception is thrown while the semaphore
 * is held.
 */
using System;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

namespace Quadetix.Net
{
    public partial class BluetoothPort
    {
        /// <summary>
        /// 送信
        /// </summary>
        /// <param name="data">送信データ</param>
        /// <returns>0：正常 、1：Windows API 例外エラー</returns>
        public async Task<int> Send(byte[] data, int length)
        {
            // Only the first length bytes are sent
            Array.Resize(ref data, length);
            // After the Resize above, data is a separate array whenever length differs from its
            // size, and a larger length pads it with zero bytes. A negative length throws before
            // the semaphore is taken, so that exception reaches the caller instead of becoming 1.
            // The wait sits before the try so the finally only releases a semaphore this call
            // actually holds.
            await btSemaphore.WaitAsync();
            try
            {
                // Only state 2 leads to a write. Any other value of iConnecting falls through to
                // the final return 0, with nothing sent and xtimer unchanged.
                if (iConnecting == 2)
                {
                    stimer = DateTime.Now;
                    // Measures idle time since the last completed payload send. For example, if
                    // xtimer was set 65 seconds earlier, stimerTest is 65.0 and the preamble path
                    // is taken; at 59.9 seconds it is not.
                    var idleTicks = stimer.Ticks - xtimer.Ticks;
                    TimeSpan elapsedTime1 = new TimeSpan(idleTicks);
                    var stimerTest = elapsedTime1.TotalSeconds;
                    // Copies the selected port's first-send flag into the shared IsFirst field. A
                    // selport outside 1 to 10 matches no case, so IsFirst keeps whatever value it
                    // last held, and none of the later switches writes anything.
                    switch (selport)
                    {
                        case 1:
                            IsFirst = IsFirstNum1;
                            break;
                        case 2:
                            IsFirst = IsFirstNum2;
                            break;
                        case 3:
                            IsFirst = IsFirstNum3;
                            break;
                        case 4:
                            IsFirst = IsFirstNum4;
                            break;
                        case 5:
                            IsFirst = IsFirstNum5;
                            break;
                        case 6:
                            IsFirst = IsFirstNum6;
                            break;
                        case 7:
                            IsFirst = IsFirstNum7;
                            break;
                        case 8:
                            IsFirst = IsFirstNum8;
                            break;
                        case 9:
                            IsFirst = IsFirstNum9;
                            break;
                        case 10:
                            IsFirst = IsFirstNum10;
                            break;
                    }
                    // Preamble path: taken when the connection has been idle for more than 60
                    // seconds or this port has not sent before.
                    if (stimerTest > 60 || IsFirst)
                    {
                        byte[] dummyDatas = { 0, 0 };
                        // The port's own flag is cleared only after its preamble StoreAsync
                        // completes. If that store throws, the port stays marked as first and the
                        // next call sends the preamble again.
                        IsFirst = false;
                        switch (selport)
                        {
                            case 1:
                                writerNum1.WriteBytes(dummyDatas);
                                await writerNum1.StoreAsync();
                                IsFirstNum1 = false;
                                break;
                            case 2:
                                writerNum2.WriteBytes(dummyDatas);
                                await writerNum2.StoreAsync();
                                IsFirstNum2 = false;
                                break;
                            case 3:
                                writerNum3.WriteBytes(dummyDatas);
                                await writerNum3.StoreAsync();
                                IsFirstNum3 = false;
                                break;
                            case 4:
                                writerNum4.WriteBytes(dummyDatas);
                                await writerNum4.StoreAsync();
                                IsFirstNum4 = false;
                                break;
                            case 5:
                                writerNum5.WriteBytes(dummyDatas);
                                await writerNum5.StoreAsync();
                                IsFirstNum5 = false;
                                break;
                            case 6:
                                writerNum6.WriteBytes(dummyDatas);
                                await writerNum6.StoreAsync();
                                IsFirstNum6 = false;
                                break;
                            case 7:
                                writerNum7.WriteBytes(dummyDatas);
                                await writerNum7.StoreAsync();
                                IsFirstNum7 = false;
                                break;
                            case 8:
                                writerNum8.WriteBytes(dummyDatas);
                                await writerNum8.StoreAsync();
                                IsFirstNum8 = false;
                                break;
                            case 9:
                                writerNum9.WriteBytes(dummyDatas);
                                await writerNum9.StoreAsync();
                                IsFirstNum9 = false;
                                break;
                            case 10:
                                writerNum10.WriteBytes(dummyDatas);
                                await writerNum10.StoreAsync();
                                IsFirstNum10 = false;
                                break;
                        }
                        // Waits one second between the preamble and the payload while still
                        // holding the semaphore, so concurrent Send calls queue behind it for at
                        // least that long.
                        await Task.Delay(TimeSpan.FromMilliseconds(1000));
                        // Same per-port dispatch as the branch below: the selected writer buffers
                        // the payload, and StoreAsync pushes it to the socket.
                        switch (selport)
                        {
                            case 1:
                                writerNum1.WriteBytes(data);
                                await writerNum1.StoreAsync();
                                break;
                            case 2:
                                writerNum2.WriteBytes(data);
                                await writerNum2.StoreAsync();
                                break;
                            case 3:
                                writerNum3.WriteBytes(data);
                                await writerNum3.StoreAsync();
                                break;
                            case 4:
                                writerNum4.WriteBytes(data);
                                await writerNum4.StoreAsync();
                                break;
                            case 5:
                                writerNum5.WriteBytes(data);
                                await writerNum5.StoreAsync();
                                break;
                            case 6:
                                writerNum6.WriteBytes(data);
                                await writerNum6.StoreAsync();
                                break;
                            case 7:
                                writerNum7.WriteBytes(data);
                                await writerNum7.StoreAsync();
                                break;
                            case 8:
                                writerNum8.WriteBytes(data);
                                await writerNum8.StoreAsync();
                                break;
                            case 9:
                                writerNum9.WriteBytes(data);
                                await writerNum9.StoreAsync();
                                break;
                            case 10:
                                writerNum10.WriteBytes(data);
                                await writerNum10.StoreAsync();
                                break;
                        }
                        // The idle clock restarts only after the payload is stored, so a throw
                        // during the payload write leaves xtimer at its older value. It is also
                        // reset when selport is out of range, even though nothing was written.
                        xtimer = DateTime.Now;
                        dummyDatas = null;
                    }
                    else
                    {
                        // Fast path: the port has sent before and the last send was within 60
                        // seconds, so the payload goes out with no preamble and no delay.
                        switch (selport)
                        {
                            case 1:
                                writerNum1.WriteBytes(data);
                                await writerNum1.StoreAsync();
                                break;
                            case 2:
                                writerNum2.WriteBytes(data);
                                await writerNum2.StoreAsync();
                                break;
                            case 3:
                                writerNum3.WriteBytes(data);
                                await writerNum3.StoreAsync();
                                break;
                            case 4:
                                writerNum4.WriteBytes(data);
                                await writerNum4.StoreAsync();
                                break;
                            case 5:
                                writerNum5.WriteBytes(data);
                                await writerNum5.StoreAsync();
                                break;
                            case 6:
                                writerNum6.WriteBytes(data);
                                await writerNum6.StoreAsync();
                                break;
                            case 7:
                                writerNum7.WriteBytes(data);
                                await writerNum7.StoreAsync();
                                break;
                            case 8:
                                writerNum8.WriteBytes(data);
                                await writerNum8.StoreAsync();
                                break;
                            case 9:
                                writerNum9.WriteBytes(data);
                                await writerNum9.StoreAsync();
                                break;
                            case 10:
                                writerNum10.WriteBytes(data);
                                await writerNum10.StoreAsync();
                                break;
                        }
                        // Every successful direct send pushes the 60-second idle window forward,
                        // so steady traffic never triggers the preamble again.
                        xtimer = DateTime.Now;
                    }
                    return 0;
                }
                return 0;
            }
            catch (Exception)
            {
                // Any exception thrown inside the try ends here as 1. Flags already cleared and
                // timers already set before the throw keep those values.
                return 1;
            }
            finally
            {
                // Runs on every exit from the try, including both returns and the catch, so each
                // successful WaitAsync is matched by exactly one release.
                btSemaphore.Release();
            }
        }
    }
}
