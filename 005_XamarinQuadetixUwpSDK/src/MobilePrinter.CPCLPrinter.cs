/*
 * Prints an image from the app package on a CPCL printer. It loads the file, decodes it to BGRA
 * pixels, converts each pixel to gray, packs the gray values into one bit per dot, and sends a
 * CPCL "CG" graphics command through Send. The command's x position comes from the alignment and
 * the printable width in m_RecLineWidth. The fields MyBitmapFile, MyinstalledLocation and
 * sendstring are overwritten on every call.
 */
using System;
using System.IO;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Imaging;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {      					
        //CPCL Printer 668 series
        public partial class CPCLPrinter
        {
        /// <summary>
        /// Returns 2 when the file cannot be opened and 0 after the data is sent. printY becomes
        /// the CG command's y coordinate. For alignment, 0 is left, 1 is center and 2 is right; any
        /// other value leaves the header empty, so only the raw bitmap bytes and the newline are
        /// sent.
        /// </summary>
        public async Task<int> PrintBitmap(string BitmapFileName, int printY, int alignment)
        {
            //Create StorageFile for the specified image file (png)
            MyBitmapFile = null;
            if(BitmapFileName.StartsWith("ms-appx:///")){
                this.MyBitmapFile = await StorageFile.GetFileFromApplicationUriAsync(new Uri(BitmapFileName));
                if(this.MyBitmapFile == null) {
                    return 2;
                }
            }else{
                try{
                    this.MyinstalledLocation = Windows.ApplicationModel.Package.Current.InstalledLocation;
                    // BitmapFileName is appended directly to the install folder path, so it must
                    // start with a path separator, e.g. "\\Assets\\logo.png". Any exception from
                    // the lookup returns 2.
                    this.MyBitmapFile = await StorageFile.GetFileFromPathAsync(this.MyinstalledLocation.Path + BitmapFileName);  //Use this when release build
                }catch{
                    return 2;
                }
            }

            byte[] m_img = new byte[1]; //Pixel data of the specified bitmap file.
            int w = 0;
            int h = 0;

            if(this.MyBitmapFile == null)
            {
                return 2;
            }
            
            using (IRandomAccessStream BitmapFileStream = await this.MyBitmapFile.OpenAsync(FileAccessMode.Read))
            {
                //Convert bitmap file to data stream
                int scale = 0;
                WriteableBitmap tmpwScaledBitmap = null;
                byte[] tmpbuffer = await GetBytesAsync(this.MyBitmapFile);
                var image = await ImageFromBytes(tmpbuffer);
                switch(scale){
                case 0:
                    // The dimensions of this bitmap set the decode size below and so fix w and h
                    // for everything that follows.
                    tmpwScaledBitmap = await PixelBufferToWriteableBitmap(tmpbuffer,image.PixelWidth,image.PixelHeight);
                    break;
                case 1:
                    tmpwScaledBitmap = await PixelBufferToWriteableBitmap(tmpbuffer,image.PixelWidth*2,image.PixelHeight);
                    break;	
                case 2:
                    tmpwScaledBitmap = await PixelBufferToWriteableBitmap(tmpbuffer,image.PixelWidth,image.PixelHeight*2);
                    break;	
                case 3:
                    tmpwScaledBitmap = await PixelBufferToWriteableBitmap(tmpbuffer,image.PixelWidth*2,image.PixelHeight*2);
                    break;

                }		
                BitmapDecoder decoder = await BitmapDecoder.CreateAsync(BitmapFileStream);
                BitmapTransform transform = new BitmapTransform();
                transform.ScaledWidth = Convert.ToUInt32(tmpwScaledBitmap.PixelWidth);
                transform.ScaledHeight = Convert.ToUInt32(tmpwScaledBitmap.PixelHeight);
                w = (int)transform.ScaledWidth;
                h = (int)transform.ScaledHeight;
                // Bgra8 gives 4 bytes per pixel in B, G, R, A order with no row padding, so row i
                // starts at i*w*4. The alpha byte is never read.
                PixelDataProvider pixelData = await decoder.GetPixelDataAsync(
                        BitmapPixelFormat.Bgra8,
                        BitmapAlphaMode.Straight,
                        transform,
                        ExifOrientationMode.IgnoreExifOrientation,
                        ColorManagementMode.DoNotColorManage);
                // The detached array is read directly by the gray conversion. The copy into the
                // WriteableBitmap below does not feed the printed data.
                m_img = pixelData.DetachPixelData();
                    //Convert data stream to WriteableBitmap
                using (Stream m_img_data = tmpwScaledBitmap.PixelBuffer.AsStream())
                    await m_img_data.WriteAsync(m_img, 0, m_img.Length);

            //Initialize variables
            int m_img_w_byte = w * 4;
            // Bytes per printed row are rounded up to whole bytes. For example, w=100 gives 12,
            // and the remainder of 4 makes it 13.
            int m_printw_byte = w / 8 ;
            if((w % 8)>0){
                m_printw_byte++;
            }

            //Get the store image data from WriteableBitmap and write it to the print data.
            byte[] tmpdata = new byte[w * h];	//Grayscale converted array
            int monocolor;
            for (int i = 0 ; i < h ; i++){	//Convert RGB to grayscale (processed by SDK)
                int grayScale = 0;
                for (int k = 0 ; k < m_img_w_byte ; k+=4){
                    byte colorB = m_img[(i * m_img_w_byte) + k];
                    byte colorG = m_img[(i * m_img_w_byte) + (k+1)];
                    byte colorR = m_img[(i * m_img_w_byte) + (k+2)];
                    // Integer luminance uses weights of 0.299 R, 0.587 G and 0.114 B. White
                    // (255,255,255) gives 255, and pure red gives 76.
                    monocolor = ( (colorB*114) + (colorG*587) + (colorR*299))/1000; //weighted conversion
                    tmpdata[i*w+(grayScale++)] =(byte)monocolor;
                }		
            }
            
            int tmpw_byte = 0;
            byte[] pbdata = new byte[m_printw_byte * h]; //Create print data from grayscale data array.
            for (int i = 0 ; i < h ; i++){
                for (int j = 0 ; j < m_printw_byte ; j++){
                    monocolor = 0;
                    int bitmask = 0x80;
                    // The leftmost pixel goes into the high bit (0x80). A gray value below 128
                    // sets the bit and prints a dot. Bits past w stay 0, so with w=10 the second
                    // byte holds pixels 8 and 9 in 0x80 and 0x40, and its other bits stay blank.
                    for (int k = 0 ; k < 8 ; k++){
                        if((j * 8) + k < w){ 
                            if (tmpdata[(i * w)+(j * 8) + k]<128){
                                monocolor |= bitmask;
                            }
                        }
                        bitmask = bitmask>>1;
                    }
                    pbdata[tmpw_byte+(j)] = (byte)monocolor;

                }
                tmpw_byte = tmpw_byte + m_printw_byte;
            }

            //Store print data in print array
            this.sendstring = string.Empty;
            // The width is compared in dots after padding (bytes*8). Anything wider than the print
            // line is forced to x=0, whatever the alignment.
            if(m_printw_byte * 8 > this.m_RecLineWidth) {
                this.sendstring=("CG " + m_printw_byte + " " + h + " " + 0 + " " + printY + " ");//Print from left edge if image width exceeds print width (no line feed)
            }else{
                switch(alignment){
                case 0:
            
                    this.sendstring=("CG " + m_printw_byte + " " + h + " " + 0 + " " + printY + " ");//left
                    break;
                case 1://Adjust print position (center) and print (no line feed)
                    // With a line width of 384 and 25 bytes per row (200 dots), x is (384-200)/2 =
                    // 92.
                    this.sendstring=("CG " + m_printw_byte + " " + h + " " + ((this.m_RecLineWidth-(m_printw_byte*8))/2) + " " + printY + " ");
                    break;
                case 2:
                    // With the same numbers, x is 384-200 = 184, so the image ends at the right
                    // edge.
                    this.sendstring=("CG " + m_printw_byte + " " + h + " " + (this.m_RecLineWidth-(m_printw_byte*8)) + " " + printY + " ");//Adjust print position (right) and print (no line feed)
                    break;
                default:
                    break;
                }

            }
                
            // The order is required: the text header, then exactly m_printw_byte*h raw bytes, then
            // a newline to end the command.
            this.Send(this.sendstring);
            this.Send(pbdata, m_printw_byte * h);
            this.Send("\n");

            //Source Free
            tmpbuffer = null;
            
            image = null;
                        
            tmpwScaledBitmap = null; 
            }

            // 0 is returned once the three Send calls have been made.
            return 0;
        }
        }

        }
        }
