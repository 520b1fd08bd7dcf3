/*
 * Builds CPCL command text and raw byte packets for a mobile printer and sends them over the link
 * chosen by the static Connectinterface, Bluetooth or Wi-Fi. Open gets the Bluetooth port and
 * starts a search. PrinterConnect then sends a random challenge and compares the reply to set
 * bOpened, and GetPrinterInfo and SetPrinterInfo exchange fixed six-byte packets. Text, 1D and 2D
 * barcode methods each build command lines in the shared sendstring field and pass them to Send; a
 * 2D barcode needs a header, a data line and an end marker, in that order. Track reads hand caller
 * arrays and flags to a background ReadTrackThread, and the bitmap methods re-encode an image file
 * as BMP bytes for PrintBitmapWithOption.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices.WindowsRuntime;

using Windows.Storage;
using Windows.Storage.Streams;
using Windows.Storage.FileProperties;
using Windows.Graphics.Imaging;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Controls;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        public partial class CPCLPrinter
        {
            /// <summary>
            /// Static, so every CPCLPrinter instance shares one interface choice. PrinterConnect,
            /// GetPrinterInfo and SetPrinterInfo switch on it to pick bluetoothport or wifiport.
            /// </summary>
            private static Int32 Connectinterface = 0; //0-bluetooth, 1-Wifi
            /// <summary>
            /// An initial and maximum count of one admits a single holder at a time across all
            /// instances, because the field is static.
            /// </summary>
            private static SemaphoreSlim cpclSemaphore = new SemaphoreSlim(1, 1);
            /// <summary>
            /// Assigns the bluetoothport field that the Bluetooth branches of PrinterConnect,
            /// GetPrinterInfo and SetPrinterInfo use, so call this before them on that link. The
            /// result is whatever SearchBluetooth returns.
            /// </summary>
            public async Task<int> Open(string name)
            {
                try
                {
                    bluetoothport = BluetoothPort.getInstance();
                    btsearch = true;
                    return await bluetoothport.SearchBluetooth();
                }
                catch (NullReferenceException)
                {
                    // A NullReferenceException from getting the port or starting the search is
                    // reported as 0 rather than thrown to the caller.
                    return 0;
                }
            }

            public async Task<int> Close()
            {
                return 0;
            }

            /// <summary>
            /// Challenge and response: nine bytes go out in recvBuf, and the five expected reply
            /// bytes are prepared in sendBuf. Returns 0 and sets bOpened true only if all five
            /// reply bytes match. Returns -1 and clears bOpened on the first mismatch.
            /// </summary>
            public async Task<int> PrinterConnect()
            {
                Byte[] sendBuf = new Byte[8];
                Byte[] recvBuf = new byte[9];
                Byte[] readBuf = new Byte[8];
                int i = 0;

                // The first three bytes of the outgoing packet are a fixed prefix. Positions 3 to
                // 7 get fresh bytes on every call, and byte 8 is zero.
                recvBuf[0] = 0x1B;
                recvBuf[1] = 0x5e;
                recvBuf[2] = 0x3f;
                for (i = 3; i <= 7; i++)
                {
                    // The odd positions 3, 5 and 7 take RandomByte, and the even positions 4 and 6
                    // take RandomReverseByte.
                    if ((i % 2) > 0) { recvBuf[i] = RandomByte(); }
                    else { recvBuf[i] = RandomReverseByte(); }
                }
                recvBuf[8] = 0x00;

                // Each expected reply byte is the matching challenge byte XORed with a fixed
                // character. For example, challenge byte 0x10 at position 3 gives 0x10 ^ 0x53 =
                // 0x43 as the first expected byte.
                sendBuf[0] = 0x00;
                sendBuf[0] = (byte)(recvBuf[3] ^ (byte)'S');
                sendBuf[1] = 0x00;
                sendBuf[1] = (byte)(recvBuf[4] ^ (byte)'E');
                sendBuf[2] = 0x00;
                sendBuf[2] = (byte)(recvBuf[5] ^ (byte)'W');
                sendBuf[3] = 0x00;
                sendBuf[3] = (byte)(recvBuf[6] ^ (byte)'O');
                sendBuf[4] = 0x00;
                sendBuf[4] = (byte)(recvBuf[7] ^ (byte)'O');
                for (i = 0; i < readBuf.Length; i++)
                {
                    readBuf[i] = 0x00;
                }

                switch (MobilePrinter.CPCLPrinter.Connectinterface)
                {
                    case 0:// BT
                        await bluetoothport.Send(recvBuf, 9);
                        // Six bytes are requested from the port, but only the first five are
                        // copied and compared below.
                        await bluetoothport.ReadBytes(6);
                        for (i = 0; i < 5; i++)
                        {
                            readBuf[i] = await bluetoothport.GetByte(i);
                        }
                        break;
                    case 1:// WIFI
                        await wifiport.Send(recvBuf, 9);
                        await wifiport.ReadBytes(6);
                        for (i = 0; i < 5; i++)
                        {
                            readBuf[i] = await wifiport.GetByte(i);
                        }
                        break;
                }
                // The comparison stops at the first differing index, so a partial match still
                // counts as a failed connection.
                for (i = 0; i < 5; i++)
                {
                    if (sendBuf[i] != readBuf[i])
                    {
                        bOpened = false;
                        return -1;
                    }
                }
                bOpened = true;
                return 0;
            }

            /// <summary>
            /// Produces one line of rotation token, font, size, X, Y and data separated by spaces,
            /// where the rotation token comes from rotateTEXT. A count above 1 adds a separate
            /// COUNT line; 0 or 1 adds nothing. Always returns 0, whatever Send does.
            /// </summary>
            public int PrintText(int rotation, int fontType, int fontSize, int printX, int printY, string data, int count)
            {
                sendstring = String.Empty;
                sendstring = string.Format("{0} {1} {2} {3} {4} {5}\n", rotateTEXT(rotation), fontType, fontSize, printX, printY, data);
                Send(sendstring);

                if (count > 1)
                {
                    sendstring = String.Empty;
                    sendstring = string.Format("COUNT {0}\n", count);
                    Send(sendstring);
                }
                return 0;
            }

            /// <summary>
            /// Only 1 or 90 produce the vertical token; 0, 180, 270 or any other value fall back to
            /// "B".
            /// </summary>
            private string rotateBarcode(int rotation)
            {
                string sRotation = "B";

                if (rotation == 1 || rotation == 90)
                {
                    sRotation = "VB";
                }
                return sRotation;
            }

            /// <summary>
            /// Example: rotation 90, type T, NB 1, ratio 2, height 50, X 10, Y 20, data 123 gives
            /// "VB T 1 2 50 10 20 123" plus a newline. The values are passed through without range
            /// checks.
            /// </summary>
            public int PrintBarCode(int rotation, string barcodeType, int NB, int ratio, int barHeight, int printX, int printY, string data, int count)
            {
                sendstring = String.Empty;
                sendstring = string.Format("{0} {1} {2} {3} {4} {5} {6} {7}\n", rotateBarcode(rotation), barcodeType, NB, ratio, barHeight, printX, printY, data);
                Send(sendstring);
                if (count > 1)
                {
                    sendstring = String.Empty;
                    sendstring = string.Format("COUNT {0}\n", count);
                    Send(sendstring);
                }
                return 0;
            }

            /// <summary>
            /// Sends a BARCODE-TEXT line with the three values. ResetBarcode sends the OFF form of
            /// the same command.
            /// </summary>
            public void SetBarcode(int fontNum, int fontSize, Int32 offset)
            {
                sendstring = String.Empty;
                sendstring = string.Format("BARCODE-TEXT {0} {1} {2}\n", fontNum, fontSize, offset);
                Send(sendstring);

            }

            public void ResetBarcode()
            {
                Send("BARCODE-TEXT OFF\n");
            }

            /// <summary>
            /// Sends the command header (rotation token, type, X and a trailing space) with no
            /// newline. The type-specific branch then finishes the same line, starting with Y. A
            /// type matching none of the four constants leaves the header unterminated. A null
            /// barcodeType throws a NullReferenceException at the first Equals, after the header is
            /// already sent.
            /// </summary>
            private void setCPCL2DBarcode(int rotation, string barcodeType,
           int printX, int printY, int unitWidth, int unitHeight, Int32 column, Int32 securityLevel)
            {
                sendstring = String.Empty;
                sendstring = string.Format("{0} {1} {2} ", rotateBarcode(rotation), barcodeType, printX);
                Send(sendstring);
                if (barcodeType.Equals(cpclConst.CMP_CPCL_BCS_PDF417))
                {

                    // Each PDF417 parameter outside its range is replaced by a default. For
                    // example, unitWidth 40 is outside 1..32 and becomes 2, and column 0 becomes
                    // 3.
                    if ((unitWidth < 1) || (unitWidth > 32)) unitWidth = 2;
                    if ((unitHeight < 1) || (unitHeight > 32)) unitHeight = 6;
                    if ((column < 1) || (column > 30)) column = 3;
                    if ((securityLevel < 0) || (securityLevel > 8)) securityLevel = 1;
                    sendstring = String.Empty;
                    sendstring = string.Format("{0} XD {1} YD {2} C {3} S {4}\n",
                    printY, unitWidth, unitHeight, column, securityLevel);
                    Send(sendstring);
                }

                else if (barcodeType.Equals(cpclConst.CMP_CPCL_BCS_MAXICODE))
                {
                    sendstring = String.Empty;
                    // MaxiCode uses only Y, so unitWidth, unitHeight, column and securityLevel are
                    // ignored for this type.
                    sendstring = string.Format("{0}\n", printY);
                    Send(sendstring);

                }

                else if (barcodeType.Equals(cpclConst.CMP_CPCL_BCS_QRCODE))
                {
                    // QR reuses the generic parameters: unitHeight is sent after VER, column after
                    // ECL, unitWidth after MS, and securityLevel after MSK. Each value outside its
                    // checked range is replaced by a fixed value first; for example, unitWidth 30
                    // becomes 4.
                    if ((unitWidth < 1) || (unitWidth > 24)) unitWidth = 4;
                    if ((unitHeight < 1) || (unitHeight > 40)) unitHeight = 0;
                    if ((column < 0) || (column > 3)) column = 1;
                    if ((securityLevel < 0) || (securityLevel > 7)) securityLevel = 8;
                    sendstring = String.Empty;
                    sendstring = string.Format("{0} VER {1} ECL {2} MS {3} MSK {4}\n",
                    printY, unitHeight, column, unitWidth, securityLevel);
                    Send(sendstring);
                }
                else if (barcodeType.Equals(cpclConst.CMP_CPCL_BCS_DATAMATRIX))
                {

                    if ((unitWidth < 1) || (unitWidth > 24)) unitWidth = 4;

                    // Only the listed ECC values pass through unchanged. Any other column, such as
                    // 60, is sent as ECC 0.
                    switch (column)
                    {
                        case 0:
                        case 50:
                        case 80:
                        case 100:
                        case 140:
                        case 200:
                            break;
                        default:
                            column = 0;
                            break;
                    }
                    sendstring = String.Empty;
                    sendstring = string.Format("{0} ECC {1} CS {2}\n",
                    printY, column, unitWidth);
                    Send(sendstring);
                }
            }

            /// <summary>
            /// The data goes out as its own newline-terminated line, between the header from
            /// setCPCL2DBarcode and the end marker from resetCPCL2DBarcode.
            /// </summary>
            private void CPCL2DBarcodeData(string data)
            {
                sendstring = String.Empty;
                sendstring = string.Format("{0}\n", data);
                Send(sendstring);

            }
            /// <summary>
            /// Sends the end marker that matches the barcode type. An unrecognised type sends
            /// nothing, so no closing line follows its data.
            /// </summary>
            private void resetCPCL2DBarcode(string barcodeType)
            {
                sendstring = String.Empty;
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
                return;
            }

            /// <summary>
            /// The order of the three calls matters: the type-specific header, then the data line,
            /// then the end marker. Always returns 0, even when the type is unknown or values were
            /// replaced by defaults.
            /// </summary>
            public int Print2DBarCode(int rotation, string barcodeType, int printX,
           int printY, int unitWidth, int unitHeight, Int32 column, Int32 securityLevel,
           string data)
            {
                setCPCL2DBarcode(rotation, barcodeType, printX, printY, unitWidth, unitHeight, column, securityLevel);
                CPCL2DBarcodeData(data);
                resetCPCL2DBarcode(barcodeType);
                return 0;
            }
            /// <summary>
            /// Accepts only wLength 6 and otherwise returns -1. It also returns -1 for an unknown
            /// interface and -2 on any exception, including buffers shorter than wLength. The first
            /// wLength bytes of recvBuf are zeroed before sending. Only four reply bytes are
            /// copied into recvBuf.
            /// </summary>
            public async Task<int> GetPrinterInfo(Byte[] sendBuf, int wLength, Byte[] recvBuf)
            {
                int iIndex = 0;
                try
                {
                    for (iIndex = 0; iIndex < wLength; iIndex++)
                    {
                        recvBuf[iIndex] = 0x00;
                    }
                    switch (MobilePrinter.CPCLPrinter.Connectinterface)
                    {
                        // Compares Connectinterface with the CPCLConst connection constants cast
                        // to int, where PrinterConnect uses the literals 0 and 1.
                        case (int)CPCLConst.CONNECTION_BLUETOOTH:
                            {
                                if (wLength == 6)
                                {
                                    await bluetoothport.Send(sendBuf, wLength);
                                    await bluetoothport.ReadBytes(wLength);
                                    // Only indices 0 to 3 are filled from the reply, so recvBuf
                                    // needs at least six bytes: four for the reply and six for the
                                    // earlier zeroing.
                                    for (iIndex = 0; iIndex < 4; iIndex++)
                                    {
                                        recvBuf[iIndex] = await bluetoothport.GetByte(iIndex);
                                    }
                                    return 0;
                                }
                                else
                                {
                                    return -1;
                                }
                            }
                        case (int)CPCLConst.CONNECTION_WIFI:
                            {
                                if (wLength == 6)
                                {
                                    await wifiport.Send(sendBuf, wLength);
                                    await wifiport.ReadBytes(wLength);
                                    for (iIndex = 0; iIndex < 4; iIndex++)
                                    {
                                        recvBuf[iIndex] = await wifiport.GetByte(iIndex);

                                    }
                                    return 0;
                                }
                                else
                                {
                                    return -1;
                                }
                            }
                    }
                    return -1;
                }
                catch (Exception)
                {
                    return -2;
                }
            }
            /// <summary>
            /// Same contract as GetPrinterInfo without a reply: 0 when six bytes are sent, -1 for
            /// another length or interface, -2 on exception.
            /// </summary>
            public async Task<int> SetPrinterInfo(Byte[] sendBuf, int wLength)
            {
                try
                {
                    switch (MobilePrinter.CPCLPrinter.Connectinterface)
                    {
                        case (int)CPCLConst.CONNECTION_BLUETOOTH:
                            {
                                if (wLength == 6)
                                {
                                    // Nothing is read back on either link, so success means only
                                    // that the send completed without an exception.
                                    await bluetoothport.Send(sendBuf, wLength);
                                    return 0;
                                }
                                else
                                {
                                    return -1;
                                }
                            }
                        case (int)CPCLConst.CONNECTION_WIFI:
                            {
                                if (wLength == 6)
                                {
                                    await wifiport.Send(sendBuf, wLength);
                                    return 0;
                                }
                                else
                                {
                                    return -1;
                                }
                            }
                    }
                    return -1;
                }
                catch (Exception)
                {
                    return -2;
                }
            }

            /// <summary>
            /// Builds a nine-byte packet that starts with 0x1B, followed by the low four bits of
            /// nSelectTrack; the other seven bytes stay zero. For example, 0x13 sends 0x03 as the
            /// second byte. The whole nine-byte array goes through the byte-array overload of Send.
            /// </summary>
            public async Task<int> SelectTrack(int nSelectTrack)
            {
                Byte[] sendBuf = new Byte[9];

                sendBuf[0] = 0x1b;
                sendBuf[1] = (byte)((nSelectTrack & 0x0f));

                await Send(sendBuf);

                return 0;
            }

            /// <summary>
            /// Stores the three caller arrays by reference, so anything ReadTrackThread writes into
            /// Track1 to Track3 lands in the caller's arrays. Track4 is nulled and bTrack_1_2_3 is
            /// set to select the three-track mode. The background task is started and not awaited,
            /// so 0 comes back before any track data exists.
            /// </summary>
            public async Task<int> ReadTrack(Byte[] Track1, Byte[] Track2, Byte[] Track3)
            {
                this.Track1 = Track1;
                this.Track2 = Track2;
                this.Track3 = Track3;
                this.Track4 = null;

                bTrack_1_2_3 = true;
                bRead = false;

                Task.Run(() => ReadTrackThread());

                return 0;
            }

            /// <summary>
            /// Same as the three-track overload, but Track4 is kept and bTrack_1_2_3 is false to
            /// select the four-track mode. bRead is reset to false before the task starts.
            /// </summary>
            public async Task<int> ReadTrack(Byte[] Track1, Byte[] Track2, Byte[] Track3, Byte[] Track4)
            {
                this.Track1 = Track1;
                this.Track2 = Track2;
                this.Track3 = Track3;
                this.Track4 = Track4;

                bTrack_1_2_3 = false;
                bRead = false;

                Task.Run(() => ReadTrackThread());

                return 0;
            }

            public async Task<int> ReadCancel()
            {
                // Sets the bRead flag that both ReadTrack overloads clear before starting
                // ReadTrackThread.
                bRead = true;

                // Thread.Sleep blocks the calling thread for one second before returning, rather
                // than yielding as an awaited delay would.
                Thread.Sleep(1000);

                return 0;
            }
            /// IMAGE PRINT - START
            private static async Task<byte[]> GetBytesAsync(StorageFile file)
            {
                byte[] fileBytes = null;
                using (var stream = await file.OpenReadAsync())
                {
                    fileBytes = new byte[stream.Size];
                    using (var reader = new DataReader(stream))
                    {
                        await reader.LoadAsync((uint)stream.Size);
                        reader.ReadBytes(fileBytes);
                    }
                }

                return fileBytes;
            }

            /// <summary>
            /// Copies the bytes into an in-memory stream and decodes them into a BitmapImage. The
            /// stream is disposed once SetSourceAsync completes.
            /// </summary>
            private static async Task<BitmapImage> ImageFromBytes(byte[] bytes)
            {
                var image = new BitmapImage();

                using (InMemoryRandomAccessStream stream = new InMemoryRandomAccessStream())
                {
                    await stream.WriteAsync(bytes.AsBuffer());
                    // Writing leaves the stream position at the end, so it is rewound to 0 before
                    // decoding; otherwise the decoder would see no data.
                    stream.Seek(0);
                    await image.SetSourceAsync(stream);
                }
                return image;
            }

            /// <summary>
            /// A BGRA8 pixel buffer holds width x height x 4 bytes. The copy is capped at the
            /// shorter of the array and the buffer, so a 2x2 bitmap (16 bytes) given a 20-byte
            /// array takes only 16 bytes. A shorter array leaves the remaining pixels as they were.
            /// </summary>
            private async Task PixelBufferToWriteableBitmap(WriteableBitmap wb, byte[] bgra)
            {
                using (Stream stream = wb.PixelBuffer.AsStream())
                {
                    await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
                }
            }
            /// <summary>
            /// Creates a bitmap of the given size and fills its pixel buffer with the same capped
            /// copy as the overload above.
            /// </summary>
            private async Task<WriteableBitmap> PixelBufferToWriteableBitmap(byte[] bgra, int width, int height)
            {
                var result = new WriteableBitmap(width, height);
                using (Stream stream = result.PixelBuffer.AsStream())
                {
                    await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
                }
                return result;
            }

            /// <summary>
            /// Pipeline: read the image dimensions, decode the file into a WriteableBitmap of that
            /// size, re-encode its BGRA pixels as BMP into memory, read the encoded bytes back and
            /// pass them with x, y and the mask flag to PrintBitmapWithOption. A null file only
            /// logs and returns 0. This overload has no catch, so decode or encode errors reach the
            /// caller.
            /// </summary>
            private async Task<int> PrintBitmap(StorageFile MyBitmapFile, int x, int y)
            {
                if (MyBitmapFile == null)
                {
                    System.Diagnostics.Debug.WriteLine("MyBitmapFile is null");
                    return 0;
                }

                ImageProperties bitmapImage = await MyBitmapFile.Properties.GetImagePropertiesAsync();
                System.Diagnostics.Debug.WriteLine("Image Resolution: " + bitmapImage.Width + " x " + bitmapImage.Height);

                // Open a stream for the selected photo
                WriteableBitmap MyBitmap = new WriteableBitmap((int)bitmapImage.Width, (int)bitmapImage.Height);
                IRandomAccessStream sourceStream = await MyBitmapFile.OpenReadAsync();
                await MyBitmap.SetSourceAsync(sourceStream);

                // The result of IsImagemaskAsync on the file is passed on unchanged as the last
                // argument of PrintBitmapWithOption.
                Boolean Smaskcheck = await MyBitmapFile.IsImagemaskAsync();

                // Prepare encoder properties
                BitmapPropertySet propertySet = new BitmapPropertySet();
                BitmapTypedValue qualityValue = new BitmapTypedValue(1.0, Windows.Foundation.PropertyType.Single);
                propertySet.Add("ImageQuality", qualityValue);
                IRandomAccessStream stream = new InMemoryRandomAccessStream();

                // Create the encoder from the stream 
                BitmapEncoder encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.BmpEncoderId, stream);
                // Get all of the pixel data as an array of bytes
                Stream pixelStream = MyBitmap.PixelBuffer.AsStream();
                byte[] pixels = new byte[pixelStream.Length];
                await pixelStream.ReadAsync(pixels, 0, pixels.Length);

                // Write the pixel data onto the encoder.
                encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Straight, (uint)MyBitmap.PixelWidth, (uint)MyBitmap.PixelHeight, 96.0, 96.0, pixels);

                // Flush the data to the in-memory stream
                await encoder.FlushAsync();

                // After FlushAsync the stream position is at the end of the encoded data. Seeking
                // to 0 lets the following read return the full BMP from its first byte.
                stream.Seek(0);
                byte[] bitmapBytes = new byte[stream.Size];
                await stream.ReadAsync(bitmapBytes.AsBuffer(), (uint)stream.Size, InputStreamOptions.None);

                await PrintBitmapWithOption(bitmapBytes, x, y, Smaskcheck);

                return 0;
            }
            /// <summary>
            /// Loads the file from a full path, then runs the same decode, BMP re-encode and
            /// readback as the private overload. The alignment value is passed in the position
            /// where the other overloads pass X. A missing file or undecodable image raises an
            /// exception that is logged below. Every path returns 0, so the result does not signal
            /// success.
            /// </summary>
            public async Task<int> PrintBitmap(string BitmapFileName, int alignment, int printY)
            {
                string BitmapName;
                try
                {
                    BitmapName = BitmapFileName;

                    StorageFile MyBitmapFile = await StorageFile.GetFileFromPathAsync(BitmapName);

                    if (MyBitmapFile == null)
                    {
                        System.Diagnostics.Debug.WriteLine("MyBitmapFile is null");
                        return 0;
                    }

                    ImageProperties bitmapImage = await MyBitmapFile.Properties.GetImagePropertiesAsync();
                    System.Diagnostics.Debug.WriteLine("Image Resolution: " + bitmapImage.Width + " x " + bitmapImage.Height);

                    WriteableBitmap MyBitmap = new WriteableBitmap((int)bitmapImage.Width, (int)bitmapImage.Height);
                    IRandomAccessStream sourceStream = await MyBitmapFile.OpenReadAsync();
                    await MyBitmap.SetSourceAsync(sourceStream);

                    Boolean Smaskcheck = await MyBitmapFile.IsImagemaskAsync();

                    // Prepare encoder properties
                    BitmapPropertySet propertySet = new BitmapPropertySet();
                    BitmapTypedValue qualityValue = new BitmapTypedValue(1.0, Windows.Foundation.PropertyType.Single);
                    propertySet.Add("ImageQuality", qualityValue);
                    IRandomAccessStream stream = new InMemoryRandomAccessStream();

                    // Create the encoder from the stream 
                    BitmapEncoder encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.BmpEncoderId, stream);

                    // Get all of the pixel data as an array of bytes
                    Stream pixelStream = MyBitmap.PixelBuffer.AsStream();
                    byte[] pixels = new byte[pixelStream.Length];
                    await pixelStream.ReadAsync(pixels, 0, pixels.Length);

                    // Write the pixel data onto the encoder.
                    encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Straight, (uint)MyBitmap.PixelWidth, (uint)MyBitmap.PixelHeight, 96.0, 96.0, pixels);

                    // Flush the data to the in-memory stream
                    await encoder.FlushAsync();

                    stream.Seek(0);
                    byte[] bitmapBytes = new byte[stream.Size];
                    await stream.ReadAsync(bitmapBytes.AsBuffer(), (uint)stream.Size, InputStreamOptions.None);

                    // Calls the four-argument PrintBitmapWithOption, the same one the private
                    // overload uses.
                    await PrintBitmapWithOption(bitmapBytes, alignment, printY, Smaskcheck);
                    return 0;
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine(e.StackTrace);
                    return 0;
                }
            }
            /// <summary>
            /// Same pipeline as the path-based overload above, but forwards StorageType as a fifth
            /// argument to PrintBitmapWithOption. Errors are likewise logged and reported as 0.
            /// </summary>
            public async Task<int> PrintBitmap(string BitmapFileName, int printX, int printY, int StorageType)
            {
                try
                {
                    // StorageType : 0 - Flash , 1 - DRAM

                    string BitmapName;
                    BitmapName = BitmapFileName;

                    StorageFile MyBitmapFile = await StorageFile.GetFileFromPathAsync(BitmapName);

                    if (MyBitmapFile == null)
                    {
                        System.Diagnostics.Debug.WriteLine("MyBitmapFile is null");
                        return 0;
                    }

                    ImageProperties bitmapImage = await MyBitmapFile.Properties.GetImagePropertiesAsync();
                    System.Diagnostics.Debug.WriteLine("Image Resolution: " + bitmapImage.Width + " x " + bitmapImage.Height);

                    WriteableBitmap MyBitmap = new WriteableBitmap((int)bitmapImage.Width, (int)bitmapImage.Height);
                    IRandomAccessStream sourceStream = await MyBitmapFile.OpenReadAsync();
                    await MyBitmap.SetSourceAsync(sourceStream);

                    Boolean Smaskcheck = await MyBitmapFile.IsImagemaskAsync();

                    // Prepare encoder properties
                    BitmapPropertySet propertySet = new BitmapPropertySet();
                    BitmapTypedValue qualityValue = new BitmapTypedValue(1.0, Windows.Foundation.PropertyType.Single);
                    propertySet.Add("ImageQuality", qualityValue);
                    IRandomAccessStream stream = new InMemoryRandomAccessStream();

                    // Create the encoder from the stream 
                    BitmapEncoder encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.BmpEncoderId, stream);

                    // Get all of the pixel data as an array of bytes
                    Stream pixelStream = MyBitmap.PixelBuffer.AsStream();
                    byte[] pixels = new byte[pixelStream.Length];
                    await pixelStream.ReadAsync(pixels, 0, pixels.Length);

                    // Write the pixel data onto the encoder.
                    encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Straight, (uint)MyBitmap.PixelWidth, (uint)MyBitmap.PixelHeight, 96.0, 96.0, pixels);

                    // Flush the data to the in-memory stream
                    await encoder.FlushAsync();

                    stream.Seek(0);
                    byte[] bitmapBytes = new byte[stream.Size];
                    await stream.ReadAsync(bitmapBytes.AsBuffer(), (uint)stream.Size, InputStreamOptions.None);

                    await PrintBitmapWithOption(bitmapBytes, printX, printY, Smaskcheck, StorageType);

                    return 0;
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine(e.StackTrace);
                    return 0;
                }
            }
            /// IMAGE PRINT - END

            public int UserString(string customstring)
            {
                Send(customstring);
                return 0;
            }
        }
    }
}
