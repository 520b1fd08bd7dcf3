/*
 * Connects the ESC/POS printer over the network or over Bluetooth, choosing the transport from the
 * form of the name. A dot means a network host; otherwise the name must be a 12-digit hex MAC,
 * with or without colons. Both overloads set the shared Connectinterface field, which
 * TELRADOR_ID_Check reads to choose between wifiport and bluetoothport. A Bluetooth connection
 * first needs SearchBluetooth to have set btsearch. The one-argument overload uses port 9100 and
 * runs the status check after a network connect. The two-argument overload skips that check on the
 * network but retries Bluetooth connects.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Storage.Streams;
using Windows.Devices.Enumeration;
using Windows.Devices.PointOfService;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace Quadetix.Net
{
    public partial class POSPrinter
    {
        public partial class ESCPOSPrinter
        {
            //プリンタ接続（ネットワークはポート9100）
            public async Task<int> ConnectPrinter(string name)
            {
                // Stays 0 on the network path; only the Bluetooth branch parses the name into it.
                ulong macAddress = 0;
                int iRet;

                // Only NullReferenceException is caught, and it becomes -1. MAC format errors are
                // caught locally as 4, and any other exception reaches the caller.
                try
                {
                    // Any dot in the name selects the network; a MAC string, with or without
                    // colons, has none.
                    if (name.IndexOf(".") != -1)
                    {
                        Connectinterface = Settings.CPL_PORT_WIFI; //net
                    }
                    else
                    {
                        Connectinterface = Settings.CPL_PORT_BT; //bt

                        if (name.IndexOf(":") != -1)
                        {
                            // A colon-separated MAC is six two-digit groups joined by five colons,
                            // 17 characters in all; any other length returns 4 before parsing.
                            if (name.Length != 17)
                            {
                                return 4;
                            }

                            string tmpBtPortMacAddr = String.Empty;

                            // Drops every colon, leaving the 12 hex digits for parsing.
                            for (int i = 0; i < name.Length; i++)
                            {
                                if (name[i] != ':')
                                {
                                    tmpBtPortMacAddr += name[i];
                                }
                            }

                            // Twelve hex digits fit in 48 bits, so the ulong never overflows. For
                            // example "00:11:22:AA:BB:CC" gives 0x001122AABBCC. A non-hex
                            // character throws FormatException, which returns 4.
                            try { macAddress = Convert.ToUInt64(tmpBtPortMacAddr, 16); } catch (FormatException) { return 4; }
                        }
                        else
                        {
                            // Without colons the name must be exactly the 12 hex digits, which
                            // keeps the parsed value within 48 bits.
                            if (name.Length != 12)
                            {
                                return 4;
                            }

                            try { macAddress = Convert.ToUInt64(name, 16); } catch (FormatException) { return 4; }
                        }
                    }

                    // Any positive Connectinterface value takes the network path; otherwise
                    // control falls through to the Bluetooth steps below.
                    if (Connectinterface > 0)
                    {
                        Connectinterface = Settings.CPL_PORT_WIFI;

                        wifiport = WiFiPort.getInstance();
                        // The status check on the next line decides success, and its result
                        // replaces this one in iRet.
                        iRet = await wifiport.ConnectWiFi(name, 9100);

                        iRet = await this.TELRADOR_ID_Check();
                        if (iRet == 0)
                        {
                            // The code page is handed to the port only after the status check
                            // passes.
                            wifiport.CodePage = this.MyCodePage;
                            return 0;
                        }

                        // A failed status check closes the connection before the method returns 3.
                        await this.DisconnectPrinter();
                        return 3;
                    }

                    // btsearch records whether SearchBluetooth has succeeded. The search runs at
                    // most once per call, and if the flag is still false afterwards the method
                    // returns -3.
                    if (!btsearch)
                    {
                        await this.SearchBluetooth();
                    }

                    if (!btsearch)
                    {
                        //失敗
                        return -3;
                    }

                    Connectinterface = Settings.CPL_PORT_BT;

                    // Waits 250 ms before opening the Bluetooth link and 600 ms after it, before
                    // the status check.
                    await Task.Delay(TimeSpan.FromMilliseconds(250));    //250ms delay

                    // A nonzero code from ConnectBluetooth is returned unchanged, with no
                    // disconnect.
                    iRet = await bluetoothport.ConnectBluetooth(macAddress);
                    if (iRet != 0)
                    {
                        return iRet;
                    }

                    await Task.Delay(TimeSpan.FromMilliseconds(600));    //600ms delay

                    iRet = await this.TELRADOR_ID_Check();
                    if (iRet == 0)
                    {
                        bluetoothport.CodePage = this.MyCodePage;
                        return 0;
                    }

                    await this.DisconnectPrinter();
                    return 3;
                }
                catch (NullReferenceException)
                {
                    // A null name, or a port field that is still null, ends here as -1.
                    return -1;
                }
            }

            //プリンタ接続
            public async Task<int> ConnectPrinter(string name, int port)
            {
                // Validation matches the one-argument overload, but the parsed MAC goes into the
                // btMacAddress field instead of a local, so it persists after the call.
                if (name.IndexOf(".") != -1)
                {
                    Connectinterface = Settings.CPL_PORT_WIFI; //net
                }
                else
                {
                    Connectinterface = Settings.CPL_PORT_BT; //bt
      
                    if (name.IndexOf(":") != -1)
                    {
                        // Only the 17-character colon form is parsed; any other length with a
                        // colon returns 4.
                        if (name.Length == 17)
                        {
                            string tmpBtPortMacAddr = String.Empty;

                            for (int i = 0; i < name.Length; i++)
                            {
                                if (name[i] != ':')
                                {
                                    tmpBtPortMacAddr += name[i];
                                }
                            }

                            try { btMacAddress = Convert.ToUInt64(tmpBtPortMacAddr, 16); } catch (FormatException) { return 4; }
                        }
                        else
                        {
                            return 4;
                        }
                    }
                    else
                    {
                        if (name.Length == 12)
                        {
                            try { btMacAddress = Convert.ToUInt64(name, 16); } catch (FormatException) { return 4; }
                        }
                        else
                        {
                            return 4;
                        }
                    }

                }

                int iRet;

                // Unlike the one-argument overload, this network path runs no status check, so a
                // successful ConnectWiFi alone returns 0.
                if (Connectinterface == Settings.CPL_PORT_WIFI)
                {
                    Connectinterface = Settings.CPL_PORT_WIFI;

                    wifiport = WiFiPort.getInstance();
                    iRet = await wifiport.ConnectWiFi(name, port);

                    // A failed network connect is reported as 3 after disconnecting, whatever code
                    // ConnectWiFi gave.
                    if (iRet != 0)
                    {
                        iRet = await this.DisconnectPrinter();
                        return 3;
                    }

                    wifiport.CodePage = this.MyCodePage;
                    return 0;
                }
                else
                {
                    if (!btsearch)
                    {
                        iRet = await this.SearchBluetooth();
                    }

                    if (btsearch)
                    {
                        //接続処理を行う（接続できなかったらリトライ）
                        Connectinterface = Settings.CPL_PORT_BT;

                        // The loop ends only by returning: either the status check passes or
                        // BTconnectretry drops to 0 or below.
                        while (true)
                        {
                            //FW仕様の都合により
                            await Task.Delay(TimeSpan.FromMilliseconds(250));    //250ms delay

                            iRet = await bluetoothport.ConnectBluetooth(btMacAddress);
                            if (iRet == 0)
                            {

                                //for firmware bug 2021.12.23
                                await Task.Delay(TimeSpan.FromMilliseconds(500));        //500ms delay

                                // The status check is tried twice before the attempt counts as
                                // failed.
                                iRet = await this.TELRADOR_ID_Check();
                                if (iRet != 0)
                                {
                                    iRet = await this.TELRADOR_ID_Check();
                                }

                                if (iRet == 0)
                                {
                                    bluetoothport.CodePage = this.MyCodePage;
                                    return 0;
                                }
                                else
                                {
                                    await this.DisconnectPrinter();

                                    // BTconnectretry is a field that is decremented here and never
                                    // restored in this method, so used attempts carry over into
                                    // later calls. If it is 3, three failed attempts end the loop;
                                    // if it starts at 1 or less, the first failure returns.
                                    BTconnectretry--;
                                    if (BTconnectretry <= 0)
                                    {
                                        // TELRADOR_ID_Check only yields 0 or -1, so this path
                                        // returns -1.
                                        return iRet;
                                    }
                                }
                            }
                            else
                            {
                                // The last connect error is kept in btconnecterrorcode, which is
                                // returned once the retries run out and stays readable on the
                                // field.
                                btconnecterrorcode = iRet;

                                await this.DisconnectPrinter();

                                BTconnectretry--;
                                if (BTconnectretry <= 0) 
                                {
                                    return btconnecterrorcode;
                                }
                            }
                        }

                    }
                    else
                    {
                        //失敗
                        return -3;
                    }
                }
            }

		}
	}
}
