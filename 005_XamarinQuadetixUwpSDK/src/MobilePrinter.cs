/*
 * Drives a receipt printer over a Bluetooth or Wi-Fi port object. It builds control sequences as
 * strings or byte arrays, sends them, and reads the replies into the POSSetting record pv. Almost
 * every ESCPOSPrinter method switches on the static Connectinterface to reach bluetoothport or
 * wifiport, and returns -1 for USB. A Bluetooth session starts with SearchBluetooth, which creates
 * the shared port and sets btsearch; ConnectPrinter then opens the link and runs PrinterCheck,
 * which does the identity exchange and the name and status queries before any printing or card
 * reading. Results come back as 0 or negative codes, often through RVRC, and mobileSemaphore
 * guards sends, connects and setting changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Text;
using Windows.Foundation;
using Windows.Storage.Streams;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Popups;

namespace Xamarin.Quadetix.UwpSDK
{

    public partial class MobilePrinter
    {

        // Online Print Class
        private BluetoothPort bluetoothport = null;
        /// <summary>
        /// The outer class keeps its own port references and search flag; the nested ESCPOSPrinter
        /// declares separate fields with the same names and its code resolves to those.
        /// </summary>
        private WiFiPort wifiport = null;
        private bool btsearch = false;
        /// <summary>
        /// Static, so one interface choice is shared by every MobilePrinter and ESCPOSPrinter
        /// instance; the nested class reads it in each switch and compares it with the INTERFACE
        /// values cast to int.
        /// </summary>
        private static int Connectinterface = 0;

        // Constructor
        public MobilePrinter()
        {
        }

        public partial class ESCPOSPrinter
        {

            // Class Parameters
            private POSSetting pv = null;

            // Object Instances
            private static BluetoothPort bluetoothport;
            /// <summary>
            /// Unlike bluetoothport just above, which is static and so shared by all ESCPOSPrinter
            /// instances, wifiport belongs to one instance, and each Wi-Fi ConnectPrinter replaces
            /// it with a new WiFiPort. Until then it is null, so any Wi-Fi path that touches it
            /// throws.
            /// </summary>
            private WiFiPort wifiport = null;
            /// <summary>
            /// Set only by SearchBluetooth, after Initialize succeeds. While it is false,
            /// IsConnected, SetPrinter and both DisconnectPrinter overloads skip the Bluetooth port
            /// and report 0 instead.
            /// </summary>
            private bool btsearch = false;
            private bool bOpened = false;

            /// <summary>
            /// Receives the name given to the two-argument ConnectPrinter before any check runs, so
            /// it holds the last requested name even when that connect fails.
            /// </summary>
            private string pubstring;
            /// <summary>
            /// Holds the last string handed to Send(string) once the semaphore is taken; sends
            /// dropped as empty or not-connected never reach it.
            /// </summary>
            private string sendstring;
            private bool CurrentPageMode = false;

            /// <summary>
            /// Serves as the code page only when Connectinterface matches neither port; the
            /// CodePage setter overwrites it after pushing the value to the active port.
            /// </summary>
            internal string MyCodePage = "iso-8859-1";     // default "iso-8859-1"

            private bool DoubleHeight;

            /// <summary>
            /// Written by SetDithering while it holds the semaphore; no range is checked.
            /// </summary>
            internal int ditherType = 0;

            private StorageFile MyBitmapFile;
            private StorageFolder MyinstalledLocation;

            // Constructor
            public ESCPOSPrinter()
            {
                // The defaults pair 32 characters with a 384-dot line, the same pairing the
                // RecLineChars setter uses for 32, and start with no status bits set.
                pv = new POSSetting();
                pv.m_RecLineChars = 32; // 1 line character count
                pv.m_PrinterStatus = 0; // printer status
                pv.m_RecLineWidth = 384; // Line width
                this.CurrentPageMode = false;
                this.DoubleHeight = false;
            }

            /// <summary>
            /// Same defaults as the parameterless constructor, plus the given code page. The name
            /// is stored without checking; on a Bluetooth or Wi-Fi interface the CodePage getter
            /// reports the port's own value instead.
            /// </summary>
            public ESCPOSPrinter(string codePage)
            {
                pv = new POSSetting();
                pv.m_RecLineChars = 32; // 1 line character count
                pv.m_PrinterStatus = 0; // printer status
                pv.m_RecLineWidth = 384; // Line width
                this.CurrentPageMode = false;
                this.DoubleHeight = false;
                MyCodePage = codePage;
            }

            /// <summary>
            /// Creates a fresh BluetoothPort on each call, replacing the static one shared by every
            /// instance, then searches for devices. A nonzero Initialize status is returned as is,
            /// and an exception there gives -100. A failing Search returns its own status, or -302
            /// if it throws. Success returns 0, with the found devices in BluetoothDeviceList for
            /// GetBluetoothName and GetMacAddress.
            /// </summary>
            public async Task<int> SearchBluetooth()
            {
                int status;

                try
                {
                    // Bluetooth Search
                    bluetoothport = new BluetoothPort();
                    status = await bluetoothport.Initialize();
                    if (status != 0)
                    {
                        return status;
                    }
                }
                catch (Exception)
                {
                    return -100;
                }

                // Set as soon as Initialize succeeds and before the search itself, so a search
                // that fails still leaves the Bluetooth paths of IsConnected, SetPrinter and
                // DisconnectPrinter enabled.
                btsearch = true;

                // The semaphore covers only the Search step; the finally block releases it on
                // every exit from the try, including the early return of a nonzero Search status.
                await mobileSemaphore.WaitAsync();

                try
                {
                    // Search
                    status = await bluetoothport.Search();
                    if (status != 0)
                    {
                        return status;
                    }

                    while (true)
                    {
                        if (bluetoothport.BluetoothDeviceList.Count >= 0)
                        {
                            break;
                        }
                        Thread.Sleep(100);
                    }
                }
                catch (Exception)
                {
                    return -302;
                }
                finally
                {
                    mobileSemaphore.Release();
                }

                return 0;
            }

            /// <summary>
            /// Before SearchBluetooth has created the port the field is null, and the catch turns
            /// that NullReferenceException into false, so callers can poll this from the start.
            /// </summary>
            public bool IsSearchCompleted()
            {
                {
                    try
                    {
                        return bluetoothport.SearchCompleted;
                    }
                    catch (System.NullReferenceException)
                    {
                        return false;
                    }
                }
            }
            /// <summary>
            /// The index is 1-based: index 1 reads element 0 of BluetoothDeviceList. Only a null
            /// port is mapped to null here; an index outside the list raises a different exception,
            /// which this catch does not handle.
            /// </summary>
            public string GetBluetoothName(int index)
            {
                {
                    try
                    {
                        return bluetoothport.BluetoothDeviceList[index - 1].BluetoothName;
                    }
                    catch (System.NullReferenceException)
                    {
                        return null;
                    }
                }
            }
            /// <summary>
            /// Same 1-based lookup as GetBluetoothName, but it reads the device's MAC address
            /// string; a null port gives null.
            /// </summary>
            public string GetMacAddress(int index)
            {
                {
                    try
                    {
                        return bluetoothport.BluetoothDeviceList[index - 1].BluetoothMacAddress;
                    }
                    catch (System.NullReferenceException)
                    {
                        return null;
                    }
                }
            }

            /// <summary>
            /// Returns the port's connection value, where nonzero means connected. It returns 0 in
            /// every other case: Bluetooth before a search, USB or an unknown interface, or any
            /// exception such as wifiport still being null. Send, ConnectPrinter, the identity
            /// check and the print methods use this 0 as their not-connected test.
            /// </summary>
            public int IsConnected()
            {
                int result;

                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.BLUETOOTH:
                            result = (btsearch == true)
                                ? bluetoothport.IsConnected()
                                : 0;
                            break;
                        case (int)INTERFACE.WIFI:
                            result = wifiport.iConnecting;
                            break;
                        default:
                            result = 0;
                            break;
                    }
                }
                catch (Exception)
                {
                    result = 0;
                }

                return result;
            }

            /// <summary>
            /// Reads the code page from whichever port is active and falls back to MyCodePage when
            /// Connectinterface matches neither. If the active port is null, the getter returns the
            /// fixed "?????" text instead of throwing.
            /// </summary>
            public string CodePage
            {
                get
                {
                    try
                    {
                        switch (Connectinterface)
                        {
                            case (int)INTERFACE.BLUETOOTH:
                                return bluetoothport.CodePage;

                            case (int)INTERFACE.WIFI:
                                return wifiport.CodePage;

                            default:
                                return MyCodePage;
                        }
                    }
                    catch (Exception)
                    {
                        return "?????";
                    }
                }

                // The port is updated before MyCodePage. If the port access throws (for example
                // while wifiport is still null), MyCodePage keeps its old value and the exception
                // is swallowed.
                set
                {
                    try
                    {
                        switch (Connectinterface)
                        {
                            case (int)INTERFACE.BLUETOOTH:
                                bluetoothport.CodePage = value;
                                break;

                            case (int)INTERFACE.WIFI:
                                wifiport.CodePage = value;
                                break;

                        }

                        MyCodePage = value;
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
            }

            public int RecLineChars
            {
                get
                {
                    try
                    {
                        return pv.m_RecLineChars;
                    }
                    catch (Exception)
                    {
                        return pv.m_RecLineChars;
                    }
                }

                // The setter stores the character count and derives the dot width from it without
                // sending anything. 32 or 42 give 384, 48 or 64 give 576, 68 or 92 give 832, and
                // any other count, such as 40, falls back to 576. Only the RecLineWidth setter
                // sends a GS W command, and only for widths other than these three.
                set
                {

                    mobileSemaphore.WaitAsync();

                    try
                    {
                        pv.m_RecLineChars = value;
                        switch (value)
                        {
                            case 32:
                            case 42:
                                pv.m_RecLineWidth = 384;
                                break;

                            case 48:
                            case 64:
                                pv.m_RecLineWidth = 576;
                                break;

                            case 68:
                            case 92:
                                pv.m_RecLineWidth = 832;
                                break;

                            default:
                                pv.m_RecLineWidth = 576;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                    finally
                    {
                        mobileSemaphore.Release();
                    }
                }
            }

            public int RecLineWidth
            {
                get
                {
                    try
                    {
                        return pv.m_RecLineWidth;
                    }
                    catch (Exception)
                    {
                        return pv.m_RecLineWidth;
                    }
                }

                // The setter keeps the raw value in pv. For any width other than 384, 576 or 832
                // it rounds a copy up to a multiple of 8 and sends GS W with that copy. Example:
                // 500 leaves 500 % 8 = 4, so 500 + 4 = 504 is sent, while RecLineWidth still reads
                // back 500.
                set
                {

                    mobileSemaphore.WaitAsync();

                    try
                    {
                        int width = value;

                        pv.m_RecLineWidth = value;
                        switch (value)
                        {
                            case 384:
                                break;

                            case 576:
                                break;

                            case 832:
                                break;

                            default:
                                int mod;
                                if (width % 8 > 0)
                                {
                                    mod = (width % 8);
                                    width = (width + (8 - mod));
                                }

                                byte[] sendBytes = new byte[4];
                                sendBytes[0] = 0x1D; // GS
                                sendBytes[1] = 0x57; // W
                                // The width goes out low byte then high byte: 504 becomes 504 %
                                // 256 = 248 followed by 504 / 256 = 1.
                                sendBytes[2] = (byte)(width % 256);
                                sendBytes[3] = (byte)(width / 256);

                                switch (Connectinterface)
                                {
                                    case (int)INTERFACE.BLUETOOTH:
                                        // These calls go straight to the port, not through
                                        // this.Send, so there is no IsConnected check, and a null
                                        // port throws into the ignored catch.
                                        bluetoothport.Send(sendBytes, 4);
                                        break;

                                    case (int)INTERFACE.WIFI:
                                        wifiport.Send(sendBytes, 4);
                                        break;
                                }
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                    finally
                    {
                        mobileSemaphore.Release();
                    }
                }
            }
            /// <summary>
            /// Set by the identity check: 127 unless the model-name parsing recognises the reply,
            /// in which case it drops to 1. Its setter is private, so callers can only read it.
            /// </summary>
            public int threshold { get; private set; }

            /// <summary>
            /// Identifies the connected model from its reply to an ESC-prefixed "ST100" query and
            /// records the result in pv.m_asb_id_log and threshold. It returns -1 when not
            /// connected, ASB's status when the buffer poll fails, and -401 when the reply does not
            /// start with ESC; all other paths return 0. Known full model names are matched in the
            /// first 14 reply bytes. Otherwise the reply is parsed by hand and a twelve-round byte
            /// exchange with the printer follows.
            /// </summary>
            private async Task<int> TELRADOR_ID_Check()
            {
                int status;

                string Buffer = null;
                string Buffer2 = null;

                bool Flag1 = false;
                bool Flag2 = false;
                bool Flag3 = false;

                uint count = 0;
                uint SendData_had_been_Set_FLAG = 0;

                string[] split_str = new string[128];

                string choice_string = "";

                int numberOfCharRecd = 0;
                int numberOfCharRecd_pre = 0;

                // Every slot starts as an empty string; the Split result further down replaces
                // this array entirely.
                for (count = 0; count < 128; count++) { split_str[count] = ""; }

                if (this.IsConnected() == 0)
                {
                    return -1;
                }

                this.Send("" + (char)(0x1b) + (char)(0x23) + (char)(0x23) + "ST100");  // telrador identity check

                // ASB polls the port's buffer size and may pause the thread; a nonzero status from
                // it ends the check here, before the reply bytes are inspected.
                status = await ASB();
                if (status != 0)
                {
                    return status;
                }

                // The reply must begin with ESC (0x1b); anything else is rejected with -401 before
                // any field of m_asb_id_log is touched.
                if (pv.m_asb_id[0] != 0x1b)
                {
                    return -401;
                }

                // Only the first 14 bytes are decoded. ISO-8859-1 maps each byte to exactly one
                // char, so positions in the string match byte offsets in the reply.
                Buffer = Encoding.GetEncoding("iso-8859-1").GetString(pv.m_asb_id, 0, 14);

                Flag1 = Buffer.Contains("TELRADOR LKT-S212");
                Flag2 = Buffer.Contains("TELRADOR LSP-100");
                Flag3 = Buffer.Contains("TELRADOR LKT-S212II");

                // The name "TELRADOR LKT-S212II" also contains "TELRADOR LKT-S212", so Flag1 is true
                // whenever Flag3 is.
                if ((Flag1 == true || Flag2 == true) || Flag3 == true)
                {

                    // Marks the name-matched path; the manual parsing and byte exchange below run
                    // only while this stays 0.
                    SendData_had_been_Set_FLAG = 1;

                    // UsePrinter 2 records a name match; the fallback path sets it to 1 instead
                    // when the exchange receives data.
                    pv.m_asb_id_log.UsePrinter = Convert.ToByte(2);              // this printer
                    pv.m_asb_id_log.Model_Name_Flag = Convert.ToByte(1);      // Check Model Name
                    pv.m_asb_id_log.DATA_SIZE = 12;
                    pv.m_asb_id_log.DATA = new byte[pv.m_asb_id_log.DATA_SIZE];
                    // Reply bytes 0 to 10 are copied in order, and byte 11 ends the copy with a
                    // zero.
                    pv.m_asb_id_log.DATA[0] = pv.m_asb_id[0];
                    pv.m_asb_id_log.DATA[1] = pv.m_asb_id[1];
                    pv.m_asb_id_log.DATA[2] = pv.m_asb_id[2];
                    pv.m_asb_id_log.DATA[3] = pv.m_asb_id[3];
                    pv.m_asb_id_log.DATA[4] = pv.m_asb_id[4];
                    pv.m_asb_id_log.DATA[5] = pv.m_asb_id[5];
                    pv.m_asb_id_log.DATA[6] = pv.m_asb_id[6];
                    pv.m_asb_id_log.DATA[7] = pv.m_asb_id[7];
                    pv.m_asb_id_log.DATA[8] = pv.m_asb_id[8];
                    pv.m_asb_id_log.DATA[9] = pv.m_asb_id[9];
                    pv.m_asb_id_log.DATA[10] = pv.m_asb_id[10];
                    pv.m_asb_id_log.DATA[11] = 0x00;  // NULL

                    if ((Flag1 == true) && (pv.m_asb_id_log.DATA[12] == 0x49))
                    {
                        pv.m_asb_id_log.Model_Name = 221;
                    }
                    else
                    {
                        pv.m_asb_id_log.Model_Name = 223; // Japanese
                    }

                }

                // These two lines run on both paths, so a name match also leaves threshold at 127
                // and Model_Name_Flag at 1.
                pv.m_asb_id_log.Model_Name_Flag = 1;
                threshold = 127;

                if (SendData_had_been_Set_FLAG == 0)
                {

                    // Flag3 is reused here for a different purpose: it now records whether
                    // randomByte_Next is nonzero, which picks one of the two copy layouts below.
                    Flag3 = (this.randomByte_Next != 0) ? true : false;

                    if (Flag3 == true)
                    {
                        pv.m_asb_id_log.DATA_SIZE = 12;
                        pv.m_asb_id_log.DATA = new byte[pv.m_asb_id_log.DATA_SIZE];
                        pv.m_asb_id_log.DATA[0] = pv.m_asb_id[0];
                        pv.m_asb_id_log.DATA[1] = pv.m_asb_id[1];
                        pv.m_asb_id_log.DATA[2] = pv.m_asb_id[2];
                        pv.m_asb_id_log.DATA[3] = pv.m_asb_id[3];
                        // In this layout, reply bytes 4–5 and 6–7 trade places, so DATA[4..7] hold
                        // reply bytes 6, 7, 4 and 5.
                        pv.m_asb_id_log.DATA[4] = pv.m_asb_id[6];
                        pv.m_asb_id_log.DATA[5] = pv.m_asb_id[7];
                        pv.m_asb_id_log.DATA[6] = pv.m_asb_id[4];
                        pv.m_asb_id_log.DATA[7] = pv.m_asb_id[5];
                        pv.m_asb_id_log.DATA[8] = pv.m_asb_id[8];
                        pv.m_asb_id_log.DATA[9] = pv.m_asb_id[9];
                        pv.m_asb_id_log.DATA[10] = pv.m_asb_id[10];
                        pv.m_asb_id_log.DATA[11] = 0x00;
                    }
                    else
                    {
                        pv.m_asb_id_log.DATA_SIZE = 12;
                        pv.m_asb_id_log.DATA = new byte[pv.m_asb_id_log.DATA_SIZE];
                        pv.m_asb_id_log.DATA[0] = pv.m_asb_id[0];
                        pv.m_asb_id_log.DATA[1] = pv.m_asb_id[1];
                        pv.m_asb_id_log.DATA[2] = pv.m_asb_id[2];
                        pv.m_asb_id_log.DATA[3] = pv.m_asb_id[3];
                        pv.m_asb_id_log.DATA[4] = pv.m_asb_id[4];
                        pv.m_asb_id_log.DATA[5] = pv.m_asb_id[5];
                        pv.m_asb_id_log.DATA[6] = pv.m_asb_id[6];
                        pv.m_asb_id_log.DATA[7] = pv.m_asb_id[7];
                        pv.m_asb_id_log.DATA[8] = pv.m_asb_id[8];
                        pv.m_asb_id_log.DATA[9] = pv.m_asb_id[9];
                        pv.m_asb_id_log.DATA[10] = pv.m_asb_id[10];
                        pv.m_asb_id_log.DATA[11] = 0x00;

                    }

                    // DATA is then rebuilt as a plain 14-byte copy of the reply with Model_Name
                    // reset to 0, and the parsing below works from this copy.
                    pv.m_asb_id_log.Model_Name = 0;
                    pv.m_asb_id_log.DATA_SIZE = 14;
                    pv.m_asb_id_log.DATA = new byte[pv.m_asb_id_log.DATA_SIZE];

                    for (count = 0; count < 14; count++)
                    {
                        pv.m_asb_id_log.DATA[count] = pv.m_asb_id[count];
                    }

                    // Parsing runs only for replies starting with ESC. The loop builds a string
                    // with one char per byte, in the same way as the ISO-8859-1 decode above.
                    if (pv.m_asb_id_log.DATA[0] == 0x1b)
                    {
                        Buffer2 = "";

                        for (count = 0; count < 14; count++)
                        {
                            Buffer2 = Buffer2 + (char)(pv.m_asb_id_log.DATA[count]);
                        }

                        // Looks for the marker text that also begins each full model name tested
                        // above, then splits the reply into tokens at spaces (0x20).
                        Flag1 = Buffer2.Contains("TELRADOR");

                        if (Flag1 == true)
                        {
                            choice_string = "TELRADOR";
                            split_str = Buffer2.Split('\x20');
                            // Check the model name string that contains "Telrador".
                            for (count = 0; count < 14; count++)
                            {
                                // The search stops at the first token that contains the marker.
                                Flag2 = split_str[count].Contains(choice_string);

                                if (Flag2 == true)
                                {
                                    break;
                                }
                            }

                            if (Flag2 == true)
                            {
                                // Model_Name is built from the low four bits of reply bytes 12, 13
                                // and 14, one hex digit per byte, shifting left by 4 each round.
                                // Example: bytes whose low nibbles are 2, 2 and 1 give 0x2, then
                                // 0x22, then 0x221. threshold then becomes 1.
                                for (count = 0; count < 3; count++)
                                {
                                    pv.m_asb_id_log.Model_Name <<= 4;
                                    pv.m_asb_id_log.Model_Name += (uint)(pv.m_asb_id[count + 12] % 0x10);
                                }
                                pv.m_asb_id_log.Model_Name_Flag = Convert.ToByte(1);
                                threshold = 1;

                            }
                            else
                            {
                                // Check the last character of the model name string.
                                // That's 'II'.AND.Checked that's no space.
                                // '!Flag2.AND.!Flag1' can't be true.
                                if (((char)pv.m_asb_id[13] != 0x20) && ((char)pv.m_asb_id[12] == 0x20))
                                {
                                    // Reached when byte 13 is not a space and byte 12 is. The
                                    // character code at byte 13 becomes Model_Name. The value 0x49
                                    // is then treated as no model (flag 0, threshold 127); any
                                    // other value gives threshold 1.
                                    pv.m_asb_id_log.Model_Name = Convert.ToUInt32((char)(pv.m_asb_id[13]));
                                    pv.m_asb_id_log.Model_Name_Flag = Convert.ToByte(1);
                                    if (pv.m_asb_id_log.Model_Name == 0x49)
                                    {
                                        threshold = 127;
                                        pv.m_asb_id_log.Model_Name_Flag = 0;
                                    }
                                    else
                                    {
                                        threshold = 1;
                                    }
                                }
                                else
                                {
                                    // When byte 13 is a space or byte 12 is not, no model is
                                    // recorded: the flag is cleared and threshold stays 127.
                                    threshold = 127;
                                    pv.m_asb_id_log.Model_Name_Flag = 0;
                                }
                            }
                        }
                    }

                    // ESC RS
                    this.Send("" + (char)(0x1b) + (char)(0x1e));

                    // Sends data(flag) that brough to the end to termination.
                    this.Send("" + (char)(pv.m_asb_id_log.End_Flag));

                    // Remembers whether any round of the exchange received something; it drives
                    // the UsePrinter decision after the loop.
                    numberOfCharRecd_pre = 0;

                    // Twelve rounds. Each one polls the buffer with ASB (a nonzero status ends the
                    // loop early), sends byte 5 of pv.m_asb_id, and reads one byte back, which
                    // replaces pv.m_asb_id through the out argument. Its first byte is stored in
                    // m_asb_id_test[count], or zero when the port reported nothing. On USB no read
                    // happens, and the round counts as one byte received.
                    for (count = 0; count < 12; count++)
                    {

                        status = await ASB();
                        if (status != 0)
                        {
                            break;
                        }

                        this.Send("" + (char)(pv.m_asb_id[5]));

                        switch (Connectinterface)
                        {
                            case (int)INTERFACE.USB:
                                numberOfCharRecd = 1;
                                break;

                            case (int)INTERFACE.BLUETOOTH:
                                numberOfCharRecd = await bluetoothport.Receive(out pv.m_asb_id, 1);
                                break;

                            case (int)INTERFACE.WIFI:
                                numberOfCharRecd = wifiport.Receive(out pv.m_asb_id, 1);
                                break;
                        }

                        if (numberOfCharRecd != 0)
                        {
                            numberOfCharRecd_pre = numberOfCharRecd;
                            pv.m_asb_id_test[count] = pv.m_asb_id[0];
                        }
                        else
                        {
                            pv.m_asb_id_test[count] = 0x00;
                        }
                    }

                    // The exchange is closed with another ESC RS followed by a single byte of
                    // value 255.
                    this.Send("" + (char)(0x1b) + (char)(0x1e));

                    this.Send("" + (char)(255));

                    // If any round received data, UsePrinter becomes 1; otherwise it keeps
                    // whatever value it held before.
                    if (numberOfCharRecd_pre != 0)
                    {
                        pv.m_asb_id_log.UsePrinter = Convert.ToByte(1);
                    }

                    if (pv.m_asb_id_log.UsePrinter == 1)
                    {

                        // DATA becomes 13 bytes: the first 11 exchanged bytes followed by two zero
                        // bytes.
                        pv.m_asb_id_log.DATA_SIZE = 13;
                        pv.m_asb_id_log.DATA = new byte[pv.m_asb_id_log.DATA_SIZE];
                        pv.m_asb_id_log.DATA[0] = pv.m_asb_id_test[0];
                        pv.m_asb_id_log.DATA[1] = pv.m_asb_id_test[1];
                        pv.m_asb_id_log.DATA[2] = pv.m_asb_id_test[2];
                        pv.m_asb_id_log.DATA[3] = pv.m_asb_id_test[3];
                        pv.m_asb_id_log.DATA[4] = pv.m_asb_id_test[4];
                        pv.m_asb_id_log.DATA[5] = pv.m_asb_id_test[5];
                        pv.m_asb_id_log.DATA[6] = pv.m_asb_id_test[6];
                        pv.m_asb_id_log.DATA[7] = pv.m_asb_id_test[7];
                        pv.m_asb_id_log.DATA[8] = pv.m_asb_id_test[8];
                        pv.m_asb_id_log.DATA[9] = pv.m_asb_id_test[9];
                        pv.m_asb_id_log.DATA[10] = pv.m_asb_id_test[10];
                        pv.m_asb_id_log.DATA[11] = 0x00;
                        pv.m_asb_id_log.DATA[12] = 0x00;
                    }
                }

                return 0;
            }

            /// <summary>
            /// Polls the active port's interface buffer size before a read. USB returns -1, and a
            /// failed size query returns its own status. An empty buffer (size 0) makes prnStatus
            /// nonzero and blocks for 1000 ms. A non-empty buffer clears prnStatus, so no pause
            /// happens. Any exception sets -401.
            /// </summary>
            private async Task<int> ASB()
            {
                long Cnt;

                try
                {
                    uint prnStatus = pv.m_asb_sts;
                    // ANDing with zero clears prnStatus whatever m_asb_sts held, so only the port
                    // branches below can make it nonzero.
                    prnStatus &= 0x00; // m_asb_sts.Highval

                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            RVRC = await bluetoothport.GetIfBuffSize();
                            if (RVRC != 0) return RVRC;
                            // parallelism measures
                            prnStatus = (bluetoothport.IfBufferSize == 0) ? Convert.ToUInt32(0x9f) : Convert.ToUInt32(0x0);
                            Cnt = (bluetoothport.IfBufferSize == 0) ? 1000 : 10;

                            break;

                        case (int)INTERFACE.WIFI:
                            RVRC = wifiport.GetIfBuffSize();
                            if (RVRC != 0) return RVRC;
                            // parallelism measures
                            prnStatus = (wifiport.IfBufferSize == 0) ? Convert.ToUInt32(0x9f) : Convert.ToUInt32(0x00);
                            Cnt = ((wifiport.IfBufferSize == 0)) ? 1000 : 10;
                            break;

                        default:
                            // For other interface values no query runs and prnStatus stays 0; the
                            // method then returns RVRC as the last operation left it.
                            Cnt = 10;
                            break;
                    }

                    // parallelism measures
                    if (prnStatus > 0)
                    {
                        // Thread.Sleep blocks the calling thread for the full Cnt milliseconds
                        // instead of yielding the way Task.Delay would.
                        Thread.Sleep((int)(Cnt));
                    }
                }
                catch (Exception)
                {
                    RVRC = -401;
                }

                return RVRC;
            }

            /// <summary>
            /// Returns a random value from 2 to 100. Eight random bytes are drawn, and each is
            /// mapped by % 100 + 1 into 1..100. The first mapped value above 1 is returned; if all
            /// eight map to 1, another eight are drawn. Example: raw 200 maps to 1 and is skipped,
            /// while raw 57 maps to 58 and is returned.
            /// </summary>
            private byte RandomByte()
            {
                byte byteData = 0;
                int Count;
                bool SecondTRUE = false;
                byte[] randomNums = new byte[8];
                Random random = new Random();

                while (byteData < 1000)
                {
                    random.NextBytes(randomNums);

                    for (Count = 0; Count < 8; Count++)
                    {
                        byteData = (byte)(randomNums[Count] % 100 + 1);

                        if ((byteData > 1) && (byteData <= 100))
                        {
                            SecondTRUE = true;
                            break;
                        }
                    }
                    if (SecondTRUE == true)
                    {
                        break;
                    }
                }
                return byteData;
            }

            /// <summary>
            /// Same mapping and acceptance rule as RandomByte, giving 2 to 100, but each batch of
            /// eight bytes is scanned from the last byte to the first.
            /// </summary>
            private byte RandomReverseByte()
            {
                byte byteData = 0;
                int Count;
                bool SecondTRUE = false;
                byte[] randomNums = new byte[8];
                Random random = new Random();

                while (byteData < 1000)
                {
                    random.NextBytes(randomNums);

                    for (Count = 7; Count >= 0; Count--)
                    {
                        byteData = (byte)(randomNums[Count] % 100 + 1);

                        if ((byteData > 1) && (byteData <= 100))
                        {
                            SecondTRUE = true;
                            break;
                        }
                    }
                    if (SecondTRUE == true)
                    {
                        break;
                    }
                }
                return byteData;
            }

            /// <summary>
            /// Opens the link on the active interface while holding mobileSemaphore, then runs
            /// PrinterCheck on success. Bluetooth reuses the static port created by
            /// SearchBluetooth; without a prior search that port is null, and the call ends with
            /// -304. Wi-Fi builds a new WiFiPort each time. A port's nonzero status is returned
            /// unchanged. PrinterCheck's own result is discarded, so this still returns 0 when a
            /// status query fails.
            /// </summary>
            public async  Task<int> ConnectPrinter(string name)
            {
                await mobileSemaphore.WaitAsync();

                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            RVRC = await bluetoothport.ConnectPrinter(name);
                            if (RVRC != 0)
                            {
                                return RVRC;
                            }
                            break;

                        case (int)INTERFACE.WIFI:
                            wifiport = new WiFiPort();
                            RVRC = wifiport.ConnectPrinter(name);
                            if (RVRC != 0)
                            {
                                return RVRC;
                            }
                            break;

                    }

                    // Checked after the port call, so a port that returned 0 without a live link
                    // still fails here with -100; the finally block releases the semaphore on
                    // these returns too.
                    if (this.IsConnected() == 0)
                    {
                        return -100;
                    }

                    if (RVRC == 0)
                    {
                        await this.PrinterCheck();
                    }
                }
                catch (Exception)
                {
                    return -304;
                }
                finally
                {
                    mobileSemaphore.Release();
                }

                return 0;
            }


            /// <summary>
            /// Same flow as ConnectPrinter(name), except that the Wi-Fi port also receives the port
            /// number; the Bluetooth branch ignores port.
            /// </summary>
            public async Task<int> ConnectPrinter(string name, int port)
            {
                pubstring = name;


                await mobileSemaphore.WaitAsync(); // 同期開始

                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            RVRC = await bluetoothport.ConnectPrinter(name);
                            if (RVRC != 0)
                            {
                                return RVRC;
                            }
                            break;

                        case (int)INTERFACE.WIFI:
                            wifiport = new WiFiPort();
                            RVRC = wifiport.ConnectPrinter(name, port);
                            if (RVRC != 0)
                            {
                                return RVRC;
                            }
                            break;
                    }

                    if (this.IsConnected() == 0)
                    {
                        return -100;
                    }

                    if (RVRC == 0)
                    {
                        await this.PrinterCheck();
                    }
                }
                catch (Exception)
                {
                    return (-304);
                }
                finally
                {
                    mobileSemaphore.Release();
                }
                return 0;
            }

            /// <summary>
            /// Closes the link without taking the semaphore. On Bluetooth before a search nothing
            /// is closed and 0 is returned. On Wi-Fi, any running Bluetooth search is stopped
            /// first, and ?. skips that step when no Bluetooth port exists. Exceptions, such as a
            /// null wifiport, give -304. For an interface value outside the switch, RVRC is
            /// returned unchanged.
            /// </summary>
            public async Task<int> DisconnectPrinter()
            {
                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            if (btsearch)
                            {
                                RVRC = bluetoothport.DisconnectPrinter();
                            }
                            else
                            {
                                RVRC = 0;
                            }
                            break;

                        case (int)INTERFACE.WIFI:
                            bluetoothport?.StopSearch();
                            RVRC = wifiport.DisConnectPrinter();
                            break;
                    }
                }
                catch (Exception)
                {
                    RVRC = -304;
                }

                return RVRC;
            }


            /// <summary>
            /// Like IsConnected(), but asks the Bluetooth port about the device at index. Wi-Fi
            /// ignores index and reports iConnecting, and any failure gives 0.
            /// </summary>
            public int IsConnected(int index)
            {
                int result;

                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.BLUETOOTH:
                            result = (btsearch == true)
                                ? bluetoothport.IsConnected(index)
                                : 0;
                            break;

                        case (int)INTERFACE.WIFI:
                            result = wifiport.iConnecting;
                            break;



                        default:
                            result = 0;
                            break;
                    }
                }
                catch (Exception)
                {
                    result = 0;
                }


                return result;
            }

            /// <summary>
            /// On Bluetooth after a search, passes index to the port's SetPrinter and returns its
            /// result; Wi-Fi only reports its connection state. Because failures also give 0, a 0
            /// does not distinguish a failed selection from a port result of 0.
            /// </summary>
            public int SetPrinter(int index)
            {
                int result;

                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.BLUETOOTH:
                            result = (btsearch == true)
                                ? bluetoothport.SetPrinter(index)
                                : 0;
                            break;

                        case (int)INTERFACE.WIFI:
                            result = wifiport.iConnecting; // check
                            break;

                        default:
                            result = 0;
                            break;
                    }
                }
                catch (Exception)
                {
                    result = 0;
                }


                return result;
            }

            /// <summary>
            /// The Bluetooth branch awaits the port's indexed disconnect; the Wi-Fi, USB and
            /// exception paths match DisconnectPrinter().
            /// </summary>
            public async Task<int> DisconnectPrinter(int index)
            {
                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            if (btsearch)
                            {
                                RVRC = await bluetoothport.DisConnectPrinter(index);
                            }
                            else
                            {
                                RVRC = 0;
                            }
                            break;

                        case (int)INTERFACE.WIFI:
                            bluetoothport?.StopSearch();
                            RVRC = wifiport.DisConnectPrinter();
                            break;
                    }
                }
                catch (Exception)
                {
                    RVRC = -304;
                }

                return RVRC;
            }

            // Send print String Data
            private async void Send(string data)
            {
                // Sending is skipped silently when IsConnected() is 0 or the string is null or
                // empty. The method is async void, so callers get no task to await and no return
                // value. The outcome is left only in RVRC, set to -602 when the port throws. The
                // finally block releases the semaphore on the USB return as well.
                if (this.IsConnected() == 0)
                {
                    return;
                }

                if ((data == null) || (data.Length == 0))
                {
                    return;
                }

                await mobileSemaphore.WaitAsync();

                // Recorded only after the semaphore is held, so it reflects the last send that
                // reached the port switch.
                sendstring = data;

                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return;

                        case (int)INTERFACE.BLUETOOTH:
                            RVRC = bluetoothport.Send(data);
                            break;

                        case (int)INTERFACE.WIFI:
                            RVRC = wifiport.Send(data);
                            break;
                    }
                }
                catch (Exception)
                {
                    RVRC = -602; // Send Error 
                }
                finally
                {
                    mobileSemaphore.Release();
                }
                return;
            }
            // Send Byte Data
            private async void Send(byte[] data, int length)
            {
                // Uses the same gates and the same RVRC result as Send(string). Only a null or
                // empty data array is checked; length is passed to the port as given and is not
                // compared with data.Length.
                if (this.IsConnected() == 0)
                {
                    return;
                }

                if ((data == null) || (data.Length == 0))
                {
                    return;
                }

                await mobileSemaphore.WaitAsync();

                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return;

                        case (int)INTERFACE.BLUETOOTH:
                            RVRC = bluetoothport.Send(data, length);
                            break;

                        case (int)INTERFACE.WIFI:
                            RVRC = wifiport.Send(data, length);
                            break;
                    }
                }
                catch (Exception)
                {
                    RVRC = -602; // Send Error 
                }
                finally
                {
                    mobileSemaphore.Release();
                }

                return;
            }

            // Printer online check
            public async Task<int> PrinterCheck()
            {
                // Runs the identity check, records the fixed model id, sends a name-check command,
                // waits 250 ms and reads up to 0x20 bytes. It then sends a status query and folds
                // each status record in the reply into the m_PrinterStatus bitmask. A failed read
                // returns the port status, and an exception during a read returns -402 for the
                // name step or -403 for the status step.
                int status;

                // TELRADOR_ID_Check is awaited, so its sends and receives finish before the name
                // and status queries that follow on the same port.
                await TELRADOR_ID_Check();

                pv.m_MrsProId = (int)MOBILE.PBP_R330; // Model ID U_BYTE ==255 MOBILE.PRT
                pv.m_asb_sts = 0x00;


                int index;
                uint sum;
                bool swTPH = false;

                // Send Name check command
                this.Send("" + (char)(0x1b) + (char)(0x23) + (char)(0x23) + "PBP-R330" + Convert.ToChar(0x0D));
                // Is true if reception > 2 and even otherwise false
                await Task.Delay(250);
                // m_NameSign is cleared before each name check, so after the OR below it is
                // exactly 0xFD or 0.
                pv.m_NameSign = 0;

                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            status = await bluetoothport.Receive(out pv.m_RecData, 0x20);
                            if (status != 0)
                            {
                                return status;
                            }
                            break;

                        case (int)INTERFACE.WIFI:
                            status = wifiport.Receive(out pv.m_RecData, 0x20);
                            if (status != 0)
                            {
                                return status;
                            }
                            break;
                    }
                }
                catch (Exception)
                {
                    pv.m_NameSign &= 0x00;
                    return -402;
                }

                sum = (uint)pv.m_RecData.Length;
                // Only the reply length matters here: two or more bytes count as a name match,
                // whatever they contain.
                if (pv.m_RecData.Length >= 2)
                {
                    pv.m_NameSign |= 0xFD;
                }

                // m_PrinterStatus is only ORed here and below and is not cleared at the start.
                // Bits from earlier checks therefore stay set unless the default case of the third
                // switch zeroes the mask.
                pv.m_PrinterStatus |= (int)PRINTERSTATUS.STS_CNT;

                // Send Status Query Command (Buffer Size, Not Paper)
                this.Send("" + (char)(0x1d) + (char)(0x49) + (char)(0x42));
                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            status = await bluetoothport.Receive(out pv.m_RecData, 0x20);
                            if (status != 0)
                            {
                                return status;
                            }
                            break;

                        case (int)INTERFACE.WIFI:
                            status = wifiport.Receive(out pv.m_RecData, 0x20);
                            if (status != 0)
                            {
                                return status;
                            }
                            break;
                    }
                }
                catch (Exception)
                {
                    pv.m_PrinterStatus &= 0x00;
                    return -403;
                }

                sum = (uint)pv.m_RecData.Length;

                // Each ESC byte in the reply starts a status record whose fields sit 3, 4 and 5
                // bytes after it. Offset 3 is the general state, offset 4 the error kind, and
                // offset 5 the buffer state.
                for (index = 0; index < sum; index++)
                {
                    if (pv.m_RecData[index] == 0x1b)
                    {
                        // A zero at offset 3 sets STS_NML and ERR_INF sets STS_INF; any other
                        // value adds nothing.
                        switch ((char)pv.m_RecData[index + 3])
                        {
                            case (char)(char)char.MinValue:
                                pv.m_PrinterStatus |= (int)PRINTERSTATUS.STS_NML; // NML:Normal state
                                break;

                            case (char)DEVICE_STATUS.ERR_INF:
                                pv.m_PrinterStatus |= (int)PRINTERSTATUS.STS_INF; // INF/ERR: Various mechanism errors
                                break;

                            default:
                                break;
                        }

                        // Each error kind maps to its own bit. ERR_CUT sets both the cutter bit
                        // and its retry bit, and ERR_THP also sets swTPH for the combined check
                        // below.
                        switch ((int)pv.m_RecData[index + 4])
                        {
                            case (char)DEVICE_STATUS.NON_ERR:
                                break;

                            case (char)DEVICE_STATUS.ERR_COV:
                                pv.m_PrinterStatus |= (int)PRINTERSTATUS.STS_COVOPEN; // Cover open
                                break;

                            case 0x08:
                                pv.m_PrinterStatus |= (int)PRINTERSTATUS.STS_PAPEREMP; // PAPEREMP:paper-ran-off
                                break;

                            case (char)DEVICE_STATUS.ERR_TOP:
                                pv.m_PrinterStatus |= (int)PRINTERSTATUS.STS_TOPOFFORM; // paper out & cover open
                                break;

                            case (char)DEVICE_STATUS.ERR_CUT:
                                pv.m_PrinterStatus |= (int)PRINTERSTATUS.STS_CUTTER; // Cutter error
                                pv.m_PrinterStatus |= (int)PRINTERSTATUS.STS_CUTTER_RC; // Cutter error for Retry
                                break;

                            case (char)DEVICE_STATUS.ERR_THP: // parallelism measures
                                swTPH = true;
                                pv.m_PrinterStatus |= (int)PRINTERSTATUS.STS_TPH; // TPH error
                                break;

                            default:
                                break;
                        }

                        switch ((char)pv.m_RecData[index + 5])
                        {
                            case (char)DEVICE_STATUS.NON_ERR:
                                break;

                            case (char)DEVICE_STATUS.PEL_OVF:
                                // Buffer over flow
                                break;

                            case (char)DEVICE_STATUS.PEL_SPL:
                                pv.m_PrinterStatus |= (int)PRINTERSTATUS.STS_SPLERR; // Spool error
                                break;

                            case (char)DEVICE_STATUS.PEL_RDY:
                                pv.m_PrinterStatus |= (int)PRINTERSTATUS.STS_1LINE; // print with One-Line remaining in the buffer
                                break;

                            // An unrecognised buffer-state value clears the whole mask, including
                            // bits set earlier in the same record. Example: a record with 0 at
                            // offset 3, ERR_COV at offset 4 and an unknown value at offset 5 first
                            // sets STS_NML and STS_COVOPEN, then ends at 0.
                            default:
                                pv.m_PrinterStatus &= 0x00;
                                break;
                        }
                    }

                    // Checked after every byte, not only after records. Once the cutter retry bit
                    // is set and a TPH error has been seen, STS_CUTTER_OPE is added.
                    if (((pv.m_PrinterStatus & (int)PRINTERSTATUS.STS_CUTTER_RC) > 0) // STS_CUTTER_RC = 8
                        && (swTPH == true))
                    {
                        pv.m_PrinterStatus |= (int)PRINTERSTATUS.STS_CUTTER_OPE; // CUTTER_OPEERROR For Operation Error
                    }
                }
                return 0;
            }

            /// <summary>
            /// Returns the bitmask built by PrinterCheck without refreshing it, so call
            /// PrinterCheck first for a current value.
            /// </summary>
            public int status()
            {
                return pv.m_PrinterStatus;
            }

            // Receive Data
            public async Task<int> PrintResults()
            {
                // Sends ESC RS, waits 250 ms and reads up to 0x7FF bytes into pv.m_RecData,
                // returning 0 or the port's status. Bluetooth cancels its pending receive only
                // after a successful read. There is no exception handling, so a null port throws
                // to the caller.
                int status;


                this.Send("" + (char)(0x1b) + (char)(0x1e));

                await Task.Delay(250);

                switch (Connectinterface)
                {
                    case (int)INTERFACE.USB:
                        RVRC = -1;
                        return (RVRC);

                    case (int)INTERFACE.BLUETOOTH:
                        status = await bluetoothport.Receive(out pv.m_RecData, 0x7FF);
                        if (status != 0)
                        {
                            return status;
                        }
                        bluetoothport.CancelReceive();
                        break;

                    case (int)INTERFACE.WIFI:
                        status = wifiport.Receive(out pv.m_RecData, 0x7FF);
                        if (status != 0)
                        {
                            return status;
                        }
                        break;



                }

                return 0;
            }

            // Receive Data
            public async Task<int> PrintResults(int milliseconds)
            {
                // Sends ESC RS and waits the given time once. On Bluetooth it then repeats
                // delay-and-read until the reply holds at least 14 bytes, for at most 101 reads:
                // num is 1 after the first read, and the loop continues while num <= 100. With 100
                // ms that totals up to 100 + 101 * 100 = 10200 ms. Wi-Fi reads once without the
                // extra delay. On an exception pv.m_RecData becomes null and RVRC is returned as
                // last set.
                int num = 0;

                this.Send("" + (char)(0x1b) + (char)(0x1e));

                await Task.Delay(milliseconds);

                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            do
                            {
                                await Task.Delay(milliseconds);
                                RVRC = await bluetoothport.Receive(out pv.m_RecData, 0x7FF);
                                if (RVRC != 0)
                                {
                                    // A failed read cancels the pending receive before returning
                                    // the port's status.
                                    bluetoothport.CancelReceive();
                                    return RVRC;
                                }

                                if (pv.m_RecData.Length >= 14)
                                {
                                    break;
                                }

                                num++;
                            }
                            while (num <= 100);
                            // After 101 reads without reaching 14 bytes, the loop also ends here,
                            // with RVRC 0 and the short reply left in pv.m_RecData.
                            bluetoothport.CancelReceive();
                            break;

                        case (int)INTERFACE.WIFI:
                            RVRC = wifiport.Receive(out pv.m_RecData, 0x7FF);
                            if (RVRC != 0)
                            {
                                return RVRC;
                            }
                            break;


                    }
                }
                catch (Exception)
                {
                    pv.m_RecData = null;
                    return RVRC;
                }

                return RVRC;
            }

            /// <summary>
            /// Copies as many bytes as both arrays hold. Example: a 5-byte reply into a 3-byte
            /// target copies the first 3, and a 2-byte reply into a 3-byte target leaves the third
            /// byte unchanged. Nothing happens when either array is null.
            /// </summary>
            private static void CopyReceived(byte[] received, byte[] target)
            {
                if ((received == null) || (target == null))
                {
                    return;
                }
                Array.Copy(received, target, Math.Min(received.Length, target.Length));
            }

            // Printer Online Check - Printer type, Version
            public async Task<int> GetPrinterInfo(byte[] sendBuf, int wLength, byte[] recvBuf)
            {
                // Sends the caller's command bytes, reads up to 0x7FF reply bytes and copies them
                // into recvBuf as far as its length allows. Send is not awaited, and no semaphore
                // is held across the send and the read. USB gives -1, and any other interface
                // value skips the read and returns 0.
                int numberOfByteBuffered;
                byte[] received;

                // Send Printer Information Acquisition Instruction
                this.Send(sendBuf, wLength);
                switch (Connectinterface)
                {
                    case (int)INTERFACE.USB:
                        RVRC = -1;
                        return (RVRC);

                    case (int)INTERFACE.BLUETOOTH:
                        // The reply is received into a local array and copied into the array the
                        // caller passed in. Only negative counts are reported
                        // as errors.
                        numberOfByteBuffered = await bluetoothport.Receive(out received, 0x7FF);
                        if (numberOfByteBuffered < 0)
                        {
                            return numberOfByteBuffered;
                        }
                        CopyReceived(received, recvBuf);
                        break;

                    case (int)INTERFACE.WIFI:
                        numberOfByteBuffered = wifiport.Receive(out received, 0x7FF);
                        if (numberOfByteBuffered < 0)
                        {
                            return numberOfByteBuffered;
                        }
                        CopyReceived(received, recvBuf);
                        break;

                }

                return 0;
            }

            // Printer Online Check - set Printer type
            public async Task<int> SetPrinterInfo(byte[] sendBuf, int wLength)
            {
                // Has the same send-then-read shape as GetPrinterInfo, but reads at most 0x20
                // bytes and discards them. Only a negative count is returned as an error.
                // Bluetooth cancels its pending receive on both the error path and the success
                // path.
                int numberOfByteBuffered;
                byte[] recvBuf;

                // Send Printer Information Acquisition Instruction
                this.Send(sendBuf, wLength);
                switch (Connectinterface)
                {
                    case (int)INTERFACE.USB:
                        RVRC = -1;
                        return (RVRC);

                    case (int)INTERFACE.BLUETOOTH:
                        numberOfByteBuffered = await bluetoothport.Receive(out recvBuf, 0x20);
                        if (numberOfByteBuffered < 0)
                        {
                            bluetoothport.CancelReceive();
                            return numberOfByteBuffered;
                        }
                        bluetoothport.CancelReceive();
                        break;

                    case (int)INTERFACE.WIFI:
                        numberOfByteBuffered = wifiport.Receive(out recvBuf, 0x20);
                        if (numberOfByteBuffered < 0)
                        {
                            return numberOfByteBuffered;
                        }
                        break;
                }

                return 0;
            }

            public async Task<int> SelectTrack(int nSelectTrack)
            {
                // Sends "MSD3" after an ESC prefix, with nSelectTrack as one character code and
                // then CR, so track 1 goes out as the character with code 1, not '1'. The six-byte
                // reply received into pv.m_ACK is then copied into the first six slots of
                // pv.m_MSDLenArray. Because those slots are cleared first, a failed read returns
                // with them at zero.
                int status;

                this.Send("" + (char)(0x1b) + (char)(0x23) + (char)(0x23) + "MSD3" + (char)nSelectTrack + (char)(0x0D));

                pv.m_MSDLenArray[0] = 0x00;
                pv.m_MSDLenArray[1] = 0x00;
                pv.m_MSDLenArray[2] = 0x00;
                pv.m_MSDLenArray[3] = 0x00;
                pv.m_MSDLenArray[4] = 0x00;
                pv.m_MSDLenArray[5] = 0x00;

                switch (Connectinterface)
                {
                    case (int)INTERFACE.USB:
                        RVRC = -1;
                        return (RVRC);

                    case (int)INTERFACE.BLUETOOTH:
                        status = await bluetoothport.Receive(out pv.m_ACK, 6);
                        if (status != 0)
                        {
                            return status;
                        }
                        bluetoothport.CancelReceive();
                        break;

                    case (int)INTERFACE.WIFI:
                        status = wifiport.Receive(out pv.m_ACK, 6);
                        if (status != 0)
                        {
                            return status;
                        }
                        break;

                }

                // These six reads require pv.m_ACK to hold at least six bytes; there is no try
                // block, so a shorter array throws to the caller.
                pv.m_MSDLenArray[0] = pv.m_ACK[0];
                pv.m_MSDLenArray[1] = pv.m_ACK[1];
                pv.m_MSDLenArray[2] = pv.m_ACK[2];
                pv.m_MSDLenArray[3] = pv.m_ACK[3];
                pv.m_MSDLenArray[4] = pv.m_ACK[4];
                pv.m_MSDLenArray[5] = pv.m_ACK[5];
                return 0;
            }

            // Read Magnetic Card
            public async Task<int> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3)
            {
                // Requests a three-track card read ("MSR33" then CR), then reads a six-byte length
                // header and each non-empty track. In the header, byte 0 is the track 1 length,
                // byte 1 the track 2 length, byte 2 is skipped, and bytes 3–4 give the track 3
                // length. Example on a little-endian machine: a header of 10, 20, 0, 0x2C, 0x01
                // gives lengths 10, 20 and 0x012C = 300. A failed read returns its status, and
                // exceptions give -403.
                int status, index, trk1_len, trk2_len, trk3_len;
                byte[] received;

                ushort trk_len;

                this.Send("" + (char)(0x1b) + (char)(0x23) + (char)(0x23) + "MSR33" + (char)(0x0D));

                pv.m_MSDLenArray[0] = 0x00;
                pv.m_MSDLenArray[1] = 0x00;
                pv.m_MSDLenArray[1] = 0x00;
                pv.m_MSDLenArray[3] = 0x00;
                pv.m_MSDLenArray[4] = 0x00;
                pv.m_MSDLenArray[5] = 0x00;

                switch (Connectinterface)
                {
                    case (int)INTERFACE.USB:
                        RVRC = -1;
                        return RVRC;

                    case (int)INTERFACE.BLUETOOTH:
                        // The out argument replaces pv.m_MSDLenArray with the array the port
                        // returns, so the header bytes come from that new array rather than the
                        // cleared one.
                        status = await bluetoothport.Receive(out pv.m_MSDLenArray, 6);
                        if (status != 0)
                        {
                            return status;
                        }
                        bluetoothport.CancelReceive();
                        break;

                    case (int)INTERFACE.WIFI:
                        status = wifiport.Receive(out pv.m_MSDLenArray, 6);
                        if (status != 0)
                        {
                            return status;
                        }
                        break;
                }

                try
                {
                    index = 0;
                    trk1_len = (int)pv.m_MSDLenArray[index++];
                    trk2_len = (int)pv.m_MSDLenArray[index++];
                    index++; // pass a spare
                    // BitConverter reads two bytes starting at index 3, in the platform's byte
                    // order.
                    var tr3Byte_tmp = BitConverter.ToUInt16(pv.m_MSDLenArray, index);
                    trk_len = tr3Byte_tmp;
                    index |= 2;
                    trk3_len = trk_len;

                    // A zero length skips the read entirely and leaves the caller's array
                    // untouched; a nonzero length is read in full and copied into the caller's
                    // array.
                    if (trk1_len > 0)
                    {
                        switch (Connectinterface)
                        {
                            case (int)INTERFACE.USB:
                                RVRC = -1;
                                return (RVRC);

                            case (int)INTERFACE.BLUETOOTH:
                                // The received array is bound to a local through out and then
                                // copied into the byte array the caller passed in.
                                status = await bluetoothport.Receive(out received, trk1_len);
                                if (status != 0)
                                {
                                    return status;
                                }
                                CopyReceived(received, Track1);
                                bluetoothport.CancelReceive();
                                break;

                            case (int)INTERFACE.WIFI:
                                status = wifiport.Receive(out received, trk1_len);
                                if (status != 0)
                                {
                                    return status;
                                }
                                CopyReceived(received, Track1);
                                break;

                        }
                    }

                    if (trk2_len > 0)
                    {
                        switch (Connectinterface)
                        {
                            case (int)INTERFACE.USB:
                                RVRC = -1;
                                return (RVRC);

                            case (int)INTERFACE.BLUETOOTH:
                                status = await bluetoothport.Receive(out received, trk2_len);
                                if (status != 0)
                                {
                                    return status;
                                }
                                CopyReceived(received, Track2);
                                bluetoothport.CancelReceive();
                                break;

                            case (int)INTERFACE.WIFI:
                                status = wifiport.Receive(out received, trk2_len);
                                if (status != 0)
                                {
                                    return status;
                                }
                                CopyReceived(received, Track2);
                                break;

                        }
                    }

                    if (trk3_len > 0)
                    {
                        switch (Connectinterface)
                        {
                            case (int)INTERFACE.USB:
                                RVRC = -1;
                                return (RVRC);

                            case (int)INTERFACE.BLUETOOTH:
                                status = await bluetoothport.Receive(out received, trk3_len);
                                if (status != 0) { return status; }
                                CopyReceived(received, Track3);
                                bluetoothport.CancelReceive();
                                break;

                            case (int)INTERFACE.WIFI:
                                status = wifiport.Receive(out received, trk3_len);
                                if (status != 0)
                                {
                                    return status;
                                }
                                CopyReceived(received, Track3);
                                break;
                        }
                    }
                }
                catch (Exception)
                {
                    return -403;
                }

                return 0;
            }

            // Read Magnetic Card
            public async Task<int> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3, byte[] Track4)
            {
                // Requests a four-track read ("MSR43" then CR) and reads a nine-byte header.
                // Tracks with a nonzero length are then received one by one, each with exactly its
                // length. A failed read returns its status at once, leaving later tracks unread.
                // This overload has no try block, so exceptions reach the caller.
                int status;
                int trk1_len;
                int trk2_len;
                int trk3_len;
                int trk4_len;

                this.Send("" + (char)(0x1b) + (char)(0x23) + (char)(0x23) + "MSR43" + (char)(0x0D));

                pv.m_MSDLenArray[0] = 0x00;
                pv.m_MSDLenArray[1] = 0x00;
                pv.m_MSDLenArray[1] = 0x00;
                pv.m_MSDLenArray[3] = 0x00;
                pv.m_MSDLenArray[4] = 0x00;
                pv.m_MSDLenArray[5] = 0x00;
                pv.m_MSDLenArray[6] = 0x00;
                pv.m_MSDLenArray[7] = 0x00;
                pv.m_MSDLenArray[8] = 0x00;

                switch (Connectinterface)
                {
                    case (int)INTERFACE.USB:
                        RVRC = -1;
                        return (RVRC);

                    case (int)INTERFACE.BLUETOOTH:
                        status = await bluetoothport.Receive(out pv.m_MSDLenArray, 9);
                        if (status != 0)
                        {
                            return status;
                        }
                        bluetoothport.CancelReceive();
                        break;

                    case (int)INTERFACE.WIFI:
                        status = wifiport.Receive(out pv.m_MSDLenArray, 9);
                        if (status != 0)
                        {
                            return status;
                        }
                        break;
                }

                // Unlike the three-track header, each length here is a single byte from the first
                // four header positions, so a track can report at most 255 bytes.
                trk1_len = pv.m_MSDLenArray[0];
                trk2_len = pv.m_MSDLenArray[1];
                trk3_len = pv.m_MSDLenArray[2];
                trk4_len = pv.m_MSDLenArray[3];

                if (trk1_len > 0)
                {

                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            status = await bluetoothport.Receive(out Track1, trk1_len);
                            if (status != 0)
                            {
                                return status;
                            }
                            bluetoothport.CancelReceive();
                            break;

                        case (int)INTERFACE.WIFI:
                            status = wifiport.Receive(out Track1, trk1_len);
                            if (status != 0)
                            {
                                return status;
                            }
                            break;

                    }
                }

                if (trk2_len > 0)
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            status = await bluetoothport.Receive(out Track2, trk2_len);
                            if (status != 0)
                            {
                                return status;
                            }
                            bluetoothport.CancelReceive();
                            break;

                        case (int)INTERFACE.WIFI:
                            status = wifiport.Receive(out Track2, trk2_len);
                            if (status != 0)
                            {
                                return status;
                            }
                            break;

                    }
                }

                if (trk3_len > 0)
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            status = await bluetoothport.Receive(out Track3, trk3_len);
                            if (status != 0)
                            {
                                return status;
                            }
                            bluetoothport.CancelReceive();
                            break;

                        case (int)INTERFACE.WIFI:
                            status = wifiport.Receive(out Track3, trk3_len);
                            if (status != 0)
                            {
                                return status;
                            }
                            break;

                    }
                }

                if (trk4_len > 0)
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            status = await bluetoothport.Receive(out Track4, trk4_len);
                            if (status != 0)
                            {
                                return status;
                            }
                            bluetoothport.CancelReceive();
                            break;

                        case (int)INTERFACE.WIFI:
                            status = wifiport.Receive(out Track4, trk4_len);
                            if (status != 0)
                            {
                                return status;
                            }
                            break;

                    }
                }

                return 0;
            }

            // Cancel Magnetic Card Read
            public async Task<int> ReadCancel()
            {
                // Sends "MSI" with CR to stop a pending card read, then waits 250 ms. It returns 0
                // whether or not the send went out, since Send reports nothing back.
                this.Send("" + (char)(0x1b) + (char)(0x23) + (char)(0x23) + "MSI" + (char)(0x0D));
                await Task.Delay(250);

                return 0;
            }

            /// <summary>
            /// Reads the whole file: the array is sized from the stream's Size, and LoadAsync pulls
            /// that many bytes before ReadBytes fills it. The count is cast to uint for LoadAsync,
            /// and the DataReader is disposed when the block ends.
            /// </summary>
            static async Task<byte[]> GetBytesAsync(StorageFile file)
            {
                var stream = await file.OpenReadAsync();
                byte[] fileBytes = new byte[stream.Size];
                using (var reader = new DataReader(stream))
                {
                    await reader.LoadAsync((uint)stream.Size);
                    reader.ReadBytes(fileBytes);
                }
                return fileBytes;
            }

            /// <summary>
            /// Writes the bytes into an in-memory stream, then seeks back to 0 so SetSource reads
            /// the image from its first byte.
            /// </summary>
            static async Task<BitmapImage> ImageFromBytes(Byte[] bytes)
            {
                var stream = new InMemoryRandomAccessStream();
                await stream.WriteAsync(bytes.AsBuffer());
                stream.Seek(0);
                var image = new BitmapImage();
                image.SetSource(stream);
                return image;
            }

            private async Task PixelBufferToWriteableBitmap(WriteableBitmap wb, byte[] bgra)
            {
                // The buffer must hold exactly 4 bytes per pixel (blue, green, red, alpha).
                // Example: a 100 x 50 bitmap needs 100 * 50 * 4 = 20000 bytes; any other length
                // shows a dialog and returns with the bitmap unchanged.
                if (wb.PixelWidth * wb.PixelHeight * 4 != bgra.Length)
                {
                    Windows.UI.Popups.MessageDialog alert = new Windows.UI.Popups.MessageDialog("Image size does not match writeable bitmap size.");
                    await alert.ShowAsync();
                    return;
                }

                using (Stream stream = wb.PixelBuffer.AsStream())
                {
                    // Writes at most the stream's length; after the check above, the two lengths
                    // are equal.
                    await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
                }
            }

            private async Task<WriteableBitmap> PixelBufferToWriteableBitmap(byte[] bgra, int width, int height)
            {
                // Creates an empty bitmap of the requested size and fills it through the overload
                // above, so bgra must already be width * height * 4 bytes long.
                WriteableBitmap wb = new WriteableBitmap((int)width, (int)height);
                await PixelBufferToWriteableBitmap(wb, bgra);
                return wb;
            }

            /// <summary>
            /// Scales a bitmap by round-tripping it through JPEG. The pixels are copied as
            /// straight-alpha BGRA8, encoded into a memory stream with the transform set to the
            /// target size, and decoded into a new WriteableBitmap of width x height. JPEG carries
            /// no alpha channel and is lossy, so transparency and some detail are lost.
            /// </summary>
            private async Task<WriteableBitmap> ResizeWritableBitmap(WriteableBitmap baseWriteBitmap, uint width, uint height)
            {
                using (Windows.Storage.Streams.InMemoryRandomAccessStream stream = new Windows.Storage.Streams.InMemoryRandomAccessStream())
                {

                    SoftwareBitmap baseBitmap = SoftwareBitmap.CreateCopyFromBuffer(
                                baseWriteBitmap.PixelBuffer,
                                BitmapPixelFormat.Bgra8,
                                baseWriteBitmap.PixelWidth,
                                baseWriteBitmap.PixelHeight,
                                BitmapAlphaMode.Straight);

                    // Encoder and save the picture
                    Guid bitmapEncoderGuid = BitmapEncoder.JpegEncoderId;

                    BitmapEncoder encoder = await BitmapEncoder.CreateAsync(bitmapEncoderGuid, stream);
                    encoder.SetSoftwareBitmap(
                            SoftwareBitmap.Convert(
                                baseBitmap,
                                BitmapPixelFormat.Bgra8,
                                BitmapAlphaMode.Straight));
                    // Set the target size of the thumbnail
                    encoder.BitmapTransform.ScaledWidth = width;
                    encoder.BitmapTransform.ScaledHeight = height;
                    encoder.IsThumbnailGenerated = true;

                    // Use action to set the correct parameters
                    AsyncActionCompletedHandler flushAction = async (act, stat) =>
                    {
                        if (stat == AsyncStatus.Error)
                        {
                            // Get thumbnail with default size
                            encoder.IsThumbnailGenerated = true;
                        }
                        else if (stat != AsyncStatus.Completed)
                        {
                            encoder.IsThumbnailGenerated = false;
                        }
                        if (encoder.IsThumbnailGenerated == false)
                        {
                            // Forced zoom(lower quality)
                            encoder.BitmapTransform.ScaledWidth = width;
                            encoder.BitmapTransform.ScaledHeight = height;
                            await encoder.FlushAsync();
                        }
                    };
                    // This flush writes the scaled JPEG into the stream; the stream is then
                    // rewound so SetSource decodes from its first byte.
                    await encoder.FlushAsync();

                    //Access the stream and create a WriteableBitmap
                    WriteableBitmap wbmp = new WriteableBitmap((int)width, (int)height);

                    await stream.FlushAsync();
                    stream.Seek(0);
                    wbmp.SetSource(stream);

                    return wbmp;
                }

            }

            /// <summary>
            /// Stores the dither choice while holding mobileSemaphore; any int is accepted and the
            /// method returns 0.
            /// </summary>
            public async Task<int> SetDithering(int iDither)
            {
                await mobileSemaphore.WaitAsync();
                try
                {
                    ditherType = iDither;
                }
                catch (Exception)
                {
                    return -302;
                }
                finally
                {
                    mobileSemaphore.Release();
                }
                return 0;
            }

            /// <summary>
            /// Streams a bitmap file from the app's local folder. Alignment commands go out first
            /// through DownloadBitmapPrint; then the file is decoded to raw BGRA8 pixels at its own
            /// size. Next come a five-byte GS W width command ending in the brightness byte, a
            /// download header, a newline and the pixel bytes. GetFileAsync and decoding run before
            /// the try, so a missing or unreadable file throws out to PrintBitmapFile, which
            /// reports -302. Failures inside the try give -303.
            /// </summary>
            private async Task<int> PrintBitmapFileOptions(string BitmapFileName, int Alignment, int widthSize, int brightness)
            {
                // This local hides the class member RVRC, so the USB -1 returns here leave the
                // shared value untouched.
                int RVRC;
                DownloadBitmapPrint(Alignment);

                byte[] sendBuf;
                int numberOfByteBuffered, wWidth, wHeight;

                Windows.Storage.StorageFolder localFolder = Windows.Storage.ApplicationData.Current.LocalFolder;

                // open the file in the local folder.
                Windows.Storage.StorageFile getfile = await localFolder.GetFileAsync(BitmapFileName);

                Windows.Storage.Streams.IRandomAccessStream lfileStream = await getfile.OpenAsync(Windows.Storage.FileAccessMode.Read);

                BitmapDecoder decoder = await BitmapDecoder.CreateAsync(lfileStream);

                wWidth = (int)decoder.PixelWidth;
                wHeight = (int)decoder.PixelHeight;

                PixelDataProvider pixelDataProvider =
                                    await decoder.GetPixelDataAsync(
                                        BitmapPixelFormat.Bgra8,
                                        BitmapAlphaMode.Straight,
                                        new BitmapTransform() { ScaledWidth = (uint)wWidth, ScaledHeight = (uint)wHeight },
                                        ExifOrientationMode.RespectExifOrientation,
                                        ColorManagementMode.DoNotColorManage);
                // DetachPixelData hands over the decoded buffer at 4 bytes per pixel, so a 384 x
                // 200 image gives 307200 bytes; these bytes are sent unchanged at the end.
                byte[] buf = pixelDataProvider.DetachPixelData();

                try
                {
                    int width = 0;

                    width = RecLineWidth;
                    int mod;
                    // A positive widthSize replaces the line width. The RecLineWidth setter stores
                    // it and may send its own GS W; this code then rounds up to a multiple of 8
                    // and sends the five-byte form. Example: widthSize 500 becomes 504, sent as
                    // 248 and 1 and followed by the brightness byte.
                    if (widthSize > 0)
                    {
                        RecLineWidth = widthSize;
                        width = widthSize;
                        mod = width % 8;
                        if (mod > 0)
                        {
                            width = width + (8 - mod);
                        }

                        sendBuf = new byte[5];
                        sendBuf[0] = 0x1D; // GS
                        sendBuf[1] = 0x57; // W
                        sendBuf[2] = (byte)(width % 256);
                        sendBuf[3] = (byte)(width / 256);
                        sendBuf[4] = (byte)brightness;
                        switch (Connectinterface)
                        {
                            case (int)INTERFACE.USB:
                                RVRC = -1;
                                return (RVRC);

                            case (int)INTERFACE.BLUETOOTH:
                                // On Bluetooth the bytes go through Send, with its connection
                                // check and semaphore, while Wi-Fi writes to the port directly.
                                Send(sendBuf, sendBuf.Length);
                                break;

                            case (int)INTERFACE.WIFI:
                                wifiport.Send(sendBuf, sendBuf.Length);
                                break;
                        }
                    }
                    else
                    {
                        // With a widthSize of 0 or less, the current RecLineWidth is rounded the
                        // same way; 384, 576 and 832 are already multiples of 8 and pass through
                        // unchanged.
                        sendBuf = new byte[5];
                        sendBuf[0] = 0x1D; // GS
                        sendBuf[1] = 0x57; // W
                        mod = width % 8;
                        if (mod > 0)
                        {
                            width = width + (8 - mod);
                        }
                        sendBuf[2] = (byte)(width % 256);
                        sendBuf[3] = (byte)(width / 256);
                        sendBuf[4] = (byte)brightness;
                        switch (Connectinterface)
                        {
                            case (int)INTERFACE.USB:
                                RVRC = -1;
                                return (RVRC);

                            case (int)INTERFACE.BLUETOOTH:
                                Send(sendBuf, sendBuf.Length);
                                break;

                            case (int)INTERFACE.WIFI:
                                wifiport.Send(sendBuf, sendBuf.Length);
                                break;
                        }
                    }
                    numberOfByteBuffered = 0;

                    // Data type 0 sends ESC and two command bytes, then the width in bytes (pixels
                    // / 8, rounded down) and the height in rows, each as low byte then high byte.
                    // Example: a 384 x 200 image gives 48, 0, 200, 0.
                    if (this.nSelectBMPDataType == 0)
                    {
                        // download bit image
                        sendBuf = new byte[7];
                        sendBuf[numberOfByteBuffered++] = 0x1B; // (char)ASCIIControlCode.ESC;
                        sendBuf[numberOfByteBuffered++] = 0x4C;
                        sendBuf[numberOfByteBuffered++] = 0x50;
                        sendBuf[numberOfByteBuffered++] = (byte)((wWidth / 8) % 256);
                        sendBuf[numberOfByteBuffered++] = (byte)((wWidth / 8) / 256);
                        sendBuf[numberOfByteBuffered++] = (byte)((wHeight) % 256);
                        sendBuf[numberOfByteBuffered++] = (byte)((wHeight) / 256);

                        switch (Connectinterface)
                        {
                            case (int)INTERFACE.USB:
                                RVRC = -1;
                                return (RVRC);

                            case (int)INTERFACE.BLUETOOTH:
                                Send(sendBuf, sendBuf.Length);
                                break;

                            case (int)INTERFACE.WIFI:
                                wifiport.Send(sendBuf, sendBuf.Length);
                                break;
                        }
                    }
                    else
                    {
                        // Not use
                        switch (Connectinterface)
                        {
                            case (int)INTERFACE.USB:
                                RVRC = -1;
                                return (RVRC);

                            case (int)INTERFACE.BLUETOOTH:
                                // For any other data type these four bytes are written through sw
                                // instead of Send.
                                sw.write((char)ASCIIControlCode.ESC);
                                sw.write((char)0x1c);
                                sw.write((char)0x71);
                                sw.write((char)0x41);
                                break;

                            case (int)INTERFACE.WIFI:
                                sw.write((char)ASCIIControlCode.ESC);
                                sw.write((char)0x1c);
                                sw.write((char)0x71);
                                sw.write((char)0x41);
                                break;
                        }
                    }

                    // The newline goes first and the whole pixel buffer follows as one byte-array
                    // send; neither call is awaited.
                    Send("\n");
                    Send(buf, buf.Length);
                }
                catch (Exception)
                {
                    return -303; // Argument Error
                }

                return 0;
            }

            // Print Image File
            public async Task<int> PrintBitmapFile(string BitmapFileName, int Alignment, int widthSize, int brightness)
            {
                // Validates the request before taking mobileSemaphore: -100 when not connected,
                // and -303 for a null name, an Alignment outside 0–2 or a brightness outside 0–12.
                // It then holds the semaphore for the whole print and returns the helper's code,
                // or -302 if anything throws, including a missing file.
                int RVRC;
                bool semaphoreTaken = false;
                try
                {
                    if (this.IsConnected() == 0)
                    {
                        return -100;
                    }

                    if (BitmapFileName == null)
                    {
                        return -303;
                    }

                    if ((Alignment < 0) || (Alignment > 2))
                    {
                        return -303; // Argument Error
                    }

                    if ((brightness < 0) || (brightness > 12))
                    {
                        return -303; // Argument Error
                    }

                    // The semaphore is held for the whole print, and the finally block releases
                    // it. On the earlier -100/-303 returns the finally block also runs, but
                    // releases nothing because WaitAsync was never reached.
                    await mobileSemaphore.WaitAsync();
                    semaphoreTaken = true;

                    RVRC = await PrintBitmapFileOptions(BitmapFileName, Alignment, widthSize, brightness);
                    if (RVRC != 0)
                    {
                        return RVRC;
                    }

                    RVRC = 0;
                }
                catch (Exception)
                {
                    RVRC = -302;
                }
                finally
                {
                    if (semaphoreTaken)
                    {
                        mobileSemaphore.Release();
                    }
                }

                return RVRC;
            }

            // Printing of the stored logo
            public async Task<int> PrintBitmap(string BitmapFileName, int Alignment, int PrintMode, int StorageType)
            {
                // Prints a logo already stored in the printer. It sets alignment and print mode,
                // sends a twelve-byte request, and expects a reply whose first byte is ACK and
                // second is ENUM_RESPONSE.FX_LOGO. Alignment 1 or 2 selects that alignment,
                // anything else 0; PrintMode 1 to 3 selects that mode, anything else 0. A failed
                // read sends CAN and returns the negative count, a wrong reply sends CAN and
                // returns -408, and an exception gives -405.
                int RVRC;
                if (this.IsConnected() == 0)
                {
                    return -100;
                }

                if (Alignment != 0)
                {
                    switch (Alignment)
                    {
                        case 1:
                            Send("\u001Ba1");
                            break;

                        case 2:
                            Send("\u001Ba2");
                            break;

                        default:
                            Send("\u001Ba0");
                            break;
                    }
                }
                else
                {
                    // default
                    Send("\u001Ba0");
                }

                if (PrintMode != 0)
                {
                    switch (PrintMode)
                    {
                        case 0:
                            Send("\u001D/0");
                            break;

                        case 1:
                            Send("\u001D/1");
                            break;

                        case 2:
                            Send("\u001D/2");
                            break;

                        case 3:
                            Send("\u001D/3");
                            break;

                        default:
                            Send("\u001D/0");
                            break;
                    }
                }
                else
                {
                    // default
                    Send("\u001D/0");
                }

                // The current connection value is passed to GetPacketResponse, and its result is
                // stored in packetResponse before the request goes out.
                packetResponse = GetPacketResponse(this.IsConnected());

                int numberOfByteBuffered;
                byte[] sendBuf;
                byte[] recvBuf = null;

                // Eleven bytes are set and sendBuf[11] keeps its default 0; all twelve are sent
                // because the length passed is sendBuf.Length.
                sendBuf = new byte[12];
                sendBuf[0] = 0x1B; // (char) ASCIIControlCode.ESC
                sendBuf[1] = 0x28;
                sendBuf[2] = 0x4C;
                sendBuf[3] = 0x06;
                sendBuf[4] = 0x00;
                sendBuf[5] = 0x70;
                sendBuf[6] = 0x30;
                sendBuf[7] = 0x43;
                sendBuf[8] = 0x00;
                sendBuf[9] = 0x06;
                sendBuf[10] = 0x00;

                try
                {
                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            Send(sendBuf, sendBuf.Length);
                            break;

                        case (int)INTERFACE.WIFI:
                            wifiport.Send(sendBuf, sendBuf.Length);
                            break;
                    }

                    switch (Connectinterface)
                    {
                        case (int)INTERFACE.USB:
                            RVRC = -1;
                            return (RVRC);

                        case (int)INTERFACE.BLUETOOTH:
                            // Reads at most 20 bytes. A negative count means the read failed, so
                            // CAN is sent to abort before that count is returned.
                            numberOfByteBuffered = await bluetoothport.Receive(out recvBuf, 20);
                            if (numberOfByteBuffered < 0)
                            {
                                try
                                {
                                    byte[] cancelBuf = new byte[1];
                                    cancelBuf[0] = (byte)ASCIIControlCode.CAN;
                                    Send(cancelBuf, cancelBuf.Length);
                                }
                                catch (Exception)
                                {
                                    bluetoothport.CancelReceive();
                                    return -402;
                                }
                                return numberOfByteBuffered;
                            }
                            bluetoothport.CancelReceive();
                            break;

                        case (int)INTERFACE.WIFI:
                            numberOfByteBuffered = wifiport.Receive(out recvBuf, 20);
                            if (numberOfByteBuffered < 0)
                            {
                                try
                                {
                                    byte[] cancelBuf = new byte[1];
                                    cancelBuf[0] = (byte)ASCIIControlCode.CAN;
                                    Send(cancelBuf, cancelBuf.Length);
                                }
                                catch (Exception)
                                {
                                    return -404;
                                }
                                return numberOfByteBuffered;
                            }
                            break;
                    }

                    // A reply that is null or shorter than two bytes throws on this check and ends
                    // in the outer catch with -405.
                    if ((recvBuf[0] != (byte)ASCIIControlCode.ACK) || (recvBuf[1] != (byte)ENUM_RESPONSE.FX_LOGO))
                    {
                        try
                        {
                            byte[] cancelBuf = new byte[1];
                            cancelBuf[0] = (byte)ASCIIControlCode.CAN;

                            Send(cancelBuf, cancelBuf.Length);
                        }
                        catch (Exception)
                        {
                            return -407;
                        }
                        return -408;
                    }
                }
                catch (Exception)
                {
                    return -405;
                }
                return 0;
            }


            /// <summary>
            /// Sends ESC a for Alignment 0, 1 or 2 (other values send no alignment), then GS / 0,
            /// then ESC a 0 so that later output returns to alignment 0. It returns 0 whatever
            /// happens, because none of the sends is awaited or checked.
            /// </summary>
            public int DownloadBitmapPrint(int Alignment)
            {
                switch (Alignment)
                {
                    case 0:
                        Send("\u001Ba0");
                        break;

                    case 1:
                        Send("\u001Ba1");
                        break;

                    case 2:
                        Send("\u001Ba2");
                        break;
                }
                Send("\u001D/0");
                Send("\u001Ba0");
                return 0;
            }

            /// <summary>
            /// Same as DownloadBitmapPrint(Alignment), except that Magnification 1 to 3 selects GS
            /// / 1 to 3, while 0 and any other value send GS / 0.
            /// </summary>
            public int DownloadBitmapPrint(int Alignment, int Magnification)
            {
                switch (Alignment)
                {
                    case 0:
                        Send("\u001Ba0");
                        break;

                    case 1:
                        Send("\u001Ba1");
                        break;

                    case 2:
                        Send("\u001Ba2");
                        break;
                }

                switch (Magnification)
                {
                    case 0:
                        Send("\u001D/0");
                        break;

                    case 1:
                        Send("\u001D/1");
                        break;

                    case 2:
                        Send("\u001D/2");
                        break;

                    case 3:
                        Send("\u001D/3");
                        break;

                    default:
                        Send("\u001D/0");
                        break;
                }
                Send("\u001Ba0");
                return 0;
            }
        }
    }
}
