/*
 * Drives an ESC/POS receipt printer through the nested ESCPOSPrinter class, over either a
 * BluetoothPort or a WiFiPort. ConnectPrinter works out the transport from the address text and
 * stores it in the static Connectinterface. Nearly every other member switches on that value to
 * forward to the matching port, so ConnectPrinter has to run first. Several operations hold
 * mobileSemaphore around their port traffic. SelectTrack sends a track-selection command and
 * parses the reply into a buffer. PrintBitmapFileOptions scales a local image, thresholds it to
 * black and white, packs it into a GS v 0 raster, saves a .bin copy and sends it.
 */
using System;
using System.Threading.Tasks;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Core;
using Windows.UI.Core;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Navigation;
using Windows.Storage.Streams;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Graphics.Display;
using Windows.Graphics.Imaging;


namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        BluetoothPort bluetoothport;
        WiFiPort wifiport;
        bool btsearch;
        /// <summary>
        /// Static, so one choice of transport is shared by every MobilePrinter and ESCPOSPrinter
        /// instance. ConnectPrinter writes it and the dispatching switches read it. While it
        /// matches neither CPL_PORT_BT nor CPL_PORT_WIFI, those switches fall to their default
        /// branches: they send nothing and report 0 or a fixed value.
        /// </summary>
        static int Connectinterface;

        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Holds the state this instance reports and uses: m_RecLineChars, m_RecLineWidth and
            /// m_PrinterStatus, plus the MFStatus and escData parser state that SelectTrack keeps
            /// between bytes.
            /// </summary>
            POSSetting pv;

            /// <summary>
            /// Starts at 32 characters per line on 384 dots, the same pairing the RecLineChars
            /// setter produces for 32, with status 0. MyCodePage keeps its iso-8859-1 initializer.
            /// </summary>
            public ESCPOSPrinter()
            {
                pv = new POSSetting();
                pv.m_RecLineChars = 32;
                pv.m_PrinterStatus = 0;
                pv.m_RecLineWidth = 384;
                // 印字モード
                CurrentPageMode = false;
                DoubleHeight = false;
            }
            /// <summary>
            /// Same defaults, but replaces MyCodePage. Field initializers run before this body, so
            /// the argument wins over iso-8859-1. The value reaches a port only when ConnectPrinter
            /// connects successfully.
            /// </summary>
            public ESCPOSPrinter(string codePage)
            {
                pv = new POSSetting();
                pv.m_RecLineChars = 32;
                pv.m_PrinterStatus = 0;
                pv.m_RecLineWidth = 384;
                // 印字モード
                CurrentPageMode = false;
                DoubleHeight = false;
                MyCodePage = codePage;
            }


            /// <summary>
            /// The code page handed to the port after each successful connect. The CodePage
            /// property setter writes to the port, not to this field, so ConnectPrinter puts this
            /// value back on every reconnect.
            /// </summary>
            internal string MyCodePage = "iso-8859-1";
            string pubstring;
            string sendstring;

            /// <summary>
            /// When true, SelectTrack returns CS_PROCESSING without sending anything, and
            /// PrintResults leaves the stored status untouched.
            /// </summary>
            bool CurrentPageMode;
            bool DoubleHeight;
            /// <summary>
            /// Static, so every ESCPOSPrinter shares one Bluetooth port object and its device list.
            /// wifiport, by contrast, is an instance field filled from WiFiPort.getInstance()
            /// during ConnectPrinter.
            /// </summary>
            static BluetoothPort bluetoothport;
            WiFiPort wifiport;
            /// <summary>
            /// Gates all Bluetooth use here: IsConnected, IsConnected(int), SetPrinter and
            /// ConnectPrinter touch the Bluetooth port only while this is true.
            /// </summary>
            bool btsearch;
            bool bOpened;

            /// <summary>
            /// The last StorageFile that PrintBitmapFileOptions read or wrote in the app's local
            /// folder.
            /// </summary>
            StorageFile MyBitmapFile;
            StorageFolder MyinstalledLocation;

            /// <summary>
            /// Forwards to SearchBT. A Bluetooth connection depends on a search having run, because
            /// ConnectPrinter matches addresses only against bluetoothport's device list and only
            /// while btsearch is true.
            /// </summary>
            public async Task<int> SearchBluetooth()
            {
                return await SearchBT();
            }

            /// <summary>
            /// Before any port object exists, the property read throws NullReferenceException,
            /// which is turned into false. Callers can therefore poll this before and during a
            /// search without checking for null first.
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
            /// index is one-based, so 1 reads the first entry of BluetoothDeviceList, and it must
            /// stay within 1 to the list length. Only a null port or a null list is mapped to a
            /// null result.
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
            /// Uses the same one-based lookup as GetBluetoothName. The address string returned is
            /// exactly what ConnectPrinter compares against its argument, so a caller can pass it
            /// straight back to connect to that device.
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
            /// Reports the link state of the current transport. For Bluetooth this is the port's
            /// own answer, and only after a search. For Wi-Fi it is the WiFiPort's iConnecting
            /// value, and otherwise 0. Any exception, such as a port that was never created, also
            /// yields 0, so 0 covers both not connected and unable to ask.
            /// </summary>
            public int IsConnected()
            {
                int ret;
                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            if (btsearch)
                                ret = bluetoothport.IsConnected();
                            else
                                ret = 0;
                            break;
                        case Settings.CPL_PORT_WIFI:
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
            /// Forwards the character-set number to whichever port Connectinterface selects and
            /// always returns 0. With no transport chosen, nothing is sent.
            /// </summary>
            public int setCharacterSet(int iCharSet)
            {
                mobileSemaphore.WaitAsync();

                switch (Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                        bluetoothport.setCharacterSet(iCharSet);
                        break;
                    case Settings.CPL_PORT_WIFI:
                        wifiport.setCharacterSet(iCharSet);
                        break;
                    default:
                        break;
                }

                mobileSemaphore.Release();

                return 0;
            }

            public string CodePage
            {
                // With no transport chosen, the getter reports iso-8859-1. If the selected port
                // object is null, the catch returns the fixed placeholder text instead of
                // throwing, so callers always get a string.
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
                                return "iso-8859-1";
                        }
                    }
                    catch (Exception)
                    {
                        return "?????";
                    }
                }
                // Writes only to the current port and swallows every error, so a value set before
                // a connection is dropped. It does not touch MyCodePage, which means
                // ConnectPrinter overwrites whatever is set here on the next connect.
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
                            default:
                                break;
                        }
                    }
                    catch (Exception)
                    {
                    }

                }
            }

            public long RecLineChars
            {
                // Both branches read the same field, so the getter always returns
                // pv.m_RecLineChars.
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
                // Stores the character count and derives the dot width from it. 32 and 42 map to
                // 384 dots, 48 and 64 to 576, and 68 and 92 to 832. Any other count, such as 40,
                // maps to 576. Only pv changes: m_RecLineWidth is written directly rather than
                // through the RecLineWidth property, so no width command goes to the printer.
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
                    }
                    finally
                    {
                        mobileSemaphore.Release();
                    }
                }
            }
            public long RecLineWidth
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
                // Stores the width as given. Only for widths other than 384, 576 and 832 does it
                // also send a print-area width command. That command's width is rounded up to a
                // multiple of 8 dots, while pv keeps the unrounded value.
                set
                {
                    mobileSemaphore.Wait();
                    try
                    {
                        long digit = value;
                        pv.m_RecLineWidth = value;
                        if (value != 384 && value != 576 && value != 832)
                        {
                            long digit2;
                            // Rounds up to the next multiple of 8. For 500 the remainder is 4, so
                            // 4 is added and 504 is sent. A width of 512 has no remainder and is
                            // sent unchanged.
                            if (digit % 8 > 0)
                            {
                                digit2 = digit % 8;
                                digit += 8 - digit2;
                            }
                            // GS W followed by the width as low byte, then high byte. 504 becomes
                            // 248 and 1, since 1 * 256 + 248 = 504.
                            byte[] tdata = new byte[4];
                            tdata[0] = 29;
                            tdata[1] = 87;
                            tdata[2] = (byte)(digit % 256);
                            tdata[3] = (byte)(digit / 0x100);

                            // Only the current transport receives the command. With none chosen,
                            // the width is stored in pv but never sent.
                            switch (Connectinterface)
                            {
                                case Settings.CPL_PORT_BT:
                                    bluetoothport.Send(tdata, 4);
                                    break;
                                case Settings.CPL_PORT_WIFI:
                                    wifiport.Send(tdata, 4);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        mobileSemaphore.Release();
                    }
                }
            }
            /// <summary>
            /// Asks for a status byte by sending CheckASB. Only on a serial Bluetooth link does it
            /// read one byte back; on any other link ASBFrameData stays 0 and the method returns 0.
            /// ReadByte results 0 and 2 return 0 at once, while 1 and any other value go on to
            /// decode the byte.
            /// </summary>
            async private Task<int> ASB()
            {
                byte ASBFrameData = 0;
                byte REMOVAL;
                byte PAPER_NEAR_END;
                byte COVER_OPEN;

                Send(CheckASB, CheckASB.Length);
                if (Connectinterface == Settings.CPL_PORT_BT && bluetoothport.IsSerial())
                {
                    switch (bluetoothport.ReadByte(out ASBFrameData))
                    {
                        case 0:
                            return 0;
                        case 1:
                            break;
                        case 2:
                            return 0;
                    }
                }

                // Bits 0x04 and 0x08 both map to 0x80, and bit 0x20 stays 0x20. A frame of 0x2C
                // therefore gives 0x80 | 0x80 | 0x20 = 0xA0. A result containing 0x80 does not say
                // which of the first two bits was set.
                if ((ASBFrameData & 0x04) == 0)
                    REMOVAL = 0x0;
                else
                    REMOVAL = 0x80;
                if ((ASBFrameData & 0x08) == 0)
                    PAPER_NEAR_END = 0x0;
                else
                    PAPER_NEAR_END = 0x80;
                if ((ASBFrameData & 0x20) == 0)
                    COVER_OPEN = 0x0;
                else
                    COVER_OPEN = 0x20;

                return REMOVAL | PAPER_NEAR_END | COVER_OPEN;
            }
            /// <summary>
            /// Draws eight random bytes and maps each to d % 100 + 1, a value from 1 to 100, then
            /// returns the first one above 1. The result therefore lies between 2 and 100. Byte 99
            /// maps to 100, while bytes 0, 100 and 200 map to 1 and are skipped. If all eight map
            /// to 1, a fresh set is drawn; the loop ends only through the break.
            /// </summary>
            byte RandomByte()
            {
                byte digit = 0;
                int cnt;
                bool exit;
                byte[] d = new byte[8];

                Random r = new Random();
                exit = false;

                while (digit < 1000)
                {
                    r.NextBytes((d));
                    for (cnt = 0; cnt < 8; ++cnt)
                    {
                        digit = (byte)(d[cnt] % 100 + 1);
                        if (digit > 1 && digit <= 100)
                        {
                            exit = true;
                            break;
                        }
                    }
                    if (exit == true)
                        break;
                }

                return digit;
            }

            /// <summary>
            /// Uses the same mapping as RandomByte but scans the eight bytes from the last to the
            /// first. For the same draw it can therefore pick a different value, and the range is
            /// still 2 to 100.
            /// </summary>
            byte RandomReverseByte()
            {
                byte digit = 0;
                int cnt;
                bool exit;
                byte[] d = new byte[8];

                Random r = new Random();
                exit = false;

                while (digit < 1000)
                {
                    r.NextBytes((d));
                    for (cnt = 7; cnt >= 0; --cnt)
                    {
                        digit = (byte)(d[cnt] % 100 + 1);
                        if (digit > 1 && digit <= 100)
                        {
                            exit = true;
                            break;
                        }
                    }
                    if (exit == true)
                        break;
                }

                return digit;
            }


            /// <summary>
            /// Holds mobileSemaphore for the whole connect. It picks the transport from the address
            /// text, opens it, and then applies MyCodePage and the line width. Returns 0 on
            /// success, and also when no search has run or no listed device has the address.
            /// Returns 2 when the Wi-Fi connect fails and 3 when a Bluetooth connect fails; a
            /// failed port is disconnected before returning.
            /// </summary>
            public async Task<int> ConnectPrinter(string name)
            {
                string datasend;
                string portname;
                string port;
                int i;
                string[] tmp;
                int ret = 0;

                await mobileSemaphore.WaitAsync();

                portname = name;
                // A colon after the first character means a network address. "TCPIP:host:9100" and
                // "host:9100" both give the host "host" and port 9100. A Bluetooth address
                // ("00:11:22:33:44:55", six parts) is matched against the search below.
                if (portname.IndexOf(":") > 0 && portname.Split(':').Length <= 3)
                {
                    // Set before connecting, so even a failed connect leaves later calls routed to
                    // Wi-Fi.
                    Connectinterface = Settings.CPL_PORT_WIFI;

                    // A TCPIP: prefix is stripped only at position 0; Substring(6) skips exactly
                    // its six characters.
                    if (portname.IndexOf("TCPIP:") == 0)
                    {
                        datasend = portname.Substring(6);
                    }
                    else
                    {
                        datasend = portname;
                    }
                    // tmp[0] is the host and tmp[1] the port text. A non-numeric port leaves i at
                    // 0 after TryParse, and any third part is ignored.
                    tmp = datasend.Split(':');
                    port = tmp[0];
                    int.TryParse(tmp[1], out i);


                    // The port object comes from getInstance, and ConnectWiFi returning 0 counts
                    // as success.
                    wifiport = WiFiPort.getInstance();
                    if (await wifiport.ConnectWiFi(port, i) == 0)
                    {
                        wifiport.CodePage = MyCodePage;
                        // Assigning through the property re-derives m_RecLineWidth from the
                        // current character count; for example, 48 characters give 576 dots.
                        RecLineChars = pv.m_RecLineChars;
                    }
                    else
                    {
                        wifiport.DisconnectWiFi();
                        ret = 2;
                    }
                }
                else
                {
                    // Set before the search check, so Bluetooth becomes the routing target even
                    // when nothing ends up connected.
                    Connectinterface = Settings.CPL_PORT_BT;
                    if ((bluetoothport != null) && (bluetoothport.BluetoothDeviceList != null) && btsearch == true)
                    {
                        // Entries are compared with the address by exact, case-sensitive string
                        // equality. The loop does not stop at a match, so each matching entry is
                        // selected and connected in turn. SetPrinter and ConnectBluetooth both
                        // take the one-based position i + 1.
                        for (i = 0; i < bluetoothport.BluetoothDeviceList.Length; i++)
                        {
                            if (bluetoothport.BluetoothDeviceList[i].BluetoothMacAddress == portname)
                            {
                                bluetoothport.SetPrinter(i + 1);
                                if (await bluetoothport.ConnectBluetooth((ulong)(i + 1)) == 0)
                                {
                                    bluetoothport.CodePage = MyCodePage;
                                    RecLineChars = pv.m_RecLineChars;
                                }
                                else
                                {
                                    bluetoothport.DisconnectBluetooth();
                                    ret = 3;
                                }
                            }
                        }
                    }
                }

                mobileSemaphore.Release();
                return ret;
            }
            /// <summary>
            /// The Bluetooth case passes the one-based device index to the port. The Wi-Fi case
            /// ignores the index and reports iConnecting. Any exception gives 0.
            /// </summary>
            public int IsConnected(int index)
            {
                int ret;
                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            if (btsearch)
                                ret = bluetoothport.IsConnected(index);
                            else
                                ret = 0;
                            break;
                        case Settings.CPL_PORT_WIFI:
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
            /// On Bluetooth, after a search, selects the device at the one-based index and returns
            /// the port's answer. On Wi-Fi nothing is selected and the connection state is returned
            /// instead. Failures return 0.
            /// </summary>
            public int SetPrinter(int index)
            {
                int ret;
                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            if (btsearch)
                                ret = bluetoothport.SetPrinter(index);
                            else
                                ret = 0;
                            break;
                        case Settings.CPL_PORT_WIFI:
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
            /// Returns the value PrintResults last stored, or the 0 set by the constructor.
            /// </summary>
            public long status()
            {
                return pv.m_PrinterStatus;
            }

            /// <summary>
            /// Reads the sensor only in line mode and stores the result for status(). The returned
            /// value is always 0, so callers read status() afterwards to learn the outcome.
            /// </summary>
            async public Task<long> PrintResults()
            {
                if (CurrentPageMode == false)
                {
                    pv.m_PrinterStatus = await BlackMarkSensor();
                }
                return 0;
            }

            /// <summary>
            /// Same as PrintResults(), except that milliseconds is passed on to BlackMarkSensor.
            /// </summary>
            async public Task<long> PrintResults(long milliseconds)
            {
                if (CurrentPageMode == false)
                {
                    pv.m_PrinterStatus = await BlackMarkSensor(milliseconds);
                }

                return 0;
            }


            /// <summary>
            /// Under mobileSemaphore, sends a track-selection command and parses the printer's
            /// reply. Selectors in the first branch read a framed status record, then the track
            /// bytes, into trackbuf. All other selectors go through a byte-sequence parser that
            /// stores bytes through sendD20. The result is CS_SLIP_READ_SUCCESS or
            /// CS_SLIP_READ_CANCEL depending on the stored length, CS_SLIP_READ_FAILED,
            /// CS_SL_PARAMERR for an unknown selector or a send failure, CS_PROCESSING in page
            /// mode, or a negative code.
            /// </summary>
            async public Task<long> SelectTrack(long nSelectTrack)
            {
                int ret = 0;

                byte[] sData = new byte[100];
                byte[] sCheckMsr = new byte[10];
                // Sized to hold the four track maxima together plus 15 spare bytes. The copy loop
                // below stops and sets quit when the buffer is full.
                byte[] trackbuf = new byte[Settings.MAX_TRACKDATA_CHAR_1 + Settings.MAX_TRACKDATA_CHAR_2 + Settings.MAX_TRACKDATA_CHAR_3 + Settings.MAX_TRACKDATA_CHAR_4 + 15];
                byte[] oneByte = new byte[1];
                // Keeps up to ten of the bytes that follow the track data before EOT. ovflcount
                // keeps counting past ten.
                byte[] ovfl = new byte[10];
                bool quit = false;
                bool busy = false;
                int len_sCheckMsr = 0;
                int currentposition = 0;
                int len;
                int connectiontype;
                int stringposition;
                int queuelen;
                int trackbufpos;
                int trackbufmax;
                int start;
                int chpos;
                byte calc1;
                byte calc2;
                int tracklength6;
                int tracklength7;
                int tracklength8;
                int tracklength9;
                long track6length;
                long track7length;
                long track8length;
                long track9length;
                int count;
                int ch;
                int ovflcount;


                await mobileSemaphore.WaitAsync();

                // Page mode refuses the read. The semaphore is released on this and every other
                // early return, as well as at the end.
                if (CurrentPageMode == true)
                {
                    mobileSemaphore.Release();
                    return Settings.CS_PROCESSING;
                }

                // A snapshot of the transport, so the whole exchange uses one port even if
                // Connectinterface changes while it runs.
                connectiontype = Connectinterface;

                // Selectors above CPTR_MSR_SELT23456 take this branch, except SELT6, SELT7,
                // BINARY123456 and BINARY6. Every other selector, including those four, takes the
                // second branch further down.
                if ((((nSelectTrack > Settings.CPTR_MSR_SELT23456) && (nSelectTrack != Settings.CPTR_MSR_SELT6)) && (nSelectTrack != Settings.CPTR_MSR_SELT7))
                    && ((nSelectTrack != Settings.CPTR_MSR_SELT_BINARY123456) && (nSelectTrack != Settings.CPTR_MSR_SELT_BINARY6)))
                {
                    tracklength6 = 0;
                    tracklength7 = 0;
                    tracklength8 = 0;
                    tracklength9 = 0;
                    // Each known selector clears the part of trackbuf its track can use and sets a
                    // 5-byte status record. An unknown selector releases the semaphore and returns
                    // CS_SL_PARAMERR.
                    switch (nSelectTrack)
                    {
                        case Settings.CPTR_MSR_SELT1:
                            len_sCheckMsr = 5;
                            for (tracklength6 = 0; tracklength6 < Settings.MAX_TRACKDATA_CHAR_1; ++tracklength6)
                            {
                                trackbuf[tracklength6] = 0;
                            }
                            break;
                        case Settings.CPTR_MSR_SELT2:
                            len_sCheckMsr = 5;
                            for (tracklength6 = 0; tracklength6 < Settings.MAX_TRACKDATA_CHAR_2; ++tracklength6)
                            {
                                trackbuf[tracklength6] = 0;
                            }
                            break;
                        case Settings.CPTR_MSR_SELT3:
                            len_sCheckMsr = 5;
                            for (tracklength6 = 0; tracklength6 < Settings.MAX_TRACKDATA_CHAR_3; ++tracklength6)
                            {
                                trackbuf[tracklength6] = 0;
                            }
                            break;
                        case Settings.CPTR_MSR_SELT4:
                            len_sCheckMsr = 5;
                            for (tracklength6 = 0; tracklength6 < Settings.MAX_TRACKDATA_CHAR_4; ++tracklength6)
                            {
                                trackbuf[tracklength6] = 0;
                            }
                            break;
                        case Settings.CPTR_MSR_SELT6:
                            len_sCheckMsr = 5;
                            for (tracklength6 = 0; tracklength6 < Settings.MAX_TRACKDATA_6B; ++tracklength6)
                            {
                                trackbuf[tracklength6] = 0;
                            }
                            break;
                        case Settings.CPTR_MSR_SELT7:
                            len_sCheckMsr = 5;
                            for (tracklength6 = 0; tracklength6 < Settings.MAX_TRACKDATA_7B; ++tracklength6)
                            {
                                trackbuf[tracklength6] = 0;
                            }
                            break;
                        case Settings.CPTR_MSR_SELT8:
                            len_sCheckMsr = 5;
                            for (tracklength6 = 0; tracklength6 < Settings.MAX_TRACKDATA_8B; ++tracklength6)
                            {
                                trackbuf[tracklength6] = 0;
                            }
                            break;
                        case Settings.CPTR_MSR_SELT9:
                            len_sCheckMsr = 5;
                            for (tracklength6 = 0; tracklength6 < Settings.MAX_TRACKDATA_9B; ++tracklength6)
                            {
                                trackbuf[tracklength6] = 0;
                            }
                            break;
                        default:
                            mobileSemaphore.Release();
                            return Settings.CS_SL_PARAMERR;
                    }
                    // The command is 0x1B 0x4D, the selector and two zero bytes. With
                    // len_sCheckMsr at 5, only the first four bytes are sent.
                    sData[0] = 0x1B;
                    sData[1] = 0x4D;
                    sData[2] = (byte)nSelectTrack;
                    sData[3] = 0;
                    sData[4] = 0;
                    // A missing port shows up as an exception here and is reported as
                    // CS_SL_PARAMERR. A false from ReadString sets quit, which skips the whole
                    // receive loop and goes straight to the result.
                    try
                    {
                        switch (connectiontype)
                        {
                            case Settings.CPL_PORT_BT:
                                bluetoothport.Send(sData, len_sCheckMsr - 1);
                                if (!bluetoothport.ReadString(1000))
                                {
                                    quit = true;
                                }
                                break;
                            case Settings.CPL_PORT_WIFI:
                                wifiport.Send(sData, len_sCheckMsr - 1);
                                if (!wifiport.ReadString(1000))
                                {
                                    quit = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        mobileSemaphore.Release();
                        return Settings.CS_SL_PARAMERR;
                    }
                    // currentposition counts every byte received so far and is the offset each rcv
                    // call writes at. queuelen counts the bytes already handed to the parsing
                    // loop.
                    currentposition = 0;
                    queuelen = 0;
                    if (quit == false)
                    {
                        trackbufpos = 0;
                        trackbufmax = 0;
                        start = DateTime.Now.Millisecond;
                        while (true)
                        {
                            if (((DateTime.Now.Millisecond - start + 1000) % 1000) >= 2000)
                            {
                                goto quit;
                            }
                            switch (connectiontype)
                            {
                                case Settings.CPL_PORT_BT:
                                    // Each read appends at currentposition, so sData builds up the
                                    // reply instead of being overwritten. A read of 0 or fewer
                                    // bytes ends receiving and jumps to the result.
                                    len = bluetoothport.rcv(sData, 4097, currentposition);
                                    break;
                                case Settings.CPL_PORT_WIFI:
                                    len = wifiport.rcv(sData, 4097, currentposition);
                                    break;
                                default:
                                    len = 0;
                                    break;
                            }
                            currentposition = currentposition + len;
                            if (len <= 0)
                            {
                                goto quit;
                            }
                            if (len > 0)
                            {
                                count = 0;
                                while (count < GetMin(queuelen, currentposition) && count < sData.Length)
                                {
                                    // sCheckMsr[0] marks that STX has been seen; until then, bytes
                                    // are not stored.
                                    if (sCheckMsr[0] == 0)
                                    {
                                        if (sData[0] == Settings.STX)
                                            sCheckMsr[0] = 1;
                                    }
                                    else
                                    {
                                        if (sCheckMsr[1] == 0)
                                        {
                                            // The byte after STX picks the record. 'A' sets the
                                            // marker to 1. A character from 'F' (70) up to, but
                                            // not including, 70 + len_sCheckMsr stores its own
                                            // code as the marker. Anything else restarts the
                                            // search for STX. A marker of 1 is below 70, so the
                                            // byte after an 'A' resets the record.
                                            chpos = 1;
                                            ch = sData[count];
                                            if (ch == 'A')
                                            {
                                                sCheckMsr[1] = 1;
                                            }
                                            else if (ch >= 'F' && ch < 70 + len_sCheckMsr)
                                            {
                                                sCheckMsr[1] = (byte)ch;
                                            }
                                            else
                                            {
                                                sCheckMsr[0] = 0;
                                                sCheckMsr[1] = 0;
                                            }
                                        }
                                        else if (sCheckMsr[1] - 70 < 0 || sCheckMsr[1] - 70 >= sCheckMsr.Length)
                                        {
                                            // The marker points outside sCheckMsr, so the record
                                            // is dropped and the search starts again at STX.
                                            sCheckMsr[0] = 0;
                                            sCheckMsr[1] = 0;
                                        }
                                        else
                                        {
                                            // The marker works as a write cursor offset by 70:
                                            // after 'F', the next byte goes to index 0, the one
                                            // after to index 1, and so on. Each stored byte moves
                                            // the cursor one place.
                                            sCheckMsr[sCheckMsr[1] - 70] = sData[count];
                                            ++sCheckMsr[1];
                                            if (len_sCheckMsr == sCheckMsr[1] - 70 * 2)
                                            {
                                                busy = true;
                                            }
                                            else
                                            {
                                                busy = false;
                                            }
                                            if (busy == true)
                                            {
                                                // When busy, one more non-empty receive is awaited
                                                // and the record state is cleared, so the next STX
                                                // starts a new record.
                                                while (true)
                                                {
                                                    switch (connectiontype)
                                                    {
                                                        case Settings.CPL_PORT_BT:
                                                            len = bluetoothport.rcv(sData, 4097, currentposition);
                                                            break;
                                                        case Settings.CPL_PORT_WIFI:
                                                            len = wifiport.rcv(sData, 4097, currentposition);
                                                            break;
                                                        default:
                                                            len = 0;
                                                            break;
                                                    }
                                                    currentposition = currentposition + len;
                                                    if (len > 0)
                                                        break;
                                                }
                                                stringposition = 2;
                                                sCheckMsr[0] = 0;
                                                sCheckMsr[1] = 0;
                                            }
                                            else
                                            {
                                                // Index len_sCheckMsr - 1, which is 4 for the 5-byte
                                                // record, holds the status code. Cancel, the two
                                                // error codes and unknown codes end the read.
                                                // Operator complete ends it and sets secondtrack.
                                                // Read complete takes the length and then the data.
                                                switch (sCheckMsr[len_sCheckMsr - 1])
                                                {
                                                    case Settings.CPS_OPERATOR_CANCEL:
                                                        quit = true;
                                                        break;
                                                    case Settings.CPS_OPERATOR_COMPLETE:
                                                        quit = true;
                                                        secondtrack = true;
                                                        break;
                                                    case Settings.CPS_READ_COMPLETE:
                                                        switch (nSelectTrack)
                                                        {
                                                            case Settings.CPTR_MSR_SELT1:
                                                                // The length is three little-endian bytes at indexes
                                                                // 2 to 4. For example, 16 and 1 at indexes 2 and 3
                                                                // contribute 16 + 1 * 256 = 272 before the index-4
                                                                // term.
                                                                Track1Length = sCheckMsr[2] + sCheckMsr[3] * 256 + sCheckMsr[4] * 65536;
                                                                busy = true;
                                                                // Keeps receiving until sData[0] holds SOH; only
                                                                // then are the track bytes copied.
                                                                while (busy == true)
                                                                {
                                                                    switch (connectiontype)
                                                                    {
                                                                        case Settings.CPL_PORT_BT:
                                                                            ret = bluetoothport.rcv(sData, 4097, currentposition);
                                                                            break;
                                                                        case Settings.CPL_PORT_WIFI:
                                                                            ret = wifiport.rcv(sData, 4097, currentposition);
                                                                            break;
                                                                        default:
                                                                            ret = 0;
                                                                            break;
                                                                    }
                                                                    currentposition = currentposition + ret;
                                                                    if (ret > 0)
                                                                    {
                                                                        if (sData[0] == Settings.SOH)
                                                                            busy = false;
                                                                    }

                                                                }

                                                                // Copies received bytes into trackbuf from its start
                                                                // until byte 3, which is stored as well. If trackbuf
                                                                // fills before that, copying stops and quit is set.
                                                                trackbufpos = 0;
                                                                start = DateTime.Now.Millisecond;
                                                                busy = true;
                                                                while (busy == true)
                                                                {
                                                                    if (((DateTime.Now.Millisecond - start + 1000) % 1000) >= 2000)
                                                                    {
                                                                        busy = false;
                                                                        quit = true;
                                                                        continue;
                                                                    }

                                                                    // check ETX
                                                                    switch (connectiontype)
                                                                    {
                                                                        case Settings.CPL_PORT_BT:
                                                                            ret = bluetoothport.rcv(sData, 4097, currentposition);
                                                                            break;
                                                                        case Settings.CPL_PORT_WIFI:
                                                                            ret = wifiport.rcv(sData, 4097, currentposition);
                                                                            break;
                                                                        default:
                                                                            ret = 0;
                                                                            break;
                                                                    }
                                                                    currentposition = currentposition + ret;
                                                                    if (ret > 0)
                                                                    {
                                                                        for (count = 0; count < ret && count < sData.Length; ++count)
                                                                        {
                                                                            if (trackbufpos >= trackbuf.Length)
                                                                            {
                                                                                busy = false;
                                                                                quit = true;
                                                                                break;
                                                                            }
                                                                            trackbuf[trackbufpos] = sData[count];
                                                                            ++trackbufpos;
                                                                            if (sData[count] == 3)
                                                                            {
                                                                                busy = false;
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // After the track data, bytes up to EOT are
                                                                // examined. NUL is ignored. Other bytes are counted
                                                                // in ovflcount, and the first ten are kept in ovfl.
                                                                if (quit == false)
                                                                {
                                                                    busy = true;
                                                                    ovflcount = 0;

                                                                    while (busy == true)
                                                                    {

                                                                        if (((DateTime.Now.Millisecond - start + 1000) % 1000) >= 2000)
                                                                        {
                                                                            busy = false;
                                                                            quit = true;
                                                                            continue;
                                                                        }
                                                                        switch (connectiontype)
                                                                        {
                                                                            case Settings.CPL_PORT_BT:
                                                                                ret = bluetoothport.rcv(sData, 4097, currentposition);
                                                                                break;
                                                                            case Settings.CPL_PORT_WIFI:
                                                                                ret = wifiport.rcv(sData, 4097, currentposition);
                                                                                break;
                                                                            default:
                                                                                ret = 0;
                                                                                break;
                                                                        }
                                                                        currentposition = currentposition + ret;
                                                                        if (ret > 0)
                                                                        {
                                                                            switch (sData[count])
                                                                            {
                                                                                case Settings.NUL:
                                                                                    break;
                                                                                case Settings.EOT:
                                                                                    // At EOT with at least 8 trailing bytes, one more
                                                                                    // receive is made. More than 8 ends the read with
                                                                                    // secondtrack set. Exactly 8 starting with CAN ends
                                                                                    // it without secondtrack. Exactly 8 otherwise leaves
                                                                                    // quit false, so the outer loop continues. Fewer
                                                                                    // than 8 ends the read with secondtrack set.
                                                                                    if (ovflcount >= 8)
                                                                                    {
                                                                                        switch (connectiontype)
                                                                                        {
                                                                                            case Settings.CPL_PORT_BT:
                                                                                                ret = bluetoothport.rcv(sData, 4097, currentposition);
                                                                                                break;
                                                                                            case Settings.CPL_PORT_WIFI:
                                                                                                ret = wifiport.rcv(sData, 4097, currentposition);
                                                                                                break;
                                                                                            default:
                                                                                                ret = 0;
                                                                                                break;
                                                                                        }
                                                                                        busy = false;
                                                                                        if (ovflcount > 8)
                                                                                        {
                                                                                            quit = true;
                                                                                            secondtrack = true;
                                                                                        }
                                                                                        else if (ovflcount == 8 && ovfl[0] == Settings.CAN)
                                                                                        {
                                                                                            quit = true;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        quit = true;
                                                                                        secondtrack = true;
                                                                                        busy = false;
                                                                                    }
                                                                                    break;
                                                                                default:
                                                                                    if (ovflcount < ovfl.Length)
                                                                                    {
                                                                                        ovfl[ovflcount] = sData[count];
                                                                                    }
                                                                                    ++ovflcount;
                                                                                    break;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                break;
                                                            case Settings.CPTR_MSR_SELT2:
                                                                Track2Length = sCheckMsr[2] + sCheckMsr[3] * 256 + sCheckMsr[4] * 65536;
                                                                // Tracks 2 to 4 store their own length, then jump
                                                                // into the SELT1 case. That case also writes the
                                                                // same value to Track1Length before reading the
                                                                // data.
                                                                goto case Settings.CPTR_MSR_SELT1;
                                                            case Settings.CPTR_MSR_SELT3:
                                                                Track3Length = sCheckMsr[2] + sCheckMsr[3] * 256 + sCheckMsr[4] * 65536;
                                                                goto case Settings.CPTR_MSR_SELT1;
                                                            case Settings.CPTR_MSR_SELT4:
                                                                Track4Length = sCheckMsr[2] + sCheckMsr[3] * 256 + sCheckMsr[4] * 65536;
                                                                goto case Settings.CPTR_MSR_SELT1;
                                                            default:
                                                                ret = -204;
                                                                break;
                                                        }
                                                        break;
                                                    case Settings.CPS_READ_ERROR_START:
                                                        quit = true;
                                                        break;
                                                    case Settings.CPS_READ_ERROR_TRACKNG:
                                                        quit = true;
                                                        break;
                                                    default:
                                                        quit = true;
                                                        break;
                                                }
                                                if (quit == true)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    ++count;
                                }
                                queuelen = queuelen + len;
                            }
                            if (quit == true)
                            {
                                break;
                            }
                        }
                        // If parsing ended without quit, one more non-empty receive is awaited
                        // before the result is chosen.
                        if (quit == false)
                        {
                            start = DateTime.Now.Millisecond;

                            while (true)
                            {
                                if (((DateTime.Now.Millisecond - start + 1000) % 1000) >= 2000)
                                {
                                    goto quit;
                                }

                                switch (connectiontype)
                                {
                                    case Settings.CPL_PORT_BT:
                                        ret = bluetoothport.rcv(sData, 4097, currentposition);
                                        break;
                                    case Settings.CPL_PORT_WIFI:
                                        ret = wifiport.rcv(sData, 4097, currentposition);
                                        break;
                                    default:
                                        ret = 0;
                                        break;
                                }

                                if (ret > 0)
                                {
                                    break;
                                }
                            }
                        }
                    // Reached by falling through or by goto. The result depends only on the stored
                    // length of the selected track, not on ret: a positive length is success,
                    // anything else is cancel, and selectors other than 1 to 4 give -204.
                    quit:

                        switch (nSelectTrack)
                        {
                            case Settings.CPTR_MSR_SELT1:
                                if (Track1Length > 0)
                                {
                                    ret = Settings.CS_SLIP_READ_SUCCESS;
                                }
                                else
                                {
                                    ret = Settings.CS_SLIP_READ_CANCEL;
                                }
                                break;
                            case Settings.CPTR_MSR_SELT2:
                                if (Track2Length > 0)
                                {
                                    ret = Settings.CS_SLIP_READ_SUCCESS;
                                }
                                else
                                {
                                    ret = Settings.CS_SLIP_READ_CANCEL;
                                }
                                break;
                            case Settings.CPTR_MSR_SELT3:
                                if (Track3Length > 0)
                                {
                                    ret = Settings.CS_SLIP_READ_SUCCESS;
                                }
                                else
                                {
                                    ret = Settings.CS_SLIP_READ_CANCEL;
                                }
                                break;
                            case Settings.CPTR_MSR_SELT4:
                                if (Track4Length > 0)
                                {
                                    ret = Settings.CS_SLIP_READ_SUCCESS;
                                }
                                else
                                {
                                    ret = Settings.CS_SLIP_READ_CANCEL;
                                }
                                break;
                            default:
                                ret = -204;
                                break;
                        }
                    }
                }
                else
                {
                    // Selectors below CPTR_MSR_SEL_ENCTYPE1 start their track offsets at 0.
                    // Encrypted types start each offset one below its track maximum. These offsets
                    // are subtracted from trackbufpos when the lengths are computed.
                    if (nSelectTrack < Settings.CPTR_MSR_SEL_ENCTYPE1)
                    {
                        tracklength6 = 0;
                        tracklength7 = 0;
                        tracklength8 = 0;
                        tracklength9 = 0;
                    }
                    else
                    {
                        tracklength6 = Settings.MAX_TRACKDATA_CPT_6B - 1;
                        tracklength7 = Settings.MAX_TRACKDATA_CPT_7B - 1;
                        tracklength8 = Settings.MAX_TRACKDATA_CPT_8B - 1;
                        tracklength9 = Settings.MAX_TRACKDATA_CPT_9B - 1;
                    }

                    // Each of these four loops writes from trackbuf[0], so later loops overwrite
                    // earlier ones wherever their ranges overlap.
                    for (track6length = 0; track6length < Settings.MAX_TRACKDATA_CPT_6B; ++track6length)
                    {
                        trackbuf[track6length] = (byte)track6length;
                    }

                    for (track7length = 0; track7length < Settings.MAX_TRACKDATA_CPT_7B; ++track7length)
                    {
                        trackbuf[track7length] = (byte)(track7length + Settings.MAX_TRACKDATA_CPT_6B);
                    }

                    for (track8length = 0; track8length < Settings.MAX_TRACKDATA_CPT_8B; ++track8length)
                    {
                        trackbuf[track8length] = (byte)(track8length + Settings.MAX_TRACKDATA_CPT_6B + Settings.MAX_TRACKDATA_CPT_7B);
                    }

                    for (track9length = 0; track9length < Settings.MAX_TRACKDATA_CPT_9B; ++track9length)
                    {
                        trackbuf[track9length] = (byte)(track9length + Settings.MAX_TRACKDATA_CPT_6B + Settings.MAX_TRACKDATA_CPT_7B + Settings.MAX_TRACKDATA_CPT_8B);
                    }

                    // Same command bytes as the first branch, but only three are sent: 0x1B, 0x4D
                    // and the selector.
                    sData[0] = 0x1B;
                    sData[1] = 0x4D;
                    sData[2] = (byte)nSelectTrack;
                    sData[3] = 0;
                    sData[4] = 0;

                    // There is no default branch. With no transport chosen, nothing is sent, quit
                    // stays false, and the receive loop reads nothing and ends with ret 0.
                    switch (connectiontype)
                    {
                        case Settings.CPL_PORT_BT:
                            bluetoothport.Send(sData, 3);
                            if (!bluetoothport.ReadString(1000))
                            {
                                quit = true;
                            }
                            break;
                        case Settings.CPL_PORT_WIFI:
                            wifiport.Send(sData, 3);
                            if (!wifiport.ReadString(1000))
                            {
                                quit = true;
                            }
                            break;
                    }
                    currentposition = 0;
                    queuelen = 0;
                    if (!quit)
                    {
                        trackbufpos = 0;
                        trackbufmax = 0;
                        start = DateTime.Now.Millisecond;
                        while (true)
                        {
                            if (((DateTime.Now.Millisecond - start + 1000) % 1000) >= 30000)
                            {
                                ret = 3;
                                goto quit;
                            }

                            switch (connectiontype)
                            {
                                case Settings.CPL_PORT_BT:
                                    len = bluetoothport.rcv(sData, 4097, currentposition);
                                    break;
                                case Settings.CPL_PORT_WIFI:
                                    len = wifiport.rcv(sData, 4097, currentposition);
                                    break;
                                default:
                                    len = 0;
                                    break;
                            }
                            currentposition = currentposition + len;
                            // A read of 0 or fewer bytes is the usual way out of this loop. ret
                            // becomes 0 and control jumps to the closing bytes.
                            if (len <= 0)
                            {
                                ret = 0;
                                goto quit;
                            }
                            if (len > 0)
                            {
                                stringposition = queuelen % 4096;
                                count = 0;
                                while (count < GetMin(queuelen, currentposition) && count < sData.Length)
                                {
                                    if (sCheckMsr[0] == 0)
                                    {
                                        if (sData[count] == Settings.STX)
                                        {
                                            sCheckMsr[0] = 1;
                                        }
                                    }
                                    else
                                    {
                                        ch = sData[count];
                                        // pv.MFStatus walks the sequence 0x21, 0x01, 0x02 after
                                        // STX. In state 3, ESC followed by 0x21 ends the read, and
                                        // 0x22 returns to state 0. The state lives in pv rather
                                        // than in a local, so it carries across receive chunks and
                                        // across calls.
                                        switch (pv.MFStatus)
                                        {
                                            case 0:
                                                switch (ch)
                                                {
                                                    case 0x21:
                                                        pv.MFStatus = 1;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                break;
                                            case 1:
                                                switch (ch)
                                                {
                                                    case 0x01:
                                                        pv.MFStatus = 2;
                                                        break;
                                                    default:
                                                        busy = true;
                                                        oneByte[0] = (byte)ch;
                                                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, oneByte, 0, 1);
                                                        break;
                                                }
                                                break;
                                            case 2:
                                                switch (ch)
                                                {
                                                    case 0x02:
                                                        pv.MFStatus = 3;
                                                        pv.escData = 0;
                                                        break;
                                                    default:
                                                        busy = true;
                                                        break;
                                                }
                                                break;
                                            case 3:
                                                switch (ch)
                                                {
                                                    case 0x22:
                                                        pv.MFStatus = 0;
                                                        break;
                                                    default:
                                                        switch (pv.escData)
                                                        {
                                                            case 0:
                                                                switch (ch)
                                                                {
                                                                    case 0x1b:
                                                                        pv.escData = 1;
                                                                        break;
                                                                    default:
                                                                        break;
                                                                }
                                                                break;
                                                            case 1:
                                                                switch (ch)
                                                                {
                                                                    case 0x21:
                                                                        pv.MFStatus = 0;
                                                                        quit = true;
                                                                        break;
                                                                    default:
                                                                        busy = true;
                                                                        oneByte[0] = 0x1B;
                                                                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, oneByte, 0, 1);
                                                                        break;
                                                                }
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                        break;
                                                }
                                                break;
                                        }
                                        // A byte that breaks the sequence sets busy. Unless quit
                                        // is set, the sequence bytes already matched are written
                                        // back through sendD20: 0x21, then 0x01, then 0x02, as far
                                        // as the state reached. The breaking byte follows them,
                                        // and the parser and the STX marker return to their start.
                                        if (busy == true)
                                        {
                                            busy = false;
                                            if (quit == true)
                                            {
                                                oneByte[0] = sData[count];
                                                trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, oneByte, 0, 1);
                                            }
                                            else
                                            {
                                                switch (pv.MFStatus)
                                                {
                                                    case 1:
                                                        oneByte[0] = 0x21;
                                                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, oneByte, 0, 1);
                                                        break;
                                                    case 2:
                                                        oneByte[0] = 0x21;
                                                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, oneByte, 0, 1);
                                                        oneByte[0] = 0x01;
                                                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, oneByte, 0, 1);
                                                        break;
                                                    case 3:
                                                        oneByte[0] = 0x21;
                                                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, oneByte, 0, 1);
                                                        oneByte[0] = 0x01;
                                                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, oneByte, 0, 1);
                                                        oneByte[0] = 0x02;
                                                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, oneByte, 0, 1);
                                                        break;
                                                }
                                                pv.MFStatus = 0;
                                                sCheckMsr[0] = 0;
                                                sCheckMsr[1] = 0;
                                                oneByte[0] = sData[count];
                                                trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, oneByte, 0, 1);
                                            }
                                        }
                                    }
                                    ++count;
                                }
                                queuelen = queuelen + len;
                            }
                        }

                    // The label closes the buffer with 0x22, 0x21, 0x21, 0x01, 0x02 through
                    // sendD20. The track lengths are taken afterwards, so they include whatever
                    // these five calls added to trackbufpos.
                    quit:

                        byte[] f = new byte[1] { 0x22 };
                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, f, 0, 1);
                        f[0] = 0x21;
                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, f, 0, 1);
                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, f, 0, 1);
                        f[0] = 0x01;
                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, f, 0, 1);
                        f[0] = 0x02;
                        trackbufpos = trackbufpos + sendD20(trackbuf, trackbufpos, f, 0, 1);


                        // For non-encrypted selectors, ret 0 turns into a length check on the
                        // selected track. ret values 1, 2 and 3 become -602, -603 and -601.
                        if (nSelectTrack < Settings.CPTR_MSR_SEL_ENCTYPE1)
                        {
                            switch (ret)
                            {
                                case 0:
                                    switch (nSelectTrack)
                                    {
                                        case Settings.CPTR_MSR_SELT6:
                                            // Each length subtracts the space of the tracks before
                                            // it. With trackbufpos at 40 and MAX_TRACKDATA_CPT_6B
                                            // at 30, Track7Length would be 40 - 0 - 30 = 10.
                                            Track6Length = trackbufpos - tracklength6;
                                            if (Track6Length > 0)
                                            {
                                                ret = Settings.CS_SLIP_READ_SUCCESS;
                                            }
                                            else
                                            {
                                                ret = Settings.CS_SLIP_READ_CANCEL;
                                            }
                                            break;
                                        case Settings.CPTR_MSR_SELT7:
                                            Track7Length = trackbufpos - tracklength7 - Settings.MAX_TRACKDATA_CPT_6B;
                                            if (Track7Length > 0)
                                            {
                                                ret = Settings.CS_SLIP_READ_SUCCESS;
                                            }
                                            else
                                            {
                                                ret = Settings.CS_SLIP_READ_CANCEL;
                                            }
                                            break;
                                        case Settings.CPTR_MSR_SELT8:
                                            Track8Length = trackbufpos - tracklength8 - Settings.MAX_TRACKDATA_CPT_6B - Settings.MAX_TRACKDATA_CPT_7B;
                                            if (Track8Length > 0)
                                            {
                                                ret = Settings.CS_SLIP_READ_SUCCESS;
                                            }
                                            else
                                            {
                                                ret = Settings.CS_SLIP_READ_CANCEL;
                                            }
                                            break;
                                        case Settings.CPTR_MSR_SELT9:
                                            Track9Length = trackbufpos - tracklength9 - Settings.MAX_TRACKDATA_CPT_6B - Settings.MAX_TRACKDATA_CPT_7B - Settings.MAX_TRACKDATA_CPT_8B;
                                            if (Track9Length > 0)
                                            {
                                                ret = Settings.CS_SLIP_READ_SUCCESS;
                                            }
                                            else
                                            {
                                                ret = Settings.CS_SLIP_READ_CANCEL;
                                            }
                                            break;
                                    }
                                    break;
                                case 1:
                                    ret = -602;
                                    break;
                                case 2:
                                    ret = -603;
                                    break;
                                case 3:
                                    ret = -601;
                                    break;
                            }
                        }
                        else
                        {
                            // For encrypted types, ret 0 computes the per-track sizes, checks the
                            // buffer bytes, and then judges the size of the selected track.
                            switch (ret)
                            {
                                case 0:
                                    calc1 = 0;
                                    calc2 = 0;
                                    // Track6Enc to Track9Enc each start from trackbufpos minus the
                                    // offset set earlier, and the lengths then accumulate.
                                    // Track6Enc 10, Track7Enc 20 and Track8Enc 5 give Track6Length
                                    // 10, Track7Length 30, and Track8Length 5 + 10 + 30 = 45.
                                    Track6Enc = trackbufpos - tracklength6 - Settings.MAX_TRACKDATA_CPT_6B + 1;
                                    Track7Enc = trackbufpos - tracklength7 - 1;
                                    Track8Enc = trackbufpos - tracklength8 + 1;
                                    Track9Enc = trackbufpos - tracklength9 + 1;
                                    Track6Length = Track6Enc;
                                    Track7Length = Track7Enc + Track6Length;
                                    Track8Length = Track8Enc + Track6Length + Track7Length;
                                    Track9Length = Track9Enc + Track6Length + Track7Length + Track8Length;
                                    // Bytes from 0 to 9 are ANDed into calc1, which starts at 0
                                    // and so stays 0. Bytes from 0x0E to 0x43 are ORed into calc2,
                                    // which any such byte makes nonzero. Any other byte sets
                                    // CS_SLIP_READ_FAILED and ends the scan.
                                    for (count = 0; count < trackbufpos; ++count)
                                    {
                                        if (trackbuf[count] >= 0 && trackbuf[count] <= 9)
                                        {
                                            calc1 &= trackbuf[count];
                                        }
                                        else if (trackbuf[count] >= 0x0E && trackbuf[count] <= 0x43)
                                        {
                                            calc2 |= trackbuf[count];
                                        }
                                        else
                                        {
                                            ret = Settings.CS_SLIP_READ_FAILED;
                                            break;
                                        }
                                    }
                                    // The selected type reads as success when its own Enc size is
                                    // positive, and as cancel otherwise. A nonzero calc value
                                    // makes the result CS_SLIP_READ_FAILED.
                                    if (calc1 == 0 && calc2 == 0)
                                    {
                                        switch (nSelectTrack)
                                        {
                                            case Settings.CPTR_MSR_SEL_ENCTYPE1:
                                                if (Track6Enc > 0)
                                                {
                                                    ret = Settings.CS_SLIP_READ_SUCCESS;
                                                }
                                                else
                                                {
                                                    ret = Settings.CS_SLIP_READ_CANCEL;
                                                }
                                                break;
                                            case Settings.CPTR_MSR_SEL_ENCTYPE2:
                                                if (Track7Enc > 0)
                                                {
                                                    ret = Settings.CS_SLIP_READ_SUCCESS;
                                                }
                                                else
                                                {
                                                    ret = Settings.CS_SLIP_READ_CANCEL;
                                                }
                                                break;
                                            case Settings.CPTR_MSR_SEL_ENCTYPE3:
                                                if (Track8Enc > 0)
                                                {
                                                    ret = Settings.CS_SLIP_READ_SUCCESS;
                                                }
                                                else
                                                {
                                                    ret = Settings.CS_SLIP_READ_CANCEL;
                                                }
                                                break;
                                            case Settings.CPTR_MSR_SEL_ENCTYPE4:
                                                if (Track9Enc > 0)
                                                {
                                                    ret = Settings.CS_SLIP_READ_SUCCESS;
                                                }
                                                else
                                                {
                                                    ret = Settings.CS_SLIP_READ_CANCEL;
                                                }
                                                break;
                                            default:
                                                ret = -204;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        ret = Settings.CS_SLIP_READ_FAILED;
                                    }
                                    break;
                                case 1:
                                    ret = -602;
                                    break;
                                case 2:
                                    ret = -603;
                                    break;
                                case 3:
                                    ret = -601;
                                    break;

                            }
                        }
                    }
                }
                // Every path that reaches this point releases the semaphore once; the early
                // returns above release it themselves.
                mobileSemaphore.Release();
                return ret;
            }
            /// <summary>
            /// Reads the whole file from offset 0 into a new array sized by the stream, so an empty
            /// file gives an empty array. LoadAsync has to finish before ReadBytes, which fills
            /// exactly fileBytes.Length bytes from the loaded buffer.
            /// </summary>
            static async Task<byte[]> GetBytesAsync(StorageFile file)
            {
                byte[] fileBytes = null;
                using (var stream = await file.OpenReadAsync())
                {
                    using (var reader = new DataReader(stream.GetInputStreamAt(0)))
                    {
                        await reader.LoadAsync((uint)stream.Size);
                        fileBytes = new byte[stream.Size];
                        reader.ReadBytes(fileBytes);
                    }
                }
                return fileBytes;
            }

            /// <summary>
            /// Copies the bytes into an in-memory stream and rewinds it before SetSourceAsync.
            /// Without the Seek, the image would read from the end of the stream, where the write
            /// left the position.
            /// </summary>
            static async Task<BitmapImage> ImageFromBytes(byte[] bytes)
            {
                var stream = new InMemoryRandomAccessStream();
                await stream.WriteAsync(bytes.AsBuffer());
                stream.Seek(0);
                var image = new BitmapImage();
                await image.SetSourceAsync(stream);
                return image;
            }

            /// <summary>
            /// Creates a width-by-height WriteableBitmap and has the two-argument overload fill it
            /// from the given bytes.
            /// </summary>
            async Task<WriteableBitmap> PixelBufferToWriteableBitmap(byte[] bgra, int width, int height)
            {
                var wb = new WriteableBitmap(width, height);
                await PixelBufferToWriteableBitmap(wb, bgra);
                return wb;
            }
            /// <summary>
            /// Scales a bitmap to exactly width by height, ignoring aspect ratio, which the caller
            /// computes. It round-trips through an in-memory BMP: the current pixels are encoded,
            /// decoded through a BitmapTransform with Fant interpolation, and the scaled BGRA bytes
            /// become a new bitmap. Any failure along the way returns null.
            /// </summary>
            async Task<WriteableBitmap> ResizeWritableBitmap(WriteableBitmap baseWriteBitmap, uint width, uint height)
            {
                try
                {
                    // The pixel buffer holds raw pixels: it is encoded as a BMP for the decoder.
                    var baseStream = new InMemoryRandomAccessStream();
                    var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.BmpEncoderId, baseStream);
                    encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied, (uint)baseWriteBitmap.PixelWidth, (uint)baseWriteBitmap.PixelHeight, 96, 96, baseWriteBitmap.PixelBuffer.ToArray());
                    await encoder.FlushAsync();
                    baseStream.Seek(0);
                    var decoder = await BitmapDecoder.CreateAsync(BitmapDecoder.BmpDecoderId, baseStream);
                    var transform = new BitmapTransform()
                    {
                        ScaledHeight = height,
                        ScaledWidth = width,
                        InterpolationMode = Windows.Graphics.Imaging.BitmapInterpolationMode.Fant
                    };
                    var provider = await decoder.GetPixelDataAsync(
                        BitmapPixelFormat.Bgra8,
                        BitmapAlphaMode.Straight,
                        transform,
                        ExifOrientationMode.RespectExifOrientation,
                        ColorManagementMode.ColorManageToSRgb
                    );
                    // DetachPixelData hands over the scaled bytes, width * height * 4 of them in
                    // Bgra8, which become the new bitmap.
                    var bytes = provider.DetachPixelData();
                    return await PixelBufferToWriteableBitmap(bytes, (int)width, (int)height);
                }
                catch
                {
                    return null;
                }
            }
            /// <summary>
            /// Prints an image stored in the app's local folder. It loads and resizes the image so
            /// it spans 384 / widthSize dots, thresholds it to black and white against brightness,
            /// and saves that over the source file. It then packs the result into one GS v 0 raster
            /// command, saves the command as a .bin file, and sends it after an ESC a alignment.
            /// Returns 0, -203 when pixels cannot be read, -205 when no pixel reaches the
            /// threshold, or -200 for an unknown Alignment.
            /// </summary>
            async Task<int> PrintBitmapFileOptions(string BitmapFileName, long Alignment, long widthSize, long brightness)
            {
                long cmd;
                long start;
                Image image;
                int row;
                int col;
                WriteableBitmap saveBitmap, MyBitmap;
                byte[] pixels;
                byte[] pixels2;
                Boolean blStartMonochroFlag;
                int iCnt;
                int iCnt1;
                int iCnt2;
                int iCnt3;
                Boolean blKasunStatus;
                double dMagLog;


                // Throws if BitmapFileName is not in the local folder. The same name is
                // overwritten later with the monochrome version.
                this.MyBitmapFile = await ApplicationData.Current.LocalFolder.GetFileAsync(BitmapFileName);
                saveBitmap = await WriteableBitmapExtensions.FromContent(this.MyBitmapFile);
                MyBitmap = saveBitmap;

                // widthSize is capped at 72, which gives 384 / 72 = 5 dots across.
                if (72 < widthSize)
                    widthSize = 72;

                int widths;
                int heights;
                int bitWidth;
                int height;
                int width;
                int widthCnt;
                int widthCnt1;
                // The picture is scaled to 384 / widthSize dots across, keeping its aspect; from
                // here on one pixel is one dot, so both stages below work dot by dot.
                widths = (int)(384 / widthSize);
                // Multiplies in long before dividing, so integer division cuts only the final
                // fraction. An 800 by 600 image at widthSize 2 gives widths 192 and heights 192 *
                // 600 / 800 = 144.
                heights = (int)((long)widths * MyBitmap.PixelHeight / MyBitmap.PixelWidth);
                MyBitmap = await ResizeWritableBitmap(MyBitmap, (uint)widths, (uint)heights);
                // Resetting widthSize to 1 makes each block loop below run once per pixel, and
                // makes start equal 8 * widths.
                widthSize = 1;

                start = 8 * ((int)(widths / widthSize));
                bitWidth = (int)(start / 8);
                height = (int)(MyBitmap.PixelHeight / widthSize);

                // Uses the configured pixel accessor when one is set, and
                // MagicWriteableBitmapPixelsExtension.Pixels otherwise.
                var method = WriteableBitmapExtensions.GetPixelsMethod ?? MagicWriteableBitmapPixelsExtension.Pixels;
                try
                {
                    width = MyBitmap.PixelWidth;
                    // Each element from method is one pixel. It is split into four bytes, lowest
                    // first, and the code below reads them as blue, green, red and alpha. The copy
                    // is row-major, with width * 4 bytes per row.
                    var bytes = method.Invoke(MyBitmap);
                    var b = new byte[bytes.Length * 4];
                    for (widthCnt1 = 0; widthCnt1 < MyBitmap.PixelWidth; widthCnt1++)
                    {
                        for (widthCnt = 0; widthCnt < MyBitmap.PixelHeight; widthCnt++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++) //bmp pixel
                            {
                                b[widthCnt * 4 * width + widthCnt1 * 4 + iCnt] = (byte)(bytes[widthCnt * width + widthCnt1] >> (byte)(iCnt * 8D));
                            }
                        }
                    }
                    //Save Image to Buffer
                    pixels = (byte[])b.Clone();
                    // pixels stays the source for the threshold test, while pixels2 receives the
                    // black-and-white output, so writing one never disturbs the other.
                    pixels2 = (byte[])b.Clone();


                }
                catch
                {
                    // Any failure while unpacking pixels returns -203 before anything is written
                    // or sent.
                    return -203;
                }


                // Records whether any pixel anywhere in the picture became a dot.
                blStartMonochroFlag = false;
                for (widthCnt1 = 0; widthCnt1 < widths; widthCnt1 += (int)widthSize)
                {
                    blKasunStatus = false;
                    for (widthCnt = 0; widthCnt < (heights); widthCnt += (int)widthSize)
                    {

                        //Monochrome conversion start
                        iCnt = 0;
                        for (iCnt3 = 0; iCnt3 < widthSize; iCnt3++)
                        {
                            for (iCnt2 = 0; iCnt2 < widthSize; iCnt2++)
                            {
                                // The output pixel is first painted opaque white; only an opaque
                                // pixel that passes the test is counted. With brightness 255, grey
                                // 100,100,100 scores 155 * 3 = 465 and becomes a dot, while
                                // 200,200,200 scores 165 and stays white. Pixels with alpha below
                                // 255 always stay white.
                                pixels2[((widthCnt1 + iCnt2) * 4) + (((widthCnt + iCnt3) * 4) * widths)] = 255;
                                pixels2[((widthCnt1 + iCnt2) * 4) + (((widthCnt + iCnt3) * 4) * widths) + 1] = 255;
                                pixels2[((widthCnt1 + iCnt2) * 4) + (((widthCnt + iCnt3) * 4) * widths) + 2] = 255;
                                pixels2[((widthCnt1 + iCnt2) * 4) + (((widthCnt + iCnt3) * 4) * widths) + 3] = 255;
                                if (widthCnt1 < width && widthCnt < height)
                                {
                                    if (pixels[((widthCnt1 + iCnt2) * 4) + (((widthCnt + iCnt3) * 4) * widths) + 3] == 255)
                                    {
                                        // An opaque pixel is a dot when (255 - B) + (255 - G)
                                        // + (255 - R) reaches brightness, as in the raster below.
                                        if ((255 - pixels[((widthCnt1 + iCnt2) * 4) + (((widthCnt + iCnt3) * 4) * widths)])
                                        + (255 - pixels[((widthCnt1 + iCnt2) * 4) + (((widthCnt + iCnt3) * 4) * widths) + 1])
                                        + (255 - pixels[((widthCnt1 + iCnt2) * 4) + (((widthCnt + iCnt3) * 4) * widths) + 2]) >= brightness)
                                        {
                                            blStartMonochroFlag = true;
                                            iCnt++;
                                        }
                                    }
                                }
                            }
                        }
                        // A dot turns black, any other pixel white.
                        pixels2[((widthCnt1) * 4) + (((widthCnt) * 4) * widths)] = (byte)(iCnt > 0 ? 0 : 255);
                        pixels2[((widthCnt1) * 4) + (((widthCnt) * 4) * widths) + 1] = (byte)(iCnt > 0 ? 0 : 255);
                        pixels2[((widthCnt1) * 4) + (((widthCnt) * 4) * widths) + 2] = (byte)(iCnt > 0 ? 0 : 255);
                        pixels2[(widthCnt1 * 4) + (((widthCnt) * 4) * widths) + 3] = 255;

                        //Monochrome conversion end



                    }

                    if (blKasunStatus == true)
                        break;

                }

                // A picture with no dot at all returns -205 before the file is overwritten or
                // anything is sent.
                if (blStartMonochroFlag == false)
                {
                    return -205;
                }

                // The monochrome bytes replace MyBitmap and are saved under the original name with
                // ReplaceExisting, so the source image in the local folder is replaced.
                saveBitmap = await PixelBufferToWriteableBitmap(pixels2, widths, heights);
                MyBitmap = saveBitmap;
                this.MyBitmapFile = await MyBitmap.SaveToFile(BitmapFileName, CreationCollisionOption.ReplaceExisting);


                // Alignment is checked only after the file has been overwritten. -1 and 0 both
                // select 0, and any value other than -1, 0, 1 or 2 returns -200 before sending.
                switch (Alignment)
                {
                    case -1:
                    case 0:
                        cmd = 0;
                        break;
                    case 1:
                        cmd = 1;
                        break;
                    case 2:
                        cmd = 2;
                        break;
                    default:
                        return -200;
                }


                image = new Image();

                start = widths + 7;
                // The row is the picture's dots, eight per byte. 384 dots give 48 bytes per row.
                col = (int)((start) / 8);
                row = (int)(MyBitmap.PixelHeight / widthSize);

                // The monochrome bitmap is unpacked again, so the raster is built from the saved
                // black-and-white pixels rather than the original colours.
                method = WriteableBitmapExtensions.GetPixelsMethod ?? MagicWriteableBitmapPixelsExtension.Pixels;
                try
                {
                    width = MyBitmap.PixelWidth;
                    var bytes = method.Invoke(MyBitmap);
                    var b = new byte[bytes.Length * 4];
                    for (widthCnt1 = 0; widthCnt1 < MyBitmap.PixelWidth; widthCnt1++)
                    {
                        for (widthCnt = 0; widthCnt < MyBitmap.PixelHeight; widthCnt++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++) //bmp pixel
                            {
                                b[widthCnt * 4 * width + widthCnt1 * 4 + iCnt] = (byte)(bytes[widthCnt * width + widthCnt1] >> (byte)(iCnt * 8D));
                            }
                        }
                    }
                    //Save Image to Buffer
                    pixels = (byte[])b.Clone();
                    pixels2 = (byte[])b.Clone();

                }
                catch
                {
                    return -203;
                }

                start = 8;
                // The GS v 0 mode byte is log2 of the scale factor (384 / widths), clamped to 0..2.
                // widthSize 4 gives 2.
                dMagLog = Math.Log(384 / widths, 2);
                // Clamping keeps the mode byte at 0, 1 or 2. widthSize 1 gives log 0, widthSize 2
                // gives 1, and larger sizes stop at 2.
                if (dMagLog > 2)
                    dMagLog = 2;
                else if (dMagLog < 0)
                    dMagLog = 0;

                // The new array is zero-filled, so every dot left unset prints white. Bytes 0 to 7
                // are the GS v 0 header: the mode, then the width in bytes as xL with xH 0, since
                // col never exceeds 48. The row count follows low byte first, so 300 rows give 44
                // and 1.
                byte[] sendstring = new byte[8 + col * 8 * row];
                sendstring[0] = 0x1d;
                sendstring[1] = (byte)('v');
                sendstring[2] = 0x30;
                sendstring[3] = (byte)((int)dMagLog);
                sendstring[4] = (byte)(col);
                sendstring[5] = 0x00;
                sendstring[6] = (byte)(row % 256);
                sendstring[7] = (byte)(row / 256);
                // sendpoint is the offset of the current row's first byte, starting right after
                // the eight header bytes.
                int sendpoint = (int)start;
                for (iCnt = 0; iCnt < row; iCnt++)
                {

                    //Bit Image Line Add start -→1row Send
                    blKasunStatus = false;
                    blStartMonochroFlag = false;
                    for (iCnt2 = 0; iCnt2 < widthSize; iCnt2++)
                    {
                        // Scans the row right to left. Each dot sets bit 7 - x % 8 of byte x / 8,
                        // so the leftmost pixel is the high bit: x 0 sets 0x80 of the row's first
                        // byte, and x 9 sets 0x40 of its second.
                        for (iCnt1 = widths - 1; iCnt1 >= 0; iCnt1--)
                        {
                            if ((pixels[(iCnt1 + widths * iCnt) * 4 + 3] == 255)
                                && (((255 - pixels[(iCnt1 + widths * iCnt) * 4]) +
                                (255 - pixels[(iCnt1 + widths * iCnt) * 4 + 1]) +
                                (255 - pixels[(iCnt1 + widths * iCnt) * 4 + 2]) >= brightness)))
                            {

                                //One dot 1bit add

                                pixels2[(iCnt1 + widths * iCnt) * 4 + 3] = 255;


                                sendstring[sendpoint + iCnt1 / 8] |= (byte)(1 << ((7 - (iCnt1 % 8))));
                                blStartMonochroFlag = true;

                            }

                        }

                        // Every row advances sendpoint by exactly col. A row with a dot adds col
                        // here and leaves with blKasunStatus true. An empty row adds col and takes
                        // it back here, then adds it below. The final sendpoint is 8 + col * row,
                        // the exact length of the command.
                        sendpoint += col;

                        if (blStartMonochroFlag == true)
                        {
                            blStartMonochroFlag = false;
                            blKasunStatus = true;
                            break;
                        }
                        else
                        {
                            sendpoint -= col;
                        }

                    }

                    if (blKasunStatus == false)
                    {
                        sendpoint += col;
                    }



                }

                sendstring[2] = 0x30;
                //bitmap send check start
                if (1 == 1)
                {
                    // A copy of the exact bytes to be sent goes to MobilePrinterData in local
                    // storage. Its name is BitmapFileName with the last four characters replaced
                    // by .bin, so logo.png becomes logo.bin. A name shorter than four characters
                    // makes Substring throw.
                    await ApplicationData.Current.LocalFolder.CreateFolderAsync("MobilePrinterData",
                        CreationCollisionOption.OpenIfExists);
                    var pickedFolder = await ApplicationData.Current.LocalFolder.GetFolderAsync("MobilePrinterData");

                    var testFile = await pickedFolder.CreateFileAsync(BitmapFileName.Substring(0, (BitmapFileName.Length - (4))) + ".bin", CreationCollisionOption.ReplaceExisting);

                    using (var stream = await testFile.OpenStreamForWriteAsync())
                    {
                        stream.Write(sendstring, 0, sendpoint);
                    }


                }

                // The alignment number is appended as text, so 1 sends ESC a followed by the
                // character '1'. The raster goes next, limited to sendpoint bytes.
                Send("\u001Ba" + cmd); //alignment
                Send(sendstring, sendpoint); //send bitmap data

                var strM = MyBitmap.PixelWidth;
                var strM2 = MyBitmap.PixelHeight * 4;

                // After sending, the monochrome bitmap is unpacked and rebuilt once more and saved
                // again under BitmapFileName. The method returns 0 once this completes.
                method = WriteableBitmapExtensions.GetPixelsMethod ?? MagicWriteableBitmapPixelsExtension.Pixels;
                try
                {
                    width = MyBitmap.PixelWidth;
                    var bytes = method.Invoke(MyBitmap);
                    var b = new byte[bytes.Length * 4];
                    for (widthCnt1 = 0; widthCnt1 < MyBitmap.PixelWidth; widthCnt1++)
                    {
                        for (widthCnt = 0; widthCnt < MyBitmap.PixelHeight; widthCnt++)
                        {
                            for (iCnt = 0; iCnt < 4; iCnt++) //bmp pixel
                            {
                                b[widthCnt * 4 * width + widthCnt1 * 4 + iCnt] = (byte)(bytes[widthCnt * width + widthCnt1] >> (byte)(iCnt * 8D));
                            }
                        }
                    }
                    //Save Image to Buffer
                    pixels = (byte[])b.Clone();
                    pixels2 = (byte[])b.Clone();
                }
                catch
                {
                    return -203;
                }

                saveBitmap = await PixelBufferToWriteableBitmap((byte[])pixels2.Clone(), MyBitmap.PixelWidth, MyBitmap.PixelHeight);

                MyBitmap = saveBitmap;
                this.MyBitmapFile = await MyBitmap.SaveToFile(BitmapFileName, CreationCollisionOption.ReplaceExisting);
                MyBitmapFile = await ApplicationData.Current.LocalFolder.GetFileAsync(BitmapFileName);
                var R = await GetBytesAsync(MyBitmapFile);
                var resizeBitmap2 = MyBitmap;
                image.Source = resizeBitmap2;
                return 0;
            }
            /// <summary>
            /// Uses brightness 255, so a pixel needs a summed darkness of at least 255 out of the
            /// maximum 765 to print.
            /// </summary>
            async public Task<int> PrintBitmapFile(string BitmapFileName, long Alignment, long widthSize)
            {
                int ret;
                ret = await PrintBitmapFileOptions(BitmapFileName, Alignment, widthSize, 255);

                return ret;
            }

            /// <summary>
            /// The sum tested against brightness never exceeds 765, so any larger value finds no
            /// dot and returns -205.
            /// </summary>
            async public Task<int> PrintBitmapFile(string BitmapFileName, long Alignment, long widthSize, long brightness)
            {
                int ret;
                ret = await PrintBitmapFileOptions(BitmapFileName, Alignment, widthSize, brightness);

                return ret;
            }

            /// <summary>
            /// Uses storage type PS_TYPE_1 and returns 0 whatever PrintBitmapOptions reports.
            /// </summary>
            async public Task<int> PrintBitmap(string BitmapFileName, long Alignment, long PrintMode)
            {
                long ret;
                ret = await PrintBitmapOptions(BitmapFileName, Alignment, PrintMode, Settings.PS_TYPE_1);

                return 0;
            }
            /// <summary>
            /// Same as above, with the storage type chosen by the caller; this result is not
            /// returned either.
            /// </summary>
            async public Task<int> PrintBitmap(string BitmapFileName, long Alignment, long PrintMode, long StorageType)
            {
                long ret;
                ret = await PrintBitmapOptions(BitmapFileName, Alignment, PrintMode, StorageType);

                return 0;
            }
            /// <summary>
            /// Sends ESC a with the alignment digit, then GS / 0 to print the downloaded bit image,
            /// then ESC a 0 so later output is left-aligned again. An alignment outside 0 to 2
            /// sends no ESC a, so the image prints with whatever alignment was active.
            /// </summary>
            public int DownloadBitmapPrint(long Alignment)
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
                    default:
                        break;
                }

                Send("\u001D/0");
                Send("\u001Ba0");
                return 0;
            }

            public int DownloadBitmapPrint(long Alignment, long Magnification)
            {
                long value;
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
                    default:
                        break;
                }

                value = Magnification;
                // A magnification outside 0 to 3 is treated as 0. The chosen digit follows GS / as
                // a character, so 2 sends GS / '2'.
                if (value < 0 || value > 3)
                {
                    value = 0;
                }

                switch (value)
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
                }

                // Alignment is put back to left after the image, whichever alignment was used for
                // it.
                Send("\u001Ba0");
                return 0;
            }
        }
    }

}
