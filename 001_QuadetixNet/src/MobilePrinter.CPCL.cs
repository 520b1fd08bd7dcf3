/*
 * Converts an image file into a one-bit-per-dot graphic and sends it to a CPCL printer with a "CG"
 * command. SetBitmap reads the file bytes and decodes them once to learn the image size, then
 * creates a WriteableBitmap whose size is chosen by a mode switch. It decodes the file again
 * through BitmapDecoder into BGRA pixels scaled to that bitmap's size. Each pixel becomes an
 * alpha-blended grey level, and greys below 0x80 become set bits packed eight to a byte, most
 * significant bit first. The header text, the packed rows and a newline go to Send in that order,
 * through the shared sendstring field.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        #region CPCL Printer
        public partial class CPCLPrinter
        {
            /// <summary>
            /// Copies the bytes into an in-memory stream and lets BitmapImage decode them;
            /// SetBitmap uses the result for its PixelWidth and PixelHeight.
            /// </summary>
            private static async System.Threading.Tasks.Task<BitmapImage> ImageFromBytes(byte[] bytes)
            {
                BitmapImage image = new BitmapImage();
                using (InMemoryRandomAccessStream BitmapMemoryStream = new InMemoryRandomAccessStream())
                {
                    await BitmapMemoryStream.WriteAsync(bytes.AsBuffer());

                    // The write leaves the position at the end of the data, so the stream is
                    // rewound before decoding starts.
                    BitmapMemoryStream.Seek(0);
                    await image.SetSourceAsync(BitmapMemoryStream);
                }
                return image;
            }
            /// <summary>
            /// Creates a bitmap of the requested size and fills its pixel buffer from the array
            /// through the overload below.
            /// </summary>
            async private System.Threading.Tasks.Task<Windows.UI.Xaml.Media.Imaging.WriteableBitmap> PixelBufferToWriteableBitmap(byte[] bgra, int width, int height)
            {
                var wb = new Windows.UI.Xaml.Media.Imaging.WriteableBitmap(width, height);

                await PixelBufferToWriteableBitmap(wb, bgra);

                return wb;
            }
            async private System.Threading.Tasks.Task PixelBufferToWriteableBitmap(WriteableBitmap wb, byte[] bgra)
            {
                using (var stream = wb.PixelBuffer.AsStream())
                {
                    // Writes no more than the pixel buffer holds: a 2x2 bitmap has 16 bytes, so
                    // only the first 16 bytes of a longer array are copied.
                    await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
                }
            }
            /// <summary>
            /// Setting the Bitmap on Memory
            /// </summary>
            /// <returns>0:Success, 2:File Null</returns>
            async public System.Threading.Tasks.Task<int> SetBitmap(StorageFile MyBitmapFile, long x, long y)
            {

                int returncode = 0;
                int width = 0;
                int height = 0;
                byte[] BitmapBuffer = new byte[1];
                // With this value fixed at 0, the switch below takes case 0 and sizes the bitmap
                // to the decoded image; cases 1 to 3 double the width, the height, or both.
                int Monochrome_Method = 0; //0:with x4 enlargement Enlarged by numpx, 1:with x2 enlargement, 2:with x2 enlargement dualize, 3:without the enlargement (1:1)
                WriteableBitmap wb = null;
                // A null file returns 2 and sends nothing to the printer.
                if (MyBitmapFile != null)
                {
                    // This stream stays open for the whole block because BitmapDecoder reads from
                    // it after the byte copy and the first decode.
                    using (IRandomAccessStream str = await MyBitmapFile.OpenAsync(FileAccessMode.Read))
                    {
                        byte[] bytes = await GetBytesAsync(MyBitmapFile);


                        BitmapImage bmp = await ImageFromBytes(bytes);
                        switch (Monochrome_Method)
                        {
                            case 0:
                                wb = await PixelBufferToWriteableBitmap(bytes, bmp.PixelWidth, bmp.PixelHeight);
                                break;
                            case 1:
                                wb = await PixelBufferToWriteableBitmap(bytes, bmp.PixelWidth * 2, bmp.PixelHeight);
                                break;
                            case 2:
                                wb = await PixelBufferToWriteableBitmap(bytes, bmp.PixelWidth, bmp.PixelHeight * 2);
                                break;
                            case 3:
                                wb = await PixelBufferToWriteableBitmap(bytes, bmp.PixelWidth * 2, bmp.PixelHeight * 2);
                                break;
                        }

                        var decoder = await BitmapDecoder.CreateAsync(str);

                        BitmapTransform transform = new BitmapTransform();
                        // The decode size comes from the bitmap so that the pixel data matches it;
                        // for a 100x50 image, case 3 would decode at 200x100.
                        transform.ScaledWidth = Convert.ToUInt32(wb.PixelWidth);
                        transform.ScaledHeight = Convert.ToUInt32(wb.PixelHeight);
                        width = (int)transform.ScaledWidth;
                        height = (int)transform.ScaledHeight;
                        PixelDataProvider pixelData = await decoder.GetPixelDataAsync(
                            BitmapPixelFormat.Bgra8,
                            BitmapAlphaMode.Straight,
                            transform,
                            ExifOrientationMode.IgnoreExifOrientation,
                            ColorManagementMode.DoNotColorManage
                        );
                        // The array holds width*height*4 bytes in B, G, R, A order, row after row,
                        // which the index arithmetic below relies on.
                        BitmapBuffer = pixelData.DetachPixelData();
                        using (var pixelStream = wb.PixelBuffer.AsStream())
                        {
                            await pixelStream.WriteAsync(BitmapBuffer, 0, BitmapBuffer.Length);
                        }

                        // A BGRA row is four bytes per pixel. A printed row uses one bit per
                        // pixel, rounded up to whole bytes: width 100 gives 12 full bytes with 4
                        // pixels left over, so 13.
                        int HorizontalWidthBytes = width * 4;
                        int MatrixWidthBytes = width / 8;
                        if ((width % 8) > 0)
                        {
                            MatrixWidthBytes++;
                        }

                        long start = Environment.TickCount;

                        byte[] monoBuffer = new byte[(int)transform.ScaledWidth * (int)transform.ScaledHeight];
                        // First pass: stores one grey byte per pixel in monoBuffer, with w_tmp
                        // counting pixel columns while i steps through four bytes at a time.
                        for (int j = 0; j < (int)transform.ScaledHeight; j++)
                        {
                            int w_tmp = 0;
                            for (int i = 0; i < HorizontalWidthBytes; i += 4)
                            {
                                byte b = BitmapBuffer[j * HorizontalWidthBytes + i];
                                byte g = BitmapBuffer[j * HorizontalWidthBytes + i + 1];
                                byte r = BitmapBuffer[j * HorizontalWidthBytes + i + 2];
                                // Integer luminance with weights 0.299 R, 0.587 G, 0.114 B scaled
                                // by 1000. For example, pure red 255 gives 255*299/1000 = 76, so
                                // it prints as a dot. Transparent pixels are blended with white.
                                byte mono = (byte)((b * 114 + g * 587 + r * 299) / 1000);
                                // Weights the grey by alpha and the rest by white: grey 76 at
                                // alpha 128 gives (76*128 + 255*127)/255 = 165, so
                                // half-transparent red no longer prints.
                                mono = (byte)((mono * BitmapBuffer[j * HorizontalWidthBytes + i + 3] + 255 * (255 - BitmapBuffer[j * HorizontalWidthBytes + i + 3])) / 255);
                                monoBuffer[j * (int)transform.ScaledWidth + w_tmp] = mono;
                                w_tmp++;
                            }

                        }
                        int writeBuffIndex = 0;
                        byte[] writeBuff = new byte[MatrixWidthBytes * (int)transform.ScaledHeight];
                        // Second pass: packs each row into MatrixWidthBytes bytes, with
                        // writeBuffIndex running continuously across rows.
                        for (int j = 0; j < (int)transform.ScaledHeight; j++)
                        {
                            for (int i = 0; i < MatrixWidthBytes; i++)
                            {
                                byte writevar = 0b00000000;
                                byte writemask = 0b10000000;
                                for (int k = 0; k < 8; k++)
                                {
                                    // Bits beyond the image width stay 0 and print blank: at width
                                    // 100, byte 12 of a row carries columns 96 to 99 in its top
                                    // four bits.
                                    if (((i * 8) + k) < (int)transform.ScaledWidth)
                                    {
                                        // Dark pixels set a bit: grey 127 prints a dot, grey 128
                                        // does not.
                                        if (monoBuffer[j * (int)transform.ScaledWidth + (i * 8) + k] < 0x80)
                                        {
                                            writevar |= writemask;
                                        }
                                    }
                                    writemask >>= 1;

                                }
                                writeBuff[writeBuffIndex] = writevar;
                                writeBuffIndex++;
                            }
                        }

                        long wend = Environment.TickCount;
                        sendstring = string.Empty;
                        // The header gives the row width in bytes, the row count and the x and y
                        // position; the raw bytes must follow it directly, and their count equals
                        // writeBuff.Length.
                        sendstring = string.Format("CG {0} {1} {2} {3} ", MatrixWidthBytes, (int)transform.ScaledHeight, x, y);
                        Send(sendstring);
                        Send(writeBuff, MatrixWidthBytes * (int)transform.ScaledHeight);
                        Send("\n");
                        wb = null;
                        bmp = null;
                        bytes = null;
                    }
                    // Returns 0 once the header, data and newline have been passed to Send.
                    returncode = 0;
                }
                else
                {
                    returncode = 2;
                }

                return returncode;
            }
        }
        #endregion
    }
}
