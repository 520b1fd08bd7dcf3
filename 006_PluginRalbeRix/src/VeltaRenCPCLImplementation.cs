/*
 * Wraps the native CPCLPrinter object (cpcl) behind the async IVeltaRenCPCL interface on iOS, so
 * callers can connect to a printer, build and print forms, and query status. connect must run
 * first because it creates cpcl, which most other methods use, and it chooses bluetooth or TCP
 * from the shape of the address. For bluetooth it also subscribes to data-received notifications,
 * and HandleDataReceivedNotification turns the incoming bytes into the shared currentStatus and
 * bReceived fields that the status methods read. Over TCP the status methods query cpcl directly
 * instead. Drawing and setting methods forward their arguments to cpcl and return 0, while
 * getDevFontHeight and getDevFontWidth compute sizes locally from the font tables.
 */
using System;
using System.Runtime.InteropServices;

using Plugin.RalbeRix.Abstractions;
using Xamarin.Quadetix.iOSSDK;
using Foundation;
using ExternalAccessory;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Plugin.RalbeRix
{
    /// <summary>
    /// Holds one connection's state: cpcl, thisInterface, observer and the status fields are
    /// replaced by each connect call and read by later calls, so a second connect on the same
    /// instance replaces the first connection's state.
    /// </summary>
    class VeltaRenCPCLImplementation: IVeltaRenCPCL
    {
        // Framework support-used for iOS
        CPCLPrinter cpcl;
        /// <summary>
        /// Set and read only by connectableDevice, to list accessories through ConnectedPrinter.
        /// </summary>
        PortDirect portDirect;
        /// <summary>
        /// Set to true at the end of each HandleDataReceivedNotification run; the bluetooth status
        /// methods wait only while it is false.
        /// </summary>
        bool bReceived = true;
        /// <summary>
        /// Token returned by AddObserver in connect, kept so disconnect can remove that same
        /// registration.
        /// </summary>
        NSObject observer;
        /// <summary>
        /// Last status: the low four bits of the last received byte, 128 for a reply starting 0xfd
        /// 0xfe, 256 after a status wait times out, or the value of cpcl.Status() over TCP. Zero
        /// lets the bluetooth status methods go on to wait.
        /// </summary>
        int currentStatus = 0;
        /// <summary>
        /// 0 for bluetooth and 1 for TCP, chosen in connect by whether the address contains a dot;
        /// disconnect and the status methods branch on it.
        /// </summary>
        int thisInterface = 0;
        /// <summary>
        /// Rebuilt from scratch on each connectableDevice call, so a collection returned earlier is
        /// not updated by later calls.
        /// </summary>
        public ObservableCollection<connectableDeviceInfo> connectableDeviceInfoS;

        /// <summary>
        /// Heights indexed by font size, one array per font type; getDevFontHeight picks the array
        /// by type and accepts only sizes inside its length. Type 3 has no table and reports 0.
        /// </summary>
        int[] FONT_TYPE_00_BITMAP_HEIGHT = new int[] { 9, 9, 18, 18, 18, 36, 36 };
        int[] FONT_TYPE_10_BITMAP_HEIGHT = new int[] { 48 };
        int[] FONT_TYPE_20_BITMAP_HEIGHT = new int[] { 12, 24 };
        int[] FONT_TYPE_40_BITMAP_HEIGHT = new int[] { 47, 94, 47, 94, 188, 270, 360, 450 };
        int[] FONT_TYPE_50_BITMAP_HEIGHT = new int[] { 24, 48, 46, 92 };
        int[] FONT_TYPE_60_BITMAP_HEIGHT = new int[] { 27 };
        int[] FONT_TYPE_70_BITMAP_HEIGHT = new int[] { 24, 48 };


        /// <summary>
        /// Fixed-width types 0, 2, 6 and 7 keep one width per size, multiplied by the character
        /// count; types 1, 4 and 5 use per-character tables indexed by the character's byte minus
        /// 32.
        /// </summary>
        int[] FONT_TYPE_00_BITMAP_WIDTH = new int[] { 8, 16, 8, 16, 32, 16, 32 };
        /* length by ASCII(32~126) */
        byte[] FONT_TYPE_10_BITMAP_WIDTH = new byte[]{
            15, 17, 19, 20,  31,  28,  23,  10,  14,  19,  17,  18,  10,  20,  10,  17,
	        19, 16, 23, 20,  20,  23,  25,  20,  21,  19,   8,  13,  19,  21,  18,  19,
	        22, 26, 26, 22,  25,  22,  23,  18,  30,  16,  21,  28,  20,  28,  26,  23,
	        26, 26, 26, 32,  20,  33,  19,  28,  25,  24,  25,  16,  26,  12,  18,  24,
	        29, 17, 18, 15,  19,  14,  12,  17,  16,  10,  16,  16,  11,  26,  17,   8,
	        24, 15, 11, 16,  12,  18,  16,  23,   8,  22,  17,  13,  14,  13,  13,  15,
	        26, 20 };
        int[] FONT_TYPE_20_BITMAP_WIDTH = new int[] { 20, 20 };
        /// <summary>
        /// Indexed by character byte minus 32, summed over the string and then scaled by
        /// FONT_TYPE_40_BITMAP_RATIO.
        /// </summary>
        int[] FONT_TYPE_40_BITMAP_WIDTH = new int[]{
	        12, 9, 15, 23, 24, 38, 28, 9, 12, 12, 17, 23,  9, 16,  9, 17, 25, 15, 23, 23, 25, 23, 23, 23, 23, 23,  9, 9, 24, 23, 24, 25,
	        36, 30, 27, 30, 28, 25, 24, 31, 26,  8, 23, 27, 23, 33, 27, 32, 26, 32, 26, 26, 28, 27, 29, 42, 30, 32, 26, 12, 17, 12, 23, 26,
	        12, 24, 23, 22, 23, 23, 16, 23, 23,  8, 11, 22,  8, 34, 23, 24, 23, 23, 17, 22, 16, 23, 25, 33, 25, 24, 22, 13,  8, 13, 24, 12,
	        33, 12,  9, 12, 12, 12, 12, 12, 12, 12, 26, 12, 12, 22, 26, 31, 12, 12, 12, 12, 12, 13, 12, 12, 12, 12, 12, 23, 27, 33, 22, 12,
	        12,  9, 23, 24, 29, 27,  7, 23, 18, 36, 18, 19, 26, 12, 36, 16, 16, 21, 12, 12, 11, 22, 12,  9, 11, 11, 18, 19, 33, 33, 33, 25,
	        30, 30, 30, 30, 30, 30, 43, 30, 24, 24, 24, 24, 11, 12, 17, 15, 31, 27, 32, 32, 32, 32, 32, 26, 32, 27, 27, 27, 27, 30, 22, 24,
	        25, 25, 25, 25, 25, 25, 37, 22, 23, 23, 23, 23, 11, 12, 17, 15, 23, 21, 24, 24, 24, 24, 24, 23, 25, 22, 22, 22, 22, 24, 22, 24 };
        /// <summary>
        /// Indexed the same way as the type 4 table and scaled by FONT_TYPE_50_BITMAP_RATIO.
        /// </summary>
        int[] FONT_TYPE_50_BITMAP_WIDTH = new int[]{
	        6, 6, 12, 14, 14, 20, 21, 7, 8, 8, 14, 16, 9, 14,  9, 9, 14, 11, 14, 14, 14, 13, 14, 13, 14, 14,  8,  8, 14, 14, 14, 12,
	        22, 17, 16, 17, 18, 16, 16, 18, 20, 10, 12, 19, 17, 23, 18, 18, 16, 18, 18, 14, 16, 18, 18, 24, 18, 19, 16,  8,  9,  8, 19, 12,
	        7, 11, 13, 11, 13, 12,  8, 12, 13,  7,  9, 14,  7, 21, 14, 13, 14, 14, 10, 10,  8, 14, 13, 18, 14, 13, 12,  9,  4,  9, 10,  6,
	        16,  6,  7,  6,  6,  6,  6,  6,  8,  6, 14,  6, 24, 10, 16, 19,  6,  6,  6,  6,  6,  8,  6,  6, 10,  6,  6, 12, 17, 24, 12,  6,
	        6,  6, 12, 14, 12, 15,  4, 11,  8, 19,  9, 13, 16, 16, 20,  8,  7, 13,  6,  6,  7, 14,  6,  5,  7,  7,  9, 13, 20, 20, 20, 11,
	        18, 18, 18, 18, 18, 18, 24, 17, 16, 16, 16, 16, 10, 10, 10, 10, 18, 19, 18, 18, 18, 18, 18, 13, 18, 18, 18, 18, 18, 19, 14, 14,
	        12, 12, 12, 12, 12, 12, 18, 12, 12, 12, 12, 12,  7,  7,  7,  7, 12, 14, 13, 13, 13, 13, 13, 14, 13, 14, 14, 14, 14, 14, 14, 14 };
        int[] FONT_TYPE_60_BITMAP_WIDTH= new int[] { 28 };
        int[] FONT_TYPE_70_BITMAP_WIDTH = new int[] { 12, 12 };

        /// <summary>
        /// Multipliers by font size applied to the summed per-character width in getDevFontWidth;
        /// for example type 4 size 2 doubles the sum.
        /// </summary>
        int[] FONT_TYPE_40_BITMAP_RATIO = new int[] { 1, 1, 2, 2, 2, 2, 2 };
        int[] FONT_TYPE_50_BITMAP_RATIO = new int[] { 1, 1, 2, 2 };

        /// <summary>
        /// Matched by exact, case-sensitive comparison in print2dBarCode to choose which native
        /// call to make.
        /// </summary>
        public readonly string CMP_CPCL_BCS_PDF417 = "PDF-417";
        public readonly string CMP_CPCL_BCS_MAXICODE = "MAXICODE";
        public readonly string CMP_CPCL_BCS_QRCODE = "QRCODE";
        public readonly string CMP_CPCL_BCS_DATAMATRIX = "DATAMATRIX";

        /// <summary>
        /// Updated by setCodePage even when that call returns -1; connect does not read it and
        /// takes the code page from the ConnectionStructure singleton instead.
        /// </summary>
        int MyCodePage = 88591;

        // Connection
        public async Task<ObservableCollection<connectableDeviceInfo>> connectableDevice()
        {
            string type = string.Empty;
            // Yields once before the work runs; the same 1 ms delay opens every async method in
            // this class.
            await Task.Delay(1);
            // Creates a new PortDirect on each call and copies every entry of its ConnectedPrinter
            // array, using the entry's ToString() as Name and the literal bluetooth as Address; an
            // empty array gives an empty collection.
            portDirect = new PortDirect();
            connectableDeviceInfoS = new ObservableCollection<connectableDeviceInfo>();
            NSObject[] temparray = portDirect.ConnectedPrinter;
            if (temparray.Length != 0)
            {
                for (int i = 0; i < temparray.Length; i++)
                    connectableDeviceInfoS.Add(new connectableDeviceInfo
                    {
                        Name = temparray.GetValue(i).ToString(),
                        Address = "bluetooth",
                    });
            }
            return connectableDeviceInfoS;

        }

        /// <summary>
        /// Runs for each data-received notification once connect has subscribed over bluetooth:
        /// drains every available byte from the sending port, keeps up to the first 512 in
        /// rcvResponse, remembers the last byte seen, then decodes currentStatus and sets
        /// bReceived.
        /// </summary>
        void HandleDataReceivedNotification(NSNotification notification)
        {
            nint iLength;
            int iRcvLen = 0;
            byte lastByte = 0;
            byte[] rcvResponse = new byte[512];
            byte[] buffer = new byte[256];

            //get the accessory that sent the notification
            var obj = (EABluetoothPort)(notification.Object);

            // Reads chunks until ReadBytesAvailable reports zero; for example two 300-byte chunks
            // copy 300 and then min(300, 212) = 212 bytes, filling rcvResponse, while lastByte
            // still comes from the end of the second chunk.
            while ((iLength = obj.ReadBytesAvailable()) > 0)
            {
                NSData nsData = obj.ReadData((nuint)iLength);
                buffer = new byte[nsData.Length];
                // Copies the native NSData bytes into a managed array so they can be inspected and
                // block-copied.
                Marshal.Copy(nsData.Bytes, buffer, 0, Convert.ToInt32(nsData.Length));
                if (buffer.Length > 0)
                    lastByte = buffer[buffer.Length - 1];
                // Clamps to the space left in rcvResponse, so bytes beyond 512 are dropped instead
                // of overrunning the array.
                int copyLen = Math.Min(buffer.Length, rcvResponse.Length - iRcvLen);
                if (copyLen > 0)
                {
                    System.Buffer.BlockCopy(buffer, 0, rcvResponse, iRcvLen, copyLen);
                    iRcvLen += copyLen;
                }

            }

            // With no bytes read, currentStatus keeps its previous value, yet bReceived is still
            // set to true below.
            if (iRcvLen >= 1)
            {
                // A reply whose first two bytes are 0xfd 0xfe is reported as 128, whatever its
                // last byte is.
                if (iRcvLen >= 2 && rcvResponse[0] == 0xfd && rcvResponse[1] == 0xfe)
                {
                    currentStatus = 128;
                }
                else
                {
                    // Otherwise only the low four bits of the final byte count; a last byte of
                    // 0x34 gives 4. The branches below only label bits and all fall through to
                    // storing stat unchanged, so a combination such as 0x05 is stored as 5.
                    int stat = lastByte & 0x0F;
                    if (stat == 0)
                    {
                    }
                    else if ((stat & 0x01) == 0x01)
                    {
                        // Data Handler Error
                    }
                    else if ((stat & 0x02) == 0x02)
                    {
                        // Manual Feed
                    }
                    else if ((stat & 0x04) == 0x04)
                    {
                        // Out of paper
                    }
                    else if ((stat & 0x08) == 0x08)
                    {
                        // Hard Pause
                    }
                    currentStatus = stat;
                }
            }
            bReceived = true;
        }

        /// <summary>
        /// Stores iCodePage first, then maps it to a native value written to cpcl.Encoding and
        /// returns 0; an unknown code page returns -1 and leaves the encoding untouched. Several
        /// code pages share one value, such as 860, 863 and 88591, or 850 and 858.
        /// </summary>
        public async Task<int> setCodePage(int iCodePage)
        {
            MyCodePage = iCodePage;
            await Task.Delay(1);
            switch (iCodePage)
            {
                case 437:
                    cpcl.Encoding = (nuint)2147484672;
                    break;
                case 949:
                    cpcl.Encoding = (nuint)2147484706;
                    break;
                case 932:
                    cpcl.Encoding = (nuint)2147486209;
                    break;
                case 950:
                    cpcl.Encoding = (nuint)2147484707;
                    break;
                case 936:
                    cpcl.Encoding = (nuint)2147484705;
                    break;
                case 850:
                    cpcl.Encoding = (nuint)2147484688;
                    break;
                case 860:
                case 863:
                    cpcl.Encoding = (nuint)0x05;
                    break;
                case 865:
                    cpcl.Encoding = (nuint)2147484170;
                    break;
                case 866:
                    cpcl.Encoding = (nuint)2147484699;
                    break;
                case 852:
                    cpcl.Encoding = (nuint)2147484690;
                    break;
                case 858:
                    cpcl.Encoding = (nuint)2147484688;
                    break;
                case 737:
                    cpcl.Encoding = (nuint)2147484677;
                    break;
                case 857:
                    cpcl.Encoding = (nuint)2147484692;
                    break;
                case 864:
                    cpcl.Encoding = (nuint)2147484697;
                    break;
                case 1250:
                    cpcl.Encoding = (nuint)0x0F;
                    break;
                case 1251:
                    cpcl.Encoding = (nuint)0x0B;
                    break;
                case 1252:
                    cpcl.Encoding = (nuint)0x0C;
                    break;
                case 1253:
                    cpcl.Encoding = (nuint)0x0d;
                    break;
                case 1254:
                    cpcl.Encoding = (nuint)0x0e;
                    break;
                case 1256:
                    cpcl.Encoding = (nuint)2147484934;
                    break;
                case 1257:
                    cpcl.Encoding = (nuint)2147484935;
                    break;
                case 1258:
                    cpcl.Encoding = (nuint)2147484936;
                    break;
                case 88591:
                    cpcl.Encoding = (nuint)0x05;
                    break;
                case 88592:
                    cpcl.Encoding = (nuint)0x09;
                    break;
                case 88597:
                    cpcl.Encoding = (nuint)2147484167;
                    break;
                case 88599:
                    cpcl.Encoding = (nuint)2147484169;
                    break;
                default:
                    return -1;
            }

            return 0;
        }

        public async Task<int> connect(string macAddress)
        {
            nint NPTR = 0;
            string macAddr = string.Empty;
            string tcpAddress = string.Empty;
            await Task.Delay(1);
            cpcl = new CPCLPrinter();

            // Applies the singleton's code page to the new cpcl before any port is opened; zero
            // skips the call and keeps cpcl's own default.
            ConnectionStructure connST = ConnectionStructure.Instance;
            if (connST.MyCodePage != 0)
                await(setCodePage(connST.MyCodePage));

             // An address containing a dot is treated as TCP, anything else as bluetooth. For TCP
             // the first colon separates host and port, so "a.b:6101" opens host "a.b" on port
             // 6101, while "a.b" alone uses port 9100.
             if (macAddress.Contains("."))
            {
                thisInterface = 1;
                if (macAddress.Contains(":"))
                {
                    int iLength = macAddress.Length;
                    int index = macAddress.IndexOf(":");
                    tcpAddress = macAddress.Substring(0, index);
                    index++;
                    int length = iLength - index;
                    // int.Parse throws FormatException if the text after the first colon is not a
                    // whole number.
                    int socketAddr = int.Parse(macAddress.Substring(index, length));
                    NPTR = cpcl.OpenPort(tcpAddress, socketAddr);

                }
                else
                {
                    tcpAddress = macAddress.Substring(0, macAddress.Length);
                    NPTR = cpcl.OpenPort(tcpAddress,9100);
                }
            }
             else
            {
                thisInterface = 0;
                macAddr = macAddress.Substring(0, macAddress.Length);
                 // The bluetooth path always opens the port named bluetooth on 9100; the given
                 // address is not passed to OpenPort.
                 NPTR = cpcl.OpenPort("bluetooth", 9100);
            }   

            if(thisInterface == 0)
            {                 
                // Only bluetooth subscribes, because its status arrives through notifications
                // handled by HandleDataReceivedNotification; the token is kept so disconnect can
                // remove it.
                observer = NSNotificationCenter.DefaultCenter.AddObserver(bluetoothConstants.EADSessionDataReceivedNotification,HandleDataReceivedNotification);            
                EAAccessoryManager.SharedAccessoryManager.RegisterForLocalNotifications();
            }
            // Returns the OpenPort result narrowed to int.
            return (int)NPTR;
        }
        public async Task<int> disconnect()
        {
            await Task.Delay(1);
            // Closes the port, then for bluetooth removes the observer added by connect; this
            // relies on thisInterface still holding the value connect set.
            cpcl.ClosePort();
            if (thisInterface == 0)
            {
                NSNotificationCenter.DefaultCenter.RemoveObserver(observer);
                EAAccessoryManager.SharedAccessoryManager.UnregisterForLocalNotifications();
            }
            return 0;
        }

        /// <summary>
        /// printerCheck and printResults both return cpcl.PrinterCheck() cast to int.
        /// </summary>
        public async Task<int> printerCheck()
        {
            await Task.Delay(1);
            return (int) cpcl.PrinterCheck();
        }
        /// <summary>
        /// For bluetooth, returns a nonzero currentStatus at once; otherwise polls bReceived once a
        /// second and gives 256 after the tenth wait, about ten seconds. For TCP it asks
        /// cpcl.Status() on every call and caches the answer.
        /// </summary>
        public async Task<int> printerStatus()
        {
            int retryCnt = 0;
            await Task.Delay(1);
            // go to sleep until response is received
            if(thisInterface == 0)
            {
                 // A nonzero status from an earlier notification or timeout is returned without
                 // waiting, so it keeps being returned until new data overwrites it.
                 if (currentStatus != 0)
                     return currentStatus;
                while (!bReceived)
                {
                    await Task.Delay(1000);
                    retryCnt++;
                    if (retryCnt > 9)
                    {
                        // 256 marks a timeout; it stays in currentStatus and is returned
                        // immediately by later bluetooth status calls until a notification
                        // replaces it.
                        currentStatus = 256;// QDC_TCPIP_ERR_TIMEOUT;
                        break;
                    }

                }            
            }
             else{  
                currentStatus = (int)(cpcl.Status());
            }    
              
            return currentStatus;
        }
        public async Task<int> printResults()
        {
            await Task.Delay(1);
            return (int)cpcl.PrinterCheck();
        }
        /// <summary>
        /// Same decision and ten-wait limit as printerStatus.
        /// </summary>
        public async Task<int> printStatus()
        {
            int retryCnt = 0;
            await Task.Delay(1);
            // go to sleep until response is received
            if(thisInterface == 0)
            {
                if (currentStatus != 0)
                    return currentStatus;
                while (!bReceived)
                {
                    await Task.Delay(1000);
                    retryCnt++;
                    if (retryCnt > 9)
                    {
                        currentStatus = 256;// QDC_TCPIP_ERR_TIMEOUT;
                        break;
                    }
                }
            }            
            else{  
                currentStatus = (int)(cpcl.Status());
            }       
            return currentStatus;
        }
        /// <summary>
        /// The wait limit comes from the argument: the loop breaks once retryCnt exceeds seconds,
        /// so 3 allows four one-second waits before 256, and zero or a negative value times out
        /// after the first wait.
        /// </summary>
        public async Task<int> printStatus(int seconds)
        {
            int retryCnt = 0;
            await Task.Delay(1);
            // go to sleep until response is received
            if(thisInterface == 0)
            {
                if (currentStatus != 0)
                    return currentStatus;
                while (!bReceived)
                {
                    await Task.Delay(1000);
                    retryCnt++;
                    if (retryCnt > seconds)
                    {
                        currentStatus = 256;// QDC_TCPIP_ERR_TIMEOUT;
                        break;
                    }

                }           
            }
             else{  
                currentStatus = (int)(cpcl.Status());                
            }    
            return currentStatus;
        }
        public async Task<int> setForm(int horizonOffset, int resolutionX, int resolutionY, int LabelHeight, int quantity)
        {
            await Task.Delay(1);
            cpcl.SetForm(horizonOffset, resolutionX, resolutionY, LabelHeight, quantity);
            return 0;
        }
        /// <summary>
        /// Sends the form settings first and the page width second; the other overload makes no
        /// SetPageWidth call.
        /// </summary>
        public async Task<int> setForm(int horizonOffset, int resolutionX, int resolutionY, int LabelHeight, int LabelWidth, int quantity)
        {
            await Task.Delay(1);
            cpcl.SetForm(horizonOffset, resolutionX, resolutionY, LabelHeight, quantity);
            cpcl.SetPageWidth(LabelWidth);
            return 0;
        }
        public async Task<int> printForm()
        {
            await Task.Delay(1);
            cpcl.PrintForm();
            return 0;
        }
        public async Task<int> setMedia(int mediaType)
        {
            await Task.Delay(1);
            cpcl.SetMedia(mediaType);
            return 0;
        }
        public async Task<int> setMeasure(int measure)
        {
            await Task.Delay(1);
            cpcl.SetMeasure(measure);
            return 0;
        }
        public async Task<int> setJustification(int justify)
        {
            await Task.Delay(1);
            cpcl.SetJustification(justify);
            return 0;
        }
        /// <summary>
        /// Concat, multi-line, magnify, barcode-text and country settings come in set and reset
        /// pairs forwarded straight to cpcl.
        /// </summary>
        public async Task<int> setConcat(int contcatMode, int printX, int printY)
        {
            await Task.Delay(1);
            cpcl.SetConcat(contcatMode, printX, printY);
            return 0;
        }
        public async Task<int> concatText(int fontType, int fontSize, int offset, string data)
        {
            await Task.Delay(1);
            cpcl.ConcatText(fontType, fontSize, offset, data);
            return 0;
        }
        public async Task<int> resetConcat()
        {
            await Task.Delay(1);
            cpcl.ResetConcat();
            return 0;
        }
        public async Task<int> setMultiLine(int lineHeight)
        {
            await Task.Delay(1);
            cpcl.SetMultiLine(lineHeight);
            return 0;
        }
        public async Task<int> multiLineText(int rotation, int fontType, int fontSize, int printX, int printY)
        {
            await Task.Delay(1);
            cpcl.MultiLineText(rotation, fontType, fontSize, printX, printY);
            return 0;
        }
        public async Task<int> multiLineData(string data)
        {
            await Task.Delay(1);
            cpcl.MultiLineData(data);
            return 0;
        }
        public async Task<int> resetMultiLine()
        {
            await Task.Delay(1);
            cpcl.ResetMultiLine();
            return 0;
        }
        public async Task<int> setMagnify(int iWidth, int iHeight)
        {
            await Task.Delay(1);
            cpcl.SetMagnify(iWidth, iHeight);
            return 0;
        }
        public async Task<int> resetMagnify()
        {
            await Task.Delay(1);
            cpcl.ResetMagnify();
            return 0;
        }
        /// <summary>
        /// The drawing methods return 0 without reading anything back from cpcl, so errors are not
        /// reported through their results.
        /// </summary>
        public async Task<int> printBox(int xs, int ys, int xx, int yx, int thickness)
        {
            await Task.Delay(1);
            cpcl.PrintBox(xs, ys, xx, yx, thickness);
            return 0;
        }
        public async Task<int> printLine(int xs, int ys, int xx, int yx, int thickness)
        {
            await Task.Delay(1);
            cpcl.PrintLine(xs, ys, xx, yx, thickness);
            return 0;
        }
        public async Task<int> inverseLine(int xs, int ys, int xx, int yx, int thickness)
        {
            await Task.Delay(1);
            cpcl.InverseLine(xs, ys, xx, yx, thickness);
            return 0;
        }
        public async Task<int> setSpeed(int iSpeed)
        {
            await Task.Delay(1);
            cpcl.SetSpeed(iSpeed);
            return 0;
        }
        public async Task<int> setContrast(int iDarkness)
        {
            await Task.Delay(1);
            cpcl.SetContrast(iDarkness);
            return 0;
        }
        public async Task<int> setTone(int iTone)
        {
            await Task.Delay(1);
            cpcl.SetTone(iTone);
            return 0;
        }
        public async Task<int> setCountry(string country)
        {
            await Task.Delay(1);
            cpcl.SetCountry(country);
            return 0;
        }
        public async Task<int> resetCountry()
        {
            await Task.Delay(1);
            cpcl.ResetCountry();
            return 0;
        }
        public async Task<int> setPageWidth(int iPageWidth)
        {
            await Task.Delay(1);
            cpcl.SetPageWidth(iPageWidth);
            return 0;
        }
        public async Task<int> printPCXImage(string imageName, int printX, int printY)
        {
            await Task.Delay(1);
            cpcl.PrintCPCLImage(imageName, printX, printY);
            return 0;
        }
        public async Task<int> printText(int rotation, int fontType, int fontSize, int printX, int printY, string data, int count)
        {
            await Task.Delay(1);
            cpcl.PrintCPCLText(rotation, fontType, fontSize, printX, printY, data, count);
            return 0;
        }
        public async Task<int> setBarCodeText(int fontNum, int fontSize, int offset)
        {
            await Task.Delay(1);
            cpcl.SetCPCLBarcode(fontNum, fontSize, offset);
            return 0;
        }
        public async Task<int> resetBarCodeText()
        {
            await Task.Delay(1);
            cpcl.ResetCPCLBarcode();
            return 0;
        }
        /// <summary>
        /// barcodeType is passed to cpcl as text, unchanged.
        /// </summary>
        public async Task<int> print1dBarCode(int rotation, string barcodeType, int NB, int ratio, int barHeight, int printX, int printY, string data, int count)
        {
            await Task.Delay(1);
            cpcl.PrintCPCLBarcode(rotation, barcodeType, NB, ratio, barHeight, printX, printY, data, count);
            return 0;
        }
        /// <summary>
        /// Chooses the native call by comparing barcodeType with the CMP_CPCL_BCS constants;
        /// DATAMATRIX passes securityLevel and unitWidth but not unitHeight or column. MAXICODE and
        /// unmatched types make no call and still return 0, and a null barcodeType throws
        /// NullReferenceException.
        /// </summary>
        public async Task<int> print2dBarCode(int rotation, string barcodeType, int printX, int printY, int unitWidth, int unitHeight, int column, int securityLevel, string data)
        {
            await Task.Delay(1);
            if (barcodeType.Equals(CMP_CPCL_BCS_PDF417))
                cpcl.PrintPDF417(rotation, printX, printY, unitWidth, unitHeight, column, securityLevel, data);
            else if (barcodeType.Equals(CMP_CPCL_BCS_QRCODE))
                cpcl.PrintQRCODE(rotation, printX, printY, unitWidth, unitHeight, column, securityLevel, data);
            else if (barcodeType.Equals(CMP_CPCL_BCS_DATAMATRIX))
                cpcl.PrintDATAMATRIX(rotation, printX, printY, securityLevel, unitWidth, data);
            else if (barcodeType.Equals(CMP_CPCL_BCS_MAXICODE))
                return 0;
            return 0;
        }
        public async Task<int> printBitmap(string strBitmapFilePath, int printX, int printY)
        {
            await Task.Delay(1);
            cpcl.PrintBitmap(strBitmapFilePath, printX, printY, 5);
            return 0;
        }
        /// <summary>
        /// Reads the height from the font type's table; type 3, unknown types and sizes outside a
        /// table's range give 0. For example type 4 size 5 gives 270, and type 1 size 1 gives 0.
        /// </summary>
        public async Task<int> getDevFontHeight(int fontType, int fontSize)
        {
            int h = 0;
            await Task.Delay(1);
            switch (fontType)
            {
                case 0:
                    if (fontSize >= 0 && fontSize <= 6)
                    {
                        h = FONT_TYPE_00_BITMAP_HEIGHT[fontSize];
                    }
                    else
                    {
                        h = 0;
                    }
                    break;
                case 1:
                    if (fontSize == 0)
                    {
                        h = FONT_TYPE_10_BITMAP_HEIGHT[fontSize];
                    }
                    else
                    {
                        h = 0;
                    }
                    break;
                case 2:
                    if (fontSize >= 0 && fontSize <= 1)
                    {
                        h = FONT_TYPE_20_BITMAP_HEIGHT[fontSize];
                    }
                    else
                    {
                        h = 0;
                    }
                    break;
                case 3:
                    h = 0;
                    break;
                case 4:
                    if (fontSize >= 0 && fontSize <= 7)
                    {
                        h = FONT_TYPE_40_BITMAP_HEIGHT[fontSize];
                    }
                    else
                    {
                        h = 0;
                    }
                    break;
                case 5:
                    if (fontSize >= 0 && fontSize <= 3)
                    {
                        h = FONT_TYPE_50_BITMAP_HEIGHT[fontSize];
                    }
                    else
                    {
                        h = 0;
                    }
                    break;
                case 6:
                    if (fontSize == 0)
                    {
                        h = FONT_TYPE_60_BITMAP_HEIGHT[fontSize];
                    }
                    else
                    {
                        h = 0;
                    }
                    break;
                case 7:
                    if (fontSize >= 0 && fontSize <= 1)
                    {
                        h = FONT_TYPE_70_BITMAP_HEIGHT[fontSize];
                    }
                    else
                    {
                        h = 0;
                    }
                    break;
                default:
                    h = 0;
                    break;
            }
            return h;
        }

        /// <summary>
        /// Fixed-width types multiply one width by the character count, so type 0 size 1 with "ABC"
        /// gives 16 * 3 = 48. Types 1, 4 and 5 sum per-character widths and scale by the size's
        /// ratio, so type 5 size 2 with "A" reads entry 65 - 32 = 33, which is 17, and doubles it
        /// to 34. Unsupported types and sizes give 0.
        /// </summary>
        public async Task<int> getDevFontWidth(int fontType, int fontSize, string data)
        {
            int totalWidth = 0;
            int ratio = 1;

            // One byte per character, as the width tables (space to 0xFF) are indexed.
            byte[] StrByte = System.Text.Encoding.Latin1.GetBytes(data);
            // Counts UTF-16 characters, which matches the byte count because Latin1 produces one
            // byte for each.
            int iLength = data.Length;
            await Task.Delay(1);
            switch (fontType)
            {
                case 0:
                    if (fontSize >= 0 && fontSize <= 6)
                    {
                        totalWidth = FONT_TYPE_00_BITMAP_WIDTH[fontSize] * iLength;
                    }
                    break;
                case 1:
                    if (fontSize == 0)
                    {
                        ratio = 1;
                        for (int i = 0; i < iLength; i++)
                        {
                            // A character below space gives a negative index, and one past the
                            // table's end an index too large; either throws
                            // IndexOutOfRangeException.
                            int ascii = StrByte[i] - 32;
                            totalWidth += FONT_TYPE_10_BITMAP_WIDTH[ascii];
                        }
                        totalWidth *= ratio;
                    }
                    break;
                case 2:
                    if (fontSize >= 0 && fontSize <= 1)
                    {
                        totalWidth = FONT_TYPE_20_BITMAP_WIDTH[fontSize] * iLength;
                    }
                    break;
                case 4:
                    // Accepts sizes 0 to 6, the seven entries of FONT_TYPE_40_BITMAP_RATIO, while
                    // getDevFontHeight accepts 0 to 7 for this type.
                    if (fontSize >= 0 && fontSize <= 6)
                    {
                        ratio = FONT_TYPE_40_BITMAP_RATIO[fontSize];
                        for (int i = 0; i < iLength; i++)
                        {
                            int ascii = StrByte[i] - 32;
                            totalWidth += FONT_TYPE_40_BITMAP_WIDTH[ascii];
                        }
                        totalWidth *= ratio;
                    }
                    break;
                case 5:
                    if (fontSize >= 0 && fontSize <= 3)
                    {
                        ratio = FONT_TYPE_50_BITMAP_RATIO[fontSize];
                        for (int i = 0; i < iLength; i++)
                        {
                            int ascii = StrByte[i] - 32;
                            totalWidth += FONT_TYPE_50_BITMAP_WIDTH[ascii];
                        }
                        totalWidth *= ratio;
                    }
                    break;
                case 6:
                    if (fontSize == 0)
                    {
                        totalWidth = FONT_TYPE_60_BITMAP_WIDTH[fontSize] * iLength;
                    }
                    break;
                case 7:
                    if (fontSize >= 0 && fontSize <= 1)
                    {
                        totalWidth = FONT_TYPE_70_BITMAP_WIDTH[fontSize] * iLength;
                    }
                    break;
                default:
                    break;
            }
            return totalWidth;
        }
        public async Task<int> directCommand(string command)
        {   
            await Task.Delay(1);
            // Sends the command text as given through PrintString, so the caller supplies the
            // complete command.
            cpcl.PrintString(command);
            return 0;
        }
        public string getStoragePath()
        {
            // The only synchronous public method here; returns the app bundle's resource
            // directory.
            return NSBundle.MainBundle.ResourcePath;
        }
        public async Task<int> getPrinterInfo(byte[] sendBuf, int wLength, byte[] recvBuf)
        {
            await Task.Delay(1);
            // Passes the first element of each array by reference, so the native call works on
            // sendBuf and recvBuf in place; an empty array throws IndexOutOfRangeException before
            // the call. The native result is returned as int.
            return (int) cpcl.GetPrinterInfo(ref sendBuf[0], wLength, ref recvBuf[0]);
        }
        public async Task<int> setPrinterInfo(byte[] sendBuf, int wLength)
        {
            await Task.Delay(1);
            // Same by-reference pass of sendBuf with wLength as the length; the native result is
            // discarded and 0 returned.
            cpcl.SetPrinterInfo(ref sendBuf[0], wLength);
            return 0;
        }
    }
}
