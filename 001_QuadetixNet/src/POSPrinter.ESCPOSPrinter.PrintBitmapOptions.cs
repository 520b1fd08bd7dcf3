/*
 * Loads an image file, turns it into a one-bit-per-dot raster and sends it to the printer as
 * ESC/POS commands through Send. The file comes from an ms-appx URI, the package install folder or
 * the Pictures library. It is decoded to BGRA pixels, reduced to grayscale with transparency
 * blended toward white, then thresholded so dark pixels become printed dots. Alignment is set with
 * ESC a before printing and set back to left afterwards. PrintMode 0 downloads the image with GS *
 * and prints it with GS /, PrintMode 1 sends a single GS v 0 raster, and the result is 0 on
 * success or 2 when the file cannot be located.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;

namespace Quadetix.Net
{
    public partial class POSPrinter
    {
        public partial class ESCPOSPrinter
        {
            #region USBPRint

            #region BitmapSupport

            private struct BITMAPFILEHEADER
            {
                public Byte[] Type; // should be "BM"
                public int dataSize;
                public Int16 reserved1, reserved2;
                public int OffBits; // offset of palette or start of data
            }


            /// <summary>
            /// Uses PrintMode 0 and StorageType 0, so the image is read from the install folder and
            /// printed as a downloaded bit image.
            /// </summary>
            public async Task<int> PrintBitmapOptions(String BitmapFileName, long Alignment)
            {
                return await PrintBitmapOptions(BitmapFileName, Alignment, 0, 0);
            }

            /// <summary>
            /// Same as the full overload with StorageType 0, so the file is looked up relative to
            /// the install folder.
            /// </summary>
            public async Task<int> PrintBitmapOptions(String BitmapFileName, long Alignment, long PrintMode)
            {
                return await PrintBitmapOptions(BitmapFileName, Alignment, PrintMode, 0);
            }

            /// <summary>
            /// Returns 2 if looking up the file throws or yields null. Exceptions raised after the
            /// file is found, while decoding or sending, are not caught here.
            /// </summary>
            public async Task<int> PrintBitmapOptions(String BitmapFileName, long Alignment, long PrintMode, long StorageType)
            {
                //
                //  PrintMode
                //
                //  0  =  Downloaded bit image (GS *)
                //  1  =  Raster bit image (GS v 0)
                //

                StorageFile BitmapFile = null;

                // An ms-appx URI is resolved as an application URI and StorageType is ignored.
                if (BitmapFileName.StartsWith("ms-appx:///"))
                {
                    try
                    {
                        BitmapFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
                    }
                    catch
                    {
                        return 2;
                    }
                }
                else
                {
                    try
                    {
                        switch (StorageType)
                        {
                            case 0:
                                //  main app folder
                                MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                                // The name is appended to the folder path exactly as given, with
                                // no separator inserted, and the folder is also stored in
                                // MyinstalledLocation.
                                BitmapFile = await StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                                break;
                            // The name is looked up from the root of the Pictures library.
                            case 1:
                                //  Pictures Library
                                BitmapFile = await Windows.Storage.KnownFolders.PicturesLibrary.GetFileAsync(BitmapFileName);
                                break;
                            // Any StorageType other than 0 or 1 behaves like 0.
                            default:
                                //  default to main app folder
                                MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                                BitmapFile = await StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                                break;
                        }
                    }
                    catch
                    {
                        return 2;
                    }
                }

                if (BitmapFile == null)
                {
                    return 2;
                }

                int BitmapImageWidthInPixels = 0;
                int BitmapImageHeightInPixels = 0;

                // Placeholder, replaced by the decoded pixel data before it is read.
                Byte[] BitmapData = new Byte[1];

                using (IRandomAccessStream fileStream = await BitmapFile.OpenAsync(Windows.Storage.FileAccessMode.Read))
                {
                    // BitmapScale is set to 0 here, so case 0 runs and the WriteableBitmap keeps
                    // the source image's pixel size.
                    int BitmapScale = 0;
                    Byte[] bitmapBytes = await GetBytesAsync(BitmapFile);
                    // Its PixelWidth and PixelHeight set the WriteableBitmap size, which in turn
                    // fixes the size the decoder scales to.
                    BitmapImage SourceBitmapImage = await ImageFromBytes(bitmapBytes);
                    WriteableBitmap bitmap = null;

                    switch (BitmapScale)
                    {
                        case 0:
                            bitmap = await PixelBufferToWriteableBitmap(bitmapBytes, SourceBitmapImage.PixelWidth, SourceBitmapImage.PixelHeight);
                            break;

                        case 1:
                            // Double width, bitmap.width must be *2
                            bitmap = await PixelBufferToWriteableBitmap(bitmapBytes, SourceBitmapImage.PixelWidth * 2, SourceBitmapImage.PixelHeight);
                            break;

                        case 2:
                            // Double height, bitmap.height must be *2
                            bitmap = await PixelBufferToWriteableBitmap(bitmapBytes, SourceBitmapImage.PixelWidth, SourceBitmapImage.PixelHeight * 2);
                            break;

                        case 3:
                            // Double width and height, bitmap.width and bitmap.height must be *2
                            bitmap = await PixelBufferToWriteableBitmap(bitmapBytes, SourceBitmapImage.PixelWidth * 2, SourceBitmapImage.PixelHeight * 2);
                            break;
                    }



                    // Decodes from the stream opened above. The transform scales to the
                    // WriteableBitmap's size, so the pixel data holds width*height*4 bytes in
                    // Bgra8 order with straight alpha, and EXIF orientation is ignored.
                    BitmapDecoder decoder = await BitmapDecoder.CreateAsync(fileStream);

                    BitmapTransform transform = new BitmapTransform();
                    transform.ScaledWidth = System.Convert.ToUInt32(bitmap.PixelWidth);
                    transform.ScaledHeight = System.Convert.ToUInt32(bitmap.PixelHeight);
                    BitmapImageWidthInPixels = (int)transform.ScaledWidth;
                    BitmapImageHeightInPixels = (int)transform.ScaledHeight;
                    PixelDataProvider pixels = await decoder.GetPixelDataAsync(
                       BitmapPixelFormat.Bgra8,
                       BitmapAlphaMode.Straight,
                       transform,
                       ExifOrientationMode.IgnoreExifOrientation, ColorManagementMode.DoNotColorManage);
                    BitmapData = pixels.DetachPixelData();

                    // Copies the decoded pixels into the WriteableBitmap's buffer; everything
                    // below reads BitmapData, not the bitmap.
                    using (Stream stream = bitmap.PixelBuffer.AsStream())
                    {
                        await stream.WriteAsync(BitmapData, 0, BitmapData.Length);
                    }

                    int width = BitmapImageWidthInPixels;
                    int newWidth = width;
                    int height = BitmapImageHeightInPixels;

                    int RowDataSize;

                    RowDataSize = width * 4;

                    // Pads each row to whole bytes and the height to whole 8-dot bands. For
                    // example, width 10 gives widthBytes 2, and height 20 gives bandCount 3.
                    int widthBytes = newWidth / 8;
                    if ((newWidth % 8) > 0)
                    {
                        widthBytes++;
                    }

                    int bandCount = height / 8;
                    if ((height % 8) > 0)
                    {
                        bandCount++;
                    }

                    int StartCount = System.Environment.TickCount;
                    Byte[] p_g = new Byte[width * height];

                    // Gray conversion
                    {
                        int x;
                        for (int iy = 0; iy < height; iy++)
                        {
                            x = 0;
                            // RowDataSize assumes Bgra8, 4 bytes per pixel in blue, green, red,
                            // alpha order. Transparent pixels are blended with white.
                            for (int ix = 0; ix < RowDataSize; ix += 4)
                            {
                                byte bb = BitmapData[(iy * RowDataSize) + ix];
                                byte gb = BitmapData[(iy * RowDataSize) + ix + 1];
                                byte rb = BitmapData[(iy * RowDataSize) + ix + 2];
                                // Luminance weights 0.299, 0.587 and 0.114 scaled by 1000, so the
                                // result stays within 0..255. For example, pure red 255 gives
                                // 76245/1000 = 76.
                                byte gray = (byte)((((bb * 114) + (gb * 587) + (rb * 299)) / 1000));
                                // Alpha 255 keeps the gray and alpha 0 gives white 255. For
                                // example, gray 76 with alpha 128 gives (9728 + 32385)/255 = 165.
                                gray = (byte)((gray * BitmapData[(iy * RowDataSize) + ix + 3] + 255 * (255 - BitmapData[(iy * RowDataSize) + ix + 3])) / 255);
                                p_g[(iy * width) + x++] = gray;
                            }
                        }
                    }


                    // Print Data Creation
                    int base_offset = 0;
                    int print_offset = 0;
                    // Sized for bandCount*8 rows, but only the first height rows are filled, so
                    // the padding rows remain zero.
                    Byte[] print_data = new Byte[widthBytes * bandCount * 8];

                    {
                        // Packs each row eight pixels per byte, leftmost pixel in the high bit,
                        // and sets a bit when gray is below 128. Bits past width stay 0.
                        for (int y = 0; y < height; y++)
                        {
                            for (int x = 0; x < widthBytes; x++)
                            {
                                byte data = 0;
                                byte bit = 128;
                                for (int l = 0; l < 8; l++)
                                {
                                    if (((x * 8) + l) < width)
                                    {
                                        if (p_g[(y * width) + (x * 8) + l] < 128)
                                        {
                                            data += bit;
                                        }
                                    }

                                    bit >>= 1;
                                }

                                print_data[print_offset++] = data;
                            }
                        }
                    }

                    StartCount = System.Environment.TickCount;

                    // Print Out
                    int pt = 0;
                    byte dbit = 0;

                    // ESC a takes an ASCII digit: '0' left, '1' center, '2' right. Any other
                    // Alignment sends nothing and leaves the printer's current setting.
                    switch (Alignment)
                    {
                        case 0:
                            // Left
                            Send(((char)27).ToString() + "a0");
                            break;

                        case 1:
                            // Center
                            Send(((char)27).ToString() + "a1");
                            break;

                        case 2:
                            // Right
                            Send(((char)27).ToString() + "a2");
                            break;
                    }

                    switch (PrintMode)
                    {
                        case 0:
                        {
                            // Room for the GS * command and its two size bytes ahead of the image
                            // bytes.
                            int Header_size = 4;

                            pt = 0;
                            // Picks the bit for column x inside its row byte, moving right one
                            // pixel per column and wrapping every 8 columns as x/8 advances.
                            byte tbit = 128;

                            // Print Data
                            Byte[] printdata = new Byte[widthBytes * bandCount * 8 + Header_size];

                            // Turns the row-major raster into column-major vertical bytes for GS
                            // *. Each column yields bandCount bytes with the top dot in the
                            // high bit. For example, width 10 gives widthBytes 2, so x runs 0..15 and
                            // columns 10..15 stay blank.
                            for (int x = 0; x < widthBytes * 8; x++)
                            {
                                // Restarts at the high bit for each column, so the top dot of
                                // every 8-dot group is its most significant bit.
                                dbit = 128;
                                for (int d = 0; d < (bandCount * 8); d++)
                                {
                                    // Reads row d, byte x/8. Rows from height up to
                                    // bandCount*8 stay in range because print_data is sized
                                    // for the padded height, and those rows hold only zero bytes.
                                    byte data = print_data[(d * widthBytes) + x / 8];
                                    // Only real pixels copy bits. For columns past the image
                                    // width, the whole output byte is set to zero.
                                    if ((x < width) && (d < height))
                                    {
                                        if ((data & tbit) > 0)
                                        {
                                            printdata[pt + Header_size] |= dbit;
                                        }
                                    }
                                    else if (x >= newWidth)
                                    {
                                        printdata[pt + Header_size] = 0;
                                    }

                                    dbit >>= 1;
                                    if (dbit == 0)
                                    {
                                        dbit = 128;
                                        pt++;
                                    }
                                }

                                tbit >>= 1;
                                if (tbit == 0)
                                {
                                    tbit = 128;
                                    base_offset++;
                                }
                            }

                            // Print Command
                            printdata[0] = (byte)(((char)29));
                            // GS * x y defines an image x*8 dots wide and y*8 dots tall from x*y*8
                            // column-ordered bytes, which matches how printdata was sized.
                            printdata[1] = (byte)(((char)42));
                            // GS * takes the size as single bytes, so widthBytes or bandCount
                            // above 255 is truncated.
                            printdata[2] = ((byte)widthBytes);
                            printdata[3] = ((byte)bandCount);
                            // This only downloads the image into the printer; nothing prints until
                            // GS / below.
                            Send(printdata, printdata.Length);


                            // Alignment is sent again just before the print command.
                            switch (Alignment)
                            {
                                case 0:
                                    // Left
                                    Send(((char)27).ToString() + "a0");
                                    break;

                                case 1:
                                    // Center
                                    Send(((char)27).ToString() + "a1");
                                    break;

                                case 2:
                                    // Right
                                    Send(((char)27).ToString() + "a2");
                                    break;
                            }

                            // GS / with '0' (48) prints the downloaded image in normal mode.
                            Send(((char)29).ToString() + "/0");
                            break;
                        }
                        case 1:
                        {
                            // GS v 0 header: bytes 29, 118, 48, then mode 48 for normal size,
                            // followed by the four size bytes.
                            Byte[] printdata = new Byte[8];

                            // print command
                            printdata[0] = 29;
                            printdata[1] = 118;
                            printdata[2] = 48;
                            printdata[3] = 48;
                            // Width in bytes and height in dots are sent low byte first. For
                            // example, widthBytes 72 gives 72,0 and height 300 gives 44,1.
                            printdata[4] = (byte)(widthBytes % 256);
                            printdata[5] = (byte)(widthBytes / 256);
                            printdata[6] = (byte)(height % 256);
                            printdata[7] = (byte)(height / 256);
                            Send(printdata, printdata.Length);

                            // print data
                            Send(print_data, widthBytes * height);
                            break;
                        }
                    }

                    // Left align
                    Send(((char)27).ToString() + "a0");
                }

                // Results of Send are not checked, so 0 only means the file was found and all
                // commands were issued.
                return 0;
            }




            #endregion BitmapSupport

            #endregion USBPRint
        }
    }
}
