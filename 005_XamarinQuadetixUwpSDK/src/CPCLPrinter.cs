/*
 * Drives a CPCL label printer over Bluetooth or a TCP socket. Public methods format CPCL command
 * lines and hand them to the private Send overloads, which route them to whichever port
 * Connectinterface selects. When no transport has been chosen, Send and PrinterCheck connect on
 * demand, and btsearch decides between the Bluetooth port created by SearchBluetooth and a fresh
 * WiFiPort. cpclSemaphore serialises connecting, disconnecting, status polling and the two
 * property setters. Commands are fire-and-forget, so a form is built by calling SetForm, then the
 * drawing and text methods, then PrintForm, in that order. The font tables let callers measure
 * text in dots before placing it.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Windows.Networking;
using Windows.Networking.Sockets;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Devices.Enumeration;
using Windows.Storage.Streams;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.Graphics.Imaging;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Storage;


namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        public partial class CPCLPrinter
        {
            /// <summary>
            /// Scratch holder for the command text each method builds. Every command method
            /// overwrites it and then calls Send, so its value only means something between those
            /// two steps, and two methods running at once on different threads would share it.
            /// </summary>
            private string sendstring;

            /// <summary>
            /// Static, so every CPCLPrinter instance shares one Bluetooth port and its device list.
            /// It stays null until SearchBluetooth runs; the search and device-list accessors catch
            /// the resulting NullReferenceException and return false or null instead of throwing to
            /// the caller.
            /// </summary>
            private static BluetoothPort bluetoothport;
            /// <summary>
            /// Replaced by a new WiFiPort on each Wi-Fi connect attempt, so no state from an
            /// earlier connection is carried into the next one.
            /// </summary>
            private WiFiPort wifiport;
            /// <summary>
            /// Chooses the transport when Connectinterface is unknown: true means Bluetooth, false
            /// means Wi-Fi. SearchBluetooth sets it, and Send and PrinterCheck force it to true
            /// before their automatic connect, so an automatic connect always goes to Bluetooth.
            /// </summary>
            private bool btsearch = false;
            private bool bOpened = false;
            /// <summary>
            /// Last status code produced by PrinterCheck or the ID check. status() returns it
            /// without contacting the printer, and it stays 0 until one of those has run.
            /// </summary>
            private int m_PrinterStatus = 0;
            /// <summary>
            /// Page width in dots, 384 by default. Only the RecLineWidth setter and SetPageWidth
            /// change it, and the getter returns this cached value rather than asking the printer.
            /// </summary>
            private int m_RecLineWidth = 384;
            /// <summary>
            /// Encoding name used only to turn text into bytes for the width tables in
            /// GetDevFontWidth. The CodePage property talks to the ports and neither reads nor
            /// changes this field.
            /// </summary>
            internal string MyCodePage = "iso-8859-1";
            /// <summary>
            /// Set by SetMedia; when true PrintForm leaves out the FORM line. It starts false, so a
            /// form printed without any SetMedia call gets FORM before PRINT.
            /// </summary>
            private bool contPaper = false;

            /// <summary>
            /// Supplies the instance-level constants used here: status codes, ID bytes, media types
            /// and failure codes. Interface values are read from CPCLConst statically instead.
            /// </summary>
            private CPCLConst cpclConst;

            private bool bStatusThread = false;

            private Windows.Storage.StorageFile MyBitmapFile;
            private Windows.Storage.StorageFolder MyinstalledLocation;

            /// <summary>
            /// Character heights in dots, indexed by font size, one array per device font type.
            /// Each array's length sets the size range GetDevFontHeight accepts. For example font
            /// type 4 size 5 reads index 5 of the type 40 table, which is 270.
            /// </summary>
            private int[] FONT_TYPE_00_BITMAP_HEIGHT = { 9, 9, 18, 18, 18, 36, 36 };
            private int[] FONT_TYPE_10_BITMAP_HEIGHT = { 48 };
            private int[] FONT_TYPE_20_BITMAP_HEIGHT = { 12, 24 };
            private int[] FONT_TYPE_40_BITMAP_HEIGHT = { 47, 94, 47, 94, 188, 270, 360, 450 };
            private int[] FONT_TYPE_50_BITMAP_HEIGHT = { 24, 48, 46, 92 };
            private int[] FONT_TYPE_60_BITMAP_HEIGHT = { 27 };
            private int[] FONT_TYPE_70_BITMAP_HEIGHT = { 24, 48 };
            /// <summary>
            /// Fixed per-character widths for font type 0, one per size, so a string's width is the
            /// entry times its length: size 1 with "ABC" gives 16 * 3 = 48 dots.
            /// </summary>
            private int[] FONT_TYPE_00_BITMAP_WIDTH = { 8, 16, 8, 16, 32, 16, 32 };
            /// <summary>
            /// Per-character widths for proportional font type 1, indexed by the character's byte
            /// value minus 32. The table holds 98 entries, so only bytes 32 to 129 fall inside it.
            /// </summary>
            private byte[] FONT_TYPE_10_BITMAP_WIDTH = {
                15, 17, 19, 20, 31, 28, 23, 10, 14, 19, 17, 18, 10, 20, 10, 17, 19, 16, 23, 20, 
                20, 23, 25, 20, 21, 19, 8, 13, 19, 21, 18, 19, 22, 26, 26, 22, 25, 22, 23, 18, 
                30, 16, 21, 28, 20, 28, 26, 23, 26, 26, 26, 32, 20, 33, 19, 28, 25, 24, 25, 16,
                26, 12, 18, 24, 29, 17, 18, 15, 19, 14, 12, 17, 16, 10, 16, 16, 11, 26, 17, 8,
                24, 15, 11, 16, 12, 18, 16, 23, 8, 22, 17, 13, 14, 13, 13, 15, 26, 20
            };
            /// <summary>
            /// Fixed widths for font type 2, used like the type 0 table: one width per size,
            /// multiplied by the character count. Sizes 0 and 1 both give 20 dots per character, so
            /// "AB" measures 40.
            /// </summary>
            private int[] FONT_TYPE_20_BITMAP_WIDTH = { 20, 20 };
            /// <summary>
            /// Proportional widths for font type 4, indexed by byte value minus 32. Its 224 entries
            /// cover every byte from 32 to 255. GetDevFontWidth sums these per character and then
            /// applies FONT_TYPE_40_BITMAP_RATIO.
            /// </summary>
            private int[] FONT_TYPE_40_BITMAP_WIDTH = {
                12, 9, 15, 23, 24, 38, 28, 9, 12, 12, 17, 23, 9, 16, 9, 17, 25, 15, 23, 23, 
                25, 23, 23, 23, 23, 23, 9, 9, 24, 23, 24, 25, 36, 30, 27, 30, 28, 25, 24, 31, 
                26, 8, 23, 27, 23, 33, 27, 32, 26, 32, 26, 26, 28, 27, 29, 42, 30, 32, 26, 12, 
                17, 12, 23, 26, 12, 24, 23, 22, 23, 23, 16, 23, 23, 8, 11, 22, 8, 34, 23, 24,
                23, 23, 17, 22, 16, 23, 25, 33, 25, 24, 22, 13, 8, 13, 24, 12, 33, 12, 9, 12, 
                12, 12, 12, 12, 12, 12, 26, 12, 12, 22, 26, 31, 12, 12, 12, 12, 12, 13, 12, 12,
                12, 12, 12, 23, 27, 33, 22, 12, 12, 9, 23, 24, 29, 27, 7, 23, 18, 36, 18, 19, 
                26, 12, 36, 16, 16, 21, 12, 12, 11, 22, 12, 9, 11, 11, 18, 19, 33, 33, 33, 25,
                30, 30, 30, 30, 30, 30, 43, 30, 24, 24, 24, 24, 11, 12, 17, 15, 31, 27, 32, 32, 
                32, 32, 32, 26, 32, 27, 27, 27, 27, 30, 22, 24, 25, 25, 25, 25, 25, 25, 37, 22, 
                23, 23, 23, 23, 11, 12, 17, 15, 23, 21, 24, 24, 24, 24, 24, 23, 25, 22, 22, 22, 
                22, 24, 22, 24
            };
            /// <summary>
            /// Proportional widths for font type 5, laid out like the type 4 table with 224 entries
            /// for bytes 32 to 255, and scaled afterwards by FONT_TYPE_50_BITMAP_RATIO.
            /// </summary>
            private int[] FONT_TYPE_50_BITMAP_WIDTH = {
                6, 6, 12, 14, 14, 20, 21, 7, 8, 8, 14, 16, 9, 14, 9, 9, 14, 11, 14, 14, 
                14, 13, 14, 13, 14, 14, 8, 8, 14, 14, 14, 12, 22, 17, 16, 17, 18, 16, 16, 18, 
                20, 10, 12, 19, 17, 23, 18, 18, 16, 18, 18, 14, 16, 18, 18, 24, 18, 19, 16, 8, 
                9, 8, 19, 12, 7, 11, 13, 11, 13, 12, 8, 12, 13, 7, 9, 14, 7, 21, 14, 13, 
                14, 14, 10, 10, 8, 14, 13, 18, 14, 13, 12, 9, 4, 9, 10, 6, 16, 6, 7, 6, 
                6, 6, 6, 6, 8, 6, 14, 6, 24, 10, 16, 19, 6, 6, 6, 6, 6, 8, 6, 6, 
                10, 6, 6, 12, 17, 24, 12, 6, 6, 6, 12, 14, 12, 15, 4, 11, 8, 19, 9, 13, 
                16, 16, 20, 8, 7, 13, 6, 6, 7, 14, 6, 5, 7, 7, 9, 13, 20, 20, 20, 11, 
                18, 18, 18, 18, 18, 18, 24, 17, 16, 16, 16, 16, 10, 10, 10, 10, 18, 19, 18, 18,
                18, 18, 18, 13, 18, 18, 18, 18, 18, 19, 14, 14, 12, 12, 12, 12, 12, 12, 18, 12,
                12, 12, 12, 12, 7, 7, 7, 7, 12, 14, 13, 13, 13, 13, 13, 14, 13, 14, 14, 14,
                14, 14, 14, 14
            };
            /// <summary>
            /// Types 6 and 7 are fixed-pitch like types 0 and 2; type 6 has a single size and type
            /// 7 two sizes of equal width.
            /// </summary>
            private int[] FONT_TYPE_60_BITMAP_WIDTH = { 28 };
            private int[] FONT_TYPE_70_BITMAP_WIDTH = { 12, 12 };
            /// <summary>
            /// Multipliers applied to a summed proportional width, indexed by font size. Their
            /// lengths limit the sizes GetDevFontWidth accepts: 0 to 6 for type 4 and 0 to 3 for
            /// type 5.
            /// </summary>
            private int[] FONT_TYPE_40_BITMAP_RATIO = { 1, 1, 2, 2, 2, 2, 2 };
            private int[] FONT_TYPE_50_BITMAP_RATIO = { 1, 1, 2, 2 };
            /// <summary>
            /// Leaves MyCodePage at its field default, so width measurement encodes text as
            /// iso-8859-1.
            /// </summary>
            public CPCLPrinter()
            {
                m_RecLineWidth = 384;
                cpclConst = new CPCLConst();
            }
            /// <summary>
            /// Lets the caller choose the encoding used for width measurement. The name must be one
            /// Encoding.GetEncoding accepts once the code-pages provider is registered, or every
            /// GetDevFontWidth call will throw.
            /// </summary>
            public CPCLPrinter(string codePage)
            {
                m_RecLineWidth = 384;
                cpclConst = new CPCLConst();
                MyCodePage = codePage;
            }

            /// <summary>
            /// Looks up the dot height of a device font from the per-type tables. A size outside
            /// the table's range, type 3 or any unknown type returns 0 rather than throwing, so
            /// callers should treat 0 as unsupported. Example: type 5 size 2 reads
            /// FONT_TYPE_50_BITMAP_HEIGHT[2] = 46.
            /// </summary>
            public int GetDevFontHeight(int fontType, int fontSize)
            {
                int iFontHeight = 0;


                switch (fontType)
                {
                    // Type 0 has seven sizes, so sizes 0 to 6 map onto the seven heights and size
                    // 7 already returns 0.
                    case 0:
                        if (fontSize >= 0 && fontSize <= 6)
                        {
                            iFontHeight = FONT_TYPE_00_BITMAP_HEIGHT[fontSize];
                        }
                        else
                        {
                            iFontHeight = 0;
                        }
                        break;
                    // Type 1 has a single size, so only size 0 is accepted.
                    case 1:
                        if (fontSize == 0)
                        {
                            iFontHeight = FONT_TYPE_10_BITMAP_HEIGHT[fontSize];
                        }
                        else
                        {
                            iFontHeight = 0;
                        }
                        break;
                    case 2:
                        if (fontSize >= 0 && fontSize <= 1)
                        {
                            iFontHeight = FONT_TYPE_20_BITMAP_HEIGHT[fontSize];
                        }
                        else
                        {
                            iFontHeight = 0;
                        }
                        break;
                    // No height table exists for type 3, so it always reports 0.
                    case 3:
                        iFontHeight = 0;
                        break;
                    // Type 4 has eight heights, sizes 0 to 7, while GetDevFontWidth accepts only
                    // sizes 0 to 6 for this type, so size 7 has a height but measures 0 wide.
                    case 4:
                        if (fontSize >= 0 && fontSize <= 7)
                        {
                            iFontHeight = FONT_TYPE_40_BITMAP_HEIGHT[fontSize];
                        }
                        else
                        {
                            iFontHeight = 0;
                        }
                        break;
                    case 5:
                        if (fontSize >= 0 && fontSize <= 3)
                        {
                            iFontHeight = FONT_TYPE_50_BITMAP_HEIGHT[fontSize];
                        }
                        else
                        {
                            iFontHeight = 0;
                        }
                        break;
                    // Type 6, like type 1, has just one size.
                    case 6:
                        if (fontSize == 0)
                        {
                            iFontHeight = FONT_TYPE_60_BITMAP_HEIGHT[fontSize];
                        }
                        else
                        {
                            iFontHeight = 0;
                        }
                        break;
                    case 7:
                        if (fontSize >= 0 && fontSize <= 1)
                        {
                            iFontHeight = FONT_TYPE_70_BITMAP_HEIGHT[fontSize];
                        }
                        else
                        {
                            iFontHeight = 0;
                        }
                        break;
                    default:
                        iFontHeight = 0;
                        break;
                }
                return iFontHeight;
            }
            /// <summary>
            /// Computes the printed width in dots of a string in a device font. Fixed-pitch types
            /// 0, 2, 6 and 7 multiply one width by the character count; proportional types 1, 4 and
            /// 5 add up a width for each byte and multiply by the size ratio. Type 3, unknown types
            /// and out-of-range sizes return 0. Example: type 4 size 2 with "A" (byte 65) adds
            /// FONT_TYPE_40_BITMAP_WIDTH[33] = 30, and ratio 2 gives 60.
            /// </summary>
            public int GetDevFontWidth(int fontType, int fontSize, string data)
            {
                int iFontWidth = 0;
                int datalen;
                int ratio = 1;
                int index;
                int value;
                // The table lookup uses the byte values of the printer's code page. Each character
                // should therefore be single-byte printable text, from the space (32) upward, so
                // that byte index and character index match and code minus 32 lands inside the table.
                System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
                // A null data string or an encoding name that cannot be resolved throws here, and
                // neither is caught in this method.
                byte[] byteData = System.Text.Encoding.GetEncoding(MyCodePage).GetBytes(data);

                // An empty string skips every loop and gives a width of 0 for every font type.
                datalen = data.Length;

                switch (fontType)
                {
                    case 0:
                        if (fontSize >= 0 && fontSize <= 6)
                        {
                            iFontWidth = FONT_TYPE_00_BITMAP_WIDTH[fontSize] * datalen;
                        }
                        break;
                    case 1:
                        if (fontSize == 0)
                        {
                            ratio = 1;
                            for (index = 0; index < datalen; index++)
                            {
                                // A byte below 32, such as a newline or tab, gives a negative
                                // index and the lookup throws IndexOutOfRangeException out of this
                                // method; for this 98-entry table, bytes above 129 run past the
                                // end the same way.
                                value = byteData[index] - 32;
                                iFontWidth += FONT_TYPE_10_BITMAP_WIDTH[value];
                            }
                            // Type 1 has no ratio table, so the multiplier is 1 and the sum is
                            // used as is.
                            iFontWidth = iFontWidth * ratio;
                        }
                        break;
                    case 2:
                        if (fontSize >= 0 && fontSize <= 1)
                        {
                            iFontWidth = FONT_TYPE_20_BITMAP_WIDTH[fontSize] * datalen;
                        }
                        break;
                    case 4:
                        if (fontSize >= 0 && fontSize <= 6)
                        {
                            // Example: size 4 reads ratio 2, so the summed per-character widths
                            // are doubled; sizes 0 and 1 keep ratio 1.
                            ratio = FONT_TYPE_40_BITMAP_RATIO[fontSize];
                            for (index = 0; index < datalen; index++)
                            {
                                value = byteData[index] - 32;
                                iFontWidth += FONT_TYPE_40_BITMAP_WIDTH[value];
                            }
                            iFontWidth = iFontWidth * ratio;
                        }
                        break;
                    case 5:
                        if (fontSize >= 0 && fontSize <= 3)
                        {
                            // Sizes 2 and 3 read ratio 2 and double the sum; sizes 0 and 1 leave
                            // it unchanged.
                            ratio = FONT_TYPE_50_BITMAP_RATIO[fontSize];
                            for (index = 0; index < datalen; index++)
                            {
                                value = byteData[index] - 32;
                                iFontWidth += FONT_TYPE_50_BITMAP_WIDTH[value];
                            }
                            iFontWidth = iFontWidth * ratio;
                        }
                        break;
                    case 6:
                        if (fontSize == 0)
                        {
                            // Type 6 has one width for its single size: 28 dots per character, so
                            // five characters measure 140.
                            iFontWidth = FONT_TYPE_60_BITMAP_WIDTH[fontSize] * datalen;
                        }
                        break;
                    case 7:
                        if (fontSize >= 0 && fontSize <= 1)
                        {
                            iFontWidth = FONT_TYPE_70_BITMAP_WIDTH[fontSize] * datalen;
                        }
                        break;
                }
                return iFontWidth;
            }

            /// <summary>
            /// Replaces the shared Bluetooth port with a new one and starts its search, returning
            /// whatever code Search gives. The method awaits nothing, so it finishes before handing
            /// back its task. Any device list from an earlier search goes with the old port.
            /// </summary>
            public async Task<int> SearchBluetooth()
            {

                int iResult = 0;

                // Setting the flag here makes later connects with an unknown interface use
                // Bluetooth, and lets IsConnected, SetPrinter and DisconnectPrinter talk to this
                // port.
                btsearch = true;

                bluetoothport = new BluetoothPort();

                iResult = bluetoothport.Search();

                return iResult;

            }

            /// <summary>
            /// Reports false rather than throwing when no search has created the port yet.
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
            /// The index is 1-based: 1 reads the first entry of the device list. A null port gives
            /// null, but an index of 0 or past the end of the list is not caught here and throws to
            /// the caller.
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
            /// Same 1-based lookup as GetBluetoothName, returning the address of the device at that
            /// position, or null when no search has been run.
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
            /// Maps the current interface to a connection code: value 0 asks the Bluetooth port,
            /// but only after a search; value 1 returns the Wi-Fi port's iConnecting; any other
            /// value, or any exception such as a null port, gives 0.
            /// </summary>
            public int IsConnected()
            {
                int ret;
                try
                {
                    switch (Connectinterface)
                    {
                        case 0:
                            if (btsearch)
                            {
                                ret = bluetoothport.IsConnected();
                            }
                            else
                            {
                                ret = 0;
                            }
                            break;
                        case 1:
                            ret = wifiport.iConnecting;
                            break;
                        default:
                            ret = 0;
                            break;
                    }
                }
                catch(Exception)
                {
                    ret = 0;
                }

                return ret;
            }

            /// <summary>
            /// Forwards the code page to the port of the current interface. With no interface
            /// chosen the setter does nothing, and exceptions such as a null port are swallowed, so
            /// a value set before connecting is not kept anywhere.
            /// </summary>
            public string CodePage
            {
                set
                {
                    try
                    {
                        switch (Connectinterface)
                        {
                            case 0:
                                bluetoothport.CodePage = value;
                                break;
                            case 1:
                                wifiport.CodePage = value;
                                break;
                        }
                    }
                    catch(Exception)
                    {

                    }

                }

                // Reads back the current port's code page. It returns iso-8859-1 when no interface
                // matches and a row of question marks if reading the port throws, for instance
                // when the port object is null.
                get
                {
                    try
                    {
                        switch (Connectinterface)
                        {
                            case 0:
                                return bluetoothport.CodePage;
                            case 1:
                                return wifiport.CodePage;
                            default:
                                return "iso-8859-1";
                        }
                    }
                    catch(Exception)
                    {
                        return "?????";
                    }
                }
            }

            /// <summary>
            /// Reading gives the cached m_RecLineWidth with no printer query, so it reflects the
            /// last value set here or through SetPageWidth.
            /// </summary>
            public int RecLineWidth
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
                // Caches the width and sends PAGE-WIDTH while holding cpclSemaphore. Send is async
                // void and this setter does not wait for it. If no interface is chosen, Send's
                // ConnectPrinter waits on this same semaphore, so that connect and the command can
                // only go ahead after the finally below releases it. Transport failures are
                // handled inside Send and never reach this catch.
                set
                {
                    cpclSemaphore.Wait();
                    try
                    {
                        sendstring = string.Empty;

                        m_RecLineWidth = value;

                        sendstring = string.Format("PAGE-WIDTH {0}\n", value);
                        Send(sendstring);
                        return;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    finally
                    {
                        cpclSemaphore.Release();
                    }
                }
            }

            /// <summary>
            /// Reads the character set stored on the current port, falling back to CP-437 when no
            /// interface is chosen and to question marks if the port access throws.
            /// </summary>
            public string CharSet7
            {
                get
                {
                    try
                    {
                        switch (Connectinterface)
                        {
                            case 0:
                                return bluetoothport.CharSet;
                            case 1:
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
                // Updates the current port's CharSet first, then sends CHAR-SET7 under the
                // semaphore. Unlike the CodePage setter, the command still goes out when no
                // interface is chosen, because Send connects on demand, though the port's CharSet
                // is then not updated.
                set
                {

                    cpclSemaphore.Wait();

                    try
                    {
                        sendstring = string.Empty;
                        switch (Connectinterface)
                        {
                            case 0:
                                bluetoothport.CharSet = value;
                                break;
                            case 1:
                                wifiport.CharSet = value;
                                break;
                        }


                        sendstring = string.Format("CHAR-SET7 {0}\n", value);
                        Send(sendstring);
                        return;
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    finally
                    {
                        cpclSemaphore.Release();
                    }
                }
            }

            /// <summary>
            /// Identifies the printer model from its ID reply. It first makes up to three reads
            /// that must pass a sum check; if none passes, it falls back to a getvar query and
            /// escape-plus-random-byte probes, with a reset and a second probe round when the reply
            /// still lacks the expected digits. Otherwise it decodes fixed byte positions of the
            /// reply against the CPCLConst ID codes. A transport exception marks the printer
            /// offline and returns 0, and 0 is also the result when no pattern matches.
            /// </summary>
            private async Task<int> TELRADOR_ID_Check()
            {

                int result = 0;

                int index;
                int recheck = 0;

                byte rand;
                bool bIDRead;


                // Two-byte probe buffer: an escape byte 0x1b followed by a random value from
                // RandomByte; only the first two bytes are ever sent.
                byte[] r = new byte[5];
                int idlength;

                // Five-byte ID request. The Bluetooth branch passes it to ReceiveWithTimeouts
                // together with the reply buffer, while the Wi-Fi branch only reads with
                // printerreceive.
                byte[] writeData = new byte[]{ cpclConst.CMP_CPCL_ID_CODE1, cpclConst.CMP_CPCL_ID_CODE2, cpclConst.CMP_CPCL_ID_CODE3,
                            cpclConst.CMP_CPCL_ID_CODE4, cpclConst.CMP_CPCL_ID_CODE5 };
                // Reply buffer shared by every read below; later checks look at whatever the most
                // recent read left in it, and bytes no read has written stay 0.
                byte[] readData = new byte[20];

                predifstatus waitstatus;

                switch (Connectinterface)
                {
                    case CPCLConst.CMP_CPCL_INTERFACE_BLUETOOTH:
                        // Up to three tries. A reply is accepted when byte 1 is 0x01 and byte 3
                        // plus byte 5 equals byte 4; the sum is an int, so 0x10 and 0x05 require
                        // 0x15, and a sum above 255 can never match. An accepted reply clears
                        // recheck and ends the loop.
                        for (index = 0; index < 3; index++)
                        {
                            try
                            {
                                waitstatus = await bluetoothport.ReceiveWithTimeouts(readData, writeData);
                                if (waitstatus == predifstatus.PREDIF_ERROR_SUCCESS)
                                {
                                    if ((readData[1] == 0x01) && ((readData[3] + readData[5]) == readData[4]))
                                    {
                                        bIDRead = true;
                                        recheck = 0;
                                        break;
                                    }
                                    else
                                    {
                                        recheck = cpclConst.CMP_CPCL_COMMUNICATE_FAIL;
                                    }
                                }
                                else
                                {
                                    recheck = cpclConst.CMP_CPCL_COMMUNICATE_FAIL;
                                }
                            }
                            catch (Exception)
                            {
                                // A thrown read counts as a lost link: the status becomes offline,
                                // the port is flagged for disconnect and 0 is returned instead of
                                // an identifier.
                                m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                                bluetoothport.bDisconnect = true;
                                return 0;
                            }
                        }
                        break;
                    case CPCLConst.CMP_CPCL_INTERFACE_WIFI:
                        // Same three-try loop and sum check as the Bluetooth branch, reading with
                        // printerreceive instead.
                        for (index = 0; index < 3; index++)
                        {
                            try
                            {
                                waitstatus = await wifiport.printerreceive(readData);
                                if (waitstatus == predifstatus.PREDIF_ERROR_SUCCESS)
                                {
                                    if ((readData[1] == 0x01) && ((readData[3] + readData[5]) == readData[4]))
                                    {
                                        bIDRead = true;
                                        recheck = 0;
                                        break;
                                    }
                                    else
                                    {
                                        recheck = cpclConst.CMP_CPCL_COMMUNICATE_FAIL;
                                    }
                                }
                                else
                                {
                                    recheck = cpclConst.CMP_CPCL_COMMUNICATE_FAIL;
                                }
                            }
                            catch (Exception)
                            {
                                m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                                wifiport.bDisconnect = true;
                                return 0;
                            }
                        }
                        break;
                }
                // Checked on the buffer before recheck is looked at, so ASCII '5' at byte 8 and
                // '0' at byte 10 return the 03_0 identifier even when no try passed the sum check.
                if ((readData[8] == '5') && (readData[10] == '0'))
                {
                    result = cpclConst.CMP_CPCL_ID_PREINTABLE_03_0;
                    return result;
                }
                // Reached only when no try was accepted. The fallback sends a getvar query and
                // then up to ten probes, stopping at the first read reported as successful; its
                // outcome is returned directly and the decoding further down is skipped.
                if (recheck != 0)
                {
                    switch (Connectinterface)
                    {
                        case CPCLConst.CMP_CPCL_INTERFACE_BLUETOOTH:
                            sendstring = string.Format("! U1 getvar \"device.unique_id\" ", "\n");
                            bluetoothport.Send(sendstring);
                            sendstring = string.Format("").Substring(0);
                            for (index = 0; index < 10; index++)
                            {
                                // Each probe gets a fresh second byte in the range 2 to 100.
                                rand = (byte)RandomByte();
                                r[0] = (byte)0X1b;
                                r[1] = (byte)rand;
                                idlength = 2;

                                try
                                {
                                    bluetoothport.Send(r, idlength);
                                    waitstatus = await bluetoothport.ReceiveWithTimeouts(readData, writeData);
                                    if (waitstatus == predifstatus.PREDIF_ERROR_SUCCESS)
                                    {
                                        bIDRead = true;
                                        recheck = 0;
                                        break;
                                    }
                                }
                                catch (Exception)
                                {
                                    m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                                    return 0;
                                }
                            }

                            // Without '5' at byte 0 and '0' at byte 2 the printer is sent a
                            // newline and a device reset, then given 500 ms before a second round
                            // of ten probes. Task.Delay(500).Wait() blocks the calling thread for
                            // that time instead of awaiting.
                            if ((readData[0] != '5') || (readData[2] != '0'))
                            {
                                bIDRead = false;
                                sendstring = string.Format("{0}", "\n");
                                bluetoothport.Send(sendstring);
                                sendstring = string.Format("! U1 do \"device.reset\" ", "\n");
                                bluetoothport.Send(sendstring);
                                Task.Delay(500).Wait();

                                for (index = 0; index < 10; index++)
                                {
                                    rand = (byte)RandomByte();
                                    r[0] = (byte)0X1b;
                                    r[1] = (byte)rand;
                                    idlength = 2;

                                    try
                                    {
                                        bluetoothport.Send(r, idlength);
                                        waitstatus = await bluetoothport.ReceiveWithTimeouts(readData, writeData);
                                        if (waitstatus == predifstatus.PREDIF_ERROR_SUCCESS)
                                        {
                                            bIDRead = true;
                                            recheck = 0;
                                            break;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                                        return 0;
                                    }
                                }
                            }

                            if ((readData[0] == '5') && (readData[2] == '0'))
                            {
                                result = cpclConst.CMP_CPCL_ID_PREINTABLE_03_0;
                            }
                            else
                            {
                                result = cpclConst.CMP_CPCL_ID_PREINTABLE_03_0;
                            }
                            break;
                        // The Wi-Fi fallback mirrors the Bluetooth one step for step, reading with
                        // printerreceive and flagging the Wi-Fi port for disconnect when a probe
                        // throws.
                        case CPCLConst.CMP_CPCL_INTERFACE_WIFI:
                            sendstring = string.Format("! U1 getvar \"device.unique_id\" ", "\n");
                            wifiport.Send(sendstring);
                            sendstring = string.Format("").Substring(0);
                            for (index = 0; index < 10; index++)
                            {
                                rand = (byte)RandomByte();
                                r[0] = (byte)0X1b;
                                r[1] = (byte)rand;
                                idlength = 2;

                                try
                                {
                                    wifiport.Send(r, idlength);
                                    waitstatus = await wifiport.printerreceive(readData);
                                    if (waitstatus == predifstatus.PREDIF_ERROR_SUCCESS)
                                    {
                                        bIDRead = true;
                                        recheck = 0;
                                        break;
                                    }
                                }
                                catch (Exception)
                                {
                                    m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                                    wifiport.bDisconnect = true;
                                    return 0;
                                }
                            }

                            if ((readData[0] != '5') || (readData[2] != '0'))
                            {
                                bIDRead = false;
                                sendstring = string.Format("{0}", "\n");
                                wifiport.Send(sendstring);
                                sendstring = string.Format("! U1 do \"device.reset\" ", "\n");
                                wifiport.Send(sendstring);
                                Task.Delay(500).Wait();

                                for (index = 0; index < 10; index++)
                                {
                                    rand = (byte)RandomByte();
                                    r[0] = (byte)0X1b;
                                    r[1] = (byte)rand;
                                    idlength = 2;

                                    try
                                    {
                                        wifiport.Send(r, idlength);
                                        waitstatus = await wifiport.printerreceive(readData);
                                        if (waitstatus == predifstatus.PREDIF_ERROR_SUCCESS)
                                        {
                                            bIDRead = true;
                                            recheck = 0;
                                            break;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                                        wifiport.bDisconnect = true;
                                        return 0;
                                    }
                                }
                            }

                            if ((readData[0] == '5') && (readData[2] == '0'))
                            {
                                result = cpclConst.CMP_CPCL_ID_PREINTABLE_03_0;
                            }
                            else
                            {
                                result = cpclConst.CMP_CPCL_ID_PREINTABLE_03_0;
                            }
                            break;
                    }
                    return result;
                }

                // Decoding starts only when byte 1 equals ID code 4, and byte 2 then picks the
                // family: code 1 yields POSTPRINT_31 identifiers, codes 16 to 19 yield
                // POSTIMPACT_34 ones. A reply that matches no branch leaves result at 0.
                if (readData[1] == cpclConst.CMP_CPCL_ID_CODE4)
                {
                    if (readData[2] == cpclConst.CMP_CPCL_ID_CODE1)
                    {
                        // For code 1, bytes 4 to 6 must match codes 2, 3 and 5, or 2, 3 and 6;
                        // byte 7 being zero then selects the plain identifier and non-zero the B
                        // one. The first pattern returns at once, the others reach the final
                        // return with the same effect.
                        if ((readData[4] == cpclConst.CMP_CPCL_ID_CODE2) && (readData[5] == cpclConst.CMP_CPCL_ID_CODE3) && (readData[6] == cpclConst.CMP_CPCL_ID_CODE5) && (readData[7] == 0x00))
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_0;
                            return result;
                        }
                        else if ((readData[4] == cpclConst.CMP_CPCL_ID_CODE2) && (readData[5] == cpclConst.CMP_CPCL_ID_CODE3) && (readData[6] == cpclConst.CMP_CPCL_ID_CODE5) && (readData[7] != 0x00))
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_B;
                        }
                        else if ((readData[4] == cpclConst.CMP_CPCL_ID_CODE2) && (readData[5] == cpclConst.CMP_CPCL_ID_CODE3) && (readData[6] == cpclConst.CMP_CPCL_ID_CODE6) && (readData[7] == 0x00))
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_0;
                        }
                        else if ((readData[4] == cpclConst.CMP_CPCL_ID_CODE2) && (readData[5] == cpclConst.CMP_CPCL_ID_CODE3) && (readData[6] == cpclConst.CMP_CPCL_ID_CODE6) && (readData[7] != 0x00))
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_B;
                        }
                        else if ((readData[4] == cpclConst.CMP_CPCL_ID_CODE7) && (readData[6] == cpclConst.CMP_CPCL_ID_CODE2) && (readData[7] == cpclConst.CMP_CPCL_ID_CODE8) && (readData[8] == cpclConst.CMP_CPCL_ID_CODE9) && (readData[9] == cpclConst.CMP_CPCL_ID_CODE10) && (readData[10] == 0x05) && (readData[11] == cpclConst.CMP_CPCL_ID_CODE11))
                        {
                            switch (readData[12])
                            {
                                case 0x00:
                                    result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_0;
                                    break;
                                case 0x01:
                                    result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_1;
                                    break;
                                case 0x02:
                                    result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_2;
                                    break;
                                case 0x03:
                                    result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_3;
                                    break;
                                case 0x04:
                                    result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_4;
                                    break;
                                default:
                                    if (readData[12] == cpclConst.CMP_CPCL_ID_CODE13)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_5;
                                    }
                                    else if (readData[12] == cpclConst.CMP_CPCL_ID_CODE14)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_6;
                                    }
                                    else if (readData[12] == cpclConst.CMP_CPCL_ID_CODE15)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_7;
                                    }
                                    break;
                            }
                        }
                        else if ((readData[4] == cpclConst.CMP_CPCL_ID_CODE7) && (readData[6] == cpclConst.CMP_CPCL_ID_CODE2) && (readData[7] == cpclConst.CMP_CPCL_ID_CODE8) && (readData[8] == cpclConst.CMP_CPCL_ID_CODE9) && (readData[9] == cpclConst.CMP_CPCL_ID_CODE10) && (readData[10] == 0x05) && (readData[11] == cpclConst.CMP_CPCL_ID_CODE12))
                        {
                            switch (readData[12])
                            {
                                case 0x00:
                                    result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_B0;
                                    break;
                                case 0x01:
                                    result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_B1;
                                    break;
                                case 0x02:
                                    result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_B2;
                                    break;
                                case 0x03:
                                    result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_B3;
                                    break;
                                case 0x04:
                                    result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_B4;
                                    break;
                                default:
                                    if (readData[12] == cpclConst.CMP_CPCL_ID_CODE13)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_B5;
                                    }
                                    else if (readData[12] == cpclConst.CMP_CPCL_ID_CODE14)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_B6;
                                    }
                                    else if (readData[12] == cpclConst.CMP_CPCL_ID_CODE15)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_B7;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTPRINT_31_0;
                        }
                    }
                    else if (readData[2] == cpclConst.CMP_CPCL_ID_CODE16)
                    {
                        if ((readData[5] == cpclConst.CMP_CPCL_ID_CODE2) && (readData[6] == cpclConst.CMP_CPCL_ID_CODE3) && (readData[7] == cpclConst.CMP_CPCL_ID_CODE5) && (readData[8] == 0x00))
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_0;
                        }
                        else if ((readData[5] == cpclConst.CMP_CPCL_ID_CODE2) && (readData[6] == cpclConst.CMP_CPCL_ID_CODE3) && (readData[7] == cpclConst.CMP_CPCL_ID_CODE5) && (readData[8] != 0x00))
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B;
                        }
                        else if ((readData[5] == cpclConst.CMP_CPCL_ID_CODE2) && (readData[6] == cpclConst.CMP_CPCL_ID_CODE3) && (readData[7] == cpclConst.CMP_CPCL_ID_CODE6) && (readData[8] == 0x00))
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_0;
                        }
                        else if ((readData[5] == cpclConst.CMP_CPCL_ID_CODE2) && (readData[6] == cpclConst.CMP_CPCL_ID_CODE3) && (readData[7] == cpclConst.CMP_CPCL_ID_CODE6) && (readData[8] != 0x00))
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B;
                        }
                        else if ((readData[5] == cpclConst.CMP_CPCL_ID_CODE7) && (readData[7] == cpclConst.CMP_CPCL_ID_CODE8) && (readData[8] == cpclConst.CMP_CPCL_ID_CODE2) && (readData[9] == cpclConst.CMP_CPCL_ID_CODE9) && (readData[10] == cpclConst.CMP_CPCL_ID_CODE10) && (readData[11] == 0x05) && (readData[12] == cpclConst.CMP_CPCL_ID_CODE11))
                        {
                            switch (readData[13])
                            {
                                case 0x00:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_0;
                                    break;
                                case 0x01:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_1;
                                    break;
                                case 0x02:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_2;
                                    break;
                                case 0x03:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_3;
                                    break;
                                case 0x04:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_4;
                                    break;
                                default:
                                    if (readData[13] == cpclConst.CMP_CPCL_ID_CODE13)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_5;
                                    }
                                    else if (readData[13] == cpclConst.CMP_CPCL_ID_CODE14)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_6;
                                    }
                                    else if (readData[13] == cpclConst.CMP_CPCL_ID_CODE15)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_7;
                                    }
                                    break;
                            }
                        }
                        else if ((readData[5] == cpclConst.CMP_CPCL_ID_CODE7) && (readData[7] == cpclConst.CMP_CPCL_ID_CODE8) && (readData[8] == cpclConst.CMP_CPCL_ID_CODE2) && (readData[9] == cpclConst.CMP_CPCL_ID_CODE9) && (readData[10] == cpclConst.CMP_CPCL_ID_CODE10) && (readData[11] == 0x05) && (readData[12] == cpclConst.CMP_CPCL_ID_CODE12))
                        {
                            switch (readData[13])
                            {
                                case 0x00:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B0;
                                    break;
                                case 0x01:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B1;
                                    break;
                                case 0x02:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B2;
                                    break;
                                case 0x03:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B3;
                                    break;
                                case 0x04:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B4;
                                    break;
                                default:
                                    if (readData[13] == cpclConst.CMP_CPCL_ID_CODE13)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B5;
                                    }
                                    else if (readData[13] == cpclConst.CMP_CPCL_ID_CODE14)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B6;
                                    }
                                    else if (readData[13] == cpclConst.CMP_CPCL_ID_CODE15)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B7;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_0;
                        }
                    }
                    else if (readData[2] == cpclConst.CMP_CPCL_ID_CODE17)
                    {
                        if (readData[1] == 0x05 && (readData[2] + readData[3] == readData[4]))
                        {
                            switch (readData[2])
                            {
                                case 0x00:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_0;
                                    break;
                                case 0x01:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_1;
                                    break;
                                case 0x02:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_2;
                                    break;
                                case 0x03:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_3;
                                    break;
                                case 0x04:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_4;
                                    break;
                                default:
                                    if (readData[2] == cpclConst.CMP_CPCL_ID_CODE13)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_5;
                                    }
                                    else if (readData[2] == cpclConst.CMP_CPCL_ID_CODE14)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_6;
                                    }
                                    else if (readData[2] == cpclConst.CMP_CPCL_ID_CODE15)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_7;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_0;
                        }
                    }
                    else if (readData[2] == cpclConst.CMP_CPCL_ID_CODE18)
                    {
                        if (readData[1] == 0x05 && (readData[2] + readData[3] == readData[4]))
                        {
                            switch (readData[2])
                            {
                                case 0x00:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B0;
                                    break;
                                case 0x01:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B1;
                                    break;
                                case 0x02:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B2;
                                    break;
                                case 0x03:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B3;
                                    break;
                                case 0x04:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B4;
                                    break;
                                default:
                                    if (readData[2] == cpclConst.CMP_CPCL_ID_CODE13)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B5;
                                    }
                                    else if (readData[2] == cpclConst.CMP_CPCL_ID_CODE14)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B6;
                                    }
                                    else if (readData[2] == cpclConst.CMP_CPCL_ID_CODE15)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_B7;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_0;
                        }
                    }
                    else if (readData[2] == cpclConst.CMP_CPCL_ID_CODE19)
                    {
                        if (readData[1] == 0x05 && (readData[2] + readData[3] == readData[4]))
                        {
                            switch (readData[2])
                            {
                                case 0x00:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_0;
                                    break;
                                case 0x01:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_1;
                                    break;
                                case 0x02:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_2;
                                    break;
                                case 0x03:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_3;
                                    break;
                                case 0x04:
                                    result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_4;
                                    break;
                                default:
                                    if (readData[2] == cpclConst.CMP_CPCL_ID_CODE13)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_5;
                                    }
                                    else if (readData[2] == cpclConst.CMP_CPCL_ID_CODE14)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_6;
                                    }
                                    else if (readData[2] == cpclConst.CMP_CPCL_ID_CODE15)
                                    {
                                        result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_7;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            result = cpclConst.CMP_CPCL_ID_POSTIMPACT_34_0;
                        }
                    }
                }
                // Zero here means no known identifier was recognised.
                return result;
            }

            /// <summary>
            /// Returns a random value from 2 to 100. Each byte b maps to b % 100 + 1, so 199 gives
            /// 100 and 57 gives 58, while bytes 0, 100 and 200 give 1, which is rejected so the
            /// next byte is tried.
            /// </summary>
            private byte RandomByte()
            {
                byte memory = 0;
                int count;
                bool b = false;

                byte[] seeddata = new byte[8];

                Random random = new Random();

                // A byte can never reach 1000, so the while condition always holds; the loop ends
                // only through the break once an accepted value is found, drawing eight fresh
                // bytes on each pass.
                while (memory < 1000)
                {
                    random.NextBytes(seeddata);
                    for (count = 0; count < 8; count++)
                    {
                        memory = (byte)((seeddata[count] % 100) + 1);
                        if (memory > 1 && memory <= 100)
                        {
                            b = true;
                            break;
                        }
                    }

                    if (b)
                    {
                        break;
                    }
                }

                return memory;
            }
            /// <summary>
            /// Same mapping and range as RandomByte, 2 to 100, but each batch of eight bytes is
            /// scanned from the last one to the first.
            /// </summary>
            private byte RandomReverseByte()
            {
                byte memory = 0;
                int count;
                bool b = false;

                byte[] seeddata = new byte[8];

                Random random = new Random();

                while (memory < 1000)
                {
                    random.NextBytes(seeddata);
                    for (count = 7; count >= 0; count--)
                    {
                        memory = (byte)((seeddata[count] % 100) + 1);
                        if (memory > 1 && memory <= 100)
                        {
                            b = true;
                            break;
                        }
                    }

                    if (b)
                    {
                        break;
                    }
                }

                return memory;
            }

            /// <summary>
            /// Connects under cpclSemaphore and returns the port's code, or -2 on an exception or
            /// an unrecognised interface value. With no interface chosen, btsearch picks the
            /// Bluetooth port from SearchBluetooth or a new WiFiPort on TCP port 9100, and only a
            /// return of 0 records that transport. With an interface already chosen it reconnects
            /// over the same one. If btsearch is true but no search ever created the port, the call
            /// fails inside the try and returns -2.
            /// </summary>
            public async Task<int> ConnectPrinter(string name)
            {
                int ret;

                await cpclSemaphore.WaitAsync();

                try
                {
                    if (Connectinterface == CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN)
                    {
                        if (btsearch)
                        {
                            ret = await bluetoothport.ConnectPrinter(name);
                            if (ret == 0)
                            {
                                Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_BLUETOOTH;
                            }
                        }
                        else
                        {
                            // A new Wi-Fi port is built on every attempt, so a failed attempt
                            // leaves wifiport pointing at an unconnected port.
                            wifiport = new WiFiPort();

                            ret = await wifiport.ConnectPrinter(name, 9100);
                            if (ret == 0)
                            {
                                Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_WIFI;
                            }
                        }
                    }
                    else
                    {
                        switch (Connectinterface)
                        {
                            case CPCLConst.CMP_CPCL_INTERFACE_BLUETOOTH:
                                ret = await bluetoothport.ConnectPrinter(name);
                                break;
                            case CPCLConst.CMP_CPCL_INTERFACE_WIFI:
                                wifiport = new WiFiPort();

                                ret = await wifiport.ConnectPrinter(name, 9100);
                                break;
                            default:
                                ret = -2;
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    // A failure forgets the transport, so the next call chooses again from
                    // btsearch.
                    ret = -2;
                    Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                }
                finally
                {
                    cpclSemaphore.Release();
                }

                return ret;
            }
            /// <summary>
            /// Same flow as ConnectPrinter(name) but with the caller's TCP port for Wi-Fi; the
            /// Bluetooth path ignores port.
            /// </summary>
            public async Task<int> ConnectPrinter(string name, int port)
            {
                int ret;

                await cpclSemaphore.WaitAsync();

                try
                {
                    if (Connectinterface == CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN)
                    {
                        if (btsearch)
                        {
                            ret = await bluetoothport.ConnectPrinter(name);
                            if (ret == 0)
                            {
                                Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_BLUETOOTH;
                            }
                        }
                        else
                        {
                            wifiport = new WiFiPort();

                            ret = await wifiport.ConnectPrinter(name, port);
                            if (ret == 0)
                            {
                                Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_WIFI;
                            }
                        }
                    }
                    else
                    {
                        switch (Connectinterface)
                        {
                            case CPCLConst.CMP_CPCL_INTERFACE_BLUETOOTH:
                                ret = await bluetoothport.ConnectPrinter(name);
                                break;
                            case CPCLConst.CMP_CPCL_INTERFACE_WIFI:
                                wifiport = new WiFiPort();

                                ret = await wifiport.ConnectPrinter(name, port);
                                break;
                            default:
                                ret = -2;
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    ret = -2;
                    Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                }
                finally
                {
                    cpclSemaphore.Release();
                }

                return ret;
            }

            /// <summary>
            /// Flags the port for disconnect before asking it to close, while holding
            /// cpclSemaphore. Returns -1 for Bluetooth when no search has been run and -2 for no
            /// interface or an exception. Only the exception path clears Connectinterface, so after
            /// a normal disconnect the next connect goes back over the same transport.
            /// </summary>
            public async Task<int> DisconnectPrinter()
            {
                int ret;

                await cpclSemaphore.WaitAsync();

                try
                {
                    switch (Connectinterface)
                    {
                        case CPCLConst.CMP_CPCL_INTERFACE_BLUETOOTH:
                            bluetoothport.bDisconnect = true;
                            if (btsearch)
                            {
                                ret = bluetoothport.DisconnectPrinter();
                            }
                            else
                            {
                                ret = -1;
                            }
                            break;
                        case CPCLConst.CMP_CPCL_INTERFACE_WIFI:
                            wifiport.bDisconnect = true;
                            ret = wifiport.DisconnectPrinter();
                            break;
                        default:
                            ret = -2;
                            break;
                    }
                }
                catch (Exception)
                {
                    ret = -2;
                    Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                }
                finally
                {
                    cpclSemaphore.Release();
                }
                return ret;
            }

            /// <summary>
            /// Passes index to the Bluetooth port's IsConnected after a search; the Wi-Fi path
            /// ignores it and returns iConnecting. Unlike connect and disconnect it does not take
            /// the semaphore, and any exception yields 0.
            /// </summary>
            public int IsConnected(int index)
            {
                int ret;
                try
                {
                    switch (Connectinterface)
                    {
                        case 0:
                            if (btsearch)
                            {
                                ret = bluetoothport.IsConnected(index);
                            }
                            else
                            {
                                ret = 0;
                            }
                            break;
                        case 1:
                            ret = wifiport.iConnecting;
                            break;
                        default:
                            ret = 0;
                            break;
                    }
                }
                catch (Exception)
                {
                    ret = 0;
                }

                return ret;
            }

            /// <summary>
            /// Selects a printer by index on the Bluetooth port after a search. For Wi-Fi it
            /// changes nothing and returns iConnecting; without a search, for unknown interfaces
            /// and on exceptions it returns 0.
            /// </summary>
            public int SetPrinter(int index)
            {
                int ret;
                try
                {
                    switch (Connectinterface)
                    {
                        case 0:
                            if (btsearch)
                            {
                                ret = bluetoothport.SetPrinter(index);
                            }
                            else
                            {
                                ret = 0;
                            }
                            break;
                        case 1:
                            ret = wifiport.iConnecting;
                            break;
                        default:
                            ret = 0;
                            break;
                    }
                }
                catch (Exception)
                {
                    ret = 0;
                }

                return ret;
            }

            /// <summary>
            /// Stores index in the static CPCLConst.CMP_CPCL_Printer_Number before disconnecting,
            /// so that value changes even if the disconnect then fails. The Bluetooth path passes
            /// the index to its port; the Wi-Fi path closes its single port whatever the index.
            /// </summary>
            public async Task<int> DisconnectPrinter(int index)
            {
                int ret;

                await cpclSemaphore.WaitAsync();

                try
                {
                    CPCLConst.CMP_CPCL_Printer_Number = index;
                    switch (Connectinterface)
                    {
                        case CPCLConst.CMP_CPCL_INTERFACE_BLUETOOTH:
                            bluetoothport.bDisconnect = true;
                            if (btsearch)
                            {
                                ret = bluetoothport.DisconnectPrinter(index);
                            }
                            else
                            {
                                ret = -1;
                            }
                            break;
                        case CPCLConst.CMP_CPCL_INTERFACE_WIFI:
                            wifiport.bDisconnect = true;
                            ret = wifiport.DisconnectPrinter();
                            break;
                        default:
                            ret = -2;
                            break;
                    }
                }
                catch (Exception)
                {
                    ret = -2;
                    Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                }
                finally
                {
                    cpclSemaphore.Release();
                }
                return ret;
            }

            /// <summary>
            /// Routes a command string to the current port. As an async void method it cannot be
            /// awaited: callers carry on as soon as it reaches its first await, and no result is
            /// reported back. With no interface chosen it forces btsearch to true and connects with
            /// a null name, so the automatic connect always tries Bluetooth. If that connect fails
            /// the interface stays unknown and the data is not sent.
            /// </summary>
            private async void Send(string data)
            {
                if (Connectinterface == CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN)
                {
                    btsearch = true;
                    await ConnectPrinter(null);
                }

                try
                {
                    switch (Connectinterface)
                    {
                        case CPCLConst.CMP_CPCL_INTERFACE_BLUETOOTH:
                            bluetoothport.Send(data);
                            break;
                        case CPCLConst.CMP_CPCL_INTERFACE_WIFI:
                            wifiport.Send(data);
                            break;
                    }
                }
                catch (Exception)
                {
                    // A send failure clears the transport, so the next Send connects again before
                    // sending.
                    Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                }
            }
            /// <summary>
            /// Byte-array counterpart of Send(string) with the same connect-on-demand and failure
            /// handling; length is passed on to the port unchanged.
            /// </summary>
            private async void Send(byte[] data, int length)
            {
                if (Connectinterface == CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN)
                {
                    btsearch = true;
                    await ConnectPrinter(null);
                }

                try
                {
                    switch (Connectinterface)
                    {
                        case CPCLConst.CMP_CPCL_INTERFACE_BLUETOOTH:
                            bluetoothport.Send(data, length);
                            break;
                        case CPCLConst.CMP_CPCL_INTERFACE_WIFI:
                            wifiport.Send(data, length);
                            break;
                    }
                }
                catch (Exception)
                {
                    Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                }
            }

            /// <summary>
            /// Queries the printer status and decodes the reply into one of the CPCLConst status
            /// codes, also kept in m_PrinterStatus. It connects on demand, checks that the link is
            /// up, reads up to three times, then tests reply bytes 2 to 4 in a fixed order. Nearly
            /// every outcome, the normal one included, sets Connectinterface back to unknown, so
            /// the next command or check connects again. Returns from inside the try still release
            /// the semaphore in the finally.
            /// </summary>
            public async Task<int> PrinterCheck()
            {

                await cpclSemaphore.WaitAsync();

                int index;

                bool bSwBT = false;

                try
                {
                    // ConnectPrinter takes cpclSemaphore itself, so it is released around the call
                    // and taken again afterwards; another caller can get in during that gap.
                    if (Connectinterface == CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN)
                    {
                        btsearch = true;
                        cpclSemaphore.Release();
                        await ConnectPrinter(null);
                        await cpclSemaphore.WaitAsync();
                    }
                    switch (Connectinterface)
                    {
                        case CPCLConst.CMP_CPCL_INTERFACE_BLUETOOTH:
                            // Bluetooth counts as up only after a search and while the port's
                            // Connectborw is true; Wi-Fi counts as down when iConnecting equals
                            // the closed code. Either failure, or an unknown interface, returns
                            // offline straight away.
                            if ((btsearch == false) || (bluetoothport.Connectborw == false))
                            {
                                m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                                Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                                return m_PrinterStatus;
                            }
                            break;
                        case CPCLConst.CMP_CPCL_INTERFACE_WIFI:
                            if (wifiport.iConnecting == cpclConst.CMP_CPCL_CONNECT_CLOSED)
                            {
                                m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                                Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                                return m_PrinterStatus;
                            }
                            break;
                        default:
                            m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                            Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                            return m_PrinterStatus;
                    }
                    // Same five-byte request as the ID check; only the Bluetooth read is given it.
                    byte[] writeData = new byte[]{ cpclConst.CMP_CPCL_ID_CODE1, cpclConst.CMP_CPCL_ID_CODE2, cpclConst.CMP_CPCL_ID_CODE3,
                            cpclConst.CMP_CPCL_ID_CODE4, cpclConst.CMP_CPCL_ID_CODE5 };
                    byte[] readData = new byte[20];

                    predifstatus waiting;
                    switch (Connectinterface)
                    {
                        case CPCLConst.CMP_CPCL_INTERFACE_BLUETOOTH:
                            // Up to three reads. Unlike the ID check no sum test is applied: the
                            // first read reported as successful is decoded.
                            for (index = 0; index < 3; index++)
                            {
                                try
                                {
                                    waiting = await bluetoothport.ReceiveWithTimeouts(readData, writeData);
                                    if(waiting == predifstatus.PREDIF_ERROR_SUCCESS)
                                    {
                                        bSwBT = true;
                                        break;
                                    }
                                }
                                catch (Exception)
                                {
                                    m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                                    Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                                    return m_PrinterStatus;
                                }
                            }
                            break;
                        case CPCLConst.CMP_CPCL_INTERFACE_WIFI:
                            for (index = 0; index < 3; index++)
                            {
                                try
                                {
                                    waiting = await wifiport.printerreceive( readData);
                                    if (waiting == predifstatus.PREDIF_ERROR_SUCCESS)
                                    {
                                        bSwBT = true;
                                        break;
                                    }
                                }
                                catch (Exception)
                                {
                                    m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                                    return m_PrinterStatus;
                                }
                            }
                            break;
                    }

                    // No successful read in three tries gives the no-answer status.
                    if (bSwBT == false)
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_BT_NOANSER;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }

                    // Byte 3 is tested both as an ASCII digit and as a raw value, for example '2'
                    // or 0x20 for head open. Order matters: '4' with byte 4 = '2' is tested before
                    // plain '4', and byte 2 = '4' with byte 3 = '6' or '8' before the byte 3 and
                    // byte 4 pair alone. Example: bytes '4', '6', '0' at positions 2 to 4 give
                    // PAUSE, while '0', '6', '0' fall through to COMMAND_ERROR.
                    if ((int)readData[3] == 0x10)
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((readData[3] == '2') || ((int)readData[3] == 0x20))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_HEAD_OPEN;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((readData[3] == '4') && (readData[4] == '2'))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_PAPER_ERROR_HEAD_OPEN;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((readData[3] == '4') || ((int)readData[3] == 0x40))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_PAPER_ERROR;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((readData[2] == '4') && (readData[3] == '6') && (readData[4] == '2'))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_PAUSE_HEAD_OPEN;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((readData[2] == '4') && (readData[3] == '6') && (readData[4] == '0'))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_PAUSE;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((readData[3] == '6') && (readData[4] == '0'))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_COMMAND_ERROR;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((readData[3] == '6') && (readData[4] == '2'))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_COMMAND_ERROR_HEAD_OPEN;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((readData[2] == '4') && (readData[3] == '8') && (readData[4] == '0'))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_PAUSE_MARK_ERROR;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((readData[2] == '4') && (readData[3] == '8') && (readData[4] == '6'))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_PAUSE_MARK_ERROR_HEAD_OPEN;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((readData[3] == '8') && (readData[4] == '0'))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_ONLINE_MARK_ERROR;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((readData[3] == '8') && (readData[4] == '6'))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_MARK_ERROR_HEAD_OPEN;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if (((currentios == IOSTYPE.IOSTYPE_590II) || (currentios == IOSTYPE.IOSTYPE_580II)) && ((readData[3] == 0xA0) || ((readData[2] == '1') && (readData[3] == '2'))))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_PRE_PRINT_ERROR;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if (((currentios == IOSTYPE.IOSTYPE_590II) || (currentios == IOSTYPE.IOSTYPE_580II)) && ((readData[3] == 0xC0) || ((readData[2] == '1') && (readData[3] == '4'))))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_PRE_PRINT_ERROR_HEAD_OPEN;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if (((currentios == IOSTYPE.IOSTYPE_590II) || (currentios == IOSTYPE.IOSTYPE_580II)) && ((readData[3] == 0xE0) || ((readData[2] == '1') && (readData[3] == '6'))))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_PRE_PRINT_ERROR_PAPER_ERROR;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((currentios == IOSTYPE.IOSTYPE_590III_44mm) && (readData[3] == 0x80))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_PRE_PRINT_ERROR;
                        return m_PrinterStatus;
                    }
                    else if ((currentios == IOSTYPE.IOSTYPE_590III_44mm) && ((readData[3] == 0xA0) || ((readData[2] == '1') && (readData[3] == '2'))))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_PRE_PRINT_ERROR_HEAD_OPEN;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else if ((currentios == IOSTYPE.IOSTYPE_590III_44mm) && ((readData[3] == 0xC0) || ((readData[2] == '1') && (readData[3] == '4'))))
                    {
                        m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE_PRE_PRINT_ERROR_PAPER_ERROR;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                    else
                    {
                        m_PrinterStatus = (int)cpclConst.CMP_STS_CPCL_NORMAL;
                        Connectinterface = CPCLConst.CMP_CPCL_INTERFACE_UNKNOWN;
                        return m_PrinterStatus;
                    }
                }
                catch (Exception)
                {
                    // Unexpected failures report offline; the finally releases the semaphore
                    // before the status is returned below.
                    m_PrinterStatus = cpclConst.CMP_CPCL_STATUS_OFFLINE;
                }
                finally
                {
                    cpclSemaphore.Release();
                }
                return m_PrinterStatus;
            }

            /// <summary>
            /// Returns the cached result of the last status or ID check without any printer
            /// traffic; 0 until one has run.
            /// </summary>
            public int status()
            {
                return m_PrinterStatus;
            }


            /// <summary>
            /// Starts a CPCL form with its header line. Example: SetForm(0, 200, 200, 400, 1) sends
            /// "! 0 200 200 400 1". The 0 returned only means the text was handed to Send, which
            /// runs without being awaited.
            /// </summary>
            public int SetForm(int horizonOffset, int resolutionX, int resolutionY, int LabelHeight, int quantity)
            {
                sendstring = string.Empty;
                sendstring = string.Format("! {0} {1} {2} {3} {4}\n", horizonOffset, resolutionX, resolutionY, LabelHeight, quantity);
                Send(sendstring);


                return 0;
            }

            /// <summary>
            /// Selects media handling for the forms that follow. Continuous media sends JOURNAL and
            /// makes PrintForm skip FORM; label sends LABEL with GAP-SENSE, black mark sends LABEL
            /// with BAR-SENSE, and any other value is treated as label.
            /// </summary>
            public int SetMedia(int mediaType)
            {
                sendstring = string.Empty;
                if (mediaType == cpclConst.CMP_CPCL_CONTINUOUS)
                {
                    sendstring = string.Format("JOURNAL\n");
                    Send(sendstring);
                    contPaper = true;
                }
                else
                {
                    if (mediaType == cpclConst.CMP_CPCL_LABEL)
                    {
                        sendstring = string.Format("LABEL\nGAP-SENSE\n");
                        Send(sendstring);
                    }
                    else if (mediaType == cpclConst.CMP_CPCL_BLACKMARK)
                    {
                        sendstring = string.Format("LABEL\nBAR-SENSE\n");
                        Send(sendstring);
                    }
                    else
                    {
                        sendstring = string.Format("LABEL\nGAP-SENSE\n");
                        Send(sendstring);
                    }
                    contPaper = false;
                }
                return 0;
            }

            /// <summary>
            /// Ends a form. Non-continuous media gets FORM before PRINT; after SetMedia with
            /// continuous media only PRINT is sent. Like SetForm, the 0 returned says nothing about
            /// delivery.
            /// </summary>
            public int PrintForm()
            {
                sendstring = string.Empty;
                if (contPaper == false)
                {
                    sendstring = string.Format("FORM\nPRINT\n");
                    Send(sendstring);
                }
                else
                {
                    sendstring = string.Format("PRINT\n");
                    Send(sendstring);
                }


                return 0;
            }
            /// <summary>
            /// Sets the unit for the coordinates that follow: 0 inches, 1 centimetres, 2
            /// millimetres, 3 or any other value dots.
            /// </summary>
            public void SetMeasure(int measure)
            {
                sendstring = string.Empty;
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
            /// 0 left, 1 center, 2 right; any other value falls back to LEFT.
            /// </summary>
            public void SetJustification(int justify)
            {

                sendstring = string.Empty;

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
            /// Opens a concatenation block at printX, printY: 0 gives CONCAT, 1 VCONCAT and
            /// anything else CONCAT. Follow it with ConcatText calls and close it with ResetConcat.
            /// </summary>
            public void SetConcat(int contcatMode, int printX, int printY)
            {
                sendstring = string.Empty;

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
            /// Adds one segment inside a concat block. The data goes unescaped at the end of the
            /// line, so a newline inside it would end the command early.
            /// </summary>
            public void ConcatText(int fontType, int fontSize, int offset, string data)
            {
                sendstring = string.Empty;

                sendstring = string.Format("CONCAT {0} {1} {2} {3}\n", fontType, fontSize, offset, data);

                Send(sendstring);
            }
            /// <summary>
            /// Closes the block opened by SetConcat.
            /// </summary>
            public void ResetConcat()
            {
                sendstring = string.Empty;

                Send("ENDCONCAT\n");
            }
            /// <summary>
            /// Starts a multi-line block with lineHeight between lines. The expected order is
            /// SetMultiLine, MultiLineText, one MultiLineData per line, then ResetMultiLine.
            /// </summary>
            public void SetMultiLine(int lineHeight)
            {
                sendstring = string.Empty;

                sendstring = string.Format("ML {0}\n", lineHeight);

                Send(sendstring);
            }
            /// <summary>
            /// Sends the text command heading the multi-line block, with rotateTEXT choosing the
            /// keyword. Example: rotation 90, font 4, size 0 at (10, 20) gives "T90 4 0 10 20".
            /// </summary>
            public void MultiLineText(int rotation, int fontType, int fontSize, int printX, int printY)
            {
                sendstring = string.Empty;

                sendstring = string.Format("{0} {1} {2} {3} {4}\n", rotateTEXT(rotation), fontType, fontSize, printX, printY);

                Send(sendstring);
            }
            /// <summary>
            /// Each call becomes one printed line of the block; a newline inside data produces
            /// extra lines.
            /// </summary>
            public void MultiLineData(string data)
            {
                sendstring = string.Empty;

                sendstring = string.Format("{0}\n", data);

                Send(sendstring);
            }
            /// <summary>
            /// Ends the block started by SetMultiLine.
            /// </summary>
            public void ResetMultiLine()
            {
                sendstring = string.Empty;

                Send("ENDML\n");
            }
            /// <summary>
            /// Scales the text that follows by width and height factors; ResetMagnify sends 0 0 to
            /// return to normal.
            /// </summary>
            public void SetMagnify(int width, int height)
            {
                sendstring = string.Empty;

                sendstring = string.Format("SETMAG {0} {1}\n", width, height);

                Send(sendstring);
            }
            public void ResetMagnify()
            {
                sendstring = string.Empty;

                Send("SETMAG 0 0\n");
            }
            /// <summary>
            /// Draws a rectangle; arguments go out in the order start x, start y, end x, end y,
            /// thickness, with no range checks.
            /// </summary>
            public void PrintBox(int xs, int ys, int xx, int yx, int thickness)
            {
                sendstring = string.Empty;

                sendstring = string.Format("BOX {0} {1} {2} {3} {4}\n", xs, ys, xx, yx, thickness);

                Send(sendstring);
            }
            /// <summary>
            /// Same argument order as PrintBox, producing a LINE command.
            /// </summary>
            public void PrintLine(int xs, int ys, int xx, int yx, int thickness)
            {
                sendstring = string.Empty;

                sendstring = string.Format("LINE {0} {1} {2} {3} {4}\n", xs, ys, xx, yx, thickness);

                Send(sendstring);
            }
            /// <summary>
            /// Same argument order as PrintBox, producing an INVERSE-LINE command.
            /// </summary>
            public void InverseLine(int xs, int ys, int xx, int yx, int thickness)
            {
                sendstring = string.Empty;

                sendstring = string.Format("INVERSE-LINE {0} {1} {2} {3} {4}\n", xs, ys, xx, yx, thickness);

                Send(sendstring);
            }
            /// <summary>
            /// The darkness value is passed through unchecked.
            /// </summary>
            public void SetContrast(int darkness)
            {
                sendstring = string.Empty;

                sendstring = string.Format("CONTRAST {0}\n", darkness);

                Send(sendstring);
            }
            /// <summary>
            /// Same cache-and-send as the RecLineWidth setter but without taking cpclSemaphore, so
            /// it can run while a connect or status check holds it.
            /// </summary>
            public void SetPageWidth(int pageWidth)
            {
                sendstring = string.Empty;

                m_RecLineWidth = pageWidth;

                sendstring = string.Format("PAGE-WIDTH {0}\n", pageWidth);

                Send(sendstring);
            }
            /// <summary>
            /// Only the image name is sent, after the !&lt; prefix; no image data goes out from
            /// here.
            /// </summary>
            public void PrintPCXImage(string imageName, int printX, int printY)
            {
                sendstring = string.Empty;

                sendstring = string.Format("PCX {0} {1} !<{2}\n", printX, printY, imageName);

                Send(sendstring);
            }
            /// <summary>
            /// The speed value is passed through unchecked.
            /// </summary>
            public void SetSpeed(int speed)
            {
                sendstring = string.Empty;

                sendstring = string.Format("SPEED {0}\n", speed);

                Send(sendstring);
            }
            /// <summary>
            /// TONE is sent as given; no range is checked.
            /// </summary>
            public void SetTone(int tone)
            {
                sendstring = string.Empty;

                sendstring = string.Format("TONE {0}\n", tone);

                Send(sendstring);
            }
            /// <summary>
            /// The country name is sent as given, with no check against a list.
            /// </summary>
            public void SetCountry(string country)
            {
                sendstring = string.Empty;

                sendstring = string.Format("COUNTRY {0}\n", country);

                Send(sendstring);
            }
            /// <summary>
            /// Resets by sending USA through SetCountry.
            /// </summary>
            public void ResetCountry()
            {
                SetCountry("USA");
            }

            /// <summary>
            /// Maps a rotation to the text keyword. Both indices 0 to 3 and degrees 0, 90, 180 and
            /// 270 are accepted, so 1 and 90 both give T90; anything else gives the unrotated T.
            /// </summary>
            private string rotateTEXT(int rotation)
            {
                string rotatetext;
                switch (rotation)
                {
                    case 0:
                        rotatetext = "T";
                        break;
                    case 1:
                    case 90:
                        rotatetext = "T90";
                        break;
                    case 2:
                    case 180:
                        rotatetext = "T180";
                        break;
                    case 3:
                    case 270:
                        rotatetext = "T270";
                        break;
                    default:
                        rotatetext = "T";
                        break;
                }
                return rotatetext;
            }
        }
    }
}
