/*
 * Turns image data into bitmaps the printer code can work with. It reads a file into bytes,
 * decodes bytes into a BitmapImage, copies raw BGRA pixels into a WriteableBitmap, and rescales a
 * WriteableBitmap. The rescaling step encodes the pixels to an in-memory PNG, decodes that PNG at
 * the new size, then encodes and decodes it again into a new bitmap.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Sockets;
using System.Diagnostics;
using Windows.Networking;
using Windows.Networking.Connectivity;
using Windows.Networking.Sockets;
using Windows.Foundation;
using Windows.Storage;
using Windows.UI.Xaml.Media.Imaging;
using Windows.Storage.Streams;
using Windows.Graphics.Imaging;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Quadetix.Net
{
    /// <summary>
    /// Mobile Printer helps you to print 
    /// * Receipts with 
    /// * * Headers
    /// * * Items
    /// * * Total
    /// * Barcodes
    /// * Images
    /// </summary>
    public partial class MobilePrinter
    {
        /// <summary>
        /// ESCPOSPrinter Class
        /// </summary>
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Returns the whole file as one byte array, or null when no file is given; the array
            /// is sized from the stream length and filled by a single load.
            /// </summary>
            private async Task<byte[]> ReadFile(StorageFile file)
            {
                if (file == null)
                    return null;

                byte[] fileBytes = null;

                using (IRandomAccessStreamWithContentType stream = await file.OpenReadAsync())
                {
                    fileBytes = new byte[stream.Size];

                    using (DataReader reader = new DataReader(stream))
                    {
                        await reader.LoadAsync((uint)stream.Size);
                        reader.ReadBytes(fileBytes);
                    }
                }
                return fileBytes;
            }


            /// <summary>
            /// Decodes encoded image bytes such as PNG or JPEG by writing them into an in-memory
            /// stream that the BitmapImage reads from.
            /// </summary>
            private async Task<BitmapImage> LoadImage(byte[] bytes)
            {
                BitmapImage image = new BitmapImage();

                using (InMemoryRandomAccessStream stream = new InMemoryRandomAccessStream())
                {
                    await stream.WriteAsync(bytes.AsBuffer());

                    // Writing leaves the position at the end, so it is reset here or the image
                    // source would see no data.
                    stream.Seek(0);

                    await image.SetSourceAsync(stream);
                }

                return image;
            }

            /// <summary>
            /// Writes the pixel buffer into the Writeable bitmap for display.
            /// </summary>
            /// <param name="wb">Target bitmap.</param>
            /// <param name="bgra">Bgra.</param>
            public async Task PixelBufferToWriteableBitmap(WriteableBitmap wb, byte[] bgra)
            {
                using (var stream = wb.PixelBuffer.AsStream())
                {
                    // Copies only as many bytes as both sides hold, so a short array leaves the
                    // remaining pixels unchanged and a long one is cut off.
                    await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
                }
            }

            /// <summary>
            /// Wraps the raw BGRA bytes, four per pixel, in a new bitmap of the given size.
            /// </summary>
            public async Task<WriteableBitmap> PixelBufferToWriteableBitmap(int width, int height, byte[] bgra)
            {
                WriteableBitmap wb = new WriteableBitmap(width, height);

                await PixelBufferToWriteableBitmap(wb, bgra);

                return wb;
            }

            /// <summary>
            /// Returns a copy of the bitmap scaled to width by height; the pixel colours are only
            /// resampled by the scaling.
            /// </summary>
            public async Task<WriteableBitmap> CreateMonoColor(WriteableBitmap baseWriteBitmap, uint width, uint height)
            {
                var s_baseWriteBitmap = baseWriteBitmap.PixelBuffer.AsStream();
                // The buffer holds the source's pixels, so it is encoded at the source's size.
                var baseBytes = new byte[(int)(uint)s_baseWriteBitmap.Length];
                await s_baseWriteBitmap.ReadAsync(baseBytes, 0, baseBytes.Length);

                var base_stream = new InMemoryRandomAccessStream();
                var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, base_stream);

                // WriteableBitmap pixel buffers are BGRA, so they are described as Bgra8 here,
                // with alpha ignored.
                encoder.SetPixelData(BitmapPixelFormat.Bgra8,
                    BitmapAlphaMode.Ignore, (uint)baseWriteBitmap.PixelWidth, (uint)baseWriteBitmap.PixelHeight, 96.0, 96.0, baseBytes);
                await encoder.FlushAsync();

                BitmapTransform _transform = new BitmapTransform
                {
                    ScaledWidth = width,
                    ScaledHeight = height,
                };

                // Flushing the encoder leaves the stream at its end, so it is rewound before
                // decoding.
                base_stream.Seek(0);
                var bitmapDecoder = await BitmapDecoder.CreateAsync(base_stream);


                // The transform sets the output size, so for a 384x200 source scaled to 192x100
                // this yields 192*100*4 = 76800 RGBA bytes.
                var pixelData = await bitmapDecoder.GetPixelDataAsync(
                    BitmapPixelFormat.Rgba8,
                    BitmapAlphaMode.Straight,
                    _transform,
                    ExifOrientationMode.IgnoreExifOrientation,
                    ColorManagementMode.DoNotColorManage
                    );
                var destAry = pixelData.DetachPixelData();

                var q_stream = new InMemoryRandomAccessStream();
                var q_encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, q_stream);

                // The format and size must match the decoded array, or SetPixelData gets a buffer
                // of the wrong length.
                q_encoder.SetPixelData(BitmapPixelFormat.Rgba8, BitmapAlphaMode.Ignore, width, height, 96.0, 96.0, destAry);
                await q_encoder.FlushAsync();
                q_stream.Seek(0);

                var wb2 = new WriteableBitmap((int)width, (int)height);
                // Decoding the PNG fills the new bitmap's pixels at the target size.
                await wb2.SetSourceAsync(q_stream);

                return wb2;
            }
        }
    }
}
