/*
 * Drives a receipt printer through an ESCPOSPrinter object. connect picks LAN for any address
 * containing a dot and Bluetooth otherwise, and every later method uses the escp object that
 * connect creates. printNormal passes text through DataValidateCheck, which rewrites ESC '|' tags
 * into printer escape sequences; barcode, bitmap, page-mode and raw-command methods hand their
 * arguments almost directly to escp. Status lives in currentStatus: on Bluetooth a notification
 * handler parses incoming bytes and printResults clears bReceived so printStatus can wait for it,
 * while on LAN printStatus polls RecvChars itself.
 */
using System;
using System.Text;
using Plugin.RalbeRix.Abstractions;
using Xamarin.Quadetix.iOSSDK;
using System.Collections.ObjectModel;
using UIKit;
using CoreText;
using Foundation;
using ExternalAccessory;
using System.Threading.Tasks;
using System.Runtime.InteropServices;

namespace Plugin.RalbeRix
{
    /// <summary>
    /// Implementation for QuadetixPOSPrinterXamarinSDK
    /// </summary>
    public class VeltaRenESCPImplementation : IVeltaRenESCP
    {
        /// <summary>
        /// Created anew by each connect. Every printing, status and setting method dereferences it,
        /// so calling one before connect throws a NullReferenceException.
        /// </summary>
        private ESCPOSPrinter escp;
        /// <summary>
        /// Replaced by every connectableDevice call, which reads ConnectedPrinter from it.
        /// </summary>
        private PortDirect portDirect;
        /// <summary>
        /// Handshake flag for the Bluetooth path. printResults sets it false before sending its
        /// request, HandleDataReceivedNotification sets it true on any data notification, and
        /// printStatus waits on it. Its starting value of true makes printStatus return at once if
        /// printResults was never called.
        /// </summary>
        private bool bReceived = true;
        /// <summary>
        /// Token from AddObserver in connect; disconnect passes it to RemoveObserver so the handler
        /// stops firing once the port is closed.
        /// </summary>
        private NSObject observer;
        /// <summary>
        /// Status codes returned by printResults and printStatus. Each is a separate bit, but the
        /// code here assigns only one of them at a time, or 0 for ready.
        /// </summary>
        public readonly int CMP_STS_TIMEOUT = 0x100;
        public readonly int CMP_STS_PRINTEROFF = 0x080;
        public readonly int CMP_STS_MSR_READ = 0x040;
        public readonly int CMP_STS_PAPER_EMPTY = 0x020;
        public readonly int CMP_STS_COVER_OPEN = 0x010;
        public readonly int CMP_STS_BATTERY_LOW = 0x008;

        /// <summary>
        /// Last decoded status, 0 when ready. It is written by the notification handler and by the
        /// LAN branch of printStatus. On Bluetooth a nonzero value makes printResults and
        /// printStatus return it at once. Only a later response that the handler classifies as
        /// ready resets it to 0.
        /// </summary>
        private int currentStatus;
        /// <summary>
        /// 0 for Bluetooth and 1 for LAN, set by connect from the shape of the address. disconnect,
        /// printResults and both printStatus overloads branch on it.
        /// </summary>
        int thisInterface;
        /// <summary>
        /// Rebuilt from scratch on every connectableDevice call, so a collection returned earlier
        /// is not updated by later scans.
        /// </summary>
        public ObservableCollection<connectableDeviceInfo> connectableDeviceInfoS;

        /// <summary>
        /// Lists the printers reported by a new PortDirect. Each entry's Name is the ToString of
        /// the reported object and its Address is the literal "bluetooth". Because that text
        /// contains no dot, connect treats it as Bluetooth. An empty report yields an empty
        /// collection.
        /// </summary>
        public async Task<ObservableCollection<connectableDeviceInfo>> connectableDevice()
        {
            // Yields once so the rest of the method runs as a continuation; the same 1 ms delay
            // opens nearly every public method below.
            await Task.Delay(1);

            this.portDirect = new PortDirect();

            this.connectableDeviceInfoS = new ObservableCollection<connectableDeviceInfo>();

            NSObject[] obj = this.portDirect.ConnectedPrinter;

            if (obj.Length != 0)
            {
                for (int i = 0; i < obj.Length; i++)
                {
                    // The address text is fixed because connect ignores it for Bluetooth anyway
                    // and always opens the port named "bluetooth".
                    this.connectableDeviceInfoS.Add(new connectableDeviceInfo() { Name = obj.GetValue(i).ToString(), Address = "bluetooth" });
                }
            }
            // The returned collection is the same instance kept in connectableDeviceInfoS.
            return connectableDeviceInfoS;
        }
        /// <summary>
        /// Runs on each data-received notification registered in connect. It drains every byte the
        /// port reports as available into a local 512-byte window, classifies the tail of that
        /// window into currentStatus, and finally sets bReceived so a waiting printStatus can
        /// return. The window is local, so bytes from one notification are never combined with
        /// those of the next.
        /// </summary>
        private void HandleDataReceivedNotification(NSNotification notification)
        {
            nint size;
            int recv_data_size = 0;
            // Rolling window that holds at most the last 512 bytes read in this notification;
            // recv_data_size counts how many of its leading bytes are valid.
            byte[] tmp_data = new byte[512];
            byte[] rev_data = new byte[256];

            // The notification's object is cast to EABluetoothPort; any other object type throws
            // InvalidCastException here.
            EABluetoothPort port_obj = (EABluetoothPort)notification.Object;

            // Keeps reading until ReadBytesAvailable reports 0, so one notification can consume
            // several chunks.
            while ((size = port_obj.ReadBytesAvailable()) > 0)
            {
                NSData data = port_obj.ReadData((nuint)size);

                rev_data = new byte[data.Length];

                // Copies the chunk out of native memory so that Buffer.BlockCopy can move it into
                // the managed window.
                System.Runtime.InteropServices.Marshal.Copy(data.Bytes, rev_data, 0, Convert.ToInt32(data.Length));

                int count = rev_data.Length;
                // A chunk of 512 bytes or more replaces the whole window with the chunk's own last
                // 512 bytes and drops everything read before it. For example, a 600-byte chunk
                // copies its bytes 88 to 599.
                if (count >= tmp_data.Length)
                {
                    // keep only the most recent bytes of the response
                    Buffer.BlockCopy(rev_data, count - tmp_data.Length, tmp_data, 0, tmp_data.Length);
                    recv_data_size = tmp_data.Length;
                    continue;
                }
                // The window would overflow, so it slides left until exactly count bytes of room
                // remain at the end. For example, recv_data_size 500 and count 20 give keep 492:
                // bytes 8 to 499 move to 0 to 491, and the append below fills 492 to 511.
                if (recv_data_size + count > tmp_data.Length)
                {
                    int keep = tmp_data.Length - count;
                    Buffer.BlockCopy(tmp_data, recv_data_size - keep, tmp_data, 0, keep);
                    recv_data_size = keep;
                }

                // Appends the chunk after the valid bytes; the two branches above keep
                // recv_data_size + count within 512.
                Buffer.BlockCopy(rev_data, 0, tmp_data, recv_data_size, count);

                recv_data_size += count;
            }

            // Classification looks only at the window's tail, chosen by its length. With seven or
            // more bytes, a fixed byte pattern at offsets -7, -5, -3 and -2 means ready (0), and
            // any other tail leaves currentStatus as it was.
            if (recv_data_size >= 7)
            {
                if (tmp_data[recv_data_size - 3] == 0x46 && tmp_data[recv_data_size - 2] == 0x46 && tmp_data[recv_data_size - 7] == 0x37 && tmp_data[recv_data_size - 5] == 0x46)
                {
                    this.currentStatus = 0;
                }
            }
            else if (recv_data_size >= 4)
            {
                // With four to six bytes, bits 0x0C of the second-to-last byte take precedence and
                // mean paper empty. Otherwise bit 0x20 of the fourth-from-last byte means cover
                // open, and anything else means ready. For example, the 4-byte tail 20 00 04 00
                // reports paper empty even though the cover bit is also set.
                if ((tmp_data[recv_data_size - 2] & 0x0C) > 0)
                {
                    this.currentStatus = CMP_STS_PAPER_EMPTY; // End
                }
                else
                {
                    if ((tmp_data[recv_data_size - 4] & 0x20) > 0)
                    {
                        this.currentStatus = CMP_STS_COVER_OPEN; //End
                    }
                    else
                    {
                        this.currentStatus = 0;
                    }
                }
            }
            else if (recv_data_size >= 2 && tmp_data[0] == 0xFD && tmp_data[1] == 0xFE)
            {
                // With two or three bytes, the fixed pair 0xFD 0xFE at the start means printer
                // off. Any other short input, including zero or one byte, leaves the status
                // unchanged.
                this.currentStatus = CMP_STS_PRINTEROFF;
            }
            // This is set even when nothing was read or nothing matched, so a waiting printStatus
            // stops on any notification, not only on a recognised response.
            bReceived = true;
        }

        /// <summary>
        /// Opens the port and returns OpenPort's handle cast to int. An address with a dot selects
        /// LAN: it is split at the first colon into host and port, with 9100 as the default port.
        /// Anything else selects Bluetooth, and the text itself is not passed on. For Bluetooth, a
        /// handle of 0 counts as success and triggers AsbOn; the data-received observer is
        /// registered whatever the handle.
        /// </summary>
        public async Task<int> connect(string macAddress)
        {
            nint phandle = 0;

            string strIP = string.Empty;
            await Task.Delay(1);
            int pos;
            int pos2;
            int tmp;

            // Replaces any earlier escp object; only disconnect calls ClosePort.
            escp = new ESCPOSPrinter();

            // A code page stored in the shared ConnectionStructure instance is applied to the new
            // escp before the port opens; a stored 0 skips this step.
            ConnectionStructure conStr = ConnectionStructure.Instance;
            if (conStr.MyCodePage != 0)
            {
                await this.setCodePage(conStr.MyCodePage);
            }
            // The dot test alone decides the transport, so any address text containing a dot is
            // opened as a LAN host.
            if (macAddress.Contains("."))
            {
                //This is LAN Port
                this.thisInterface = 1;
                if (macAddress.Contains(":"))
                {
                    int iLen = macAddress.Length;
                    // Splits at the first colon: the host is everything before it and the port is
                    // the rest. For a 14-character value with the colon at index 9, pos becomes
                    // 10, pos2 becomes 4, and the last four characters are parsed as the port.
                    // int.Parse throws FormatException if they are not digits, including the empty
                    // port left by a trailing colon.
                    pos = macAddress.IndexOf(":");
                    strIP = macAddress.Substring(0, pos);
                    pos += 1;
                    pos2 = iLen - pos;
                    tmp = int.Parse(macAddress.Substring(pos, pos2));

                    phandle = escp.OpenPort(strIP, tmp);
                }
                else
                {
                    // Substring over the full length is a copy of the whole address, used as the
                    // host with the default port.
                    strIP = macAddress.Substring(0, macAddress.Length);

                    phandle = escp.OpenPort(strIP, 9100);
                }
            }
            else
            {
                this.thisInterface = 0;
                //This is bluetooth
                strIP = macAddress.Substring(0, macAddress.Length);

                // The Bluetooth port is opened by the fixed name "bluetooth", so the macAddress
                // text has no effect on which device is used.
                phandle = escp.OpenPort("bluetooth", 9100);

                // 0 is the success value on this path, so AsbOn runs only after a successful open.
                if (phandle == 0)
                {
                    escp.AsbOn();
                }
            }

            if (this.thisInterface == 0)
            {
                // Registered on every Bluetooth connect whatever the handle;
                // HandleDataReceivedNotification is the only place that updates status on this
                // transport.
                observer = NSNotificationCenter.DefaultCenter.AddObserver(bluetoothConstants.EADSessionDataReceivedNotification, HandleDataReceivedNotification);

                EAAccessoryManager.SharedAccessoryManager.RegisterForLocalNotifications();
            }

            // Callers get the raw handle; no success or failure value is interpreted here for LAN.
            return (int)phandle;
        }

        /// <summary>
        /// Calls AsbOff while the port is still open, then ClosePort, then for Bluetooth removes
        /// the observer and unregisters accessory notifications. It always returns 0, and it throws
        /// NullReferenceException if connect never ran.
        /// </summary>
        public async Task<int> disconnect()
        {
            await Task.Delay(1);
            this.escp.AsbOff();

            escp.ClosePort();

            if (this.thisInterface == 0)
            {
                //This is bluetooth
                NSNotificationCenter.DefaultCenter.RemoveObserver(observer);
                EAAccessoryManager.SharedAccessoryManager.UnregisterForLocalNotifications();
            }
            return 0;
        }

        /// <summary>
        /// Starts a status query by clearing bReceived first, so the next printStatus waits for a
        /// fresh Bluetooth notification, then sending the fixed command bytes below. On Bluetooth
        /// it returns a stored nonzero status without sending anything, and otherwise returns
        /// PrintData's result. On LAN it always sends and returns 0.
        /// </summary>
        public async Task<int> printResults()
        {

            // Fixed request bytes, sent as-is through PrintData with a reference to the first byte
            // and the array length.
            byte[] chkResultsCommand = new byte[] { 0x1D, 0x28, 0x48, 0x06, 0x00, 0x30, 0x30, 0x46, 0x46, 0x46, 0x46 };

            // Cleared before the delay and the send, so a notification caused by this request can
            // only set it back to true.
            this.bReceived = false;
            await Task.Delay(1);

            if (this.thisInterface == 0)
            {
                // While a nonzero status is stored, nothing is sent and bReceived stays false.
                if (this.currentStatus != 0)
                {
                    return this.currentStatus;
                }

                return (int)escp.PrintData(ref chkResultsCommand[0], chkResultsCommand.Length);
            }
            else
            {
                // The PrintData result is discarded on LAN; the reply is read later by printStatus
                // through RecvChars.
                escp.PrintData(ref chkResultsCommand[0], chkResultsCommand.Length);
                return 0;
            }
        }

        /// <summary>
        /// Waits up to about ten seconds for a status and returns currentStatus. On Bluetooth it
        /// returns a stored nonzero status at once, and otherwise sleeps in 1-second steps until
        /// the handler sets bReceived; ten waits without a notification set CMP_STS_TIMEOUT. On LAN
        /// it polls RecvChars once per second and classifies the first nonempty read with the same
        /// tail rules as the handler.
        /// </summary>
        public async Task<int> printStatus()
        {
            int retryCnt = 0;


            // 64-byte receive buffer for the LAN path; RecvChars writes through a reference to its
            // first element, with buf.Length as the limit.
            byte[] buf = new byte[64];

            await Task.Delay(1);
            if (this.thisInterface == 0)
            {
                if (this.currentStatus != 0)
                {
                    return this.currentStatus;
                }
                // If bReceived is already true, because printResults was not called or its
                // response already arrived, the loop is skipped and the current status is
                // returned.
                while (this.bReceived == false)
                {
                    await Task.Delay(1000);
                    // retryCnt reaches 10 after the tenth 1-second delay, so the timeout fires
                    // after roughly ten seconds and the break leaves bReceived false.
                    if (++retryCnt > 9)
                    {
                        this.currentStatus = CMP_STS_TIMEOUT;
                        break;
                    }
                }
            }
            else
            {
                while (true)
                {
                    // Polled once per pass; a result of 0 or less falls through to the delay
                    // below.
                    nint recvSize = escp.RecvChars(ref buf[0], buf.Length);

                    if (recvSize > 0)
                    {
                        // Same tail rules as HandleDataReceivedNotification, applied to this
                        // single read instead of a rolling window. Seven or more bytes must match
                        // the fixed pattern or the status is left unchanged, four to six bytes
                        // check the paper bits and then the cover bit, and two or three bytes
                        // beginning 0xFD 0xFE mean printer off.
                        if (recvSize >= 7)
                        {
                            if (buf[recvSize - 3] == 0x46 && buf[recvSize - 2] == 0x46 && buf[recvSize - 7] == 0x37 && buf[recvSize - 5] == 0x46)
                            {
                                this.currentStatus = 0;
                            }
                        }
                        else if (recvSize >= 4)
                        {
                            if ((buf[recvSize - 2] & 0x0C) > 0)
                            {
                                this.currentStatus = CMP_STS_PAPER_EMPTY; // End
                            }
                            else
                            {
                                if ((buf[recvSize - 4] & 0x20) > 0)
                                {
                                    this.currentStatus = CMP_STS_COVER_OPEN; //End
                                }
                                else
                                {
                                    this.currentStatus = 0;
                                }
                            }
                        }
                        else if (recvSize >= 2 && buf[0] == 0xFD && buf[1] == 0xFE)
                        {
                            this.currentStatus = CMP_STS_PRINTEROFF;
                        }
                        // Any nonempty read ends the wait, even one that matched no rule, which
                        // leaves the previous status in place.
                        break;
                    }
                    // This gives ten polls separated by 1-second delays; after the tenth delay the
                    // loop gives up without a final poll.
                    await Task.Delay(1000);
                    if (++retryCnt > 9)
                    {
                        this.currentStatus = CMP_STS_TIMEOUT;
                        break;
                    }
                }
            }

            return this.currentStatus;
        }

        /// <summary>
        /// Same as printStatus() except that the retry limit comes from seconds, so the timeout
        /// fires after seconds + 1 one-second delays. For example, 5 gives up on the sixth delay,
        /// and 0 or a negative value gives up after the first. On Bluetooth, a bReceived that is
        /// already true still returns at once.
        /// </summary>
        public async Task<int> printStatus(int seconds)
        {
            int retryCnt = 0;

            byte[] buf = new byte[64];

            await Task.Delay(1);
            if (this.thisInterface == 0)
            {
                if (this.currentStatus != 0)
                {
                    return this.currentStatus;
                }
                while (this.bReceived == false)
                {
                    await Task.Delay(1000);
                    if (++retryCnt > seconds)
                    {
                        this.currentStatus = CMP_STS_TIMEOUT;
                        break;
                    }
                }
            }
            else
            {
                while (true)
                {
                    nint recvSize = escp.RecvChars(ref buf[0], buf.Length);

                    if (recvSize > 0)
                    {
                        if (recvSize >= 7)
                        {
                            if (buf[recvSize - 3] == 0x46 && buf[recvSize - 2] == 0x46 && buf[recvSize - 7] == 0x37 && buf[recvSize - 5] == 0x46)
                            {
                                this.currentStatus = 0;
                            }
                        }
                        else if (recvSize >= 4)
                        {
                            if ((buf[recvSize - 2] & 0x0C) > 0)
                            {
                                this.currentStatus = CMP_STS_PAPER_EMPTY; // End
                            }
                            else
                            {
                                if ((buf[recvSize - 4] & 0x20) > 0)
                                {
                                    this.currentStatus = CMP_STS_COVER_OPEN; //End
                                }
                                else
                                {
                                    this.currentStatus = 0;
                                }
                            }
                        }
                        else if (recvSize >= 2 && buf[0] == 0xFD && buf[1] == 0xFE)
                        {
                            this.currentStatus = CMP_STS_PRINTEROFF;
                        }
                        break;
                    }
                    await Task.Delay(1000);
                    if (++retryCnt > seconds)
                    {
                        this.currentStatus = CMP_STS_TIMEOUT;
                        break;
                    }
                }
            }
            return this.currentStatus;
        }
        /// <summary>
        /// Characters per line. DataValidateCheck and printNormal treat 32, 48 or 68 as one font
        /// group and 42, 64 or 92 as the other. Any other value leaves DataValidateCheck's font
        /// byte at 0 and printNormal's prefix empty.
        /// </summary>
        private long m_RecLineChars = 32;
        private long m_RotateCtrl;
        private long m_RotateCrCtrl;
        private long m_RecLineWidth = 384; //78mm  (in 203*203 dpi)
        private long m_RecLineSpacing = 30;
        private long m_SaveDataLength;
        /// <summary>
        /// Widest line seen by DataValidateCheck, in width units where a double-width character
        /// counts 2; it is raised only when a finished line exceeds it.
        /// </summary>
        private long m_RecSidewaysChars;
        /// <summary>
        /// Width units already used on the current unfinished line, carried from one
        /// DataValidateCheck call to the next while m_SaveFlag is set.
        /// </summary>
        private long m_RecSidewaysCharsCur;
        /// <summary>
        /// Number of line feeds emitted before the cut sequence by the fP tag.
        /// </summary>
        private long m_RecLinesToPaperCut = 3;
        private long m_PrinterStatus;
        /// <summary>
        /// When true, printNormal puts a CR LF in front of its reset sequence for text containing
        /// the double-height tags it checks.
        /// </summary>
        private bool CurrentPageMode;
        /// <summary>
        /// True while a line stays open across DataValidateCheck calls. It is set at the start of a
        /// call and cleared by each CR or LF; if it is still set at the end, the running width is
        /// saved to m_RecSidewaysCharsCur.
        /// </summary>
        private bool m_SaveFlag;
        /// <summary>
        /// Recomputed by every printNormal call from the text it is given.
        /// </summary>
        private bool DoubleHeight;
        /// <summary>
        /// Result slot shared by the searching barcode helpers; a helper in which no width fits
        /// returns whatever an earlier call left here.
        /// </summary>
        private int barcodeWidth;
        /// <summary>
        /// Target barcode width in dots, copied from barWidth by printBarCode before it calls a
        /// helper.
        /// </summary>
        private int Dot_Width;
        /// <summary>
        /// Code page last requested through setCodePage, kept even when setCodePage rejects it;
        /// 88591 is one of the values that method accepts.
        /// </summary>
        int MyCodePage = 88591;

        /// <summary>
        /// Translates text containing ESC '|' tags into a printer string. Ordinary characters are
        /// copied and counted toward the line width. A tag is ESC, '|', optional decimal digits
        /// (tagValue), an optional lowercase modifier and a final uppercase letter that selects the
        /// action. A recognised tag emits escape sequences and is consumed; an unrecognised one is
        /// copied as a literal ESC and '|', and its remaining characters then print as text.
        /// </summary>
        private string DataValidateCheck(string Data)
        {
            long x = 0;
            int TempDataIndex = 0;
            int RetStrIndex = 0;
            // Print-mode byte sent with ESC ! and built up by the tags: 0x08 for bold, with 0x10
            // and 0x20 toggled by the size tags. It starts at 0x40 or 0x41 depending on the
            // line-chars group.
            byte font = 0x00;
            // Character-size byte sent with GS !; the h size tags set its high nibble and the v
            // size tags set its low nibble.
            byte size = 0x00;
            // Underline state from the uC tag, 0 for off or 1 or 2, re-emitted after most
            // print-mode changes so the new ESC ! keeps it.
            byte rev = 0x00;
            char tempStr;
            System.Text.StringBuilder RetStr = new System.Text.StringBuilder("", 4096);
            // 1 at a line start (on entry and after CR or LF) and 0 after any other character; the
            // Ac, Ar and N tags emit alignment only while it is 1.
            byte cut_flg = 0;
            long feedSize = 0;
            // Width units on the current line: each ordinary character adds tmpColor + 1, so under
            // a double-width tag (tmpColor 1) the text "AB" adds 4.
            int sidewaysChars = 0;
            int IsReLoop;
            int srcInc;
            int tagValue;
            // Extra width units per character from the active size tag: 0 for normal, 1 for
            // double, and tagValue - 1 for the h sizes 3 to 8.
            int tmpColor = 0;


            // Resets the formatting state for this call according to the line-chars group. A call
            // that continues an open line (m_SaveFlag true) resumes the width count saved by the
            // previous call. For any other m_RecLineChars none of this runs, and font stays 0.
            if (m_RecLineChars == 32 || m_RecLineChars == 48 || m_RecLineChars == 68)
            {
                font = 0x40;
                size = 0x00;
                rev = 0x00;
                cut_flg = 1;
                if (m_SaveFlag == false)
                {
                    m_SaveFlag = true;
                    sidewaysChars = 0;
                }
                else if (m_SaveFlag == true)
                {
                    sidewaysChars = (int)m_RecSidewaysCharsCur;
                }
                tmpColor = 0;
            }
            else if (m_RecLineChars == 42 || m_RecLineChars == 64 || m_RecLineChars == 92)
            {
                font = 0x41;
                size = 0x00;
                rev = 0x00;
                cut_flg = 1;
                if (m_SaveFlag == false)
                {
                    m_SaveFlag = true;
                    sidewaysChars = 0;
                }
                else if (m_SaveFlag == true)
                {
                    sidewaysChars = (int)m_RecSidewaysCharsCur;
                }
                tmpColor = 0;
            }

            // Walks Data once: TempDataIndex only moves forward, and RetStrIndex marks where the
            // next output is inserted.
            while (TempDataIndex != Data.Length && x == 0)
            {
                // Data[TempDataIndex + 1] is read only when it exists, so text that ends with a
                // lone ESC prints it as ordinary text.
                if (Data[TempDataIndex] != 0x1B || TempDataIndex + 1 >= Data.Length || Data[TempDataIndex + 1] != '|')
                {
                    if (Data[TempDataIndex] == '\r' || Data[TempDataIndex] == '\n')
                    {
                        // A line break closes the line. It records the widest line so far,
                        // restores line-start state, drops the size-tag width bonus and ends the
                        // carry-over to the next call; the font and size bytes are kept.
                        cut_flg = 1;
                        if (sidewaysChars >= m_RecSidewaysChars)
                        {
                            m_RecSidewaysChars = sidewaysChars;
                        }
                        m_RecSidewaysCharsCur = 0;
                        m_SaveFlag = false;
                        sidewaysChars = 0;
                        tmpColor = 0;
                    }
                    else
                    {
                        cut_flg = 0;
                        sidewaysChars = sidewaysChars + tmpColor + 1;
                    }

                    tempStr = Data[TempDataIndex];
                    ++TempDataIndex;

                    // Outside a tag RetStrIndex equals RetStr.Length, so this insert normally
                    // works as an append.
                    RetStr.Insert(RetStrIndex, string.Format("{0}", tempStr));
                    ++RetStrIndex;
                }
                else
                {
                    bool bErr = false;
                    char cBuf;
                    char uBuf;

                    int srcStart = TempDataIndex + 2;
                    srcInc = srcStart;
                    while (srcInc < Data.Length && char.IsDigit(Data[srcInc]))
                    {
                        srcInc++;
                    }
                    if (srcStart != srcInc)
                    {
                        // countDigit is larger than 0
                        uBuf = Data[srcStart];
                        // TryParse leaves tagValue at 0 when the digit run is too large for int.
                        int.TryParse(Data.Substring(srcStart, srcInc - srcStart), out tagValue);
                    }
                    else
                    {
                        tagValue = 0;
                    }

                    int srcIncIdx = srcInc;
                    // At most one lowercase letter is taken as the modifier, and srcIncIdx keeps
                    // its position. When there is none, srcInc equals srcIncIdx, which the
                    // switches below test.
                    if (srcInc < Data.Length && Data[srcInc] >= 'a' && Data[srcInc] <= 'z')
                    {
                        srcInc++;

                        if (Data[srcIncIdx] == 'r' && srcInc + 1 < Data.Length && Data[srcInc] == 'v' && Data[srcInc + 1] == 'C')
                        {
                            srcInc++;
                        }
                    }

                    // A tag cut off at the end of Data yields '\0', which falls to the default
                    // branch and is copied as literal text.
                    char tagChar = (srcInc < Data.Length) ? Data[srcInc] : '\0';
                    switch (tagChar)
                    {
                        case 'P':
                            if (srcInc == srcIncIdx)
                            {
                                RetStr.Insert(RetStrIndex, "\u001Bm");
                                break;
                            }
                            switch (Data[srcIncIdx])
                            {
                                case 'f':
                                    string tmpStr = "";
                                    for (int i = 0; i < m_RecLinesToPaperCut; i++)
                                    {
                                        tmpStr = tmpStr + '\n';
                                    }
                                    RetStr.Insert(RetStrIndex, string.Format("{0}\u001Bm", tmpStr));
                                    break;
                                case 's':
                                    RetStr.Insert(RetStrIndex, "");
                                    break;
                                default:
                                    bErr = true;
                                    break;
                            }
                            break;
                        case 'F':
                            // Without a modifier, Data[srcIncIdx] is the 'F' itself, which lands
                            // in default and makes the tag literal.
                            switch (Data[srcIncIdx])
                            {
                                case 'l':
                                    string tmpStr = "";
                                    if (tagValue == 0) tagValue = 1;
                                    for (int i = 0; i < tagValue; i++)
                                    {
                                        tmpStr = tmpStr + '\n';
                                    }
                                    RetStr.Insert(RetStrIndex, string.Format("{0}", tmpStr));
                                    break;
                                case 'u':
                                    // uF emits nothing while m_RotateCtrl is nonzero. Otherwise,
                                    // with feedSize at its starting 0, it emits ESC 3 with value
                                    // 1, a line feed, then ESC 3 with 0x3C.
                                    if (m_RotateCtrl != 0) break;
                                    IsReLoop = (int)feedSize;
                                    feedSize = feedSize * 2;
                                    if (IsReLoop > 50)
                                    {
                                        for (int i = 0; i < IsReLoop / 50; i++)
                                        {
                                            feedSize = feedSize * 2;
                                            if (feedSize == 0) feedSize = 1;
                                            RetStr.Insert(RetStrIndex, string.Format("\u001B3{0}\n", Convert.ToChar(feedSize)));
                                            RetStrIndex += 4;
                                        }
                                        feedSize = feedSize * 2;
                                    }
                                    if (feedSize == 0) feedSize = 1;
                                    RetStr.Insert(RetStrIndex, string.Format("\u001B3{0}\n\u001B3{1}", Convert.ToChar(feedSize), Convert.ToChar(0x3C)));
                                    break;
                                case 'r':
                                    RetStr.Insert(RetStrIndex, "");
                                    break;
                                default:
                                    bErr = true;
                                    break;
                            }
                            break;
                        case 'T':
                            // Tf is accepted and emits nothing; any other modifier, or none, makes
                            // the tag literal.
                            if (Data[srcIncIdx] == 'f')  /* must be "f" */
                            {
                                RetStr.Insert(RetStrIndex, "");
                            }
                            else
                            {
                                bErr = true;
                            }
                            break;
                        case 'C':
                            if (srcInc == srcIncIdx)
                            {
                                switch (tagValue)
                                {
                                    case 1:
                                        tmpColor = 0;
                                        if ((font & 0x20) > 0) font -= 0x20;	// cpi 12
                                        if ((font & 0x10) > 0) font -= 0x10;	// pitch narrow
                                        RetStr.Insert(RetStrIndex, string.Format("{0}{1}", "\u001B!", Convert.ToChar(font)));
                                        // RetStrIndex moves past the three inserted characters so
                                        // that the underline sequence lands after them rather than
                                        // before.
                                        RetStrIndex += 3;
                                        if (rev == 2)
                                        {
                                            RetStr.Insert(RetStrIndex, "\u001B-2");
                                        }
                                        else if (rev == 1)
                                        {
                                            RetStr.Insert(RetStrIndex, "\u001B-1");
                                        }
                                        break;
                                    case 2:
                                        tmpColor = 1;
                                        if ((font & 0x20) > 0) font -= 0x20;	// cpi cancel
                                        if ((font & 0x10) > 0) font -= 0x10;	// pitch narrow
                                        font = (byte)(font + 0x20);	        // cpi 15
                                        RetStr.Insert(RetStrIndex, string.Format("{0}{1}", "\u001B!", Convert.ToChar(font)));
                                        RetStrIndex += 3;
                                        if (rev == 2)
                                        {
                                            RetStr.Insert(RetStrIndex, "\u001B-2");
                                        }
                                        else if (rev == 1)
                                        {
                                            RetStr.Insert(RetStrIndex, "\u001B-1");
                                        }
                                        break;
                                    case 3:
                                        tmpColor = 0;
                                        if ((font & 0x20) > 0) font -= 0x20;	// cpi 12
                                        if ((font & 0x10) > 0) font -= 0x10;	// pitch narrow
                                        font = (byte)(font + 0x10);		// pitch wide
                                        RetStr.Insert(RetStrIndex, string.Format("{0}{1}", "\u001B!", Convert.ToChar(font)));
                                        RetStrIndex += 3;
                                        if (rev == 2)
                                        {
                                            RetStr.Insert(RetStrIndex, "\u001B-2");
                                        }
                                        else if (rev == 1)
                                        {
                                            RetStr.Insert(RetStrIndex, "\u001B-1");
                                        }
                                        break;
                                    case 4:
                                        tmpColor = 1;
                                        if ((font & 0x20) > 0) font -= 0x20;	// cpi 12
                                        if ((font & 0x10) > 0) font -= 0x10;	// pitch narrow
                                        font = (byte)(font + 0x30);		// cpi 15 + pitch wide
                                        RetStr.Insert(RetStrIndex, string.Format("{0}{1}", "\u001B!", Convert.ToChar(font)));
                                        RetStrIndex += 3;
                                        if (rev == 2)
                                        {
                                            RetStr.Insert(RetStrIndex, "\u001B-2");
                                        }
                                        else if (rev == 1)
                                        {
                                            RetStr.Insert(RetStrIndex, "\u001B-1");
                                        }
                                        break;
                                    default:
                                        bErr = true;
                                        break;
                                }
                                break;
                            }
                            switch (Data[srcIncIdx])
                            {
                                // bC sets the 0x08 bit in font so later ESC ! sequences keep bold,
                                // and emits ESC E 1 now.
                                case 'b':
                                    if ((font & 0x08) > 0) font -= 0x08;
                                    font += 0x08;
                                    RetStr.Insert(RetStrIndex, "\u001BE1");
                                    break;
                                case 'u':
                                    // uC with tagValue 2 selects underline mode 2; any other
                                    // value, including none, selects mode 1. rev records the
                                    // choice for later re-emission.
                                    if (tagValue == 2)
                                    {
                                        rev = 2;
                                        RetStr.Insert(RetStrIndex, "\u001B-2");
                                    }
                                    else
                                    {
                                        rev = 1;
                                        RetStr.Insert(RetStrIndex, "\u001B-1");
                                    }
                                    break;
                                case 'i':
                                    RetStr.Insert(RetStrIndex, "");
                                    break;
                                case 'r':
                                    // rC without the v is accepted and emits nothing, while rvC
                                    // emits GS B 1.
                                    if (Data[srcIncIdx + 1] == 'v')
                                    {
                                        RetStr.Insert(RetStrIndex, "\u001DB\u0001");
                                    }
                                    else
                                    {
                                        RetStr.Insert(RetStrIndex, "");
                                    }
                                    break;
                                case 's':
                                    RetStr.Insert(RetStrIndex, "");
                                    break;
                                case 'h':
                                    if (tagValue == 1)
                                    {
                                        tmpColor = 0;
                                        if ((font & 0x20) > 0) font -= 0x20;
                                        if (rev == 0)
                                        {
                                            RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}", Convert.ToChar(font)));
                                        }
                                        else if (rev == 1)
                                        {
                                            RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}\u001B-1", Convert.ToChar(font)));
                                        }
                                        else if (rev == 2)
                                        {
                                            RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}\u001B-2", Convert.ToChar(font)));
                                        }
                                    }
                                    else if (tagValue == 2)
                                    {
                                        tmpColor = 1;
                                        if ((font & 0x20) > 0) font -= 0x20;
                                        font += 0x20;
                                        if (size != 0)
                                        {
                                            size += 0x10;
                                            RetStr.Insert(RetStrIndex, string.Format("\u001D!{0}", Convert.ToChar(size)));
                                        }
                                        else
                                        {
                                            RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}", Convert.ToChar(font)));
                                            if (rev == 0)
                                            {
                                                RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}", Convert.ToChar(font)));
                                            }
                                            else if (rev == 1)
                                            {
                                                RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}\u001B-1", Convert.ToChar(font)));
                                            }
                                            else if (rev == 2)
                                            {
                                                RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}\u001B-2", Convert.ToChar(font)));
                                            }
                                        }
                                    }
                                    else if (tagValue >= 3 && tagValue <= 8)
                                    {
                                        tmpColor = tagValue - 1;
                                        if ((font & 0x20) > 0) font -= 0x20;
                                        size &= 0x0F;
                                        if ((font & 0x10) > 0)
                                        {
                                            font -= 0x10;
                                            size++;
                                        }
                                        switch (tagValue)
                                        {
                                            case 3:
                                                size += 0x20;
                                                break;
                                            case 4:
                                                size += 0x30;
                                                break;
                                            case 5:
                                                size += 0x40;
                                                break;
                                            case 6:
                                                size += 0x50;
                                                break;
                                            case 7:
                                                size += 0x60;
                                                break;
                                            case 8:
                                                size += 0x70;
                                                break;
                                        }
                                        RetStr.Insert(RetStrIndex, string.Format("\u001D!{0}", Convert.ToChar(size)));
                                    }
                                    else
                                    {
                                        RetStr.Insert(RetStrIndex, "");
                                    }
                                    break;
                                case 'v':
                                    // vC mirrors hC for the other axis. Value 1 clears the 0x10
                                    // font bit and 2 sets it. Values 3 to 8 clear it, move a set
                                    // 0x20 bit into size as 0x10, and write tagValue - 1 into the
                                    // low nibble. These sizes leave tmpColor at 0, so they add
                                    // nothing to the line-width count; values outside 1 to 8 emit
                                    // nothing.
                                    switch (tagValue)
                                    {
                                        case 1:
                                            tmpColor = 0;
                                            if ((font & 0x10) > 0) font -= 0x10;
                                            if (rev == 0)
                                            {
                                                RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}", Convert.ToChar(font)));
                                            }
                                            else if (rev == 1)
                                            {
                                                RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}\u001B-1", Convert.ToChar(font)));
                                            }
                                            else if (rev == 2)
                                            {
                                                RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}\u001B-2", Convert.ToChar(font)));
                                            }
                                            break;
                                        case 2:
                                            tmpColor = 0;
                                            if ((font & 0x10) > 0) font -= 0x10;
                                            font += 0x10;
                                            if (rev == 0)
                                            {
                                                RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}", Convert.ToChar(font)));
                                            }
                                            else if (rev == 1)
                                            {
                                                RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}\u001B-1", Convert.ToChar(font)));
                                            }
                                            else if (rev == 2)
                                            {
                                                RetStr.Insert(RetStrIndex, string.Format("\u001B!{0}\u001B-2", Convert.ToChar(font)));
                                            }
                                            break;
                                        case 3:
                                        case 4:
                                        case 5:
                                        case 6:
                                        case 7:
                                        case 8:
                                            tmpColor = 0;
                                            if ((font & 0x10) > 0) font -= 0x10;
                                            size &= 0xF0;
                                            if ((font & 0x20) > 0)
                                            {
                                                font -= 0x20;
                                                size += 0x10;
                                            }
                                            switch (tagValue)
                                            {
                                                case 3:
                                                    size += 2;
                                                    break;
                                                case 4:
                                                    size += 3;
                                                    break;
                                                case 5:
                                                    size += 4;
                                                    break;
                                                case 6:
                                                    size += 5;
                                                    break;
                                                case 7:
                                                    size += 6;
                                                    break;
                                                case 8:
                                                    size += 7;
                                                    break;
                                            }
                                            RetStr.Insert(RetStrIndex, string.Format("\u001D!{0}", Convert.ToChar(size)));
                                            break;
                                        default:
                                            RetStr.Insert(RetStrIndex, "");
                                            break;
                                    }
                                    break;
                                default:
                                    bErr = true;
                                    break;
                            }
                            break;
                        case 'A':
                            switch (Data[srcIncIdx])
                            {
                                case 'c':
                                    // Ac emits ESC a 1 and Ar emits ESC a 2, but only at a line
                                    // start and only the first of them on that line, because
                                    // emitting clears cut_flg.
                                    if (cut_flg == 1)
                                    {
                                        cut_flg = 0;
                                        RetStr.Insert(RetStrIndex, "\u001Ba1");
                                        RetStrIndex += 3;
                                    }
                                    break;
                                case 'r':
                                    if (cut_flg == 1)
                                    {
                                        cut_flg = 0;
                                        RetStr.Insert(RetStrIndex, "\u001Ba2");
                                        RetStrIndex += 3;
                                    }
                                    break;
                                default:
                                    bErr = true;
                                    break;
                            }
                            break;
                        case 'N':
                            // N restores the group's base font and clears the underline state. At
                            // a line start it emits ESC a 0, and then always ESC E 0, ESC - 0 and
                            // ESC ! with the base font; size and tmpColor are left as they were.
                            if (m_RecLineChars == 32 || m_RecLineChars == 48 || m_RecLineChars == 68)
                            {
                                font = 0x40;
                                rev = 0;
                            }
                            else if (m_RecLineChars == 42 || m_RecLineChars == 64 || m_RecLineChars == 92)
                            {
                                font = 0x41;
                                rev = 0;
                            }
                            if (cut_flg == 1)
                            {
                                RetStr.Insert(RetStrIndex, "\u001Ba0");
                                RetStrIndex += 3;
                            }
                            RetStr.Insert(RetStrIndex, string.Format("\u001BE0\u001B-0\u001B!{0}", Convert.ToChar(font)));
                            break;
                        case 'L':
                            // L is accepted and emits nothing.
                            break;
                        default:
                            bErr = true;
                            break;
                    }
                    if (bErr)
                    {
                        // For an unrecognised tag, ESC and '|' are copied as text and scanning
                        // resumes right after the '|', so the digits and letters that followed
                        // print as ordinary characters.
                        cBuf = Data[TempDataIndex++];
                        uBuf = Data[TempDataIndex++];
                        RetStr.Insert(RetStrIndex++, string.Format("{0}", cBuf));
                        RetStr.Insert(RetStrIndex++, string.Format("{0}", uBuf));
                    }
                    else
                    {
                        // NEXT_TAG
                        RetStrIndex = RetStr.Length;
                        // srcInc points at the final tag letter, so scanning resumes just after
                        // it.
                        TempDataIndex = srcInc + 1;
                    }
                }
            }

            string result = RetStr.ToString(0, RetStr.Length);
            // Saves the open line's width for the next call; after a trailing line break
            // m_SaveFlag is false and nothing is saved.
            if (m_SaveFlag)
            {
                m_RecSidewaysCharsCur = sidewaysChars;
            }
            return result;
        }
        /// <summary>
        /// Sends a reset prefix chosen by the line-chars group and then the tag-translated text, as
        /// two PrintString calls. The prefix gains a leading CR LF only when CurrentPageMode is
        /// true and the text contains one of the three tags checked below. If m_RecLineChars is in
        /// neither group, the prefix is empty.
        /// </summary>
        public async Task<int> printNormal(string data)
        {
            string NormalData = string.Empty;
            await Task.Delay(1);
            // Only these three exact tag spellings set DoubleHeight.
            if (data.IndexOf("\u001B|3C") != -1 || data.IndexOf("\u001B|4C") != -1 || data.IndexOf("\u001B|2vC") != -1)
            {
                DoubleHeight = true;
            }
            else
            {
                DoubleHeight = false;
            }
            if (m_RecLineChars == 32 || m_RecLineChars == 48 || m_RecLineChars == 68)
            {

                // The two groups' prefixes differ only in the character after ESC !, and each
                // branch differs only by the optional CR LF.
                if (CurrentPageMode == true)
                {
                    if (DoubleHeight == true)
                    {
                        NormalData = "\r\n\u001BE0\u001B-0\u001B!F\u001DB0\u001Ba0";
                    }
                    else
                    {
                        NormalData = "\u001BE0\u001B-0\u001B!F\u001DB0\u001Ba0";
                    }
                }
                else
                {
                    NormalData = "\u001BE0\u001B-0\u001B!F\u001DB0\u001Ba0";
                }
            }
            else if (m_RecLineChars == 42 || m_RecLineChars == 64 || m_RecLineChars == 92)
            {
                if (CurrentPageMode == true)
                {
                    if (DoubleHeight == true)
                    {
                        NormalData = "\r\n\u001BE0\u001B-0\u001B!G\u001DB0\u001Ba0";
                    }
                    else
                    {
                        NormalData = "\u001BE0\u001B-0\u001B!G\u001DB0\u001Ba0";
                    }
                }
                else
                {
                    NormalData = "\u001BE0\u001B-0\u001B!G\u001DB0\u001Ba0";
                }
            }
            escp.PrintString(NormalData);
            // DataValidateCheck updates the line-width fields as it runs, so text must be passed
            // in print order for the carry-over between calls to line up.
            escp.PrintString(this.DataValidateCheck(data));
            return 0;
        }

        /// <summary>
        /// Maps a code-page number to an escp.Encoding value. MyCodePage is stored before the
        /// switch, so an unsupported number still replaces it even though the method returns -1 and
        /// leaves Encoding untouched. Several numbers share a value: 850 with 858, and 860, 863 and
        /// 88591 with each other. Calling it before connect throws, because escp is still null.
        /// </summary>
        public async Task<int> setCodePage(int iCodePage)
        {
            this.MyCodePage = iCodePage;
            await Task.Delay(1);

            switch (iCodePage)
            {
                case 437:
                    escp.Encoding = (nuint)2147484672u;
                    break;
                case 949:   // Korean               
                    escp.Encoding = (nuint)2147484706u;
                    break;
                case 932:  // Japanese
                    escp.Encoding = (nuint)2147486209u;
                    break;
                case 950:  // Chinese Traditional
                    escp.Encoding = (nuint)2147484707u;
                    break;
                case 936:  // Chinese Simple
                    escp.Encoding = (nuint)2147484705u;
                    break;
                case 850:  // Latin1 (western europe)
                    escp.Encoding = (nuint)2147484688u;
                    break;
                case 860:  // Portuguese
                    escp.Encoding = (nuint)0x05;
                    break;
                case 863:  // French Canadian
                    escp.Encoding = (nuint)0x05;
                    break;
                case 865:  // Nordic
                    escp.Encoding = (nuint)2147484170u;
                    break;
                case 866:  // Cyrillic II
                    escp.Encoding = (nuint)2147484699u;
                    break;
                case 852:  // Latin 2
                    escp.Encoding = (nuint)2147484690u;
                    break;
                case 858:  // Euro
                    escp.Encoding = (nuint)2147484688u;
                    break;
                case 737:  // Greek(437 G)
                    escp.Encoding = (nuint)2147484677u;
                    break;
                case 857:  // Turkish
                    escp.Encoding = (nuint)2147484692u;
                    break;
                case 864:  // Arabic
                    escp.Encoding = (nuint)2147484697u;
                    break;
                case 1250: // Latin 2
                    escp.Encoding = (nuint)0x0F;
                    break;               
                case 1251: // Cyrillic
                    escp.Encoding = (nuint)0x0B;
                    break;   
                case 1252: // Latin 1
                    escp.Encoding = (nuint)0x0C;
                    break;   
                case 1253: // Greek(Windows)
                    escp.Encoding = (nuint)0x0D;
                    break;
                case 1254: // Turkish(Windows)
                    escp.Encoding = (nuint)0x0E;
                    break;
                case 1256: // Arabic(Windows)
                    escp.Encoding = (nuint)2147484934u;
                    break;
                case 1257: // Baltic(Windows)
                    escp.Encoding = (nuint)2147484935u;
                    break;
                case 1258: // Vietnamese(Windows)
                    escp.Encoding = (nuint)2147484936u;
                    break;
                // 88591 is also the starting value of MyCodePage.
                case 88591: // Latin1
                    escp.Encoding = (nuint)0x05;
                    break;
                case 88592: // Latin2
                    escp.Encoding = (nuint)0x09;
                    break;
                case 88597: // Greek(Iso8859-7)
                    escp.Encoding = (nuint)2147484167u;
                    break;
                case 88599: // Turkish(Iso8859-9)
                    escp.Encoding = (nuint)2147484169u;
                    break;
                // An unknown code page returns -1 without touching escp.Encoding.
                default:
                    return -1;
            }
            return 0;
        }
        /// <summary>
        /// Passes text straight to escp.PrintText without DataValidateCheck, so ESC '|' tags in it
        /// are not translated here.
        /// </summary>
        public async Task<int> printText(string data, int Alignment, int Options, int TextSize)
        {
            await Task.Delay(1);
            escp.PrintText(data, Alignment, Options, TextSize);
            return 0;
        }
        /// <summary>
        /// Chooses a module width from 2 to 6 whose estimated barcode width fits in Dot_Width with
        /// the least room left over. The estimate is character count times a per-width factor times
        /// 0.885, and the count includes a "{A" added locally when the data lacks one. For "1234",
        /// counted as 6, and Dot_Width 300, width 2 estimates 136 dots, width 3 about 227 and width
        /// 4 about 340, so 3 is returned.
        /// </summary>
        private int BarCodeCode128(string barcodeData)
        {
            // IndexOf finds "{A" anywhere in the data, not only at the start; the added prefix
            // affects only the count, not what printBarCode prints.
            if (barcodeData.IndexOf("{A", 0) == -1)
            {
                barcodeData = "{A" + barcodeData;
            }

            int resultSum = barcodeData.Length;

            // 9999 means no candidate yet; each accepted width must leave less slack than the last
            // one accepted, so the widest fitting width wins.
            int differWidth = 9999;

            for (int cntwidth = 2; cntwidth <= 6; cntwidth++)
            {
                if (cntwidth == 6)
                {
                    // Widths 6 and 4 compare unrounded products, while widths 2, 3 and 5 round
                    // half up with + 0.5 before comparing.
                    if (resultSum * 128 * 0.885 <= Dot_Width && differWidth > Dot_Width - resultSum * 128 * 0.885)
                    {
                        barcodeWidth = cntwidth;
                        differWidth = (int)(Dot_Width - resultSum * 128 * 0.885);
                    }
                }
                else if (cntwidth == 5)
                {
                    if ((int)(resultSum * 85.333 * 0.885 + 0.5) <= Dot_Width && differWidth > (int)(Dot_Width - resultSum * 85.333 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        differWidth = Dot_Width - (int)(resultSum * 85.333 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 4)
                {
                    if (resultSum * 64 * 0.885 <= Dot_Width && differWidth > Dot_Width - resultSum * 64 * 0.885)
                    {
                        barcodeWidth = cntwidth;
                        differWidth = (int)(Dot_Width - resultSum * 64 * 0.885);
                    }
                }
                else if (cntwidth == 3)
                {
                    if ((int)(resultSum * 42.667 * 0.885 + 0.5) <= Dot_Width && differWidth > (int)(Dot_Width - resultSum * 42.667 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        differWidth = Dot_Width - (int)(resultSum * 42.667 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 2)
                {
                    if ((int)(resultSum * 25.6 * 0.885 + 0.5) <= Dot_Width && differWidth > (int)(Dot_Width - resultSum * 25.6 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        differWidth = Dot_Width - (int)(resultSum * 25.6 * 0.885 + 0.5);
                    }
                }
            }
            return barcodeWidth;
        }
        /// <summary>
        /// Same search as BarCodeCode128 with Code 39 factors and the data length plus 2, with no
        /// prefix added. For "ABC", counted as 5, with Dot_Width 300: width 2 estimates about 133
        /// dots, width 3 about 206 and width 4 about 283, while width 5 needs about 378, so 4 is
        /// returned.
        /// </summary>
        private int BarCodeCode39(string barcodeData)
        {
            int resultSum = barcodeData.Length + 2;
            int DifferenceWidth = 9999;

            for (int cntwidth = 2; cntwidth <= 6; cntwidth++)
            {
                if (cntwidth == 6)
                {
                    if ((int)(resultSum * 102.4 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 102.4 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 102.4 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 5)
                {
                    if ((int)(resultSum * 85.333 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 85.333 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 85.333 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 4)
                {
                    if (resultSum * 64 * 0.885 <= Dot_Width && DifferenceWidth > Dot_Width - resultSum * 64 * 0.885)
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = (int)(Dot_Width - resultSum * 64 * 0.885);
                    }
                }
                else if (cntwidth == 3)
                {
                    if ((int)(resultSum * 46.545 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 46.545 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 46.545 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 2)
                {
                    if ((int)(resultSum * 30.118 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 30.118 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 30.118 * 0.885 + 0.5);
                    }
                }
            }
            return barcodeWidth;
        }

        /// <summary>
        /// Same search with Code 93 factors and the length plus 2; here the largest factor, 85.333,
        /// belongs to width 6. For "ABC" with Dot_Width 200, width 3 estimates about 151 dots and
        /// width 4 about 206, so 3 is returned.
        /// </summary>
        private int BarCodeCode93(string barcodeData)
        {
            int resultSum = barcodeData.Length + 2;
            int DifferenceWidth = 9999;

            for (int cntwidth = 2; cntwidth <= 6; cntwidth++)
            {
                if (cntwidth == 6)
                {
                    if ((int)(resultSum * 85.333 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 85.333 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 85.333 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 5)
                {
                    if (resultSum * 64 * 0.885 <= Dot_Width && DifferenceWidth > Dot_Width - resultSum * 64 * 0.885)
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = (int)(Dot_Width - resultSum * 64 * 0.885);
                    }
                }
                else if (cntwidth == 4)
                {
                    if ((int)(resultSum * 46.545 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 46.545 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 46.545 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 3)
                {
                    if ((int)(resultSum * 34.133 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 34.133 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 34.133 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 2)
                {
                    if ((int)(resultSum * 21.333 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 21.333 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 21.333 * 0.885 + 0.5);
                    }
                }
            }
            return barcodeWidth;
        }

        /// <summary>
        /// Ignores the data and picks the width from fixed Dot_Width bands, whose bounds are 3, 4
        /// and 5 times 84.075. Below 252.225 gives 2, below 336.300 gives 3, below 420.375 gives 4,
        /// and anything else gives 5, so Dot_Width 300 gives 3.
        /// </summary>
        private int BarCodeEan13(string barcodeData)
        {
            int WidthResult;
            if (Dot_Width < 252.225)
            {
                WidthResult = 2;
            }
            else if (Dot_Width < 336.300)
            {
                WidthResult = 3;
            }
            else if (Dot_Width < 420.375)
            {
                WidthResult = 4;
            }
            else
            {
                WidthResult = 5;
            }
            return WidthResult;
        }

        /// <summary>
        /// Same band approach with five results, 2 to 6, and bounds at 3 to 6 times 59.295.
        /// Dot_Width 240 gives 4 because it is not below 237.180 but is below 296.475.
        /// </summary>
        private int BarCodeEan8(string barcodeData)
        {
            int WidthResult;
            if (Dot_Width < 177.885)
            {
                WidthResult = 2;
            }
            else if (Dot_Width < 237.180)
            {
                WidthResult = 3;
            }
            else if (Dot_Width < 296.475)
            {
                WidthResult = 4;
            }
            else if (Dot_Width < 355.770)
            {
                WidthResult = 5;
            }
            else
            {
                WidthResult = 6;
            }
            return WidthResult;
        }

        /// <summary>
        /// Same search as BarCodeCode128 using the plain data length and ITF factors, with width 6
        /// compared unrounded. For 10 digits and Dot_Width 400, width 2 estimates about 162 dots,
        /// width 3 about 252 and width 4 about 324, while width 5 needs about 453, so 4 is
        /// returned.
        /// </summary>
        private int BarCodeITF(string barcodeData)
        {
            int resultSum = barcodeData.Length;
            int DifferenceWidth = 9999;

            for (int cntwidth = 2; cntwidth <= 6; cntwidth++)
            {
                if (cntwidth == 6)
                {
                    if (resultSum * 64 * 0.885 <= Dot_Width && DifferenceWidth > Dot_Width - resultSum * 64 * 0.885)
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = (int)(Dot_Width - resultSum * 64 * 0.885);
                    }
                }
                else if (cntwidth == 5)
                {
                    if ((int)(resultSum * 51.2 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 51.2 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 51.2 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 4)
                {
                    if ((int)(resultSum * 36.571 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 36.571 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 36.571 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 3)
                {
                    if ((int)(resultSum * 28.444 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 28.444 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 28.444 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 2)
                {
                    if ((int)(resultSum * 18.286 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 18.286 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 18.286 * 0.885 + 0.5);
                    }
                }
            }
            return barcodeWidth;
        }

        /// <summary>
        /// Same bands and results as BarCodeEan13; the data is not used.
        /// </summary>
        private int BarCodeUpcA(string barcodeData)
        {
            int WidthResult;
            if (Dot_Width < 252.225)
            {
                WidthResult = 2;
            }
            else if (Dot_Width < 336.300)
            {
                WidthResult = 3;
            }
            else if (Dot_Width < 420.375)
            {
                WidthResult = 4;
            }
            else
            {
                WidthResult = 5;
            }
            return WidthResult;
        }

        /// <summary>
        /// These bands use &lt;= rather than &lt;, so a Dot_Width exactly on a bound takes the
        /// smaller width; for example, 136 gives 3 and 182 gives 5.
        /// </summary>
        private int BarCodeUpcE(string barcodeData)
        {

            int WidthResult;
            if (Dot_Width <= 58.410)
            {
                WidthResult = 2;
            }
            else if (Dot_Width <= 136.290)
            {
                WidthResult = 3;
            }
            else if (Dot_Width <= 181.425)
            {
                WidthResult = 4;
            }
            else if (Dot_Width <= 226.560)
            {
                WidthResult = 5;
            }
            else
            {
                WidthResult = 6;
            }
            return WidthResult;
        }

        /// <summary>
        /// Same search with Codabar factors and the plain data length, with widths 2 to 6 all
        /// rounded half up. For 8 characters and Dot_Width 300, width 2 estimates about 165 dots
        /// and width 3 about 259, while width 4 needs about 330, so 3 is returned.
        /// </summary>
        private int BarCodeCodaBar(string barcodeData)
        {
            int resultSum = barcodeData.Length;
            int DifferenceWidth = 9999;

            for (int cntwidth = 2; cntwidth <= 6; cntwidth++)
            {
                if (cntwidth == 6)
                {
                    if ((int)(resultSum * 73.143 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 73.143 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 73.143 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 5)
                {
                    if ((int)(resultSum * 56.889 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 56.889 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 56.889 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 4)
                {
                    if ((int)(resultSum * 46.545 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 46.545 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 46.545 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 3)
                {
                    if ((int)(resultSum * 36.571 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 36.571 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 36.571 * 0.885 + 0.5);
                    }
                }
                else if (cntwidth == 2)
                {
                    if ((int)(resultSum * 23.273 * 0.885 + 0.5) <= Dot_Width && DifferenceWidth > (int)(Dot_Width - resultSum * 23.273 * 0.885 + 0.5))
                    {
                        barcodeWidth = cntwidth;
                        DifferenceWidth = Dot_Width - (int)(resultSum * 23.273 * 0.885 + 0.5);
                    }
                }
            }
            return barcodeWidth;
        }
        /// <summary>
        /// Symbology 200 sends the data to PrintPDF417 and 202 to PrintQRCode, with height and
        /// barWidth passed through; any other value of 200 or above returns 0 without printing.
        /// Codes 101 to 111 are mapped to the code that PrintBarCode receives, and anything else
        /// returns -1. A barWidth of 7 or more is read as a target width in dots and converted to a
        /// module width by that symbology's helper, while 6 or less is passed on unchanged.
        /// </summary>
        public async Task<int> printBarCode(string data, int symbology, int height, int barWidth, int Alignment, int barHRI)
        {
            int printWidth;
            await Task.Delay(1);
            if (symbology >= 200)
            {
                switch (symbology)
                {
                    case 200: // PDF417
                        escp.PrintPDF417(data, data.Length, height, barWidth, Alignment);
                        break;
                    case 202: // QRCODE
                        escp.PrintQRCode(data, data.Length, height, barWidth, Alignment);
                        break;
                    default:
                        break;
                }
                return 0;
            }
            // 103 and 105 map to the same code, as do 104 and 106.
            switch (symbology)
            {
                case 101: // UPC-A
                    printWidth = 65;
                    break;
                case 102: // UPC-E
                    printWidth = 66;
                    break;
                case 103: // EAN8
                    printWidth = 68;
                    break;
                case 104: // EAN13
                    printWidth = 67;
                    break;
                case 105: // EAN8
                    printWidth = 68;
                    break;
                case 106: // EAN13
                    printWidth = 67;
                    break;
                case 107: // ITF
                    printWidth = 70;
                    break;
                case 108: // Codabar
                    printWidth = 71;
                    break;
                case 109: // CODE39
                    printWidth = 69;
                    break;
                case 110: // CODE93
                    printWidth = 72;
                    break;
                case 111: // CODE128
                    printWidth = 73;
                    break;
                default:
                    return -1;
            }

            // For example, CODE128 "1234" with barWidth 300 sets Dot_Width to 300, BarCodeCode128
            // returns 3, and PrintBarCode receives 3.
            if (barWidth > 6)
            {
                int differWidth = 2;
                Dot_Width = barWidth;
                switch (symbology)
                {
                    case 101: // UPC-A
                        differWidth = BarCodeUpcA(data);
                        break;
                    case 102: // UPC-E
                        differWidth = BarCodeUpcE(data);
                        break;
                    case 104: // EAN13
                    case 106:
                        differWidth = BarCodeEan13(data);
                        break;
                    case 103: // EAN8
                    case 105:
                        differWidth = BarCodeEan8(data);
                        break;
                    case 107: // ITF
                        differWidth = BarCodeITF(data);
                        break;
                    case 111: // CODE128
                        differWidth = BarCodeCode128(data);
                        break;
                    case 108: // Codabar
                        differWidth = BarCodeCodaBar(data);
                        break;
                    case 109: // CODE39
                        differWidth = BarCodeCode39(data);
                        break;
                    case 110: // CODE93
                        differWidth = BarCodeCode93(data);
                        break;
                    default:
                        break;
                }
                escp.PrintBarCode(data, printWidth, height, differWidth, Alignment, barHRI);
            }
            else
            {
                escp.PrintBarCode(data, printWidth, height, barWidth, Alignment, barHRI);
            }
            return 0;
        }
        /// <summary>
        /// Without a width or brightness argument, 0 and 5 are passed; the overloads below supply
        /// their own values in the same positions.
        /// </summary>
        public async Task<int> printBitmap(string imagePath, int Alignment)
        {
            await Task.Delay(1);
            escp.PrintBitmap(imagePath, Alignment, 0,5);
            return 0;
        }
        public async Task<int> printBitmap(string imagePath, int Alignment, int widthSize)
        {
            await Task.Delay(1);
            escp.PrintBitmap(imagePath, Alignment, widthSize,5);
            return 0;
        }

        public async Task<int> printBitmap(string imagePath, int Alignment, int widthSize, int brightness)
        {
            await Task.Delay(1);
            escp.PrintBitmap(imagePath, Alignment, widthSize, brightness);
            return 0;
        }

        /// <summary>
        /// Only this overload calls SetDithering, and it does so before PrintBitmap.
        /// </summary>
        public async Task<int> printBitmap(string imagePath, int Alignment, int widthSize, int brightness, int iDither)
        {
            await Task.Delay(1);
            escp.SetDithering(iDither);
            escp.PrintBitmap(imagePath, Alignment, widthSize, brightness);
            return 0;
        }

        /// <summary>
        /// The third PrintNVBitmap argument is fixed at 0.
        /// </summary>
        public async Task<int> printNVBitmap(int iNumber, int iAlign)
        {
            await Task.Delay(1);
            escp.PrintNVBitmap(iNumber, iAlign, 0);
            return 0;
        }

        public async Task<int> lineFeed(int iLineCnt)
        {
            await Task.Delay(1);
            escp.LineFeed(iLineCnt);
            return 0;
        }

        /// <summary>
        /// Sends the bytes unchanged through a reference to the first element; an empty array
        /// throws IndexOutOfRangeException and a null one throws NullReferenceException.
        /// </summary>
        public async Task<int> directCommand(byte[] command)
        {
            await Task.Delay(1);
            escp.PrintData(ref command[0], command.Length);
            return 0;
        }

        /// <summary>
        /// Sends the string as-is; unlike printNormal, it skips both tag translation and the reset
        /// prefix.
        /// </summary>
        public async Task<int> directString(string command)
        {
            await Task.Delay(1);
            escp.PrintString(command);
            return 0;
        }

        /// <summary>
        /// Returns NSBundle.MainBundle.ResourcePath synchronously; unlike the other methods, it
        /// needs no connection and does not touch escp.
        /// </summary>
        public string getStoragePath()
        {
            var documents = NSBundle.MainBundle.ResourcePath;
            return documents;
        }

        /// <summary>
        /// Turning page mode off first sends the one-byte command 0x0C while page mode is still
        /// set, then calls SetPageMode(false); turning it on only calls SetPageMode(true).
        /// CurrentPageMode, which printNormal reads, is not changed here.
        /// </summary>
        public async Task<int> setPageMode(bool bIsPage)
        {

            byte[] command = new byte[] { 0x0c };
            await Task.Delay(1);
            if (!bIsPage)
            {
                escp.PrintData(ref command[0], command.Length);
            }
            escp.SetPageMode(bIsPage);

            return 0;
        }

        public async Task<int> setPrintDirection(int iDirection)
        {
            await Task.Delay(1);
            escp.SetPrintDirection(iDirection);
            return 0;
        }

        public async Task<int> setPrintArea(int x, int y, int iWidth, int iHeight)
        {
            await Task.Delay(1);
            escp.SetPrintingArea(x, y, iWidth, iHeight);
            return 0;
        }

        public async Task<int> setPrintPosition(int x, int y)
        {
            await Task.Delay(1);
            escp.SetAbsoluteHorizontal(x);
            escp.SetAbsoluteVertical(y);
            return 0;
        }

        /// <summary>
        /// Returns GetPrinterInfo's result cast to int. Both arrays are passed as references to
        /// their first element, so each must hold at least one element, and no length is passed for
        /// recvBuf.
        /// </summary>
        public async Task<int> getPrinterInfo(byte[] sendBuf, int wLength, byte[] recvBuf)
        {
            await Task.Delay(1);
            return  (int)escp.GetPrinterInfo(ref sendBuf[0], wLength, ref recvBuf[0]);
        }

        /// <summary>
        /// Unlike getPrinterInfo, this discards the escp result and returns 0; wLength is passed as
        /// given and not checked against sendBuf.Length.
        /// </summary>
        public async Task<int> setPrinterInfo(byte[] sendBuf, int wLength)
        {
            await Task.Delay(1);
            escp.SetPrinterInfo(ref sendBuf[0], wLength);
            return 0;
        }
    }
}
