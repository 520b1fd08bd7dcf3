/*
 * Opens, closes and writes to a CPCL printer link over either WiFi or Bluetooth. The open methods
 * pick the transport and record it in Connectinterface (1 for WiFi, 0 for Bluetooth). They then
 * connect through the shared wifiport or bluetoothport object and run TELRADOR_ID_Check. A passing
 * check copies MyCodePage onto the port and, on most paths, sets bStatusThread; a failing check
 * disconnects again and returns an error code. Disconnect, DisconnectPrinter and BSC_Write all
 * choose their port from Connectinterface, so an open call must succeed first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using static Xamarin.Quadetix.UwpSDK.MobilePrinter;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        public partial class CPCLPrinter
        {
            /// <summary>
            /// Try connecting to a WiFi port or to a searched Bluetooth device.
            /// </summary>
            /// <param name="name">The host name to connect to in the form of aa.bb.cc.dd where 'aa' should be 0 - 255</param>
            /// <param name="port">The port number to connect to; up to 257 it selects a searched Bluetooth device (0 for all)</param>
            /// <returns>'0' if successful, otherwise an error code</returns>
            public async Task<int> WiFiOpen(string name, int port)
            {
                // A NullReferenceException raised anywhere in the try block is turned into a
                // return of -1.
                try
                {
                    // Ports above 257 are TCP ports for WiFi, while 257 and below are Bluetooth
                    // search indexes: 9100 goes to WiFi, and 2 selects the second searched device.
                    if (port > 257)
                    {
                        Connectinterface = 1;
                        wifiport = WiFiPort.getInstance();
                        await wifiport.ConnectWiFi(name, port);
                        // The WiFi link is kept only if the model check returns 0; otherwise it is
                        // closed and -1 is returned.
                        if (0 == await TELRADOR_ID_Check())
                        {
                            wifiport.CodePage = MyCodePage;
                            bStatusThread = true;
                            return (0);
                        }
                        else
                        {
                            await DisconnectPrinter();
                            return (-1);
                        }
                    }
                    else if (btsearch == false)
                    {
                        // A search runs only when btsearch is still false; if it stays false
                        // afterwards, the method falls through to return -1.
                        await SearchBluetooth();
                    }

                    int jxal;
                    int result;
                    if (btsearch == true)
                    {
                        // Port 0 walks every searched device with 1-based indexes, connecting
                        // device jxal as jxal + 1. A failed connect returns that index, e.g. 2
                        // when the second device fails. A failed model check disconnects that
                        // device and returns 3, and 0 comes back only when all devices pass. This
                        // path does not set bStatusThread.
                        if (port == 0)
                        {
                            await Task.Delay(TimeSpan.FromMilliseconds(250));
                            for (jxal = 0; jxal < bluetoothport.SearchedDeviceCnt; jxal++)
                            {
                                result = await bluetoothport.ConnectBluetooth((ulong)(jxal + 1));
                                // Connectinterface is set after the connect call, so later
                                // disconnects and writes go through bluetoothport.
                                Connectinterface = 0;
                                if (result == 0)
                                {
                                    // Waits 600 ms between a successful connect and the model
                                    // check; the single-device and MAC paths use the same pause.
                                    await Task.Delay(TimeSpan.FromMilliseconds(600));

                                    //TELRADOR Model ID and Check
                                    if (await TELRADOR_ID_Check() == 0)
                                    {
                                        bluetoothport.CodePage = MyCodePage;
                                    }
                                    else
                                    {
                                        await DisconnectPrinter(jxal + 1);
                                        return (3);
                                    }
                                }
                                else
                                {

                                    return (jxal + 1);
                                }
                            }

                            return (0);
                        }

                        await Task.Delay(TimeSpan.FromMilliseconds(250));
                        // A single device is chosen by the 1-based search index given in port.
                        result = await bluetoothport.ConnectBluetooth((ulong)port);
                        Connectinterface = 0;
                        if (result == 0)
                        {
                            await Task.Delay(TimeSpan.FromMilliseconds(600));

                            //TELRADOR Model ID and Check
                            if (await TELRADOR_ID_Check() == 0)
                            {
                                bluetoothport.CodePage = MyCodePage;
                                bStatusThread = true;
                                return (0);
                            }
                            else
                            {
                                await DisconnectPrinter(port);
                                return (3);
                            }
                        }
                        else
                        {
                            // Any non-zero result from ConnectBluetooth is passed straight back to
                            // the caller.
                            return (result);
                        }
                    }
                    else
                        return (-1);
                }
                catch (NullReferenceException) { return (-1); }
            }

            /// <summary>
            /// Connect to a printer by its IP address or its Bluetooth MAC address.
            /// </summary>
            /// <param name="name">The IP address or the MAC address of the printer</param>
            /// <returns></returns>
            public async Task<int> BISOpen(string name)
            {
                try
                {
                    int jxal;
                    int result;
                    ulong temp_mac_ulong = 0;

                    // Any dot marks an IP address and selects WiFi; anything else is read as a
                    // Bluetooth MAC address.
                    if (name.IndexOf(".") != -1)
                        Connectinterface = 1;
                    else
                    {
                        Connectinterface = 0;

                        // The colon form must be exactly 17 characters, as in AA:BB:CC:DD:EE:FF,
                        // and a wrong length returns 4. The colons are dropped and the 12
                        // remaining digits are parsed base 16 into one ulong.
                        if (name.IndexOf(":") != -1)
                        {
                            if (name.Length != 17) { return (4); };
                            string target_temp = string.Empty;
                            for (jxal = 0; jxal < name.Length; jxal++)
                            {
                                if (name[jxal] != ':')
                                    target_temp = target_temp + name[jxal].ToString();
                            }
                            temp_mac_ulong = Convert.ToUInt64(target_temp, 16);
                        }
                        else
                        {
                            // Without colons the address must be exactly 12 hex digits, e.g.
                            // AABBCCDDEEFF, or 4 is returned.
                            if (name.Length != 12) { return (4); };
                            temp_mac_ulong = Convert.ToUInt64(name, 16);
                        }
                    }

                    if (Connectinterface > 0)
                    { 
                        Connectinterface = 1;
                        wifiport = WiFiPort.getInstance();
                        // WiFi always uses TCP port 9100 here, and a failed model check closes the
                        // link and returns 3.
                        await wifiport.ConnectWiFi(name, 9100);
                        //TELRADOR Model ID and Check
                        if (0 == await TELRADOR_ID_Check())
                        {
                            wifiport.CodePage = MyCodePage;
                            bStatusThread = true;
                            return (0);
                        }
                        else
                        {
                            await DisconnectPrinter();
                            return (3);
                        }
                    }
                    else if (btsearch == false)
                    {
                        await SearchBluetooth();
                    }
                    if (btsearch == true)
                    {
                        Connectinterface = 0;
                        await Task.Delay(TimeSpan.FromMilliseconds(250));
                        // Unlike WiFiOpen, the value passed here is the parsed MAC address rather
                        // than a search index.
                        result = await bluetoothport.ConnectBluetooth(temp_mac_ulong);
                        if (0 == result)
                        {
                            await Task.Delay(TimeSpan.FromMilliseconds(600));
                            //TELRADOR Model ID and Check
                            if (0 == await TELRADOR_ID_Check())
                            {
                                bluetoothport.CodePage = MyCodePage;
                                bStatusThread = true;
                                return (0);
                            }
                            else
                            {
                                await DisconnectPrinter();
                                return (3);
                            }

                        }
                        else
                        {

                            return (result);
                        }
                    }
                    // Reached only when the Bluetooth search left btsearch false.
                    return (-3);
                }
                catch (NullReferenceException) { return (-1); }
            }
            
            /// <summary>
            /// Disconnect from the printer.
            /// </summary>
            /// <returns></returns>
            public async Task<int> Disconnect()
            {
                // bStatusThread is cleared, and 1.5 s pass before the port is closed. The result
                // is whatever the port's disconnect call returns. A Connectinterface other than 0
                // or 1 returns 0 without closing anything.
                bStatusThread = false;
                await Task.Delay(TimeSpan.FromMilliseconds(1500));
                switch (Connectinterface)
                {
                    case 0:
                        return (bluetoothport.DisconnectBluetooth());
                    case 1:
                        return (wifiport.DisconnectWiFi());
                }
                return 0;
            }

            /// <summary>
            /// Disconnect from the printer with the given Bluetooth device index.
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            [Obsolete]
            public async Task<int> DisconnectPrinter(int index)
            {
                // Same sequence as Disconnect, except that on Bluetooth it closes only the device
                // at the given 1-based index. WiFiOpen calls it this way when a device fails its
                // model check.
                bStatusThread = false;
                await Task.Delay(TimeSpan.FromMilliseconds(1500));
                switch (Connectinterface)
                {
                    case 0:
                        return (bluetoothport.DisconnectBluetooth(index));
                    case 1:
                        return (wifiport.DisconnectWiFi());
                }
                return 0;
            }

            #region PRINT DATA SEND

            /// <summary>
            /// Adds data to _dataBuffer and hands the whole buffer to the port chosen by
            /// Connectinterface. Any non-zero send result, -2 included, raises ErrCode with empty
            /// EventArgs. The method contains no await and returns nothing, so callers learn of
            /// failures only through that event. If Connectinterface is neither 0 nor 1, the data
            /// is only buffered.
            /// </summary>
            public async void BSC_Write(string data)
            {
                _dataBuffer.Add(data);

                switch (Connectinterface)
                {
                    case 0:
                        var result = bluetoothport.SendMessage(_dataBuffer);
                        switch (result)
                        {
                            case 0:
                                break;
                            case -2:
                                if (ErrCode != null) { ErrCode(this, new EventArgs()); }
                                break;
                            default:
                                if (ErrCode != null) { ErrCode(this, new EventArgs()); }
                                break;
                        }
                        break;
                    case 1:
                        var result2 = wifiport.SendMessage(_dataBuffer);
                        switch (result2)
                        {
                            case 0:
                                break;
                            case -2:
                                if (ErrCode != null) { ErrCode(this, new EventArgs()); }
                                break;
                            default:
                                if (ErrCode != null) { ErrCode(this, new EventArgs()); }
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }

            #endregion
        }
    }
}
