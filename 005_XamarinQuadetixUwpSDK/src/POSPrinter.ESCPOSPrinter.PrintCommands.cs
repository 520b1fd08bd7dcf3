/*
 * Builds ESC/POS command sequences for a receipt printer and passes them to the class's Send
 * overloads, which take either a string or a byte array with a count. InitPrinterAsync and
 * CheckCommunicationStatus set up and verify the link: Connectinterface selects the Bluetooth or
 * Wi-Fi port, and the outcome is recorded in bOpened. The printing methods reuse the sendstring
 * and pubstring fields as scratch buffers. They read printer settings from pv, such as
 * m_RecLineChars, m_RecLineSpacing and the rotation state. SetPageMode stores CurrentPageMode,
 * which PrintNormal and PrintText read to choose line spacing and a leading line break, so it has
 * to be called before them to take effect. Apart from the two link methods, each method returns 0
 * whatever Send does.
 */
using System;
using System.Threading.Tasks;
using System.Linq;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class POSPrinter
    {
        /// <summary>
        /// ESCPOSPrinter.普通POS打印类
        /// </summary>
        /// <remarks>
        /// 
        /// 主要实现此打印机的普通打印功能。
        /// 提供了打印普通打印数据、打印文本、打印条码、打印用户图像等功能。
        /// 
        /// </remarks>
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Takes the shared BluetoothPort instance, sets btsearch and returns the value
            /// SearchBluetooth yields. A NullReferenceException in any of these steps becomes a
            /// return of 0, so a caller cannot tell it apart from a search that itself returned 0.
            /// </summary>
            public async Task<int> InitPrinterAsync()
            {
                try
                {
                    bluetoothport = BluetoothPort.getInstance();
                    btsearch = true;
                    return await bluetoothport.SearchBluetooth();
                }
                catch (NullReferenceException)
                {
                    return 0;
                }
            }

            /// <summary>
            /// Runs a challenge and reply check on the link. It sends nine bytes holding a random
            /// part, reads the reply and compares five reply bytes with the random bytes XORed
            /// against fixed characters. A match sets bOpened to true and returns 0, and any
            /// mismatch sets it to false and returns -1. Connectinterface chooses the port, 0 for
            /// Bluetooth and 1 for Wi-Fi, so that field and the matching port object must be set
            /// before calling.
            /// </summary>
            public async Task<int> CheckCommunicationStatus()
            {
                byte[] bData2 = new byte[8];

                byte[] receivesReply = new byte[8];
                byte[] bData1 = new byte[8];
                byte[] checkReply = new byte[9];
                int i;
                byte num;

                // Bytes 0 to 2 are a fixed header, bytes 3 to 7 carry the random challenge and
                // byte 8 is a zero, which gives the nine bytes that are sent.
                checkReply[0] = 28;
                checkReply[1] = 94;
                checkReply[2] = (byte)'?';

                // i % 2 is 1 only for odd i, so positions 3, 5 and 7 get RandomByte and positions
                // 4 and 6 get RandomReverseByte.
                for (i = 3; i <= 7; i++)
                {
                    if ((i % 2) > 0)
                    {
                        checkReply[i] = RandomByte();
                    }
                    else
                    {
                        checkReply[i] = RandomReverseByte();
                    }
                }
                checkReply[8] = 0;
                receivesReply[0] = 0;
                // Expected reply byte k is challenge byte k+3 XORed with one fixed character per
                // position. For example, if checkReply[3] is 0x10, the first reply byte must be
                // 0x10 ^ 0x53 ('S') = 0x43.
                receivesReply[0] = (byte)(checkReply[3] ^ (byte)'S');
                receivesReply[1] = 0;
                receivesReply[1] = (byte)(checkReply[4] ^ (byte)'E');
                receivesReply[2] = 0;
                receivesReply[2] = (byte)(checkReply[5] ^ (byte)'W');
                receivesReply[3] = 0;
                receivesReply[3] = (byte)(checkReply[6] ^ (byte)'O');
                receivesReply[4] = 0;
                receivesReply[4] = (byte)(checkReply[7] ^ (byte)'O');

                for (i = 0; i < bData1.Length; i++)
                {
                    bData1[i] = 0;
                }

                switch (Connectinterface)
                {
                    case 0:
                        {
                            // The full nine bytes go out, including the trailing zero.
                            await bluetoothport.Send(checkReply, 9);
                            // Six bytes are requested from the port, but only the first five,
                            // fetched by index with GetByte, are copied for comparison.
                            await bluetoothport.ReadBytes(6);
                            for (i = 0; i < 5; i++)
                            {
                                num = await bluetoothport.GetByte(i);
                                bData1[i] = (byte)num;
                            }
                            break;
                        }
                    case 1:
                        {
                            // The Wi-Fi branch repeats the Bluetooth steps against wifiport. A
                            // Connectinterface other than 0 or 1 sends and reads nothing before
                            // the comparison below.
                            await wifiport.Send(checkReply, 9);
                            await wifiport.ReadBytes(6);
                            for (i = 0; i < 5; i++)
                            {
                                num = await wifiport.GetByte(i);
                                bData1[i] = (byte)num;
                            }
                            break;
                        }
                }

                // Only positions 0 to 4 are compared; the sixth byte read and the rest of the
                // arrays play no part.
                for (i = 0; i < 5; i++)
                {
                    if (receivesReply[i] != bData1[i])
                    {
                        // bOpened reflects only the latest check, so a failed check marks the link
                        // as not open even if an earlier check passed.
                        bOpened = false;
                        return -1;
                    }
                }
                bOpened = true;
                return 0;
            }
            /// <summary>
            /// 打印普通打印数据
            /// </summary>
            /// 
            /// <param name="Data"> 打印数据内容 </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int PrintNormal(string Data)
            {
                byte[] bChar1 = new byte[Data.Length];
                // Sends text that may carry embedded escape sequences, in three stages. First
                // comes a reset prefix chosen by the paper-width group, then an ESC 3 line-spacing
                // command, then the text as returned by DataValidateCheck. DoubleHeight is derived
                // from the text itself and only decides whether page mode gets a leading CR LF.
                DoubleHeight = false;

                RotateStatus rs = new RotateStatus();
                rs.RotateCheck(Data);

                // DoubleHeight is set when Data contains any of three tokens, each ESC followed by
                // a '|' code. This is a plain substring search, so a token anywhere in the text
                // counts.
                if ((Data.IndexOf("\x001B" + "|3C") != -1) || (Data.IndexOf("\x001B" + "|4C") != -1) || (Data.IndexOf("\x001B" + "|2vC") != -1))
                {
                    DoubleHeight = true;
                }
                else
                {
                    DoubleHeight = false;
                }

                // m_RecLineChars picks one of two groups, 36/42/53 or 48/56/70/71, whose prefixes
                // differ only in the byte after ESC !. Both prefixes turn off bold (ESC E),
                // underline (ESC -) and reverse (GS B), and set left alignment (ESC a).
                if ((pv.m_RecLineChars == 36) || (pv.m_RecLineChars == 42) || (pv.m_RecLineChars == 53))
                {
                    if (CurrentPageMode)
                    {
                        // Only page mode with DoubleHeight set gets CR LF ahead of the reset
                        // commands; standard mode never does.
                        if (DoubleHeight) { sendstring = "\x000D" + "\x000A" + "\x001BE0" + "\x001B-0" + "\x001B!F" + "\x001DB0" + "\x001Ba0"; }
                        else
                            sendstring = "\x001BE0" + "\x001B-0" + "\x001B!F" + "\x001DB0" + "\x001Ba0";

                    }
                    else
                        sendstring = "\x001BE0" + "\x001B-0" + "\x001B!F" + "\x001DB0" + "\x001Ba0";

                }
                else if ((pv.m_RecLineChars == 48) || (pv.m_RecLineChars == 56) || (pv.m_RecLineChars == 70) || (pv.m_RecLineChars == 71))
                {
                    if (CurrentPageMode)
                    {
                        if (DoubleHeight) { sendstring = "\x000D" + "\x000A" + "\x001BE0" + "\x001B-0" + "\x001B!G" + "\x001DB0" + "\x001Ba0"; }
                        else
                            sendstring = "\x001BE0" + "\x001B-0" + "\x001B!G" + "\x001DB0" + "\x001Ba0";

                    }
                    else
                        sendstring = "\x001BE0" + "\x001B-0" + "\x001B!G" + "\x001DB0" + "\x001Ba0";
                }

                // The prefix goes out in its own Send before the text. sendstring is then emptied
                // so the following steps build on an empty string.
                Send(sendstring);
                sendstring = "";

                DoDataValidate dd = new DoDataValidate();
                // pubstring holds the processed form of Data, and only that form is sent; the raw
                // Data is never sent by this method.
                pubstring = dd.DataValidateCheck(Data);

                // Line spacing is added only when rotation control is 0; in rotated modes the text
                // goes out with no ESC 3 command.
                if ((pv.m_RotateCtrl == 0))
                {
                    long RealSpacing;
                    // Standard mode doubles the configured spacing, while page mode uses it as is.
                    // The result is clamped to 1..255 to fit the one-byte parameter of ESC 3 n. In
                    // standard mode a spacing of 30 gives 60, 200 gives 400 which becomes 255, and
                    // 0 gives 1.
                    if (CurrentPageMode == false)
                        RealSpacing = pv.m_RecLineSpacing * 2;
                    else
                        RealSpacing = pv.m_RecLineSpacing;

                    if (RealSpacing > 255)
                        RealSpacing = 255;
                    if (RealSpacing == 0)
                        RealSpacing = 1;
                    // Convert.ToChar turns the spacing into one character whose code is the value,
                    // giving ESC '3' n directly followed by the processed text.
                    sendstring = string.Format("{0}{1}{2}{3}", sendstring, "\x001B3", Convert.ToChar(RealSpacing), pubstring);
                }
                else
                {
                    // In rotated modes the prefix was already sent and sendstring is empty here,
                    // so it ends up holding just the processed text.
                    sendstring = string.Format("{0}{1}", sendstring, pubstring);
                }

                // Rotation modes 1 and 2 collect text across calls in pv.m_SaveData until a CR or
                // LF appears, and then send the collected text in one piece.
                if ((pv.m_RotateCtrl == 1) || (pv.m_RotateCtrl == 2))
                {
                    if (pv.m_SaveDataLength != 0)
                    {
                        // 将保存的数据添加到前面
                        sendstring = pv.m_SaveData + sendstring;
                    }
                    // 判断是否存在换行符，如果没有就保存
                    if ((sendstring.IndexOf("\x000d") == -1) && (sendstring.IndexOf("\x000a") == -1))
                    {
                        // No line end yet: the whole accumulated text is stored and sent on
                        // the next call.
                        pv.m_SaveDataLength = sendstring.Length;
                        pv.m_SaveData = sendstring;
                        return 0;
                    }
                    else
                    {
                        // m_RotateCrCtrl line feeds are put in front of the flushed text; with a
                        // value of 2 the output starts with two LF bytes. The saved text, its
                        // length and that counter are then reset, so the next call starts with
                        // nothing saved.
                        string ss1 = "";
                        for (int i = 0; i < pv.m_RotateCrCtrl; i++)
                        {
                            ss1 += "\x000A";
                        }
                        sendstring = ss1 + sendstring;
                        pv.m_SaveDataLength = 0;
                        pv.m_SaveData = "";
                        pv.m_RotateCrCtrl = 0;
                    }
                }

                // In rotated modes only text that contains a line end reaches this send. Partial
                // text stays in m_SaveData for the next call.
                Send(sendstring);
                return 0;
            }


            /// <summary>
            /// 打印文本
            /// </summary>
            /// 
            /// <param name="Data"> 打印数据内容 </param>
            ///<param name="Alignment">
            ///打印对齐方式
            ///	PTR_TP_LEFT	：左对齐
            ///	PTR_TP_CENTER	：居中
            ///	PTR_TP_RIGHT	：右对齐
            ///</param>
            /// <param name="Options">
            /// 文字打印位置，可组合设定：
            ///	PTR_TP_TRANSMITTED       
            /// </param>
            ///<param name="TextSize">
            ///文本高宽设置。可按位操作。
            ///高4BIT： 高度设置 0x0f 8倍高、 0x0b 7倍高、 0x0c 6倍高、 0x0d 5倍高、 0x0e 4倍高
            ///	 0x00 3倍高、 0x01 2倍高、 0x02 正常
            ///      低4BIT： 宽度设置 0x0f 8倍宽、 0x0E 7倍宽、 0x0D 6倍宽、 0x0C 5倍宽、 0x0B 4倍宽
            ///	 0x00 3倍宽、 0x01 2倍宽、 0x02 正常
            ///      示例： n = 0x11 宽高都为2倍放大
            ///	     n = 0x00 宽高都为正常 
            ///</param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int PrintText(string Data, int Alignment, int Options, int TextSize)
            {
                // Sends text with explicit formatting, each setting in its own Send and in a fixed
                // order. The order is reset prefix, line spacing (ESC 3), alignment (ESC a), print
                // mode (ESC !), bold (ESC E), underline (ESC -), character size (GS !), then Data
                // unchanged. Every setting is sent on every call, so values left by an earlier
                // call are overwritten.
                byte[] bHeight = new byte[3];
                byte[] bSpacing = new byte[3];
                byte[] bGbk = new byte[3];
                byte[] bMagni = new byte[3];
                byte[] bBold = new byte[3];

                DoubleHeight = false;

                // DoubleHeight comes from the low four bits of TextSize: any nonzero low nibble
                // sets it, so 0x11 and 0x01 set it while 0x10 leaves it false.
                if ((TextSize & 0x0F) > 0)
                {
                    DoubleHeight = true;
                }
                else
                {
                    DoubleHeight = false;
                }

                // Same reset prefix as PrintNormal, chosen by the m_RecLineChars group, with the
                // CR LF lead-in only in page mode when DoubleHeight is set.
                if ((pv.m_RecLineChars == 36) || (pv.m_RecLineChars == 42) || (pv.m_RecLineChars == 53))
                {
                    if (CurrentPageMode)
                    {
                        if (DoubleHeight) { sendstring = "\x000D" + "\x000A" + "\x001BE0" + "\x001B-0" + "\x001B!F" + "\x001DB0" + "\x001Ba0"; }
                        else
                            sendstring = "\x001BE0" + "\x001B-0" + "\x001B!F" + "\x001DB0" + "\x001Ba0";
                    }
                    else
                        sendstring = "\x001BE0" + "\x001B-0" + "\x001B!F" + "\x001DB0" + "\x001Ba0";

                }
                else if ((pv.m_RecLineChars == 48) || (pv.m_RecLineChars == 56) || (pv.m_RecLineChars == 70) || (pv.m_RecLineChars == 71))
                {
                    if (CurrentPageMode)
                    {
                        if (DoubleHeight) { sendstring = "\x000D" + "\x000A" + "\x001BE0" + "\x001B-0" + "\x001B!G" + "\x001DB0" + "\x001Ba0"; }
                        else
                            sendstring = "\x001BE0" + "\x001B-0" + "\x001B!G" + "\x001DB0" + "\x001Ba0";
                    }
                    else
                        sendstring = "\x001BE0" + "\x001B-0" + "\x001B!G" + "\x001DB0" + "\x001Ba0";

                }

                // The prefix is sent at once, and sendstring is cleared before the spacing bytes
                // are built.
                Send(sendstring);
                sendstring = string.Empty;

                // Line Spacing
                long RealSpacing;
                // Unlike PrintNormal, spacing is always sent here whatever the rotation state. It
                // uses the same doubling in standard mode and the same 1..255 clamp.
                if (CurrentPageMode == false)
                    RealSpacing = pv.m_RecLineSpacing * 2;
                else
                    RealSpacing = pv.m_RecLineSpacing;
                if (RealSpacing > 255)
                    RealSpacing = 255;
                if (RealSpacing == 0)
                    RealSpacing = 1;

                bSpacing[0] = 0x1B;
                bSpacing[1] = 0x33;
                bSpacing[2] = (byte)RealSpacing;
                // ESC 3 n goes out as three raw bytes; a spacing of 24 in standard mode becomes 48
                // and is sent as 1B 33 30.
                Send(bSpacing, bSpacing.Length);

                // Textalgin
                switch (Alignment)
                {
                    // Alignment 0, 1 and 2 map to ESC a with '0', '1' or '2', and any other value
                    // falls back to '1', the same as 1.
                    case 0:
                        sendstring = "\x001Ba0";
                        break;
                    case 1:
                        sendstring = "\x001Ba1";
                        break;
                    case 2:
                        sendstring = "\x001Ba2";
                        break;
                    default:
                        sendstring = "\x001Ba1";
                        break;
                }

                Send(sendstring);
                sendstring = string.Empty;

                //Textdouble
                if ((Options & 0x01) != 0)
                {
                    // Options bit 0x01 sets bit 0 of the ESC ! byte and bit 0x08 sets bit 3, so
                    // the four combinations give 0x00, 0x01, 0x08 and 0x09. For example, Options
                    // 0x09 yields 0x09.
                    bMagni[0] = 0x1B;
                    bMagni[1] = 0x21;
                    if ((Options & 0x08) != 0)
                        bMagni[2] = 0x09;
                    else
                        bMagni[2] = 0x01;
                }
                else
                {
                    bMagni[0] = 0x1B;
                    bMagni[1] = 0x21;
                    if ((Options & 0x08) != 0)
                        bMagni[2] = 0x08;
                    else
                        bMagni[2] = 0x00;
                }
                Send(bMagni, bMagni.Length);

                //TextBold
                if ((Options & 0x08) != 0)
                {
                    // The same 0x08 bit also drives ESC E, so bold is switched on by two commands
                    // and cleared by both when the bit is off.
                    bBold[0] = 0x1B;
                    bBold[1] = 0x45;
                    bBold[2] = 0x01;
                }
                else
                {
                    bBold[0] = 0x1B;
                    bBold[1] = 0x45;
                    bBold[2] = 0x00;
                }
                Send(bBold, bBold.Length);

                //TextUnderline
                if ((Options & 0x80) != 0)
                {
                    // Options bit 0x80 selects underline through ESC - with '1' or '0'. Only bits
                    // 0x01, 0x08 and 0x80 of Options affect the output.
                    bGbk[0] = 0x1B;
                    bGbk[1] = 0x2D;
                    bGbk[2] = 0x31;
                }
                else
                {
                    bGbk[0] = 0x1B;
                    bGbk[1] = 0x2D;
                    bGbk[2] = 0x30;
                }
                Send(bGbk, bGbk.Length);

                //TextSize
                if (TextSize != 0)
                {
                    // TextSize is passed straight through as the GS ! byte, and the cast keeps
                    // only its low byte; 0 selects normal size. After this command, Data is sent
                    // with no processing.
                    bHeight[0] = 0x1D;
                    bHeight[1] = 0x21;
                    bHeight[2] = (byte)TextSize;
                }
                else
                {
                    bHeight[0] = 0x1D;
                    bHeight[1] = 0x21;
                    bHeight[2] = 0x00;
                }
                Send(bHeight, bHeight.Length);

                //-----------------------------------------
                Send(Data);

                return 0;
            }

            /// <summary>
            /// 打印输出字符串
            /// </summary>
            /// 
            /// <param name="Data"> 打印数据内容 </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int PrintString(string Data)
            {
                // Passes the string to Send with no prefix or processing, so any formatting comes
                // only from escape codes already in Data or from earlier calls.
                Send(Data);
                return 0;
            }

            /// <summary>
            /// 打印条码
            /// </summary>
            /// 
            /// <param name="Data"> 打印数据内容 </param>
            /// <param name="Symbology">
            /// 条码制式:
            /// 101  : UPCA
            /// 102  : UPCE
            /// 103  : EAN8   
            /// 104  : EAN13
            /// 107  : ITF
            /// 108  : Codabar
            /// 109  : Code39
            /// 110  : Code93
            /// 111  : Code128
            /// </param>
            /// <param name="Height">
            /// 条码高度设置:0x02到0xFF 
            /// 建议设置:
            /// BarCodePattern = 0x02 最低，设置为0x10,建议设置条码最低高度>=1.5MM
            /// BarCodePattern = 0x03 最低，设置为0x10,建议设置条码最低高度>=1.5MM  
            /// BarCodePattern = 0x04 最低，设置为0x20,建议设置条码最低高度>=3MM 
            /// BarCodePattern = 0x05 最低，设置为0x40,建议设置条码最低高度>=6MM
            /// </param>
            /// <param name="Width">
            /// 条码宽度设置({0x02-0x06}):
            /// 0x02              --->最窄宽度设置为0.25MM 约 2/25.4*203=16;取0x10
            /// 0x03              --->最窄宽度设置为0.33MM 约 3/25.4*203=24;取0x18
            /// 0x04              --->最窄宽度设置为0.50MM 约 4/25.4*203=32;取0x20
            /// 0x05              --->最窄宽度设置为0.75MM 约 5/25.4*203=48;取0x30
            /// 0x06              --->最窄宽度设置为1.0MM  约 6/25.4*203=64;取0x40
            /// </param>
            /// <param name="Alignment"> 打印对齐方式:0,1,2 </param>
            /// <param name="TextPosition">
            /// 条码标注字符位置BarCodePattern ={0x00}
            /// 如果条码标注字符和给标注HRI在打印上内容重复则设置无效。
            /// 0x00              -->不打印
            /// 0x01              -->条码上方
            /// 0x02              -->条码下方
            /// </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int PrintBarCode(string Data, int Symbology, int Height,
                        int Width, int Alignment, int TextPosition)
            {
                // Prints a barcode through several Sends in order. These are the HRI font (GS f),
                // the height string, the symbology string from the Barcode helper, alignment with
                // HRI position, and finally GS k with format byte, length and data. methodinvok
                // carries the GS k format byte chosen in the symbology switch to that final
                // command.
                string temp7 = null;
                int methodinvok = 0;
                sendstring = null;

                if ((pv.m_RecLineChars == 36)
                     || (pv.m_RecLineChars == 42)
                     || (pv.m_RecLineChars == 53)
                )
                {
                    // GS f selects the HRI character font by the same paper-width groups used in
                    // PrintNormal.
                    sendstring = "\x001Df0";
                }
                else if ((pv.m_RecLineChars == 48) || (pv.m_RecLineChars == 56) || (pv.m_RecLineChars == 70) || (pv.m_RecLineChars == 71))
                {
                    sendstring = "\x001Df1";
                }
                Send(sendstring);
                sendstring = null;

                Barcode barcode = new Barcode();
                barcode.ChkWidth(Width);

                temp7 = null;
                // ChkHeight turns Height into a command string that is sent before any symbology
                // output.
                temp7 = barcode.ChkHeight(Height);
                Send(temp7);
                temp7 = null;

                // The listed Symbology values, 101 to 111 in hex 0x65 to 0x6F, each send the
                // helper's output and set methodinvok to a GS k format value from 0x41 to 0x49;
                // 111 (Code128) gives 0x49. A value outside the cases sends nothing here and
                // leaves methodinvok at 0.
                switch (Symbology)
                {
                    case (0x65):	//UPCA
                        temp7 = barcode.BarCodeUpcA(Data);
                        Send(temp7);
                        temp7 = null;
                        methodinvok = 0x41;
                        break;
                    case (0x66):		//UPCE
                        temp7 = barcode.BarCodeUpcE(Data);
                        Send(temp7);
                        temp7 = null;
                        methodinvok = 0x42;
                        break;
                    case (0x68):	//EAN13
                        temp7 = barcode.BarCodeEan13(Data);
                        Send(temp7);
                        temp7 = null;
                        methodinvok = 0x43;
                        break;
                    case (0x67):	//EAN8   
                        temp7 = barcode.BarCodeEan8(Data);
                        Send(temp7);
                        temp7 = null;
                        methodinvok = 0x44;
                        break;
                    case (0x6B):	//ITF
                        temp7 = barcode.BarCodeITF(Data);
                        Send(temp7);
                        temp7 = null;
                        methodinvok = 0x46;
                        break;
                    case (0x6F):	//Code128
                        temp7 = barcode.BarCodeCode128(Data);
                        Send(temp7);
                        temp7 = null;
                        methodinvok = 0x49;
                        break;
                    case (0x6C):	//Codabar
                        temp7 = barcode.BarCodeCodaBar(Data);
                        Send(temp7);
                        temp7 = null;
                        methodinvok = 0x47;
                        break;
                    case (0x6D):	//Code39
                        temp7 = barcode.BarCodeCode39(Data);
                        Send(temp7);
                        temp7 = null;
                        methodinvok = 0x45;
                        break;
                    case (0x6E):	//Code93
                        temp7 = barcode.BarCodeCode93(Data);
                        Send(temp7);
                        temp7 = null;
                        methodinvok = 0x48;
                        break;

                }

                //	Set Alignment
                sendstring = null;
                // In C#, concatenating onto a null string treats it as empty, so the alignment
                // code starts the string. Alignment outside 0 to 2 falls back to '1'.
                switch (Alignment)
                {
                    case 0:
                        sendstring = sendstring + "\x001Ba0";
                        break;
                    case 1:
                        sendstring = sendstring + "\x001Ba1";
                        break;
                    case 2:
                        sendstring = sendstring + "\x001Ba2";
                        break;
                    default:
                        sendstring = sendstring + "\x001Ba1";
                        break;
                }
                // TextPosition 0, 1 and 2 add GS H with '0', '1' or '2'; any other value adds no
                // HRI command, so alignment is sent alone.
                switch (TextPosition)
                {
                    case 1:
                        sendstring = sendstring + "\x001DH1";
                        break;
                    case 2:
                        sendstring = sendstring + "\x001DH2";
                        break;
                    case 0:
                        sendstring = sendstring + "\x001DH0";
                        break;
                }
                Send(sendstring);

                // The final command is GS k, the format byte, the data length as one character,
                // then the data. For Code128 with "ABC" that is GS 'k' 0x49 0x03 "ABC".
                temp7 = string.Format("\x001Dk{0}{1}{2}", Convert.ToChar(methodinvok), Convert.ToChar(Data.Length), Data);

                Send(temp7);
                temp7 = null;
                return 0;
            }


            /// <summary>
            /// 打印模式下走纸
            /// </summary>
            /// 
            /// <param name="LFCount"> 走行数量 </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int LineFeed(int LFCount)
            {
                // Builds one LF per count and sends them in a single call: LFCount 3 sends three
                // LF bytes, and zero or a negative count sends an empty string.
                sendstring = string.Empty;
                for (int i = 0; i < LFCount; i++)
                {
                    sendstring += "\x000A";
                }
                Send(sendstring);
                return 0;
            }

            /// <summary>
            /// 打印NV位图
            /// </summary>
            /// 
            /// <param name="NVImageNumber">
            /// 打印NV位图，图像块编号。
            /// 范围：1~255
            /// </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int PrintNVBitmap(int NVImageNumber)
            {
                sendstring = string.Empty;

                // The image number is packed as a single character after the FS p bytes and
                // followed by a fixed mode character; number 5 becomes the character with code 5.
                sendstring = string.Format("{0}{1}{2}", "\x001Cp", Convert.ToChar(NVImageNumber), "\x0048");

                Send(sendstring);
                return 0;
            }

            /// <summary>
            /// 打印 PDF417 条码
            /// </summary>
            /// 
            /// <param name="PDFData">PDF417打印的数据内容	</param>
            /// <param name="DataLength">
            /// PDF417的数据长度,如果为0,就以PDFData的长度为准.
            /// </param>
            /// <param name="NumberOfColumns">
            /// PDF417条码的列数。
            /// 	范围:0~30
            /// </param>
            /// <param name="CellWidth">
            /// 设置PDF417条码的宽度。
            /// 	范围:2~8
            /// </param>
            /// <param name="Alignment">
            /// 对齐方式:
            ///     PTR_TP_LEFT     --->左对齐
            ///     PTR_TP_CENTER   --->居中
            ///     PTR_TP_RIGHT    --->右对齐
            /// </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int PrintPDF417(string PDFData, int DataLength,
                    int NumberOfColumns, int CellWidth, int Alignment)
            {
                // Sends the PDF417 functions of GS ( k in order: alignment, column count, module
                // width, the store-data header, the data itself, then the print function. By
                // content, bType holds the store-data header (fn 0x50) and bStore holds the
                // print-symbol function (fn 0x51).
                byte[] bColumns = new byte[8];
                byte[] bType = new byte[8];
                byte[] bStore = new byte[8];
                byte[] bPrint = new byte[8];
                byte[] bWidth = new byte[8];

                sendstring = string.Empty;
                long datalen;
                // The length field counts the three bytes cn, fn and m plus the data, hence the
                // +3. With DataLength 0 the string length is used: 20 characters give 23, sent as
                // pL 23 and pH 0, and 300 give 303, sent as pL 47 and pH 1. The whole PDFData is
                // sent in every case, so a nonzero DataLength has to match what is actually sent.
                if (DataLength == 0)
                {
                    datalen = PDFData.Length + 3;
                }
                else
                {
                    datalen = DataLength + 3;
                }


                // Each fixed command is GS ( k with pL 3 and pH 0, then cn 0x30 for PDF417, fn and
                // one value byte. Here fn 0x43 takes CellWidth as the module width, and below fn
                // 0x41 takes NumberOfColumns; the byte cast keeps only the low eight bits of each.
                bWidth[0] = 0x1D;
                bWidth[1] = 0x28;
                bWidth[2] = 0x6B;
                bWidth[3] = 0x03;
                bWidth[4] = 0x00;
                bWidth[5] = 0x30;
                bWidth[6] = 0x43;
                bWidth[7] = (byte)CellWidth;

                bColumns[0] = 0x1D;
                bColumns[1] = 0x28;
                bColumns[2] = 0x6B;
                bColumns[3] = 0x03;
                bColumns[4] = 0x00;
                bColumns[5] = 0x30;
                bColumns[6] = 0x41;
                bColumns[7] = (byte)NumberOfColumns;

                bType[0] = 0x1D;
                bType[1] = 0x28;
                bType[2] = 0x6B;
                // The length is split low byte first; lengths above 65535 lose their upper bits
                // through the byte cast on pH.
                bType[3] = (byte)(datalen % 256);
                bType[4] = (byte)(datalen / 256);
                bType[5] = 0x30;
                bType[6] = 0x50;
                bType[7] = 0x30;

                bStore[0] = 0x1D;
                bStore[1] = 0x28;
                bStore[2] = 0x6B;
                bStore[3] = 0x03;
                bStore[4] = 0x00;
                bStore[5] = 0x30;
                bStore[6] = 0x51;
                bStore[7] = 0x30;


                switch (Alignment)
                {
                    case 0:
                        sendstring = sendstring + "\x001Ba0";
                        break;
                    case 1:
                        sendstring = sendstring + "\x001Ba1";
                        break;
                    case 2:
                        sendstring = sendstring + "\x001Ba2";
                        break;
                    default:
                        sendstring = sendstring + "\x001Ba1";
                        break;
                }


                // The settings are sent before the store header, the data follows its header
                // directly, and the print function comes only after the whole symbol has been
                // stored.
                Send(sendstring);
                Send(bColumns, 8);
                Send(bWidth, 8);
                Send(bType, 8);
                Send(PDFData);
                Send(bStore, 8);

                return 0;
            }

            /// <summary>
            /// 打印QR码
            /// </summary>
            /// 
            /// <param name="QRData">打印数据内容</param>
            /// <param name="DataLength">
            /// 打印数据内容长度编码: 
            /// 如果为0,就以QRData的长度为准.
            /// </param>
            /// <param name="ModuleSize">
            /// 条码Module宽度编码:
            /// ModuleSize范围:4~16
            /// </param>
            /// <param name="ECLevel">
            /// 错误修正率编码:
            /// 0 ~ 50%错误修正
            /// 1 ~ 60%错误修正
            /// 2 ~ 70%错误修正
            /// 3 ~ 80%错误修正
            /// </param>
            /// <param name="Alignment">
            /// 对齐方式:
            ///     PTR_TP_LEFT     --->左对齐
            ///     PTR_TP_CENTER   --->居中
            ///     PTR_TP_RIGHT    --->右对齐
            /// </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int PrintQRCode(string QRData, int DataLength, int ModuleSize,
                        int ECLevel, int Alignment)
            {
                // Follows the same GS ( k pattern as PrintPDF417 but with cn 0x31 for QR code. It
                // sends alignment, module size (fn 0x43), error-correction level (fn 0x45), the
                // store header with length, the data, the print function (fn 0x51), then a
                // newline.
                byte[] bModuleSize = new byte[8];
                byte[] bECLevel = new byte[8];
                byte[] bStore = new byte[8];
                byte[] bType = new byte[8];

                sendstring = string.Empty;
                long datalen;
                // Same length rule as PrintPDF417: data length plus 3, with DataLength 0 meaning
                // QRData.Length, so 100 characters give pL 103 and pH 0.
                if (DataLength == 0)
                {
                    datalen = QRData.Length + 3;
                }
                else
                {
                    datalen = DataLength + 3;
                }

                bModuleSize[0] = 0x1D;
                bModuleSize[1] = 0x28;
                bModuleSize[2] = 0x6B;
                bModuleSize[3] = 0x03;
                bModuleSize[4] = 0x00;
                bModuleSize[5] = 0x31;
                bModuleSize[6] = 0x43;
                bModuleSize[7] = (byte)ModuleSize;

                bECLevel[0] = 0x1D;
                bECLevel[1] = 0x28;
                bECLevel[2] = 0x6B;
                bECLevel[3] = 0x03;
                bECLevel[4] = 0x00;
                bECLevel[5] = 0x31;
                bECLevel[6] = 0x45;
                // The level is sent as a character offset from '0', so ECLevel 0 to 3 becomes 0x30
                // to 0x33; ECLevel 2 gives 0x32.
                bECLevel[7] = (byte)(0x30 + ECLevel);

                bType[0] = 0x1D;
                bType[1] = 0x28;
                bType[2] = 0x6B;
                bType[3] = (byte)(datalen % 256);
                bType[4] = (byte)(datalen / 256);
                bType[5] = 0x31;
                bType[6] = 0x50;
                bType[7] = 0x30;

                //0x1D 0x28 0x6B 0x03 0x00 0x31 0x51 0x30
                bStore[0] = 0x1D;
                bStore[1] = 0x28;
                bStore[2] = 0x6B;
                bStore[3] = 0x03;
                bStore[4] = 0x00;
                bStore[5] = 0x31;
                bStore[6] = 0x51;
                bStore[7] = 0x30;

                switch (Alignment)
                {
                    case 0:
                        sendstring = sendstring + "\x001Ba0";
                        break;
                    case 1:
                        sendstring = sendstring + "\x001Ba1";
                        break;
                    case 2:
                        sendstring = sendstring + "\x001Ba2";
                        break;
                    default:
                        sendstring = sendstring + "\x001Ba1";
                        break;
                }

                Send(sendstring);
                Send(bModuleSize, 8);
                Send(bECLevel, 8);
                Send(bType, 8);
                Send(QRData);
                Send(bStore, 8);
                // A newline follows the print function here; PrintPDF417 sends none.
                Send("\n");
                return 0;
            }

            /// <summary>
            /// 发送此打印机 命令集的 命令
            /// </summary>
            /// 
            /// <param name="usercmd"> 待发送的命令 </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int UserCommand(byte[] usercmd, int cmdlen)
            {
                // Forwards usercmd and cmdlen to Send unchanged. It adds no checks of its own and
                // always returns 0.
                Send(usercmd, cmdlen);
                return 0;
            }

            /// <summary>
            /// 发送私有打印指令
            /// </summary>
            /// 
            /// <param name="customstring">发送的用户指令</param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int UserString(string customstring)
            {
                // Forwards customstring to the string Send unchanged and always returns 0.
                Send(customstring);
                return 0;
            }

            /// <summary>
            /// 设置是否进入页模式打印
            /// </summary>
            /// 
            /// <param name="IsPageMode">
            /// 是否进入页模式:
            /// True ： 进入页模式
            /// False ：回到标准模式
            /// </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int SetPageMode(bool IsPageMode)
            {
                // Define Page Area
                string defineAreacmd = "\x001DP\x00CB\x00CB";
                // Define HRI Area
                string defHRIArea = "\x001DP\x0000\x0000";
                // Select Page
                string selectpagecmd = "\x001BL";
                // Select Standard
                string standardcmd = "\x001B\x000C";
                // Select Standard Rolling
                string standardrollcmd = "\x001BS";

                // CurrentPageMode is recorded first. PrintNormal and PrintText read it to choose
                // between doubled and plain line spacing and whether a CR LF lead-in is possible.
                CurrentPageMode = IsPageMode;

                if (IsPageMode)
                {
                    // Entering page mode sends GS P with two value bytes and then ESC L. Leaving
                    // sends ESC FF, which prints data buffered in page mode, then ESC S to select
                    // standard mode, then GS P with zero values.
                    Send(defineAreacmd);
                    Send(selectpagecmd);
                }
                else
                {
                    Send(standardcmd);
                    Send(standardrollcmd);
                    Send(defHRIArea);
                }
                return 0;
            }

            /// <summary>
            /// 设置打印方向
            /// </summary>
            /// 
            /// <param name="pDirect">
            /// 页面模式打印方向设置：
            /// PTR_PD_DOWN:		Layout from top to bottom
            /// PTR_PD_UP:		Layout from bottom to top
            /// PTR_PD_RIGHT:		Layout from left to right
            /// PTR_PD_LEFT:		Layout from right to left
            /// </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int SetPrintDirection(int pDirect)
            {
                // Set direction = Top --> Bottom
                string directiontopcmd = "\x001BT0";
                // Set direction = Left --> Right 
                string directionleftcmd = "\x001BT1";
                // Set direction = Right -->Left
                string directionrightcmd = "\x001BT2";
                // Set direction = Bottom --> Top
                string directionbottomcmd = "\x001BT3";

                // pDirect 0 to 3 select ESC T with '0' to '3', and any other value sends the same
                // command as 3.
                switch (pDirect)
                {
                    case 0:
                        Send(directiontopcmd);
                        break;
                    case 1:
                        Send(directionleftcmd);
                        break;
                    case 2:
                        Send(directionrightcmd);
                        break;
                    case 3:
                        Send(directionbottomcmd);
                        break;
                    default:
                        Send(directionbottomcmd);
                        break;
                }

                return 0;
            }

            /// <summary>
            /// 设置打印区域大小(高度)
            /// </summary>
            /// 
            /// <param name="PageHeight">
            /// 页面模式打印区域高度：
            /// PageHeight  --->Printing Area Height(mm)
            /// </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int SetPrintingArea(int PageHeight)
            {
                int PageHeightLow;
                int PageHeightHigh;
                // Builds ESC W with origin (0, 0), the width from pv.m_RecLineWidth and a height
                // converted from millimetres to dots at 203 per 25.4 mm, each value split low byte
                // first. Only the first ten of the sixteen bytes are sent.
                byte[] setPageHeight = new byte[16];

                //Set Page Begin x y
                setPageHeight[0] = 0x1B;
                setPageHeight[1] = 0x57;
                setPageHeight[2] = 0;
                setPageHeight[3] = 0;
                setPageHeight[4] = 0;
                setPageHeight[5] = 0;

                //Set Page Area width 
                setPageHeight[6] = (byte)(pv.m_RecLineWidth % 256);
                // pv.m_RecLineWidth is used directly as dots, without the millimetre conversion
                // applied to the height.
                setPageHeight[7] = (byte)(pv.m_RecLineWidth / 256);

                // PageHeight / 25.4 is computed in double and the product truncated: 50 mm gives
                // 399.6, kept as 399, sent as low 143 and high 1.
                int tempHeight = (int)((PageHeight / 25.4) * 203);


                //Set Page Area Height
                PageHeightLow = (tempHeight % 256);
                PageHeightHigh = (tempHeight / 256);
                setPageHeight[8] = (byte)PageHeightLow;
                setPageHeight[9] = (byte)PageHeightHigh;

                Send(setPageHeight, 10);
                return 0;
            }

            /// <summary>
            /// 设置打印区域起始位置及大小
            /// </summary>
            /// 
            /// <param name="x">横向打印起始坐标</param>
            /// <param name="y">纵向打印起始坐标</param>
            /// <param name="PageWidth">页打印区域宽度</param>
            /// <param name="PageHeight">页打印区域高度</param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int SetPrintingArea(int x, int y, int PageWidth, int PageHeight)
            {
                // Sends ESC W with all four values taken as raw dot units, with no millimetre
                // conversion, each split low byte first; x 300 is sent as 44 and 1.
                int PageXLow;
                int PageXHigh;
                int PageYLow;
                int PageYHigh;
                int PageWidthLow;
                int PageWidthHigh;
                int PageHeightLow;
                int PageHeightHigh;
                byte[] setPage = new byte[30];

                //Set page escape sequence
                setPage[0] = 0x1B;
                setPage[1] = 0x57;


                //Set Page Area begins x point 
                PageXLow = (x % 256);
                PageXHigh = (x / 256);
                // The clamp caps only the high byte and the low byte stays the remainder, so 70000
                // would be sent as high 255 and low 112.
                if (PageXHigh > 255)
                    PageXHigh = 255;

                //Set Page Area begins y point
                PageYLow = (y % 256);
                PageYHigh = (y / 256);
                if (PageYHigh > 255)
                    PageYHigh = 255;

                //Set Page Area width 
                PageWidthLow = (PageWidth % 256);
                PageWidthHigh = (PageWidth / 256);
                if (PageWidthHigh > 255)
                    PageWidthHigh = 255;

                //Set Page Area Height
                PageHeightLow = (PageHeight % 256);
                PageHeightHigh = (PageHeight / 256);
                if (PageHeightHigh > 255)
                    PageHeightHigh = 255;

                setPage[2] = (byte)PageXLow;
                setPage[3] = (byte)PageXHigh;
                setPage[4] = (byte)PageYLow;
                setPage[5] = (byte)PageYHigh;
                setPage[6] = (byte)PageWidthLow;
                setPage[7] = (byte)PageWidthHigh;
                setPage[8] = (byte)PageHeightLow;
                setPage[9] = (byte)PageHeightHigh;

                // A count of 10 covers ESC W and its eight parameter bytes; the rest of the
                // 30-byte array is not sent.
                Send(setPage, 10);
                return 0;
            }

            public int printPageModeData()
            {
                // Sends the single FF byte, which in ESC/POS page mode prints the buffered page;
                // only the first byte of the 30-byte array goes out.
                byte[] printBegin = new byte[30];
                printBegin[0] = 0x0c;
                Send(printBegin, 1);
                return 0;
            }

            public int clearPageModeData()
            {
                // Sends the single CAN byte, which in ESC/POS page mode discards buffered page
                // data without printing it.
                byte[] clearBegin = new byte[30];
                clearBegin[0] = 0x18;
                Send(clearBegin, 1);
                return 0;
            }


            /// <summary>
            /// 设置页模式打印起始坐标
            /// </summary>
            /// 
            /// <param name="x">横向打印起始坐标</param>
            /// <param name="y">纵向打印起始坐标</param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int SetPrintingPosition(int x, int y)
            {
                int PageXLow;
                int PageXHigh;
                int PageYLow;
                int PageYHigh;
                // Packs two commands into one 8-byte send: ESC $ sets the horizontal position from
                // x and GS $ sets the vertical position from y. Both use raw dot units split low
                // byte first, with the high byte clamped to 255 as in SetPrintingArea.
                byte[] setAbsoluteHorPosition = new byte[16];

                //set absolute horizontal
                setAbsoluteHorPosition[0] = 0x1B;
                setAbsoluteHorPosition[1] = 0x24;

                PageXLow = (x % 256);
                PageXHigh = (x / 256);
                if (PageXHigh > 255)
                    PageXHigh = 255;
                setAbsoluteHorPosition[2] = (byte)PageXLow;
                setAbsoluteHorPosition[3] = (byte)PageXHigh;


                //set absolute vertical
                setAbsoluteHorPosition[4] = 0x1D;
                setAbsoluteHorPosition[5] = 0x24;

                PageYLow = (y % 256);
                PageYHigh = (y / 256);
                if (PageYHigh > 255)
                    PageYHigh = 255;
                setAbsoluteHorPosition[6] = (byte)PageYLow;
                setAbsoluteHorPosition[7] = (byte)PageYHigh;

                Send(setAbsoluteHorPosition, 8);
                return 0;
            }

            /// <summary>
            /// 设置页模式横向绝对位置
            /// </summary>
            /// 
            /// <param name="AbsolutePosition">打印起始坐标</param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int SetAbsoluteHorizontal(int AbsolutePosition)
            {
                byte[] setAbsoluteHorPosition = new byte[8];

                //Set absolute horizontal position command
                setAbsoluteHorPosition[0] = 0x1B;
                setAbsoluteHorPosition[1] = 0x24;

                int PageHeight;
                int PageHeightLow;
                int PageHeightHigh;

                // Unlike SetPrintingPosition, the argument is in millimetres: it is multiplied by
                // 203, divided by 25.4 in double and truncated. 10 mm gives 79.9, sent as 79 and
                // 0; 400 mm gives 3196, sent as 124 and 12. The high byte is not clamped, so the
                // cast keeps only its low eight bits.
                PageHeight = (int)((AbsolutePosition * 203) / 25.4);

                PageHeightLow = (PageHeight % 256);
                PageHeightHigh = (PageHeight / 256);

                setAbsoluteHorPosition[2] = (byte)PageHeightLow;
                setAbsoluteHorPosition[3] = (byte)PageHeightHigh;

                // Four bytes make up ESC $ nL nH; the other four bytes of the array are not sent.
                Send(setAbsoluteHorPosition, 4);
                return 0;
            }

            /// <summary>
            /// 设置页模式纵向绝对位置
            /// </summary>
            /// 
            /// <param name="AbsolutePosition">打印起始坐标</param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int SetAbsoluteVertical(int AbsolutePosition)
            {
                byte[] setAbsoluteVertPosition = new byte[8];

                //Set absolute position
                setAbsoluteVertPosition[0] = 0x1D;
                setAbsoluteVertPosition[1] = 0x24;

                int tempPosition;
                int AbsolutePositionLow;
                int AbsolutePositionHigh;

                // Same millimetre-to-dots conversion as SetAbsoluteHorizontal but with GS $: 25 mm
                // gives 199.8, sent as 199 and 0.
                tempPosition = (int)((AbsolutePosition * 203) / 25.4);

                AbsolutePositionLow = (tempPosition % 256);
                AbsolutePositionHigh = (tempPosition / 256);

                setAbsoluteVertPosition[2] = (byte)AbsolutePositionLow;
                setAbsoluteVertPosition[3] = (byte)AbsolutePositionHigh;

                Send(setAbsoluteVertPosition, 4);
                return 0;
            }

            /// <summary>
            /// 设置页模式纵向相对位置
            /// </summary>
            /// 
            /// <param name="RelativePosition">
            /// 打印起始坐标，
            /// 相对于当前纵向位置
            /// </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int SetRelativeVertical(int RelativePosition)
            {
                byte[] setAbsoluteVertPosition = new byte[8];

                //Set relative vertical position
                setAbsoluteVertPosition[0] = 0x1D;
                setAbsoluteVertPosition[1] = 0x5C;

                int tempPosition;
                int AbsolutePositionLow;
                int AbsolutePositionHigh;

                // GS \ with mm converted to dots. A negative input is sent as a 16-bit two's
                // complement value, low byte first.
                tempPosition = (int)((RelativePosition * 203) / 25.4);

                // The int cast truncates toward zero, so -5 mm gives -39.96, kept as -39, and the
                // masks send 0xD9 then 0xFF.
                AbsolutePositionLow = (tempPosition & 0xFF);
                AbsolutePositionHigh = ((tempPosition >> 8) & 0xFF);

                setAbsoluteVertPosition[2] = (byte)AbsolutePositionLow;
                setAbsoluteVertPosition[3] = (byte)AbsolutePositionHigh;

                Send(setAbsoluteVertPosition, 4);
                return 0;
            }


            /// <summary>
            /// 弹开钱箱
            /// </summary>
            /// 
            /// <param name="PinNum">
            /// 钱箱接口电平类型选择：
            ///         PTR_AUT_PIN	    --->低电平有效
            ///         PTR_AUT_PIN3	--->根据实际电平决定(此种情况暂不使用)
            ///         PTR_AUT_PIN5	--->高电平有效
            /// </param>
            /// <param name="OnTime">
            /// 钱箱接口输出电平时长
            /// 范围:[0-25]、有效值1-25 脉冲宽度=25*2ms
            /// 注:当OnTime>OffTime 脉冲宽度按OnTime输出
            /// </param>
            /// <param name="OffTime">
            /// 钱箱接口输出电平时长
            /// 范围:[0-25]、有效值1-25 脉冲宽度=25*2ms
            /// </param>
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int OpenDrawer(int PinNum, int OnTime, int OffTime)
            {
                // Builds ESC p m t1 t2 in five bytes. The pin byte is '0' for PinNum 0, 2 and any
                // unlisted value, and '1' for 1 and 5.
                byte[] bOpen = new byte[5];
                byte ON;
                byte OFF;


                bOpen[0] = 0x1B;
                bOpen[1] = 0x70;

                switch (PinNum)
                {
                    case 0:
                    case 2:
                        bOpen[2] = 0x30;
                        break;
                    case 1:
                    case 5:
                        bOpen[2] = 0x31;
                        break;
                    default:
                        bOpen[2] = 0x30;
                        break;
                }

                // Both times are halved by integer division before sending. When OnTime exceeds
                // OffTime, both bytes come from OnTime: 20 and 10 give 10 and 10, 10 and 20 give 5
                // and 10, and 25 becomes 12.
                if (OnTime > OffTime)
                {
                    ON = (byte)(OnTime / 2);
                    OFF = (byte)(OnTime / 2);
                }
                else
                {
                    ON = (byte)(OnTime / 2);
                    OFF = (byte)(OffTime / 2);
                }

                bOpen[3] = (byte)ON;
                bOpen[4] = (byte)OFF;

                Send(bOpen, 5);
                return 0;
            }

            /// <summary>
            /// 切纸
            /// </summary>
            /// 
            /// <returns>
            /// 返回值：
            /// 0	：正常
            /// -1	：异常
            /// </returns>
            public int CutPaper()
            {
                // Sends ESC m on its own, the same bytes CutPaper(false) sends.
                byte[] byCutPaper = new byte[2];
                byCutPaper[0] = 0x1B;
                byCutPaper[1] = 0x6D;
                Send(byCutPaper, 2);
                return 0;
            }
            public int CutPaper(bool bFullCut)
            {
                byte[] byCutPaper_1B_m = new byte[2];
                byte[] byCutPaper_1B_i = new byte[2];
                byCutPaper_1B_m[0] = 0x1B;
                byCutPaper_1B_m[1] = (byte)'m';
                byCutPaper_1B_i[0] = 0x1B;
                byCutPaper_1B_i[1] = (byte)'i';
                // bFullCut true sends ESC i and false sends ESC m. Both arrays are filled on each
                // call, but only one is sent.
                if (bFullCut)
                {
                    Send(byCutPaper_1B_i, 2);
                }
                else
                {
                    Send(byCutPaper_1B_m, 2);
                }
                return 0;
            }
        }
    }
}
