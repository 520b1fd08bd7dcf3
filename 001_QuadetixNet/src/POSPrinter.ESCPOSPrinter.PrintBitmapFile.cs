/*
 * Prints an image file from the app package on an ESC/POS printer as a raster image. The file is
 * located and its print size is chosen from widthSize. It is then decoded again to BGRA pixels at
 * that size, converted to alpha-blended greys and thresholded by brightness into one bit per dot.
 * The result is sent as an optional alignment command, a GS v 0 header and the packed rows. Both
 * public overloads end in PrintBitmapFileOptions, which returns 0 once the data is sent and 2 when
 * the file can't be opened.
 */
using System;
using Windows.Networking;
using Windows.Networking.Connectivity;
using Windows.Networking.Sockets;
using Windows.Storage;
using Windows.Storage.Streams;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Graphics.Imaging;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Controls;
using System.IO;
using System.Threading.Tasks;

namespace Quadetix.Net
{
    public partial class POSPrinter
    {
        public partial class  ESCPOSPrinter
        {
            /// <summary>
            /// widthSize 0 to 3 selects a multiple of the image's own size, and any other value is
            /// a target width in dots. brightness sets the dark threshold; StorageType is not read
            /// here.
            /// </summary>
            private async Task<int> PrintBitmapFileOptions(string BitmapFileName, long Alignment, long widthSize, long brightness, long StorageType = 0)
            {
                StorageFile file = null;

                // Package URIs are resolved as app URIs. Any other name is treated as a path under
                // the installed package folder.
                if (BitmapFileName.StartsWith("ms-appx:///"))
                {
                    try
                    {
                        file = await StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
                    }
                    catch
                    {
                        return 2;
                    }
                    if (file == null)
                        return 2;
                }
                else
                {
                    try
                    {
                        MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                        // The name is appended to the folder path with no separator added, so it
                        // must bring its own leading separator, e.g. "\Assets\logo.bmp".
                        file = await StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                    }
                    catch
                    {
                        return 2;
                    }

                }
                // This placeholder is replaced by the decoded pixel data before any use.
                int length = 1;// length mustbe non zero
                byte[] buffer = new byte[length];
                int width = (int)widthSize;
                int height = 0;
                if (file != null)
                {
                    using (IRandomAccessStream FileStream = await file.OpenAsync(FileAccessMode.Read))
                    {
                        WriteableBitmap bmp = null;
                        WriteableBitmap reBmp = null;
                        byte cr, g, b;
                        Stream outputStream;
                        byte gray;
                        int k;
                        // Grey values below this count as black dots. Brightness 5 gives 77 + 5 *
                        // 10 = 127, 10 gives 77 and 0 gives 177, so higher brightness prints fewer
                        // dots.
                        int threshold = (int)(77 + (10 - brightness) * 10);

                        byte[] ImgByte = await GetBytesAsync(file);

                        BitmapImage image = await ImageFromBytes(ImgByte);

                        // Cases 1 to 3 pass twice the pixel width, twice the height or both. The
                        // raster size sent later is taken from bmp's resulting pixel dimensions.
                        switch (width)
                        {
                            case 0:
                                bmp = await PixelBufferToWriteableBitmap(ImgByte, image.PixelWidth, image.PixelHeight);
                                break;
                            case 1:
                                bmp = await PixelBufferToWriteableBitmap(ImgByte, image.PixelWidth * 2, image.PixelHeight);
                                break;
                            case 2:
                                bmp = await PixelBufferToWriteableBitmap(ImgByte, image.PixelWidth, image.PixelHeight * 2);
                                break;
                            case 3:
                                bmp = await PixelBufferToWriteableBitmap(ImgByte, image.PixelWidth * 2, image.PixelHeight * 2);
                                break;
                            default:
                                reBmp = await PixelBufferToWriteableBitmap(ImgByte, image.PixelWidth, image.PixelHeight);
                                // The scale is an integer percentage, so the result can fall short
                                // of the target. For example, a 400 x 100 image with target 300
                                // gives scale 75 and 300 x 75, while target 301 also gives 75.
                                int scale = width * 100 / image.PixelWidth;
                                uint scaledWidth = (uint)((uint)scale * image.PixelWidth / 100L);
                                uint scaledHeight = (uint)((uint)scale * image.PixelHeight / 100L);
                                bmp = await ResizeWritableBitmap(reBmp, scaledWidth, scaledHeight);
                                break;
                        }

                        // The still-open file stream is decoded a second time, scaled to bmp's
                        // size, with EXIF orientation ignored so pixels stay in stored order.
                        BitmapDecoder dec = await BitmapDecoder.CreateAsync(FileStream);
                        BitmapTransform bitmapTransform = new BitmapTransform();

                        bitmapTransform.ScaledWidth = Convert.ToUInt32(bmp.PixelWidth);
                        bitmapTransform.ScaledHeight = Convert.ToUInt32(bmp.PixelHeight);

                        width = (int)bitmapTransform.ScaledWidth;
                        height = (int)bitmapTransform.ScaledHeight;

                        PixelDataProvider data = await dec.GetPixelDataAsync(
                                    BitmapPixelFormat.Bgra8,
                                    BitmapAlphaMode.Straight,
                                    bitmapTransform,
                                    ExifOrientationMode.IgnoreExifOrientation,
                                    ColorManagementMode.DoNotColorManage
                                );
                        // The buffer holds width * height * 4 bytes, row by row, in blue, green,
                        // red, alpha order with straight alpha.
                        buffer = data.DetachPixelData();

                        // The pixels are also copied into bmp; the steps below read only buffer.
                        outputStream = bmp.PixelBuffer.AsStream();
                        try
                        {
                            await outputStream.WriteAsync(buffer, 0, buffer.Length);
                        }
                        finally
                        {
                            outputStream?.Dispose();
                        }

                        outputStream = null;


                        int wb = width * 4;

                        // readDots is the number of bytes per printed row, rounded up. For
                        // example, 100 dots need 13 bytes.
                        int readDots = width / 8;
                        if ((width % 8) > 0)
                            readDots++;

                        // heightDots only sizes the line buffer below, in whole 8-row bands.
                        int heightDots = height / 8;
                        if ((height % 8) > 0)
                            heightDots++;

                        byte[] by = new byte[width * height];

                        for (k = 0; k < height; k++)
                        {
                            int p = 0;
                            for (int j = 0; j < wb; j += 4)
                            {
                                b = buffer[k * wb + j + 0];
                                g = buffer[k * wb + j + 1];
                                cr = buffer[k * wb + j + 2];
                                // The grey value weights the channels as red 0.299, green 0.587
                                // and blue 0.114, then is blended with white by alpha. Pure white
                                // gives 255.
                                gray = (byte)((b * 114 + g * 587 + cr * 299) / 1000);
                                gray = (byte)((gray * buffer[k * wb + j + 3] + 255 * (255 - buffer[k * wb + j + 3])) / 255);
                                by[k * width + p] = gray;
                                p++;

                            }
                        }

                        int idx = 0;
                        // The buffer is large enough for whole 8-row bands, but only readDots *
                        // height bytes are filled and sent.
                        byte[] line = new byte[readDots * heightDots * 8];
                        byte by2, bitmask;

                        for (k = 0; k < height; k++)
                        {
                            for (int j = 0; j < readDots; j++)
                            {
                                by2 = 0;
                                // The leftmost pixel of each group goes in the top bit, matching
                                // the printer's byte order.
                                bitmask = 128;

                                for (int t = 0; t < 8; t++)
                                {
                                    // Bits past the image's right edge stay 0, so the padding
                                    // prints white.
                                    if ((j * 8 + t) < width)
                                    {
                                        // A grey exactly equal to the threshold stays white.
                                        if (by[k * width + j * 8 + t] < threshold)
                                        {
                                            by2 = (byte)(by2 | bitmask);
                                        }
                                    }
                                    bitmask = (byte)(bitmask >> 1);
                                }
                                line[idx++] = by2;
                            }
                        }

                        // Any other Alignment sends nothing and keeps the printer's current
                        // alignment.
                        switch (Alignment)
                        {
                            case 0: // ESCPOS_ALIGN_LEFT 
                                Send("\u001Ba0");

                                break;
                            case 1: //ESCPOS_ALIGN_CENTER
                                Send("\u001Ba1");

                                break;
                            case 2: // ESCPOS_ALIGN_RIGHT 
                                Send("\u001Ba2");

                                break;
                            default:
                                break;
                        }


                        // GS v 0 in normal mode, then the row width in bytes and the row count,
                        // each low byte first. For example, 48 bytes by 300 rows gives 48, 0, 44,
                        // 1.
                        byte[] GS_v_0_header = new byte[8];
                        GS_v_0_header[0] = 29;
                        GS_v_0_header[1] = 118;
                        GS_v_0_header[2] = 48;
                        GS_v_0_header[3] = 48;
                        GS_v_0_header[4] = (byte)(readDots % 256);
                        GS_v_0_header[5] = (byte)(readDots / 256);
                        GS_v_0_header[6] = (byte)(height % 256);
                        GS_v_0_header[7] = (byte)(height / 256);
                        Send(GS_v_0_header, GS_v_0_header.Length);
                        // Only the filled rows are sent, not the padding of the last band.
                        Send(line, readDots * height);
                        // Alignment is reset to left so later printing is not affected.
                        Send("\u001Ba0");
                        image = null;
                        bmp = null;
                        ImgByte = null;
                    }

                    return 0;
                }
                return 2;
            }
            public async Task<int> PrintBitmapFile(string BitmapFileName, long Alignment, long widthSize)
            {
                // The default brightness of 5 gives a threshold of 127, the midpoint of the grey
                // range.
                return await PrintBitmapFileOptions(BitmapFileName, Alignment, widthSize, 5);
            }
            public async Task<int> PrintBitmapFile(string BitmapFileName, long Alignment, long widthSize, long brightness)
            {
                return await PrintBitmapFileOptions(BitmapFileName, Alignment, widthSize, brightness);
            }

        }
    }
}
