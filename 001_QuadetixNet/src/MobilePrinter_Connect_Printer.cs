/*
 * Connects to a printer named either by an IP address or by a Bluetooth address, then runs
 * TELRADOR_ID_Check to confirm the device before enabling the status thread. The name picks the
 * transport and, for Bluetooth, is parsed into a numeric address. The matching port is then
 * connected, the ID check decides success, and a failed check disconnects. It returns 0 on
 * success, 4 for a malformed Bluetooth address, 3 for a failed ID check, -3 when the Bluetooth
 * search does not succeed, -1 on a NullReferenceException, or a nonzero code from
 * ConnectBluetooth.
 */
using System;
using System.Threading.Tasks;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        public partial class ZPLPrinter
        {
            public async Task<int> ConnectPrinter(string name)
            {
                ulong cbDevice = 0;
                int result = -1;  /* 에러가 발생할 경우 0 보다큰값 */
                try
                {
                    // Any dot marks the name as an IP address, and every other name is treated as
                    // a Bluetooth address.
                    if (name.IndexOf(".") != -1)
                    {
                        Connectinterface = Settings.CPL_PORT_WIFI; //ip
                    }
                    else
                    {
                        Connectinterface = Settings.CPL_PORT_BT; //Bluetooth 도는 Returncode 4로 처리
                        if (name.IndexOf(":") != -1)
                        {
                            // The colon form must be exactly 17 characters: 00:11:22:33:44:55
                            // becomes 001122334455 and parses as hex 0x001122334455, while non-hex
                            // text returns 4.
                            if (name.Length != 17)
                                return 4;
                            string temp = string.Empty;
                            for (int i = 0; i < name.Length; i++)
                            {
                                if (name[i] != ':')
                                    temp = temp + name[i];
                            }
                            try { cbDevice = Convert.ToUInt64(temp, 16); } catch (FormatException) { return 4; }
                        }
                        else
                        {
                            // Without colons the address must be exactly 12 hex digits; non-hex
                            // text makes Convert.ToUInt64 throw, which returns 4.
                            if (name.Length != 12)
                                return 4;
                            try { cbDevice = Convert.ToUInt64(name, 16); } catch (FormatException) { return 4; }
                        }
                    }

                    // This test relies on the Bluetooth value not being positive, so only the WiFi
                    // path enters this branch.
                    if (Connectinterface > 0) // ip
                    {
                        Connectinterface = Settings.CPL_PORT_WIFI;  //1 = wifi , 0 = bluetooth
                        this.wifiport = WiFiPort.getInstance();
                        // This connects on port 9100; the value stored here is replaced by the ID
                        // check result, which alone decides success.
                        result = await wifiport.ConnectWiFi(name, 9100);
                        result = await TELRADOR_ID_Check();
                        if (result == 0)
                        {
                            // The port's code page is set only after a passing ID check.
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
                        // SearchBluetooth runs only while btsearch is still false; if btsearch
                        // stays false afterwards, the method returns -3 without connecting.
                        if (btsearch == false)
                        {
                            await SearchBluetooth();
                        }

                        if (btsearch)  // 주소로 바로 찾아서 연결함. 
                        {
                            Connectinterface = Settings.CPL_PORT_BT;  //1 = wifi , 0 = bluetooth
                            await Task.Delay(TimeSpan.FromMilliseconds(250));
                            result = await bluetoothport.ConnectBluetooth(cbDevice);
                            if (result != 0)
                                return result;
                            await Task.Delay(TimeSpan.FromMilliseconds(600));
                            result = await this.TELRADOR_ID_Check();
                            if (result == 0)
                            {
                                MobilePrinter.ZPLPrinter.bluetoothport.CodePage = MyCodePage;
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
                            return -3; // 바로 찾는 Method를 타지 못 함.
                        }
                    }
                }
                catch (NullReferenceException)
                {
                    return -1;
                }
            }
        }
    }
}
