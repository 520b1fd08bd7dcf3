// Stands in for the third-party WriteableBitmapEx library (WriteableBitmapExtensions) members that
// 001 calls: FromContent (load an image file into a WriteableBitmap) and GetPixelsMethod (the
// bitmap's pixels as packed 32-bit BGRA values, one int per pixel); and WinRTXamlToolkit's
// SaveToFile (encode the bitmap into a file of the Pictures library, by the name's extension).
using System;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;

namespace Windows.UI.Xaml.Media.Imaging
{
    public static class WriteableBitmapExtensions
    {
        public static Func<WriteableBitmap, int[]> GetPixelsMethod { get; set; } = bmp =>
        {
            byte[] b = global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeBufferExtensions.ToArray(bmp.PixelBuffer);
            int[] p = new int[b.Length / 4];
            global::System.Buffer.BlockCopy(b, 0, p, 0, p.Length * 4);
            return p;
        };

        public static async Task<WriteableBitmap> FromContent(StorageFile file)
        {
            var bmp = new WriteableBitmap(1, 1);
            using (IRandomAccessStream s = await file.OpenAsync(FileAccessMode.Read))
                bmp.SetSource(s);
            return bmp;
        }

        public static async Task<StorageFile> SaveToFile(this WriteableBitmap bmp, string fileName, CreationCollisionOption options)
        {
            StorageFile file = await KnownFolders.PicturesLibrary.CreateFileAsync(fileName, options);
            string ext = file.FileType.ToLowerInvariant();
            Guid id = ext == ".bmp" ? BitmapEncoder.BmpEncoderId : (ext == ".jpg" || ext == ".jpeg") ? BitmapEncoder.JpegEncoderId : BitmapEncoder.PngEncoderId;
            using (IRandomAccessStream s = await file.OpenAsync(FileAccessMode.ReadWrite))
            {
                BitmapEncoder encoder = await BitmapEncoder.CreateAsync(id, s);
                encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied, (uint)bmp.PixelWidth, (uint)bmp.PixelHeight, 96, 96,
                    global::System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeBufferExtensions.ToArray(bmp.PixelBuffer));
                await encoder.FlushAsync();
            }
            return file;
        }
    }
}
