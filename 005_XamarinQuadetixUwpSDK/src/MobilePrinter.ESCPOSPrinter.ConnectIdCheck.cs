/*
 * Connects to a printer named by one string: a name containing a dot goes over WiFi, and any other
 * name is read as a Bluetooth address, either 17 characters with colons or 12 bare hex digits,
 * parsed into a 64-bit number. Once the link is up, ConnectPrinter calls TELRADOR_ID_Check and
 * then ASB. It returns PRN_OK and sets the port's CodePage only when both report PRN_OK; otherwise
 * it disconnects and returns an error code. Connectinterface must be set before the check runs,
 * because that field chooses which port the check uses.
 */
using System;





using System.Threading.Tasks;

using Windows.Storage;

using System.Runtime.InteropServices.WindowsRuntime;






namespace Xamarin.Quadetix.UwpSDK

{
    public partial class MobilePrinter

    {

        #region ESCPOS_Printer

        public partial class ESCPOSPrinter

        {

            /// <summary>
            /// Returns a status code instead of throwing. A null name makes IndexOf throw
            /// NullReferenceException, which maps to FAIL_CONNECT_PRINTER, and a bad hex address
            /// maps to FAIL_NOT_FOUND_PRINTER.
            /// </summary>
            public async Task<int> ConnectPrinter(int port, string name)

            {

                ulong nAddress = 0;

                try

                {

                    // Any dot selects WiFi, and that name is handed to ConnectWiFi unchanged,
                    // never parsed as hex, so nAddress stays 0 on this path.
                    if (name.IndexOf(".") != -1)

                        Connectinterface = WIFI;

                    else

                    {

                        Connectinterface = BLUETOOTH;

                        if (name.IndexOf(":") != -1)

                        {

                            // The loop removes every colon. For example, "00:11:22:33:44:55" (17
                            // characters) becomes "001122334455" and parses to 0x001122334455.
                            if (name.Length != 17) return FAIL_NOT_FOUND_PRINTER;

                            String tempstr = String.Empty;

                            for (int i = 0; i < name.Length; i++)

                            {

                                if (name[i] != ':') tempstr += name[i];

                            }

                            nAddress = Convert.ToUInt64(tempstr, 16);

                        }

                        else

                        {

                            // Bare form needs exactly 12 hex digits; a non-hex digit makes
                            // Convert.ToUInt64 throw FormatException, which is caught below and
                            // returns FAIL_NOT_FOUND_PRINTER.
                            if (name.Length != 12)

                                return FAIL_NOT_FOUND_PRINTER;

                            nAddress = Convert.ToUInt64(name, 16);

                        }

                    } // end of else





                    if (Connectinterface == WIFI)

                    {

                        Connectinterface = WIFI;

                        wifiport = WiFiPort.getInstance();

                        int result = await wifiport.ConnectWiFi(name, 9100);

                        // TELRADOR_ID_Check sends over wifiport here because Connectinterface was
                        // set to WIFI above.
                        int iFlag = await TELRADOR_ID_Check();

                        if (iFlag == PRN_OK)

                        {

                            int StatusFlag = await ASB();

                            if (StatusFlag == PRN_OK)

                            {

                                wifiport.CodePage = MyCodePage;

                                return PRN_OK;

                            }

                            else

                            {

                                await DisconnectPrinter();

                                return FAIL_PRINTING;

                            }

                        } // end of if

                        else

                        {

                            await DisconnectPrinter();

                            return FAIL_UNSUPPORTED_PRINTER;

                        }

                    }

                    else

                    {

                        // The search runs only while btsearch is false. If btsearch is still false
                        // afterwards, the method returns -3 without attempting a connection.
                        if (!btsearch) await SearchBluetooth();



                        if (btsearch)

                        {



                            Connectinterface = BLUETOOTH;

                            await System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(250));

                            int result = await bluetoothport.ConnectBluetooth(nAddress);

                            // A connect result other than PRN_OK goes straight back to the caller,
                            // so the Bluetooth port's own code is what the caller sees.
                            if (result == PRN_OK)

                            {

                                await System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(600));

                                int iFlag = await TELRADOR_ID_Check();



                                if (iFlag == PRN_OK)

                                {

                                    int StatusFlag = await ASB();

                                    if (StatusFlag == PRN_OK)

                                    {

                                        bluetoothport.CodePage = MyCodePage;

                                        return PRN_OK;

                                    }

                                    else

                                    {

                                        await DisconnectPrinter();

                                        return FAIL_PRINTING;

                                    }

                                } // end of if

                                else

                                {

                                    await DisconnectPrinter();

                                    return FAIL_UNSUPPORTED_PRINTER;

                                }

                            } // end of if

                            else

                                return result;

                        }else return -3;

                    }

                }

                catch (NullReferenceException)

                {

                    return FAIL_CONNECT_PRINTER;

                }

                catch (FormatException)

                {

                    return FAIL_NOT_FOUND_PRINTER;

                }

            }



            /// <summary>
            /// Sends the three-byte command over the port that Connectinterface selects and reads
            /// four reply bytes into the start of a 128-byte buffer. It then rejects the printer if
            /// any bit masked by 0x0c is set in the third byte, or bit 0x20 in the first, and
            /// records the outcome in bOpened. If Connectinterface matches neither case, nothing is
            /// sent, and the all-zero buffer passes both tests.
            /// </summary>
            internal async Task<int> TELRADOR_ID_Check()

            {

                byte[] byCommand = new byte[3];

                byte[] readData = new byte[128];



                byCommand[0] = (byte)0x1d;

                byCommand[1] = (byte)0x61;

                byCommand[2] = (byte)0xff;



                switch (Connectinterface)

                {

                    case BLUETOOTH:

                        await bluetoothport.Send(byCommand, byCommand.Length);

                        await bluetoothport.ReadBytes(4);

                        for (int i = 0; i < 4; i++)

                            readData[i] = await bluetoothport.GetByte(i);

                        break;

                    case WIFI:

                        await wifiport.Send(byCommand, byCommand.Length);

                        await wifiport.ReadBytes(4);

                        for (int i = 0; i < 4; i++)

                            readData[i] = await wifiport.GetByte(i);

                        break;

                }



                //Printer check

                if ((readData[2] & 0x0c) > 0)

                {

                    bOpened = false;

                    return -1;

                }

                if ((readData[0] & 0x20) > 0)

                {

                    bOpened = false;

                    return -1;

                }

                // bOpened is true only after both tests pass; each rejecting branch clears it
                // before returning -1.
                bOpened = true;

                return PRN_OK;

            }



        } // end of class ESCPOSPrinter

        #endregion ESCPOS_Printer



    }

}
