using System;
using System.IO;

using System.Threading.Tasks;
using System.Threading;

using Windows.Storage;
using Windows.Storage.Streams;
using Windows.Graphics.Imaging;
using Windows.UI.Xaml.Media.Imaging;

using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        /// <summary>
        /// Printer Command Class
        /// </summary>
        public partial class ZPLPrinter
        {
            /// <summary>
            /// Being static, this selector is shared by every ZPLPrinter instance; each dispatch
            /// switch in this class reads it to pick bluetoothport or wifiport, and it stays 0
            /// until the Wi-Fi ConnectPrinter sets it to 1.
            /// </summary>
            static int Connectinterface = 0;                        // 0 - Bluetooth, 1 - WIFI, 2 - LPT

            /// <summary>
            /// A semaphore with a single slot (initial and maximum count 1); the RecLineWidth
            /// setter takes it and releases it around the width assignment.
            /// </summary>
            private static SemaphoreSlim zplSemaphore = new SemaphoreSlim(1, 1);


            /// <summary>
            /// CodePage
            /// </summary>
            public string CodePage
            {
                // Reports the code page of whichever port Connectinterface selects; selector
                // values other than 0 and 1 fall back to "iso-8859-1" without touching any port.
                get
                {
                    try
                    {
                        switch (Connectinterface)
                        {
                            case 0:
                                {
                                    return bluetoothport.CodePage;
                                }
                            case 1:
                                {
                                    return wifiport.CodePage;
                                }
                            default:
                                {
                                    return "iso-8859-1";
                                }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception while reading the port's code page is swallowed, and a
                        // fixed placeholder string is returned in place of a real code page name.
                        return "?????";
                    }
                }
                // Only selectors 0 and 1 store the value on their port; for any other selector the
                // assignment is dropped, and exceptions thrown by the port are swallowed.
                set
                {
                    try
                    {
                        switch (Connectinterface)
                        {
                            case 0:
                                {
                                    bluetoothport.CodePage = value;
                                    break;
                                }
                            case 1:
                                {
                                    wifiport.CodePage = value;
                                    break;
                                }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            //**************************        Label Dot settings          **************************
            /// <summary>
            /// Default receipt printable dot count
            /// REC-500 DS : 576 dot
            /// REC-500 DC : 832 dot
            /// REC-310 DC/SK : 576 dot
            /// </summary>
            public int RecLineWidth
            {
                // downloadGraphic compares an image's pixel width against this value and sends
                // wider images through ResizeBitmap, so it acts as the width limit for uploaded
                // graphics.
                get
                {
                    try
                    {
                        return m_RecLineWidth;
                    }
                    catch (Exception ex)
                    {
                        return m_RecLineWidth;
                    }
                }
                set
                {
                    zplSemaphore.WaitAsync();
                    try
                    {
                        m_RecLineWidth = value;
                    }
                    catch (Exception ex)
                    {
                    }
                    finally
                    {
                        zplSemaphore.Release();
                    }
                }
            }

            /// <summary>
            /// 프린터 제조사 ID 체크로직 - 비동기 실행
            /// </summary>
            /// <returns></returns>
            private async Task<int> TELRADOR_ID_Check()
            {
                // Every exception thrown in the body, including one from the UDP helpers, is
                // caught below and reported as -1; success is reported as 1.
                try
                {
                    int i, j, k;
                    int flag = 0;
                    int con = 0;
                    int lan1 = 0;
                    int lan2 = 0;
                    int ret = 0;
                    // searchnum caps how many reads the loop below makes; at 1 the loop stops
                    // right after the first read.
                    int searchnum = 1;
                    bool magic_num_eq = false;

                    byte[] b_temp = new byte[4];
                    // magic_num holds the four byte values that both checks below look for.
                    byte[] magic_num = { 0x12, 0x34, 0x56, 0x78 };
                    byte[] buf = new byte[512];

                    // The packet is sent byte for byte as listed; nothing in this method changes
                    // it.
                    byte[] cmdPacket = new byte[]
                    {0x2E,  0x43, 0x4D, 0x44, 0x5F, 0x50, 0x41, 0x43,
                     0x4B, 0x45, 0x54, 0x5F, 0x49, 0x4E, 0x46, 0x4F,
                     0x5F, 0x48, 0x45, 0x41, 0x44, 0x45, 0x52, 0x5F,
                     0x53, 0x54, 0x41, 0x52, 0x54, 0x21, 0xFF, 0x21,
                     0xFF, 0x21, 0xFF, 0x21, 0xFF, 0x01, 0x31, 0x2E,
                     0x30, 0x30, 0x5F, 0x30, 0x30, 0x30, 0x30, 0x30,
                     0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
                     0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
                     0x21, 0xFF, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
                     0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
                    0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30, 0x30,
                    0x31, 0x2E, 0x30, 0x30, 0x12, 0x34, 0x56, 0x78,
                    0x4D, 0x41, 0x4B, 0x45, 0x52, 0x4C, 0x42, 0x41,
                    0x4C, 0x4C, 0x53, 0x38, 0x39, 0x33, 0x37, 0x31,
                    0x31, 0x39, 0x37, 0x30, 0x45, 0x2E, 0x70, 0x61,
                    0x79, 0x6C, 0x6F, 0x61, 0x64, 0x5F, 0x63, 0x72,
                    0x65, 0x61, 0x74, 0x65, 0x2E, 0x54, 0x6F, 0x70,
                    0x5F, 0x72, 0x65, 0x63, 0x65, 0x69, 0x76, 0x65
                    , 0x5F, 0x4D, 0x61, 0x63, 0x61, 0x64, 0x64, 0x72,
                    0x65, 0x73, 0x73, 0x38, 0x93, 0x71, 0x19, 0x70,
                    0x45, 0x2E, 0x70, 0x61, 0x79, 0x6C, 0x6F, 0x61,
                    0x64, 0x5F, 0x63, 0x72, 0x65, 0x61, 0x74, 0x65,
                    0x2E, 0x43, 0x6F, 0x6E, 0x66, 0x69, 0x67, 0x21,
                    0xFF, 0x43, 0x6F, 0x6E, 0x66, 0x69, 0x67, 0x43,
                    0x52, 0x4C, 0x46, 0x20, 0x6D, 0x61, 0x78, 0x6C,
                    0x65, 0x6E, 0x67, 0x74, 0x68, 0x5F, 0x61, 0x64,
                    0x64, 0x72, 0x25, 0x20, 0x6D, 0x61, 0x63, 0x5F,
                    0x61, 0x64, 0x64, 0x72, 0x20, 0x6D, 0x74, 0x75,
                    0x20, 0x62, 0x61, 0x75, 0x64, 0x5F, 0x72, 0x61,
                    0x74, 0x65, 0x20, 0x64, 0x69, 0x73, 0x61, 0x62,
                    0x6C, 0x65, 0x5F, 0x74, 0x72, 0x61, 0x63, 0x65,
                    0x20, 0x4A, 0x50, 0x30, 0x20, 0x30, 0x20, 0x62,
                    0x6F, 0x6F, 0x6C, 0x65, 0x61, 0x6E, 0x20
                    };

                    // The packet goes to the address stored in wifiport on UDP port 9100, the same
                    // port number later used for reading and closing; a negative write result ends
                    // the check with -1.
                    ret = Net.socket_udp_write(wifiport.NetAddr, 9100, cmdPacket, (UInt32)cmdPacket.Length);
                    if (ret < 0)
                        return -1;

                    // The write result is split into its four bytes, lowest byte first; for
                    // example ret 1024 (0x400) gives 00, 04, 00, 00.
                    b_temp[0] = (byte)ret;
                    b_temp[1] = (byte)(ret >> 8);
                    b_temp[2] = (byte)(ret >> 16);
                    b_temp[3] = (byte)(ret >> 24);

                    // flag is set as soon as any one of the four result bytes equals any of the
                    // four magic values; i only counts the steps, and b_temp is indexed by j.
                    for (i = 501, j = 0; i < 505; i++, j++)
                    {
                        if (b_temp[j] == 0x12 || b_temp[j] == 0x34 || b_temp[j] == 0x56 || b_temp[j] == 0x78)
                        {
                            flag = 1;
                            break;
                        }
                    }

                    // Only with flag set are the four magic values compared with the packet bytes
                    // at positions 501 to 504; the first mismatch clears magic_num_eq and ends the
                    // comparison.
                    if (flag != 0)
                    {
                        for (i = 501, k = 0; i < 505; i++, k++)
                        {
                            if (magic_num[k] == cmdPacket[i])
                            {
                                magic_num_eq = true;
                            }
                            else
                            {
                                magic_num_eq = false;
                                break;
                            }
                        }
                    }

                    // When no match was found, the calling thread is blocked for 2 seconds by a
                    // synchronous Wait before -1 is reported.
                    if (magic_num_eq == false)
                    {
                        Task.Delay(2000).Wait();

                        return -1;
                    }

                    // 수신된 패키지의 사이즈가 1024일 경우 수신된 데이터가 두 개라고 가정한다
                    while (ret == 1024)
                    {
                        // Reads take place only when the write result was exactly 1024; on the
                        // first pass the size of the datagram read into buf goes to lan1, and a
                        // size of 0 or below aborts with -1.
                        if (con == 0)
                        {
                            lan1 = Net.socket_udp_read("0.0.0.0", 9100, buf, (UInt32)buf.Length);
                            if (lan1 <= 0)
                                return -1;
                        }
                        else if (con == 1)
                        {
                            // This branch is reached only on a second pass, which needs searchnum
                            // above 1; it copies the first lan1 + lan2 bytes of buf into a new
                            // array of that size and then back into a fresh buf.
                            lan2 = Net.socket_udp_read("0.0.0.0", 9100, buf, (UInt32)buf.Length);
                            if (lan2 <= 0)
                                return -1;

                            //  수신된 데이터를 하나로 합치는 문법
                            byte[] lanconc = new byte[lan1 + lan2];
                            System.Buffer.BlockCopy(buf, 0, lanconc, 0, lanconc.Length);

                            buf = new byte[lan1 + lan2];
                            System.Buffer.BlockCopy(lanconc, 0, buf, 0, buf.Length);

                            if (ret != 1024)
                                break;

                            return -1;
                        }
                        // con counts completed reads; when it reaches searchnum the loop ends,
                        // which with searchnum 1 means straight after the first read.
                        con++;

                        if (con == searchnum)
                            break;
                    }

                    // When no read happened (con still 0), buf is cut or grown to ret bytes, for
                    // example to an empty array when ret is 0; after a single read con is 1 and
                    // buf keeps its 512 bytes.
                    if (con != 1)
                    {
                        Array.Resize(ref buf, ret);
                    }

                    // UDP port 9100 is closed before success is reported.
                    Net.socket_udp_close(9100);
                    return 1;
                }
                catch (Exception ex)
                {
                    return -1;
                }
            }
            /// <summary>
            /// 0~100 사이 숫자중 임의(random) 숫자 1개 선정
            /// </summary>
            /// <returns></returns>
            private byte RandomByte()
            {
                // Each round fills eight random bytes and maps each to 1..100 with % 100 + 1,
                // taking the first result above 1, so the returned value lies in 2..100; for
                // example a byte of 199 gives 199 % 100 + 1 = 100, while bytes 0, 100 and 200 give
                // 1 and are skipped.
                byte y = 0;
                int i;
                bool bnext = false;
                byte[] buffer = new byte[8];
                Random random = new Random();
                while (y < 1000)
                {
                    random.NextBytes(buffer);
                    for (i = 0; i < 8; i++)
                    {
                        y = (byte)((buffer[i] % 100) + 1);
                        if ((y > 1) && (y <= 100))
                        {
                            bnext = true;
                            break;
                        }
                    }
                    // If all eight bytes of a round mapped to 1, a fresh set of eight is drawn in
                    // the next round.
                    if (bnext == true)
                        break;
                }
                return y;
            }
            /// <summary>
            /// 0~100 사이 숫자중 임의(random) 숫자 1개 선정(역순)
            /// </summary>
            /// <returns></returns>
            private byte RandomReverseByte()
            {
                // Uses the same mapping and the same 2..100 range as RandomByte, but scans each
                // batch of eight bytes from the last byte to the first.
                byte y = 0;
                int i;
                bool bnext = false;
                byte[] buffer = new byte[8];
                Random random = new Random();
                while (y < 1000)
                {
                    random.NextBytes(buffer);
                    for (i = 7; i >= 0; i--)
                    {
                        y = (byte)((buffer[i] % 100) + 1);
                        if ((y > 1) && (y <= 100))
                        {
                            bnext = true;
                            break;
                        }
                    }
                    if (bnext == true)
                        break;
                }
                return y;
            }

            /// <summary>
            /// Bluetooth device connect function - async
            /// 비동기 실행
            /// </summary>
            /// <param name="name"></param>
            /// <returns></returns>
            public async Task<int> ConnectPrinter(string name)
            {
                int ret = 0;

                try
                {
                    // The Bluetooth port object comes from BluetoothPort.getInstance and is stored
                    // in the shared bluetoothport field before the search starts.
                    bluetoothport = BluetoothPort.getInstance();

                    // btsearch is set before searching so that IsConnected and SetPrinter consult
                    // bluetoothport afterwards; while it is false they report 0 for the Bluetooth
                    // selector.
                    btsearch = true;
                    ret = await bluetoothport.SearchBluetooth();
                }
                catch (NullReferenceException ex)
                {
                    // Only a NullReferenceException is mapped to 0 here; any other exception from
                    // the search surfaces through the returned task.
                    return 0;
                }

                // The value from SearchBluetooth is passed back unchanged.
                return ret;
            }
            /// <summary>
            /// Wi-Fi device connect function - async.
            /// 비동기 실행
            /// </summary>
            /// <param name="name">IP address of the printer</param>
            /// <param name="port">port No. (initial value : 9100)</param>
            /// <returns></returns>
            public async Task<int> ConnectPrinter(string name, int port)
            {
                bool status;

                try
                {
                    // wifiport performs the TCP connect to the given address and port and reports
                    // success as a bool.
                    status = await wifiport.ConnectToPrinter(name, port);
                    // The shared selector switches to Wi-Fi whether or not the connect succeeded,
                    // so later sends, status and info calls all go to wifiport.
                    Connectinterface = 1;
                    // The UDP identity check runs only when the TCP connect reports failure.
                    if (status == false)
                    {
                        Connectinterface = 1;

                        // Result blocks the current thread until the UDP check finishes; only a
                        // check result of exactly 1 counts as connected, anything else gives -1.
                        if (TELRADOR_ID_Check().Result == 1)
                            return 1;
                        return -1;
                    }
                    return 1;
                }
                catch (Exception ex)
                {
                    // Any exception from the connect or from the check is reported as -1.
                    return -1;
                }
            }
            /// <summary>
            /// Disconnecting the printer - async
            /// 비동기 실행
            /// </summary>
            /// <returns></returns>
            public async Task<int> DisconnectPrinter()
            {
                int ret = 0;

                try
                {
                    // Closes whichever port the selector names and returns that port's result;
                    // selector values other than 0 and 1 return 0 without closing anything.
                    switch (Connectinterface)
                    {
                        case 0:
                            {
                                ret = await bluetoothport.CloseBluetooth();
                                break;
                            }
                        case 1:
                            {
                                ret = await wifiport.DisconnectToPrinter();
                                break;
                            }
                    }
                    return ret;
                }
                catch (Exception ex)
                {
                    // An exception while closing is reported as 0, the same value as an unknown
                    // selector.
                    return 0;
                }
            }
            /// <summary>
            /// 현재 연결되어 있는지의 상태(Wi-Fi에서는 사용하지 않음.)
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            public int IsConnected(int index)
            {
                int ret;

                try
                {
                    // For Bluetooth the index is passed to bluetoothport only after a search has
                    // run (btsearch true); Wi-Fi ignores the index and reports
                    // wifiport.iConnecting.
                    switch (Connectinterface)
                    {
                        case 0:
                            {
                                if (btsearch == true)
                                {
                                    ret = bluetoothport.IsConnected(index);
                                    break;
                                }
                                ret = 0;
                                break;
                            }
                        case 1:
                            {
                                ret = wifiport.iConnecting;
                                break;
                            }
                        default:
                            {
                                ret = 0;
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the port query is reported as 0.
                    ret = 0;
                }
                return ret;
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            public int SetPrinter(int index)
            {
                int ret;

                try
                {
                    // Uses the same dispatch as IsConnected: Bluetooth hands the index to
                    // bluetoothport.SetPrinter once a search has run, while Wi-Fi only reports
                    // wifiport.iConnecting.
                    switch (Connectinterface)
                    {
                        case 0:
                            {
                                if (btsearch == true)
                                {
                                    ret = bluetoothport.SetPrinter(index);
                                    break;
                                }
                                ret = 0;
                                break;
                            }
                        case 1:
                            {
                                ret = wifiport.iConnecting;
                                break;
                            }
                        default:
                            {
                                ret = 0;
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    ret = 0;
                }
                return ret;
            }
            /// <summary>
            /// Bluetooth device의 연결 해제
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            public async Task<int> DisconnectPrinter(int index)
            {
                int ret;

                try
                {
                    // Only the Bluetooth port is closed here; for Wi-Fi and any other selector the
                    // method returns 0 and leaves the connection as it is.
                    switch (Connectinterface)
                    {
                        case 0:
                            {
                                ret = await bluetoothport.CloseBluetooth();
                                break;
                            }
                        case 1:
                            {
                                ret = 0;
                                break;
                            }
                        default:
                            {
                                ret = 0;
                                break;
                            }
                    }
                    return ret;
                }
                catch (Exception ex)
                {
                    return 0;
                }
            }

            /// <summary>
            /// "data" String을 Printer에 전송
            /// </summary>
            /// <param name="data">
            /// 프린터로 전송할 "data"
            /// </param>
            private async void Send(string data)
            {
                // Because this method is async void, callers cannot await it or observe its
                // exceptions; every ZPL helper below calls it and carries on at once.
                byte[] bSend;

                // The string is encoded with the code page of the port that will carry it, and the
                // whole byte array is sent; selector values other than 0 and 1 send nothing.
                switch (Connectinterface)
                {
                    case 1:
                        bSend = ByteBuffer.ToByteArray(data, wifiport.CodePage);
                        await wifiport.Send(bSend, bSend.Length);
                        break;
                    case 0:
                        bSend = ByteBuffer.ToByteArray(data, bluetoothport.CodePage);
                        await bluetoothport.Send(bSend, bSend.Length);
                        break;
                }

            }
            /// <summary>
            /// byte 배열 data를 length 만큼 Printer에 전송.
            /// </summary>
            /// <param name="data">Printer로 전송할 data.</param>
            /// <param name="length">data에서 전송할 길이.</param>
            private async void Send(byte[] data, int length)
            {

                // The array and length go to the selected port unchanged, with no code page
                // conversion; selector values other than 0 and 1 send nothing.
                switch (Connectinterface)
                {
                    case 1:
                        await wifiport.Send(data, length);
                        break;
                    case 0:
                        await bluetoothport.Send(data, length);
                        break;
                }
            }

            /// <summary>
            /// Printer의 Online/Offline 상태를 체크(비동기 실행).
            /// </summary>
            public async Task<int> PrinterCheck()
            {
                int status;

                // A 100 ms pause precedes every status query, whichever interface is selected.
                await Task.Delay(100);
                // Selector values other than 0 and 1 report 0; exceptions from the port are not
                // caught here and surface through the returned task.
                switch (Connectinterface)
                {
                    case 1:
                        {
                            status = await wifiport.PrinterStatus();
                            break;
                        }
                    case 0:
                        {
                            status = await bluetoothport.PrinterStatus();
                            break;
                        }
                    default:
                        status = 0;
                        break;
                }
                return status;
            }

            /// <summary>
            /// Printer 상태
            /// 
            /// 0 - Normal
            /// 1 - Error
            /// </summary>
            /// <returns></returns>
            public int status()
            {
                // Returns the stored m_PrinterStatus without contacting the printer.
                return (m_PrinterStatus);
            }

            /// <summary>
            /// Printer의 SKU, 시리얼number, 펌웨어 버전을 확인(비동기실행).
            /// </summary>
            /// <param name="sendBuf"></param>
            /// <param name="wLength"></param>
            /// <param name="recvBuf"></param>
            /// <returns></returns>
            public async Task<int> GetPrinterInfo(byte[] sendBuf, int wLength, byte[] recvBuf)
            {
                int ret;

                // The request in sendBuf (wLength bytes) and the recvBuf for the reply are handed
                // to the selected port; its return value is passed back, or 0 when neither
                // interface is selected.
                switch (Connectinterface)
                {
                    case 1:
                        ret = await wifiport.GetPrinterInfo(sendBuf, wLength, recvBuf);
                        break;
                    case 0:
                        ret = await bluetoothport.GetPrinterInfo(sendBuf, wLength, recvBuf);
                        break;
                    default:
                        ret = 0;
                        break;
                }
                return ret;
            }

            /// <summary>
            /// Printer의 이름, 시리얼 넘버, 펌웨어 버전을 저장(비동기 실행)
            /// </summary>
            /// <param name="sendBuf"></param>
            /// <param name="wLength"></param>
            /// <returns></returns>
            public async Task<int> SetPrinterInfo(byte[] sendBuf, int wLength)
            {
                int ret;

                // Dispatches like GetPrinterInfo but with no receive buffer; the port's return
                // value is passed back, or 0 for an unknown selector.
                switch (Connectinterface)
                {
                    case 1:
                        ret = await wifiport.SetPrinterInfo(sendBuf, wLength);
                        break;
                    case 0:
                        ret = await bluetoothport.SetPrinterInfo(sendBuf, wLength);
                        break;
                    default:
                        ret = 0;
                        break;
                }
                return ret;
            }

            /// <summary>
            /// "internationalFont"
            /// </summary>
            /// <param name="internationalFont"></param>
            public void setInternationalFont(int internationalFont)
            {
                // Builds the ^CI command from the number as given; for example 28 gives "^CI28".
                string strData = "^CI" + internationalFont;

                // When no format is open, ^XA is sent first and startXA is set, so the command
                // lands inside a label format that a later endPage closes.
                if ((startXA == false))
                {
                    Send("^XA");
                    startXA = true;
                }
                Send(strData);

                if ((startXA == false))
                    Send("^XZ");

            }
            /// <summary>
            /// "^XA"
            /// </summary>
            public void startPage()
            {
                // Opens a label format only once; while startXA is true a repeated call sends
                // nothing, so ^XA is never nested.
                if (startXA == false)
                {
                    Send("^XA");
                    startXA = true;
                }
            }
            /// <summary>
            /// "^PQquantity, pause, replicates, cutflag, " <br />
            /// default -  quantity - 1, pause - 0, replicates - 0, cutflag - N
            /// "^XZ"
            /// </summary>
            /// <param name="quantity"></param>
            /// <param name="pause"></param>
            /// <param name="replicates"></param>
            /// <param name="cutflag"></param>
            public void endPage(int quantity, int pause, int replicates, string cutflag)
            {
                // Without an open format nothing is sent, so endPage without a preceding
                // startPage, or a second endPage in a row, does nothing.
                if (startXA == false)
                    return;

                // Example: endPage(2, 0, 0, "N") sends "^PQ2,0,0,N" and then "^XZ".
                string strData = "^PQ" + quantity + "," + pause + "," + replicates + "," + cutflag;

                Send(strData);
                Send("^XZ");

                // Clearing the flag lets the next startPage or setting method open a new format
                // with ^XA.
                startXA = false;
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="quantity"></param>
            public void endPage(int quantity)
            {
                // Fills in pause 0, replicates 0 and cut flag "N"; endPage(3) therefore sends
                // "^PQ3,0,0,N" followed by "^XZ".
                endPage(quantity, 0, 0, "N");
            }
            /// <summary>
            ///Specifies the Media Feed (print) speed \n
            ///"^PRspeed"
            /// </summary>
            /// <param name="speed"></param>
            public void setSpeed(string speed)
            {
                // The speed text is appended as given and not checked; "4" gives "^PR4".
                string strData = "^PR" + speed;

                // As in setInternationalFont, a format is opened when none is open and left open
                // for endPage to close.
                if (startXA == false)
                {
                    Send("^XA");
                    startXA = true;

                }
                Send(strData);

                if (startXA == false)
                {
                    Send("^XZ");
                }
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="darkness"></param>
            public void setDarkness(string darkness)
            {
                // Uses the tilde form ~SD with the darkness text as given; "15" gives "~SD15".
                string strData = "~SD" + darkness;

                // The ^XA handling matches setSpeed, so the command is sent inside an open format.
                if (startXA == false)
                {
                    Send("^XA");
                    startXA = true;

                }
                Send(strData);

                if (startXA == false)
                {
                    Send("^XZ");
                }
            }
            /// <summary>
            /// Specifies the page orientation, label length and width.
            /// </summary>
            /// <param name="orientation"></param>
            /// <param name="mTrack"></param>
            /// <param name="width"></param>
            /// <param name="height"></param>
            public void setupPrinter(char orientation, char mTrack, int width, int height)
            {
                // Example: ('N', 'Y', 576, 400) yields "^PON^MNY^PW576^LL400", sent as one string.
                string orient = "^PO" + orientation;
                string trackmode = "^MN" + mTrack;
                string labelWidth = "^PW" + width;
                string labelLength = "^LL" + height;

                string strData = orient + trackmode + labelWidth + labelLength;

                // Unlike setSpeed, this method does not open a format with ^XA; it sends into
                // whatever format state the printer is in.
                Send(strData);
            }
            /// <summary>
            /// 변환된 text를 프린터로 전송.
            /// 
            /// \param deviceFont
            /// \param orientation
            /// \param height
            /// \param width
            /// \param x
            /// \param y
            /// \param data
            /// \param format
            /// \param increment
            /// </summary>
            public void printTextFormat(char deviceFont, char orientation, int height, int width, int x, int y, string data, string format, string increment)
            {
                // Example: ('0', 'N', 30, 20, 10, 50, "ABC", null, null) produces "^FO10,50",
                // "^A0N,30,20" and "^FDABC^FS", sent in that order as three separate sends.
                string pos = "^FO" + x + "," + y;
                string font = "^A" + deviceFont + orientation + "," + height + "," + width;
                string field = "^FD" + data;

                // The ^SF part is added only when both format and increment are non-null; with
                // format "ddd" and increment "1" the field becomes "^FDA001^SFddd,1^FS" for data
                // "A001", and if either is null it is left out.
                if ((format != null) && (increment != null))
                    field = field + "^SF" + format + "," + increment;

                field += "^FS";

                Send(pos);
                Send(font);
                Send(field);
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="deviceFont"></param>
            /// <param name="orientation"></param>
            /// <param name="height"></param>
            /// <param name="width"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="data"></param>
            public void printText(char deviceFont, char orientation, int height, int width, int x, int y, string data)
            {
                // Passes null for format and increment, so the field never carries a ^SF part.
                printTextFormat(deviceFont, orientation, height, width, x, y, data, null, null);
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="barcodeProp"></param>
            public void setBarcodeField(ArrayList barcodeProp)
            {
                int i = 0;
                string field = "^BY";
                char comma = ',';
                // A null list sends nothing at all, while an empty list sends a bare "^BY".
                if (barcodeProp == null)
                    return;
                // The foreach casts each element to string, so a non-string element throws
                // InvalidCastException; items are joined with commas, so {"2", "3.0", "10"} gives
                // "^BY2,3.0,10".
                foreach (string barcode in barcodeProp)
                {
                    if (i == 0)
                        field += barcode;
                    else
                    {
                        field += comma;
                        field += barcode;
                    }
                    i++;
                }
                Send(field);
            }
            /// <summary>
            ///  
            /// </summary>
            /// <param name="moduleWidth"></param>
            /// <param name="ratio"></param>
            /// <param name="barHeight"></param>
            public void setBarcodeField(int moduleWidth, string ratio, int barHeight)
            {
                string field = string.Empty;

                // Example: (2, "3.0", 50) gives "^BY2,3.0,50"; the ratio is taken as text, so it
                // is sent exactly as written.
                field = "^BY" + moduleWidth + "," + ratio + "," + barHeight;

                Send(field);
            }
            /// <summary>
            /// \par
            /// Specifies barcode field default values.<br />
            /// Bar code type without barcode field data.
            /// </summary>
            /// <param name="barcodeType"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="data"></param>
            public void printBarcode(string barcodeType, int x, int y, string data)
            {
                // barcodeType is appended directly after the coordinates with no separator, so it
                // carries its own command; type "^BCN,100" at (10, 20) with data "123" gives
                // "^FO10,20^BCN,100^FD123^FS".
                string field = "^FO" + x + "," + y + barcodeType;

                field += "^FD";
                field += data;
                field += "^FS";

                Send(field);
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="barcodeType"></param>
            /// <param name="barcodeProp"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="data"></param>
            public void printBarcode(string barcodeType, ArrayList barcodeProp, int x, int y, string data)
            {
                int i = 0;
                string field;
                char comma = ',';
                // Builds the same layout as the simpler overload, with the properties joined by
                // commas right after barcodeType; a null list leaves them out, and non-string
                // elements throw InvalidCastException in the cast.
                field = "^FO" + x + "," + y + barcodeType;
                if (barcodeProp != null)
                {
                    foreach (string barcode in barcodeProp)
                    {
                        if (i == 0)
                        {
                            field += barcode;
                        }
                        else
                        {
                            field += comma;
                            field += barcode;
                        }
                        i++;
                    }
                }
                field += "^FD";
                field += data;
                field += "^FS";

                Send(field);
            }

            public void printDiagonalLine(int x, int y, int width, int height, int thickness, char lineColor, char direction)
            {
                // Example: (10, 20, 100, 50, 3, 'B', 'R') sends "^FO10,20" and then
                // "^GD100,50,3,B,R" as two separate sends.
                string pos = "^FO" + x + "," + y;
                string diagonalline = "^GD" + width + "," + height + "," + thickness + "," + lineColor + "," + direction;

                Send(pos);
                Send(diagonalline);
            }


            #region zpl 버전별 지원하지 않는 기능은 구지 구현하지 않도록 한다 - don't have to use below function
            /// <summary>
            /// 
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="diameter"></param>
            /// <param name="thickness"></param>
            /// <param name="lineColor"></param>
            public void printCircle(int x, int y, int diameter, int thickness, char lineColor)
            {
                // Example: (5, 5, 80, 2, 'B') sends "^FO5,5" and then "^GC80,2,B".
                string pos = "^FO" + x + "," + y;
                string circle = "^GC" + diameter + "," + thickness + "," + lineColor;

                Send(pos);
                Send(circle);
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="width"></param>
            /// <param name="height"></param>
            /// <param name="thickness"></param>
            /// <param name="lineColor"></param>
            public void printEllipse(int x, int y, int width, int height, int thickness, char lineColor)
            {
                // Example: (0, 0, 120, 60, 3, 'B') sends "^FO0,0" and then "^GE120,60,3,B".
                string pos = "^FO" + x + "," + y;
                string circle = "^GE" + width + "," + height + "," + thickness + "," + lineColor;

                Send(pos);
                Send(circle);
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="width"></param>
            /// <param name="height"></param>
            /// <param name="thickness"></param>
            /// <param name="lineColor"></param>
            /// <param name="rounding"></param>
            public void printRectangle(int x, int y, int width, int height, int thickness, char lineColor, int rounding)
            {
                // Example: (10, 10, 200, 100, 4, 'B', 2) sends "^FO10,10" and then
                // "^GB200,100,4,B,2".
                string pos = "^FO" + x + "," + y;
                string box = "^GB" + width + "," + height + "," + thickness + "," + lineColor + "," + rounding;

                Send(pos);
                Send(box);
            }
            #endregion

            #region
            /// <summary>
            /// 
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="orientation"></param>
            /// <param name="security"></param>
            /// <param name="numOfColumn"></param>
            /// <param name="numOfRow"></param>
            /// <param name="truncate"></param>
            /// <param name="data"></param>
            public void printPDF417(int x, int y, char orientation, int security, int numOfColumn, int numOfRow, char truncate, string data)
            {
                /*
                 * field data
                 */
                ArrayList field = new ArrayList();

                /*
                 * field orientation
                 */
                field.Add(orientation.ToString());

                /*
                 * field security
                 */
                field.Add(security.ToString());

                /*
                 * field numOfColumn
                 */
                field.Add(numOfColumn.ToString());

                /*
                 * field rows
                 */
                field.Add("");

                /*
                 * field numOfRows
                 */
                field.Add(numOfRow.ToString());

                /*
                 * field truncate
                 */

                field.Add(truncate.ToString());

                // The six entries are joined in the order they were added, with the empty string
                // leaving a blank slot between columns and rows; ('N', 3, 5, 10, 'N') gives
                // "N,3,5,,10,N" after the zplConst PDF417 type string.
                printBarcode(zplConst.BARCODE_PDF417, field, x, y, data);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="model"></param>
            /// <param name="magfactor"></param>
            /// <param name="ECL"></param>
            /// <param name="data"></param>
            public void printQRCode(int x, int y, int model, int magfactor, char ECL, string data)
            {
                // Orientation is fixed at "N" and followed by model, magnification and
                // error-correction level; model 2, magfactor 5 and ECL 'Q' give the property text
                // "N,2,5,Q".
                ArrayList field = new ArrayList();

                /*
                 * field orientation
                 */
                field.Add("N");

                /*
                 * field model
                 */
                field.Add(model.ToString());

                /*
                 * filed magfactor
                 */
                field.Add(magfactor.ToString());

                /*
                 * filed ECL
                 */
                field.Add(ECL.ToString());

                // printBarcode places the zplConst type string and these properties after ^FO and
                // wraps the data in ^FD and ^FS.
                printBarcode(zplConst.BARCODE_QRCode, field, x, y, data);
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="orientation"></param>
            /// <param name="quality"></param>
            /// <param name="columns"></param>
            /// <param name="rows"></param>
            /// <param name="data"></param>
            public void printDataMatrix(int x, int y, char orientation, int quality, int columns, int rows, string data)
            {
                // Entries go in the order orientation, columns, quality; orientation 'N', quality
                // 200 and columns 10 give "N,10,200".
                ArrayList field = new ArrayList();

                field.Add(orientation.ToString());
                field.Add(columns.ToString());
                field.Add(quality.ToString());

                printBarcode(zplConst.BARCODE_DataMatrix, field, x, y, data);
            }
            /// <summary>
            /// 
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="orientation"></param>
            /// <param name="quality"></param>
            /// <param name="cellSize"></param>
            /// <param name="data"></param>
            public void printDataMatrix(int x, int y, char orientation, int quality, int cellSize, string data)
            {
                // This overload puts cellSize where the other overload places columns; 'N',
                // quality 200 and cellSize 6 give "N,6,200".
                ArrayList field = new ArrayList();

                field.Add(orientation.ToString());
                field.Add(cellSize.ToString());
                field.Add(quality.ToString());

                printBarcode(zplConst.BARCODE_DataMatrix, field, x, y, data);
            }
            #endregion

            #region package Image to print
            /// <summary>
            /// Storage File을 bytes[] Array 형태로 변환
            /// </summary>
            /// <param name="file">변환할 이미지 file</param>
            /// <returns>bytes[] array</returns>
            private static async Task<byte[]> GetBytesAsync(StorageFile file)
            {
                // Reads the whole file into memory: the array is sized to the stream's full
                // length, and LoadAsync must bring in that many bytes before ReadBytes can fill
                // it.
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
            /// byte[] Array를 BitmapImage로 변환
            /// </summary>
            /// <param name="bytes">변환할 bytes[] Array</param>
            /// <returns>변환되어 출력되는 BitmapImage</returns>
            private static async Task<BitmapImage> ImageFromBytes(byte[] bytes)
            {
                var image = new BitmapImage();
                using (var stream = new InMemoryRandomAccessStream())
                {
                    await stream.WriteAsync(bytes.AsBuffer());
                    // Writing leaves the stream position at the end, so the stream is rewound
                    // before SetSourceAsync reads it.
                    stream.Seek(0);
                    await image.SetSourceAsync(stream);
                }
                return image;
            }

            /// <summary>
            /// Bitmap의 PixelBuffer에서 WriteableBitmap으로 변환
            /// </summary>
            /// <param name="wb">WriteableBitmap</param>
            /// <param name="bgra">BGRA</param>
            /// <returns></returns>
            private async Task PixelBufferToWriteableBitmap(WriteableBitmap wb, byte[] bgra)
            {
                using (Stream stream = wb.PixelBuffer.AsStream())
                {
                    // No more bytes are copied than the bitmap's pixel buffer holds; a shorter
                    // array leaves the remaining pixels as they were.
                    await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
                }
            }

            /// <summary>
            /// Bitmap을 WriteableBitmap으로 변경
            /// </summary>
            /// <param name="bgra">bytes[] array</param>
            /// <param name="width">변환되어 출력되는 WriteableBitmap의 넓이</param>
            /// <param name="height">변환되어 출력되는 WriteableBitmap의 높이</param>
            /// <returns>출력되는 WriteableBitmap</returns>
            private async Task<WriteableBitmap> PixelBufferToWriteableBitmap(byte[] bgra, int width, int height)
            {
                // Transform BGRA to RGBA color space
                for (var i = 0; i < bgra.Length; i += 4)
                {
                    // The caller's array is changed in place; every step reads index i + 2, so the
                    // length is expected to be a multiple of 4.
                    var b = bgra[i];
                    var r = bgra[i + 2];
                    bgra[i + 2] = b;
                    bgra[i] = r;
                }

                WriteableBitmap wb = new WriteableBitmap(width, height);

                using (var stream = new InMemoryRandomAccessStream())
                {
                    stream.Seek(0);
                    await stream.WriteAsync(bgra.AsBuffer());
                }

                return wb;
            }
            #endregion

            #region PrintBitmap
            /// <summary>
            /// 
            /// </summary>
            /// <param name="MyBitmapFile"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            private async Task<int> PrintBitmap(StorageFile MyBitmapFile, int x, int y)
            {
                int ret = 0;

                // The file is uploaded under the fixed name "Logo" and then recalled at (x, y)
                // with magnification 0 on both axes.
                await downloadGraphic(MyBitmapFile, "Logo");

                printGraphic("Logo", x, y, 0, 0);

                // The result is 1 whenever a file object was given; the upload's own result does
                // not enter it.
                if (MyBitmapFile != null)
                {
                    ret = 1;
                }

                return ret;
            }

            /// <summary>
            /// BitmapFile의 이름과 출력하고자 하는 위치 전송
            /// </summary>
            /// <param name="BitmapFileName">BitmapFile의 이름</param>
            /// <param name="x">직인 이미지의 출력 위치. (x, y) (default (0, 0)) =</param>
            /// <param name="y">직인 이미지의 출력 위치. </param>
            /// <returns> 성공시 1, 실패시 0 </returns>
            public async Task<int> PrintBitmap(string BitmapFileName, int x, int y)
            {
                StorageFile myBitimapFile = null;
                // Files are looked up in the app package's installed folder, so BitmapFileName is
                // a path relative to that folder.
                var myPictureFolder = Windows.ApplicationModel.Package.Current.InstalledLocation;

                int retValue = 0;

                if (myPictureFolder != null)
                {
                    // GetFileAsync throws when the file does not exist rather than returning null,
                    // and that exception is not caught here.
                    myBitimapFile = await myPictureFolder.GetFileAsync(BitmapFileName);

                    if (myBitimapFile != null)
                    {
                        retValue = await PrintBitmap(myBitimapFile, x, y);
                    }
                }
                else
                {
                    retValue = 0;
                }
                return retValue;
            }

            /// <summary>
            /// BitmapFile의 이름과 출력하고자 하는 위치 전송. 
            /// 
            /// z1.6(v73) 이상에서만 작동
            /// </summary>
            /// <param name="BitmapFileName">BitmapFile의 이름</param>
            /// <param name="x">직인 이미지의 출력 위치. (x, y) (default (0, 0)) =</param>
            /// <param name="y">직인 이미지의 출력 위치. </param>
            /// <param name="StorageType">z1.6(v73) 이상 버전에서 사용. </param>
            /// <returns>성공시 1, 실패시 0 </returns>
            public async Task<int> PrintBitmap(string BitmapFileName, int x, int y, int StorageType)
            {
                StorageFile myBitimapFile = null;
                var myPictureFolder = Windows.ApplicationModel.Package.Current.InstalledLocation;

                int retValue = 0;

                if (myPictureFolder != null)
                {
                    myBitimapFile = await myPictureFolder.GetFileAsync(BitmapFileName);

                    if (myBitimapFile != null)
                    {
                        // Unlike the three-argument overload, the value returned here is
                        // downloadGraphic's result, so 1 means the port gave back a non-empty
                        // reply.
                        retValue = await downloadGraphic(myBitimapFile, "Logo");
                        printGraphic("Logo", x, y, 0, 0);
                    }
                }
                else
                {
                    retValue = 0;
                }
                return retValue;

            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="bitimage"></param>
            private static string ByteArrayToString(byte[] bitimage)
            {
                // Each byte becomes two uppercase hex digits, so the capacity is twice the byte
                // count; {0x0A, 0xFF} gives "0AFF".
                var hex = new System.Text.StringBuilder(bitimage.Length * 2);

                foreach (byte b in bitimage)
                {
                    hex.AppendFormat("{0:X2}", b);
                }

                return hex.ToString();
            }
            #endregion

            #region download Graphic & print Graphic
            /// <summary>
            /// 
            /// </summary>
            /// <param name="MyBitmapFile"></param>
            /// <param name="saveName"></param>
            /// <returns></returns>
            private async Task<int> downloadGraphic(StorageFile MyBitmapFile, string saveName)
            {
                // Returns 1 only when the second upload to the port gives back a non-empty byte
                // array, and 0 otherwise.
                int ret = 0;

                // name length : 8 byte 최대 길이
                string imageSavedName = null;
                string bin_format = null;

                // Image를 저장해주는 구간
                string strTempPath = Path.GetFileName(MyBitmapFile.Path);
                // Only the first 8 characters of the file name are kept in bin_format.
                // Example: "company_logo.png" becomes "company_".
                if (strTempPath.Length > 8)
                {
                    bin_format = strTempPath.Substring(0, 8);
                }
                else
                {
                    bin_format = strTempPath;
                }

                // The save name is cut to 8 characters on both interfaces, so "ShippingLogo"
                // becomes "Shipping"; for any other selector value imageSavedName stays null.
                switch (Connectinterface)
                {
                    case 0: //bluetoothport
                        imageSavedName = saveName.Length > 8 ? saveName.Substring(0, 8) : saveName;
                        break;
                    case 1: // wifi
                        imageSavedName = saveName.Length > 8 ? saveName.Substring(0, 8) : saveName;
                        break;
                }

                List<byte> tempList = new List<byte>();

                byte[] temp = null;
                string temp2 = null;
                byte[] Temp;

                WriteableBitmap convert_wb = null;
                byte[] pixels;

                // The file is opened read-only and decoded; the decoder supplies the pixel width
                // used for the resize decision.
                var stream = await MyBitmapFile.OpenAsync(FileAccessMode.Read);

                var bmp = await BitmapDecoder.CreateAsync(stream);

                // Images wider than RecLineWidth go through ResizeBitmap and take their pixels
                // from its WriteableBitmap; narrower ones are read directly as 8-bit BGRA with
                // alpha ignored, no transform, and EXIF orientation and color management switched
                // off.
                if (RecLineWidth < bmp.PixelWidth)
                {
                    convert_wb = await ResizeBitmap(MyBitmapFile.Path);
                    pixels = convert_wb.PixelBuffer.ToArray();
                }
                else
                {
                    var pixelData = await bmp.GetPixelDataAsync(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Ignore,
                        new BitmapTransform(), ExifOrientationMode.IgnoreExifOrientation, ColorManagementMode.DoNotColorManage);
                    pixels = pixelData.DetachPixelData();
                }

                // Bytes 0 and 2 of every 4-byte pixel are swapped in place; the threshold below
                // sums all three color bytes, so its outcome does not depend on their order.
                for (int i = 0; i < pixels.Length; i += 4)
                {
                    var b = pixels[i];
                    var r = pixels[i + 2];
                    pixels[i + 2] = b;
                    pixels[i] = r;
                }

                // convert to black and white according to RGB data
                int nbits = pixels.Length / 4;
                byte[] nbyte = new byte[(nbits + 7) / 8];
                // Bits are packed most significant first as one continuous stream across rows,
                // with no padding at row ends; dark pixels 0 and 9 give nbyte[0] = 0x80 and
                // nbyte[1] = 0x40.
                for (int i = 0, j = 0; i < pixels.Length; i += 4, j++)
                {
                    // A pixel whose R + G + B is below 3 x 128 (a grey below 128) is set as a
                    // dark dot.
                    if (pixels[i] + pixels[i + 1] + pixels[i + 2] < 384)
                        nbyte[j / 8] += (byte)(1 << (7 - (j % 8)));
                }
                // bmp_header is built from tempList and so holds exactly one byte, the first
                // packed byte of the image.
                tempList.Add(nbyte[0]);

                byte[] bmp_header;

                byte[] bit_list;

                byte[] bitList2;

                bmp_header = tempList.ToArray();

                // nbits becomes four bytes in the machine's byte order and then an 8-digit hex
                // string without dashes; on a little-endian machine 100 pixels (0x64) give
                // "64000000".
                temp = BitConverter.GetBytes(nbits);
                temp2 = BitConverter.ToString(temp).Replace("-", string.Empty);

                // temp3 is the first four hex digits, that is the first two of those bytes; for
                // 100 pixels it is "6400".
                string temp3 = temp2.Substring(0, 4);

                // bit_list holds the packed image followed by 6 extra bytes for the size field,
                // while bitList2 is created at the packed image length with zero bytes.
                bit_list = new byte[nbyte.Length + 6];

                bitList2 = Enumerable.Repeat((byte)0x00, bit_list.Length - 6).ToArray();

                System.Buffer.BlockCopy(bit_list, 0, bitList2, 0, bit_list.Length - 6);

                // When the first two size bytes are zero, the four raw bytes go into the trailing
                // area; otherwise the hex text is encoded with CodePage, the first four digits at
                // Length - 6 and the other four at Length - 4, so in a single-byte code page the
                // second write overlays the last two bytes of the first and ends at the array's
                // end.
                if (temp3.Equals("0000") == true)
                    System.Buffer.BlockCopy(temp, 0, bit_list, (bit_list.Length - 6), temp.Length);
                else
                {
                    byte[] inchangedpos = ByteBuffer.ToByteArray(temp3, CodePage);
                    System.Buffer.BlockCopy(inchangedpos, 0, bit_list, (bit_list.Length - 6), inchangedpos.Length);

                    byte[] changedpos = ByteBuffer.ToByteArray(temp2.Substring(4), CodePage);
                    System.Buffer.BlockCopy(changedpos, 0, bit_list, (bit_list.Length - 4), changedpos.Length);
                }

                // The packed image bytes fill everything in front of the 6 trailing bytes.
                for (int i = 0; i < bit_list.Length - 6; i++)
                    bit_list[i] = nbyte[i];

                // convert 4 bytes to hexadecimal number
                Temp = new byte[6];
                // Temp ends up holding the 6 trailing bytes of bit_list; the explicit assignments
                // after the block copy set all six.
                System.Buffer.BlockCopy(bit_list, bit_list.Length - 6, Temp, 0, Temp.Length - 1);

                Temp[0] = bit_list[bit_list.Length - 6];
                Temp[1] = bit_list[bit_list.Length - 5];
                Temp[2] = bit_list[bit_list.Length - 4];
                Temp[3] = bit_list[bit_list.Length - 3];
                Temp[4] = bit_list[bit_list.Length - 2];
                Temp[5] = bit_list[bit_list.Length - 1];

                // Temp is handed by reference, with CodePage, to the encode_hex_ascii of the
                // selected port.
                switch (Connectinterface)
                {
                    case 0: //bluetoothport
                        bluetoothport.encode_hex_ascii(ref Temp, 3, CodePage);  // three bytes will be converted to four bytes in hexadecimal string type (AA==> 0xAA, 0xAA --> 0x4141, 0x3441)
                        break;
                    case 1: // wifi
                        wifiport.encode_hex_ascii(ref Temp, 3, CodePage);  // three bytes will be converted to four bytes in hexadecimal string type (AA==> 0xAA, 0xAA --> 0x4141, 0x3441)
                        break;
                }

                // Temp is copied back from its start into the area that begins at Length - 6.
                System.Buffer.BlockCopy(Temp, 0, bit_list, bit_list.Length - 6, Temp.Length);

                // bitmap header
                switch (Connectinterface)
                {
                    case 0: //bluetoothport
                        // Both uploads target drive R: with extension .GRF and format "A" under
                        // the truncated save name; this first one passes bit_list's length
                        // together with the one-byte bmp_header.
                        temp = await bluetoothport.downloadGraphic("R:", imageSavedName, 0, ".GRF", bit_list.Length, "A", bmp_header);
                        break;
                    case 1: // wifi
                        temp = await wifiport.downloadGraphic("R:", imageSavedName, 0, ".GRF", bit_list.Length, "A", bmp_header);
                        break;
                }

                // bitmap data
                switch (Connectinterface)
                {
                    case 0: //bluetoothport
                        // The second upload sends bitList2 with its own length; its reply replaces
                        // temp, so only this call decides the result.
                        temp = await bluetoothport.downloadGraphic("R:", imageSavedName, 0, ".GRF", bitList2.Length, "A", bitList2);
                        break;
                    case 1: // wifi
                        temp = await wifiport.downloadGraphic("R:", imageSavedName, 0, ".GRF", bitList2.Length, "A", bitList2);
                        break;
                }
                // A null or empty reply leaves ret at 0.
                if (null != temp)
                    if (temp.Length > 0)
                    {
                        ret = 1;
                    }

                return ret;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="BitmapFileName"></param>
            /// <param name="imageSavedName"></param>
            /// <returns></returns>
            public async Task<int> downloadGraphic(string BitmapFileName, string imageSavedName)
            {
                StorageFile myBitimapFile = null;
                // Loads the named file from the app's installed folder and forwards it under
                // imageSavedName, which downloadGraphic then cuts to 8 characters.
                var myPictureFolder = Windows.ApplicationModel.Package.Current.InstalledLocation;

                int retValue = 0;

                if (myPictureFolder != null)
                {
                    // Load a BitmapFile file from this application!
                    myBitimapFile = await myPictureFolder.GetFileAsync(BitmapFileName);

                    if (myBitimapFile != null)
                    {
                        retValue = await downloadGraphic(myBitimapFile, imageSavedName);
                    }
                }

                // Stays 0 when the folder or file is null; otherwise it is downloadGraphic's
                // result.
                return retValue;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="BitmapFileName"></param>
            /// <param name="imageSavedName"></param>
            /// <param name="StorageType"></param>
            /// <returns></returns>
            public async Task<int> downloadGraphic(string BitmapFileName, string imageSavedName, int StorageType)
            {
                StorageFile myBitimapFile = null;
                // Same lookup and forwarding as the two-argument overload, under the given save
                // name.
                var myPictureFolder = Windows.ApplicationModel.Package.Current.InstalledLocation;

                int retValue = 0;

                if (myPictureFolder != null)
                {
                    myBitimapFile = await myPictureFolder.GetFileAsync(BitmapFileName);

                    if (myBitimapFile != null)
                    {
                        retValue = await downloadGraphic(myBitimapFile, imageSavedName);
                    }
                }
                return retValue;
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="imageSavedName"></param>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <param name="xMagnification"></param>
            /// <param name="yMagnification"></param>
            public void printGraphic(string imageSavedName, int x, int y, int xMagnification, int yMagnification)
            {

                // x and y become the field origin, and both magnifications are appended unchanged;
                // PrintBitmap passes 0 for each.
                string graphic = string.Empty;

                // Names are cut to 8 characters to match the truncation used when storing.
                // Example: "MyLogoFile" prints from R:MyLogoFi.GRF.
                if (imageSavedName.Length > 8)
                {
                    graphic = imageSavedName.Substring(0, 8);
                }
                else
                {
                    graphic = imageSavedName;
                }

                // The graphic is recalled from R:, where downloadGraphic stores it under the
                // truncated save name.
                string field = "^FO" + x + "," + y + "^XGR:" + graphic + ".GRF," + xMagnification + "," + yMagnification;
                // Only the field is sent, with no ^XA or ^XZ around it, so it belongs between
                // startPage and endPage.
                Send(field);
            }

            /// <summary>
            /// 
            /// </summary>
            /// <param name="imageSavedName"></param>
            public void deleteGraphic(string imageSavedName)
            {
                string graphic = string.Empty;

                // The name is cut to 8 characters in the same way as in printGraphic.
                if (imageSavedName.Length > 8)
                {
                    graphic = imageSavedName.Substring(0, 8);
                }
                else
                {
                    graphic = imageSavedName;
                }

                // The delete is sent as a complete format of its own; "Logo" gives
                // "^XA^IDE:Logo.GRF^FS^XZ".
                string field = "^XA^IDE:" + graphic + ".GRF^FS^XZ";
                Send(field);
            }
            #endregion

            /// <summary>
            /// "customstring" to send printer.<br />
            /// 
            /// other special commands are not supported by this library.<br />
            /// so you can use this function for the other commands<br />
            /// for example(JSM&Jmb&TVR),<br />
            /// <br />
            /// For User-defined commands, Please refer to the User's manual which was supplied by ZEBRA.<br />
            /// ( Program Guide for ZPL II ) 
            /// </summary>
            /// <param name="customstring"></param>
            /// <returns></returns>
            public int UserString(string customstring)
            {
                // The text is encoded with the selected port's code page and sent unchanged, with
                // nothing added around it.
                Send(customstring);
                // The result is always 0 and says nothing about whether the send worked, because
                // Send cannot be awaited.
                return 0;
            }
        }
    }

}
