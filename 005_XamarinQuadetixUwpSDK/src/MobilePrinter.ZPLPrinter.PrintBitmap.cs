/*
 * Prints an image file on a ZPL label printer as a one-bit graphic at a given dot position. The
 * two public overloads only locate the file and store it in the shared MyBitmapFile field. A name
 * may be an ms-appx URI, a path in the installed package folder, or, in the four-argument overload
 * with storage type 1, a name in the pictures library. The private overload then decodes the image
 * to BGRA pixels, turns each pixel gray and packs the pixels eight per byte, with dark pixels as
 * set bits. It passes a field-origin command, a binary graphic-field header and the packed bytes
 * to Send, in that order.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        public partial class ZPLPrinter
        {
            /// <summary>
            /// Print a bitmap file to a ZPL printer from within the application resource area.
            /// </summary>
            /// <param name="BitmapFileName">The file name of the bitmap file, incl. path, e.g. "Assets/MyImage.bmp".</param>
            /// <param name="x">The X-position to print the bitmap (0 is left hand side of label).</param>
            /// <param name="y">The Y-position to print the bitmap (0 is top of the label).</param>
            /// <returns>Returns zero on success.</returns>
            /// <remarks>Bitmap image file to print must be something supported by the UWP image codecs, typically .BMP, .JPG or .PNG.</remarks>
            public async Task<int> PrintBitmap(string BitmapFileName, int x, int y)
            {
                // Cleared first so that a file from an earlier call is never reused when this
                // lookup fails.
                MyBitmapFile = null;
                if (BitmapFileName.StartsWith("ms-appx:///"))
                {
                    try
                    {
                        MyBitmapFile = MyBitmapFile = await StorageFile.GetFileFromApplicationUriAsync(new System.Uri(BitmapFileName));
                    }
                    catch
                    {
                        // Any lookup exception, such as a missing file or a malformed URI, is
                        // reported as 2 rather than thrown.
                        return 2;
                    }
                    if (MyBitmapFile == null) return 2;
                }
                else
                {
                    try
                    {
                        MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                        // The name is resolved inside the installed folder, with or without a
                        // leading separator.
                        MyBitmapFile = MyBitmapFile = await StorageFile.GetFileFromPathAsync(Path.Combine(MyinstalledLocation.Path, BitmapFileName.TrimStart('/', '\\')));
                    }
                    catch
                    {
                        return 2;
                    }
                }

                // Exceptions raised while decoding or sending are not caught on this path and
                // reach the caller.
                return (await PrintBitmap(MyBitmapFile,x,y));
            }

            /// <summary>
            /// Print a bitmap file to a ZPL printer.
            /// </summary>
            /// <param name="BitmapFileName">The file name of the bitmap file, incl. path, e.g. "MyFolder/MyImage.bmp".</param>
            /// <param name="StorageType">Specifies the location of the file (1=pictures library, otherwise the installation folder).</param>
            /// <param name="x">The X-position to print the bitmap (0 is left hand side of label).</param>
            /// <param name="y">The Y-position to print the bitmap (0 is top of the label).</param>
            /// <returns>Returns zero on success.</returns>
            /// <remarks>Bitmap image file to print must be something supported by the UWP image codecs, typically .BMP, .JPG or .PNG.</remarks>
            public async Task<int> PrintBitmap(string BitmapFileName, int StorageType, int x, int y)
            {
                // Resolution matches the three-argument overload, except that the storage type
                // picks the folder for names without the package scheme.
                MyBitmapFile= null;
                if (BitmapFileName.StartsWith("ms-appx:///"))
                {
                    try
                    {
                        MyBitmapFile = MyBitmapFile = await StorageFile.GetFileFromApplicationUriAsync(new System.Uri(BitmapFileName));
                    }
                    catch
                    {
                        return 2;
                    }
                    if (MyBitmapFile == null) return 2;
                }
                else
                {
                    try
                    {
                        switch (StorageType)
                        {
                            case 1:
                                // The name is passed unchanged here, so it must be relative to the
                                // pictures library root; a failed lookup throws and gives 2.
                                MyBitmapFile = MyBitmapFile = await KnownFolders.PicturesLibrary.GetFileAsync(BitmapFileName);
                                break;
                            // Any value other than 1, including 0 or a negative number, falls back
                            // to the installed folder, with leading separators stripped.
                            default:
                                MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                                MyBitmapFile = MyBitmapFile = await StorageFile.GetFileFromPathAsync(Path.Combine(MyinstalledLocation.Path, BitmapFileName.TrimStart('/', '\\')));
                                break;
                        }
                    }
                    catch
                    {
                        return 2;
                    }
                }

                return (await PrintBitmap(MyBitmapFile, x, y));
            }

            /// <summary>
            /// Reads the file twice: once as raw bytes to learn its pixel size, and once through a
            /// decoder stream that supplies the BGRA pixel data. Once opened, the stream is
            /// disposed by the finally block, while exceptions still pass to the caller.
            /// </summary>
            async Task<int> PrintBitmap(StorageFile MyBitmapFile, int x, int y)
            {
                int w;
                int h;
                int stride;
                int width;
                byte[] bw;
                int c;
                int m;
                int n;
                int x0;
                int y0;
                int s;
                int RenditionType;
                byte b;
                byte[] data;
                byte[] bitmap;
                string cmd;
                WriteableBitmap MyscaledBitmap = null;
                BitmapImage MybitmapImage;
                byte[] pixels;
                Stream stream;
                w = 0;
                h = 0;
                bitmap = new byte[1];

                IRandomAccessStream MyertominterfaceStream = null;
                if (MyBitmapFile != null)
                {
                    MyertominterfaceStream = await MyBitmapFile.OpenAsync(FileAccessMode.Read);
                    try
                    {
                        // RenditionType is fixed at 0, so only the first case runs and the target
                        // size equals the image's own pixel size. Cases 1 to 3 would double the
                        // width, the height or both.
                        RenditionType = 0;
                        MyscaledBitmap = null;
                        pixels = await GetBytesAsync(MyBitmapFile);
                        MybitmapImage = await ImageFromBytes(pixels);
                        switch (RenditionType)
                        {
                            case 0:
                                MyscaledBitmap = await PixelBufferToWriteableBitmap(pixels, MybitmapImage.PixelWidth, MybitmapImage.PixelHeight);
                                break;
                            case 1:
                                MyscaledBitmap = await PixelBufferToWriteableBitmap(pixels, MybitmapImage.PixelWidth * 2, MybitmapImage.PixelHeight);
                                break;
                            case 2:
                                MyscaledBitmap = await PixelBufferToWriteableBitmap(pixels, MybitmapImage.PixelWidth, MybitmapImage.PixelHeight * 2);
                                break;
                            case 3:
                                MyscaledBitmap = await PixelBufferToWriteableBitmap(pixels, MybitmapImage.PixelWidth * 2, MybitmapImage.PixelHeight * 2);
                                break;
                        }
                        // The decoder scales to the size of MyscaledBitmap, so w and h follow
                        // whatever size that bitmap has.
                        BitmapDecoder decoder = await BitmapDecoder.CreateAsync(MyertominterfaceStream);
                        var transform = new BitmapTransform();
                        transform.ScaledWidth = Convert.ToUInt32(MyscaledBitmap.PixelWidth);
                        transform.ScaledHeight = Convert.ToUInt32(MyscaledBitmap.PixelHeight);
                        w = (int)transform.ScaledWidth;
                        h = (int)transform.ScaledHeight;
                        // Bgra8 gives four bytes per pixel in blue, green, red, alpha order, and
                        // the stride of w*4 below relies on that. Alpha is ignored by the gray
                        // conversion, so transparent pixels count by their color values alone.
                        var pixelData = await decoder.GetPixelDataAsync(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Straight, transform, ExifOrientationMode.IgnoreExifOrientation, ColorManagementMode.DoNotColorManage);
                        bitmap = pixelData.DetachPixelData();
                        // The decoded pixels are also copied into the writeable bitmap's buffer,
                        // but the printed data comes from bitmap, not from this copy.
                        stream = MyscaledBitmap.PixelBuffer.AsStream();
                        try
                        {
                            await stream.WriteAsync(bitmap, 0, bitmap.Length);
                        }
                        finally
                        {
                            if (stream != null)
                            {
                                ((IDisposable)stream).Dispose();
                            }
                        }
                        stream = null;
                        stride = w * 4;
                        // width is the number of bytes per printed row, w divided by 8 and rounded
                        // up. For w = 10 it is 2, and for w = 16 it is also 2.
                        width = w / 8;
                        if ((w % 8) > 0)
                            width++;
                        bw = new byte[w * h];
                        for (n = 0; n < h; n++)
                        {
                            x0 = 0;
                            // y0 steps through the byte offsets of one row, four per pixel, while
                            // x0 counts the pixel column.
                            for (y0 = 0; y0 < stride; y0 += 4)
                            {
                                byte blue = bitmap[(n * stride + y0) + 0];
                                byte green = bitmap[(n * stride + y0) + 1];
                                byte red = bitmap[(n * stride + y0) + 2];
                                // Integer luminance with weights 0.299, 0.587 and 0.114, scaled by
                                // 1000. Pure red gives 255*299/1000 = 76 and white gives 255, so
                                // the result always fits in a byte.
                                b = (byte)((blue * 114 + green * 587 + red * 299) / 1000);
                                bw[(n * w) + (x0++)] = b;
                            }
                        }
                        s = 0;
                        data = new byte[width * h];
                        for (n = 0; n < h; n++)
                        {
                            for (y0 = 0; y0 < width; y0++)
                            {
                                b = 0;
                                m = 128;
                                for (c = 0; c < 8; c++)
                                {
                                    // A pixel darker than 128 sets its bit, most significant bit
                                    // first, so the leftmost pixel of each byte is 0x80. Columns
                                    // past w in a row's last byte stay 0. With w = 10 and only
                                    // columns 0 and 9 dark, the row bytes are 0x80 and 0x40.
                                    if (((y0 * 8) + c < w) && (bw[(n * w) + (y0 * 8) + c] < 128))
                                        b |= (byte)m;
                                    m >>= 1;
                                }
                                data[s++] = b;
                            }
                        }
                        // ^FO sets the field origin in dots, so the graphic's top-left corner
                        // lands at x, y.
                        cmd = "^FO" + x + "," + y;
                        Send(cmd);
                        // ^GF with format B expects binary data. Both the byte count and the field
                        // count are width*h, followed by the bytes per row. For a 10 by 3 image
                        // this is ^GFB,6,6,2, and exactly 6 bytes must follow.
                        cmd = "^GFB," + (width * h).ToString() + "," + (width * h).ToString() + "," + width + ",";
                        Send(cmd);
                        // The packed bytes follow the header's trailing comma, row after row from
                        // the top.
                        Send(data, data.Length);
                        MyscaledBitmap = null;
                        MybitmapImage = null;
                        pixels = null;
                    }
                    finally
                    {
                        if (MyertominterfaceStream != null)
                        {
                            ((IDisposable)MyertominterfaceStream).Dispose();
                        }
                    }
                    MyertominterfaceStream = null;
                    // 0 means the data was handed to Send; nothing here confirms that the printer
                    // accepted it.
                    return 0;
                }
                else
                {
                    // A null file gives 2 without anything being sent.
                    return 2;
                }
            }
        }
    }
}
