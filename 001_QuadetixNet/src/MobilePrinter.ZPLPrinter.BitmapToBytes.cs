/*
 * Loads a bitmap from the app package or the Pictures library and turns it into a ZPL ~DG graphic
 * download. The BitmapToBytes overloads only locate the file and store it in the shared
 * MyBitmapFile field. They return 2 when the lookup throws, and otherwise return whatever the
 * PrintBitmap overload taking coordinates returns. The PrintBitmap shown here decodes the file to
 * BGRA pixels and turns each pixel into a gray level blended toward white by its transparency. It
 * then thresholds that level to one bit per dot, packs eight dots to a byte and sends a header
 * followed by the packed data through Send.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Networking;
using Windows.Networking.Sockets;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        public partial class ZPLPrinter
        {
            public async Task<int> BitmapToBytes(String BitmapFileName, long x, long y)
            {
                // Cleared first so a failed lookup cannot leave the previous call's file in the
                // shared field.
                MyBitmapFile = null;
                if (BitmapFileName.StartsWith("ms-appx:///"))
                {
                    try
                    {
                        MyBitmapFile = await Windows.Storage.StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
                    }
                    catch
                    {
                        return 2;
                    }
                    if (MyBitmapFile == null)
                        return 2;
                }
                else
                {
                    try
                    {
                        MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                        // The name is appended to the install path with no separator added, so it
                        // must begin with its own separator, for example "\logo.png".
                        MyBitmapFile = await Windows.Storage.StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                    }
                    catch
                    {
                        // Any failure to find or open the file returns 2 without calling
                        // PrintBitmap.
                        return 2;
                    }
                }
                return await PrintBitmap(MyBitmapFile, x, y);

            }
            /// <summary>
            /// Uses the same lookup as the overload above, but StorageType chooses where a non-URI
            /// name is looked up: 1 means the Pictures library, while 0 and every other value mean
            /// the install folder.
            /// </summary>
            public async Task<int> BitmapToBytes(String BitmapFileName, long StorageType, int x, int y)
            {
                MyBitmapFile = null;
                if (BitmapFileName.StartsWith("ms-appx:///"))
                {
                    try
                    {
                        MyBitmapFile = await Windows.Storage.StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
                    }
                    catch
                    {
                        return 2;
                    }
                    if (MyBitmapFile == null)
                        return 2;
                }
                else
                {
                    try
                    {
                        switch (StorageType)
                        {
                            case 0:
                                MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                                MyBitmapFile = await Windows.Storage.StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                                break;
                            case 1:
                                // Here the name is looked up inside the Pictures library folder
                                // itself rather than appended to another path.
                                MyBitmapFile = await Windows.Storage.KnownFolders.PicturesLibrary.GetFileAsync(BitmapFileName);
                                break;
                            default:
                                MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                                MyBitmapFile = await Windows.Storage.StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                                break;

                        }
                    }
                    catch
                    {
                        return 2;
                    }
                }
                return await PrintBitmap(MyBitmapFile, x, y);
            }
            /// <summary>
            /// The parameter MyBitmapFile shadows the field of the same name, so this method works
            /// only on the file passed in; saveName becomes the stored graphic E:saveName.GRF.
            /// </summary>
            public async Task<int> PrintBitmap(StorageFile MyBitmapFile, string saveName)
            {
                int tmpWidth, w;
                int tmpHeight;
                byte[] bitmap;
                byte Pixels;
                byte[] tmpdata;
                string ZplCommand;
                string ZplImageData;
                byte targetBit;
                if (MyBitmapFile != null)
                {
                    using (IRandomAccessStream randomAccessStream = await MyBitmapFile.OpenAsync(FileAccessMode.Read))
                    {
                        int PrintType = 0;
                        int PrintPoint;
                        int i, k;
                        int bitmapdata;
                        int index;
                        WriteableBitmap bmp = null;

                        // The file is read twice: once as bytes to learn the pixel size and build
                        // the WriteableBitmap, and again through randomAccessStream for the
                        // decoder.
                        byte[] Source = await GetBytesAsync(MyBitmapFile);
                        BitmapImage bitmapImage = await ImageFromBytes(Source);

                        // WriteableBimapに変換
                        WriteableBitmap bitmapStream = null;
                        // PrintType is fixed at 0, so the bitmap takes the image's own size; cases
                        // 1 to 3 would double the width, the height or both.
                        switch (PrintType)
                        {
                            case 0:
                                bitmapStream = await PixelBufferToWriteableBitmap(Source, bitmapImage.PixelWidth, bitmapImage.PixelHeight);
                                break;
                            case 1:
                                bitmapStream = await PixelBufferToWriteableBitmap(Source, bitmapImage.PixelWidth*2, bitmapImage.PixelHeight);
                                break;
                            case 2:
                                bitmapStream = await PixelBufferToWriteableBitmap(Source, bitmapImage.PixelWidth, bitmapImage.PixelHeight*2);
                                break;
                            case 3:
                                bitmapStream = await PixelBufferToWriteableBitmap(Source, bitmapImage.PixelWidth*2, bitmapImage.PixelHeight*2);
                                break;


                        }
                        bmp = bitmapStream;

                        BitmapDecoder decoder = await BitmapDecoder.CreateAsync(randomAccessStream);

                        // Scaling to bmp's own size makes the decoded pixel array match the bitmap
                        // buffer, so the copy below fits it.
                        BitmapTransform transform = new BitmapTransform()
                        {
                            ScaledWidth = Convert.ToUInt32(bmp.PixelWidth),
                            ScaledHeight = Convert.ToUInt32(bmp.PixelHeight)
                        };
                        tmpWidth = (int)transform.ScaledWidth;
                        tmpHeight = (int)transform.ScaledHeight;
                        var pixelData = await decoder.GetPixelDataAsync(
                            BitmapPixelFormat.Bgra8, // WriteableBitmap uses BGRA format 
                            BitmapAlphaMode.Straight,
                            transform,
                            ExifOrientationMode.IgnoreExifOrientation, // This sample ignores Exif orientation 
                            ColorManagementMode.DoNotColorManage
                        );

                        // Spprting Bitmap data BGRAformat
                        var pixels = pixelData.DetachPixelData();

                        // Copying into PixelBuffer only updates bmp; the conversion below reads
                        // from the pixels array.
                        using (Stream stream = bmp.PixelBuffer.AsStream())
                        {
                            await stream.WriteAsync(pixels, 0, pixels.Length);
                        }
                        // Each BGRA pixel takes 4 bytes, so a row is tmpWidth*4 bytes long; w is
                        // the row width in bytes rounded up, so 10 pixels give 2 bytes with 6
                        // unused bits.
                        PrintPoint = tmpWidth * 4;
                        w = tmpWidth / 8;
                        if ((tmpWidth % 8) > 0) w++;
                        int sc = System.Environment.TickCount;
                        bitmap = new byte[tmpWidth * tmpHeight];
                        for (i = 0; i < tmpHeight; i++)
                        {
                            index = 0;
                            for (k = 0; k < PrintPoint; k += 4)
                            {
                                byte PixelB = pixels[PrintPoint * i + k];
                                byte PixelG = pixels[PrintPoint * i + k + 1];
                                byte PixelR = pixels[PrintPoint * i + k + 2];
                                // Luma weights 0.299 R, 0.587 G, 0.114 B; the result stays within
                                // 0 to 255, so the byte cast never wraps. Transparent pixels are
                                // blended with white.
                                Pixels = (byte)((PixelB * 114 + PixelG * 587 + PixelR * 299) / 1000);
                                // For example, a fully transparent pixel (alpha 0) becomes (0 +
                                // 255*255)/255 = 255, which is white, while an opaque pixel at
                                // level 100 stays (100*255 + 0)/255 = 100.
                                Pixels = (byte)((Pixels * pixels[PrintPoint * i + k + 3] + 255 * (255 - pixels[PrintPoint * i + k + 3])) / 255);
                                // bitmap holds one gray byte per pixel, row after row, with index
                                // restarting at 0 on each row.
                                bitmap[i * tmpWidth + index++] = Pixels;
                            }
                        }
                        bitmapdata = 0;

                        tmpdata = new byte[w * tmpHeight];
                        for (i = 0; i < tmpHeight; i++)
                        {
                            for (k = 0; k < w; k++)
                            {
                                Pixels = 0;
                                // Bits fill from the most significant end, so the leftmost pixel
                                // of each group of eight lands in bit 0x80.
                                targetBit = 0x80;

                                for (int j = 0; j < 8; j++)
                                {
                                    // Levels below 128 count as dark and set a bit; positions past
                                    // the row's end in the last byte stay 0.
                                    if (((k * 8 + j) < tmpWidth) && (bitmap[i * tmpWidth + k * 8 + j] < 128))
                                    {
                                        Pixels = (byte)(Pixels | targetBit);
                                    }
                                    targetBit = (byte)(targetBit >> 1);
                                }
                                tmpdata[bitmapdata++] = Pixels;
                            }
                        }
                        int ec = System.Environment.TickCount;
                        // The header gives the total byte count w*tmpHeight and the bytes per row
                        // w, so a 10 by 3 image gives "~DGE:name.GRF,6,2," before the data.
                        ZplCommand = "~DGE:" + saveName + ".GRF," + w * tmpHeight + "," + w + ",";
                        Send(ZplCommand);
                        // The packed rows are converted by ByteArrayToString and sent in a second
                        // Send right after the header.
                        ZplImageData = ByteArrayToString(tmpdata);
                        Send(ZplImageData);
                        bmp = null;
                        bitmapImage = null;
                        Source = null;
                    }
                }
                else return 2;
                // 0 means both the header and the data were handed to Send; a null file returns 2
                // above instead.
                return 0;
            }
        }
    }
}
