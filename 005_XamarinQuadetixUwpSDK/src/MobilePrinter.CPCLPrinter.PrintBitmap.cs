/*
 * Prints an image file as a CPCL CG graphic placed at x,y. PrintBitmapAsync reads the file's bytes
 * and builds a WriteableBitmap sized from the decoded image. It then decodes the file again
 * through BitmapDecoder into BGRA8 pixels and copies them into that bitmap's buffer. The pixels
 * are reduced to grayscale and thresholded into one bit per pixel, packed eight to a byte with the
 * leftmost pixel in the high bit. They go out through Send as a header, the raw bit rows and a
 * newline.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Networking;
using Windows.Networking.Sockets;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
		public partial class CPCLPrinter
		{
            /// <summary>
            /// Returns 0 once the graphic has been passed to Send, or 2 when MyBitmapFile is null,
            /// in which case nothing is sent. x and y go unchanged into the CG header as the print
            /// position.
            /// </summary>
            public async Task<int> PrintBitmapAsync(StorageFile MyBitmapFile, int x, int y)
            {
                int ret = 0;
                if (MyBitmapFile != null)
                {
                    int px;
                    int tWidth = 0;
                    int tHeight = 0;
                    using (IRandomAccessStream stream = await MyBitmapFile.OpenAsync(FileAccessMode.Read))
                    {
                        int alignment = 0;
                        // Get and convert to bytes[]
                        byte[] pixels = await GetBytesAsync(MyBitmapFile);
                        BitmapImage bitmapImageLarge = await ImageFromBytes(pixels);
                        WriteableBitmap newBitmapLarge = null;
                        // alignment is set to 0 just above, so the left case at the image's own
                        // size runs; the other cases double the target bitmap's width, height or
                        // both.
                        switch (alignment)
                        {
                            case 0:
                                // (Left)
                                newBitmapLarge = await PixelBufferToWriteableBitmap(pixels, bitmapImageLarge.PixelWidth, bitmapImageLarge.PixelHeight);
                                break;
                            case 1:
                                // (Left x 2)
                                newBitmapLarge = await PixelBufferToWriteableBitmap(pixels, bitmapImageLarge.PixelWidth * 2, bitmapImageLarge.PixelHeight);
                                break;
                            case 2:
                                // (Left x 2)
                                newBitmapLarge = await PixelBufferToWriteableBitmap(pixels, bitmapImageLarge.PixelWidth, bitmapImageLarge.PixelHeight * 2);
                                break;
                            case 3:
                                // (Left x 4)
                                newBitmapLarge = await PixelBufferToWriteableBitmap(pixels, bitmapImageLarge.PixelWidth * 2, bitmapImageLarge.PixelHeight * 2);
                                break;
                        }
                        // The decoder reads the stream opened above and scales to the target
                        // bitmap's size, so the decoded pixel count matches that bitmap's buffer.
                        BitmapDecoder dec = await BitmapDecoder.CreateAsync(stream);
                        BitmapTransform transform = new BitmapTransform()
                        {
                            ScaledWidth = Convert.ToUInt32(newBitmapLarge.PixelWidth),
                            ScaledHeight = Convert.ToUInt32(newBitmapLarge.PixelHeight),
                        };
                        tWidth = (int)transform.ScaledWidth;
                        tHeight = (int)transform.ScaledHeight;
                        PixelDataProvider pixData = await dec.GetPixelDataAsync(
                            BitmapPixelFormat.Bgra8,
                            BitmapAlphaMode.Straight,
                            transform,
                            ExifOrientationMode.IgnoreExifOrientation,
                            ColorManagementMode.DoNotColorManage);
                        // Bgra8 gives four bytes per pixel in blue, green, red, alpha order; the
                        // loops below read only the first three.
                        pixels = pixData.DetachPixelData();
                        using (Stream strm = newBitmapLarge.PixelBuffer.AsStream())
                            await strm.WriteAsync(pixels, 0, pixels.Length);

                        // Convert from 4 bytes per pixel BGRA to 1 bit per pixel 1 channel.
                        px = tWidth * 4;
                        // Rounds the row width up to whole bytes: a 10-pixel row is 10/8 = 1 byte
                        // plus one more for the 2 leftover pixels, so 2 bytes.
                        int teDataWidth = tWidth / 8;
                        if ((tWidth % 8) > 0)
                            teDataWidth++;

                        int i, p;
                        int tick = Environment.TickCount;
                        byte[] pixelch1 = new byte[tWidth * tHeight];
                        for (p = 0; p < tHeight; p++)
                        {
                            int n = 0;
                            for (i = 0; i < px; i += 4)
                            {
                                byte b = pixels[p * px + i];
                                byte g = pixels[p * px + i + 1];
                                byte r = pixels[p * px + i + 2];
                                // Weighted luminance whose weights sum to 1000, which keeps the
                                // result within 0 to 255; a pure red pixel gives 255*299/1000 =
                                // 76.
                                byte ch1 = (byte)((((int)b * 114) + ((int)g * 587) + ((int)r * 299)) / 1000);
                                pixelch1[(p * tWidth) + (n++)] = (ch1);
                            }
                        }

                        int j;
                        int d = 0;
                        byte[] dd = new byte[teDataWidth * tHeight];
                        for (p = 0; p < tHeight; p++)
                        {
                            for (i = 0; i < teDataWidth; i++)
                            {
                                byte bb = (byte)0x0;
                                byte mask = (byte)0x80;
                                for (j = 0; j < 8; j++)
                                {
                                    if ((i * 8) + j < tWidth)
                                    {
                                        // Pixels darker than 128 set a bit, so the red pixel above
                                        // prints while white at 255 stays blank; padding bits past
                                        // tWidth stay zero because the mask still shifts for them.
                                        if (pixelch1[(p * tWidth) + (i * 8) + j] < 128)
                                            bb |= mask;
                                    }
                                    mask >>= 1;
                                }
                                dd[d++] = bb;
                            }                                
                        }

                        tick = Environment.TickCount - tick;
                        sendstring = String.Empty;
                        // The header gives the width in bytes rather than pixels, then the height
                        // in rows and the x,y position; exactly teDataWidth*tHeight data bytes and
                        // a newline follow.
                        sendstring = string.Format("CG {0} {1} {2} {3} ", teDataWidth, tHeight, x, y);
                        Send(sendstring);
                        Send(dd, (teDataWidth * tHeight));
                        Send("\n");
                        newBitmapLarge = null;
                        bitmapImageLarge = null;
                        pixels = null;
                    }
                }
                else
                    ret = 2;
                return(ret);
            }
        }
    }
}
