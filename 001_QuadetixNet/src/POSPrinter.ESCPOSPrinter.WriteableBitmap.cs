/*
 * Converts between encoded image bytes, raw BGRA pixel buffers and XAML bitmaps for the printer,
 * and rescales a WriteableBitmap. Resizing round-trips the pixels through in-memory PNGs. The BGRA
 * buffer is first encoded, then decoded with a scaling transform into RGBA, and finally re-encoded
 * at the new size. That last PNG becomes the source of a new WriteableBitmap. Raw pixel writes
 * copy at most as many bytes as the bitmap's buffer holds.
 */
using Windows.UI.Xaml.Media.Imaging;
using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using System.Buffers;
using Windows.UI.Xaml;

namespace Quadetix.Net
{
    public partial class POSPrinter
    {
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Decodes an encoded image file (such as PNG or JPEG) held in bytes into a
            /// BitmapImage; raw pixel data cannot be decoded here.
            /// </summary>
            public async Task<BitmapImage> ImageFromBytes(byte[] bytes)
            {
                var bmp = new BitmapImage();
                var ms = new InMemoryRandomAccessStream();
                try
                {
                    await ms.WriteAsync(bytes.AsBuffer());
                    // Writing leaves the position at the end, so the stream is rewound before the
                    // bitmap reads it.
                    ms.Seek(0);
                    await bmp.SetSourceAsync(ms);
                    return bmp;
                }
                finally
                {
                    // The source call is awaited inside the try, so the stream is disposed only
                    // after the bitmap has finished reading it.
                    ms?.Dispose();
                }
            }

            /// <summary>
            /// bgra holds PixelWidth*PixelHeight*4 bytes in BGRA order; of a longer array only
            /// that many are written.
            /// </summary>
            public async Task PixelBufferToWriteableBitmap(WriteableBitmap wb, byte[] bgra)
            {
                using (Stream stream = wb.PixelBuffer.AsStream())
                {
                    // The copy length is bounded by the buffer size. For example, a 2x2 bitmap
                    // holds 16 bytes, so a 20-byte array writes only 16. A shorter array leaves
                    // the remaining bytes as they were.
                    await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
                }
            }

            public async Task<WriteableBitmap> PixelBufferToWriteableBitmap(byte[] bgra, int width, int height)
            {
                // The new bitmap's pixel buffer is sized width*height*4 bytes, which the overload
                // above fills.
                var wb = new WriteableBitmap(width, height);
                await PixelBufferToWriteableBitmap(wb, bgra);
                return wb;
            }

            public async Task<WriteableBitmap> ResizeWritableBitmap(WriteableBitmap baseWriteBitmap, uint width, uint height)
            {
                byte[] pixels;
                var stream = baseWriteBitmap.PixelBuffer.AsStream();
                pixels = new byte[stream.Length];
                // The whole source pixel buffer is copied out so it can be handed to the encoder.
                await stream.ReadAsync(pixels, 0, pixels.Length);

                var memoryStream = new InMemoryRandomAccessStream();
                var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, memoryStream);
                // The buffer is BGRA, so it is labelled Bgra8 to keep the channels in
                // place; alpha is dropped.
                encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore, (uint)baseWriteBitmap.PixelWidth, (uint)baseWriteBitmap.PixelHeight, 96, 96, pixels);
                // Flushing writes the finished PNG into memoryStream.
                await encoder.FlushAsync();

                var tf = new BitmapTransform();
                tf.ScaledWidth = width;
                // The scaling happens during decoding, so a 200x100 source asked for 100x50 comes
                // out as 100x50 pixels.
                tf.ScaledHeight = height;

                // The stream is rewound because the decoder reads the PNG from the current
                // position.
                memoryStream.Seek(0);

                var decoder = await BitmapDecoder.CreateAsync(memoryStream);
                var provider = await decoder.GetPixelDataAsync(
                    BitmapPixelFormat.Rgba8,
                    BitmapAlphaMode.Straight,
                    tf,
                    ExifOrientationMode.IgnoreExifOrientation,
                    ColorManagementMode.DoNotColorManage);
                // The detached array holds width*height*4 bytes in RGBA order at the target size.
                var pixelss = provider.DetachPixelData();

                /// 기본 이미지를 이동하는 과정.
                var memoryStream3 = new InMemoryRandomAccessStream();
                var encoder2 = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, memoryStream3);
                // The array is labelled Rgba8 to match the decode format, so the channels stay in
                // place.
                encoder2.SetPixelData(BitmapPixelFormat.Rgba8, BitmapAlphaMode.Ignore, width, height, 96, 96, pixelss);
                await encoder2.FlushAsync();
                memoryStream3.Seek(0);

                var wb = new WriteableBitmap((int)width, (int)height);
                // Decoding this PNG fills the new bitmap's buffer at the scaled size.
                await wb.SetSourceAsync(memoryStream3);
                return wb;
            }
        }
    }
}
