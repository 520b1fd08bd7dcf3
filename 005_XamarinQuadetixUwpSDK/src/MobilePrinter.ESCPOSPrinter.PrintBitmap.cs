/*
 * Prints an image file on an ESC/POS printer as a one-bit image. The public entry points hand off
 * to PrintBitmapFileOptions. That method finds the file in the app package, the install folder or
 * the Pictures library, and decodes it to BGRA pixels. It then turns each pixel to grayscale and
 * thresholds it into a packed, row-major, one-bit-per-dot buffer. PrintMode picks how that buffer
 * is sent: transposed into column bytes as a downloaded bit image plus its print command, or
 * unchanged behind a raster header. Alignment is set before the image and reset to left
 * afterwards, and every byte goes out through Send.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Devices.PointOfService;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Returns whatever status code PrintBitmapFileOptions produces, 0 after sending or 2
            /// when the file cannot be located, with no extra handling.
            /// </summary>
            public async Task<int> PrintBitmap(string BitmapFileName, int StorageType, int Alignment, int widthSize, int brightness)
            {
                return await PrintBitmapFileOptions(BitmapFileName, Alignment, widthSize, brightness);
            }

            /// <summary>
            /// Hands off to PrintBitmapOptions with both trailing options set to 0 and returns its
            /// result unchanged.
            /// </summary>
            public async Task<int> TestPrintBitmap(string BitmapFileName, int Alignment)
            {
                return await PrintBitmapOptions(BitmapFileName, Alignment, 0, 0);
            }

            /// <summary>
            /// Returns 2 only when the file cannot be located; errors from opening or decoding an
            /// existing file are not caught here and fault the returned task.
            /// </summary>
            private async Task<int> PrintBitmapFileOptions(string BitmapFileName, int StorageType, int Alignment, int PrintMode)
            {
                StorageFile TempFile = null;
                // Package URIs are resolved through the app package, and both an exception and a
                // null result count as failure.
                if (BitmapFileName.StartsWith("ms-appx:///"))
                {
                    try
                    {
                        TempFile = await StorageFile.GetFileFromApplicationUriAsync(
                            new Uri(BitmapFileName)
                        );
                    }
                    catch
                    {
                        return (2);//failure
                    }
                    if (TempFile == null) return (2);//failure
                }
                else
                {
                    try
                    {
                        // StorageType 1 reads by name from the Pictures library; 0 and every other
                        // value read from the install folder.
                        switch (StorageType)
                        {
                            case 0:
                                MyinstalledLocation = Package.Current.InstalledLocation;
                                // The install path and the file name are joined without a
                                // separator, so BitmapFileName must start with one.
                                TempFile = await StorageFile.GetFileFromPathAsync(
                                    MyinstalledLocation.Path + BitmapFileName
                                );
                                break;
                            case 1:
                                TempFile = await KnownFolders.PicturesLibrary.GetFileAsync(
                                    BitmapFileName
                                );
                                break;
                            default:
                                MyinstalledLocation = Package.Current.InstalledLocation;
                                TempFile = await StorageFile.GetFileFromPathAsync(
                                    MyinstalledLocation.Path + BitmapFileName
                                );
                                break;
                        }
                    }
                    catch
                    {
                        return (2);//failure
                    }
                }

                int remainder;
                int divider;
                int width = 0;
                int height = 0;
                byte[] sourcedata = { 0 };

                if (TempFile == null) return (2);//failure

                // This stream is what BitmapDecoder decodes below, and it is disposed when the
                // block ends.
                using (IRandomAccessStream bitmapStream = await TempFile.OpenAsync(
                    FileAccessMode.Read
                ))
                {
                    int widthSize = 0;

                    byte[] bitmapbytes;
                    WriteableBitmap sourcebitmap = null;

                    // The file is read a second time as raw bytes; ImageFromBytes uses them only
                    // to get the pixel size that drives the switch below.
                    bitmapbytes = await ESCPOSPrinter.GetBytesAsync(
                        TempFile
                    );

                    BitmapImage sourceimage = null;
                    sourceimage = await ESCPOSPrinter.ImageFromBytes(
                        bitmapbytes
                    );

                    // The local widthSize set above selects the case; cases 1 to 3 double the
                    // width, the height, or both, when sizing the target bitmap.
                    switch (widthSize)
                    {
                        case 0:
                            sourcebitmap = await PixelBufferToWriteableBitmap(
                                bitmapbytes,
                                sourceimage.PixelWidth,
                                sourceimage.PixelHeight
                            );
                            break;
                        case 1:
                            sourcebitmap = await PixelBufferToWriteableBitmap(
                                bitmapbytes,
                                sourceimage.PixelWidth * 2,
                                sourceimage.PixelHeight
                            );
                            break;
                        case 2:
                            sourcebitmap = await PixelBufferToWriteableBitmap(
                                bitmapbytes,
                                sourceimage.PixelWidth,
                                sourceimage.PixelHeight * 2
                            );
                            break;
                        case 3:
                            sourcebitmap = await PixelBufferToWriteableBitmap(
                                bitmapbytes,
                                sourceimage.PixelWidth * 2,
                                sourceimage.PixelHeight * 2
                            );
                            break;
                        default:
                            break;
                    }

                    // Decodes at sourcebitmap's size into straight-alpha BGRA8, ignoring EXIF
                    // rotation and color profiles, so the byte layout below is fixed.
                    BitmapDecoder bitmapdecoder = await BitmapDecoder.CreateAsync(
                        bitmapStream
                    );
                    BitmapTransform transform = new BitmapTransform();
                    transform.ScaledWidth = Convert.ToUInt32(
                        sourcebitmap.PixelWidth
                    );
                    transform.ScaledHeight = Convert.ToUInt32(
                        sourcebitmap.PixelHeight
                    );
                    width = (int)transform.ScaledWidth;
                    height = (int)transform.ScaledHeight;

                    PixelDataProvider pixelData = await bitmapdecoder.GetPixelDataAsync(
                        BitmapPixelFormat.Bgra8,
                        BitmapAlphaMode.Straight,
                        transform,
                        ExifOrientationMode.IgnoreExifOrientation,
                        ColorManagementMode.DoNotColorManage
                    );
                    // Holds width*height*4 bytes, rows back to back, each pixel in B, G, R, A
                    // order, which the stride of width*4 relies on.
                    sourcedata = pixelData.DetachPixelData();

                    // Copies the decoded pixels into the writeable bitmap's own buffer.
                    using (Stream stream = sourcebitmap.PixelBuffer.AsStream())
                    {
                        await stream.WriteAsync(
                            sourcedata,
                            0,
                            sourcedata.Length
                        );
                    }

                    // divider is the number of bytes per packed row, rounded up: a width of 203
                    // gives 25 remainder 3, so 26 bytes.
                    int stride = width * 4;
                    divider = width / 8;
                    remainder = width % 8;
                    if (remainder > 0)
                    {
                        divider = divider + 1;
                    }
                    // dots is the height in bands of 8 rows, rounded up: a height of 100 gives 12
                    // remainder 4, so 13.
                    int dots;
                    dots = height / 8;
                    remainder = height % 8;
                    if (remainder > 0)
                    {
                        dots = dots + 1;
                    }

                    int tickCount3 = Environment.TickCount;
                    byte[] rgbdata = new byte[width * height];
                    byte r, g, b, rgbpacket;
                    int offset1, offset2, remainder2;
                    int x, i;
                    // Grayscale uses luma weights 0.299, 0.587 and 0.114 scaled by 1000, and alpha
                    // is ignored; pure red 255 gives 255*299/1000 = 76.
                    for (i = 0; i < height; i++)
                    {
                        x = 0;
                        for (offset1 = 0; offset1 < stride; offset1 += 4)
                        {
                            offset2 = i * stride + offset1;
                            b = sourcedata[offset2];
                            g = sourcedata[offset2 + 1];
                            r = sourcedata[offset2 + 2];
                            //In PixelFormat.Format32bppRgba, the RGBX is stored in memory with the form BGRX
                            rgbpacket = (byte)((b * 114 + g * 587 + r * 299) / 1000);
                            rgbdata[i * width + x++] = rgbpacket;
                        }
                    }

                    int result;
                    int offset = 0;
                    // Sized for dots*8 rows, which is at least height, so rows past the image stay
                    // zero and serve as padding for the band transpose.
                    byte[] data = new byte[divider * dots * 8];
                    byte mask = 128; // 0b10000000

                    // Each row packs 8 pixels per byte, leftmost pixel in the top bit, and a pixel
                    // darker than 128 sets its bit to print a dot; bits past the width stay 0. If
                    // only the first 3 pixels are dark, the byte is 0xE0.
                    for (i = 0; i < height; i++)
                    {
                        for (offset1 = 0; offset1 < divider; offset1++)
                        {
                            result = 0;
                            remainder2 = 128;//0b10000000
                            for (offset2 = 0; offset2 < 8; offset2++){
                                if (((offset1 * 8) + offset2) < width){
                                    //Convert to mono bitmap data.
                                    //Threshold 128.
                                    if (rgbdata[i * width + (offset1 * 8) + offset2] < 128){
                                        result = result | remainder2;
                                    }   
                                }
                                remainder2 >>= 1;
                            }
                            data[offset++] = (byte)result;
                        }
                    }

                    int tickCount4 = Environment.TickCount;
 
                    // Sends ESC a with ASCII '0', '1' or '2' for left, center or right; any other
                    // value leaves the printer's current alignment.
                    switch ((int)Alignment)
                    {
                        case 0:
                            Send("\u001Ba0");
                            break;
                        case 1:
                            Send("\u001Ba1");
                            break;
                        case 2:
                            Send("\u001Ba2");
                            break;
                        default:
                            break;
                    }

                    // Mode 0 uses the downloaded bit image commands; mode 1 uses the raster image
                    // command; other values send no image.
                    switch ((int)PrintMode)
                    {
                        case 0:
                            offset = 0;
                            int colBoundary = 4;

                            mask = 128; // 0b10000000
                            offset = 0;

                            int x1, y, shift;
                            // The first 4 bytes are the command header; after that come dots bytes
                            // per column, top to bottom, for divider*8 columns.
                            byte[] data1 = new byte[divider * dots * 8 + colBoundary];
                            for (x1 = 0; x1 < divider * 8; x1++)
                            {
                                shift = 128; // 0b10000000
                                for (y = 0; y < dots * 8; y++)
                                {
                                    // Reads the packed byte holding pixel (x1, y); rows at or past
                                    // height come from the zero padding, so the index stays inside
                                    // data.
                                    r = data[y * divider + x1 / 8];

                                    if (x1 < width && y < height)
                                    {
                                        if ((r & mask) > 0)
                                        {
                                            data1[offset + 4] |= (byte)shift;
                                        }
                                    }
                                    else if (x1 >= width)
                                    {
                                        data1[offset + 4] = 0;
                                    }

                                    // Each byte gathers 8 vertical dots, top dot in the high bit,
                                    // then offset moves to the next byte in the column.
                                    shift >>= 1;
                                    if (shift == 0)
                                    {
                                        shift = 128;
                                        offset++; // increment offset; go to the next byte
                                    }
                                }
                                // mask follows x1 % 8, picking this column's bit within the packed
                                // row byte, and wraps back to the top bit every 8 columns.
                                mask >>= 1;
                                if (mask == 0)
                                {
                                    mask = 128; // go back left most bit
                                    y++;
                                }
                            }
                            // GS * header: x = divider in units of 8 dots, y = dots in units of 8
                            // dots; both are cast to byte, so values over 255 wrap.
                            data1[0] = (byte)0x1D;
                            data1[1] = 0x2A;
                            data1[2] = (byte)divider;
                            data1[3] = (byte)dots;

                            Send(data1, data1.Length);

                            // Alignment is sent again so that it applies when the stored image is
                            // printed.
                            switch ((int)Alignment)
                            {
                                case 0:
                                    Send("\u001Ba0");
                                    break;
                                case 1:
                                    Send("\u001Ba1");
                                    break;
                                case 2:
                                    Send("\u001Ba2");
                                    break;
                                default:
                                    break;
                            }
                            // GS / '0' prints the downloaded image in normal mode.
                            Send("\x1D/0");
                            break;
                        case 1:
                            // GS v 0 with m '0' (normal mode), then width in bytes and height in
                            // dots, each low byte first: divider 26 and height 100 give 1A 00 64
                            // 00.
                            byte[] EPPARAM = new byte[8];
                            EPPARAM[0] = 0x1D;
                            EPPARAM[1] = 0x76;
                            EPPARAM[2] = 0x30;
                            EPPARAM[3] = 0x30;
                            EPPARAM[4] = (byte)((int)divider % 256);
                            EPPARAM[5] = (byte)((int)divider / 256);
                            EPPARAM[6] = (byte)((int)height % 256);
                            EPPARAM[7] = (byte)((int)height / 256);
                            Send(EPPARAM, EPPARAM.Length);
                            // The raster data is the row-major buffer as is; only the first
                            // divider*height bytes are sent, so the padding rows are left out.
                            Send(data, (int)divider * (int)height);
                            break;
                        default:
                            break;
                    }

                    // Alignment is reset to left so that later output does not inherit the image's
                    // alignment.
                    Send("\u001Ba0");

                    sourcebitmap = null;
                    sourceimage = null;
                    bitmapbytes = null;
                }

                // Reached after the commands have been handed to Send; nothing here checks whether
                // the printer accepted them.
                return (0);//success
            }
        }
    }
}
