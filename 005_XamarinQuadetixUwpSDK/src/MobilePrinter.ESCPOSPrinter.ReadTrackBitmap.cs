/*
 * Sends card track reads and read cancellation to a Bluetooth or Wi-Fi port object, chosen by
 * Connectinterface. Exceptions become -1 and an interface with no matching case becomes 0. Static
 * helpers read a StorageFile into a byte array and decode encoded image bytes into a BitmapImage.
 * Instance helpers copy raw BGRA pixels into a WriteableBitmap: PixelBufferToWriteableBitmapAsync
 * allocates the bitmap and then calls PixelBufferToWriteableBitmap to fill it.
 * BitmapImageToWriteableBitmap re-encodes a bitmap's pixels through BMP and then JPEG into a new
 * WriteableBitmap.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;

namespace Xamarin.Quadetix.UwpSDK
{
    /// <summary>
    /// Implements the Windows Runtime (UWP) API for the platform.
    /// </summary>
    public partial class MobilePrinter
    {
        /// <summary>
        /// The ESCPOS Printer class.
        /// </summary>
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Read the card tracks.
            /// </summary>
            public async Task<int> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3)
            {
                // Any exception from the port call yields -1 instead of propagating, including the
                // NullReferenceException a null port field would raise.
                try
                {
                    switch (Connectinterface)
                    {
                        case Interface.Bluetooth:
                            return await bluetoothport.ReadTrack(Track1, Track2, Track3);
                        case Interface.Wifi:
                            return await wifiport.ReadTrack(Track1, Track2, Track3);
                    }
                    // Reached only when Connectinterface matches neither case, so 0 comes back
                    // without any port being called.
                    return 0;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
            /// <summary>
            /// Read the card tracks including the fourth track.
            /// </summary>
            public async Task<int> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3, byte[] Track4)
            {
                // Same dispatch and error mapping as the three-track overload, with Track4 passed
                // through as well.
                try
                {
                    switch (Connectinterface)
                    {
                        case Interface.Bluetooth:
                            return await bluetoothport.ReadTrack(Track1, Track2, Track3, Track4);
                        case Interface.Wifi:
                            return await wifiport.ReadTrack(Track1, Track2, Track3, Track4);
                    }
                    return 0;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
            /// <summary>
            /// Cancel the read operation.
            /// </summary>
            public async Task<int> ReadCancel()
            {
                // Cancellation uses the same interface dispatch, so it reaches whichever port the
                // read went to only if Connectinterface has not changed in between.
                try
                {
                    switch (Connectinterface)
                    {
                        case Interface.Bluetooth:
                            return await bluetoothport.ReadCancel();
                        case Interface.Wifi:
                            return await wifiport.ReadCancel();
                    }
                    return 0;
                }
                catch (Exception)
                {
                    return -1;
                }
            }
            /// <summary>
            /// Convert StorageFile to byte array.
            /// </summary>
            public static async Task<byte[]> StorageFileToByteArray(Windows.Storage.StorageFile file)
            {
                byte[] array = null;
                // A null file gives a null result rather than an exception.
                if (file == null)
                {
                    return null;
                }
                using (var stream = await file.OpenReadAsync())
                {
                    // The buffer is sized to the whole stream, so a single LoadAsync followed by
                    // ReadBytes copies the entire file, because ReadBytes fills exactly
                    // array.Length bytes.
                    array = new byte[stream.Size];
                    using (var dataReader = new Windows.Storage.Streams.DataReader(stream))
                    {
                        // DataReader reads only from what it has already loaded, so this load must
                        // finish before ReadBytes runs.
                        await dataReader.LoadAsync((uint)stream.Size);
                        dataReader.ReadBytes(array);
                    }
                }
                return array;
            }
            /// <summary>
            /// Convert bitmap buffer to BitmapImage. 
            /// </summary>
            public static async Task<Windows.UI.Xaml.Media.Imaging.BitmapImage> BitmapBufferToBitmapImage(byte[] bytes)
            {
                var bitmapImage = new Windows.UI.Xaml.Media.Imaging.BitmapImage();
                using (Windows.Storage.Streams.InMemoryRandomAccessStream raAStream = new Windows.Storage.Streams.InMemoryRandomAccessStream())
                {
                    // The bytes must be an encoded image that SetSourceAsync can decode, not raw
                    // pixel data.
                    await raAStream.WriteAsync(bytes.AsBuffer());
                    // WriteAsync leaves the position at the end, so rewinding lets the decoder
                    // read from the first byte.
                    raAStream.Seek(0);
                    await bitmapImage.SetSourceAsync(raAStream);
                }
                return bitmapImage;
            }
            /// <summary>
            /// Write pixel buffer into WriteableBitmap.
            /// </summary>
            public async Task PixelBufferToWriteableBitmap(Windows.UI.Xaml.Media.Imaging.WriteableBitmap wb, byte[] bgra)
            {
                using (var stream = wb.PixelBuffer.AsStream())
                {
                    // Copies at most the pixel buffer's length. For example, a 2x2 bitmap holds 16
                    // bytes, so a 20-byte bgra array copies only 16, while a shorter array leaves
                    // the remaining pixels untouched.
                    await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
                }
            }
            /// <summary>
            /// Create WriteableBitmap from pixel buffer.
            /// </summary>
            public async Task<Windows.UI.Xaml.Media.Imaging.WriteableBitmap> PixelBufferToWriteableBitmapAsync(byte[] bgra, int width, int height)
            {
                // bgra is expected in BGRA order with four bytes per pixel, so a full image needs
                // width*height*4 bytes.
                var WriteableBitmap = new Windows.UI.Xaml.Media.Imaging.WriteableBitmap(width, height);
                await PixelBufferToWriteableBitmap(WriteableBitmap, bgra);
                return WriteableBitmap;
            }
            /// <summary>
            /// Re-encode WriteableBitmap into a new WriteableBitmap.
            /// </summary>
            public async Task<Windows.UI.Xaml.Media.Imaging.WriteableBitmap> BitmapImageToWriteableBitmap(Windows.UI.Xaml.Media.Imaging.WriteableBitmap baseWriteBitmap, uint width, uint height)
            {
                // The pixels go to BMP in memory, are decoded back to BGRA8, and are then encoded
                // as JPEG, which becomes the source of a fresh bitmap.
                byte[] bytes = null;
                using (var raAStream = new Windows.Storage.Streams.InMemoryRandomAccessStream())
                using (var outStream = new Windows.Storage.Streams.InMemoryRandomAccessStream())
                {
                    var encoder = await Windows.Graphics.Imaging.BitmapEncoder.CreateAsync(Windows.Graphics.Imaging.BitmapEncoder.BmpEncoderId, raAStream);
                    // width and height must describe the source pixel array, because SetPixelData
                    // treats it as width*height BGRA8 pixels.
                    var s = baseWriteBitmap.PixelBuffer.AsStream();
                    byte[] pixels = new byte[s.Length];
                    await s.ReadAsync(pixels, 0, pixels.Length);
                    encoder.SetPixelData(Windows.Graphics.Imaging.BitmapPixelFormat.Bgra8, Windows.Graphics.Imaging.BitmapAlphaMode.Ignore, width, height, 96, 96, pixels);
                    await encoder.FlushAsync();
                    var decoder = await Windows.Graphics.Imaging.BitmapDecoder.CreateAsync(raAStream);
                    // No scaled size is set on the transform, so the decoded pixels keep the
                    // encoded dimensions.
                    var transform = new Windows.Graphics.Imaging.BitmapTransform();
                    transform.InterpolationMode = Windows.Graphics.Imaging.BitmapInterpolationMode.Fant;
                    var pixelData = await decoder.GetPixelDataAsync(Windows.Graphics.Imaging.BitmapPixelFormat.Bgra8, Windows.Graphics.Imaging.BitmapAlphaMode.Ignore, transform, Windows.Graphics.Imaging.ExifOrientationMode.IgnoreExifOrientation, Windows.Graphics.Imaging.ColorManagementMode.ColorManageToSRgb);
                    bytes = pixelData.DetachPixelData();
                    // JPEG is lossy and alpha is ignored, so the returned pixels can differ
                    // slightly from the source.
                    encoder = await Windows.Graphics.Imaging.BitmapEncoder.CreateAsync(Windows.Graphics.Imaging.BitmapEncoder.JpegEncoderId, outStream);
                    encoder.SetPixelData(Windows.Graphics.Imaging.BitmapPixelFormat.Bgra8, Windows.Graphics.Imaging.BitmapAlphaMode.Ignore, width, height, 96, 96, bytes);
                    await encoder.FlushAsync();
                    // Rewinds after encoding so SetSourceAsync reads the JPEG from its start.
                    outStream.Seek(0);
                    var writeBitmap = new Windows.UI.Xaml.Media.Imaging.WriteableBitmap((int)width, (int)height);
                    await writeBitmap.SetSourceAsync(outStream);
                    // The return sits inside the using blocks, so both streams are disposed only
                    // after SetSourceAsync has completed.
                    return writeBitmap;
                }
            }
        }
    }
}
