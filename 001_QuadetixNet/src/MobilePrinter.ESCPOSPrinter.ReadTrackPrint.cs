/*
 * Forwards reading, cancel, status checks and printing for the printer to either bluetoothport or
 * wifiport, chosen per call by Connectinterface. Each public method switches on that value; when
 * it matches neither CPL_PORT_BT nor CPL_PORT_WIFI, nothing is sent and 0 comes back. PrinterCheck
 * and both Print overloads run under mobileSemaphore, so only one of them uses a port at a time,
 * and the finally block releases it even when the port throws. Port exceptions become a result of
 * -1, except in BitmapPrint, which lets them reach the caller.
 */
using System;
using System.IO.Ports;
using Windows.Storage.Streams;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.UI.Xaml.Media.Imaging;
using System.Threading.Tasks;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Windows.Devices.Enumeration;
using Windows.Devices.Pwm;
using Windows.Graphics.Display;
using Windows.UI.Popups;
using Windows.Foundation;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Networking.Proximity;
using Windows.Devices.Bluetooth;

namespace Quadetix.Net
{
	/// <summary>
	/// モバイルプリンター
	/// </summary>
    public partial class MobilePrinter
    {
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// キャンセル読取
            /// </summary>
            /// <returns></returns>
            public async Task<long> ReadCancel()
            {
                // The switch has no default, so this 0 is returned whenever Connectinterface
                // matches neither port setting.
                long _Result = 0;

                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            // The port's result is returned unchanged; the assignment to _Result
                            // has no further effect because the method returns at once.
                            return _Result = await bluetoothport.ReadCancel();
                        case Settings.CPL_PORT_WIFI:
                            return _Result = await wifiport.ReadCancel();
                    }
                }
                catch
                {
                    // Any exception becomes -1, including the NullReferenceException raised if the
                    // selected port object is null.
                    return -1;
                }


                return _Result;
            }

            /// <summary>
            /// Track1.2.3読取
            /// </summary>
            /// <returns></returns>
            public async Task<long> ReadTrack(Byte[] Track1, Byte[] Track2, Byte[] Track3)
            {
                // Stays 0 and is returned when Connectinterface selects neither port.
                long _Result = 0;

                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            // The caller's three arrays go to the port as they are; this method
                            // neither allocates them nor checks their lengths.
                            return _Result = await bluetoothport.ReadTrack(Track1, Track2, Track3);
                        case Settings.CPL_PORT_WIFI:
                            return _Result = await wifiport.ReadTrack(Track1, Track2, Track3);
                    }
                }
                catch
                {
                    // Port failures are reported as -1 rather than thrown.
                    return -1;
                }


                return _Result;
            }

            /// <summary>
            /// Track1.2.3.4読取
            /// </summary>
            /// <returns></returns>
            public async Task<long> ReadTrack(Byte[] Track1, Byte[] Track2, Byte[] Track3, Byte[] Track4)
            {
                long _Result = 0;

                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            // Same dispatch as the three-track overload, with Track4 passed as a
                            // fourth buffer.
                            return _Result = await bluetoothport.ReadTrack(Track1, Track2, Track3, Track4);
                        case Settings.CPL_PORT_WIFI:
                            return _Result = await wifiport.ReadTrack(Track1, Track2, Track3, Track4);
                    }
                }
                catch
                {
                    // Port failures are reported as -1 rather than thrown.
                    return -1;
                }


                return _Result;
            }

            /// <summary>
            /// プリンタステータス
            /// </summary>
            /// <returns></returns>
            public async Task<long> PrinterCheck()
            {
                // セマフォを取得
                await mobileSemaphore.WaitAsync();

                // The try starts only after WaitAsync completes, so finally releases a slot this
                // call actually holds.
                try
                {
                    // Never changed below, so a successful check returns 0; the status itself is
                    // published through pv.m_PrinterStatus.
                    long TaskResult = 0;

                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            {
                                // Overwrites the shared status field, so readers of
                                // pv.m_PrinterStatus see the result of the latest check.
                                pv.m_PrinterStatus = await bluetoothport.PrinterCheck();
                                break;
                            }
                        case Settings.CPL_PORT_WIFI:
                            {
                                pv.m_PrinterStatus = await wifiport.PrinterCheck();
                                break;
                            }
                    }

                    return TaskResult;
                }
                catch (Exception)
                {
                    return -1;
                }
                finally
                {
                    // Releasing here covers both the normal return and the catch, so a failing
                    // check does not leave later guarded calls waiting.
                    mobileSemaphore.Release();
                }
            }

            /// <summary>
            /// 印刷
            /// </summary>
            /// <returns></returns>
            public async Task<long> Print()
            {
                // セマフォを取得
                await mobileSemaphore.WaitAsync();

                try
                {
                    // Stays 0 when no case matches; otherwise the value from PrintResults is the
                    // method's result.
                    long TaskResult = 0;

                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            {
                                TaskResult = await bluetoothport.PrintResults();
                                break;
                            }
                        case Settings.CPL_PORT_WIFI:
                            {
                                TaskResult = await wifiport.PrintResults();
                                break;
                            }
                    }

                    return TaskResult;
                }
                catch (Exception)
                {
                    return -1;
                }
                finally
                {
                    // Released on every exit path so the next guarded call can proceed.
                    mobileSemaphore.Release();
                }
            }

            /// <summary>
            /// 待ち時間付き印刷
            /// </summary>
            /// <returns></returns>
            public async Task<long> Print(long milliseconds)
            {
                // セマフォを取得
                await mobileSemaphore.WaitAsync();

                try
                {
                    // The delay runs while the semaphore is held, so Print(500) holds back a
                    // concurrent PrinterCheck for at least 500 ms plus the print itself. A
                    // negative value makes Task.Delay throw and the call return -1, except -1,
                    // which waits without end.
                    await Task.Delay(TimeSpan.FromMilliseconds(milliseconds));

                    long TaskResult = 0;

                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            {
                                TaskResult = await bluetoothport.PrintResults();
                                break;
                            }
                        case Settings.CPL_PORT_WIFI:
                            {
                                TaskResult = await wifiport.PrintResults();
                                break;
                            }
                    }

                    return TaskResult;
                }
                catch (Exception)
                {
                    return -1;
                }
                finally
                {
                    mobileSemaphore.Release();
                }
            }

            /// <summary>
            /// プリントテスト印字トラック選択
            /// </summary>
            /// <returns></returns>
            public async Task<long> PrintTest(long nSelectTrack)
            {
                // Nine bytes are allocated, but at most the first five are ever sent; the same
                // buffer is reused for both commands.
                Byte[] Command = new Byte[9];

                try
                {
                    // These five bytes are sent as one command, before the track selection below.
                    Command[0] = 29;
                    Command[1] = 83;
                    Command[2] = 77;
                    Command[3] = 1;
                    Command[4] = 49;
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            await bluetoothport.Send(Command, 5);
                            break;
                        case Settings.CPL_PORT_WIFI: 
                            await wifiport.Send(Command, 5);
                            break;
                    }

                    // Only bytes 0 to 2 are overwritten; bytes 3 and 4 keep their earlier values
                    // but are not sent, because the length passed is 3.
                    Command[0] = 28;
                    Command[1] = 77;
                    // In an unchecked context the cast keeps only the low 8 bits, so 258 becomes 2
                    // and -1 becomes 255.
                    Command[2] = (Byte)nSelectTrack;
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            await bluetoothport.Send(Command, 3);
                            break;
                        case Settings.CPL_PORT_WIFI:
                            await wifiport.Send(Command, 3);
                            break;
                    }

                    // Adds a fixed 200 ms after the second send before 0 is returned.
                    await Task.Delay(TimeSpan.FromMilliseconds(200));
                }
                catch
                {
                    // A failure in either send or the delay gives -1; the first command may
                    // already have been sent by then.
                    return -1;
                }

                return 0;
            }

            /// <summary>
            /// ファイルから読み出し
            /// </summary>
            /// <returns></returns>
            public async Task<byte[]> BitmapPrint(StorageFile file)
            {
                // Despite the method name, this only returns the file's raw bytes; nothing is sent
                // to the printer.
                DataReader dataReader;
                Byte[] arrByte;
                using (var fileStream = await file.OpenReadAsync())
                {
                    dataReader = new DataReader(fileStream);
                    // LoadAsync takes a uint, so the size is cast; the array below is sized from
                    // the same stream size and filled by a single ReadBytes call.
                    await dataReader.LoadAsync((uint)fileStream.Size);

                    arrByte = new byte[fileStream.Size];

                    dataReader.ReadBytes(arrByte);
                    // The reader is disposed here, and the using block disposes the stream;
                    // exceptions from opening or reading are not caught.
                    dataReader.Dispose();
                }

                return arrByte;
            }
        }
    }
}
