/*
 * Prints an image file on an ESC/POS printer as a 1-bit dot pattern. The three shorter methods
 * fill in a default print mode and storage type and forward to PrintBitmapOptions. It finds the
 * file, decodes it to 32-bit BGRA pixels, turns them to gray with transparency flattened onto
 * white, and thresholds them into packed row bytes. It then sends either a downloaded bit image
 * (GS * then GS / 0) or a raster image (GS v 0) through Send, framed by justification commands. It
 * returns 2 when the file cannot be found and 0 once the bytes are sent; later errors propagate as
 * exceptions after the stream is disposed.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Networking;
using Windows.Networking.Sockets;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;
using Quadetix.Net.ErrorHandling;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Uses print mode 0 (downloaded bit image) and reads the file from the installed
            /// package location (storage type 0).
            /// </summary>
            public async Task<int> PrintBitmap(string BitmapFileName, long Alignment)
            {
                return await PrintBitmapOptions(BitmapFileName, Alignment, 0, 0);
            }
            /// <summary>
            /// Print mode 0 sends GS * and GS / 0, 1 sends GS v 0, and any other value sends no
            /// image; the file still comes from the package location.
            /// </summary>
            public async Task<int> PrintBitmapPM(string BitmapFileName, long Alignment, long PrintMode)
            {
                return await PrintBitmapOptions( BitmapFileName, Alignment, PrintMode, 0);
            }
            public async Task<int> PrintBitmapWithStorage(string BitmapFileName, long Alignment, long PrintMode, long StorageType)
            {
                return await PrintBitmapOptions(BitmapFileName, Alignment, PrintMode, StorageType);
            }
            public async Task<int> PrintBitmapOptions(string BitmapFileName, long Alignment, long PrintMode, long StorageType)
            {
                BitmapImage MyBitmapImage;
                StorageFile MyBitmapFile = null;
                PixelDataProvider pixelData = null;
                int bmpw = 0, bmph = 0;
                byte[] pixelBytes = null;
                IRandomAccessStream MyRandomAccessStream;
                byte[] bData = null;
                // ms-appx URIs resolve from the package and skip StorageType. A file that cannot
                // be found returns 2.
                if (BitmapFileName.StartsWith("ms-appx:///"))
                {
                    try
                    {
                        MyBitmapFile= await StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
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
                            // The name is appended to the install path with no separator added, so
                            // it must begin with one: "\logo.bmp" yields InstalledLocation.Path +
                            // "\logo.bmp". The MyinstalledLocation field is overwritten on each
                            // call.
                            case 0:
                                MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                                MyBitmapFile = await StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                                break;
                            // StorageType 1 looks the name up in the user's Pictures library,
                            // which the app must be allowed to access. Any value other than 1
                            // behaves like 0.
                            case 1:
                                MyBitmapFile = await KnownFolders.PicturesLibrary.GetFileAsync(BitmapFileName);
                                break;
                            default:
                                MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                                MyBitmapFile = await StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                                break;
                        }
                    }
                    catch
                    {
                        return 2;
                    }
                }
                
                

                if (MyBitmapFile == null)
                {

                    return 2;
                }
                else
                {
                    bmpw = 0;
                    bmph = 0;

                    pixelBytes=new byte[1];

                    // Opened before the try so that the finally block disposes it however decoding
                    // or sending ends. This stream is the source the BitmapDecoder reads below.
                    MyRandomAccessStream = await MyBitmapFile.OpenAsync(FileAccessMode.Read);
               
                    try
                    {
                        // scaleMode is fixed at 0, so only the first case runs and wrBmp takes the
                        // image's own pixel size. Cases 1 to 3 would double the width, the height
                        // or both.
                        int scaleMode = 0;
                        WriteableBitmap wrBmp=null;
                        // The file is read whole and decoded to a BitmapImage only to learn its
                        // PixelWidth and PixelHeight. The dots that get printed come from the
                        // BitmapDecoder further down.
                        pixelBytes = await GetBytesAsync(MyBitmapFile);
                        MyBitmapImage = await ImageFromBytes(pixelBytes);
                        

                        switch(scaleMode)
                        {
                            case 0:
                                wrBmp = await PixelBufferToWriteableBitmap(pixelBytes, MyBitmapImage.PixelWidth,MyBitmapImage.PixelHeight);
                                break;
                            case 1:
                                wrBmp = await PixelBufferToWriteableBitmap(pixelBytes, MyBitmapImage.PixelWidth*2, MyBitmapImage.PixelHeight);
                                break;
                            case 2:
                                wrBmp = await PixelBufferToWriteableBitmap(pixelBytes, MyBitmapImage.PixelWidth, MyBitmapImage.PixelHeight*2);
                                break;
                            case 3:
                                wrBmp = await PixelBufferToWriteableBitmap(pixelBytes, MyBitmapImage.PixelWidth*2, MyBitmapImage.PixelHeight*2);
                                break;
                            default:
                                break;

                        }

                        // Decoding to Bgra8 with straight alpha at wrBmp's size gives 4 bytes per
                        // pixel in blue, green, red, alpha order, row after row. The gray loop
                        // indexes it as y * widthBytes + x. EXIF orientation is ignored, so the
                        // image prints as it is stored.
                        BitmapDecoder decoder = await BitmapDecoder.CreateAsync(MyRandomAccessStream);
                        BitmapTransform transform = new BitmapTransform() { ScaledWidth = Convert.ToUInt32(wrBmp.PixelWidth), ScaledHeight = Convert.ToUInt32(wrBmp.PixelHeight) };
                        bmpw = Convert.ToInt32(transform.ScaledWidth);
                        bmph = Convert.ToInt32(transform.ScaledHeight);
                        pixelData = await decoder.GetPixelDataAsync(
                                    BitmapPixelFormat.Bgra8,
                                    BitmapAlphaMode.Straight,
                                    transform,
                                    ExifOrientationMode.IgnoreExifOrientation,
                                    ColorManagementMode.DoNotColorManage);
                        bData = pixelData.DetachPixelData();

                        // The decoded pixels are also copied into wrBmp's pixel buffer; the
                        // conversion below reads only bData.
                        using (Stream stream = wrBmp.PixelBuffer.AsStream())
                        {
                            await stream.WriteAsync(bData, 0, bData.Length);
                        }

                        long t1 = Environment.TickCount;
                        int Width = bmpw;
                        int Height = bmph;
                        // widthBytes is the BGRA row stride. width and height round the size up to
                        // whole groups of 8 dots: 100 x 50 pixels gives width 13, whose last byte
                        // carries 4 padding bits, and height 7 bands of 8 rows.
                        int widthBytes = Width * 4; 
                        int width = Width / 8;
                        if (Width % 8 > 0)
                        {
                            width++;
                        }
                        int height = Height / 8;
                        if (Height % 8 > 0)
                        {
                            height++;
                        }


                        //////////////////////
                        //Gray
                        byte[] graytable = new byte[Width * Height];
                        byte r, g, b, gray;
                        int xx = 0;
                        for (int y = 0; y < Height; y++)
                        {
                            xx = 0;
                            for (int x = 0; x < widthBytes; x = x + 4)
                            {
                                r = bData[y * widthBytes + x];
                                g = bData[y * widthBytes + x + 1];
                                b = bData[y * widthBytes + x + 2];
                                // Because Bgra8 stores blue first, r holds blue and b holds red,
                                // so this is 0.299 red + 0.587 green + 0.114 blue. Pure red (255,
                                // 0, 0) gives (255 * 299) / 1000 = 76.
                                gray = (byte)((r * 114 + g * 587 + b * 299) / 1000);
                                // Blends the gray onto white by alpha: alpha 255 keeps it, alpha 0
                                // gives 255 (blank), and gray 0 at alpha 128 gives (255 * 127) /
                                // 255 = 127.
                                gray = (byte)((gray * bData[y * widthBytes + x + 3] + 255 * (255 - bData[y * widthBytes + x + 3])) / 255);
                                graytable[y * Width + xx++] = gray;
                            }
                        }

                        //////////////////////
                        //convert To bit image
                        int pos = 0;
                        // One row of width bytes per pixel row, leftmost pixel in bit 0x80, a set
                        // bit meaning a dark dot (gray below 128). It is sized for height * 8
                        // rows, so the rows below Height stay zero for the column pass in mode 0.
                        byte[] outBits = new byte[width * height * 8];
                        byte bit = 0, seed = 0;

                        for (int y = 0; y < Height; y++)
                        {
                            for (int x = 0; x < width; x++)
                            {
                                bit = 0;
                                seed = 0x80;
                                for (int z = 0; z < 8; z++)
                                {
                                    // The x * 8 + z < Width test leaves the padding bits past the
                                    // right edge clear, so they print blank.
                                    if ((x * 8 + z < Width) && (graytable[y * Width + x * 8 + z] < 128))
                                    {
                                        bit = (byte)(bit | seed);
                                    }
                                    seed = (byte)(seed >> 1);
                                }
                                outBits[pos++] = bit;
                            }
                        }

                        t1 = Environment.TickCount;

                        pos = 0;
                        seed = 0;

                        // ESC a sets justification. The ASCII digits '0', '1' and '2' (48 to 50)
                        // select left, center and right.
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

                        switch (PrintMode)
                        {
                            // GS * stores a bit image of width x height groups of 8 dots, listed
                            // column by column. Each column is height bytes from top to bottom,
                            // with the top dot of each byte in bit 0x80.
                            case 0:
                                //Text mode
                                int addHeader = 4;//\x1d\x2a+width+height

                                
                                int line = 0;
                                byte mask = 0x80;
                                pos = 0;
                                line = 0;
                                byte[] bdata = new byte[width * height * 8 + addHeader];
                                // Walks each of the width * 8 dot columns and takes its bit from
                                // outBits byte x / 8 with mask, which cycles 0x80 to 0x01 in step
                                // with x % 8. The dots are packed downward into bdata, with seed
                                // marking the current bit.
                                for (int x = 0; x < width * 8; x++)
                                {
                                    seed = 0x80;
                                    for (int y = 0; y < height * 8; y++)
                                    {
                                        bit = outBits[y * width + x / 8];
                                        // Rows from Height to height * 8 and columns from Width to
                                        // width * 8 are left at 0, so the padding prints blank.
                                        if ((x < Width) && (y < Height))
                                        {
                                            if ((bit & mask) > 0)
                                            {
                                                bdata[pos + addHeader] = (byte)(bdata[pos + addHeader] | seed);
                                            }
                                        }
                                        else if (x >= Width)
                                        {
                                            bdata[pos + addHeader] = 0;
                                        }
                                        seed = (byte)(seed >> 1);

                                        // Every 8 rows fill one byte, so a column takes height
                                        // bytes. At 100 x 50 this gives 104 columns of 7 bytes,
                                        // 728 data bytes after the 4-byte header.
                                        if (seed == 0)
                                        {
                                            seed = 0x80;
                                            pos++;
                                        }
                                    }
                                    mask = (byte)(mask >> 1);
                                    if (mask == 0)
                                    {
                                        mask = 0x80;
                                        line++;
                                    }
                                }
                                // The header is GS * x y, counted in units of 8 dots. The casts to
                                // byte encode exactly only while width and height stay within 0 to
                                // 255.
                                bdata[0] = 0x1d;
                                bdata[1] = 0x2a;
                                bdata[2] = (byte)(width);
                                bdata[3] = (byte)(height);
                                Send(bdata, bdata.Length);
                                // Justification is sent again just before GS / 0, which prints the
                                // stored image in normal mode; only that step places the image on
                                // paper.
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
                                Send("\x1d/0");
                                break;
                            case 1:
                                //Graphic mode        
                                byte[] b2 = new byte[8];
                                // GS v 0 with m = '0' (normal size), then the width in bytes and
                                // the height in dots as low and high bytes. At 100 x 50 the header
                                // is 1D 76 30 30 0D 00 32 00.
                                b2[0] = 0x1d;
                                b2[1] = 0x76;
                                b2[2] = 0x30;
                                b2[3] = 0x30;
                                b2[4] = (byte)(width % 256);
                                b2[5] = (byte)(width / 256);
                                b2[6] = (byte)(Height % 256);
                                b2[7] = (byte)(Height / 256);
                                Send(b2, b2.Length);
                                // The raster data is the first width * Height bytes of outBits,
                                // row by row, which is 650 bytes at 100 x 50.
                                Send(outBits, width * Height);
                                break;
                        }
 
                        // Sets left justification again so text sent afterwards is not centered or
                        // right-aligned by this image's setting.
                        Send("\u001Ba0");

                        wrBmp = null;

                    }
                    finally
                    {
                        // Runs on both the normal and the exception path. There is no catch block,
                        // so errors from decoding or Send still reach the caller.
                        if (MyRandomAccessStream != null)
                            MyRandomAccessStream.Dispose();
                    }
                    MyRandomAccessStream = null;

                }
                MyBitmapImage = null;
                MyRandomAccessStream = null;
                pixelData = null;
                pixelBytes = null;
                // Success means the commands were handed to Send, not that the printer confirmed
                // the job.
                return 0;
            }
        }
    }
}
