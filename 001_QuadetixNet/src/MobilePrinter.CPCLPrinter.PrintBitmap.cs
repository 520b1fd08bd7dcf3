/*
 * Loads a bitmap from the app package, decodes it, converts it to a 1-bit-per-pixel raster and
 * sends it to the printer as a CPCL CG graphics command. The file is found either by an ms-appx
 * URI or by a path under the installed location. Its bytes and pixel size set the size of a
 * WriteableBitmap, and a BitmapDecoder on a separately opened stream produces BGRA pixels at that
 * size. Those pixels become grayscale blended over white, then are thresholded into packed bytes
 * that follow the CG header. The second overload picks a storage location and passes the resolved
 * file to another PrintBitmap overload.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Runtime.InteropServices; //マーシャリングに使用。
using Windows.UI.Xaml.Media.Imaging;
using Windows.Devices.Enumeration;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.System;
using Windows.System.Profile;
using Windows.Graphics.Imaging;
using Windows.UI.Xaml;

namespace Quadetix.Net
{
	public partial class MobilePrinter
    {
	    public partial class CPCLPrinter
	    {

	         //プリンタにビットマップを送信して印刷する
	         public async Task<int> PrintBitmap(string BitmapFileName, long printX, long printY, long alignment)
	         {
                  int ret;
                  int flag;
                  byte[] lpszBits = null;
                  WriteableBitmap wbitmap = null;
                  byte byte1, byte2, byte3;
                  byte gray;
                  int width, width_3, width_8, height;
                  IRandomAccessStream stream;
                  byte nByte;

                  // MyBitmapFile is a shared class field, so it is reset here and a lookup failure
                  // returns 2 instead of leaving an earlier file in place.
                  MyBitmapFile = null;
                  if (BitmapFileName.StartsWith("ms-appx:///"))
                  {
                      try
                      {
                          MyBitmapFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
                      }
                      catch
                      {
                          return 2;
                      }
                      if (MyBitmapFile == null)
                      {
                          return 2;
                      }
                  }
                  else
                  {
                      try
                      {
                          MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                          // The name is joined to the installed folder path by plain
                          // concatenation, so it must carry its own leading separator, e.g.
                          // "\Assets\logo.bmp".
                          MyBitmapFile = await StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                      }
                      catch
                      {
                          return 2;
                      }
                  }

                  if (MyBitmapFile != null)
                  {
                     // This stream feeds the BitmapDecoder further down, apart from the byte array
                     // read next; the finally block below disposes it even if decoding throws.
                     stream = await MyBitmapFile.OpenAsync(FileAccessMode.Read);
                     try
                     {
                        PixelDataProvider pixelData2;
                        byte[] sourcePixels2;
                        int param = 0;
                        
                        // The raw file bytes give a BitmapImage whose PixelWidth and PixelHeight
                        // set the size of the WriteableBitmap built from them.
                        lpszBits = await GetBytesAsync(MyBitmapFile);
                        BitmapImage bmpImage = await ImageFromBytes(lpszBits);
                        switch (param)
                        {
                            case 0:
                                wbitmap = await PixelBufferToWriteableBitmap(lpszBits, bmpImage.PixelWidth, bmpImage.PixelHeight);
                                break;
                            case 1:
                                wbitmap = await PixelBufferToWriteableBitmap(lpszBits, bmpImage.PixelWidth * 2, bmpImage.PixelHeight);
                                break;
                            case 2:
                                wbitmap = await PixelBufferToWriteableBitmap(lpszBits, bmpImage.PixelWidth, bmpImage.PixelHeight * 2);
                                break;
                            case 3:
                                wbitmap = await PixelBufferToWriteableBitmap(lpszBits, bmpImage.PixelWidth * 2, bmpImage.PixelHeight * 2);
                                break;
                            default:
                                break;
                        }

                        BitmapDecoder decoder = await BitmapDecoder.CreateAsync(stream);
                        BitmapTransform transform = new BitmapTransform();
                        // Scaling the decoder output to the WriteableBitmap's size makes the
                        // decoded pixel array match that bitmap's buffer size and fixes the width
                        // and height used for the raster.
                        transform.ScaledWidth = Convert.ToUInt32(wbitmap.PixelWidth);
                        transform.ScaledHeight = Convert.ToUInt32(wbitmap.PixelHeight);


                        width = (int)transform.ScaledWidth;
                        height = (int)transform.ScaledHeight;
                        
                        // Bgra8 makes each pixel four bytes in B, G, R, A order, and straight
                        // alpha leaves colour unscaled by alpha, as the white blend below
                        // requires; EXIF orientation is ignored, so the image prints as stored.
                        pixelData2 = await decoder.GetPixelDataAsync(
                        BitmapPixelFormat.Bgra8,
                        BitmapAlphaMode.Straight,
                        transform,
                        ExifOrientationMode.IgnoreExifOrientation,
                        ColorManagementMode.DoNotColorManage);
                        sourcePixels2 = pixelData2.DetachPixelData();

                        Stream streamWbitmap;
                          streamWbitmap = System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeBufferExtensions.AsStream(wbitmap.PixelBuffer);
                          try
                          {
                              await streamWbitmap.WriteAsync(sourcePixels2, 0, sourcePixels2.Length);
                          }
                          finally
                          {
                              streamWbitmap.Dispose();
                          }
                          streamWbitmap = null;

                        // This is bytes per source row, four per pixel, not three.
                        width_3 = width * 4;
                        // width_8 is the number of bytes per printed row, rounded up, e.g. a width
                        // of 10 gives 1 and then 2 after the remainder check.
                        width_8 = width / 8;

                        if (width % 8 > 0)
                            width_8++;
  
                        // One gray byte per pixel, stored row by row.
                        byte[] sl = new byte[width * height];
                        for (int rloop = 0; rloop < height; rloop++)
                        {
                            int xk = 0;
                             for (int k = 0; k < width_3; k += 4)
                             {
                                 byte1 = sourcePixels2[rloop * width_3 + k];     //B
                                 byte2 = sourcePixels2[rloop * width_3 + k + 1]; //G
                                 byte3 = sourcePixels2[rloop * width_3 + k + 2]; //R
                                 // Weights 0.114 B, 0.587 G and 0.299 R, then blended with white by alpha. Pure
                                 // white gives (255*114 + 255*587 + 255*299) / 1000 = 255.
                                 gray = (byte)(((byte1 * 114) + (byte2 * 587) + (byte3 * 299)) / 1000);
                                 // Fully transparent pixels (alpha 0) turn white (255) and print
                                 // nothing; a black pixel at alpha 128 gives (0 + 255*127)/255 =
                                 // 127, just below the threshold, so it still prints.
                                 gray = (byte)((gray * sourcePixels2[rloop * width_3 + k + 3] + 255 * (255 - sourcePixels2[rloop * width_3 + k + 3])) / 255);
                                 sl[rloop * width + xk] = gray;
                                 xk++;
                             }
                        }

                        //バイナリに変換。
                        int yk = 0;
                        // The packed raster holds width_8 bytes per row, row after row, with the
                        // leftmost pixel in the high bit.
                        byte[] imagedata = new byte[width_8 * height];
                        for (int rloop = 0; rloop < height; rloop++)
                        {
                            for (int k = 0; k < width_8; k++)
                            {
                                nByte = 0;
                                flag = 0x80;
                                for (int bitloop = 0; bitloop < 8; bitloop++)
                                {
                                    // Pixels darker than 128 set a bit, which prints a dot; the
                                    // bounds check leaves the padding bits past the image width at
                                    // 0, so a 10-pixel row ends in a byte with only its top two
                                    // bits from the image.
                                    if (((k * 8) + bitloop < width) && (sl[rloop * width + (k * 8) + bitloop] < 128))
                                    {
                                        nByte = (byte)(nByte | flag);
                                    }
                                    flag = flag >> 1;
                                }
                                imagedata[yk] = nByte;
                                yk++;
                            }
                        }

                        sendstring = String.Empty;
                        // An image wider than the print line always starts at x = 0, whatever the
                        // alignment.
                        if ((width_8 * 8) > m_RecLineWidth)
                        {
                            // CG takes width in bytes, height in dots, then x and y; printX is not
                            // part of the command.
                            sendstring = String.Format("CG {0} {1} {2} {3} ", width_8, height, 0, printY);
                        }
                        else
                        {
                            switch (alignment)
                            {
                                case 0:
                                    sendstring = String.Format("CG {0} {1} {2} {3} ", width_8, height, 0, printY);
                                    break;
                                case 1:
                                    // Centering splits the spare dots evenly, e.g. a 384-dot line
                                    // and width_8 = 20 (160 dots) give x = 112; alignment 2 puts
                                    // all 224 spare dots on the left.
                                    sendstring = String.Format("CG {0} {1} {2} {3} ", width_8, height, (int)((m_RecLineWidth - (width_8 * 8)) / 2), printY);
                                    break;
                                case 2:
                                    sendstring = String.Format("CG {0} {1} {2} {3} ", width_8, height, m_RecLineWidth - (width_8 * 8), printY);
                                    break;
                                // For any other alignment value sendstring stays empty, so the
                                // raster is sent with no CG header.
                                default:
                                    break;
                            }
                        }
                        // The header text, the raw raster bytes and a closing newline go out in
                        // that order.
                        Send( sendstring);
                        Send(imagedata, width_8 * height);
                        Send("\n");
                        wbitmap = null;
                        bmpImage = null;
                        lpszBits = null;
                     }
                     finally
                     {
                        if (stream != null)
                            stream.Dispose();
                     }
                     stream = null;
                     // Success returns 0; the only other result this method returns is 2, when the
                     // file cannot be resolved.
                     ret = 0;
                  }
                  else
                  {
                      ret = 2;
                  }
                  return ret;
	         }

	         //プリンタにビットマップを送信して印刷する
	         public async Task<int> PrintBitmap(long StorageType, string BitmapFileName, long printX, long printY)
	         {
                  int ret;

                  // Cleared for the same reason as in the overload above, so a failed lookup
                  // cannot reuse the previous file.
                  MyBitmapFile = null;
                  if (BitmapFileName.StartsWith("ms-appx:///"))
                  {
                        try
                        {
                            MyBitmapFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
                        }
                        catch
                        {
                            return 2;
                        }
                        if (MyBitmapFile == null)
                        {
                            return 2;
                        }
                  }
                  else
                  {
                       try
                       {
                           // StorageType 1 reads from the Pictures library; 0 and every other
                           // value resolve the name under the installed location, as the overload
                           // above does.
                           switch (StorageType)
                           {
                               case 0:
                                  MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                                  MyBitmapFile = await StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                                  break;
                              case 1:
                                  MyBitmapFile = await Windows.Storage.KnownFolders.PicturesLibrary.GetFileAsync(BitmapFileName);
                                  break;
                              default:
                                  MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                                  MyBitmapFile = await StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                                  break;
                          }
                       }
                       catch
                       {
                           // Any lookup exception, such as a missing file or no access to the
                           // Pictures library, gives result 2.
                           return 2;
                       }
                  }

                  // The resolved StorageFile goes to the overload that takes a file rather than a
                  // name, and its result is returned unchanged.
                  ret = await PrintBitmap(MyBitmapFile, printX, printY);
                  return ret;
	         }
        }
    }
}
