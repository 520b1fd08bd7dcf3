// Stands in for Windows.Graphics.Imaging (BitmapDecoder, BitmapEncoder, BitmapTransform,
// PixelDataProvider, SoftwareBitmap) and Windows.UI.Xaml.Media.Imaging (WriteableBitmap, BitmapImage).
// Decoding is done by StbImageSharp (BMP, PNG, JPEG, GIF, ...), PNG/BMP/JPEG encoding by
// StbImageWriteSharp; scaling (BitmapTransform.ScaledWidth/ScaledHeight) is bilinear, here.
using System;
using System.IO;
using System.Threading.Tasks;
using StbImageSharp;
using StbImageWriteSharp;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Graphics.Imaging
{
    public enum BitmapPixelFormat { Unknown = 0, Rgba16 = 12, Rgba8 = 30, Gray16 = 57, Gray8 = 62, Bgra8 = 87, Nv12 = 103, Yuy2 = 107 }
    public enum BitmapAlphaMode { Premultiplied = 0, Straight = 1, Ignore = 2 }
    public enum ExifOrientationMode { IgnoreExifOrientation = 0, RespectExifOrientation = 1 }
    public enum ColorManagementMode { DoNotColorManage = 0, ColorManageToSRgb = 1 }
    public enum BitmapInterpolationMode { NearestNeighbor = 0, Linear = 1, Cubic = 2, Fant = 3 }

    public sealed class BitmapTransform
    {
        public uint ScaledWidth { get; set; }
        public uint ScaledHeight { get; set; }
        public BitmapInterpolationMode InterpolationMode { get; set; } = BitmapInterpolationMode.Linear;
    }

    public sealed class PixelDataProvider
    {
        private readonly byte[] data;
        internal PixelDataProvider(byte[] data) { this.data = data; }
        public byte[] DetachPixelData() => data;
    }

    public sealed class SoftwareBitmap : IDisposable
    {
        internal readonly byte[] Rgba;
        internal SoftwareBitmap(BitmapPixelFormat format, int width, int height, byte[] rgba)
        {
            BitmapPixelFormat = format; PixelWidth = width; PixelHeight = height; Rgba = rgba;
        }
        public BitmapPixelFormat BitmapPixelFormat { get; }
        public int PixelWidth { get; }
        public int PixelHeight { get; }
        public void Dispose() { }
    }

    /// <summary>Pixel conversions shared by the decoder, encoder and bitmaps. Pixels are kept as RGBA, straight alpha.</summary>
    internal static class Pixels
    {
        internal static ImageResult Decode(IRandomAccessStream stream)
        {
            Stream s = ((IHasStream)stream).Stream;
            s.Position = 0;
            var ms = new MemoryStream();
            s.CopyTo(ms);
            ms.Position = 0;
            return ImageResult.FromStream(ms, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
        }

        internal static byte[] Scale(byte[] rgba, int w, int h, int nw, int nh)
        {
            if (nw == w && nh == h) return (byte[])rgba.Clone();
            byte[] o = new byte[nw * nh * 4];
            for (int y = 0; y < nh; y++)
            {
                double sy = Math.Max(0, (y + 0.5) * h / nh - 0.5);
                int y0 = Math.Min((int)sy, h - 1), y1 = Math.Min(y0 + 1, h - 1);
                double fy = sy - y0;
                for (int x = 0; x < nw; x++)
                {
                    double sx = Math.Max(0, (x + 0.5) * w / nw - 0.5);
                    int x0 = Math.Min((int)sx, w - 1), x1 = Math.Min(x0 + 1, w - 1);
                    double fx = sx - x0;
                    for (int c = 0; c < 4; c++)
                    {
                        double top = rgba[(y0 * w + x0) * 4 + c] * (1 - fx) + rgba[(y0 * w + x1) * 4 + c] * fx;
                        double bottom = rgba[(y1 * w + x0) * 4 + c] * (1 - fx) + rgba[(y1 * w + x1) * 4 + c] * fx;
                        o[(y * nw + x) * 4 + c] = (byte)Math.Round(top * (1 - fy) + bottom * fy);
                    }
                }
            }
            return o;
        }

        /// <summary>RGBA straight to the asked format and alpha mode.</summary>
        internal static byte[] From(byte[] rgba, BitmapPixelFormat format, BitmapAlphaMode alpha)
        {
            byte[] o = (byte[])rgba.Clone();
            for (int i = 0; i < o.Length; i += 4)
            {
                if (format == BitmapPixelFormat.Bgra8) { o[i] = rgba[i + 2]; o[i + 2] = rgba[i]; }
                if (alpha == BitmapAlphaMode.Ignore) o[i + 3] = 255;
                else if (alpha == BitmapAlphaMode.Premultiplied)
                    for (int c = 0; c < 3; c++) o[i + c] = (byte)(o[i + c] * o[i + 3] / 255);
            }
            return o;
        }

        /// <summary>The given format and alpha mode back to RGBA straight.</summary>
        internal static byte[] ToRgba(byte[] data, BitmapPixelFormat format, BitmapAlphaMode alpha)
        {
            byte[] o = (byte[])data.Clone();
            for (int i = 0; i + 3 < o.Length; i += 4)
            {
                if (format == BitmapPixelFormat.Bgra8) { o[i] = data[i + 2]; o[i + 2] = data[i]; }
                if (alpha == BitmapAlphaMode.Ignore) o[i + 3] = 255;
                else if (alpha == BitmapAlphaMode.Premultiplied && o[i + 3] != 0)
                    for (int c = 0; c < 3; c++) o[i + c] = (byte)Math.Min(255, o[i + c] * 255 / o[i + 3]);
            }
            return o;
        }
    }

    public sealed class BitmapDecoder
    {
        public static Guid BmpDecoderId { get; } = new Guid("6B462062-7CBF-400D-9FDB-813DD10F2778");
        public static Guid PngDecoderId { get; } = new Guid("389EA17B-5078-4CDE-B6EF-25C15175C751");
        public static Guid JpegDecoderId { get; } = new Guid("9456A480-E88B-43EA-9E73-0B2D9B71B1CA");

        private readonly ImageResult image;
        private BitmapDecoder(ImageResult image) { this.image = image; }
        public uint PixelWidth => (uint)image.Width;
        public uint PixelHeight => (uint)image.Height;
        /// <summary>
        /// OrientedPixelWidth and OrientedPixelHeight equal the raw size in this stub, while WinRT
        /// swaps them when the EXIF orientation turns the image a quarter turn.
        /// </summary>
        public uint OrientedPixelWidth => PixelWidth;
        public uint OrientedPixelHeight => PixelHeight;
        /// <summary>
        /// DPI is fixed at 96 here, where WinRT reads it from the image's metadata.
        /// </summary>
        public double DpiX => 96;
        public double DpiY => 96;

        public static IAsyncOperation<BitmapDecoder> CreateAsync(IRandomAccessStream stream) =>
            Task.Run(() => new BitmapDecoder(Pixels.Decode(stream))).AsAsyncOperation();

        /// <summary>
        /// The decoder id is ignored and the format is found from the data, while WinRT uses the
        /// decoder the id names.
        /// </summary>
        public static IAsyncOperation<BitmapDecoder> CreateAsync(Guid decoderId, IRandomAccessStream stream) => CreateAsync(stream);

        public IAsyncOperation<PixelDataProvider> GetPixelDataAsync() =>
            GetPixelDataAsync(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied, new BitmapTransform(), ExifOrientationMode.RespectExifOrientation, ColorManagementMode.ColorManageToSRgb);

        /// <summary>The pixels, scaled to the transform's size when it gives one.</summary>
        public IAsyncOperation<PixelDataProvider> GetPixelDataAsync(BitmapPixelFormat pixelFormat, BitmapAlphaMode alphaMode,
            BitmapTransform transform, ExifOrientationMode exifOrientationMode, ColorManagementMode colorManagementMode) => Task.Run(() =>
        {
            // The EXIF orientation and color management arguments and the transform's
            // InterpolationMode are ignored in this stub, and scaling is always bilinear, while
            // WinRT applies each of them.
            int nw = transform.ScaledWidth > 0 ? (int)transform.ScaledWidth : image.Width;
            int nh = transform.ScaledHeight > 0 ? (int)transform.ScaledHeight : image.Height;
            byte[] rgba = Pixels.Scale(image.Data, image.Width, image.Height, nw, nh);
            return new PixelDataProvider(Pixels.From(rgba, pixelFormat, alphaMode));
        }).AsAsyncOperation();

        public IAsyncOperation<SoftwareBitmap> GetSoftwareBitmapAsync() =>
            Task.FromResult(new SoftwareBitmap(BitmapPixelFormat.Rgba8, image.Width, image.Height, image.Data)).AsAsyncOperation();
    }

    public sealed class BitmapEncoder
    {
        public static Guid PngEncoderId { get; } = new Guid("27949969-876A-41D7-9447-568F6A35A4DC");
        public static Guid BmpEncoderId { get; } = new Guid("69BE8BB4-D66D-47C8-865A-ED1589433782");
        public static Guid JpegEncoderId { get; } = new Guid("1A34F5C1-4A5A-46DC-B644-1F4567E7A676");

        private readonly Guid encoderId;
        private readonly IRandomAccessStream stream;
        private byte[] rgba;
        private int width, height;
        private BitmapEncoder(Guid encoderId, IRandomAccessStream stream) { this.encoderId = encoderId; this.stream = stream; }

        public BitmapTransform BitmapTransform { get; } = new BitmapTransform();

        public static IAsyncOperation<BitmapEncoder> CreateAsync(Guid encoderId, IRandomAccessStream stream) =>
            Task.FromResult(new BitmapEncoder(encoderId, stream)).AsAsyncOperation();

        /// <summary>
        /// dpiX and dpiY are dropped here, so the encoded file gets no DPI from this call, unlike
        /// WinRT's encoder, which writes them into the image.
        /// </summary>
        public void SetPixelData(BitmapPixelFormat pixelFormat, BitmapAlphaMode alphaMode, uint width, uint height, double dpiX, double dpiY, byte[] pixels)
        {
            this.width = (int)width;
            this.height = (int)height;
            rgba = Pixels.ToRgba(pixels, pixelFormat, alphaMode);
        }

        public void SetSoftwareBitmap(SoftwareBitmap bitmap)
        {
            width = bitmap.PixelWidth; height = bitmap.PixelHeight; rgba = bitmap.Rgba;
        }

        /// <summary>Writes the encoded image to the stream, from its start.</summary>
        public IAsyncAction FlushAsync() => Task.Run(() =>
        {
            int nw = BitmapTransform.ScaledWidth > 0 ? (int)BitmapTransform.ScaledWidth : width;
            int nh = BitmapTransform.ScaledHeight > 0 ? (int)BitmapTransform.ScaledHeight : height;
            byte[] data = Pixels.Scale(rgba, width, height, nw, nh);
            Stream s = ((IHasStream)stream).Stream;
            s.Position = 0;
            s.SetLength(0);
            var writer = new ImageWriter();
            if (encoderId == BmpEncoderId)
                writer.WriteBmp(data, nw, nh, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, s);
            else if (encoderId == JpegEncoderId)
                writer.WriteJpg(data, nw, nh, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, s, 90);
            else
                writer.WritePng(data, nw, nh, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, s);
            s.Flush();
        }).AsAsyncAction();
    }
}

namespace Windows.UI.Xaml.Media.Imaging
{
    using Windows.Graphics.Imaging;

    public abstract class BitmapSource : Windows.UI.Xaml.Media.ImageSource
    {
        public int PixelWidth { get; protected set; }
        public int PixelHeight { get; protected set; }
        internal abstract void Load(ImageResult image);
        public void SetSource(IRandomAccessStream streamSource) => Load(Pixels.Decode(streamSource));
        public IAsyncAction SetSourceAsync(IRandomAccessStream streamSource) => Task.Run(() => SetSource(streamSource)).AsAsyncAction();
    }

    /// <summary>An image's size, once a source is set (the stand-in keeps no pixels for it).</summary>
    public sealed class BitmapImage : BitmapSource
    {
        public BitmapImage() { }
        /// <summary>
        /// Setting UriSource loads nothing in this stub, so PixelWidth and PixelHeight stay 0 until
        /// SetSource is called, while WinRT loads the image from the Uri.
        /// </summary>
        public BitmapImage(Uri uriSource) { UriSource = uriSource; }
        public Uri UriSource { get; set; }
        internal override void Load(ImageResult image) { PixelWidth = image.Width; PixelHeight = image.Height; }
    }

    /// <summary>A bitmap whose PixelBuffer holds PixelWidth x PixelHeight pixels, BGRA8 premultiplied.</summary>
    public sealed class WriteableBitmap : BitmapSource
    {
        private byte[] pixels;
        public WriteableBitmap(int pixelWidth, int pixelHeight)
        {
            PixelWidth = pixelWidth; PixelHeight = pixelHeight;
            pixels = new byte[pixelWidth * pixelHeight * 4];
        }
        public IBuffer PixelBuffer => new Windows.Storage.Streams.Buffer(pixels, 0, pixels.Length, pixels.Length);
        /// <summary>
        /// Invalidate does nothing here, while in WinRT it asks for the bitmap to be redrawn with
        /// the new contents of PixelBuffer.
        /// </summary>
        public void Invalidate() { }
        internal override void Load(ImageResult image)
        {
            PixelWidth = image.Width; PixelHeight = image.Height;
            pixels = Pixels.From(image.Data, BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied);
        }
    }
}

namespace Windows.UI.Xaml.Media
{
    public abstract class ImageSource { }
}

namespace Windows.UI.Xaml.Controls
{
    /// <summary>An image element: only holds its Source.</summary>
    public class Image
    {
        public Windows.UI.Xaml.Media.ImageSource Source { get; set; }
    }
}
