/*
 * Builds label-printer command strings and passes them to Send, and routes port calls (character
 * set, code page, connection checks, identification reads and writes) to the Bluetooth or Wi-Fi
 * port chosen by the static Connectinterface value. Page methods share the startXA flag. startPage
 * sends ^XA. endPage sends ^PQ and ^XZ and clears the flag. Setters such as setSpeed or
 * setDarkness send ^XA first when no format is open and leave the flag set, so a later endPage
 * closes that format. Field methods for text, barcodes, shapes and stored graphics send an ^FO
 * origin plus their own command, and never open or close a format themselves. Bitmap and graphic
 * methods resolve a StorageFile into the shared MyBitmapFile field, then pass it on to drawing or
 * download routines.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Globalization;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml;
using Windows.Graphics.Imaging;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        public partial class ZPLPrinter
        {
            #region variable
            /// <summary>
            /// Being static, this one semaphore is shared by every ZPLPrinter instance. Its initial
            /// count of 1 makes it a mutual-exclusion lock, and here it keeps setCharacterSet and
            /// the RecLineWidth setter from running at the same time.
            /// </summary>
            static SemaphoreSlim zplSemaphore = new SemaphoreSlim(1);
            /// <summary>
            /// Every switch below compares this value with Settings.CPL_PORT_BT and
            /// Settings.CPL_PORT_WIFI. A value matching neither skips the port call or takes the
            /// default result, and because it is static, one value applies to all instances.
            /// </summary>
            static int Connectinterface = 0;
            #endregion

            #region CodePage and set CodePage
            /// <summary>
            /// Forwards the character-set number to the active port while holding zplSemaphore. It
            /// returns 0 whether or not a port case matched.
            /// </summary>
            public int setCharacterSet(int iCharSet)
            {
                // Wait blocks the calling thread synchronously until the semaphore count is free.
                zplSemaphore.Wait();
                switch (Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                    bluetoothport.setCharacterSet(iCharSet);
                    break;

                    case Settings.CPL_PORT_WIFI:
                    wifiport.setCharacterSet(iCharSet);
                    break;
                }

                zplSemaphore.Release();
                return 0;
            }
            /// <summary>
            /// Reads and writes the encoding name on the active port. In the getter, an exception
            /// becomes a fixed placeholder string. In the setter, an exception is swallowed, and an
            /// interface matching neither case does nothing.
            /// </summary>
            public string CodePage
            {
                get
                {
                    try
                    {
                        switch (Connectinterface)
                        {
                            case Settings.CPL_PORT_BT:
                                return bluetoothport.CodePage;
                            case Settings.CPL_PORT_WIFI:
                                return wifiport.CodePage;
                            default:
                                // Callers get an encoding name even before any port is selected.
                                return "iso-8859-1";
                        }
                    }
                    catch (Exception e)
                    {
                        return "?????";
                    }
                }
                set
                {
                    try
                    {
                        switch (Connectinterface)
                        {
                            case Settings.CPL_PORT_BT:
                                bluetoothport.CodePage = value;
                                break;
                            case Settings.CPL_PORT_WIFI:
                                wifiport.CodePage = value;
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                    }

                }
            }

            /// <summary>
            /// Backed by m_RecLineWidth. Reads take no lock, while writes go through zplSemaphore.
            /// </summary>
            public long RecLineWidth
            {
                get
                {
                    try
                    {
                        return m_RecLineWidth;
                    }
                    catch (Exception e)
                    {
                        return m_RecLineWidth;
                    }
                }

                set
                {
                    zplSemaphore.Wait();
                    try
                    {
                        m_RecLineWidth = value;
                    }
                    catch (Exception e) { /* do nothing*/ }
                    finally
                    {
                        // Releasing in finally returns the count to 1 even if the assignment
                        // throws, so the next Wait does not block forever.
                        zplSemaphore.Release();
                    }
                }
            }

            #endregion

            #region TELRADOR ID Check Command
            /// <summary>
            /// Writes identification requests to the active port, reads a reply of up to 16 bytes,
            /// and compares its first three non-zero bytes with the first three entries of m_Mode.
            /// If the first pair of requests (ESCPId1, then ESCPId4) gives no match, it retries
            /// with ESCPId2, then ESCPId4. It returns 0 when no exception occurs and
            /// zplConst.EPL_ID_CHECK_FAIL when one does.
            /// </summary>
            async Task<int> TELRADOR_ID_Check()
            {
                try
                {
                    // Some entries of these requests are overwritten below with the two per-call
                    // random values, so the literals are not exactly what gets sent.
                    byte[] ESCPId1 = { 0x1B, 0x23, 0x23, 0x50, 0x43, 0x4C, 0x2C, 0x50, 0x52, 0x49, 0x4E, 0x54, 0x45, 0x52, 0x2C, 0x23, 0x23, 0, 0, 0 }; //SWD-310L, SWD-450L, LK-P11, LK-P12, LK-P21, LK-P22
                    byte[] ESCPId2 = { 0x1B, 0x23, 0x23, 0x49, 0x44, 0x44, 0x51, 0x23, 0x23, 0 };//SWD-310L, SWD-450L, LK-11, LK-P12, LK-P21, LK-P22
                    byte[] ESCPId3 = { 0x1B, 0x50, 0x53, 0x23, 0x23, 0 };//SPP-L100, SPP-L300, SPP-L410, LK-P20, LK-P30
                    byte[] ESCPId4 = { 0x1B, 0x23, 0x23, 0x50, 0x43, 0x4C, 0x2C, 0x50, 0x52, 0x49, 0x4E, 0x54, 0x45, 0x52, 0x2C, 0x23, 0x23};//SWD-310L, SWD-350L, SWD-450L, LK-P11, LK-P12, LK-P21, LK-P22
                    byte[] m_Mode = { 0x50, 0x43, 0x4C,  0}; 
                    byte[] buf = new byte[16];

                    int read = 0;
                    bool IDRead;
                    // Both values are drawn once per call, then copied into fixed trailing slots
                    // of the other requests and into m_Mode[3]. Every request in one call
                    // therefore carries the same pair.
                    ESCPId1[18] = RandomByte();
                    ESCPId1[19] = RandomReverseByte();                    
                    ESCPId2[7] = ESCPId1[18];
                    ESCPId2[8] = ESCPId1[19];
                    ESCPId3[2] = ESCPId1[18];
                    ESCPId3[3] = ESCPId1[19];
                    ESCPId4[15] = ESCPId1[18];
                    ESCPId4[16] = ESCPId1[19];
                    m_Mode[3] = ESCPId1[19];

                    IDRead = false;

                    // Both requests are written before the single read that follows.
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT: //bluetooth
                            bluetoothport.Write(ESCPId1, ESCPId1.Length);
                            bluetoothport.Write(ESCPId4, ESCPId4.Length);
                            break;


                        case Settings.CPL_PORT_WIFI: //wifi
                            wifiport.Write(ESCPId1, ESCPId1.Length);
                            wifiport.Write(ESCPId4, ESCPId4.Length);

                            m_Mode[3] = 0x48;
                            break;

                    }
                    //여기서 Model Name값을 읽는다.
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            bluetoothport.Read(buf, ref read);
                            break;
                        case Settings.CPL_PORT_WIFI: 
                            wifiport.Read(buf, ref read); 
                            break;
                    }
                    // Runs after each read. For Bluetooth, it forwards index 0 to the port only
                    // once a search has set btsearch; for Wi-Fi, it just returns iConnecting.
                    SetPrinter(0);

                    // Zero bytes are removed wherever they occur, so the non-zero bytes move to
                    // the front. For example, a 16-byte buffer with 5 data bytes among zeros
                    // becomes a 5-element array.
                    buf = buf.Where((val, idx) => val != 0x00).ToArray();

                    // An empty reply, or one with fewer than three non-zero bytes, leaves IDRead
                    // false and leads to the retry below.
                    if (buf.Length >= 3)
                    {
                        Debug.WriteLine("{0:X2} {1:X2} {2:X2} ", buf[0], buf[1], buf[2]);
                        Debug.WriteLine("{0:X2} {1:X2} {2:X2} ", m_Mode[0], m_Mode[1], m_Mode[2]);

                        if ((buf[0] == m_Mode[0]) && (buf[1] == m_Mode[1]) && (buf[2] == m_Mode[2]))
                        {
                            IDRead = true;
                        }
                    }

                    // The retry uses the same read, zero filter and three-byte comparison. A
                    // mismatch is only written to the debug output.
                    if (!IDRead)
                    {
                        switch (Connectinterface)
                        {
                            case Settings.CPL_PORT_BT: //bluetooth
                                bluetoothport.Write(ESCPId2, ESCPId2.Length);
                                bluetoothport.Write(ESCPId4, ESCPId4.Length);
                                break;


                            case Settings.CPL_PORT_WIFI: //wifi
                                wifiport.Write(ESCPId2, ESCPId2.Length);
                                wifiport.Write(ESCPId4, ESCPId4.Length);
                                break;

                        }
                        //여기서 Model Name값을 읽는다.
                        switch (Connectinterface)
                        {
                            case Settings.CPL_PORT_BT:
                                bluetoothport.Read(buf, ref read);
                                break;
                            case Settings.CPL_PORT_WIFI:
                                wifiport.Read(buf, ref read);
                                break;
                        }
                        SetPrinter(0);

                        buf = buf.Where((val, idx) => val != 0x00).ToArray();
                        if (buf.Length >= 3)
                        {

                            if ((buf[0] == m_Mode[0]) && (buf[1] == m_Mode[1]) && (buf[2] == m_Mode[2]))
                            {
                                IDRead = true;
                            }
                            else
                            {
                                Debug.WriteLine("{0:X2} {1:X2} {2:X2} ", buf[0], buf[1], buf[2]);
                            }
                        }
                    }
            

                    return 0;

                }
                catch (Exception e)
                {
                    // Any exception from a port write or read ends the check with this code
                    // instead of reaching the caller.
                    return zplConst.EPL_ID_CHECK_FAIL;
                }

            }
            /// <summary>
            /// Fills 8 random bytes, scans them first to last and maps each byte b to (b % 100) +
            /// 1, returning the first result above 1. Values therefore fall in 2..100: 200 maps to
            /// 1 and is skipped, while 42 maps to 43 and is returned. If all eight map to 1, a
            /// fresh set of bytes is drawn.
            /// </summary>
            byte RandomByte()
            {
                byte nNum = 0;
                int i;
                bool fBreak = false;
                byte[] hex = new byte[8];
                Random rnd = new Random();

                while (nNum < 1000)
                {
                    rnd.NextBytes(hex);
                    for (i = 0; i < 8; i++)
                    {
                        // b % 100 lies in 0..99, so the sum lies in 1..100 and fits in a byte
                        // without overflow.
                        nNum = (byte)((hex[i] % 100) + 1);

                        if (nNum > 1 && nNum <= 100)
                        {
                            fBreak = true;
                            break;
                        }
                    }
                    if (fBreak)
                        break;
                }

                return nNum;

            }
            /// <summary>
            /// Uses the same mapping and 2..100 range as RandomByte, but scans the 8 bytes from
            /// last to first.
            /// </summary>
            byte RandomReverseByte()
            {
                byte nNum = 0;
                int i;
                bool fBreak = false;
                byte[] hex = new byte[8];
                Random rnd = new Random();

                while (nNum < 1000)
                {
                    rnd.NextBytes(hex);
                    for (i = 7; i >= 0; i--)
                    {
                        nNum = (byte)((hex[i] % 100) + 1);

                        if (nNum > 1 && nNum <= 100)
                        {
                            fBreak = true;
                            break;
                        }
                    }
                    if (fBreak)
                        break;
                }

                return nNum;
            }
            #endregion

            #region Connect Printer
            /// <summary>
            /// Searches the paired Bluetooth printers (called by the connects). Only the Bluetooth
            /// interface is handled; it marks a search as done so IsConnected and SetPrinter consult
            /// the port, and returns the search result. Other interfaces return 1 without searching.
            /// </summary>
            public async Task<int> SearchBluetooth()
            {
                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            // btsearch is set before the search is awaited, so IsConnected and
                            // SetPrinter consult the port from this point on.
                            bluetoothport = BluetoothPort.getInstance(); btsearch = true; return await bluetoothport.SearchBluetooth();                        
                    }

                    return true ? 1 : 0;
                }
                catch (NullReferenceException nre)
                {
                    // Only NullReferenceException is turned into 0; any other exception from the
                    // port search reaches the caller.
                    return 0;
                }
            }

            #endregion
            #region Disconnect Printer

            /// <summary>
            /// Bluetooth reports the port's answer for index, but gives 0 until SearchBluetooth has
            /// set btsearch. Wi-Fi returns iConnecting and ignores index. Any other interface, or
            /// any exception, yields 0.
            /// </summary>
            public int IsConnected(int index)
            {
                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            if (btsearch)
                            {
                                return bluetoothport.IsConnected(index);
                            }
                            else
                            {
                                return 0;
                            }
                        case Settings.CPL_PORT_WIFI:
                            return wifiport.iConnecting;
                        default:
                            return 0;

                    }
                }
                catch (Exception e)
                {
                    return 0;
                }
            }

            /// <summary>
            /// Bluetooth selects the printer at index once a search has run. Otherwise it behaves
            /// like IsConnected, returning Wi-Fi's iConnecting or 0. TELRADOR_ID_Check calls it
            /// with 0 after each reply read.
            /// </summary>
            public int SetPrinter(int index)
            {
                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            if (btsearch)
                            {
                                return bluetoothport.SetPrinter(index);
                            }
                            else
                            {
                                return 0;
                            }
                        case Settings.CPL_PORT_WIFI:
                            return wifiport.iConnecting;
                        default:
                            return 0;
                    }
                }
                catch (Exception e)
                {
                    return 0;
                }
            }



            #endregion

            #region Connection Interface 
            #endregion

            #region PRT_th 

            /// <summary>
            /// Returns m_PrinterStatus as stored; nothing is sent to the printer here.
            /// </summary>
            public long status()
            {
                return m_PrinterStatus;
            }

            #endregion

            #region PageControl

            /// <summary>
            /// Sends ^CI with the number appended, so 28 gives ^CI28. If no format is open, it
            /// sends ^XA and sets startXA first, and that format stays open until endPage.
            /// </summary>
            public void setInternationalFont(int internationalFont)
            {
                string value = "^CI" + internationalFont;

                if (!startXA)
                {
                    Send("^XA");
                    startXA = true;
                }

                Send(value);

                if (!startXA)
                {
                    Send("^XZ");
                }
            }

            /// <summary>
            /// Sends ^XA only when startXA is false, so repeated calls open one format until
            /// endPage clears the flag.
            /// </summary>
            public void startPage()
            {
                if (!startXA)
                {
                    Send("^XA");
                    startXA = true;
                }
            }

            /// <summary>
            /// Sends ^PQ followed by q, p, r and o separated by commas, then ^XZ, and clears
            /// startXA. For example, endPage(2, 0, 0, "N") sends ^PQ2,0,0,N and then ^XZ. With no
            /// open format, it sends nothing at all.
            /// </summary>
            public void endPage(int q, int p, int r, string o)
            {
                if (startXA)
                {
                    string endstr = "^PQ" + q + "," + p + "," + r + "," + o;

                    Send(endstr);

                    Send("^XZ");
                    startXA = false;
                }
            }

            /// <summary>
            /// Fills p and r with 0 and o with "N", so endPage(3) sends ^PQ3,0,0,N and then ^XZ.
            /// </summary>
            public void endPage(int quantity)
            {
                endPage(quantity, 0, 0, "N");
            }

            /// <summary>
            /// Appends the speed string unchanged, so "4" gives ^PR4. It opens a format first when
            /// none is open, as setInternationalFont does.
            /// </summary>
            public void setSpeed(string speed)
            {
                string add_data = "^PR" + speed;

                if (!startXA)
                {
                    Send("^XA");
                    startXA = true;
                }

                Send(add_data);

                if (!startXA)
                {
                    Send("^XZ");
                }
            }

            /// <summary>
            /// Uses the tilde form ~SD, so "15" gives ~SD15. Open-format handling is the same as in
            /// setSpeed.
            /// </summary>
            public void setDarkness(string darkness)
            {
                string add_data = "~SD" + darkness;

                if (!startXA)
                {
                    Send("^XA");
                    startXA = true;
                }

                Send(add_data);

                if (!startXA)
                {
                    Send("^XZ");
                }
            }

            /// <summary>
            /// Joins ^PO, ^MN, ^PW and ^LL and sends them in one call, without checking or changing
            /// startXA. For example, ('N', 'Y', 576, 400) sends ^PON^MNY^PW576^LL400.
            /// </summary>
            public void setupPrinter(char orientation, char mTrack, int width, int height)
            {
                string startData = "^PO" + orientation.ToString();

                string mediaField = "^MN" + mTrack.ToString();

                string labelWidth = "^PW" + width;

                string labelHeight = "^LL" + height;

                Send(startData + mediaField + labelWidth + labelHeight);

            }
            #endregion

            #region PrintText
            /// <summary>
            /// Makes three Send calls: the ^FO origin, the ^A font (font char, orientation char,
            /// height, width), and ^FD data closed by ^FS. The ^SF part is added only when both
            /// format and increment are non-null. For example, '0', 'N', 30, 20 at 10,50 with "ABC"
            /// sends ^FO10,50, then ^A0N,30,20, then ^FDABC^FS.
            /// </summary>
            public void printTextFormat(char deviceFont, char orientation, int height, int width, int x, int y, string data, string format, string increment)
            {
                string pos = "^FO" + x + "," + y;
                string font = "^A" + deviceFont.ToString() + orientation.ToString() + "," + height + "," + width;
                string sendData = "^FD" + data;

                if (format != null && increment != null)
                    sendData += "^SF" + format + "," + increment;

                sendData += "^FS";

                Send(pos);
                Send(font);
                Send(sendData);
            }

            /// <summary>
            /// Same output as printTextFormat without the ^SF part.
            /// </summary>
            public void printText(char deviceFont, char orientation, int height, int width, int x, int y, string data)
            {
                printTextFormat(deviceFont, orientation, height, width, x, y, data, null, null);
            }
            #endregion

            #region printBarcode
            /// <summary>
            /// Sends ^BY followed by the list entries joined with commas in list order, so ["2",
            /// "3.0", "50"] gives ^BY2,3.0,50. A null list sends nothing, and an empty list sends
            /// bare ^BY.
            /// </summary>
            public void setBarcodeField(System.Collections.ArrayList barcodeProp)
            {
                int i = 0;

                string data = "^BY";

                char comma = ',';

                if (barcodeProp == null)
                {
                    return;
                }

                // foreach casts each element to string, so a non-string entry throws
                // InvalidCastException.
                foreach (string property in barcodeProp)
                {
                    if (i == 0)
                    {
                        data += property;
                    }
                    else
                    {
                        data += comma.ToString();
                        data += property;
                    }
                    i++;
                }

                Send(data);
            }



            /// <summary>
            /// Builds one string: the ^FO origin, barcodeType appended directly, the comma-joined
            /// properties, and then ^FD, data and ^FS. Nothing is inserted before barcodeType, so
            /// it must carry its own command prefix. For example, "^BC" with ["N", "100"] at 20,30
            /// and "123" gives ^FO20,30^BCN,100^FD123^FS. A null list leaves the command without
            /// parameters.
            /// </summary>
            public void printBarcode(string barcodeType, System.Collections.ArrayList barcodeProp, int x, int y, string data)
            {
                int i = 0;
                string pos;
                char comma = ',';

                pos = "^FO" + x + "," + y + barcodeType;

                if (barcodeProp != null)
                {
                    foreach (string property in barcodeProp)
                    {
                        if (i == 0)
                        {
                            pos += property;
                        }
                        else
                        {
                            pos += comma.ToString();
                            pos += property;
                        }
                        i++;
                    }
                }
                pos += "^FD";
                pos += data;
                pos += "^FS";

                Send(pos);
            }
            #endregion

            #region Draw Barcode

            /// <summary>
            /// The origin and ^GD are sent separately. width, height, thickness, lineColor and
            /// direction are joined in that order, as in ^GD100,50,3,B,R.
            /// </summary>
            public void printDiagonalLine(int x, int y, int width, int height, int thickness, char lineColor, char direction)
            {
                string pos = "^FO" + x + "," + y;
                string data = "^GD" + width + "," + height + "," + thickness + "," + lineColor.ToString() + "," + direction.ToString();

                Send(pos);
                Send(data);
            }

            /// <summary>
            /// For example, (10, 10, 80, 2, 'B') sends ^FO10,10 and then ^GC80,2,B.
            /// </summary>
            public void printCircle(int x, int y, int diameter, int thickness, char lineColor)
            {
                string pos = "^FO" + x + "," + y;
                string data = "^GC" + diameter + "," + thickness + "," + lineColor.ToString();

                Send(pos);
                Send(data);
            }

            /// <summary>
            /// ^GE takes width, height, thickness and lineColor, so 120 by 60 with thickness 2 and
            /// 'B' gives ^GE120,60,2,B.
            /// </summary>
            public void printEllipse(int x, int y, int width, int height, int thickness, char lineColor)
            {
                string pos = "^FO" + x + "," + y;
                string data = "^GE" + width + "," + height + "," + thickness + "," + lineColor.ToString();

                Send(pos);
                Send(data);
            }

            /// <summary>
            /// ^GB takes width, height, thickness, lineColor and rounding. For example, 200 by 100
            /// with thickness 3, 'B' and rounding 0 gives ^GB200,100,3,B,0.
            /// </summary>
            public void printRectangle(int x, int y, int width, int height, int thickness, char lineColor, int rounding)
            {
                string pos = "^FO" + x + "," + y;
                string data = "^GB" + width + "," + height + "," + thickness + "," + lineColor.ToString() + "," + rounding;

                Send(pos);
                Send(data);
            }

            #endregion

            #region Printing 2D CodeI
            /// <summary>
            /// The empty second entry leaves a blank slot between commas. For example, 'N',
            /// security 5, 3 columns, 10 rows and 'N' produce N,,5,3,10,N after the command in
            /// zplConst.BARCODE_PDF417.
            /// </summary>
            public void printPDF417(int x, int y, char orientation, int security, int numOfColumn, int numOfRow, char truncate, string data) 
            {
                System.Collections.ArrayList barcodeProp = new System.Collections.ArrayList();
                barcodeProp.Add(orientation.ToString());
                barcodeProp.Add("");
                barcodeProp.Add(security.ToString());
                barcodeProp.Add(numOfColumn.ToString());
                barcodeProp.Add(numOfRow.ToString());
                barcodeProp.Add(truncate.ToString());

                printBarcode(zplConst.BARCODE_PDF417, barcodeProp, x, y, data);
            }

            /// <summary>
            /// The first field is fixed at "N", followed by model, magfactor and ECL. Model 2,
            /// factor 5 and 'Q' give N,2,5,Q after zplConst.BARCODE_QRCode.
            /// </summary>
            public void printQRCode(int x, int y, int model, int magfactor, char ECL, string data)
            {
                System.Collections.ArrayList barcodeProp = new System.Collections.ArrayList();
                barcodeProp.Add("N");
                barcodeProp.Add(model.ToString());
                barcodeProp.Add(magfactor.ToString());
                barcodeProp.Add(ECL.ToString());
                printBarcode(zplConst.BARCODE_QRCode, barcodeProp, x, y, data);
            }

            /// <summary>
            /// Also leaves the second slot empty, so 'N', 200, 0, 0 gives N,,200,0,0 after
            /// zplConst.BARCODE_DataMatrix.
            /// </summary>
            public void printDataMatrix(int x, int y, char orientation, int quality, int columns, int rows, string data)
            {
                System.Collections.ArrayList barcodeProp = new System.Collections.ArrayList();
                barcodeProp.Add(orientation.ToString());
                barcodeProp.Add("");
                barcodeProp.Add(quality.ToString());
                barcodeProp.Add(columns.ToString());
                barcodeProp.Add(rows.ToString());
                printBarcode(zplConst.BARCODE_DataMatrix, barcodeProp, x, y, data);
            }

            #endregion


            #region PrintBitmapfile

            /// <summary>
            /// Sizes the array from stream.Size and loads that many bytes with one LoadAsync, so
            /// the whole file is read in one pass. LoadAsync takes a uint, which bounds the size it
            /// can load.
            /// </summary>
            static async Task<byte[]> GetBytesAsync(StorageFile file)
            {
                byte[] fileBytes = null;
                using (IRandomAccessStreamWithContentType stream = await file.OpenReadAsync())
                {
                    fileBytes = new byte[stream.Size];
                    using (DataReader reader = new DataReader(stream))
                    {
                        await reader.LoadAsync((uint)stream.Size);
                        reader.ReadBytes(fileBytes);
                    }
                }

                return fileBytes;
            }

            /// <summary>
            /// Wraps the bytes in a MemoryStream adapted to IRandomAccessStream and passes it to
            /// SetSource.
            /// </summary>
            static async Task<BitmapImage> ImageFromBytes(byte[] bytes)
            {
                BitmapImage image = new BitmapImage();
                image.SetSource(new MemoryStream(bytes).AsRandomAccessStream());
                return image;
            }

            /// <summary>
            /// Copies no more bytes than the pixel buffer holds. Extra input is dropped, and a
            /// short array leaves the rest of the buffer unwritten.
            /// </summary>
            private async Task PixelBufferToWriteableBitmap(WriteableBitmap wb, byte[] bgra)
            {
                using (Stream stream = wb.PixelBuffer.AsStream())
                {
                    await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
                }
            }

            /// <summary>
            /// At most width × height × 4 bytes of bgra are written; e.g. 100 × 50 holds 20000.
            /// </summary>
            async Task<WriteableBitmap> PixelBufferToWriteableBitmap(byte[] bgra, int width, int height)
            {
                WriteableBitmap wb = new WriteableBitmap(width, height);
                using (Stream stream = wb.PixelBuffer.AsStream())
                {
                    // Resetting Position makes the copy start at the first pixel.
                    stream.Position = 0;
                    await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
                }
                return wb;
            }
            
            /// <summary>
            /// Decodes the file to BGRA pixels, then draws it at x, y (ZplDrawBitmapFile: ^FO, ^GF).
            /// </summary>
            async Task<int> PrintBitmap(StorageFile MyBitmapFile, long x, long y)
            {
                BitmapDecoder decoder;
                PixelDataProvider pixelData;

                decoder = await BitmapDecoder.CreateAsync(await MyBitmapFile.OpenReadAsync());
                pixelData = await decoder.GetPixelDataAsync(
                    BitmapPixelFormat.Bgra8,
                    BitmapAlphaMode.Ignore,
                    new BitmapTransform(),
                    ExifOrientationMode.IgnoreExifOrientation,
                    ColorManagementMode.ColorManageToSRgb);

                // The integer from ZplDrawBitmapFile is returned unchanged.
                return await ZplDrawBitmapFile(MyBitmapFile, x, y);

            }

            /// <summary>
            /// Resolves an absolute path, stores the file in MyBitmapFile and passes it to the
            /// StorageFile overload. FileNotFoundException is caught before IOException because it
            /// derives from it, and the compiler rejects the reverse order.
            /// </summary>
            public async Task<int> PrintBitmap(string BitmapFileName, long x, long y)
            {
                try
                {
                    MyBitmapFile = await StorageFile.GetFileFromPathAsync(BitmapFileName);
                    // A null file gives 0 rather than one of the zplConst error codes.
                    if (MyBitmapFile == null) return 0;

                    return await PrintBitmap(MyBitmapFile, x, y);

                }
                catch (FileNotFoundException e)
                {
                    return zplConst.ERROR_FileNotFoundException;
                }
                catch (IOException e)
                {
                    return zplConst.ERROR_IOException;
                }
                catch (Exception e)
                {
                    return zplConst.ERROR_Exception;
                }
            }

            /// <summary>
            /// Only StorageType_Internal looks the name up in the app's local folder. For any other
            /// value, MyBitmapFile keeps whatever an earlier call stored and is used if non-null. x
            /// and y widen from int to long for the StorageFile overload.
            /// </summary>
            public async Task<int> PrintBitmap(string BitmapFileName, int x, int y, long StorageType)
            {
                try
                {
                    if (StorageType == zplConst.StorageType_Internal)
                    {
                        // 휴대 디바이스는 내부 Storage만 해당된다.
                        MyBitmapFile = await Windows.Storage.ApplicationData.Current.LocalFolder.GetFileAsync(BitmapFileName);
                    }

                    if (MyBitmapFile == null) return 0;

                    return await PrintBitmap(MyBitmapFile, x, y);

                }
                catch (FileNotFoundException e)
                {
                    return zplConst.ERROR_FileNotFoundException;
                }
                catch (IOException e)
                {
                    return zplConst.ERROR_IOException;
                }
                catch (Exception e)
                {
                    return zplConst.ERROR_Exception;
                }
            }

            #endregion

            #region Util
            /// <summary>
            /// Writes each byte as two uppercase hex digits in order, so {0x0F, 0xA0} becomes
            /// "0FA0". The builder capacity is set to exactly twice the input length.
            /// </summary>
            static string ByteArrayToString(byte[] bitimage)
            {
                System.Text.StringBuilder hex = new System.Text.StringBuilder(bitimage.Length * 2);
                foreach (byte b in bitimage)
                    hex.AppendFormat("{0:X2}", b);
                return hex.ToString();
            }
            #endregion

            #region Downloading Graphic 
            /// <summary>
            /// Decodes the image, then stores it in the printer as E:saveName.GRF (~DG, PrintBitmap).
            /// </summary>
            async Task<int> downloadGraphic(StorageFile MyBitmapFile, string saveName)
            {
                try
                {
                    BitmapDecoder decoder;
                    PixelDataProvider pixelData;

                    decoder  = await BitmapDecoder.CreateAsync(await MyBitmapFile.OpenReadAsync());
                    pixelData = await decoder.GetPixelDataAsync(
                        BitmapPixelFormat.Bgra8,
                        BitmapAlphaMode.Ignore,
                        new BitmapTransform(),
                        ExifOrientationMode.IgnoreExifOrientation,
                        ColorManagementMode.ColorManageToSRgb);

                    return await PrintBitmap(MyBitmapFile, saveName);

                }
                catch (FileNotFoundException e)
                {
                    return zplConst.ERROR_FileNotFoundException;
                }
                catch (IOException e)
                {
                    return zplConst.ERROR_IOException;
                }
                catch (Exception e)
                {
                    // A decoder failure on an image it cannot read arrives here as a general
                    // exception, unless it is a FileNotFoundException or IOException.
                    return zplConst.ERROR_Exception;
                }
            }

            /// <summary>
            /// Uses the same path lookup, MyBitmapFile update, null check and exception mapping as
            /// the path overload of PrintBitmap, then passes the file and imageSavedName on.
            /// </summary>
            public async Task<int> downloadGraphic(string BitmapFileName, string imageSavedName)
            {
                try                
                {
                    MyBitmapFile = await StorageFile.GetFileFromPathAsync(BitmapFileName);
                    if (MyBitmapFile == null) return 0;

                    return await downloadGraphic(MyBitmapFile, imageSavedName);

                }
                catch (FileNotFoundException e)
                {
                    return zplConst.ERROR_FileNotFoundException;
                }
                catch (IOException e)
                {
                    return zplConst.ERROR_IOException;
                }
                catch (Exception e)
                {
                    return zplConst.ERROR_Exception;
                }
            }

            /// <summary>
            /// As in the matching PrintBitmap overload, a StorageType other than
            /// StorageType_Internal falls back to the MyBitmapFile left by an earlier call.
            /// </summary>
            public async Task<int> downloadGraphic(string BitmapFileName, string imageSavedName, long StorageType)
            {
                try                
                {
                    if (StorageType == zplConst.StorageType_Internal)
                    {
                        // 휴대 디바이스는 내부 Storage만 해당된다.
                        MyBitmapFile = await Windows.Storage.ApplicationData.Current.LocalFolder.GetFileAsync(BitmapFileName);
                    }

                    if (MyBitmapFile == null) return 0;

                    return await downloadGraphic(MyBitmapFile, imageSavedName);

                }
                catch (FileNotFoundException e)
                {
                    return zplConst.ERROR_FileNotFoundException;
                }
                catch (IOException e)
                {
                    return zplConst.ERROR_IOException;
                }
                catch (Exception e)
                {
                    return zplConst.ERROR_Exception;
                }
            }

            #endregion

            #region printGraphic
            /// <summary>
            /// Recalls a graphic from drive E: with ^XG, cutting the name to its first 8 characters
            /// as deleteGraphic does. For example, "LOGO_COMPANY" at 10,20 with magnifications 1
            /// and 1 sends ^FO10,20^XGE:LOGO_COM.GRF,1,1. A null name throws at the Length check.
            /// </summary>
            public void printGraphic(string imageSavedName, int x, int y, int xMagnification, int yMagnification)
            {
                string saveName = string.Empty;
                if (imageSavedName.Length > 8)
                {
                    saveName = imageSavedName.Substring(0, 8);
                }
                else
                {
                    saveName = imageSavedName;
                }

                string cmd = "^FO" + x + "," + y + "^XGE:" + saveName + ".GRF" + "," + xMagnification + "," + yMagnification;
                Send(cmd);
            }
            #endregion

            #region Deletion methods

            /// <summary>
            /// Wraps ^ID in its own ^XA and ^XZ and ignores startXA, so it sends a complete format
            /// in one call. The name is cut to 8 characters, as in printGraphic.
            /// </summary>
            public void deleteGraphic(string imageSavedName)
            {
                string saveName = string.Empty;
                if (imageSavedName.Length > 8)
                {
                    saveName = imageSavedName.Substring(0, 8);
                }
                else
                {
                    saveName = imageSavedName;
                }
                string cmd = "^XA" + "^ID" + "E:" + saveName + ".GRF" + "^FS" + "^XZ";
                Send(cmd);
            }

             /// <summary>
             /// Sends the string unchanged, without format wrapping or any startXA check, and
             /// returns 0 whatever Send does.
             /// </summary>
             public long UserString(string customstring)
            {

                Send(customstring);
                return 0;
                }

            #endregion

        }

    }

}
