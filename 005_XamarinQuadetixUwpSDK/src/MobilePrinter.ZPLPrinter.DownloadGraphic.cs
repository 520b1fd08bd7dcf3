/*
 * Converts an image file into a 1-bit-per-pixel ZPL graphic and sends it to the printer for
 * storage under a given name. downloadGraphicFromSource resolves a packaged file, trims the name
 * to eight characters and hands both to downloadGraphic. downloadGraphic decodes the file to BGRA
 * pixels, turns each pixel into a luma value, thresholds it into packed bits and sends a ~DG
 * header followed by the data through Send. Both methods return 0 on success and 2 when no file
 * can be obtained.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.UI.Xaml.Media.Imaging;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        public partial class ZPLPrinter
        {
            public async Task<int> downloadGraphic(StorageFile MyBitmapFile, String saveName)
            {
                int bitmapWidth = 0;
                int bitmapHeight = 0;
                byte[] pixels = new byte[1];
                // A null file skips all work and returns 2.
                if (MyBitmapFile != null) 
                {
                    using (var stream = await MyBitmapFile.OpenAsync(FileAccessMode.Read))
                    {
                        WriteableBitmap MyScaledWriteableBitmap = null;
                        var imageBytes = await GetBytesAsync(MyBitmapFile);

                        var MyImage = await ImageFromBytes(imageBytes);
                        MyScaledWriteableBitmap = await PixelBufferToWriteableBitmap(imageBytes, (int)MyImage.PixelWidth, (int)MyImage.PixelHeight);

                        // The decoder reads from the stream opened above, while GetBytesAsync read
                        // the file separately to build MyImage and the bitmap.
                        var decoder = await BitmapDecoder.CreateAsync(stream);
                         
                        // well in case of scaling..
                        BitmapTransform scaler = new BitmapTransform();
                        // The transform asks the decoder for pixels at the WriteableBitmap's size,
                        // so later loops use those dimensions.
                        scaler.ScaledWidth = Convert.ToUInt32(MyScaledWriteableBitmap.PixelWidth);
                        scaler.ScaledHeight = Convert.ToUInt32(MyScaledWriteableBitmap.PixelHeight);

                        bitmapWidth = (int)scaler.ScaledWidth;
                        bitmapHeight = (int)scaler.ScaledHeight;

                        var pixelData = await decoder.GetPixelDataAsync(
                            BitmapPixelFormat.Bgra8, // WriteableBitmap uses BGRA format
                            BitmapAlphaMode.Straight,
                            scaler,
                            ExifOrientationMode.IgnoreExifOrientation,
                            ColorManagementMode.DoNotColorManage);
                        // Pixels are row-major Bgra8, four bytes per pixel, so each row is
                        // bitmapWidth * 4 bytes long.
                        pixels = pixelData.DetachPixelData();


                        //also see: https://stackoverflow.com/questions/25392140/how-to-save-a-writeablebitmap-to-disk
                        using (Stream fileStream = MyScaledWriteableBitmap.PixelBuffer.AsStream())
                        {
                            // The decoded pixels are written into the WriteableBitmap's own
                            // buffer.
                            await fileStream.WriteAsync(pixels, 0, pixels.Length);
                        }

                        int graphicBytesPerRow = bitmapWidth * 4;
                        // Each output row is rounded up to whole bytes, e.g. a width of 10 gives
                        // 10 / 8 = 1 plus 1 for the remainder, so 2 bytes.
                        int iDataPerRow = ( bitmapWidth / 8);
                        if (bitmapWidth % 8 > 0)
                        {
                            iDataPerRow = iDataPerRow + 1;
                        }

                        // Create the monocrome picture buffer..
                        byte[] monobytes = new byte[bitmapWidth * bitmapHeight];
                        // Builds one grey byte per pixel, indexed row * bitmapWidth + column.
                        for (int irow = 0; irow < bitmapHeight; irow++)
                        {
                            int ibyte = 0;
                            for (int ibit0=0;ibit0<graphicBytesPerRow;ibit0=ibit0+4) {
                                // The first byte of each Bgra8 pixel is blue, whatever the
                                // variable name says.
                                byte thisgraybyte = pixels[irow * graphicBytesPerRow + ibit0];
                                byte thisgreenbyte = pixels[irow * graphicBytesPerRow + ibit0 + 1];
                                byte thisredbyte = pixels[irow * graphicBytesPerRow + ibit0 + 2];
                                // The weights 114, 587 and 299 add up to 1000, so the result stays
                                // within 0..255; pure white (255,255,255) gives 255.
                                byte thismonobyte = (byte)((thisgraybyte * 114 + thisgreenbyte * 587 + thisredbyte * 299) / 1000);
                                monobytes[(irow * bitmapWidth) + (ibyte++)] = thismonobyte;
                            } 
                        }


                        // Construct the GRF image..       
                        int pbits = 0;
                        byte[] MyGrfBytes = new byte[iDataPerRow * bitmapHeight];
                        for (int i = 0; i < bitmapHeight; i++)
                        {
                            // Bits are packed most significant first, so the leftmost pixel of
                            // each group of eight lands in 0x80.
                            for (int j = 0; j < iDataPerRow; j++)
                            {
                                byte grapbyte = 0;
                                byte startbit = 0x80;
                                for (int k = 0; k < 8; k++)
                                {
                                    // Check if j*8+k is within the bitmapwidth...
                                    if ( ((j*8)+k) < bitmapWidth)
                                    {
                                        // Pixels darker than 128 set their bit, so dark areas are
                                        // the ones that print.
                                        if (monobytes[((i * bitmapWidth) + j * 8) + k] < 128)
                                        {
                                            grapbyte = (byte)(grapbyte | (startbit));
                                        }
                                    }
                                    startbit = (byte)(startbit >> 1);
                                } // end of each bit in a byte (8bit)
                                // pbits advances once per byte, always equal to i * iDataPerRow +
                                // j.
                                MyGrfBytes[pbits] = (byte)(grapbyte);
                                pbits = pbits + 1;

                            }// end of each byte(8bit) in a bitmapwidth
                        }// end of each bitmapheight

                        // Send it all to the printer...
                        string cmd = "~DGE:" + saveName + ".GRF," + (iDataPerRow * bitmapHeight) + "," + iDataPerRow + ",";
                        // The header stores the graphic as name.GRF on E: and gives the total byte
                        // count and bytes per row, e.g. width 10 and height 5 give
                        // "~DGE:LOGO.GRF,10,2,".
                        Send(cmd);
                        String ms = ByteArrayToString(MyGrfBytes);
                        // The packed bytes are converted by ByteArrayToString and sent right after
                        // the header.
                        Send(ms);

                        MyScaledWriteableBitmap = null;
                        MyImage = null;
                        imageBytes = null;
                    }
                }
                else
                    return 2;
                // Reached only after the graphic has been sent.
                return 0;
            }

            public async Task<int> downloadGraphicFromSource(string BitmapFileName, string imageSavedName) {
                // Clears the shared field so a failed lookup cannot reuse a file from an earlier
                // call.
                MyBitmapFile = null;
                if (BitmapFileName.StartsWith("ms-appx:///"))
                {
                    MyBitmapFile = await Windows.Storage.StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
                }
                else
                { 
                    try { 
                        MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                        // The path is joined by plain concatenation, so BitmapFileName must begin
                        // with a separator to point inside the install folder.
                        MyBitmapFile = await Windows.Storage.StorageFile.GetFileFromPathAsync(MyinstalledLocation.Path + BitmapFileName);
                    } catch
                    {
                        // Any failure to resolve the path is reported as 2, the same code as a
                        // missing file.
                        return 2;
                    }
                }
                if (MyBitmapFile == null)
                    return 2;

                string saveName = "";
                // Only the first eight characters are kept, e.g. "shippinglabel" becomes
                // "shipping".
                if (imageSavedName.Length > 8)
                {
                    saveName = imageSavedName.Substring(0, 8);
                }
                else
                {
                    saveName = imageSavedName;
                }

                int retInt = await downloadGraphic(MyBitmapFile, saveName);
                return retInt;
            }
        }
    }
}
