/*
 * Opens an RFCOMM serial connection to one Bluetooth device and stores its socket, writer and
 * reader in the numbered field set for its slot. MyIndex holds either a slot number from 1 to 10,
 * which picks a service from the earlier _services enumeration, or a full Bluetooth address, which
 * is looked up by enumerating devices and lands in slot 10. Before any connection attempt, the
 * first three bytes of the device address must match one of five listed prefixes, otherwise 3 is
 * returned. The method then resolves the service, records progress in iConnecting and isConnected,
 * opens a StreamSocket and wraps its streams. It returns 0 on success, 1 when the service lookup
 * yields null and 2 when the socket step throws.
 */
using Quadetix.Net;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Devices.Enumeration;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;


namespace Quadetix.Net
{
    public partial class BluetoothPort
    {
            /// <summary>
            /// Windows10 Bluetooth接続
            /// <returns>0:接続成功/1:接続失敗</returns>
            /// </summary>
            public async Task<int> BluetoothConnect()
            {
                    // These are the five accepted six-hex-digit prefixes, matched against the
                    // first three bytes of the device address. The slot branch below uses the same
                    // values in colon form.
                    string[] s1 = new string[] {
                        "00126F","00137B","000780","886B0F","401920"
                    };
                    // A value above 10 is read as a raw 48-bit address, not a slot number. Values
                    // 1 to 10 pick an entry of BluetoothDeviceList instead.
                    if (MyIndex > 10)
                    {
                        int i1 = 0;
                        // The "X" format gives upper-case hex with no leading zeros, so an address
                        // whose first byte is 0 yields fewer than 12 digits.
                        string s = MyIndex.ToString("X");
                        string s3 = string.Empty;
                        string zadr;
                        // The address is left-padded to 12 digits. For example, 0x126F001122
                        // formats as "126F001122" (10 digits), gains two zeros to become
                        // "00126F001122", and its first six characters "00126F" match the list.
                        if (s.Length != 12)
                        {
                            i1 = 12 - s.Length;
                            for (int i = 0; i < i1; i++)
                            {
                                s3 = "0" + s3;
                            }
                            zadr = string.Empty;
                            zadr = s3 + s;
                        }
                        else
                            zadr = s3 + s;
                        // The first six digits are the three leading address bytes, upper-cased to
                        // match the case of the list.
                        string addr_S = zadr.Substring(0, 6).ToUpper();

                        bool ret = false;
                        foreach (var oui in s1)
                        {
                            // Both strings have six characters, so this Contains acts as an
                            // equality test; the slot branch works the same way with
                            // eight-character strings.
                            if (oui.Contains(addr_S))
                            {
                                ret = true;
                                break;
                            }
                        }

                        // Return code 3 means the prefix is not accepted. No state fields have
                        // been touched at this point.
                        if (!ret)
                            return 3;
                    }
                    else
                    {
                        string[] s2 = new string[] {
                        "00:12:6F","00:13:7B","00:07:80","88:6B:0F","40:19:20"
                        };
                        int index = (int)MyIndex;
                        // Slot numbers are 1-based into BluetoothDeviceList. The first 8
                        // characters of a colon-separated address such as "00:12:6F:..." cover the
                        // three prefix bytes.
                        string buff = BluetoothDeviceList[index - 1].BluetoothMacAddress.Substring(0, 8);

                        bool ret = false;
                        foreach (var oui in s2)
                        {
                            if (oui.Contains(buff))
                            {
                                ret = true;
                                break;
                            }
                        }

                        if (!ret)
                            return 3;
                    }

                    try
                    {
                        // iConnecting steps through 0 (service lookup), 1 (socket connecting) and
                        // 2 (connected). A failure leaves it at whatever stage was reached.
                        iConnecting = 0;
                        switch (MyIndex)
                        {
                            case 1:
                                // Slots 1 to 10 use the entry at the same 1-based position in
                                // _services, found during an earlier enumeration.
                                _serviceNum1 = await RfcommDeviceService.FromIdAsync(_services[(int)(MyIndex - 1)].Id);
                                // FromIdAsync yields null when the service cannot be opened. In
                                // that case iResult becomes 1 and the method returns before any
                                // isConnected entry changes; cases 2 to 10 follow the same
                                // pattern.
                                if (_serviceNum1 == null)
                                {
                                    iResult = 1;
                                    return 1;
                                }
                                break;
                            case 2:
                                _serviceNum2 = await RfcommDeviceService.FromIdAsync(_services[(int)(MyIndex - 1)].Id);
                                if (_serviceNum2 == null)
                                {
                                    iResult = 1;
                                    return 1;
                                }
                                break;
                            case 3:
                                _serviceNum3 = await RfcommDeviceService.FromIdAsync(_services[(int)(MyIndex - 1)].Id);
                                if (_serviceNum3 == null)
                                {
                                    iResult = 1;
                                    return 1;
                                }
                                break;
                            case 4:
                                _serviceNum4 = await RfcommDeviceService.FromIdAsync(_services[(int)(MyIndex - 1)].Id);
                                if (_serviceNum4 == null)
                                {
                                    iResult = 1;
                                    return 1;
                                }
                                break;
                            case 5:
                                _serviceNum5 = await RfcommDeviceService.FromIdAsync(_services[(int)(MyIndex - 1)].Id);
                                if (_serviceNum5 == null)
                                {
                                    iResult = 1;
                                    return 1;
                                }
                                break;
                            case 6:
                                _serviceNum6 = await RfcommDeviceService.FromIdAsync(_services[(int)(MyIndex - 1)].Id);
                                if (_serviceNum6 == null)
                                {
                                    iResult = 1;
                                    return 1;
                                }
                                break;
                            case 7:
                                _serviceNum7 = await RfcommDeviceService.FromIdAsync(_services[(int)(MyIndex - 1)].Id);
                                if (_serviceNum7 == null)
                                {
                                    iResult = 1;
                                    return 1;
                                }
                                break;
                            case 8:
                                _serviceNum8 = await RfcommDeviceService.FromIdAsync(_services[(int)(MyIndex - 1)].Id);
                                if (_serviceNum8 == null)
                                {
                                    iResult = 1;
                                    return 1;
                                }
                                break;
                            case 9:
                                _serviceNum9 = await RfcommDeviceService.FromIdAsync(_services[(int)(MyIndex - 1)].Id);
                                if (_serviceNum9 == null)
                                {
                                    iResult = 1;
                                    return 1;
                                }
                                break;
                            case 10:
                                _serviceNum10 = await RfcommDeviceService.FromIdAsync(_services[(int)(MyIndex - 1)].Id);
                                if (_serviceNum10 == null)
                                {
                                    iResult = 1;
                                    return 1;
                                }
                                break;
                            default:
                                // Lists every device offering the RFCOMM service with this fixed
                                // UUID. Each entry is then resolved to a BluetoothDevice so its
                                // numeric address can be compared with MyIndex.
                                var deviceInformationCollection = await DeviceInformation.FindAllAsync(RfcommDeviceService.GetDeviceSelector(RfcommServiceId.FromUuid(Guid.Parse("00001101-0000-1000-8000-00805F9B34FB"))));
                                // position is incremented for each skipped entry, so it always
                                // equals the loop index of d, and
                                // deviceInformationCollection[position] is d itself.
                                int position = 0;
                                foreach (var d in deviceInformationCollection)
                                {
                                    var btdev = await BluetoothDevice.FromIdAsync(d.Id);
                                    if (btdev == null || btdev.BluetoothAddress != MyIndex)
                                    {
                                        position++;
                                        continue;
                                    }
                                    // Address-based connections reuse the slot-10 service field.
                                    // If no device matches, the loop ends with _serviceNum10
                                    // unchanged, and the socket step below uses that earlier
                                    // value.
                                    _serviceNum10 = await RfcommDeviceService.FromIdAsync(deviceInformationCollection[position].Id);
                                    if (_serviceNum10 == null)
                                    {
                                        iResult = 1;
                                        return 1;
                                    }
                                    break;
                                }
                                break;
                        }
                    }
                    catch (Exception)
                    {

                    }

                    // Any exception from the lookup above is swallowed, so execution can reach
                    // this point with whatever the service field held before. Only a null lookup
                    // result exits early.
                    iConnecting = 1;
                    // MyIndex 10 and every address value share slot 10, which is index 9 of
                    // isConnected. The entry is set to 1 here and to 2 once the socket connects.
                    if (MyIndex > 9)
                    {
                        isConnected[9] = 1;
                        selport = 10;
                    }
                    else
                    {
                        isConnected[(int)MyIndex - 1] = 1;
                        selport = (int)MyIndex;
                    }

                    try
                    {
                        // Each case connects with PlainSocket protection to the host and service
                        // name exposed by the resolved RFCOMM service. It then wraps the output
                        // and input streams in a DataWriter and DataReader kept per slot.
                        switch (selport)
                        {
                            case 1:
                                _socketNum1 = new StreamSocket();
                                await _socketNum1.ConnectAsync(_serviceNum1.ConnectionHostName, _serviceNum1.ConnectionServiceName, SocketProtectionLevel.PlainSocket);
                                writerNum1 = new DataWriter(_socketNum1.OutputStream);
                                readerNum1 = new DataReader(_socketNum1.InputStream);
                                break;
                            case 2:
                                _socketNum2 = new StreamSocket();
                                await _socketNum2.ConnectAsync(_serviceNum2.ConnectionHostName, _serviceNum2.ConnectionServiceName, SocketProtectionLevel.PlainSocket);
                                writerNum2 = new DataWriter(_socketNum2.OutputStream);
                                readerNum2 = new DataReader(_socketNum2.InputStream);
                                break;
                            case 3:
                                _socketNum3 = new StreamSocket();
                                await _socketNum3.ConnectAsync(_serviceNum3.ConnectionHostName, _serviceNum3.ConnectionServiceName, SocketProtectionLevel.PlainSocket);
                                writerNum3 = new DataWriter(_socketNum3.OutputStream);
                                readerNum3 = new DataReader(_socketNum3.InputStream);
                                break;
                            case 4:
                                _socketNum4 = new StreamSocket();
                                await _socketNum4.ConnectAsync(_serviceNum4.ConnectionHostName, _serviceNum4.ConnectionServiceName, SocketProtectionLevel.PlainSocket);
                                writerNum4 = new DataWriter(_socketNum4.OutputStream);
                                readerNum4 = new DataReader(_socketNum4.InputStream);
                                break;
                            case 5:
                                _socketNum5 = new StreamSocket();
                                await _socketNum5.ConnectAsync(_serviceNum5.ConnectionHostName, _serviceNum5.ConnectionServiceName, SocketProtectionLevel.PlainSocket);
                                writerNum5 = new DataWriter(_socketNum5.OutputStream);
                                readerNum5 = new DataReader(_socketNum5.InputStream);
                                break;
                            case 6:
                                _socketNum6 = new StreamSocket();
                                await _socketNum6.ConnectAsync(_serviceNum6.ConnectionHostName, _serviceNum6.ConnectionServiceName, SocketProtectionLevel.PlainSocket);
                                writerNum6 = new DataWriter(_socketNum6.OutputStream);
                                readerNum6 = new DataReader(_socketNum6.InputStream);
                                break;
                            case 7:
                                _socketNum7 = new StreamSocket();
                                await _socketNum7.ConnectAsync(_serviceNum7.ConnectionHostName, _serviceNum7.ConnectionServiceName, SocketProtectionLevel.PlainSocket);
                                writerNum7 = new DataWriter(_socketNum7.OutputStream);
                                readerNum7 = new DataReader(_socketNum7.InputStream);
                                break;
                            case 8:
                                _socketNum8 = new StreamSocket();
                                await _socketNum8.ConnectAsync(_serviceNum8.ConnectionHostName, _serviceNum8.ConnectionServiceName, SocketProtectionLevel.PlainSocket);
                                writerNum8 = new DataWriter(_socketNum8.OutputStream);
                                readerNum8 = new DataReader(_socketNum8.InputStream);
                                break;
                            case 9:
                                _socketNum9 = new StreamSocket();
                                await _socketNum9.ConnectAsync(_serviceNum9.ConnectionHostName, _serviceNum9.ConnectionServiceName, SocketProtectionLevel.PlainSocket);
                                writerNum9 = new DataWriter(_socketNum9.OutputStream);
                                readerNum9 = new DataReader(_socketNum9.InputStream);
                                break;
                            case 10:
                                _socketNum10 = new StreamSocket();
                                await _socketNum10.ConnectAsync(_serviceNum10.ConnectionHostName, _serviceNum10.ConnectionServiceName, SocketProtectionLevel.PlainSocket);
                                writerNum10 = new DataWriter(_socketNum10.OutputStream);
                                readerNum10 = new DataReader(_socketNum10.InputStream);
                                break;
                        }

                        // These assignments run only after ConnectAsync has completed without
                        // throwing.
                        iConnecting = 2;
                        iResult = 0;
                        // A new 256-byte buffer is allocated on each successful connection.
                        // readbuffer is a single field, not one per slot.
                        readbuffer = new byte[256];

                        // xtimer records the local time of the successful connection.
                        xtimer = DateTime.Now;
                        isConnected[selport - 1] = 2;
                        return 0;
                    }
                    catch (Exception)
                    {
                        // A socket failure returns 2 without resetting iConnecting (left at 1) or
                        // the isConnected entry (left at 1). iResult also keeps its previous
                        // value.
                        return 2;
                    }
        }
    }
}
