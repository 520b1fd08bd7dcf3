/*
 * Builds CPCL command text for 2D barcodes and raster images and pushes it to the printer through
 * Send, one fragment at a time, in the order the printer must receive them. Print2DBarCode chains
 * three steps: a header with clamped size parameters, the data line, and a type-specific end
 * marker. PrintBitmap decodes an image file, flattens it onto white, and streams it as hex bytes
 * at one bit per pixel after a header line. Several methods reuse the shared sendstring field as
 * scratch text before each Send. Connect starts a Bluetooth search, and bluetoothconnect runs a
 * challenge–reply exchange over the port chosen by Connectinterface, setting bOpened from the
 * outcome.
 */
using System;
using Windows.Storage.Streams;
using Windows.Storage;
using Windows.Graphics.Imaging;
using Windows.UI.Xaml.Media.Imaging;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using System.Threading;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        public partial class CPCLPrinter
        {
            /// <summary>
            /// Static, so every CPCLPrinter shares it; bluetoothconnect reads it to choose
            /// bluetoothport (0) or wifiport (1), and any other value skips the send and read
            /// entirely.
            /// </summary>
            private static int Connectinterface = 0;    //0:BT,1:WLAN
            static SemaphoreSlim cpclSemaphore = new SemaphoreSlim(1);


            /// <summary>
            /// Sends the command line in two pieces: the rotation, type and X position first, then
            /// a per-type tail that starts with Y and ends with a newline. Out-of-range sizes are
            /// replaced with defaults rather than rejected, e.g. a PDF417 unitWidth of 40 becomes
            /// 2. A type matching none of the four constants gets only the first piece and no
            /// newline. barcodeType must not be null, since Equals is called on it.
            /// </summary>
            private void setCPCL2DBarcode(long rotation, string barcodeType, long printX, long printY, long unitWidth, long unitHeight, long column, long securityLevel)
            {

                sendstring = string.Empty;
                sendstring = String.Format("{0} {1} {2} ", rotateBarcode(rotation), barcodeType, printX);
                Send(sendstring);

                if (barcodeType.Equals(cpclConst.CMP_CPCL_BCS_PDF417))
                {
                    if ((unitWidth < 1) || (unitWidth > 32))
                    {
                        unitWidth = 2;
                    }

                    if ((unitHeight < 1) || (unitHeight > 32))
                    {   
                        unitHeight = 6;
                    }
                    if ((column < 1) || (column > 30))
                    { 
                        column = 3;
                    }

                    if ((securityLevel < 0) || (securityLevel > 8))
                    {
                        securityLevel = 1;
                    }

                    sendstring = string.Empty;
                    // For PDF417 the parameters map to XD (unitWidth), YD (unitHeight), C (column)
                    // and S (securityLevel).
                    sendstring = String.Format("{0} XD {1} YD {2} C {3} S {4}{5}", printY, unitWidth, unitHeight, column, securityLevel, "\n");
                    Send(sendstring);
                }
                else if (barcodeType.Equals(cpclConst.CMP_CPCL_BCS_MAXICODE))
                {
                    sendstring = string.Empty;
                    // MaxiCode takes no size parameters, so only Y and the line end follow; the
                    // width, height, column and level arguments are ignored.
                    sendstring = String.Format("{0}{1}", printY, "\n");
                    Send(sendstring);

                }
                else if (barcodeType.Equals(cpclConst.CMP_CPCL_BCS_QRCODE))
                {
                    if ((unitWidth < 1) || (unitWidth > 24))
                    {
                        unitWidth = 4;
                    }

                    if ((unitHeight < 1) || (unitHeight > 40))
                    { 
                        unitHeight = 0;
                    }

                    if ((column < 0) || (column > 3))
                    { 
                        column = 1;
                    }

                    if ((securityLevel < 0) || (securityLevel > 7))
                    {
                        securityLevel = 8;
                    }

                    sendstring = string.Empty;
                    // QR reuses the generic parameters under other keys: unitHeight becomes VER,
                    // column ECL, unitWidth MS and securityLevel MSK, so callers must pass them in
                    // those slots.
                    sendstring = String.Format("{0} VER {1} ECL {2} MS {3} MSK {4}{5}", printY, unitHeight, column, unitWidth, securityLevel, "\n");
                    Send(sendstring);
                }
                else if (barcodeType.Equals(cpclConst.CMP_CPCL_BCS_DATAMATRIX))
                {   
                    if ((unitWidth < 1) || (unitWidth > 24))
                    {   
                        unitWidth = 4;
                    }

                    // DataMatrix error correction accepts only the listed values; e.g. 120 is
                    // replaced by 0. unitHeight and securityLevel are not used for this type.
                    if ((column != 0) && (column != 50) && 
                        (column != 80) && (column != 100) && 
                        (column != 140) && (column != 200))
                    {
                        column = 0;
                    }

                    sendstring = string.Empty;
                    sendstring = String.Format("{0} ECC {1} CS {2}{3}", printY, column, unitWidth, "\n");
                    Send(sendstring);
                }
            }

            /// <summary>
            /// Sends the payload unchanged followed by a newline; it belongs between the header
            /// from setCPCL2DBarcode and the end marker.
            /// </summary>
            private void CPCL2DBarcodeData(string data)
            {
                sendstring = string.Empty;
                sendstring = String.Format("{0}{1}", data, "\n");
                Send(sendstring);
            }

            /// <summary>
            /// Closes the barcode block with the end keyword matching the type passed to
            /// setCPCL2DBarcode; an unrecognised type sends nothing.
            /// </summary>
            private void resetCPCL2DBarcode(string barcodeType)
            {   
                sendstring = string.Empty;
                
                if (barcodeType.Equals(cpclConst.CMP_CPCL_BCS_PDF417))
                {
                    Send("ENDPDF\n");
                }
                else if (barcodeType.Equals(cpclConst.CMP_CPCL_BCS_MAXICODE))
                {
                    Send("ENDMAXICODE\n");
                }
                else if (barcodeType.Equals(cpclConst.CMP_CPCL_BCS_DATAMATRIX))
                {
                    Send("ENDDATAMATRIX\n");
                }
                else if (barcodeType.Equals(cpclConst.CMP_CPCL_BCS_QRCODE))
                {
                    Send("ENDQRCODE\n");
                }
            }

            /// <summary>
            /// The three calls must run in this order because the printer reads header, data and
            /// end marker as one block; the return value is 0 regardless of what Send did.
            /// </summary>
            public long Print2DBarCode(long rotation, string barcodeType, long printX, long printY, long unitWidth, long unitHeight, long column, long securityLevel, string data)
            {
                setCPCL2DBarcode(rotation, barcodeType, printX, printY, unitWidth, unitHeight, column, securityLevel);
                CPCL2DBarcodeData(data);
                resetCPCL2DBarcode(barcodeType);
                return 0;
            }

            public async Task<long> SelectTrack(long nSelectTrack)
            {   
                sendstring = string.Empty;
                sendstring = String.Format("{0}{1}", "~MSRRD", nSelectTrack);
                Send(sendstring);

                return cpclConst.CMP_SUCCESS;
            }


            public async Task<long> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3)
            {
                sendstring = string.Empty;
                sendstring = String.Format("{0}", "~MSRRD");
                Send(sendstring);

                return cpclConst.CMP_SUCCESS;
            }
            public async Task<long> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3, byte[] Track4)
            {
                sendstring = string.Empty;
                sendstring = String.Format("{0}", "~MSRRD");
                Send(sendstring);

                return cpclConst.CMP_SUCCESS;
            }

            /// <summary>
            /// Reads the whole file into one array by loading stream.Size bytes in a single
            /// LoadAsync call, with the size cast to uint for that call.
            /// </summary>
            private static async Task<byte[]> GetBytesAsync(StorageFile file)
            {
                var stream = await file.OpenReadAsync();
                using (var reader = new DataReader(stream))
                {
                    await reader.LoadAsync((uint)stream.Size);
                    var bytes = new byte[stream.Size];
                    reader.ReadBytes(bytes);
                    return bytes;
                }
            }

            private async Task<int> PrintBitmap(StorageFile MyBitmapFile, long x, long y)
            {
                int return_val = -1;

                Windows.UI.Xaml.Media.Imaging.BitmapImage MyBitmapImage = new Windows.UI.Xaml.Media.Imaging.BitmapImage();
                var stream = await MyBitmapFile.OpenAsync(FileAccessMode.Read);
                BitmapDecoder qrDecoder = await BitmapDecoder.CreateAsync(stream);
                WriteableBitmap writeableBitmap;

                int pixelWidth = (int)qrDecoder.PixelWidth;
                int pixelHeight = (int)qrDecoder.PixelHeight;

                // Each row is packed at one bit per pixel and padded to whole bytes, e.g. a
                // 100-pixel row needs (100+7)/8 = 13 bytes.
                int Byteperline = (pixelWidth + 7) / 8;
                // Firstflg is 1 at the start of each row so that column 0, which is a multiple of
                // 8, does not flush an empty byte; legth holds the bits gathered so far.
                int Firstflg = 1;
                int legth = 0;

                writeableBitmap = new WriteableBitmap(pixelWidth, pixelHeight);
                var pixelData = await qrDecoder.GetPixelDataAsync(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Straight, new BitmapTransform(), ExifOrientationMode.IgnoreExifOrientation, ColorManagementMode.DoNotColorManage);
                var byteValues = pixelData.DetachPixelData();

                // The decoded BGRA pixels are copied into the pixel buffer sized width ×
                // height × 4.
                await PixelBufferToWriteableBitmap(writeableBitmap, byteValues);
                var QRPixels = writeableBitmap.PixelBuffer.ToArray();
                // Blends each colour channel with white by its pixel's alpha; j | 3 gives the
                // alpha byte of the same 4-byte pixel. Example: a black channel (0) with alpha 128
                // becomes (0·128 + 255·127)/255 = 127, while full alpha leaves the value
                // unchanged. Alpha bytes themselves are skipped.
                for (int j = 0; j < QRPixels.Length; j++)
                    if (j % 4 != 3) QRPixels[j] = (byte)((QRPixels[j] * QRPixels[j | 3] + 255 * (255 - QRPixels[j | 3])) / 255);


                // The header carries x, y, the bytes per row and the pixel height, followed by the
                // fixed fields 0 1; the hex stream is sent right after it.
                sendstring = String.Format("{0}{1}{2}{3}{4}{5} {6}{7}{8}", "! ", x, " ", y, " ", Byteperline, " ", pixelHeight, " 0 1", "\n");
                Send(sendstring);

                // Pixels are 4 bytes each (B, G, R, A); the first three, blended with white by alpha
                // above, are averaged. Below 68 counts as a dark (1) bit; anything else shifts in a 0.
                for (int i = 0; i < QRPixels.Length; i += 4)
                {
                    // The last pixel of each row adds its bit, pads the pending bits to a whole
                    // byte, flushes them as uppercase hex and resets the state, so no byte spans
                    // two rows.
                    if ((((i / 4) + 1) % pixelWidth) == 0)
                    {
                        // If the last pixel sits on a multiple of 8, the previous full byte is
                        // flushed first so this pixel starts a fresh byte.
                        if (Firstflg == 0 && ((i / 4 % pixelWidth % 8) == 0))
                        {
                            Send(legth.ToString("X2"));
                            legth = 0;
                        }
                        legth = (legth << 1) + ((((QRPixels[i + 0] + QRPixels[i + 1] + QRPixels[i + 2]) / 3) < 68) ? 1 : 0);
                        // Shifts the partial byte left so its bits sit at the top and the unused
                        // low bits are zero. Example with width 10: column 9 has index 9 % 8 = 1,
                        // so two bits are held and shifted left by 6.
                        legth <<= 7 - (i / 4 % pixelWidth % 8);
                        Send(legth.ToString("X2"));
                        Firstflg = 1;
                        legth = 0;
                    }
                    else if ((((QRPixels[i + 0] + QRPixels[i + 1] + QRPixels[i + 2]) / 3)) < 68)
                    {
                        // Every 8th pixel (column index divisible by 8) ends a byte. The
                        // accumulated value is sent as two hex digits and restarted with this
                        // pixel's bit.
                        if (Firstflg == 0 && ((i / 4 % pixelWidth % 8) == 0))
                        {
                            Send(legth.ToString("X2"));
                            legth = 1;
                        }
                        else
                        {
                            Firstflg = 0;
                            legth = (legth << 1) + 1;
                        }
                    }
                    else
                    {
                        if (Firstflg == 0 && ((i / 4 % pixelWidth % 8) == 0))
                        {
                            Send(legth.ToString("X2"));
                            legth = 0;
                        }
                        else
                        {
                            Firstflg = 0;
                            legth = legth << 1;
                        }
                    }
                }

                // Releases the file stream opened for the decoder once all pixel data has been
                // sent.
                stream.Seek(0);
                stream.Dispose();

                // A trailing newline ends the hex data.
                sendstring = "\n";
                Send(sendstring);

                return_val = 0;

                return return_val;

            }
            public async Task<int> PrintBitmap(string BitmapFileName, long alignment, long printY)
            {
                int return_val = 0;
                return return_val;
            }

            /// <summary>
            /// Passes the caller's text straight to Send with nothing added, so it must already
            /// contain any newline the printer needs; always returns 0.
            /// </summary>
            public long UserString(string customstring)
            {
                Send(customstring);

                return 0;
            }

            /// <summary>
            /// Gets the port from BluetoothPort.getInstance, sets btsearch before searching and
            /// returns the search result; a NullReferenceException during the search is turned into
            /// 0.
            /// </summary>
            public async Task<int> Connect()
            {
                int ret = 0;

                bluetoothport = BluetoothPort.getInstance();
                try
                {
                    btsearch = true;
                    ret = await MobilePrinter.CPCLPrinter.bluetoothport.SearchBluetooth();
                }
                catch (NullReferenceException)
                {
                    return 0;
                }

                return ret;
            }
            /// <summary>
            /// Sends a 9-byte challenge: three fixed lead bytes, five random bytes at positions 3–7
            /// and a zero terminator. The printer must answer with each random byte XORed with a
            /// fixed character. The first five received bytes are compared with writecheck: any
            /// mismatch clears bOpened and returns -1, otherwise bOpened is set and 0 is returned.
            /// </summary>
            private async Task<int> bluetoothconnect()
            {
                byte[] data = new byte[8];
                byte[] sendbuf = new byte[9];
                byte[] recvbuf = new byte[8];
                byte[] writecheck = new byte[8];

                int i;
                int ret = 0;

                sendbuf[0] = 0x1c;
                sendbuf[1] = 0x5e;
                sendbuf[2] = 0x3f;

                // Odd positions (3, 5, 7) take RandomByte and even positions (4, 6) take
                // RandomReverseByte.
                for (i = 3; i <= 7; i++)
                {
                    if ((i % 2) > 0)
                    {
                        sendbuf[i] = RandomByte();
                    }
                    else
                    {
                        sendbuf[i] = RandomReverseByte();
                    }
                }
                sendbuf[8] = 0x00;

                writecheck[0] = 0x00;
                // Precomputes the expected reply: byte k of writecheck is challenge byte k+3 XORed
                // with a fixed letter; only indexes 0–4 are used.
                writecheck[0] = (byte)(sendbuf[3] ^ 'S');

                writecheck[1] = 0x00;
                writecheck[1] = (byte)(sendbuf[4] ^ 'E');

                writecheck[2] = 0x00;
                writecheck[2] = (byte)(sendbuf[5] ^ 'W');

                writecheck[3] = 0x00;
                writecheck[3] = (byte)(sendbuf[6] ^ 'O');

                writecheck[4] = 0x00;
                writecheck[4] = (byte)(sendbuf[7] ^ 'O');


                // recvbuf is cleared so the comparison sees zeros wherever no byte was read.
                for (i = 0; i < recvbuf.Length; i++)
                {
                    recvbuf[i] = 0;
                }

                switch (Connectinterface)
                {
                    case 0:
                        ret = await bluetoothport.Send(sendbuf, 9);
                        {
                            // ReadBytes(6) is awaited before the bytes are picked up one by one
                            // with GetByte; the WLAN branch follows the same sequence.
                            byte nullbyte = await bluetoothport.ReadBytes(6);
                            {
                                for (i = 0; i < 5; i++)
                                {
                                    recvbuf[i] = await bluetoothport.GetByte(i);
                                }
                            }
                        }
                        break;
                    case 1:
                        ret = await wifiport.Send(sendbuf, 9);
                        {
                            byte nullbyte = await wifiport.ReadBytes(6);
                            {
                                for (i = 0; i < 5; i++)
                                {
                                    recvbuf[i] = await wifiport.GetByte(i);
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }

                // Only five bytes are compared, matching the five random challenge bytes.
                for (i = 0; i < 5; i++)
                {
                    if (writecheck[i] != recvbuf[i])
                    {
                        bOpened = false;
                        return -1;
                    }
                }
                bOpened = true;

                return 0;
            }
        }
    }
}
