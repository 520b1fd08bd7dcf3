/*
 * Sends print data and commands to a printer and reads status and track data back from it, over
 * either a Bluetooth or a Wi-Fi port chosen by the static Connectinterface value. Each operation
 * checks that value against the two port constants and calls the matching port object, and does
 * nothing on the port when neither matches. Printing, status queries and the cut sequence all take
 * cpclSemaphore, so they run one at a time. The track reads and the read cancel do not take it,
 * and the file helper uses no port at all.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        public partial class CPCLPrinter
        {
            /// <summary>
            /// When Connectinterface matches neither port constant, the call still takes and
            /// releases the lock but sends nothing.
            /// </summary>
            public async void PrintData(string data)
            {
                // Each print waits for the shared lock, so text and byte prints never interleave
                // on the port. The lock is released in finally, so a throw from Send does not leave
                // it held.
                await cpclSemaphore.WaitAsync();
                try
                {
                if (CPCLPrinter.Connectinterface == Settings.CPL_PORT_BT)
                    bluetoothport.Send(data);
                else if (CPCLPrinter.Connectinterface == Settings.CPL_PORT_WIFI)
                    wifiport.Send(data);
                }
                finally
                {
                    cpclSemaphore.Release();
                }
            }
            /// <summary>
            /// The buffer and length go to the chosen port unchanged. Unlike the string overload,
            /// this one awaits the port's send before releasing the lock, so the next queued print
            /// starts only after this send completes.
            /// </summary>
            public async void PrintData(byte[] data,int length)
            {
                await cpclSemaphore.WaitAsync();
                try
                {
                if (CPCLPrinter.Connectinterface == Settings.CPL_PORT_BT)
                    await bluetoothport.Send(data, length);
                else if (CPCLPrinter.Connectinterface == Settings.CPL_PORT_WIFI)
                    await wifiport.Send(data, length);
                }
                finally
                {
                    cpclSemaphore.Release();
                }
            }

            /// <summary>
            /// Returns the port's status reply reduced to its low four bits, or -1 if the check
            /// throws. The result is also kept in the shared m_PrinterStatus field.
            /// </summary>
            public async Task<long> GetStatus()
            {

                await cpclSemaphore.WaitAsync();

                try
                {
                    // The mask keeps only the low nibble, so a raw reply of 0x3A becomes 0x0A,
                    // which is 10.
                    if (MobilePrinter.CPCLPrinter.Connectinterface == Settings.CPL_PORT_BT)
                        m_PrinterStatus = (await bluetoothport.PrinterCPCLCheck()) & 0x0F;
                    else if (MobilePrinter.CPCLPrinter.Connectinterface == Settings.CPL_PORT_WIFI)
                        m_PrinterStatus = (await wifiport.PrinterCPCLCheck()) & 0x0F;
                }
                catch (Exception ex)
                {
                    // On a throw, m_PrinterStatus keeps its earlier value, and the finally block
                    // still releases the lock before -1 reaches the caller.
                    return -1;
                }
                finally
                {
                    cpclSemaphore.Release();
                }
                // If neither port matched, no check ran, and this returns whatever status an
                // earlier call stored.
                return m_PrinterStatus;

            }

            /// <summary>
            /// Sends two commands back to back, first a five-byte sequence and then a three-byte
            /// one, under the shared lock. Returns 0 on success and -1 if either send
            /// throws.
            /// </summary>
            public async Task<long> CutPaper(long nSelectTrack)
            {
                await cpclSemaphore.WaitAsync();
                try
                {
                    // Only the first five bytes go out in the first send. The second command
                    // reuses the same buffer and overwrites bytes 0 to 2.
                    byte[] m_PrintBuf = new byte[9];
                    m_PrintBuf[0] = 0x1D;
                    m_PrintBuf[1] = 0x53;
                    m_PrintBuf[2] = 0x4D;
                    m_PrintBuf[3] = 0x01;
                    m_PrintBuf[4] = 49;//'1'
                    if (MobilePrinter.CPCLPrinter.Connectinterface == Settings.CPL_PORT_BT)
                        await bluetoothport.Send(m_PrintBuf, 5);
                    else if (MobilePrinter.CPCLPrinter.Connectinterface == Settings.CPL_PORT_WIFI)
                        await wifiport.Send(m_PrintBuf, 5);
                    m_PrintBuf[0] = 0x1C;
                    m_PrintBuf[1] = 0x4D;
                    // The cast keeps only the low eight bits, so a track value of 258 is sent as
                    // 2.
                    m_PrintBuf[2] = (byte)nSelectTrack;
                    if (MobilePrinter.CPCLPrinter.Connectinterface == Settings.CPL_PORT_BT)
                        await bluetoothport.Send(m_PrintBuf, 3);
                    else if (MobilePrinter.CPCLPrinter.Connectinterface == Settings.CPL_PORT_WIFI)
                        await wifiport.Send(m_PrintBuf, 3);
                    // The pause happens while the lock is still held, so the next print, status or
                    // cut call waits at least 200 ms after the second send.
                    await Task.Delay(TimeSpan.FromMilliseconds(200));
                    m_PrintBuf = null;
                }
                catch (Exception ex)
                {
                    return -1;

                }
                finally
                {
                    cpclSemaphore.Release();
                }
                return 0;
            }

            /// <summary>
            /// No lock is taken here, so this read can overlap a locked print or status call. The
            /// caller's arrays go straight to the port. The result is 0 when neither interface
            /// matches and -1 on any exception.
            /// </summary>
            public async Task<long> ReadTrack2_3(byte[] Track1, byte[] Track2, byte[] Track3)
            {
                try
                {
                    long nReadLen = 0;
                    if (MobilePrinter.CPCLPrinter.Connectinterface == Settings.CPL_PORT_BT)
                        nReadLen = await bluetoothport.ReadTrack(Track1, Track2, Track3);
                    else if (MobilePrinter.CPCLPrinter.Connectinterface == Settings.CPL_PORT_WIFI)
                        nReadLen = await wifiport.ReadTrack(Track1, Track2, Track3);
                    return nReadLen;

                }
                catch (Exception ex)
                {
                    return -1;
                }
            }

            /// <summary>
            /// Same pattern as the three-array read, with a fourth array passed to the port's
            /// four-argument ReadTrack.
            /// </summary>
            public async Task<long> ReadTrack1_2_3_4(byte[] Track1, byte[] Track2, byte[] Track3, byte[] Track4)
            {
                try
                {
                    long nReadLen = 0;
                    if (MobilePrinter.CPCLPrinter.Connectinterface == Settings.CPL_PORT_BT)
                        nReadLen = await bluetoothport.ReadTrack(Track1, Track2, Track3, Track4);
                    else if (MobilePrinter.CPCLPrinter.Connectinterface == Settings.CPL_PORT_WIFI)
                        nReadLen = await wifiport.ReadTrack(Track1, Track2, Track3, Track4);
                    return nReadLen;
                }
                catch (Exception ex)
                {
                    return -1;
                }
            }


            /// <summary>
            /// Returns the port's result, 0 when no interface matches, or -1 on a throw, again
            /// without the shared lock.
            /// </summary>
            public async Task<long> ReadCancel()
            {
                try
                {
                    long nReadLen = 0;
                    if (MobilePrinter.CPCLPrinter.Connectinterface == Settings.CPL_PORT_BT)
                        nReadLen = await bluetoothport.ReadCancel();
                    else if (MobilePrinter.CPCLPrinter.Connectinterface == Settings.CPL_PORT_WIFI)
                        nReadLen = await wifiport.ReadCancel();
                    return nReadLen;
                }
                catch (Exception ex)
                {

                    return -1;
                }
            }
            public async Task<byte[]> GetPrintFileBytes(StorageFile file)
            {
                byte[] buf = null;
                // A null file returns null before any stream is opened.
                if (file == null)
                    return null;
                using (var inputStream = await file.OpenReadAsync())
                {
                    // The buffer is sized from the stream length, so an empty file yields a
                    // zero-length array.
                    buf = new byte[inputStream.Size];
                    using (var Reader = new DataReader(inputStream))
                    {
                        await Reader.LoadAsync((uint)inputStream.Size);
                        // ReadBytes fills the whole buffer from the bytes just loaded, whose count
                        // was requested to match its size.
                        Reader.ReadBytes(buf);
                    }
                }
                return buf;
            }
        }
    }
}
