/*
 * Connects a CPCL printer over Wi-Fi or Bluetooth, disconnects it, and queues text to it. Both
 * ConnectPrinter overloads pick the transport, open the port and run TELRADOR_ID_Check. On a zero
 * result they store MyCodePage on the port, and in most paths also set bStatusThread; a failed
 * check disconnects again. Connectinterface, set during connection, is shared state that
 * DisconnectPrinter and SendData later read to pick the port, so a connect must come first.
 * SendData chains each send after the previous one through lastSendTask, so writes reach the port
 * in call order.
 */
using Quadetix.Net;
using Quadetix.Net.IO;
using System;
using System.Text;
using System.Threading.Tasks;
using Windows.Networking;
using Windows.UI.Popups;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        /// <summary>
        /// CPCL
        /// </summary>
        public partial class CPCLPrinter
        {
            /// <summary>
            /// 연결 시 분기 변수
            /// WIFI - 1
            /// BLUETOOTH - 0
            /// </summary>
            public async Task<int> ConnectPrinter(string name)
            {
                // Stays 0 on the Wi-Fi route, where no Bluetooth address is parsed.
                UInt64 btaddr = 0;

                try
                {
                    // Any dot marks a dotted IP host, which goes to Wi-Fi; every other name is
                    // read as a Bluetooth address.
                    if (name.IndexOf(".") != -1)
                    {
                        Connectinterface = Settings.CPL_PORT_WIFI;
                    }
                    else
                    {
                        Connectinterface = Settings.CPL_PORT_BT;

                        if (name.IndexOf(":") != -1)
                        {
                            // A colon form must have exactly 17 characters, as six hex pairs and
                            // five colons do; any other length returns 4 before parsing.
                            if (name.Length != 17)
                            {
                                return 4;
                            }

                            string tempBTAddr = string.Empty;

                            // Copies every character except the colons, which for a well-formed
                            // address leaves 12 hex digits.
                            for (int count = 0; count < name.Length; count++)
                            {
                                if (name[count] != ':')
                                {
                                    tempBTAddr = tempBTAddr + name[count];
                                }
                            }
                            // Hex parse of the colons-stripped form, e.g. "00:11:22:33:44:55"
                            // becomes 0x001122334455. A non-hex character throws FormatException,
                            // which returns 4.
                            btaddr = Convert.ToUInt64(tempBTAddr, 16);
                        }
                        else
                        {
                            // Without colons the name must be 12 hex digits, e.g. "001122334455",
                            // which parses to the same value as its colon form.
                            if (name.Length != 12)
                            {
                                return 4;
                            }
                            btaddr = Convert.ToUInt64(name, 16);
                        }
                    }

                    // Takes the Wi-Fi route when the interface chosen above is positive, and the
                    // Bluetooth route otherwise; the assignment below repeats the Wi-Fi value.
                    if (Connectinterface > 0)
                    {
                        Connectinterface = Settings.CPL_PORT_WIFI;
                        wifiport = WiFiPort.getInstance();
                        // This overload always uses port 9100 for Wi-Fi; a nonzero connect result
                        // is returned to the caller unchanged.
                        int connectVal = await wifiport.ConnectWiFi(name, 9100);

                        if (connectVal == 0)
                        {
                            // The open port is kept only if this check returns 0; otherwise it is
                            // closed again and 3 is returned.
                            int chkTELRADORVal = await TELRADOR_ID_Check();

                            if (chkTELRADORVal == 0)
                            {
                                wifiport.CodePage = MyCodePage;
                                bStatusThread = true;
                                return 0;
                            }
                            else
                            {
                                await DisconnectPrinter();
                                return 3;
                            }
                        }
                        else
                        {
                            return connectVal;
                        }
                    }
                    else
                    {
                        // Bluetooth needs a completed search. SearchBluetooth runs once if none
                        // has succeeded, and if btsearch is still false the result is -3.
                        if (btsearch == false)
                        {
                            await SearchBluetooth();
                        }

                        if (btsearch == true)
                        {
                            Connectinterface = Settings.CPL_PORT_BT;

                            // Fixed pauses: 250 ms before connecting, and 600 ms after a
                            // successful connect before the ID check.
                            await System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(250));
                            int connectVal = await bluetoothport.ConnectBluetooth(btaddr);

                            if (connectVal == 0)
                            {
                                await System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(600));
                                int chkTELRADORVal = await TELRADOR_ID_Check();

                                if (chkTELRADORVal == 0)
                                {
                                    bluetoothport.CodePage = MyCodePage;
                                    bStatusThread = true;
                                    return 0;
                                }
                                else
                                {
                                    await DisconnectPrinter();
                                    return 3;
                                }
                            }
                            else
                            {
                                return connectVal;
                            }
                        }
                        else
                        {
                            return -3;
                        }
                    }
                }
                catch (System.NullReferenceException ex)
                {
                    // A NullReferenceException becomes -1 and a malformed Bluetooth address 4;
                    // every other exception propagates to the caller.
                    return -1;
                }
                catch (FormatException)
                {
                    return 4;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
            /// <summary>
            /// 연결 시 분기 변수
            /// WIFI - 1
            /// BLUETOOTH - 0
            /// </summary>
            public async Task<int> ConnectPrinter(string name, int port)
            {
                try
                {
                    // Any port above 257 means Wi-Fi on that TCP port, e.g. 9100. Ports of 257 and
                    // below, including 0, mean Bluetooth, with port passed to ConnectBluetooth as
                    // a number.
                    if (port > 257)
                    {
                        Connectinterface = Settings.CPL_PORT_WIFI;
                        wifiport = WiFiPort.getInstance();
                        int connectVal = await wifiport.ConnectWiFi(name, port);

                        if (connectVal == 0)
                        {
                            int chkTELRADORVal = await TELRADOR_ID_Check();

                            if (chkTELRADORVal == 0)
                            {
                                wifiport.CodePage = MyCodePage;
                                bStatusThread = true;
                                return 0;
                            }
                            else
                            {
                                await DisconnectPrinter();
                                // Unlike the single-argument overload, a failed ID check on Wi-Fi
                                // returns -1 here, not 3.
                                return -1;
                            }
                        }
                        else
                        {
                            return connectVal;
                        }
                    }
                    else
                    {
                        // Here a failed search gives -1 rather than -3.
                        if (btsearch == false)
                        {
                            await SearchBluetooth();
                        }

                        if (btsearch == true)
                        {
                            // Port 0 connects to each searched device in turn, passing 1 through
                            // SearchedDeviceCnt to ConnectBluetooth.
                            if (port == 0)
                            {
                                await System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(250));
                                for (int count = 0; count < bluetoothport.SearchedDeviceCnt; count++)
                                {
                                    int connectVal = await bluetoothport.ConnectBluetooth((UInt64)(count + 1));
                                    // Connectinterface is set after each connect attempt, so it
                                    // already reads Bluetooth when DisconnectPrinter is called
                                    // below.
                                    Connectinterface = Settings.CPL_PORT_BT;

                                    if (connectVal == 0)
                                    {
                                        await System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(600));
                                        int chkTELRADORVal = await TELRADOR_ID_Check();

                                        if (chkTELRADORVal == 0)
                                        {
                                            // A passing check sets only the code page here;
                                            // bStatusThread is left unchanged and the loop moves
                                            // on to the next device.
                                            bluetoothport.CodePage = MyCodePage;
                                        }
                                        else
                                        {
                                            // A failed check closes that device by its 1-based
                                            // number and ends the loop with 3.
                                            await DisconnectPrinter(count + 1);
                                            return 3;
                                        }
                                    }
                                    else
                                    {
                                        // A failed connect returns the device's 1-based number
                                        // instead of the connect result, e.g. 2 when the second
                                        // device fails.
                                        return count + 1;
                                    }
                                }

                                // Reached when every device connected and passed the check, or at
                                // once when SearchedDeviceCnt is 0.
                                return 0;
                            }
                            else
                            {
                                await System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(250));

                                // A nonzero port up to 257 goes to ConnectBluetooth, and the same
                                // value goes to DisconnectPrinter(int) if the check fails.
                                int connectVal = await bluetoothport.ConnectBluetooth((UInt64)port);
                                Connectinterface = Settings.CPL_PORT_BT;

                                if (connectVal == 0)
                                {
                                    await System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(600));
                                    int chkTELRADORVal = await TELRADOR_ID_Check();

                                    if (chkTELRADORVal == 0)
                                    {
                                        bluetoothport.CodePage = MyCodePage;
                                        bStatusThread = true;
                                        return 0;
                                    }
                                    else
                                    {
                                        await DisconnectPrinter(port);
                                        return 3;
                                    }
                                }
                                else
                                {
                                    return connectVal;
                                }
                            }
                        }
                        else
                        {
                            return -1;
                        }
                    }
                }
                catch (System.NullReferenceException ex)
                {
                    return -1;
                }
                catch (Exception ex)
                {
                    throw;
                }
            }

            /// <summary>
            /// 연결한 Printer Port에 따라 Printer와의 연결을 해제해주는 함수
            /// </summary>
            public async Task<int> DisconnectPrinter()
            {
                try
                {
                    // The flag is cleared first and 1.5 s pass before the port chosen by
                    // Connectinterface is closed; the port's result is returned.
                    bStatusThread = false;
                    await System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(1500));

                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            return bluetoothport.DisconnectBluetooth();
                        case Settings.CPL_PORT_WIFI:
                            return wifiport.DisconnectWiFi();
                        // With no interface recorded nothing is closed and 0 is returned.
                        default:
                            return 0;
                    }
                }
                catch (Exception ex)
                {
                    throw;
                }
            }
            /// <summary>
            /// Works like DisconnectPrinter() but passes index to the Bluetooth port, e.g. the
            /// 1-based device number used by ConnectPrinter(name, port); Wi-Fi ignores it.
            /// </summary>
            public async Task<int> DisconnectPrinter(int index)
            {
                try
                {
                    bStatusThread = false;
                    await System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(1500));

                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            return bluetoothport.DisconnectBluetooth(index);
                        case Settings.CPL_PORT_WIFI:
                            return wifiport.DisconnectWiFi();
                        default:
                            return 0;
                    }
                }
                catch (Exception ex)
                {
                    throw;
                }
            }

            /// <summary>
            /// Guards reading and replacing lastSendTask, so two concurrent callers cannot chain
            /// onto the same predecessor.
            /// </summary>
            private readonly object sendOrderLock = new object();
            /// <summary>
            /// Tail of the send chain; it starts completed so the first send runs at once.
            /// </summary>
            private Task lastSendTask = Task.CompletedTask;

            /// <summary>
            /// 버퍼를 Printer에게 전송하는 함수
            /// </summary>
            public async void SendData(string data)
            {
                // Converts line feeds, e.g. "A\nB" becomes "A\r\nB".
                data = data.Replace("\n", "\r\n");
                // Bytes are encoded with the code page held by wifiport, on either transport.
                var buffer = Encoding.GetEncoding(wifiport.CodePage).GetBytes(data);

                Task sendStep;
                lock (sendOrderLock)
                {
                    // With default options, ContinueWith runs this step on the thread pool after
                    // the previous send whether that send succeeded or failed, so one failure does
                    // not stop later sends.
                    sendStep = lastSendTask.ContinueWith(_ =>
                {
                    // Connectinterface is read when this step runs, not when it was queued; any
                    // other value sends nothing.
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            bluetoothport.SendData(buffer, buffer.Length, PRINT_TIMEOUT);
                            break;
                        case Settings.CPL_PORT_WIFI:
                            wifiport.SendData(buffer, buffer.Length, PRINT_TIMEOUT, IS_YIELD);
                            break;
                    }
                }, TaskScheduler.Default);
                    lastSendTask = sendStep;
                }
                // As an async void method this cannot be awaited by callers; an exception from the
                // step is rethrown here and goes to the synchronization context, not to the
                // caller.
                await sendStep;
            }
        }
    }
}
