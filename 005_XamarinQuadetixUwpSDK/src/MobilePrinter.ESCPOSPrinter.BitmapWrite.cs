/*
 * Loads an image from the app package, converts it to a 1-bit raster and sends it to the printer
 * as ESC/POS commands. BitmapWrite finds the file, derives a threshold or contrast offset from
 * brightness and the shared ditherType field, and fixes the output size from the widthSize
 * argument. It then decodes the file to BGRA pixels at that size and reduces them to gray. One of
 * three methods turns the gray into black and white: fixed-threshold binarization, error
 * diffusion, or an ordered dither. The result is packed 8 pixels per byte, most significant bit
 * first, and sent after an alignment command and a GS v 0 raster header.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        #region ESCPOSPrinter

        public partial class ESCPOSPrinter
        {

        /// <summary>
        /// ビットマップファイル名称(fileName:起点"ms-appx:///"の場合は絶対パス、それ以外の場合は相対パス)を転送する
        /// </summary>
        /// <param name="BitmapFileName">ビットマップファイル名称</param>
        /// <param name="Alignment">配置(0:左、1:中央、2:右)</param>
        /// <param name="widthSize">印字幅</param>
        /// <param name="brightness">輝度</param>
        /// <returns>処理結果:0(成功)、2(失敗)</returns>
        public async Task<int> BitmapWrite(string BitmapFileName, int Alignment, int widthSize, int brightness)
        {
            // Filled from the decode transform's scaled size; these are the pixel dimensions that
            // every later loop and the raster header use.
            int iphoto_width = 0;
            int iphoto_height = 0;
            // Placeholder only; the decoded BGRA pixel array replaces it before any pixel loop
            // reads it.
            byte[] rgbBytesFromCard = new byte[1];
            int threshold = 0;
            // Divisor for the error-diffusion weights of mode 1: 8 and 4 to the right, plus
            // 2,4,8,4,2 and 1,2,4,2,1 on the next two rows, sum to 42, so the whole error is
            // spread out apart from integer truncation.
            int errorDivisor = 42;
            // Holds the weight for the neighbour being updated in the row loops of mode 1;
            // reassigned for every neighbour, so its value between pixels does not matter.
            long monoOffset = 0;
            // Signed offset added to every colour channel before gray conversion in modes 1 to 5;
            // positive values lighten the image, and it stays 0 in mode 0.
            int contrast = 0;
            // Write cursor into the packed output for modes 1 to 5; it starts at 0 and advances
            // once per 8 pixels and once at each row end, giving aryLenW bytes per row.
            int sMonoPixel = 0;
            Windows.Storage.StorageFile file = null;
            // Package URIs are resolved directly; any other name is treated as relative to the
            // installed package folder.
            if (BitmapFileName.StartsWith("ms-appx:///"))
            {
                try
                {
                    file = await StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
                }
                catch
                {
                    // Any failure to resolve the file ends the call with 2 before anything is sent
                    // to the printer.
                    return 2;
                }
                if (file == null)
                {
                    return 2;
                }
            }
            else
            {
                try
                {

                    // The installed folder is stored in a field before its path is used to build
                    // the absolute file path.
                    MyinstalledLocation = Package.Current.InstalledLocation;
                    // The empty verbatim literal adds nothing, so any path separator between the
                    // folder path and the relative name must come from one of them.
                    file = await StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + @"" + BitmapFileName);
                }
                catch
                {
                    return 2;
                }
            }


            // The dither type selects both the brightness handling here and the black-and-white
            // conversion further down; 0 is plain binarization, 1 is error diffusion and 2 to 5
            // are ordered dithers.
            var ditherMode = ditherType;
            int intensity = 5;

            switch (ditherMode)
            {
                case 0:
                    //0:2値化
                    if (brightness >= 0 && brightness <= 10)
                    {
                        // Lower brightness raises the cut-off, so more pixels print black:
                        // brightness 5 gives 127, 0 gives 177 and 10 gives 77. Outside 0..10
                        // threshold stays 0, though the binarization below compares against
                        // thresh_hold_value instead.
                        threshold = 77 + (10 - brightness) * 10;
                    }
                    break;

                default:
                    // Modes 1 to 5 keep a fixed mid-level threshold; for them brightness acts
                    // through the contrast offset alone.
                    threshold = 127;
                    intensity = 10 - brightness;
                    // Brightness 5 gives intensity 5 and leaves contrast at 0, so the pixels are
                    // converted unchanged.
                    if (intensity != 5)
                    {
                        if (intensity > 5)
                        {
                            // Both branches give contrast = (brightness - 5) * 10. Brightness 2
                            // gives intensity 8 and contrast -30, which darkens the image.
                            int tmp = (5 - intensity) * 10;
                            contrast = tmp;
                        }
                        else
                        {
                            // Brightness 8 gives intensity 2 and contrast -(2 - 5) * 10 = +30,
                            // which lightens every channel.
                            int tmp = (intensity - 5) * 10;
                            contrast = 0 - tmp;
                        }
                    }
                    break;
            }


            if (file != null)
            {
                // The stream is opened outside the try, so a failure here propagates to the
                // caller; once it is open, the finally block disposes it on every path.
                IRandomAccessStream ras = await file.OpenAsync(FileAccessMode.Read);

                try
                {
                    WriteableBitmap writebmp = null;
                    WriteableBitmap bmp = null;
                    int width = widthSize;
                    // Computed without the 0..10 range check, so for example brightness 12 gives
                    // 57. Only the mode 0 binarization reads it.
                    int thresh_hold_value = 77 + (10 - brightness) * 10;


                    // The raw file bytes are read once and serve both the BitmapImage used for the
                    // source dimensions and the WriteableBitmap that fixes the output size.
                    byte[] array = await ESCPOSPrinter.GetBytesAsync(file);
                    byte[] ilmBytesFromCard = array;
                    BitmapImage bmpimg = await ESCPOSPrinter.ImageFromBytes(ilmBytesFromCard);
                    BitmapImage bmp1j = bmpimg;
                    // Values 0 to 3 select the source size, double width, double height, or both
                    // doubled. Any other value is a target width in pixels, reached through an
                    // integer percentage scale.
                    switch (width)
                    {
                        case 0:
                            writebmp = await PixelBufferToWriteableBitmap(ilmBytesFromCard, bmp1j.PixelWidth, bmp1j.PixelHeight);
                            break;
                        case 1:
                            writebmp = await PixelBufferToWriteableBitmap(ilmBytesFromCard, bmp1j.PixelWidth * 2, bmp1j.PixelHeight);
                            break;
                        case 2:
                            writebmp = await PixelBufferToWriteableBitmap(ilmBytesFromCard, bmp1j.PixelWidth, bmp1j.PixelHeight * 2);
                            break;
                        case 3:
                            writebmp = await PixelBufferToWriteableBitmap(ilmBytesFromCard, bmp1j.PixelWidth * 2, bmp1j.PixelHeight * 2);
                            break;
                        default:
                            bmp = await PixelBufferToWriteableBitmap(ilmBytesFromCard, bmp1j.PixelWidth, bmp1j.PixelHeight);
                            // The scale is a truncated whole percentage. A 500x300 image with
                            // widthSize 384 gives scale 76 and an output of 380x228, so the result
                            // can fall slightly short of the requested width.
                            int scale = width * 100 / bmp1j.PixelWidth;

                            // Both dimensions use the same percentage, which keeps the aspect
                            // ratio up to integer truncation.
                            uint changeWidth = (uint)((uint)scale * bmp1j.PixelWidth / 100);
                            uint changeHeight = (uint)((uint)scale * bmp1j.PixelHeight / 100);

                            writebmp = await ResizeWritableBitmap(bmp, changeWidth, changeHeight);
                            break;
                    }


                    // The pixels are decoded again from the opened file stream, not taken from
                    // writebmp; writebmp only supplies the target size here and then receives the
                    // decoded pixels.
                    BitmapDecoder decoder = await BitmapDecoder.CreateAsync(ras);
                    BitmapTransform t = new BitmapTransform();
                    // The decoder scales to writebmp's dimensions, so the doubling or resizing
                    // chosen above sets the printed size.
                    t.ScaledWidth = Convert.ToUInt32(writebmp.PixelWidth);
                    t.ScaledHeight = Convert.ToUInt32(writebmp.PixelHeight);
                    iphoto_width = (int)t.ScaledWidth;
                    iphoto_height = (int)t.ScaledHeight;
                    // Requests 8-bit BGRA with straight alpha and ignores EXIF rotation and colour
                    // management. Each pixel is therefore 4 bytes in B, G, R, A order, and alpha
                    // is never read below.
                    PixelDataProvider pixelProvider = await decoder.GetPixelDataAsync(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Straight, t, ExifOrientationMode.IgnoreExifOrientation, ColorManagementMode.DoNotColorManage);
                    rgbBytesFromCard = pixelProvider.DetachPixelData();
                    using (Stream stream = writebmp.PixelBuffer.AsStream())
                    {
                        // Copies the decoded pixels into the bitmap's pixel buffer. The packing
                        // below reads only rgbBytesFromCard.
                        await stream.WriteAsync(rgbBytesFromCard, 0, rgbBytesFromCard.Length);
                    }
                    int width1,
                   aryLenW,
                  aryLenH;
                    // Bytes per decoded row, with 4 bytes per BGRA pixel; the gray loops step
                    // through each row in steps of 4.
                    width1 = iphoto_width * 4;
                    // Raster bytes per printed row, rounded up to whole bytes: 380 pixels gives 47
                    // full bytes plus 1 for the last 4 pixels, so 48.
                    aryLenW = iphoto_width / 8;
                    if ((iphoto_width % 8) > 0)
                    {
                        aryLenW = aryLenW + 1;
                    }
                    // Rows are also rounded up to a multiple of 8. Because aryLenH * 8 is at least
                    // the height, src always has room for aryLenW bytes per row.
                    aryLenH = iphoto_height / 8;
                    if ((iphoto_height % 8) > 0)
                    {
                        aryLenH = aryLenH + 1;
                    }
                    int ts = System.Environment.TickCount;
                    byte[] image = new byte[iphoto_width * iphoto_height];
                    int locate;
                    int i = 0;
                    int j = 0;
                    int sx = 0;
                    int sy = 0;
                    int sa = 0;
                    // Starts zeroed, so each packing loop only has to OR in black bits; unset bits
                    // and padding bits at the row end print white.
                    byte[] src = new byte[aryLenW * aryLenH * 8];
                    switch (ditherMode)
                    {
                        // Mode 0 converts each pixel straight to gray and applies a single
                        // cut-off, with no contrast offset and no dithering.
                        case 0:
                            {
                                //モノクロ2値化処理                        
                                for (i = 0; i < iphoto_height; i++)
                                {
                                    locate = 0;
                                    for (j = 0; j < width1; j = j + 4)
                                    {
                                        int b = rgbBytesFromCard[i * width1 + j];
                                        int g = rgbBytesFromCard[i * width1 + j + 1];
                                        int r = rgbBytesFromCard[i * width1 + j + 2];
                                        // Luma weights 0.114 B + 0.587 G + 0.299 R in integer
                                        // thousandths. Pure red (0,0,255) gives 255 * 299 / 1000 =
                                        // 76.
                                        byte mono = (byte)((b * 114 + g * 587 + r * 299) / 1000);
                                        image[i * iphoto_width + locate++] = mono;
                                    }
                                }

                                // Packs each row into aryLenW bytes. The leftmost pixel of each
                                // group of 8 goes into bit 7 (value 128), and sa writes the bytes
                                // in row order.
                                for (i = 0; i < iphoto_height; i++)
                                {
                                    for (j = 0; j < aryLenW; j++)
                                    {
                                        byte dot = 0;
                                        byte bitFlag = 128;
                                        for (int offset = 0; offset < 8; offset++)
                                        {
                                            // A pixel darker than the cut-off becomes a black dot.
                                            // Positions past the image width in the last byte of a
                                            // row are skipped and stay white.
                                            if (((j * 8) + offset < iphoto_width) && image[i * iphoto_width + (j * 8) + offset] < thresh_hold_value)
                                            {
                                                dot |= bitFlag;
                                            }
                                            bitFlag >>= 1;
                                        }
                                        src[sa++] = dot;
                                    }
                                }
                                break;
                            }

                        // Mode 1 spreads each pixel's rounding error over the next two columns and
                        // the next two rows, using the weights in errorDivisor's comment.
                        case 1:
                            {
                                byte[] source = new byte[iphoto_width * iphoto_height];
                                // Four extra rows and columns let the writes at sx+1, sx+2, sy+1
                                // and sy+2 stay in bounds at the right and bottom edges. The
                                // margin cells receive error but are never output.
                                byte[,] karaBytes = new byte[iphoto_height + 4, iphoto_width + 4];
                                //誤差拡散処理

                                for (i = 0; i < iphoto_height; i++)
                                {
                                    locate = 0;
                                    for (j = 0; j < width1; j = j + 4)
                                    {
                                        // Each channel is shifted by the brightness-derived
                                        // contrast and clamped to 0..255 before gray conversion,
                                        // so the offset cannot wrap around.
                                        int b = rgbBytesFromCard[i * width1 + j] + contrast;
                                        if (b < 0)
                                        {
                                            b = 0;
                                        }
                                        else if (b > 255)
                                        {
                                            b = 255;
                                        }
                                        int g = rgbBytesFromCard[i * width1 + j + 1] + contrast;
                                        if (g < 0)
                                        {
                                            g = 0;
                                        }
                                        else if (g > 255)
                                        {
                                            g = 255;
                                        }
                                        int r = rgbBytesFromCard[i * width1 + j + 2] + contrast;
                                        if (r < 0)
                                        {
                                            r = 0;
                                        }
                                        else if (r > 255)
                                        {
                                            r = 255;
                                        }
                                        byte mono = (byte)((b * 114 + g * 587 + r * 299) / 1000);
                                        source[i * iphoto_width + locate++] = mono;
                                    }
                                }

                                // Copies the gray values into the padded 2-D working grid. This
                                // grid accumulates the diffused error, and source later receives
                                // the final 0/255 values.
                                for (i = 0; i < iphoto_height; i++)
                                {
                                    locate = 0;
                                    for (j = 0; j < iphoto_width; j++)
                                    {
                                        karaBytes[i, j] = source[i * iphoto_width + locate++];
                                    }
                                }

                                {
                                    // Pixels are processed left to right and top to bottom, and
                                    // each one reads a value that already includes error pushed
                                    // from earlier pixels. That is why the loop order cannot
                                    // change.
                                    for (sy = 0; sy < iphoto_height; sy++)
                                    {
                                        for (sx = 0; sx < iphoto_width; sx++)
                                        {
                                            byte ii = karaBytes[sy, sx];
                                            long diff;
                                            long value;
                                            // Above the threshold the pixel becomes white and its
                                            // error is negative; otherwise it becomes black and
                                            // the error is its whole gray value.
                                            if (ii > threshold)
                                            {
                                                source[sy * iphoto_width + sx] = (byte)255;
                                                diff = ii - 255;
                                            }
                                            else
                                            {
                                                source[sy * iphoto_width + sx] = (byte)0;
                                                diff = ii;
                                            }

                                            // Integer division truncates toward zero. An error of
                                            // 100 adds 800/42 = 19 to the right neighbour, and an
                                            // error of -55 subtracts 440/42 = 10. Every updated
                                            // cell is clamped back to 0..255.
                                            value = karaBytes[sy, sx + 1] + diff * 8 / errorDivisor;
                                            ii = (byte)Math.Min(255, Math.Max(0, (int)value));
                                            karaBytes[sy, sx + 1] = ii;
                                            value = karaBytes[sy, sx + 2] + diff * 4 / errorDivisor;
                                            ii = (byte)Math.Min(255, Math.Max(0, (int)value));
                                            karaBytes[sy, sx + 2] = ii;
                                            // Next row: weights 2,4,8,4,2 for columns sx-2 through
                                            // sx+2.
                                            for (int kktmp = -2; kktmp < 3; kktmp++)
                                            {
                                                switch (kktmp)
                                                {
                                                    case -2:
                                                        monoOffset = 2;
                                                        break;
                                                    case -1:
                                                        monoOffset = 4;

                                                        break;
                                                    case 0:
                                                        monoOffset = 8;
                                                        break;
                                                    case 1:
                                                        monoOffset = 4;
                                                        break;
                                                    case 2:
                                                        monoOffset = 2;
                                                        break;

                                                }
                                                // Columns left of the image are skipped, so near the
                                                // left edge that share of the error is lost. The
                                                // right side needs no check thanks to the padding.
                                                if ((sx + kktmp) >= 0)
                                                {
                                                    value = karaBytes[sy + 1, sx + kktmp] + diff * monoOffset / errorDivisor;
                                                    ii = (byte)Math.Min(255, Math.Max(0, (int)value));
                                                    karaBytes[sy + 1, sx + kktmp] = ii;
                                                }
                                            }
                                            // Row after next: weights 1,2,4,2,1 over the same five
                                            // columns, with the same left-edge skip.
                                            for (int kktmp = -2; kktmp < 3; kktmp++)
                                            {
                                                switch (kktmp)
                                                {
                                                    case -2:
                                                        monoOffset = 1;
                                                        break;
                                                    case -1:
                                                        monoOffset = 2;

                                                        break;
                                                    case 0:
                                                        monoOffset = 4;
                                                        break;
                                                    case 1:
                                                        monoOffset = 2;
                                                        break;
                                                    case 2:
                                                        monoOffset = 1;
                                                        break;

                                                }
                                                if ((sx + kktmp) >= 0)
                                                {
                                                    value = karaBytes[sy + 2, sx + kktmp] + diff * monoOffset / errorDivisor;
                                                    ii = (byte)Math.Min(255, Math.Max(0, (int)value));
                                                    karaBytes[sy + 2, sx + kktmp] = ii;
                                                }
                                            }

                                        }
                                    }
                                    // Bit masks by column within a byte; column sx % 8 == 0 maps
                                    // to the most significant bit.
                                    int[] dotArray = new int[]{128,64,32,16,8,4,2,1};
                                    for (sy = 0; sy < iphoto_height; sy++)
                                    {
                                        for (sx = 0; sx < iphoto_width; sx++)
                                        {
                                            // Moves to the next output byte at every 8-pixel
                                            // boundary except the first pixel of a row. Together
                                            // with the increment at the row end, each row takes
                                            // exactly aryLenW bytes: 380 pixels advance 47 times
                                            // inside the row plus once at the end, giving 48.
                                            if ((sx !=0 ) && (sx % 8 == 0))
                                            {
                                                sMonoPixel++;
                                            }

                                            // After diffusion every pixel is 0 or 255, so with
                                            // threshold 127 only black pixels set a bit.
                                            if ((threshold >=  source[sy * iphoto_width + sx]))
                                            {
                                                src[sMonoPixel] |= (byte)dotArray[sx % 8];
                                            }

                                        }
                                        sMonoPixel++;
                                    }
                                }

                                break;


                            }
                        // Modes 2 to 5 compare each gray level with a repeating threshold matrix,
                        // ordered dithering, instead of diffusing error.
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            {
                                byte[] source = new byte[iphoto_width * iphoto_height];
                                // No padding here, because ordered dithering reads only the pixel
                                // itself.
                                byte[,] karaBytes = new byte[iphoto_height, iphoto_width];
                                //誤差拡散処理

                                for (i = 0; i < iphoto_height; i++)
                                {
                                    locate = 0;
                                    for (j = 0; j < width1; j = j + 4)
                                    {
                                        int b = rgbBytesFromCard[i * width1 + j] + contrast;
                                        if (b < 0)
                                        {
                                            b = 0;
                                        }
                                        else if (b > 255)
                                        {
                                            b = 255;
                                        }
                                        int g = rgbBytesFromCard[i * width1 + j + 1] + contrast;
                                        if (g < 0)
                                        {
                                            g = 0;
                                        }
                                        else if (g > 255)
                                        {
                                            g = 255;
                                        }
                                        int r = rgbBytesFromCard[i * width1 + j + 2] + contrast;
                                        if (r < 0)
                                        {
                                            r = 0;
                                        }
                                        else if (r > 255)
                                        {
                                            r = 255;
                                        }
                                        byte mono = (byte)((b * 114 + g * 587 + r * 299) / 1000);
                                        source[i * iphoto_width + locate++] = mono;
                                    }
                                }

                                for (i = 0; i < iphoto_height; i++)
                                {
                                    locate = 0;
                                    for (j = 0; j < iphoto_width; j++)
                                    {
                                        karaBytes[i, j] = source[i * iphoto_width + locate++];
                                    }
                                }
                                // Each mode pair of DevParam and RemParam equals its matrix's
                                // number of cells: 4 for the 2x2, 16 for the 4x4, 64 for the 8x8
                                // and 144 for the 12x12. The masks pick a cell by row and column
                                // modulo the matrix side.
                                const int thresh_hold_max_value = 255;
                                const int Dither4x4XMask = 0x01;
                                const int Dither4x4YMask = 0x01;
                                const int Dither4x4DevParam = 4;
                                const int Dither4x4RemParam = 4;
                                const int Dither8x8XMask = 0x03;
                                const int Dither8x8YMask = 0x03;
                                const int Dither8x8DevParam = 16;
                                const int Dither8x8RemParam = 16;
                                const int Dither4x4x4XMask = 0x07;
                                const int Dither4x4x4YMask = 0x07;
                                const int Dither4x4x4DevParam = 64;
                                const int Dither4x4x4RemParam = 64;
                                const int Dither8x8x8XMask = 0x0b;
                                const int Dither8x8x8YMask = 0x0b;
                                const int Dither8x8x8DevParam = 144;
                                const int Dither8x8x8RemParam = 144;
                                int TempWork;
                                int div, rem, aa;
                                // Output levels: index 0 is black and 1 is white. Because DevParam
                                // equals RemParam, div is 1 only for gray 255, and rem is then 0,
                                // so index div + 1 is never reached.
                                int[] monochormBitMapInfo = new[]{0, 255};
                                // 2x2 threshold matrix used by mode 2; the AND masks of 1 repeat
                                // it every 2 pixels in each direction.
                                int[,] DitheringMatrix_4x4 = new[,]{{0, 2}, {3, 1}};
                                // 4x4 matrix for mode 3, repeated every 4 pixels through masks of
                                // 3.
                                int[,] DitheringMatrix_8x8 = new[,] {{0,8,2,10},
                                                                     {12,4,14,6},
                                                                     {3,11,1,9},
                                                                     {15,7,13,5}};
                                // 8x8 matrix holding 0..63 for mode 4, repeated every 8 pixels
                                // through masks of 7.
                                int[,] DitheringMatrix_64x64 = new[,]
                                {
                                      { 0,48,12,60, 3,51,15,63},
                                      {32,16,44,28,35,19,47,31},
                                      { 8,56, 4,52,11,59, 7,55},
                                      {40,24,36,20,43,27,39,23},
                                      { 2,50,14,62, 1,49,13,61},
                                      {34,18,46,30,33,17,45,29},
                                      {10,58, 6,54, 9,57, 5,53},
                                      {42,26,38,22,41,25,37,21}
                                };
                                // 12x12 matrix holding 0..143 for mode 5. It is indexed with
                                // modulo by its own size rather than with masks, since 12 is not a
                                // power of two.
                                int[,] DitheringMatrix_12x12 = new[,]
                                {
                                      { 74,122,58,70,118,54,73,121,57,69,117,53},
                                      {138, 10,106,134,  6,102,137, 9,105,133,  5,101},
                                      { 26, 90,42, 22, 86,38,25,89,41,21,85,37},
                                      { 66,114,50,78,126,62,65,113,49,77,125,61},
                                      {130,  2,98,142, 14,110,129, 1,97,141, 13,109},
                                      { 18, 82,34, 30, 94,46,17,81,33,29,93,45},
                                      { 72,120,56,68,116,52,75,123,59,71,119,55},
                                      {136, 8,104,132,  4,100,139, 11,107,135,  7,103},
                                      { 24, 88,40, 20, 84,36,27, 91,43, 23, 87,39},
                                      { 64,112,48,76,124,60,67,115,51,79,127,63},
                                      {128,  0,96,140, 12,108,131, 3,99,143, 15,111},
                                      { 16, 80,32, 28, 92,44,19, 83,35, 31, 95,47},
                                };
                                // The shared dither type is read again to pick the matrix; within
                                // this block only values 2 to 5 reach it. A value above 5 matches
                                // no case in the outer switch, so src stays all white.
                                var ditherMode1 = ditherType;
                                switch (ditherMode1)
                                {
                                    case 2:
                                        for (aa = 0; aa < iphoto_height; aa++)
                                        {
                                            for (j = 0; j < iphoto_width; j++)
                                            {
                                                // ディザの閾値を作成
                                                TempWork = karaBytes[aa, j] * Dither4x4DevParam / thresh_hold_max_value;
                                                // The gray level is scaled to 0..4. Gray 128 gives
                                                // 128 * 4 / 255 = 2, so the cells holding 0 and 1
                                                // turn white and the other two print black, giving
                                                // 50% coverage.
                                                rem = TempWork % Dither4x4RemParam;
                                                div = TempWork / Dither4x4RemParam;

                                                // 閾値に基づき書く
                                                if (DitheringMatrix_4x4[aa & Dither4x4YMask,j & Dither4x4XMask] < rem)
                                                {
                                                    // A cell whose matrix value is below the scaled
                                                    // level turns white; otherwise it stays black.
                                                    // Lighter pixels therefore turn more of the pattern
                                                    // white.
                                                    TempWork = monochormBitMapInfo[(div + 1)];
                                                }
                                                else
                                                {
                                                    TempWork = monochormBitMapInfo[(div)];
                                                }

                                                // 計算した値を書く
                                                source[aa * iphoto_width + j] = (byte)TempWork;
                                            }
                                        }
                                        break;
                                    case 3:
                                        for (aa = 0; aa < iphoto_height; aa++)
                                        {
                                            for (j = 0; j < iphoto_width; j++)
                                            {
                                                // ディザの閾値を作成
                                                TempWork = karaBytes[aa, j] * Dither8x8DevParam / thresh_hold_max_value;
                                                // Gray 128 scales to 128 * 16 / 255 = 8, so the 8
                                                // cells holding 0..7 turn white and the other 8
                                                // print black.
                                                rem = TempWork % Dither8x8RemParam;
                                                div = TempWork / Dither8x8RemParam;

                                                // 閾値に基づき書く
                                                if (DitheringMatrix_8x8[aa & Dither8x8YMask,j & Dither8x8XMask] < rem)
                                                {
                                                    TempWork = monochormBitMapInfo[(div + 1)];
                                                }
                                                else
                                                {
                                                    TempWork = monochormBitMapInfo[(div)];
                                                }

                                                // 計算した値を書く
                                                source[aa * iphoto_width + j] = (byte)TempWork;
                                            }
                                        }
                                        break;
                                    case 4:
                                        for (aa = 0; aa < iphoto_height; aa++)
                                        {
                                            for (j = 0; j < iphoto_width; j++)
                                            {
                                                // ディザの閾値を作成
                                                TempWork = karaBytes[aa, j] * Dither4x4x4DevParam / thresh_hold_max_value;
                                                // Gray 128 scales to 128 * 64 / 255 = 32 of 64
                                                // levels, so half of each 8x8 block prints white.
                                                rem = TempWork % Dither4x4x4RemParam;
                                                div = TempWork / Dither4x4x4RemParam;

                                                // 閾値に基づき書く
                                                if (DitheringMatrix_64x64[aa & Dither4x4x4YMask,j & Dither4x4x4XMask] < rem)
                                                {
                                                    TempWork = monochormBitMapInfo[(div + 1)];
                                                }
                                                else
                                                {
                                                    TempWork = monochormBitMapInfo[(div)];
                                                }

                                                // 計算した値を書く
                                                source[aa * iphoto_width + j] = (byte)TempWork;
                                            }
                                        }
                                        break;
                                    case 5:
                                        for (aa = 0; aa < iphoto_height; aa++)
                                        {
                                            for (j = 0; j < iphoto_width; j++)
                                            {
                                                // ディザの閾値を作成
                                                TempWork = karaBytes[aa, j] * Dither8x8x8DevParam / thresh_hold_max_value;
                                                // Gray 128 scales to 128 * 144 / 255 = 72, so the 72
                                                // cells holding 0..71 of the 12x12 pattern turn
                                                // white.
                                                rem = TempWork % Dither8x8x8RemParam;
                                                div = TempWork / Dither8x8x8RemParam;

                                                // 閾値に基づき書く
                                                if (DitheringMatrix_12x12[aa % DitheringMatrix_12x12.GetLength(0),j % DitheringMatrix_12x12.GetLength(1)] < rem)
                                                {
                                                    TempWork = monochormBitMapInfo[(div + 1)];
                                                }
                                                else
                                                {
                                                    TempWork = monochormBitMapInfo[(div)];
                                                }

                                                // 計算した値を書く
                                                source[aa * iphoto_width + j] = (byte)TempWork;
                                            }
                                        }
                                        break;

                                }

                                // Same packing as mode 1: most significant bit first, advancing
                                // the shared cursor at each 8-pixel boundary and at every row end.
                                byte[] dotArray = new[] { (byte)128, (byte)64, (byte)32, (byte)16, (byte)8, (byte)4, (byte)2, (byte)1 };
                                for (i = 0; i < iphoto_height; i++)
                                {
                                    for (j = 0; j < iphoto_width; j++)
                                    {
                                        if (j != 0 && j % 8 == 0)
                                        {
                                            sMonoPixel++;
                                        }

                                        // The dither output is exactly 0 or 255, so a pixel prints
                                        // only when it came out black.
                                        if (source[i * iphoto_width + j] == (byte)0)// 黒の場合
                                        {
                                            src[sMonoPixel] |= dotArray[j % 8];
                                        }

                                    }
                                    sMonoPixel++;
                                }
                                break;
                            }
                    }
                    int tes;
                    tes = System.Environment.TickCount;
                    sa = 0;

                    // ESC a n sets justification, with the digit characters '0', '1' and '2' for
                    // left, centre and right. Any other Alignment sends nothing and keeps the
                    // printer's current setting.
                    switch (Alignment)
                    {
                        case 0:
                            this.Send("\u001Ba0");
                            break;
                        case 1:
                            this.Send("\u001Ba1");
                            break;
                        case 2:
                            this.Send("\u001Ba2");
                            break;

                    }
                    // GS v 0 raster header: 0x1D 0x76 0x30 followed by mode byte 0x30, then the
                    // width in bytes and the height in dots, each as a little-endian pair.
                    byte[] lmlib_cmdChangeUSBMode = new byte[8];
                    lmlib_cmdChangeUSBMode[0] = 0x1d;
                    lmlib_cmdChangeUSBMode[1] = 0x76;
                    lmlib_cmdChangeUSBMode[2] = 0x30;
                    lmlib_cmdChangeUSBMode[3] = 0x30;
                    // Low byte then high byte: 48 bytes per row gives 48, 0, and a height of 300
                    // gives 44, 1 (1 * 256 + 44).
                    lmlib_cmdChangeUSBMode[4] = (byte)(aryLenW % 256);
                    lmlib_cmdChangeUSBMode[5] = (byte)(aryLenW / 256);
                    lmlib_cmdChangeUSBMode[6] = (byte)(iphoto_height % 256);
                    lmlib_cmdChangeUSBMode[7] = (byte)(iphoto_height / 256);
                    this.Send(lmlib_cmdChangeUSBMode, lmlib_cmdChangeUSBMode.Length);
                    // Only aryLenW * height bytes are sent, exactly what the header declares; the
                    // rows src adds when rounding height up to a multiple of 8 are left out.
                    this.Send(src, aryLenW * iphoto_height);
                    // Resets justification to left after the image so later output is not affected
                    // by the alignment chosen here.
                    this.Send("\u001Ba0");

                    bmp1j = null;
                    writebmp = null;
                    ilmBytesFromCard = null;
                    // Success returns 0. An exception after the file is found is not caught here
                    // and reaches the caller instead of becoming 2.
                    return 0;
                }
                finally
                {
                    // Disposes the file stream on success and on exception alike.
                    if (ras != null) ras.Dispose();
                }

            }
            else
            {
                //ファイルなし
                return 2;
            }

        }
        }
        #endregion
    }
}
