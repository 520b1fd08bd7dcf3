/*
 * Prints an image file on an ESC/POS receipt printer as a one-bit raster image. PrintBitmapAsync
 * finds the file in the app package and works out a target size from a size code or a dot width.
 * It decodes the file to BGRA pixels at that size and turns each pixel into a luminance value. The
 * ditherType field then picks how gray becomes black or white dots: a plain threshold, error
 * diffusion or an ordered matrix, with brightness shifting the threshold or the gray levels. The
 * dots are packed most-significant-bit first into whole-byte rows and sent through Send, preceded
 * by an alignment command and a GS v 0 header, and left alignment is restored afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class POSPrinter
    {
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Returns 2 when the file cannot be located or opened and 0 once the image is sent.
            /// widthSize 0–3 is a scale code and any other value is a target width in dots.
            /// Alignment 0, 1 or 2 selects left, centre or right. brightness is range-checked as
            /// 0–10 in dither mode 0, and 5 is neutral in every mode.
            /// </summary>
            public async Task<int> PrintBitmapAsync(string BitmapFileName, int widthSize, int Alignment, int brightness)
            {
                int threshold = 0;
                // A default of 5 is the neutral step, which leaves errvalue at 0.
                int err = 5;
                // 42 is the sum of the twelve diffusion weights used in mode 1 (8 + 4 on the
                // current row, 20 on the next, 10 on the one after), so the whole quantisation
                // error is spread out, apart from integer truncation.
                int divisor = 42;
                int errvalue = 0;
                // Byte position in output for modes 1–5. It advances at every 8-pixel boundary and
                // again at each row end, so every row takes exactly bytesPerRow bytes.
                int outIndex = 0;

                StorageFile BitmapFile;

                // Package URIs are resolved directly. Any other name is treated as a path inside
                // the installed app folder.
                if (BitmapFileName.StartsWith("ms-appx:///"))
                {
                    try
                    {
                        BitmapFile = await StorageFile.GetFileFromApplicationUriAsync(
                            new System.Uri(BitmapFileName)
                        );
                    }
                    catch (FileNotFoundException)
                    {
                        // Only a missing file is turned into code 2 here. Any other exception from
                        // the URI lookup propagates to the caller.
                        return 2;
                    }

                    if (BitmapFile == null)
                    {
                        return 2;
                    }
                }
                else
                {
                    try
                    {
                        // Stores the install folder on the instance as a side effect of each
                        // relative-path call.
                        this.MyinstalledLocation = Windows.ApplicationModel.Package.Current
                                                              .InstalledLocation;

                        // The name is appended to the folder path with no separator added, so it
                        // has to begin with one, for example "\Assets\logo.png".
                        BitmapFile = await StorageFile.GetFileFromPathAsync(
                            MyinstalledLocation.Path + BitmapFileName
                        );
                    }
                    catch (Exception)
                    {
                        // Any failure resolving a relative path, including an invalid path,
                        // becomes code 2.
                        return 2;
                    }
                }

                // ditherType selects the mode: 0 is a fixed threshold, 1 is error diffusion and
                // 2–5 are ordered dithering. Any other value matches no branch below, so an
                // all-white raster of the right size is sent.
                int dither = ditherType;

                if (dither == 0)
                {
                    if (brightness >= 0 && brightness < 11)
                    {
                        // brightness 5 gives 127, 0 gives 177 and 10 gives 77. A higher threshold
                        // marks more pixels as dark.
                        threshold = 77 + (10 - brightness) * 10;
                    }
                }
                else
                {
                    // The dithering modes use a fixed midpoint and express brightness as an offset
                    // added to every colour channel instead.
                    threshold = 127;

                    // err is 10 − brightness, so errvalue works out to (brightness − 5) × 10. For
                    // example, brightness 8 adds +30 to each channel (lighter) and brightness 2
                    // adds −30 (darker).
                    err = 10 - brightness;

                    if (err != 5)
                    {
                        if (err > 5)
                        {
                            errvalue = (5 - err) * 10;
                        }
                        else
                        {
                            errvalue = (5 - err) * 10;
                        }
                    }
                }

                if (BitmapFile == null)
                {
                    return 2;
                }

                // This stream feeds the BitmapDecoder below. The file is also read separately into
                // a byte array for size discovery.
                using (IRandomAccessStream stream = await BitmapFile.OpenAsync(
                    FileAccessMode.Read
                ))
                {
                    WriteableBitmap resizedBitmap = null;
                    WriteableBitmap scaledBitmap;
                    int size = widthSize;
                    // Same formula as threshold but with no range check. Only mode 0 reads it, so
                    // brightness 12 would give 57.
                    int grayThreshold = 77 + (10 - brightness) * 10;

                    // The whole file is loaded into memory to get the image's pixel dimensions and
                    // to build the bitmap that defines the target size.
                    byte[] source = await GetBytesAsync(BitmapFile);
                    BitmapImage image = await ImageFromBytes(source);

                    // Codes 1–3 double the width, the height or both, stretching the image. The
                    // default case scales proportionally to a target width.
                    switch (size)
                    {
                        case 0:
                            resizedBitmap = await PixelBufferToWriteableBitmap(
                                source,
                                image.PixelWidth,
                                image.PixelHeight
                            );
                            break;

                        case 1:
                            resizedBitmap = await PixelBufferToWriteableBitmap(
                                source,
                                image.PixelWidth * 2,
                                image.PixelHeight
                            );
                            break;

                        case 2:
                            resizedBitmap = await PixelBufferToWriteableBitmap(
                                source,
                                image.PixelWidth,
                                image.PixelHeight * 2
                            );
                            break;

                        case 3:
                            resizedBitmap = await PixelBufferToWriteableBitmap(
                                source,
                                image.PixelWidth * 2,
                                image.PixelHeight * 2
                            );
                            break;

                        default:
                            scaledBitmap = await PixelBufferToWriteableBitmap(
                                source,
                                image.PixelWidth,
                                image.PixelHeight
                            );

                            // The scale is truncated to a whole percent. For an 800×600 image and
                            // widthSize 384, percent = 48, giving 384×288. A widthSize of 390 also
                            // yields 48%, so also 384×288.
                            int percent = size * 100 / image.PixelWidth;
                            uint newWidth = (uint)((uint)percent * image.PixelWidth / 100);
                            uint newHeight = (uint)((uint)percent * image.PixelHeight / 100);

                            resizedBitmap = await ResizeWritableBitmap(
                                scaledBitmap,
                                newWidth,
                                newHeight
                            );
                            break;
                    }

                    // The decoder reads the original file. The transform below rescales it to
                    // resizedBitmap's dimensions, so those dimensions decide the printed size.
                    BitmapDecoder decoder = await BitmapDecoder.CreateAsync(stream);

                    BitmapTransform transform = new BitmapTransform();
                    transform.ScaledWidth = Convert.ToUInt32(resizedBitmap.PixelWidth);
                    transform.ScaledHeight = Convert.ToUInt32(resizedBitmap.PixelHeight);

                    int scaledWidth = (int)transform.ScaledWidth;
                    int scaledHeight = (int)transform.ScaledHeight;

                    // Bgra8 gives 4 bytes per pixel in blue, green, red, alpha order. Alpha is
                    // never read afterwards, and EXIF rotation and colour profiles are not
                    // applied.
                    PixelDataProvider pixelData = await decoder.GetPixelDataAsync(
                        BitmapPixelFormat.Bgra8,
                        BitmapAlphaMode.Straight,
                        transform,
                        ExifOrientationMode.IgnoreExifOrientation,
                        ColorManagementMode.DoNotColorManage
                    );

                    byte[] pixels = pixelData.DetachPixelData();

                    using (Stream pixelStream = resizedBitmap.PixelBuffer.AsStream())
                    {
                        await pixelStream.WriteAsync(pixels, 0, pixels.Length);
                    }

                    // Stride of the decoded BGRA buffer: 4 bytes per pixel with no padding.
                    int maxBytesPerRow = scaledWidth * 4;

                    // Rounds up to whole bytes. A width of 385 dots needs 49 bytes, of which only
                    // the high bit of the last byte is image data.
                    int bytesPerRow = scaledWidth / 8;

                    if ((scaledWidth % 8) > 0)
                    {
                        bytesPerRow++;
                    }

                    // Rounds the height up to a multiple of 8 only to size output. A height of 290
                    // gives 37, so output holds 37 × 48 × 8 = 14208 bytes for a 384-wide image,
                    // while 48 × 290 = 13920 are sent.
                    int bytesPerCol = scaledHeight / 8;

                    if ((scaledHeight % 8) > 0)
                    {
                        bytesPerCol++;
                    }

                    var out2 = new byte[scaledWidth * scaledHeight];
                    // A new array starts all zero and bits are only ever ORed in, so any dot not
                    // explicitly set prints white.
                    byte[] output = new byte[bytesPerCol * bytesPerRow * 8];
                    // The leftmost pixel of each group of 8 maps to the most significant bit,
                    // matching the printer's raster bit order.
                    byte[] bitMask = new byte[] { 128, 64, 32, 16, 8, 4, 2, 1 };

                    dither = ditherType;

                    switch (dither)
                    {
                        case 0:
                        {
                            for (int row = 0; row < scaledHeight; row++)
                            {
                                int col = 0;
                                for (int k = 0; k < maxBytesPerRow; k += 4)
                                {
                                    int blue = pixels[row * maxBytesPerRow + k];
                                    int green = pixels[row * maxBytesPerRow + k + 1];
                                    int red = pixels[row * maxBytesPerRow + k + 2];
                                    // Integer luminance with weights 0.114 blue, 0.587 green and
                                    // 0.299 red. Pure white gives 255 and pure black gives 0.
                                    out2[row * scaledWidth + col++] =
                                        (byte)((blue * 114 + green * 587 + red * 299) / 1000);
                                }
                            }

                            int byteIndex = 0;
                            for (int row = 0; row < scaledHeight; row++)
                            {
                                for (int k = 0; k < bytesPerRow; k++)
                                {
                                    byte value = 0;
                                    byte mask = 128;
                                    for (int bit = 0; bit < 8; bit++)
                                    {
                                        // Pixels past scaledWidth in the last byte of a row are
                                        // left clear.
                                        if (k * 8 + bit < scaledWidth &&
                                            out2[row * scaledWidth + k * 8 + bit] < grayThreshold)
                                        {
                                            // A pixel darker than grayThreshold becomes a printed
                                            // dot.
                                            value |= mask;
                                        }
                                        mask >>= 1;
                                    }
                                    output[byteIndex++] = value;
                                }
                            }
                            break;
                        }

                        case 1:
                        {
                            byte[] gray = new byte[scaledWidth * scaledHeight];
                            // Four spare rows and columns let the error be pushed two pixels right
                            // and two rows down without bounds checks. Only the leftward offsets
                            // need guarding.
                            byte[,] buffer = new byte[scaledHeight + 4, scaledWidth + 4];

                            for (int row = 0; row < scaledHeight; row++)
                            {
                                int col = 0;
                                for (int k = 0; k < maxBytesPerRow; k += 4)
                                {
                                    // The brightness offset is added to each channel and clamped
                                    // to 0–255 before the luminance is taken.
                                    int blue = Math.Min(255, Math.Max(0, pixels[row * maxBytesPerRow + k] + errvalue));
                                    int green = Math.Min(255, Math.Max(0, pixels[row * maxBytesPerRow + k + 1] + errvalue));
                                    int red = Math.Min(255, Math.Max(0, pixels[row * maxBytesPerRow + k + 2] + errvalue));
                                    gray[row * scaledWidth + col++] =
                                        (byte)((blue * 114 + green * 587 + red * 299) / 1000);
                                }
                            }

                            for (int row = 0; row < scaledHeight; row++)
                            {
                                for (int col = 0; col < scaledWidth; col++)
                                {
                                    buffer[row, col] = gray[row * scaledWidth + col];
                                }
                            }

                            // Weights for the row below and the row after, centred on the current
                            // column. Together with 8 and 4 on the current row they sum to the
                            // divisor of 42.
                            long[] nextRowWeights = new long[] { 2, 4, 8, 4, 2 };
                            long[] secondRowWeights = new long[] { 1, 2, 4, 2, 1 };

                            for (int y = 0; y < scaledHeight; y++)
                            {
                                for (int x = 0; x < scaledWidth; x++)
                                {
                                    byte pixel = buffer[y, x];
                                    long error;

                                    // Pixels above the threshold become white (255) and the rest
                                    // black (0). The difference from the chosen level is the error
                                    // to spread.
                                    if (pixel > threshold)
                                    {
                                        gray[y * scaledWidth + x] = 255;
                                        // For a white result the error is zero or negative. A
                                        // pixel of 200 leaves −55, which darkens its neighbours.
                                        error = pixel - 255;
                                    }
                                    else
                                    {
                                        gray[y * scaledWidth + x] = 0;
                                        error = pixel;
                                    }

                                    // Each share is truncated toward zero and the neighbour is
                                    // clamped to a byte. For an error of −55, the right neighbour
                                    // gets −55 × 8 / 42 = −10.
                                    buffer[y, x + 1] = (byte)Math.Min(255, Math.Max(0,
                                        (int)(buffer[y, x + 1] + error * 8 / divisor)));
                                    buffer[y, x + 2] = (byte)Math.Min(255, Math.Max(0,
                                        (int)(buffer[y, x + 2] + error * 4 / divisor)));

                                    for (int offset = -2; offset < 3; offset++)
                                    {
                                        // Skips columns left of the image edge. Columns past the
                                        // right edge land in the padding and are never read back
                                        // into gray.
                                        if (x + offset >= 0)
                                        {
                                            buffer[y + 1, x + offset] = (byte)Math.Min(255, Math.Max(0,
                                                (int)(buffer[y + 1, x + offset] + error * nextRowWeights[offset + 2] / divisor)));
                                        }
                                    }

                                    for (int offset = -2; offset < 3; offset++)
                                    {
                                        if (x + offset >= 0)
                                        {
                                            buffer[y + 2, x + offset] = (byte)Math.Min(255, Math.Max(0,
                                                (int)(buffer[y + 2, x + offset] + error * secondRowWeights[offset + 2] / divisor)));
                                        }
                                    }
                                }
                            }

                            for (int y = 0; y < scaledHeight; y++)
                            {
                                for (int x = 0; x < scaledWidth; x++)
                                {
                                    // Moves to the next output byte each time x reaches a multiple
                                    // of 8. For a width of 20, bytes 0, 1 and 2 hold x 0–7, 8–15
                                    // and 16–19.
                                    if (x != 0 && x % 8 == 0)
                                    {
                                        outIndex++;
                                    }

                                    // gray is 0 or 255 here, so with the threshold at 127 exactly
                                    // the black pixels set a bit.
                                    if (threshold >= gray[y * scaledWidth + x])
                                    {
                                        output[outIndex] |= bitMask[x % 8];
                                    }
                                }
                                // Closes the row's last, possibly partial byte so the next row
                                // starts on a fresh byte.
                                outIndex++;
                            }
                            break;
                        }

                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        {
                            byte[] gray = new byte[scaledWidth * scaledHeight];
                            byte[,] grid = new byte[scaledHeight, scaledWidth];

                            for (int row = 0; row < scaledHeight; row++)
                            {
                                int col = 0;
                                for (int k = 0; k < maxBytesPerRow; k += 4)
                                {
                                    int blue = Math.Min(255, Math.Max(0, pixels[row * maxBytesPerRow + k] + errvalue));
                                    int green = Math.Min(255, Math.Max(0, pixels[row * maxBytesPerRow + k + 1] + errvalue));
                                    int red = Math.Min(255, Math.Max(0, pixels[row * maxBytesPerRow + k + 2] + errvalue));
                                    gray[row * scaledWidth + col++] =
                                        (byte)((blue * 114 + green * 587 + red * 299) / 1000);
                                }
                            }

                            for (int row = 0; row < scaledHeight; row++)
                            {
                                for (int col = 0; col < scaledWidth; col++)
                                {
                                    grid[row, col] = gray[row * scaledWidth + col];
                                }
                            }

                            // Output is two levels only, so level is 0 for every gray below 255
                            // and 1 for pure white.
                            int[] levels = new int[] { 0, 255 };
                            int[,] matrix;

                            // Modes 2, 3 and 4 use 2×2, 4×4 and 8×8 threshold matrices. Mode 5
                            // falls to the 12×12 one.
                            switch (dither)
                            {
                                case 2:
                                    matrix = new int[,]
                                    {
                                        { 0, 2 },
                                        { 3, 1 }
                                    };
                                    break;

                                case 3:
                                    matrix = new int[,]
                                    {
                                        { 0, 8, 2, 10 },
                                        { 12, 4, 14, 6 },
                                        { 3, 11, 1, 9 },
                                        { 15, 7, 13, 5 }
                                    };
                                    break;

                                case 4:
                                    matrix = new int[,]
                                    {
                                        { 0, 48, 12, 60, 3, 51, 15, 63 },
                                        { 32, 16, 44, 28, 35, 19, 47, 31 },
                                        { 8, 56, 4, 52, 11, 59, 7, 55 },
                                        { 40, 24, 36, 20, 43, 27, 39, 23 },
                                        { 2, 50, 14, 62, 1, 49, 13, 61 },
                                        { 34, 18, 46, 30, 33, 17, 45, 29 },
                                        { 10, 58, 6, 54, 9, 57, 5, 53 },
                                        { 42, 26, 38, 22, 41, 25, 37, 21 }
                                    };
                                    break;

                                default:
                                    matrix = new int[,]
                                    {
                                        { 74, 122, 58, 70, 118, 54, 73, 121, 57, 69, 117, 53 },
                                        { 138, 10, 106, 134, 6, 102, 137, 9, 105, 133, 5, 101 },
                                        { 26, 90, 42, 22, 86, 38, 25, 89, 41, 21, 85, 37 },
                                        { 66, 114, 50, 78, 126, 62, 65, 113, 49, 77, 125, 61 },
                                        { 130, 2, 98, 142, 14, 110, 129, 1, 97, 141, 13, 109 },
                                        { 18, 82, 34, 30, 94, 46, 17, 81, 33, 29, 93, 45 },
                                        { 72, 120, 56, 68, 116, 52, 75, 123, 59, 71, 119, 55 },
                                        { 136, 8, 104, 132, 4, 100, 139, 11, 107, 135, 7, 103 },
                                        { 24, 88, 40, 20, 84, 36, 27, 91, 43, 23, 87, 39 },
                                        { 64, 112, 48, 76, 124, 60, 67, 115, 51, 79, 127, 63 },
                                        { 128, 0, 96, 140, 12, 108, 131, 3, 99, 143, 15, 111 },
                                        { 16, 80, 32, 28, 92, 44, 19, 83, 35, 31, 95, 47 }
                                    };
                                    break;
                            }

                            int matrixSize = matrix.GetLength(0);
                            int levelCount = matrixSize * matrixSize;

                            for (int y = 0; y < scaledHeight; y++)
                            {
                                for (int x = 0; x < scaledWidth; x++)
                                {
                                    // Maps gray onto the matrix range. With the 4×4 matrix, gray
                                    // 100 gives 1600 / 255 = 6, so the cells holding 0–5 (6 of 16)
                                    // turn white and the other 10 print. Gray 255 gives 16, which
                                    // makes level 1 and remainder 0, so the pixel is white
                                    // everywhere.
                                    int scaled = grid[y, x] * levelCount / 255;
                                    int remainder = scaled % levelCount;
                                    int level = scaled / levelCount;
                                    int result;

                                    // The matrix repeats across the image by taking row and column
                                    // modulo its size.
                                    if (matrix[y % matrixSize, x % matrixSize] < remainder)
                                    {
                                        result = levels[1 + level];
                                    }
                                    else
                                    {
                                        result = levels[level];
                                    }

                                    gray[y * scaledWidth + x] = (byte)result;
                                }
                            }

                            for (int y = 0; y < scaledHeight; y++)
                            {
                                for (int x = 0; x < scaledWidth; x++)
                                {
                                    if (x != 0 && x % 8 == 0)
                                    {
                                        outIndex++;
                                    }

                                    // Only black results set a bit. The packing follows the same
                                    // byte-boundary rule as mode 1.
                                    if (gray[y * scaledWidth + x] == 0)
                                    {
                                        output[outIndex] |= bitMask[x % 8];
                                    }
                                }
                                outIndex++;
                            }
                            break;
                        }
                    }

                    // Sends ESC a with the characters '0', '1' or '2' for left, centre or right.
                    // Any other Alignment sends nothing and keeps whatever alignment the printer
                    // already has.
                    switch (Alignment)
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
                    }

                    // GS v 0 with mode byte 48 (normal density), followed by the row width in
                    // bytes and the height in dots, each as a low and high byte. For 48 bytes by
                    // 290 rows this gives 48, 0, 34, 1.
                    byte[] command = new byte[]
                    {
                        29,
                        118,
                        48,
                        48,
                        (byte)(bytesPerRow % 256),
                        (byte)(bytesPerRow / 256),
                        (byte)(scaledHeight % 256),
                        (byte)(scaledHeight / 256)
                    };

                    Send(command, command.Length);
                    // Sends only the rows actually filled, not the rounded-up tail of output.
                    Send(output, bytesPerRow * scaledHeight);
                    // Returns the printer to left alignment so later text is not affected by this
                    // image's alignment.
                    Send("\u001Ba0");
                }

                // Reached for every dither mode, including unmatched ones that leave output blank.
                return 0;
            }
        }
    }
}
