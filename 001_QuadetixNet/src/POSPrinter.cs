/*
 * Wraps a receipt printer reached over Bluetooth or Wi-Fi and turns settings and text into ESC/POS
 * byte strings for it. The nested ESCPOSPrinter keeps its layout state in a POSSetting object and
 * picks a port by the static Connectinterface value. With neither port selected, the port-specific
 * members return defaults or do nothing. The RecLineChars and RecLineWidth setters and
 * setCharacterSet take the static posSemaphore, which admits one holder at a time across all
 * instances. PrintNormal builds a reset sequence, validates the caller's text and adds line
 * spacing; in rotate modes it holds partial lines in POSSetting until a later call brings a line
 * break.
 */
using System;

using System.Runtime.InteropServices.WindowsRuntime;
using Windows.UI.Xaml.Media.Imaging;
using System.Runtime.CompilerServices;

namespace Quadetix.Net
{
    public partial class POSPrinter
    {
        /// <summary>
        /// The nested ESCPOSPrinter declares its own fields with these names, so its code never
        /// reads these three.
        /// </summary>
        private BluetoothPort bluetoothport;
        private WiFiPort wifiport;
        private bool btsearch;

        public POSPrinter()
        {
        }

        /// <summary>
        /// Static with an initial count of 1, so one caller at a time passes Wait across every
        /// POSPrinter and ESCPOSPrinter instance. The nested class uses it to serialize its setters
        /// and port commands.
        /// </summary>
        private static System.Threading.SemaphoreSlim posSemaphore = new System.Threading.SemaphoreSlim(1);
        /// <summary>
        /// Inside ESCPOSPrinter this field is hidden by that class's own static Connectinterface.
        /// </summary>
        private static int Connectinterface = 0;

        public partial class ESCPOSPrinter
        {
            // Global variable area
            private POSSetting pv = null;
            /// <summary>
            /// Scratch buffers for PrintNormal: pubstring holds the validated text and sendstring
            /// the bytes being assembled. Both are instance fields, so they keep their contents
            /// between calls.
            /// </summary>
            private string pubstring = null;
            private string sendstring = null;
            private bool CurrentPageMode;
            private bool DoubleHeight;
            /// <summary>
            /// Static, so every ESCPOSPrinter instance shares one Bluetooth port. The Wi-Fi port
            /// below is separate for each instance.
            /// </summary>
            private static BluetoothPort bluetoothport = null;
            private WiFiPort wifiport = null;
            private bool btsearch;
            /// <summary>
            /// Selects the transport: Settings.CPL_PORT_BT or Settings.CPL_PORT_WIFI. The starting
            /// value 0 is handled by the default branches, which send nothing and return defaults.
            /// </summary>
            private static int Connectinterface = 0;
            private bool bOpened;
            // Bluetooth connect retries of ConnectPrinter(name, port), its address and last error
            private int BTconnectretry = 3;
            private ulong btMacAddress;
            private int btconnecterrorcode;

            // Global objects
            private Windows.Storage.StorageFile MyBitmapFile;
            private Windows.Storage.StorageFolder MyinstalledLocation;
            internal string MyCodePage = "iso-8859-1"; // Default Latin-1

            /// <summary>
            /// Chains to the code-page constructor with Latin-1, so both constructors start from
            /// the same layout defaults.
            /// </summary>
            public ESCPOSPrinter()
                : this("iso-8859-1") { }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ESCPOSPrinter(string codePage)
            {
                // Starts at 42 characters and 512 dots, the same pair the RecLineChars setter maps
                // 42 to. They are written straight into pv, so no command reaches the printer and
                // the semaphore is not taken.
                pv = new POSSetting();
                pv.m_RecLineChars = 42;
                pv.m_PrinterStatus = 0;
                pv.m_RecLineWidth = 512;
                CurrentPageMode = false;
                DoubleHeight = false;
                MyCodePage = codePage;
            }

            //If the device search has ended, the true value is returned.
            /*ja
             *<para>プリンタの Bluetooth の検索の状態を返す。</para>
			 *<returns>True - 検索が終了した. 
				False - 検索中.</returns>
			 */
			/*en
			 *<para> Returns the search status of the printer's Bluetooth. </ para>
			 *<returns> True-Search finished.
				False-Searching. </ returns>
			 */
			public bool IsSearchCompleted()
            {
                // Only a NullReferenceException, raised before any Bluetooth port exists, is
                // turned into false ("still searching"). Other exceptions propagate.
                try
                {
                    return bluetoothport.SearchCompleted;
                }
                catch (System.NullReferenceException)
                {
                    return false;
                }

            }

            /// <summary>
            /// Retrieves the name of the device corresponding to the search result.
            /// </summary>
            public string GetBluetoothName(int index)
            {
                try
                {
                    // The index is one-based: index 1 reads list element 0. Only a missing port or
                    // list is mapped to null here.
                    return bluetoothport.BluetoothDeviceList[index - 1].BluetoothName;
                }
                catch (System.NullReferenceException)
                {
                    return null;
                }
            }

            /// <summary>
            /// Gets the MAC address of the device corresponding to the search result.
            /// </summary>
            public string GetMacAddress(int index)
            {
                try
                {
                    // Uses the same one-based indexing as GetBluetoothName, so both methods read
                    // the same device for the same index.
                    return bluetoothport.BluetoothDeviceList[index - 1].BluetoothMacAddress;
                }
                catch (System.NullReferenceException)
                {
                    return null;
                }
            }

            /*ja
			 *<para>プリンタの通信状態を返す。</para>
			 */
			public int IsConnected()
            {
                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            // Bluetooth reports a state only once btsearch is set. Before that,
                            // and for Wi-Fi with any exception, the method reports 0.
                            if (btsearch)
                            {
                                return bluetoothport.IsConnected();
                            }
                            else return 0;
                        case Settings.CPL_PORT_WIFI:
                            // For Wi-Fi the port's iConnecting value is returned as is.
                            return wifiport.iConnecting;
                        default:
                            return 0;
                    }
                }
                catch (System.Exception)
                {
                    return 0;
                }
            }

            public int setCharacterSet(int iCharSet)
            {
                // Wait and Release bracket the port call, so the character-set command cannot
                // interleave with the width or line-setting commands of other callers. The result
                // is 0 whatever the port does.
                posSemaphore.Wait();
                switch (Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                        bluetoothport.setCharacterSet(iCharSet);
                        break;
                    case Settings.CPL_PORT_WIFI:
                        this.wifiport.setCharacterSet(iCharSet);
                        break;
                }
                posSemaphore.Release();

                return 0;
            }
            /*ja
			 *<para>プリンタのコードページを取得する。</para>
			 *<returns>コードページ</returns>
			 */
			/*en
			 *<para>Gets the code page of the printer.</para>
			 *<returns>CodePage</returns>
			 */
			public string CodePage
            {
                get
                {
                    try
                    {
                        // Reads the code page from the active port rather than from MyCodePage.
                        // With no port selected it reports Latin-1.
                        switch (Connectinterface)
                        {
                            case Settings.CPL_PORT_BT:
                                return bluetoothport.CodePage;
                            case Settings.CPL_PORT_WIFI:
                                return this.wifiport.CodePage;
                            default:
                                return "iso-8859-1";
                        }
                    }
                    catch (System.Exception)
                    {
                        // Any failure while reading, such as a port that was never created, yields
                        // a string of question marks instead of an exception.
                        return "?????";
                    }
                }
                set
                {
                    try
                    {
                        // The value goes only to the active port. With no port selected, or on any
                        // exception, it is dropped silently.
                        switch (Connectinterface)
                        {
                            case Settings.CPL_PORT_BT:
                                bluetoothport.CodePage = value;
                                break;
                            case Settings.CPL_PORT_WIFI:
                                this.wifiport.CodePage = value;
                                break;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            /*ja
			 *<para>レシートモード（ページモード設定じ)の一行あたりの格納する文字数を取得または設定する。</para>
			 *<para>文字数が 36,42,53 の場合用紙幅は72mmに内部データを設定します。</para>
			 *<para>文字数が 48,56,70,71 の場合用紙幅は96mmに内部データを設定します。</para>
			 *<returns>一行あたりの文字数（ページモード設定）</returns>
			 */
			/*en
			 *<para>Gets or sets the number of characters to store per line in receipt mode (page mode setting).</para>
			 *<para>If the number of characters is 36,42,53, the paper width will be set to 72mm.</para>
			 *<para>If the number of characters is 48,56,70,71, the paper width will be set to 96mm.</para>
			 *<returns>Number of characters per line (page mode setting) </returns>
			 */
			public long RecLineChars
            {
                get
                {
                    try
                    {
                        // Both branches return the same stored value, so the getter never contacts
                        // the printer.
                        return pv.m_RecLineChars;
                    }
                    catch (System.Exception)
                    {
                        return pv.m_RecLineChars;
                    }
                }
                set
                {
                    try
                    {
                        // Wait sits inside try, so the finally block releases the semaphore even
                        // when the assignment or switch throws.
                        posSemaphore.Wait();
                        pv.m_RecLineChars = value;
                        // Maps the character count to a dot width. 36 or 48 give 432, 42 or 56
                        // give 512, and 53, 70 or 71 give 640. Any other count is multiplied by
                        // 12, so 40 gives 480. Nothing is sent to the printer; only pv changes.
                        switch (value)
                        {
                            case 36:
                            case 48:
                                pv.m_RecLineWidth = 432;
                                break;
                            case 42:
                            case 56:
                                pv.m_RecLineWidth = 512;
                                break;
                            case 53:
                            case 70:
                            case 71:
                                pv.m_RecLineWidth = 640;
                                break;
                            default:
                                pv.m_RecLineWidth = value * 12; // このstatementの意図がわからない。
                                break;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                    finally
                    {
                        posSemaphore.Release();
                    }
                }
            }

            /*ja
			 *<para>レシートモード（ページモード設定時）の一行の幅(ドット数)を取得または設定する。</para>
			 *<para>設定できる値は、用紙幅を72mmに設定した場合は432、512、640のいずれかです。</para>
			 *<para>用紙幅を96mmに設定した場合は432、512、576のいずれかです。</para>
			 *<para>この値は、有効な値であれば良く、この端末から印字には影響しません。</para>
			 *<para>場内アナウンス端末や表示端末などに対応させるために用意されています。</para>
			 *<returns>一行の幅(ドット)(ページモード設定時)</returns>
			 */
			/*en
			 *<para>Gets or sets the width (number of dots) of one line in receipt mode (in page mode) </ para>
			 *<para>The value that can be set is 432, 512, or 640 when the paper width is set to 72 mm. </ para>
			 *<para>If the paper width is set to 96mm, it will be 432, 512 or 576. </ para>
			 *<para>This value is valid as long as it is valid, and does not affect printing from this terminal. </ para>
			 *<para>It is prepared to support on-floor announcement terminals and display terminals. </ para>
			 *<returns> Width of one line (dot) (in page mode) </ returns>
			 */
			public long RecLineWidth
            {
                get
                {
                    try
                    {
                        return pv.m_RecLineWidth;
                    }
                    catch (System.Exception)
                    {
                        return pv.m_RecLineWidth;
                    }
                }
                set
                {
                    try
                    {
                        posSemaphore.Wait();
						long testWidth = value;
                        // pv keeps the caller's exact value. Only the copy in testWidth is rounded
                        // for the printer command.
                        pv.m_RecLineWidth = value;
                        // A width of 512 is only stored and sends no command.
                        if (value != 512)
                        {
                            // Rounds up to the next multiple of 8. For 500, 500 % 8 is 4, so 4 is
                            // added and 504 is sent; an exact multiple such as 432 is kept.
                            if ((testWidth%8) > 0)
                            {
                                long num = testWidth % 8;
                                testWidth = testWidth + (8 - num);
                            }

                            // The four-byte command 29, 87 is followed by the width as a low byte
                            // then a high byte. For 504 these are 248 (504 % 256) and 1 (504 /
                            // 256).
                            byte[] sendBytes = new byte[]
                            {
                        29, 87, (byte)(testWidth % 256),
                                (byte)(testWidth / 256)
                            };

                            // With no port selected the command is built but not sent. Send errors
                            // are swallowed by the empty catch, and the finally block still
                            // releases the semaphore.
                            switch (Connectinterface)
                            {
                                case Settings.CPL_PORT_BT:
                                    bluetoothport.Send(sendBytes, sendBytes.Length);
                                    break;
                                case Settings.CPL_PORT_WIFI:
                                    this.wifiport.Send(sendBytes, sendBytes.Length);
                                    break;
                            }
                        }
                    } catch (System.Exception)
                    {
                    }
                    finally
                    {
                        posSemaphore.Release();
                    }
                }
            }

            private byte RandomByte()
            {
                // Builds a value in the range 1 to 100 from each random byte as byte % 100 + 1. It
                // then takes the first value above 1, scanning the buffer from index 0. A byte of
                // 250 gives 51; a byte of 0 or 200 gives 1 and is skipped.
                byte randomValue = 0;
                bool found = false;
                byte[] buffer = new byte[8];
                // A new Random is created on every call.
                System.Random random = new System.Random();
                while (randomValue < 1000)
                {
                    random.NextBytes(buffer);
                    for (int i = 0; i < 8; i++)
                    {
                        randomValue = (byte)(buffer[i] % 100 + 1);
                        if (randomValue > 1 && randomValue <= 100)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
                return randomValue;
            }

            private byte RandomReverseByte()
            {
                // Same mapping as RandomByte, but the buffer is scanned from index 7 down to 0, so
                // the last qualifying byte of each batch wins.
                byte randomValue = 0;
                bool found = false;
                byte[] buffer = new byte[8];
                System.Random random = new System.Random();
                while (randomValue < 1000u)
                {
                    random.NextBytes(buffer);
                    for (int i = 7; i >= 0; i--)
                    {
                        randomValue = (byte)(buffer[i] % 100 + 1);
                        if (randomValue > 1 && randomValue <= 100)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
                return randomValue;
            }

            /// <summary>
            /// The same routing as IsConnected(), but the index is passed to the Bluetooth port;
            /// for Wi-Fi the index is ignored.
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
                            else return 0;
                        case Settings.CPL_PORT_WIFI:
                            return wifiport.iConnecting;
                        default:
                            return 0;
                    }
                }
                catch (System.Exception)
                {
                    return 0;
                }
            }

            /// <summary>
            /// Only Bluetooth uses the index to pick a printer. For Wi-Fi this returns the
            /// connection state and selects nothing; without a port, or on an exception, it returns
            /// 0.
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
                            else return 0;
                        case Settings.CPL_PORT_WIFI:
                            return wifiport.iConnecting;
                        default:
                            return 0;
                    }
                }
                catch (System.Exception)
                {
                    return 0;
                }
            }

            /// <summary>
            /// <para>Printer status</para>
            /// </summary>
            public long status()
            {
                // Returns the stored status, which the constructor sets to 0. No status request is
                // sent to the printer here.
                return pv.m_PrinterStatus;
            }

            public int DownloadBitmapPrint(long Alignment)
            {
                // Alignments 0, 1 and 2 each send their own alignment sequence first. Any other
                // value leaves the current alignment unchanged.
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
                // Prints the downloaded bitmap, then restores the alignment that case 0 selects,
                // so later text is not printed with the bitmap's alignment.
                Send("\u001D/0");
                Send("\u001Ba0");
                return 0;
            }

            public long PrintNormal(string Data)
            {
                // DoubleHeight is recomputed from this call's text alone; the reset below reads it
                // before anything else does.
                DoubleHeight = false;
                RotateStatus rotateStatus = new RotateStatus();
                rotateStatus.RotateCheck(Data);
                // If the text contains any of these three escape sequences, DoubleHeight is set.
                // In page mode this adds a CR LF before the reset sequence.
                if (Data.IndexOf("\u001B|3C") != -1 || Data.IndexOf("\u001B|4C") != -1 || Data.IndexOf("\u001B|2vC") != -1)
                {
                    DoubleHeight = true;
                }
                else
                {
                    DoubleHeight = false;
                }

                // The character count picks which of two reset sequences is sent. Counts outside
                // both sets send no reset sequence.
                sendstring = "";
                // The two reset strings differ only in the argument after ESC !: F for 36, 42 and
                // 53, G for 48, 56, 70 and 71. For any other count sendstring stays empty and Send
                // is called with an empty string.
                if (pv.m_RecLineChars == 36 || pv.m_RecLineChars == 42 || pv.m_RecLineChars == 53)
                {
                    if (CurrentPageMode && DoubleHeight)
                    {
                        sendstring = "\r\n\u001BE0\u001B-0\u001B!F\u001DB0\u001Ba0";
                    }
                    else
                    {
                        sendstring = "\u001BE0\u001B-0\u001B!F\u001DB0\u001Ba0";
                    }
                }
                else if (pv.m_RecLineChars == 48 || pv.m_RecLineChars == 56 || pv.m_RecLineChars == 70 || pv.m_RecLineChars == 71)
                {
                    if (CurrentPageMode && DoubleHeight)
                    {
                        sendstring = "\r\n\u001BE0\u001B-0\u001B!G\u001DB0\u001Ba0";
                    }
                    else
                    {
                        sendstring = "\u001BE0\u001B-0\u001B!G\u001DB0\u001Ba0";
                    }
                }
                Send(sendstring);
                // Cleared so that the reset sequence, already sent, is not sent again with the
                // text.
                sendstring = "";

                DoDataValidate validator = new DoDataValidate();
                // The text sent to the printer is the validator's output, not Data itself.
                pubstring = validator.DataValidateCheck(Data);

                long lineSpacing;
                // Page mode uses the configured spacing; otherwise it is doubled. The result is
                // then clamped to 1 to 255 because it is sent as one character. For example, 150
                // outside page mode becomes 300 and is capped at 255, and 0 becomes 1.
                if (CurrentPageMode)
                {
                    lineSpacing = pv.m_RecLineSpacing;
                }
                else
                {
                    lineSpacing = pv.m_RecLineSpacing * 2;
                }
                if (lineSpacing > 255)
                {
                    lineSpacing = 255;
                }
                if (lineSpacing == 0)
                {
                    lineSpacing = 1;
                }

                // With no rotation, the spacing command and its single spacing character go before
                // the text. Any other rotate value sends the text without a spacing command.
                if (pv.m_RotateCtrl == 0)
                {
                    sendstring = string.Format("{0}{1}{2}{3}", sendstring, "\u001B3", System.Convert.ToChar(lineSpacing), pubstring);
                }
                else
                {
                    sendstring = string.Format("{0}{1}", sendstring, pubstring);
                }

                // In rotate modes 1 and 2, text without a line break is buffered. Earlier buffered
                // text is prepended first, so partial pieces build up across calls in pv.
                if (pv.m_RotateCtrl == 1 || pv.m_RotateCtrl == 2)
                {
                    if (pv.m_SaveDataLength != 0)
                    {
                        sendstring = pv.m_SaveData + sendstring;
                    }
                    // No CR or LF yet: the accumulated text is saved and the method returns
                    // without sending anything.
                    if (sendstring.IndexOf("\r") == -1 && sendstring.IndexOf("\n") == -1)
                    {
                        pv.m_SaveDataLength = sendstring.Length;
                        pv.m_SaveData = sendstring;
                        return 0;
                    }
                    else
                    {
                        string lineFeeds = "";
                        // Once a line break arrives, m_RotateCrCtrl line feeds go in front of the
                        // buffered text; a value of 2 prepends two LFs. The buffer and the counter
                        // are then reset so the next line starts empty.
                        for (int i = 0; i < pv.m_RotateCrCtrl; i++)
                        {
                            lineFeeds += "\n";
                        }
                        sendstring = lineFeeds + sendstring;
                        pv.m_SaveDataLength = 0;
                        pv.m_SaveData = "";
                        pv.m_RotateCrCtrl = 0;
                    }
                }
                // Text held back in rotate mode is sent here with the call that completes the line.
                Send(sendstring);
                return 0;
            }
        }
    }
}
