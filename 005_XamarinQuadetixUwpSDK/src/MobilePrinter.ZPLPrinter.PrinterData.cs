/*
 * Sends raw byte buffers to the printer, and reads replies back, over the Bluetooth or Wi-Fi port
 * that Connectinterface selects. It also converts between storage files, byte arrays and bitmaps.
 * Both port calls hold zplSemaphore for the whole exchange, so only one request or reply pair is
 * in flight at a time. Failures become -1 instead of exceptions.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        public partial class ZPLPrinter
        {
            private async Task<int> getPrinterData(byte[] sendBuf, Int32 wLength, byte[] recvBuf)
            {
                // The wait sits outside the try, so the finally block only releases a slot that
                // this call actually took.
                await zplSemaphore.WaitAsync();

                try
                {
                    Int32 i;

                    i = 0;

                    // Value 0 uses Bluetooth and 1 uses Wi-Fi. Any other value skips both ports
                    // and returns 0.
                    switch (Connectinterface)
                    {
                        case 0:
                            i = await bluetoothport.getPrinterData(sendBuf, wLength, recvBuf);
                            break;

                        case 1:
                            i = await wifiport.getPrinterData(sendBuf, wLength, recvBuf);
                            break;
                    }

                    return i;
                }
                catch (Exception)
                {
                    // Any exception from either port is reported to callers as -1.
                    return -1;
                }
                finally
                {
                    // Releasing in finally keeps a failed exchange from leaving the semaphore
                    // held, which would block every later call.
                    zplSemaphore.Release();
                }

            }


            private async Task<int> setPrinterData(byte[] sendBuf, Int32 wLength)
            {
                await zplSemaphore.WaitAsync();

                try
                {
                    Int32 i;

                    i = 0;

                    // Same routing as getPrinterData: 0 is Bluetooth, 1 is Wi-Fi, and any other
                    // value returns 0.
                    switch (Connectinterface)
                    {
                        case 0:
                            i = await bluetoothport.setPrinterData(sendBuf, wLength);
                            break;

                        case 1:
                            i = await wifiport.setPrinterData(sendBuf, wLength);
                            break;
                    }

                    return i;
                }
                catch (Exception)
                {
                    return -1;
                }
                finally
                {
                    zplSemaphore.Release();
                }

            }

            private async Task<byte[]> GetBytesFromStorageFile(StorageFile file)
            {
                byte[] bytes = null;

                if (file == null)
                    return null;

                using (var stream = await file.OpenReadAsync())
                {
                    // The array is sized to the whole file, so the entire file is read into
                    // memory.
                    bytes = new byte[stream.Size];

                    using (var reader = new Windows.Storage.Streams.DataReader(stream))
                    {
                        // ReadBytes can only copy bytes already loaded, so the full size is loaded
                        // first.
                        await reader.LoadAsync((uint)stream.Size);
                        reader.ReadBytes(bytes);
                    }
                }

                return bytes;
            }


            //Convert byte[] to BitmapImage
            private async Task<BitmapImage> GetBitmapImageFromBytes(byte[] bytes)
            {
                BitmapImage bitmapImage = new BitmapImage();

                using (var stream = new InMemoryRandomAccessStream())
                {
                    await stream.WriteAsync(bytes.AsBuffer());
                    // Writing leaves the position at the end, so it is rewound for SetSourceAsync
                    // to read from the start.
                    stream.Seek(0);
                    await bitmapImage.SetSourceAsync(stream);
                }

                return bitmapImage;
            }




            //Convert BGRA (byte array) into a WriteableBitmap using a PixelBufferStream
            private async Task PixelBufferToWriteableBitmap(WriteableBitmap wb, byte[] bgra)
            {
                using (var stream = wb.PixelBuffer.AsStream())
                {
                    // Copies at most the pixel buffer's length. For a 2x2 bitmap (16 bytes), a
                    // 20-byte array writes 16 bytes, and a 10-byte array leaves the last 6
                    // untouched.
                    await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
                }
            }


            //Get a writeableBitmap from a BGRA byte array
            private async Task<WriteableBitmap> CreateWriteableBitmapFromByteArrayAsync(int width, int height, byte[] bgra)
            {
                // The BGRA array is expected to hold width × height × 4 bytes.
                var wb = new WriteableBitmap(width, height);

                await PixelBufferToWriteableBitmap(wb, bgra);

                return wb;
            }
        }


    }
}
