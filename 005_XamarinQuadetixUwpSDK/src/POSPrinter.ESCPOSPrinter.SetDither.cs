/*
 * Gathers helpers for the nested printer class: reading from the connected port, loading and
 * converting images, and setting the dither type. Receive picks the Bluetooth or Wi-Fi port from
 * the current connection interface. The image helpers move data between a file's bytes, a
 * BitmapImage and WriteableBitmap pixel buffers, and resize by a PNG encode and decode round trip.
 * SetDither writes the shared dither field while holding posSemaphore, so it waits for any other
 * holder of that semaphore; the image helpers do not take it.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Runtime.InteropServices.WindowsRuntime;

using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

using Windows.Storage;
using Windows.Storage.Streams;

using Windows.Graphics.Imaging;
using Windows.Graphics.Printing;
using Windows.Graphics.Printing.OptionDetails;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class POSPrinter
    {
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Receives input data
            /// </summary>
            /// <returns>the length of data received. -1 is returned if an error occurs.</returns>
            async Task<int> Receive()
            {
                try
                {
                    // The result of the port's ReadCancel is passed straight back for Bluetooth
                    // and Wi-Fi, so its meaning comes from that port.
                    switch (Connectinterface)
                    {
                        case Interface.BLUETOOTH:
                            return await bluetoothport.ReadCancel();
                        case Interface.WIRELESS_LAN:
                            return await wifiport.ReadCancel();
                        default:
                            break;
                    }

                    // Any interface other than Bluetooth or Wi-Fi reads nothing and reports zero
                    // rather than an error.
                    return 0;
                }
                catch (Exception)
                {
                    // Every exception, whichever port threw it, becomes -1.
                    return -1;
                }
            }

            /// <summary>
            /// Reads image from PNG file, returns byte array of raw image data
            /// </summary>
            async Task<byte[]> GetRawImageBytes(StorageFile file)
            {
                byte[] buffer = null;
                // A null file gives back a null array instead of throwing.
                if (null == file) return buffer;

                using (IRandomAccessStreamWithContentType pngImageStream = await file.OpenReadAsync())
                {
                    // The array holds the file's bytes exactly as stored, so a PNG stays encoded
                    // here; nothing is decoded into pixels.
                    buffer = new byte[pngImageStream.Size];

                    using (DataReader pngImageDataReader = new DataReader(pngImageStream))
                    {
                        // The stream size is cast to uint for LoadAsync, so the whole file is
                        // loaded into the reader before ReadBytes fills the array.
                        await pngImageDataReader.LoadAsync((uint)pngImageStream.Size);
                        pngImageDataReader.ReadBytes(buffer);
                    }
                }

                return buffer;
            }

            /// <summary>
            /// Reads image from byte array of PNG image, returns the image as BitmapImage
            /// </summary>
            async Task<BitmapImage> BytesToBitmapImage(byte[] bytes)
            {
                BitmapImage bitmap = new BitmapImage();
                using (InMemoryRandomAccessStream ms = new InMemoryRandomAccessStream())
                {
                    await ms.WriteAsync(bytes.AsBuffer());
                    // Writing leaves the stream position at the end; without rewinding,
                    // SetSourceAsync would start reading past the image data.
                    ms.Seek(0);
                    await bitmap.SetSourceAsync(ms);
                }
                return bitmap;
            }

            async Task PixelBufferToWriteableBitmap(WriteableBitmap wb, byte[] bgra)
            {
                using (Stream stream = wb.PixelBuffer.AsStream())
                {
                    // Only the smaller of the two lengths is copied. For example, a 10x10 bitmap
                    // has a 400-byte buffer at 4 bytes per pixel, so a 500-byte array writes 400
                    // bytes, and a shorter array fills only the start.
                    await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
                }
            }

            async Task<WriteableBitmap> ConvertWriteableBitmap(int width, int height, byte[] bgra)
            {
                WriteableBitmap wb = new WriteableBitmap(width, height);
                await PixelBufferToWriteableBitmap(wb, bgra);
                return wb;
            }

            async Task<WriteableBitmap> ScaledWriteableBitmap(WriteableBitmap baseWriteBitmap, uint width, uint height)
            {
                Stream stream = baseWriteBitmap.PixelBuffer.AsStream();
                byte[] bgra = new byte[stream.Length];
                // The entire pixel buffer of the source bitmap is read into memory before
                // encoding.
                await stream.ReadAsync(bgra, 0, bgra.Length);

                // Create an in-memory stream into which  
                // the encoder will write the pixel data. 
                InMemoryRandomAccessStream memoryStream = new InMemoryRandomAccessStream();

                // The encoder is given the requested width and height together with the source
                // bytes, and the result is flushed as PNG into memoryStream.
                BitmapEncoder encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, memoryStream);
                encoder.SetPixelData(
                    BitmapPixelFormat.Rgba8,
                    BitmapAlphaMode.Ignore,
                    width,
                    height,
                    96,
                    96,
                    bgra
                );
                await encoder.FlushAsync();

                BitmapTransform tfm = new BitmapTransform
                {
                    ScaledWidth = width,
                    ScaledHeight = height
                };

                // FlushAsync leaves the position at the end of the PNG, so the stream is rewound
                // before the decoder reads it.
                memoryStream.Seek(0);
                BitmapDecoder decoder = await BitmapDecoder.CreateAsync(memoryStream);
                PixelDataProvider data = await decoder.GetPixelDataAsync(
                    BitmapPixelFormat.Rgba8,
                    BitmapAlphaMode.Straight,
                    tfm,
                    ExifOrientationMode.IgnoreExifOrientation,
                    ColorManagementMode.DoNotColorManage
                );
                // With Rgba8, the detached array holds 4 bytes per pixel at the scaled width and
                // height.
                byte[] scaledBgra = data.DetachPixelData(); // scaledBgra is the pixel data with its size scaled.

      
                InMemoryRandomAccessStream memoryStreamScaled = new InMemoryRandomAccessStream();
                encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, memoryStreamScaled);
                encoder.SetPixelData(
                    BitmapPixelFormat.Rgba8,
                    BitmapAlphaMode.Ignore,
                    width,
                    height,
                    96,
                    96,
                    scaledBgra
                );
                // The scaled pixels are encoded again as PNG, because SetSourceAsync below needs
                // an encoded stream rather than raw pixels.
                await encoder.FlushAsync();

                // WriteableBitmap
                memoryStreamScaled.Seek(0);
                // This bitmap is created at the target size, and its pixels are replaced from the
                // rewound PNG stream.
                WriteableBitmap wb = new WriteableBitmap((int)width, (int)height);
                await wb.SetSourceAsync(memoryStreamScaled);

                return wb;
            }

            /// <summary>
            /// Sets dither type
            /// </summary>
            public async Task<int> SetDither(int iDither)
            {
                // The wait must come before the try block, so that the finally block releases only
                // a semaphore that was actually acquired.
                await posSemaphore.WaitAsync();
                try
                {
                    // The value is stored without any range check, so any int is accepted.
                    ditherType = iDither;

                    return 0;
                }
                catch (Exception)
                {
                    // The return value is 0 once the value is stored and -1 if an exception is
                    // raised.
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
