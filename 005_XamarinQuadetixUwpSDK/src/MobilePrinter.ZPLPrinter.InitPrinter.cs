/*
 * Opens a connection to a printer and verifies it before use. InitPrinter treats a name containing
 * a dot as a network host and connects over WiFi on port 9100. Otherwise it parses the name as a
 * 12-digit hex Bluetooth address, with or without colons, and connects over Bluetooth after a
 * device search. Either way it then calls TELRADOR_ID_Check, which uses the Connectinterface value
 * set by InitPrinter to pick the port, sends a randomised challenge and compares the reply. On
 * success it records the code page on the port; on failure it disconnects.
 */
using System;
using System.Threading.Tasks;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {
        #region "ZPL parameters"
        public partial class ZPLPrinter
        {
            #region "==== Initialize ===="

            /// <summary>
            /// Returns 0 on success and 4 for a malformed address. Returns 3 when the ID check
            /// fails and -3 when btsearch is still false after searching. Returns -1 on a null
            /// reference such as a null name, and otherwise the port's own nonzero connect status.
            /// </summary>
            public async Task<int> InitPrinter(string name, int myWidth = 75)
            {
                UInt64 btaddress = 0;

                try
                {
                    if(name.IndexOf(".") != -1)
                    {
                        Connectinterface = 1;
                    }
                    else
                    {
                        Connectinterface = 0;
                        // With colons the name must be exactly 17 characters; for example
                        // "00:11:22:33:44:55" drops its five colons to "001122334455", which
                        // parses as hex to 0x001122334455. The length check does not fix where the
                        // colons sit, so any leftover non-hex text goes down the FormatException
                        // path.
                        if ((name.IndexOf(":") != -1))
                        {
                            string temp = string.Empty;
                            if (name.Length != 17)
                                return 4;

                            for (int i = 0; i < name.Length; i++)
                            {
                                if (name[i] != (char)':')
                                {
                                    temp += name[i].ToString();
                                }
                            }
                            // Non-hex digits make Convert throw FormatException, which the catch
                            // below reports as 4.
                            btaddress = Convert.ToUInt64(temp, 16);
                        }
                        else
                        {

                            // Without colons the name must be exactly the 12 hex digits of the
                            // address.
                            if (name.Length != 12)
                            {
                                return 4;
                            }

                            btaddress = Convert.ToUInt64(name, 16);
                        }
                    }

                    if (Connectinterface > 0)
                    {
                        Connectinterface = 1;
                        wifiport = WiFiPort.getInstance();

                        // The host name is connected on port 9100, and a nonzero result is passed
                        // straight back to the caller.
                        int connect_status = await wifiport.ConnectWiFi(name, 9100);
                        if(connect_status == 0)
                        {
                            int init_status = await TELRADOR_ID_Check();
                            if(init_status == 0)
                            {
                                wifiport.CodePage = MyCodePage;
                                bStatusThread = true;
                                return 0;
                            }
                            else
                            {
                                // A failed check closes the connection again before returning 3,
                                // so no half-open port is left behind.
                                await DisconnectPrinter();
                                return 3;
                            }
                        }
                        else
                        {
                            return connect_status;
                        }
                    }
                    else
                    {
                        // SearchBluetooth runs only when no earlier search has set btsearch, so
                        // later calls reuse that earlier result.
                        if (btsearch == false)
                        {
                            await SearchBluetooth();
                        }
                        if (btsearch == true)
                        {
                            Connectinterface = 0;
                            await Task.Delay(TimeSpan.FromMilliseconds(250));
                            int connect_status = await bluetoothport.ConnectBluetooth(btaddress);

                            if (connect_status == 0)
                            {
                                // The connection is followed by a fixed 600 ms pause before the
                                // challenge is sent, after a 250 ms pause before connecting.
                                await Task.Delay(TimeSpan.FromMilliseconds(600));
                                int init_status = await TELRADOR_ID_Check();
                                if (init_status == 0)
                                {
                                    // The code page is copied to the port only after the check
                                    // passes, and bStatusThread is set only on this success path.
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
                                return connect_status;
                            }
                        }
                        else
                            return -3;
                    }
                }
                catch (NullReferenceException)
                {
                    // A null name or a null port field ends here as -1.
                    return -1;
                }
                catch (FormatException)
                {
                    return 4;
                }
            }

            /// <summary>
            /// Runs a challenge-response check over the port chosen by Connectinterface. It returns
            /// 0 and sets bOpened true when the first five reply bytes match, and otherwise returns
            /// -1 with bOpened false.
            /// </summary>
            public async Task<int> TELRADOR_ID_Check()
            {
                int i = 0;
                byte[] command = new byte[9];
                byte[] received = new byte[8];
                byte[] expected = new byte[8];

                command[0] = 0x1B;
                command[1] = 0x5E;
                command[2] = 0x3F;
                // Bytes 3 to 7 form the challenge. Odd indices 3, 5 and 7 come from RandomByte and
                // even indices 4 and 6 from RandomReverseByte, and byte 8 ends the command.
                for (i = 3; i <= 7; i++)
                {
                    if (i % 2 > 0)
                        command[i] = RandomByte();
                    else
                        command[i] = RandomReverseByte();
                }
                command[8] = 0x00;

                // Each challenge byte XORed with its own fixed constant gives the reply expected
                // at the same position; for example, a challenge byte 0x00 at index 3 expects 0x53
                // back.
                expected[0] = (byte)(command[3] ^ 0x53);
                expected[1] = (byte)(command[4] ^ 0x45);
                expected[2] = (byte)(command[5] ^ 0x57);
                expected[3] = (byte)(command[6] ^ 0x4F);
                expected[4] = (byte)(command[7] ^ 0x4F);

                for (i = 0; i < received.Length; i++)
                {
                    received[i] = 0;
                }

                // Both branches send all nine bytes, ask the port to read six, then copy only the
                // first five with GetByte. For any other Connectinterface value nothing is sent or
                // read.
                switch (Connectinterface)
                {
                    case 1:
                        await wifiport.Send(command, 9);
                        await wifiport.ReadBytes(6);
                        for (i = 0; i < 5; i++)
                        {
                            received[i] = await wifiport.GetByte(i);
                        }
                        break;
                    case 0:
                        await bluetoothport.Send(command, 9);
                        await bluetoothport.ReadBytes(6);
                        for (i = 0; i < 5; i++)
                        {
                            received[i] = await bluetoothport.GetByte(i);
                        }
                        break;
                    default:
                        break;
                }

                // Only indices 0 to 4 are compared, so the sixth byte read and array slots 5 to 7
                // play no part; the first mismatch returns at once.
                for (i = 0; i < 5; i++)
                {
                    if (expected[i] != received[i])
                    {
                        bOpened = false;
                        return -1;
                    }
                }

                bOpened = true;
                return 0;
            }

            #endregion

        }
        #endregion
    }
}
