/*
 * Builds CPCL command text for a mobile label printer, sends it over the selected Bluetooth or
 * Wi-Fi link, and measures device-font text in dots from built-in tables. Each layout method
 * writes one command line into the shared sendstring field and passes it to a private Send
 * overload. Send waits on cpclSemaphore and writes through bluetoothport or wifiport, depending on
 * Connectinterface. A label starts with SetForm's "!" header, takes media, text, barcode, line and
 * box commands, and ends with PrintForm, whose output depends on the contPaper flag that SetMedia
 * sets. The Bluetooth branches of IsConnected and SetPrinter report 0 until SearchBluetooth has
 * created bluetoothport and set btsearch.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using Windows.Networking;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        public partial class CPCLPrinter
        {
            /// <summary>
            /// Cached page width, 384 at construction. The RecLineWidth setter and SetPageWidth
            /// both overwrite it when they build a PAGE-WIDTH command, so it holds the last width
            /// requested, not a value read back from the printer.
            /// </summary>
            long m_RecLineWidth = 384;
            /// <summary>
            /// Encoding name that GetDevFontWidth uses to turn text into bytes before it indexes
            /// the width tables. It is separate from the CodePage property, which reads and writes
            /// the port objects instead. Only the one-argument constructor changes it.
            /// </summary>
            internal string MyCodePage = "iso-8859-1";
            // Device Font Info. FontType 0~7

            int[] FONT_TYPE_00_BITMAP_HEIGHT = {	9,
							9,
							18,
							18,
							18,
							36,
							36 };

            /// <summary>
            /// Height tables are indexed by font size. Fonts 1 and 6 have only size 0, so
            /// GetDevFontHeight returns 0 for any other size of those fonts.
            /// </summary>
            int[] FONT_TYPE_10_BITMAP_HEIGHT = {	48 };

            int[] FONT_TYPE_20_BITMAP_HEIGHT = {	12,
							24 };

            /// <summary>
            /// Font 4 has eight heights (sizes 0 to 7), but its ratio table has seven entries, so
            /// GetDevFontWidth accepts only sizes 0 to 6 for this font.
            /// </summary>
            int[] FONT_TYPE_40_BITMAP_HEIGHT = {	47,
							94,
							47,
							94,
							188,
							270,
							360,
							450 };

            /// <summary>
            /// Font 5 heights for sizes 0 to 3; the same range is accepted by both measuring
            /// methods.
            /// </summary>
            int[] FONT_TYPE_50_BITMAP_HEIGHT = {   24,
							48,
							46,
							92 };

            int[] FONT_TYPE_60_BITMAP_HEIGHT = { 27 };

            int[] FONT_TYPE_70_BITMAP_HEIGHT = {	24,
							48 };


            /// <summary>
            /// Fixed-pitch widths for font 0 by size: every character has the same width, so a
            /// string's width is this value times its length. For example, size 4 with "ABC" gives
            /// 32 × 3 = 96.
            /// </summary>
            int[] FONT_TYPE_00_BITMAP_WIDTH = {	8,
							16,
							8,
							16,
							32,
							16,
							32 };

            /// <summary>
            /// Proportional widths for font 1, one per byte starting at 0x20 (space). Unlike the
            /// other width tables this is a byte array, and GetDevFontWidth adds the entries
            /// directly with no size ratio.
            /// </summary>
            byte[] FONT_TYPE_10_BITMAP_WIDTH = {	15,17,19,20,31,28,23,10,14,19,17,
							 18,10,20,10,17,19,16,23,20,20,
							 23,25,20,21,19,8,13,19,21,18,
							 19,22,26,26,22,25,22,23,18,30,
							 16,21,28,20,28,26,23,26,26,
							 26,32,20,33,19,28,25,24,25,16,
							 26,12,18,24,29,17,18,15,19,14,
							 12,17,16,10,16,16,11,26,17,8,
							 24,15,11,16,12,18,16,23,8,22,
							 17,13,14,13,13,15,26,20 };

            /// <summary>
            /// Font 2 is fixed pitch: both sizes give 20 dots per character.
            /// </summary>
            int[] FONT_TYPE_20_BITMAP_WIDTH = {	20,20 };

            /// <summary>
            /// Proportional widths for font 4 with 224 entries, one for each byte from 0x20 through
            /// 0xFF, so any single-byte code-page character in that range has a width.
            /// </summary>
            int[] FONT_TYPE_40_BITMAP_WIDTH = {	12,9,15,23,24,38,28,9,12,12,17,
							23,9,16,9,17,25,15,23,23,25,
							23,23,23,23,23,9,9,24,23,24,
							25,36,30,27,30,28,25,24,31,26,
							8,23,27,23,33,27,32,26,32,26,
							26,28,27,29,42,30,32,26,12,17,
							12,23,26,12,24,23,22,23,23,16,
							23,23,8,11,22,8,34,23,24,23,
							23,17,22,16,23,25,33,25,24,22,
							13,8,13,24,12,33,12,9,12,12,
							12,12,12,12,12,26,12,12,22,26,
							31,12,12,12,12,12,13,12,12,12,
							12,12,23,27,33,22,12,12,9,23,
							24,29,27,7,23,18,36,18,19,26,
							12,36,16,16,21,12,12,11,22,12,
							9,11,11,18,19,33,33,33,25,30,
							30,30,30,30,30,43,30,24,24,24,
							24,11,12,17,15,31,27,32,32,32,
							32,32,26,32,27,27,27,27,30,22,
							24,25,25,25,25,25,25,37,22,23,
							23,23,23,11,12,17,15,23,21,24,
							24,24,24,24,23,25,22,22,22,22,
							24,22,24 };

            /// <summary>
            /// Proportional widths for font 5, laid out the same way as font 4's table: 224 entries
            /// covering bytes 0x20 through 0xFF.
            /// </summary>
            int[] FONT_TYPE_50_BITMAP_WIDTH = {	6,6,12,14,14,20,21,7,8,8,14,
							16,9,14,9,9,14,11,14,14,14,
							13,14,13,14,14,8,8,14,14,14,
							12,22,17,16,17,18,16,16,18,20,
							10,12,19,17,23,18,18,16,18,18,
							14,16,18,18,24,18,19,16,8,9,
							8,19,12,7,11,13,11,13,12,8,
							12,13,7,9,14,7,21,14,13,14,
							14,10,10,8,14,13,18,14,13,12,
							9,4,9,10,6,16,6,7,6,6,
							6,6,6,8,6,14,6,24,10,16,
							19,6,6,6,6,6,8,6,6,10,
							6,6,12,17,24,12,6,6,6,12,
							14,12,15,4,11,8,19,9,13,16,
							16,20,8,7,13,6,6,7,14,6,
							5,7,7,9,13,20,20,20,11,18,
							18,18,18,18,18,24,17,16,16,16,
							16,10,10,10,10,18,19,18,18,18,
							18,18,13,18,18,18,18,18,19,14,
							14,12,12,12,12,12,12,18,12,12,
							12,12,12,7,7,7,7,12,14,13,
							13,13,13,13,14,13,14,14,14,14,
							14,14,14 };

            /// <summary>
            /// Font 6 has a single fixed width of 28 dots, used only with size 0.
            /// </summary>
            int[] FONT_TYPE_60_BITMAP_WIDTH = {28 };

            /// <summary>
            /// Font 7 is fixed pitch at 12 dots for both of its sizes.
            /// </summary>
            int[] FONT_TYPE_70_BITMAP_WIDTH = {	12,12 };

            /// <summary>
            /// Multipliers applied to the summed proportional widths, indexed by size: sizes 0 and
            /// 1 keep the table widths and larger sizes double them. For example, font 4 size 3 on
            /// a 34-dot sum gives 68.
            /// </summary>
            int[] FONT_TYPE_40_BITMAP_RATIO = { 1,1,2,2,2,2,2 };
            /// <summary>
            /// Font 5 ratios for sizes 0 to 3; sizes 2 and 3 double the summed widths.
            /// </summary>
            int[] FONT_TYPE_50_BITMAP_RATIO = { 1,1,2,2 };
            /// <summary>
            /// Creates cpclConst, which SetMedia and PrinterCheck read for media codes and the
            /// not-responding result, so both constructors must set it. MyCodePage stays at its
            /// field default.
            /// </summary>
            public CPCLPrinter()
            {
                m_RecLineWidth = 384;
                cpclConst = new CPCLConst();
            }

            /// <summary>
            /// Same as the default constructor, but replaces MyCodePage. The name must be one that
            /// Encoding.GetEncoding resolves once the code-pages provider is registered; otherwise
            /// GetDevFontWidth throws when it looks the name up.
            /// </summary>
            public CPCLPrinter(string codePage)
            {
                m_RecLineWidth = 384;
                cpclConst = new CPCLConst();
                this.MyCodePage = codePage;
            }


            /// <summary>
            /// Looks up a font's dot height from the size-indexed tables. The text itself plays no
            /// part. Every type first checks its own size range and jumps to the shared default on
            /// a miss, so unknown types, font 3 and out-of-range sizes all return 0. Example: font
            /// 5 size 2 returns 46, and font 0 size 7 returns 0.
            /// </summary>
            public long GetDevFontHeight(long fontType, long fontSize)
            {
                long height = 0;

                switch (fontType)
                {
                    case 0:
                        // The range check runs before the array access, so a bad size returns 0
                        // instead of throwing.
                        if (fontSize < 0 || fontSize > 6) goto default;
                        height = FONT_TYPE_00_BITMAP_HEIGHT[fontSize];
                        break;
                    case 1:
                        if (fontSize != 0) goto default;
                        height = FONT_TYPE_10_BITMAP_HEIGHT[fontSize];
                        break;
                    case 2:
                        if (fontSize < 0 || fontSize > 1) goto default;
                        height = FONT_TYPE_20_BITMAP_HEIGHT[fontSize];
                        break;
                    case 3:
                    // Font 3 has no table and shares the zero-height default with unknown types.
                    default:
                        height = 0;
                        break;
                    case 4:
                        if (fontSize < 0 || fontSize > 7) goto default;
                        height = FONT_TYPE_40_BITMAP_HEIGHT[fontSize];
                        break;
                    case 5:
                        if (fontSize < 0 || fontSize > 3) goto default;
                        height = FONT_TYPE_50_BITMAP_HEIGHT[fontSize];
                        break;
                    case 6:
                        if (fontSize != 0) goto default;
                        height = FONT_TYPE_60_BITMAP_HEIGHT[fontSize];
                        break;
                    case 7:
                        if (fontSize < 0 || fontSize > 1) goto default;
                        height = FONT_TYPE_70_BITMAP_HEIGHT[fontSize];
                        break;
                }

                return height;
            }

            /// <summary>
            /// Sums per-character dot widths for text in a device font; unknown font types or sizes
            /// give 0. Proportional fonts index their width table by the byte of the printer's code
            /// page minus 0x20, so table entry 0 is the space character and the loop expects one
            /// byte per character. Example: font 5, size 2, "AB" gives 'A' index 33 width 17 plus
            /// 'B' index 34 width 16, total 33, times ratio 2 gives 66 dots.
            /// </summary>
            public long GetDevFontWidth(long fontType, long fontSize, string data)
            {
                // variable

                long width = 0;
                // length counts characters in the string, while the loops below index dataBytes,
                // which counts encoded bytes. The two agree for single-byte code pages.
                int i, ratio = 1, index, length = data.Length;
                byte byteChar;
                // Registering the code-pages provider makes encodings beyond the runtime's
                // built-in set available to GetEncoding on .NET Core; it runs on every call before
                // the lookup.
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                byte[] dataBytes = Encoding.GetEncoding(MyCodePage).GetBytes(data);

                switch (fontType)
                {
                    case 0:
                        if (fontSize < 0 || fontSize > 6) goto default;
                        // Fixed-pitch case: width per character times character count. For
                        // example, size 1 with "ABC" gives 16 × 3 = 48.
                        width = FONT_TYPE_00_BITMAP_WIDTH[fontSize] * length;
                        break;
                    case 1:
                        if (fontSize != 0) goto default;
                        ratio = 1;
                        for (i = 0; i < length; i++)
                        {
                            // Subtracting 0x20 makes space index 0. The byte cast wraps, so a
                            // control byte below 0x20 becomes 0xE0 or higher before it indexes the
                            // table.
                            byteChar = (byte)(dataBytes[i] - 0x20);
                            width += FONT_TYPE_10_BITMAP_WIDTH[byteChar];
                        }
                        width = width * ratio;
                        break;
                    case 2:
                        if (fontSize < 0 || fontSize > 1) goto default;
                        width = FONT_TYPE_20_BITMAP_WIDTH[fontSize] * length;
                        break;
                    case 4:
                        if (fontSize < 0 || fontSize > 6) goto default;
                        // Size 7 fails the check above and returns 0 here, even though
                        // GetDevFontHeight gives font 4 size 7 a height of 450.
                        ratio = FONT_TYPE_40_BITMAP_RATIO[fontSize];
                        for (i = 0; i < length; i++)
                        {
                            byteChar = (byte)(dataBytes[i] - 0x20);
                            // Example: font 4 size 3 with "Hi" adds 'H' (index 40, width 26) and
                            // 'i' (index 73, width 8) for 34. Ratio 2 then gives 68 dots.
                            width += (byte)FONT_TYPE_40_BITMAP_WIDTH[byteChar];
                        }
                        width = width * ratio;
                        break;
                    case 5:
                        if (fontSize < 0 || fontSize > 3) goto default;
                        // Font 5 takes its multiplier from the size before summing; for sizes 0
                        // and 1 the sum is used unchanged.
                        ratio = FONT_TYPE_50_BITMAP_RATIO[fontSize];
                        for (i = 0; i < length; i++)
                        {
                            byteChar = (byte)(dataBytes[i] - 0x20);
                            width += (byte)FONT_TYPE_50_BITMAP_WIDTH[byteChar];
                        }
                        width = width * ratio;
                        break;
                    case 6:
                        if (fontSize != 0) goto default;
                        // The size check above allows only 0, so this index is always 0.
                        index = (int)fontSize;
                        width = FONT_TYPE_60_BITMAP_WIDTH[index] * length;
                        break;
                    case 7:
                        if (fontSize < 0 || fontSize > 1) goto default;
                        width = FONT_TYPE_70_BITMAP_WIDTH[fontSize] * length;
                        break;
                    default:
                        width = 0;
                        break;
                }

                return width;
            }

            /// <summary>
            /// Creates bluetoothport on first use and then asks it to search for devices. The
            /// search result is passed back unchanged. If BluetoothPort.Initialize returns null,
            /// the method returns -1, and bluetoothport and btsearch are left unset.
            /// </summary>
            public async Task<int> SearchBluetooth()
            {
                int value = 0;
                // btsearch is cleared before the port is created, so a failed initialization
                // leaves the Bluetooth branches of IsConnected and SetPrinter returning 0.
                btsearch = false;
                if (bluetoothport == null)
                {
                    var blueTmpPort = await BluetoothPort.Initialize();
                    if (blueTmpPort == null)
                        return -1;
                    bluetoothport = blueTmpPort;
                }

                // btsearch is set only after a port exists, which is what the later Bluetooth
                // branches check before they touch bluetoothport.
                btsearch = true;
                value = await bluetoothport.SearchBluetooth();

                return value;
            }

            /// <summary>
            /// Before SearchBluetooth has created bluetoothport, the member access throws
            /// NullReferenceException, which is reported as false.
            /// </summary>
            public bool IsSearchCompleted()
            {
                try
                {
                    return bluetoothport.SearchCompleted;
                }
                catch (NullReferenceException)
                {
                    return false;
                }
            }

            /// <summary>
            /// index is 1-based: 1 reads the first discovered device. Only a missing port is caught
            /// and returned as null; an index outside the list is not handled here.
            /// </summary>
            public string GetBluetoothName(int index)
            {
                try
                {
                    return bluetoothport.BluetoothDeviceList[index - 1].BluetoothName;
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }

            /// <summary>
            /// Same 1-based lookup as GetBluetoothName, but it returns the device's address; a null
            /// port gives null.
            /// </summary>
            public string GetMacAddress(int index)
            {
                try
                {
                    return bluetoothport.BluetoothDeviceList[index - 1].BluetoothMacAddress;
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }

            /// <summary>
            /// Bluetooth reports the port's own answer only after a search; Wi-Fi returns
            /// wifiport.iConnecting. Any other interface, and any exception, gives 0, so a 0 result
            /// does not tell "not connected" apart from a failure.
            /// </summary>
            public int IsConnected()

            {
                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:    
                            if (btsearch)
                                return bluetoothport.IsConnected();
                            else
                                return 0;

                        case Settings.CPL_PORT_WIFI:
                            return wifiport.iConnecting;

                        default:
                            return 0;

                    }

                }
                catch (Exception)
                {
                    return 0;
                }
            }
            /// <summary>
            /// Passes the character set to the active port while holding cpclSemaphore. Interfaces
            /// other than Bluetooth and Wi-Fi do nothing, and the result is 0 in every case.
            /// </summary>
            public int setCharacterSet(int iCharSet)
            {
             
                cpclSemaphore.WaitAsync();

                switch (Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                        // Set Character Set              
                        bluetoothport.setCharacterSet(iCharSet);
                        break;

                    case Settings.CPL_PORT_WIFI:
                        wifiport.setCharacterSet(iCharSet);
                        break;
                }

                cpclSemaphore.Release();
                return 0;
            }

            /// <summary>
            /// Reads and writes the code page held by the active port object, not MyCodePage, so
            /// changing it does not affect GetDevFontWidth's measurements.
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
                                // With no Bluetooth or Wi-Fi interface selected, the getter
                                // reports this code page as the default.
                                return "iso-8859-1";

                        }
                    }
                    catch (Exception)
                    {
                        // An exception while reading, such as a port that was never created,
                        // yields this placeholder instead of propagating.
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
                    catch (Exception)
                    {

                    }
                }

            }

            /// <summary>
            /// The getter returns the cached width without asking the printer.
            /// </summary>
            public long RecLineWidth
            {

                get
                {
                    try
                    {
                        return m_RecLineWidth;
                    }
                    catch (Exception)
                    {
                        return m_RecLineWidth;
                    }
                }

                // The setter holds cpclSemaphore with a blocking Wait for the whole update. The
                // field is stored before the PAGE-WIDTH command is built, so the cached width
                // changes even if sending throws. Exceptions are swallowed and the semaphore is
                // released in finally.
                set
                {
                    cpclSemaphore.Wait();

                    try
                    {
                        sendstring = string.Empty;
                        m_RecLineWidth = value;

                        sendstring = string.Format("PAGE-WIDTH {0}\n", value);
                        Send(sendstring);
                    }
                    catch (Exception)
                    {

                    }
                    finally
                    {
                        cpclSemaphore.Release();
                    }
                }
            }

            /// <summary>
            /// The getter returns the active port's character set; with neither interface selected
            /// it reports CP-437. The setter first stores the value on the port, then sends a
            /// CHAR-SET7 command carrying the same value, all under cpclSemaphore.
            /// </summary>
            public string CharSet7
            {
                get
                {
                    try
                    {
                        switch (Connectinterface)
                        {
                            case Settings.CPL_PORT_BT:
                                return bluetoothport.CharSet;
                            case Settings.CPL_PORT_WIFI:
                                return wifiport.CharSet;
                            default:
                                return "CP-437";

                        }
                    }
                    catch (Exception)
                    {
                        return "?????";
                    }
                }
                set
                {
                    cpclSemaphore.Wait();

                    try
                    {
                        sendstring = string.Empty;
                        switch (Connectinterface)
                        {
                            case Settings.CPL_PORT_BT:
                                bluetoothport.CharSet = value;
                                break;

                            case Settings.CPL_PORT_WIFI:
                                wifiport.CharSet = value;
                                break;
                        }
                        // The command is built even when no port branch matched above, so the
                        // value is still passed to Send.
                        sendstring = string.Format("CHAR-SET7 {0}\n", value);

                        Send(sendstring);

                    }
                    catch (Exception)
                    {

                    }
                    finally
                    {
                        cpclSemaphore.Release();
                    }
                }
            }

            /// <summary>
            /// Sends a device.languages query, then a tag string built from two random numbers,
            /// over the active link, then calls PrinterCheck five times. The -1 preset is
            /// overwritten by every PrinterCheck call, so the returned value is the fifth call's
            /// result.
            /// </summary>
            private async Task<int> TELRADOR_ID_Check()
            {
                int value = 0;
                byte randomNum, randomNumReverse;
                string statusstr;
                randomNum = RandomByte();
                switch (Connectinterface)
                {
                    case Settings.CPL_PORT_BT:                     
                        bluetoothport.Send("! U1 getvar \"device.languages\"" + "\r\n");
                        break;

                    case Settings.CPL_PORT_WIFI:                   
                        wifiport.Send("! U1 getvar \"device.languages\"" + "\r\n");
                        break;
                }
                randomNumReverse = RandomReverseByte();
                // Both numbers lie in 2..100, so the tag reads like "TELRADOR_ID_Check_37_84".
                statusstr = "TELRADOR_ID_Check_" + randomNum.ToString() + "_" + randomNumReverse.ToString();
                // Send is given the UTF-8 byte count of the tag, which GetBytes returns as a new
                // array.
                byte[] sendData = new byte[statusstr.Length];
                sendData = Encoding.UTF8.GetBytes(statusstr);

                switch (Connectinterface)
                {
                    case Settings.CPL_PORT_BT:                   
                        await bluetoothport.Send(sendData, sendData.Length);
                        break;

                    case Settings.CPL_PORT_WIFI:                        
                        await wifiport.Send(sendData, sendData.Length);
                        break;
                }
                value = -1;
                //CPCL_NOT_RESPONDING
                for (int i = 0; i < 5; i++)
                {
                    value = (int)await PrinterCheck();
                }

                return value;
            }
            /// <summary>
            /// Draws random bytes and maps each through % 100 + 1 into 1 to 100. It returns the
            /// first mapped value above 1 and scans the buffer from the front. Bytes whose
            /// remainder is 0 (0, 100 or 200) map to 1 and are skipped. If all eight map to 1, a
            /// fresh buffer is drawn.
            /// </summary>
            private byte RandomByte()
            {
                byte value = 0;
                bool found = false;
                byte[] buffer = new byte[8];
                Random random = new Random();

                while (!found)
                {
                    random.NextBytes(buffer);
                    for (int i = 0; i < 8; i++)
                    {
                        // Example: byte 236 gives 36 + 1 = 37, which is accepted; byte 200 gives 1
                        // and the scan moves on.
                        value = (byte)(buffer[i] % 100 + 1);
                        if (value > 1 && value <= 100)
                        {
                            found = true;
                            break;
                        }
                    }
                }
                return value;
            }

            /// <summary>
            /// Same mapping and 2 to 100 acceptance as RandomByte, but it scans the buffer from its
            /// last byte backwards. Each method creates its own Random.
            /// </summary>
            private byte RandomReverseByte()
            {
                byte value = 0;
                bool found = false;
                byte[] buffer = new byte[8];
                Random random = new Random();

                while (!found)
                {
                    random.NextBytes(buffer);
                    for (int i = 7; i >= 0; i--)
                    {
                        value = (byte)(buffer[i] % 100 + 1);
                        if (value > 1 && value <= 100)
                        {
                            found = true;
                            break;
                        }
                    }
                }
                return value;
            }


            /// <summary>
            /// Passes the device index to the port's own check, once a search has been started. The
            /// Wi-Fi branch ignores index and reports wifiport.iConnecting. Exceptions and other
            /// interfaces give 0.
            /// </summary>
            public int IsConnected(int index)
            {
                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            if (btsearch)
                                return bluetoothport.IsConnected(index);
                            else
                                return 0;

                        case Settings.CPL_PORT_WIFI:
                            return wifiport.iConnecting;

                        default:
                            return 0;

                    }

                }
                catch (Exception)
                {
                    return 0;
                }
            }

            /// <summary>
            /// For Bluetooth, selects the device at index through bluetoothport.SetPrinter, but
            /// only after SearchBluetooth has set btsearch. Wi-Fi returns its connecting state
            /// without using index. Failures and other interfaces give 0.
            /// </summary>
            public int SetPrinter(int index)
            {
                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            if (btsearch)
                                return bluetoothport.SetPrinter(index);
                            else
                                return 0;
                        case Settings.CPL_PORT_WIFI:
                            return wifiport.iConnecting;

                        default:
                            return 0;

                    }
                }
                catch (Exception)
                {
                    return 0;
                }
            }



            /// <summary>
            /// Serialises writes through cpclSemaphore and then writes on the active link. Because
            /// the method is async void, callers continue without waiting for the write, and
            /// exceptions are not returned to them. Every layout method below sends through this
            /// overload.
            /// </summary>
            private async void Send(string data)
            {
                byte[] send;
              
                await cpclSemaphore.WaitAsync();

                switch (Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                        // The Bluetooth port receives the string itself, so its encoding is
                        // decided by the port object.
                        bluetoothport.Send(data);
                        cpclSemaphore.Release();
                        break;
                    case Settings.CPL_PORT_WIFI:
                        // Wi-Fi text is encoded as UTF-8. Characters outside ASCII become several
                        // bytes, so they may not match the single byte per character that
                        // GetDevFontWidth measures with MyCodePage.
                        send = Encoding.UTF8.GetBytes(data);
                        await wifiport.Send(send, send.Length);
                        cpclSemaphore.Release();

                        break;
                }

            }
            /// <summary>
            /// Byte-array version of Send with the same semaphore handling: length bytes of data go
            /// to the active port unchanged.
            /// </summary>
            private async void Send(byte[] data, int length)
            {
                
                await cpclSemaphore.WaitAsync();

                switch (Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                        bluetoothport.Send(data, length);
                        cpclSemaphore.Release();
                        break;
                    case Settings.CPL_PORT_WIFI:
                        await wifiport.Send(data, length);
                        cpclSemaphore.Release();
                        break;
                }

            }
           /// <summary>
           /// Sends three queries on the active link: the link-local IP address, "~e", and the
           /// Bluetooth address. It then reads m_PrinterStatus up to five times and returns 0 as
           /// soon as it reads 0; otherwise it returns cpclConst.CPCL_NOT_RESPONDING.
           /// m_PrinterStatus is not changed here, so the result reflects whatever the field holds.
           /// </summary>
           public async Task<long> PrinterCheck()
            {
                long value = 0;

                switch (Connectinterface)
                {
                    case Settings.CPL_PORT_BT:                    
                        bluetoothport.Send("! U1 getvar \"interface.network.active.link_local_ip\"" + "\r\n");
                        break;
                    case Settings.CPL_PORT_WIFI:
                        wifiport.Send("! U1 getvar \"interface.network.active.link_local_ip\"" + "\r\n");
                        break;
                }

                switch (Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                        bluetoothport.Send("~e");
                        break;
                    case Settings.CPL_PORT_WIFI:
                        wifiport.Send("~e");
                        break;
                }

                switch (Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                        bluetoothport.Send("! U1 getvar \"bluetooth.address\"" + "\r\n");
                        break;
                    case Settings.CPL_PORT_WIFI:
                        wifiport.Send("! U1 getvar \"bluetooth.address\"" + "\r\n");
                        break;
                }

                //got response
                for (int i = 0; i < 5; i++)
                {
                    // A nonzero status is never returned by this method; status() gives the raw
                    // value.
                    value = m_PrinterStatus;
                    if (value == 0)
                        return value;
                }
                return cpclConst.CPCL_NOT_RESPONDING;
            }

            /// <summary>
            /// Get Printer Status
            /// </summary>
            /// <returns></returns>
            public long status()
            {
                // Returns the stored status field as is, without sending any query.
                return this.m_PrinterStatus;
            }

            /// <summary>
            /// Set Form
            /// </summary>
            /// <param name="horizonOffset">Horizontal starting position (vertical = 0)</param>
            /// <param name="resolutionX">Print resolution (horizontal)</param>
            /// <param name="resolutionY">Print resolution (vertical)</param>
            /// <param name="LabelHeight">Set label height</param>
            /// <param name="quantity">Set printing quantity</param>
            /// <returns></returns>
            public long SetForm(long horizonOffset, long resolutionX, long resolutionY, long LabelHeight, long quantity)
            {
                // sendstring is a shared field: each builder clears it, overwrites it with its
                // command, then passes it to Send.
                sendstring = string.Empty;
                // The CPCL label header. Example: SetForm(0, 200, 200, 400, 1) sends "! 0 200 200
                // 400 1". It must come before the other commands of a label.
                sendstring = string.Format("! {0} {1} {2} {3} {4}\n",
                                       horizonOffset, resolutionX, resolutionY, LabelHeight, quantity);
                Send(sendstring);

                return 0;
            }

            /// <summary>
            /// Set Media
            /// </summary>
            /// <param name="mediaType">CONTINUOUS:0x01, LABEL:0x02, BLACK MARK:0x04</param>
            /// <returns></returns>
            public long SetMedia(long mediaType)
            {
                sendstring = string.Empty;

                // Continuous media sends JOURNAL and sets contPaper, so PrintForm later sends
                // PRINT alone.
                if (mediaType == cpclConst.CMP_CPCL_CONTINUOUS)
                {
                    sendstring = string.Format("JOURNAL\n");
                    Send(sendstring);
                    this.contPaper = true;
                }
                else if (mediaType == cpclConst.CMP_CPCL_LABEL)
                {
                    // Label and black-mark media both set contPaper to false, so PrintForm inserts
                    // FORM. They differ only in the sensing command: GAP-SENSE for labels,
                    // BAR-SENSE for black marks.
                    sendstring = string.Format("LABEL\nGAP-SENSE\n");
                    Send(sendstring);
                    this.contPaper = false;
                }
                else if (mediaType == cpclConst.CMP_CPCL_BLACKMARK)
                {
                    sendstring = string.Format("LABEL\nBAR-SENSE\n");
                    Send(sendstring);
                    this.contPaper = false;
                }
                else
                {
                    // Any unrecognised media code is treated like a gap label.
                    sendstring = string.Format("LABEL\nGAP-SENSE\n");
                    Send(sendstring);
                    this.contPaper = false;
                }

                return 0;
            }

            /// <summary>
            /// PrintForm
            /// </summary>
            /// <returns></returns>
            public long PrintForm()
            {
                sendstring = string.Empty;

                // The choice depends on the last SetMedia call. With labels or black marks, FORM
                // comes before PRINT so the printer advances to the next label after printing;
                // journal paper prints without that feed.
                if (this.contPaper == true)
                {
                    sendstring = string.Format("PRINT\n");
                    Send(sendstring);
                }
                else
                {
                    sendstring = string.Format("FORM\nPRINT\n");
                    Send(sendstring);
                }
                return 0;
            }

            /// <summary>
            /// set Measurement System
            /// </summary>
            /// <param name="measure">INCH:0, CENITMETER:1, MILIMETER:2, DOT:3</param>
            public void SetMeasure(long measure)
            {
                sendstring = string.Empty;

                // Codes 0 to 2 select inches, centimetres or millimetres. Code 3 and any unknown
                // code select dots, which affects how later coordinates are read.
                switch (measure)
                {
                    case 0:
                        sendstring = string.Format("IN-INCHES\n");
                        break;
                    case 1:
                        sendstring = string.Format("IN-CENTIMETERS\n");
                        break;
                    case 2:
                        sendstring = string.Format("IN-MILLIMETERS\n");
                        break;
                    case 3:
                        sendstring = string.Format("IN-DOTS\n");
                        break;
                    default:
                        sendstring = string.Format("IN-DOTS\n");
                        break;
                }
                Send(sendstring);
            }
            /// <summary>
            /// Set Data justification
            /// </summary>
            /// <param name="justify">LEFT:0,CENTER:1,RIGHT:2</param>
            public void SetJustification(long justify)
            {
                sendstring = string.Empty;

                // Unknown justification codes fall back to LEFT, the same as 0.
                switch (justify)
                {
                    case 0:
                        sendstring = string.Format("LEFT\n");
                        break;
                    case 1:
                        sendstring = string.Format("CENTER\n");
                        break;
                    case 2:
                        sendstring = string.Format("RIGHT\n");
                        break;
                    default:
                        sendstring = string.Format("LEFT\n");
                        break;
                }
                Send(sendstring);
            }

            /// <summary>
            /// Set Concatenate Line (horizon, vertical)
            /// </summary>
            /// <param name="contcatMode">Concateante Mode (HORIZON:0,VERTICAL:1)</param>
            /// <param name="printX">Start X-start Position</param>
            /// <param name="printY">Start Y-start Position</param>
            public void SetConcat(long contcatMode, long printX, long printY)
            {
                sendstring = string.Empty;

                // Mode 1 starts a vertical block; 0 and any other value start a horizontal one.
                // Example: SetConcat(1, 75, 75) sends "VCONCAT 75 75".
                switch (contcatMode)
                {
                    case 0:
                        sendstring = string.Format("CONCAT {0} {1}\n", printX, printY);
                        break;
                    case 1:
                        sendstring = string.Format("VCONCAT {0} {1}\n", printX, printY);
                        break;
                    default:
                        sendstring = string.Format("CONCAT {0} {1}\n", printX, printY);
                        break;
                }
                Send(sendstring);
            }


            /// <summary>
            /// Concatenate Text
            /// </summary>
            /// <param name="fontType">Font type</param>
            /// <param name="fontSize">Font size</param>
            /// <param name="offset">Position gap</param>
            /// <param name="data">Print data</param>
            public void ConcatText(long fontType, long fontSize, long offset, string data)
            {
                sendstring = string.Empty;

                // One segment inside a block opened by SetConcat and closed by ResetConcat. offset
                // shifts this segment from the block's baseline, and data is sent as is, so a
                // newline in it would split the command.
                sendstring = string.Format("CONCAT {0} {1} {2} {3}\n", fontType, fontSize, offset, data);

                Send(sendstring);
            }

            /// <summary>
            /// Concatenate end, print all
            /// </summary>
            public void ResetConcat()
            {
                sendstring = string.Empty;


                // Closes a block opened by SetConcat with a literal command; the cleared
                // sendstring is not used.
                Send("ENDCONCAT\n");
            }

            /// <summary>
            /// Set MultiLine offset
            /// </summary>
            /// <param name="lineHeight">Offset</param>
            public void SetMultiLine(long lineHeight)
            {
                sendstring = string.Empty;

                // Opens a multi-line block with line spacing lineHeight. The block continues with
                // MultiLineText, one or more MultiLineData calls, and ResetMultiLine.
                sendstring = string.Format("ML {0}\n", lineHeight);
                Send(sendstring);
            }

            /// <summary>
            /// MultiLine text
            /// </summary>
            /// <param name="rotation">Rotation</param>
            /// <param name="fontType">Font type</param>
            /// <param name="fontSize">Font size</param>
            /// <param name="printX">Print start X Position</param>
            /// <param name="printY">Print start Y Position</param>
            public void MultiLineText(long rotation, long fontType, long fontSize, long printX, long printY)
            {
                sendstring = string.Empty;

                // Sends only the text command head, with no data, inside an ML block. Example:
                // MultiLineText(90, 4, 0, 10, 20) sends "T90 4 0 10 20".
                sendstring = string.Format("{0} {1} {2} {3} {4}\n", rotateTEXT(rotation), fontType, fontSize, printX, printY);
                Send(sendstring);
            }

            /// <summary>
            /// MultiLine Text Data
            /// </summary>
            /// <param name="data">Printing data</param>
            public void MultiLineData(string data)
            {
                sendstring = string.Empty;

                // Each call adds one printed line; the data is sent as is, followed by a newline.
                sendstring = string.Format("{0}\n", data);
                Send(sendstring);
            }
            /// <summary>
            /// MultiLine end
            /// </summary>
            public void ResetMultiLine()
            {
                sendstring = string.Empty;

                // Ends the block opened by SetMultiLine.
                Send("ENDML\n");
            }

            /// <summary>
            /// Scale bit map font
            /// </summary>
            /// <param name="width">Width scale</param>
            /// <param name="height">Height scale</param>
            public void SetMagnify(long width, long height)
            {
                sendstring = string.Empty;

                // Sets scale factors for the bitmap fonts used by later text. GetDevFontHeight and
                // GetDevFontWidth do not apply them.
                sendstring = string.Format("SETMAG {0} {1}\n", width, height);
                Send(sendstring);
            }

            /// <summary>
            /// Original bit map font scale
            /// </summary>
            public void ResetMagnify()
            {
                sendstring = string.Empty;

                // A scale of 0 0 returns the bitmap fonts to their normal size.
                Send("SETMAG 0 0\n");
            }

            /// <summary>
            /// Print box
            /// </summary>
            /// <param name="xs">start X</param>
            /// <param name="ys">start Y</param>
            /// <param name="xx">end X</param>
            /// <param name="yx">end Y</param>
            /// <param name="thickness">line width</param>
            public void PrintBox(long xs, long ys, long xx, long yx, long thickness)
            {
                sendstring = string.Empty;

                // Coordinates go in as corners (start then end), followed by the line thickness,
                // in the units chosen by SetMeasure.
                sendstring = string.Format("BOX {0} {1} {2} {3} {4}\n", xs, ys, xx, yx, thickness);
                Send(sendstring);
            }

            /// <summary>
            /// Print Line
            /// </summary>
            /// <param name="xs">start X</param>
            /// <param name="ys">start Y</param>
            /// <param name="xx">end X</param>
            /// <param name="yx">end Y</param>
            /// <param name="thickness">line width</param>
            public void PrintLine(long xs, long ys, long xx, long yx, long thickness)
            {
                sendstring = string.Empty;

                // Same argument order as PrintBox, drawn as a single line from start to end.
                sendstring = string.Format("LINE {0} {1} {2} {3} {4}\n", xs, ys, xx, yx, thickness);
                Send(sendstring);
            }

            /// <summary>
            /// White Color Print Line or Box
            /// </summary>
            /// <param name="xs">start X</param>
            /// <param name="ys">start Y</param>
            /// <param name="xx">end X</param>
            /// <param name="yx">end Y</param>
            /// <param name="thickness">line width</param>
            public void InverseLine(long xs, long ys, long xx, long yx, long thickness)
            {
                sendstring = string.Empty;

                // Takes the same arguments in the same order as PrintLine, but sends INVERSE-LINE.
                sendstring = string.Format("INVERSE-LINE {0} {1} {2} {3} {4}\n", xs, ys, xx, yx, thickness);
                Send(sendstring);
            }

            /// <summary>
            /// Set Head ShockLevel
            /// </summary>
            /// <param name="darkness">percentage (+,- 5%)</param>
            public void SetContrast(long darkness)
            {
                sendstring = string.Empty;

                // The darkness value is sent without a range check.
                sendstring = string.Format("CONTRAST {0}\n", darkness);
                Send(sendstring);
            }

            /// <summary>
            /// Set Printing width
            /// </summary>
            /// <param name="pageWidth">Printing width dot</param>
            public void SetPageWidth(long pageWidth)
            {
                sendstring = string.Empty;
                // Keeps the cached width in step with the command sent, as the RecLineWidth setter
                // does, but does not take cpclSemaphore itself before calling Send.
                m_RecLineWidth = pageWidth;


                sendstring = string.Format("PAGE-WIDTH {0}\n", pageWidth);

                Send(sendstring);
            }

            /// <summary>
            /// Print PCX Image
            /// </summary>
            /// <param name="imageName">Image Name</param>
            /// <param name="printX">Image print Start X</param>
            /// <param name="printY">Image print Start Y</param>
            public void PrintPCXImage(string imageName, long printX, long printY)
            {
                sendstring = string.Empty;

                // Names an image stored on the printer. Example: PrintPCXImage("LOGO.PCX", 0, 30)
                // sends "PCX 0 30 !<LOGO.PCX".
                sendstring = string.Format("PCX {0} {1} !<{2}\n", printX, printY, imageName);
                Send(sendstring);
            }

            /// <summary>
            /// Set Printing Speed
            /// </summary>
            /// <param name="speed">Printing Speed</param>
            public void SetSpeed(long speed)
            {
                sendstring = string.Empty;

                // The speed value is sent without a range check.
                sendstring = string.Format("SPEED {0}\n", speed);
                Send(sendstring);
            }

            /// <summary>
            /// Set Density
            /// </summary>
            /// <param name="tone">Density</param>
            public void SetTone(long tone)
            {
                sendstring = string.Empty;

                // The tone value is sent without a range check.
                sendstring = string.Format("TONE {0}\n", tone);
                Send(sendstring);
            }

            /// <summary>
            /// Set Country
            /// </summary>
            /// <param name="country">Country Name</param>
            public void SetCountry(string country)
            {
                sendstring = string.Empty;

                // The country name is inserted as is into the COUNTRY command.
                sendstring = string.Format("COUNTRY {0}\n", country);
                Send(sendstring);
            }

            /// <summary>
            /// Reset Current Country
            /// </summary>
            public void ResetCountry()
            {
                // Resetting means sending "USA" through SetCountry.
                SetCountry("USA");
            }

            /// <summary>
            /// Accepts either a quarter-turn index (0 to 3) or degrees (0, 90, 180, 270). For
            /// example, 2 and 180 both give "T180", and any other value gives unrotated "T".
            /// </summary>
            private string rotateTEXT(long rotation)
            {
                string rString;
                switch (rotation)
                {
                    case 0: rString = "T"; break;
                    case 1:
                    case 90: rString = "T90"; break;
                    case 2:
                    case 180: rString = "T180"; break;
                    case 3:
                    case 270: rString = "T270"; break;
                    default: rString = "T"; break;
                }
                return rString;
            }
            /// <summary>
            /// Print Text
            /// </summary>
            /// <param name="rotation">Rotation</param>
            /// <param name="fontType">font Type</param>
            /// <param name="fontSize">font Size</param>
            /// <param name="printX">Printing start X-position</param>
            /// <param name="printY">Printing start Y-position</param>
            /// <param name="data">Printing Data</param>
            /// <param name="count">Printing Count</param>
            /// <returns></returns>
            public long PrintText(long rotation, long fontType, long fontSize, long printX, long printY,
                              string data, long count)
            {
                sendstring = string.Empty;

                // Example: PrintText(0, 4, 0, 30, 40, "Hello", 1) sends "T 4 0 30 40 Hello".
                // GetDevFontWidth with the same font and size gives the text's width in dots.
                sendstring = string.Format("{0} {1} {2} {3} {4} {5}\n", rotateTEXT(rotation), fontType, fontSize,
                    printX, printY, data);
                Send(sendstring);
                // A COUNT command follows the text only when count is above 1; a count of 1 or
                // less sends nothing extra.
                if (count > 1)
                {
                    sendstring = string.Empty;

                    sendstring = string.Format("COUNT {0}\n", count);
                    Send(sendstring);
                }
                return 0;
            }

            /// <summary>
            /// Only 1 or 90 select vertical "VB"; every other value, including 180 and 270, gives
            /// horizontal "B".
            /// </summary>
            private string rotateBarcode(long rotation)
            {
                string rString = "B";
                if ((rotation == 1) || (rotation == 90))
                {
                    rString = "VB";
                }
                return rString;
            }

            /// <summary>
            /// Print Bar code
            /// </summary>
            /// <param name="rotation">Rotation</param>
            /// <param name="barcodeType">Barcode type</param>
            /// <param name="NB">Wide : Thin ratio</param>
            /// <param name="ratio">Barcode 3,9/25 Height</param>
            /// <param name="barHeight">Barcode height</param>
            /// <param name="printX">Printing start X-position</param>
            /// <param name="printY">Printing start Y-position</param>
            /// <param name="data">Printing Data</param>
            /// <param name="count">Printing Count</param>
            /// <returns></returns>
            public long PrintBarCode(long rotation, string barcodeType, long NB, long ratio,
                                 long barHeight, long printX, long printY,
                                 string data, long count)
            {
                sendstring = string.Empty;

                // Example: PrintBarCode(0, "128", 1, 1, 50, 10, 100, "12345", 1) sends "B 128 1 1
                // 50 10 100 12345".
                sendstring = string.Format("{0} {1} {2} {3} {4} {5} {6} {7}\n", rotateBarcode(rotation), barcodeType,
                    NB, ratio, barHeight, printX, printY, data);
                Send(sendstring);
                if (count > 1)
                {
                    sendstring = string.Empty;

                    sendstring = string.Format("COUNT {0}\n", count);
                    Send(sendstring);
                }
                // BARCODE-TEXT OFF is always sent after the barcode, so human-readable text set by
                // SetBarcode applies only to the barcode that follows it. To repeat it, call
                // SetBarcode again before the next PrintBarCode.
                Send("BARCODE-TEXT OFF\n");
                return 0;
            }

            /// <summary>
            /// Set Barcode Font
            /// </summary>
            /// <param name="fontNum">Font type</param>
            /// <param name="fontSize">Font size</param>
            /// <param name="offset">Position gap</param>
            public void SetBarcode(long fontNum, long fontSize, long offset)
            {
                sendstring = string.Empty;

                // Turns on human-readable text under the next barcode, with the given font, size
                // and gap below the bars.
                sendstring = string.Format("BARCODE-TEXT {0} {1} {2}\n", fontNum, fontSize, offset);
                Send(sendstring);
            }

            /// <summary>
            /// Cancle Barcode Human Code
            /// </summary>
            public void ResetBarcode()
            {
                // Sends the same BARCODE-TEXT OFF command that PrintBarCode already sends after
                // each barcode.
                Send("BARCODE-TEXT OFF\n");
            }
        }
    }
}
