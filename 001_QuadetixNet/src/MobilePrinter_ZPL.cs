using System;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {

        public partial class ZPLPrinter
        {
            #region ZPL

            /// <summary>
            /// Converts an image file to a one-bit ZPL graphic placed at (x, y) and sends it. It
            /// returns 2 for a null file and 0 after sending. The file is read twice: once as bytes
            /// to learn its pixel size, and once as a stream to decode its pixels.
            /// </summary>
            public async Task<int> ZplDrawBitmapFile(StorageFile MyBitmapFile, long x, long y)
            {
                int w = 0, h = 0;
                int widthbytes;
                byte[] bgra = new byte[1];
                WriteableBitmap wb = null;
                byte[] bitmap;

                if (MyBitmapFile == null)
                    return 2;

                #region Bitmap to B/W

                using (var stream = await MyBitmapFile.OpenAsync(Windows.Storage.FileAccessMode.Read))
                {
                    int rotation = 0;

                    // The raw bytes go through ImageFromBytes only to obtain PixelWidth and
                    // PixelHeight, which size the writeable bitmap below.
                    bitmap = await GetBytesAsync(MyBitmapFile);

                    var bitmapImage = await ImageFromBytes(bitmap);

                    // The rotation value chooses the writeable bitmap's size; at 0 it is the
                    // image's own pixel size.
                    switch (rotation)
                    {
                        case 0:
                            wb = await this.PixelBufferToWriteableBitmap(bitmap, bitmapImage.PixelWidth, bitmapImage.PixelHeight);
                            break;
                        case 1:
                            wb = await this.PixelBufferToWriteableBitmap(bitmap, bitmapImage.PixelWidth * 2, bitmapImage.PixelHeight);
                            break;
                        case 2:
                            wb = await this.PixelBufferToWriteableBitmap(bitmap, bitmapImage.PixelWidth, bitmapImage.PixelHeight * 2);
                            break;
                        case 3:
                            wb = await this.PixelBufferToWriteableBitmap(bitmap, bitmapImage.PixelWidth * 2, bitmapImage.PixelHeight * 2);
                            break;
                    }


                    var decoder = await BitmapDecoder.CreateAsync(stream);
                    var transform = new BitmapTransform();
                    // Scaling the decode to wb's size keeps w, h and every index below in
                    // agreement with the buffer copied into wb.
                    transform.ScaledWidth = Convert.ToUInt32(wb.PixelWidth);
                    transform.ScaledHeight = Convert.ToUInt32(wb.PixelHeight);
                    w = (int)transform.ScaledWidth;
                    h = (int)transform.ScaledHeight;
                    // Bgra8 gives four bytes per pixel in blue, green, red, alpha order, which the
                    // loops below rely on; transparent pixels are blended with white.
                    var pixelData = await decoder.GetPixelDataAsync(
                        Windows.Graphics.Imaging.BitmapPixelFormat.Bgra8,
                        Windows.Graphics.Imaging.BitmapAlphaMode.Straight,
                        transform,
                        Windows.Graphics.Imaging.ExifOrientationMode.IgnoreExifOrientation,
                        Windows.Graphics.Imaging.ColorManagementMode.DoNotColorManage);

                    bgra = pixelData.DetachPixelData();
                    // The decoded pixels are also copied into wb's pixel buffer; the conversion
                    // below reads only bgra.
                    using (var stream2 = wb.PixelBuffer.AsStream())
                    {
                        await stream2.WriteAsync(bgra, 0, bgra.Length);
                    }
                    int stride = w * 4;
                    // widthbytes is the row length in whole bytes, rounded up: w = 203 gives 25
                    // full bytes plus 1 for the three leftover pixels, so 26.
                    widthbytes = w / 8;
                    if (w % 8 > 0)
                        widthbytes++;

                    // Holds one gray byte per pixel in row-major order, with no padding.
                    byte[] pixels = new byte[w * h];
                    byte p, red, green, blue, gray, mask;
                    int pos = 0;

                    for (int gy = 0; gy < h; gy++)
                    {
                        // pos restarts on each row so that row gy begins at gy * w.
                        pos = 0;
                        for (int gx = 0; gx < stride; gx += 4)
                        {
                            blue = bgra[gy * stride + gx];
                            green = bgra[gy * stride + gx + 1];
                            red = bgra[gy * stride + gx + 2];
                            // Integer luma weights summing to 1000 keep gray within 0–255; for
                            // example, red 200, green 100, blue 50 gives 124200 / 1000 = 124.
                            gray = (byte)((red * 299 + green * 587 + blue * 114) / 1000);
                            // Blends toward white by alpha: gray 124 with alpha 128 gives (124*128
                            // + 255*127) / 255 = 189, so a half-transparent dark pixel prints
                            // blank; alpha 0 always yields 255.
                            gray = (byte)((gray * bgra[gy * stride + gx + 3] + 255 * (255 - bgra[gy * stride + gx + 3])) / 255);

                            pixels[gy * w + pos++] = (gray);
                        }
                    }
                    int target = 0;

                    byte[] writebytes = new byte[widthbytes * h];
                    for (int gy = 0; gy < h; gy++)
                    {
                        for (int gx = 0; gx < widthbytes; gx++)
                        {
                            // Bits fill from the most significant down, leftmost pixel first; a
                            // pixel darker than 128 sets its bit, which marks a printed dot.
                            p = 0;
                            mask = 0x80;
                            for (int gb = 0; gb < 8; gb++)
                            {
                                // Past the right edge the bits stay 0, so the padding in each
                                // row's last byte prints blank.
                                if (gx * 8 + gb < w)
                                {
                                    if (pixels[gy * w + gx * 8 + gb] < 128)
                                        p |= mask;
                                    mask >>= 1;
                                }
                            }
                            writebytes[target++] = p;
                        }
                    }

                    // ^FO sets the field origin in dots and is sent before the graphic field it
                    // positions.
                    string bitmapHeader = "^FO" + x.ToString() + "," + y.ToString();
                    this.Send(bitmapHeader);
                    // ^GFB announces binary data: the total byte count, the graphic field count
                    // (the same value here), and bytes per row, which must equal widthbytes for
                    // rows to wrap correctly. The raw bytes are sent right after.
                    string bitmapData = "^GFB," + (widthbytes * h).ToString() + "," + (widthbytes * h).ToString() + "," + widthbytes.ToString() + ",";
                    this.Send(bitmapData);
                    this.Send(writebytes, writebytes.Length);

                    wb = null;
                    bitmapImage = null;
                    bitmap = null;
                }

                #endregion

                return 0;
            }

            /// <summary>
            /// Resolves a path to a StorageFile, hands it to ZplDrawBitmapFile and returns that
            /// method's result.
            /// </summary>
            public async Task<int> ZplDrawBitmapFileAsync(string BitmapFileName, long x, long y)
            {
                StorageFile MyBitmapFile;
                MyBitmapFile = await StorageFile.GetFileFromPathAsync(BitmapFileName);
                return await ZplDrawBitmapFile(MyBitmapFile, x, y);

            }
            #endregion
        }
    }
}
