/*
 * Routes printer and card-reader operations to the Bluetooth or Wi-Fi port object chosen by
 * Connectinterface, and adds two helpers that read a storage file into bytes and turn image bytes
 * into a BitmapImage. PrintResults and Wait hold posSemaphore for their whole run, so the two
 * cannot overlap each other; ReadStatus, ReadTrack and ReadCancel do not take it. Each port
 * operation turns any exception into -1 and returns 0 when Connectinterface matches neither port
 * setting.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Devices.SerialCommunication;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;
using Windows.System;
using Windows.Graphics.Imaging;
using Windows.Data.Json;
using Windows.UI.Xaml.Media.Imaging;

namespace Quadetix.Net
{
    public partial class POSPrinter
    {
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Returns whatever the active port's PrintResults returns, while holding posSemaphore.
            /// </summary>
            public async Task<long> PrintResults()
            {
                // The semaphore is acquired before the try block, so the finally block releases it
                // only after the wait has succeeded.
                await posSemaphore.WaitAsync();
                try
                {
                    long ret = 0;
                    // If Connectinterface matches neither case, no port is called and ret stays 0.
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            ret = await bluetoothport.PrintResults();
                            break;
                        case Settings.CPL_PORT_WIFI:
                            ret = await wifiport.PrintResults();
                            break;
                    }
                    return ret;
                }
                catch (Exception)
                {
                    // Every exception, including one thrown inside the port call, comes back as
                    // -1, so callers cannot tell the causes apart.
                    return -1;
                }
                finally
                {
                    posSemaphore.Release();
                }
            }

            /// <summary>
            /// Holds posSemaphore through both the delay and the port's PrintResults call, so other
            /// PrintResults or Wait callers are blocked for the whole delay.
            /// </summary>
            public async Task<long> Wait(long milliseconds)
            {
                await posSemaphore.WaitAsync();
                try
                {
                    // A negative value other than -1 makes Task.Delay throw, which the catch turns
                    // into -1; a value of exactly -1 waits without end while still holding the
                    // semaphore.
                    await Task.Delay(TimeSpan.FromMilliseconds(milliseconds));
                    long ret = 0;
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            ret = await bluetoothport.PrintResults();
                            break;
                        case Settings.CPL_PORT_WIFI:
                            ret = await wifiport.PrintResults();
                            break;
                    }
                    return ret;
                }
                catch (Exception)
                {
                    return -1;
                }
                finally
                {
                    posSemaphore.Release();
                }
            }

            /// <summary>
            /// Sends two commands to the active port and then pauses. No response is read here, so
            /// 0 means only that both sends and the pause finished without an exception.
            /// </summary>
            public async Task<long> ReadStatus(long nSelectTrack)
            {
                try
                {
                    // The buffer has nine bytes, but only its first five form the first command.
                    byte[] status_command = new byte[9];
                    status_command[0] = 0x1D;
                    status_command[1] = 0x53;
                    status_command[2] = 0x4D;
                    status_command[3] = 0x01;
                    status_command[4] = 0x31;

                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            await bluetoothport.Send(status_command, 5);
                            break;
                        case Settings.CPL_PORT_WIFI:
                            await wifiport.Send(status_command, 5);
                            break;
                    }

                    // The first three bytes are overwritten for the second command; bytes 3 and 4
                    // still hold values from the first command but are not sent, because only 3
                    // bytes are passed to Send.
                    status_command[0] = 0x1C;
                    status_command[1] = 0x4D;
                    // The cast keeps only the low byte, so a track value of 258 goes out as 2.
                    status_command[2] = (byte)nSelectTrack;

                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            await bluetoothport.Send(status_command, 3);
                            break;
                        case Settings.CPL_PORT_WIFI:
                            await wifiport.Send(status_command, 3);
                            break;
                    }

                    // Gives the device 200 ms after the second command before the method reports
                    // success.
                    await Task.Delay(TimeSpan.FromMilliseconds(200));
                    status_command = null;
                }
                catch (Exception)
                {
                    return -1;
                }

                return 0;
            }

            /// <summary>
            /// Passes the caller's three buffers unchanged to the active port's ReadTrack and
            /// returns its code, without taking posSemaphore.
            /// </summary>
            public async Task<long> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3)
            {
                try
                {
                    long ret = 0;
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            ret = await bluetoothport.ReadTrack(Track1, Track2, Track3);
                            break;
                        case Settings.CPL_PORT_WIFI:
                            ret = await wifiport.ReadTrack(Track1, Track2, Track3);
                            break;
                    }
                    return ret;

                }
                catch (Exception)
                {
                    return -1;
                }
            }
            /// <summary>
            /// Same routing as the three-buffer overload, with a fourth buffer also passed through.
            /// </summary>
            public async Task<long> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3, byte[] Track4)
            {
                try
                {
                    long ret = 0;
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            ret = await bluetoothport.ReadTrack(Track1, Track2, Track3, Track4);
                            break;
                        case Settings.CPL_PORT_WIFI:
                            ret = await wifiport.ReadTrack(Track1, Track2, Track3, Track4);
                            break;
                    }
                    return ret;

                }
                catch (Exception)
                {
                    return -1;
                }
            }

            /// <summary>
            /// Forwards to the active port's ReadCancel without taking posSemaphore, so it can run
            /// while a print or wait call holds it.
            /// </summary>
            public async Task<long> ReadCancel()
            {
                try
                {
                    long ret = 0;
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            ret = await bluetoothport.ReadCancel();
                            break;
                        case Settings.CPL_PORT_WIFI:
                            ret = await wifiport.ReadCancel();
                            break;
                    }
                    return ret;

                }
                catch (Exception)
                {
                    return -1;
                }
            }

            /// <summary>
            /// Returns null for a null file, and otherwise returns the file's entire contents in
            /// one array.
            /// </summary>
            public async Task<byte[]> GetBytesAsync(StorageFile file)
            {
                byte[] fileBytes = null;
                if (file == null) return null;

                using (IRandomAccessStreamWithContentType stream = await file.OpenReadAsync())
                {
                    fileBytes = new byte[stream.Size];
                    using (DataReader reader = new DataReader(stream))
                    {
                        // LoadAsync has to pull the bytes into the reader's buffer before
                        // ReadBytes can copy them; ReadBytes fills the whole array, which was
                        // sized from stream.Size.
                        await reader.LoadAsync((uint)stream.Size);
                        reader.ReadBytes(fileBytes);
                    }
                }
                return fileBytes;
            }

            /// <summary>
            /// Takes raw image bytes, not a string. It has no catch block, so a null array or
            /// undecodable data makes the returned task fail.
            /// </summary>
            public async Task<BitmapImage> Base64StringToBitmapImage(byte[] bytes)
            {
                var bitmapImage = new BitmapImage();
                var stream = new Windows.Storage.Streams.InMemoryRandomAccessStream();
                await stream.WriteAsync(bytes.AsBuffer());
                // Writing leaves the stream position at the end, so it is reset to 0 before the
                // image is loaded from the stream.
                stream.Seek(0);

                await bitmapImage.SetSourceAsync(stream);
                return bitmapImage;
            }
        }
    }
}
