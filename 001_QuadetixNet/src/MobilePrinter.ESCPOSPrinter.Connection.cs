/*
 * Opens and closes the printer link and routes data over Wi-Fi or Bluetooth for the nested
 * ESCPOSPrinter class. ConnectPrinter picks the transport from the port number, connects, then
 * runs TELRADOR_ID_Check and ASB and keeps the link only if both return 0. It records the chosen
 * transport in the shared Connectinterface field. DisconnectPrinter, Send and Receive later switch
 * on that field to reach wifiport or bluetoothport. Send and Receive each hold mobileSemaphore for
 * the whole transfer.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Runtime.InteropServices.WindowsRuntime;

using Windows.Networking;
using Windows.Networking.Sockets;

using static System.Text.Encoding;
using Windows.Devices.Enumeration;
using Windows.Networking.Connectivity;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Data.Xml.Dom;
using Windows.Web;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        public partial class ESCPOSPrinter
        {

            /// <summary>
            /// Returns 0 on success, 2 when ASB fails, 3 when TELRADOR_ID_Check fails and -1 when
            /// the Bluetooth search did not succeed or a NullReferenceException occurred; other
            /// values come from a failed Bluetooth connect.
            /// </summary>
            public async Task<int> ConnectPrinter(string name, int port, int codepage = 0)
            {
                try
                {
                    // Ports above 257 are taken as TCP ports, so 9100 goes to Wi-Fi. Smaller
                    // values select Bluetooth, where the port is a 1-based index into the searched
                    // devices and 0 means every device.
                    if (port > 257)
                    {
                        // Connectinterface is set before any check, so the DisconnectPrinter calls
                        // below close the Wi-Fi link.
                        Connectinterface = Settings.CPL_PORT_WIFI;
                        wifiport = WiFiPort.getInstance();
                        await wifiport.ConnectWiFi(name, port);

                        int f = await TELRADOR_ID_Check();

                        if (f == 0)
                        {
                            int _asb = await ASB();
                            if (_asb == 0)
                            {
                                // The code page is handed to the port only after both checks pass.
                                wifiport.CodePage = MyCodePage;
                                return 0;
                            }
                            else
                            {
                                await DisconnectPrinter();
                                return 2;
                            }
                        }
                        else
                        {
                            await DisconnectPrinter();
                            return 3;
                        }

                    }
                    else
                    {
                        int deviceIndex;
                        int rtn;
                        // The search runs once, and btsearch records whether it has already
                        // succeeded; if it is still false afterwards, control falls through to -1.
                        if (btsearch == false)
                        {
                            await SearchBluetooth();
                        }
                        if (btsearch == true)
                        {
                            if (port == 0)
                            {
                                // Devices are tried in order with 1-based indices. With
                                // SearchedDeviceCnt 3 and device 2 refusing the connection,
                                // devices 1 and 2 are tried and 2 is returned; device 3 is never
                                // tried.
                                for (deviceIndex = 0; deviceIndex < ESCPOSPrinter.bluetoothport.SearchedDeviceCnt; deviceIndex++)
                                {
                                    // Each connection attempt is preceded by a 250 ms pause, and a
                                    // successful connect is followed by 600 ms before
                                    // TELRADOR_ID_Check runs.
                                    await Task.Delay(TimeSpan.FromMilliseconds(250));
                                    rtn = await bluetoothport.ConnectBluetooth((ulong)deviceIndex + 1);
                                    ESCPOSPrinter.Connectinterface = Settings.CPL_PORT_BT;
                                    if (rtn == 0)
                                    {
                                        await Task.Delay(TimeSpan.FromMilliseconds(600));
                                        int f = await TELRADOR_ID_Check();
                                        if (f == 0)
                                        {
                                            int _asb = await ASB();
                                            if (_asb == 0)
                                            {
                                                bluetoothport.CodePage = MyCodePage;
                                                // A device that passes both checks stays connected
                                                // and the loop moves to the next one. The method
                                                // returns 0 only if every device passes.
                                                continue;
                                            }
                                            else
                                            {
                                                // Only the device that failed a check is
                                                // disconnected, by its 1-based index; devices that
                                                // were already connected are left open.
                                                await DisconnectPrinter(deviceIndex + 1);
                                                return 2;
                                            }
                                        }
                                        else
                                        {
                                            await DisconnectPrinter(deviceIndex + 1);
                                            return 3;

                                        }
                                    }
                                    else
                                    {
                                        return deviceIndex + 1;
                                    }
                                }
                                return 0;
                            }
                            else
                            {
                                if (btsearch == false)
                                {
                                    await SearchBluetooth();
                                }
                                await Task.Delay(TimeSpan.FromMilliseconds(250));
                                // Here the port value itself is the device index, so port 2
                                // connects the second searched device.
                                rtn = await bluetoothport.ConnectBluetooth((ulong)port);
                                ESCPOSPrinter.Connectinterface = Settings.CPL_PORT_BT;
                                if (rtn == 0)
                                {
                                    await Task.Delay(TimeSpan.FromMilliseconds(600));
                                    int f = await TELRADOR_ID_Check();
                                    if (f == 0)
                                    {
                                        int _asb = await ASB();
                                        if (_asb == 0)
                                        {
                                            bluetoothport.CodePage = MyCodePage;
                                            return 0;
                                        }
                                        else
                                        {
                                            DisconnectPrinter(port);
                                            return 2;
                                        }
                                    }
                                    else
                                    {
                                        DisconnectPrinter(port);
                                        return 3;

                                    }
                                }
                                else
                                {
                                    // The connect result is passed straight back, so the caller
                                    // sees the Bluetooth port's own error code.
                                    return rtn;
                                }
                            }
                        }
                        return -1;

                    }
                }
                catch (NullReferenceException)
                {
                    return -1;
                }
            }

            /// <summary>
            /// Waits 1500 ms and then closes whichever transport Connectinterface names, returning
            /// that port's result. If no transport was set, it returns 0 without doing anything.
            /// </summary>
            public async Task<int> DisconnectPrinter()
            {
                await Task.Delay(TimeSpan.FromMilliseconds(1500));
                switch (ESCPOSPrinter.Connectinterface)
                {
                    case Settings.CPL_PORT_BT:

                        return bluetoothport.DisconnectBluetooth();


                    case Settings.CPL_PORT_WIFI:
                        return wifiport.DisconnectWiFi();

                }
                return 0;
            }
            /// <summary>
            /// Same as the overload above, but on Bluetooth it closes only the device at the given
            /// 1-based index. On Wi-Fi the index is ignored.
            /// </summary>
            public async Task<int> DisconnectPrinter(int index)
            {
                await Task.Delay(TimeSpan.FromMilliseconds(1500));
                switch (ESCPOSPrinter.Connectinterface)
                {
                    case Settings.CPL_PORT_BT:

                        return bluetoothport.DisconnectBluetooth(index);

                    case Settings.CPL_PORT_WIFI:
                        return wifiport.DisconnectWiFi();

                }
                return 0;
            }

            /// <summary>
            /// Being async void, this method gives the caller no task to await, so the transfer may
            /// still be under way after Send returns.
            /// </summary>
            public async void Send(string data)
            {

                // The semaphore is shared with the byte Send and with Receive. It is released in
                // finally, so an exception from a port does not leave it held.
                await mobileSemaphore.WaitAsync();
                try
                {
                switch (ESCPOSPrinter.Connectinterface)
                {

                    case Settings.CPL_PORT_BT:

                        bluetoothport.Send(data);
                        break;

                    case Settings.CPL_PORT_WIFI:
                        wifiport.Send(data);
                        break;
                }
                }
                finally
                {
                    mobileSemaphore.Release();
                }
            }
            /// <summary>
            /// Unlike the string overload, this awaits the port's Send, so the semaphore stays held
            /// until the bytes have been handed off. Any other interface value sends nothing.
            /// </summary>
            public async void Send(byte[] data, int length)
            {

                await mobileSemaphore.WaitAsync();
                try
                {
                switch (ESCPOSPrinter.Connectinterface)
                {
                    case Settings.CPL_PORT_BT:
                        await bluetoothport.Send(data, length);
                        break;

                    case Settings.CPL_PORT_WIFI:
                        await wifiport.Send(data, length);
                        break;
                    default:
                        break;
                }
                }
                finally
                {
                    mobileSemaphore.Release();
                }
            }

            /// <summary>
            /// Returns the byte read over Bluetooth, or 0 when nothing nonzero was read. rtn stays
            /// 0 on the Wi-Fi path and when no transport is set.
            /// </summary>
            public async Task<long> Receive()
            {

                await mobileSemaphore.WaitAsync();
                long rtn = 0;
                try
                {
                switch (Connectinterface)
                {
                    case Settings.CPL_PORT_BT:

                        byte result = await bluetoothport.Receive();

                        // A zero byte leaves rtn at 0, so a zero reply and no reply give the same
                        // result.
                        if (result != 0)
                            rtn = result;

                        break;
                    case Settings.CPL_PORT_WIFI:
                        await wifiport.Receive();
                        break;
                }
                }
                finally
                {
                    mobileSemaphore.Release();
                }
                return rtn;
            }

        }



    }
}
