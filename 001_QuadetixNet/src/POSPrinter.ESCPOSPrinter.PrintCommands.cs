/*
 * Turns receipt-printer requests into ESC/POS command sequences and passes each one to Send. The
 * requests cover styled text, barcodes, PDF417 and QR symbols, page-mode layout, cash-drawer
 * pulses and cuts. Each synchronous method returns 0. These methods share state through fields:
 * sendstring is reused as a scratch buffer, CurrentPageMode is written by SetPageMode and read by
 * PrintText, and pv.m_RecLineChars, m_RecLineSpacing and m_RecLineWidth choose the font group,
 * spacing and area width. SetPrintDirection, SetPrintingArea and the vertical-position methods
 * emit ESC/POS page-mode commands, so they belong between SetPageMode(true) and
 * SetPageMode(false). The two async methods talk to the port objects: one starts a Bluetooth
 * search, and the other runs a challenge-response exchange and records the outcome in bOpened.
 */
using System;
using System.Threading.Tasks;
using Windows.Networking;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using Windows.Devices.Bluetooth;
using Windows.Devices.Enumeration;
using Windows.Foundation;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Storage;

namespace Quadetix.Net
{
    public partial class POSPrinter
    {
        public partial class ESCPOSPrinter
        {
            /// <summary>
            /// Prints one run of text in five steps: a reset string chosen by line width, then line
            /// spacing (ESC 3), justification (ESC a), style (ESC !, ESC E, ESC -) and size (GS !),
            /// and finally the text itself. Each attribute is sent on every call, so nothing
            /// carries over from an earlier call.
            /// </summary>
            public long PrintText(string Data, long Alignment, long Options, long TextSize)
            {
                byte[] bStarDL = new byte[3];
                byte[] ESCV = new byte[3];
                byte[] ESCUnd = new byte[3];
                byte[] ESCBold = new byte[3];
                byte[] ESCInv = new byte[3];

                // DoubleHeight follows the low nibble of TextSize, which GS ! uses for height
                // magnification. For example, 0x01 and 0x11 give true, while 0x10 (width only)
                // gives false.
                DoubleHeight = false;

                if ((TextSize & 0x0F) > 0x00)
                {
                    DoubleHeight = true;
                }
                else
                {
                    DoubleHeight = false;
                }

                // Line widths 36, 42 and 53 use the reset string with ESC ! 'F', and 48, 56, 70
                // and 71 use ESC ! 'G'. Apart from that byte, the two reset strings are identical.
                if ((pv.m_RecLineChars == 36) || (pv.m_RecLineChars == 42) || (pv.m_RecLineChars == 53))
                {
                    if (CurrentPageMode == true)
                    {
                        // In page mode, double-height text first gets a CR LF, so it starts on a
                        // fresh line before the reset commands.
                        if (DoubleHeight == true)
                        {
                            sendstring = "\r\n" + "\x1b" + "E" + "0" + "\x1b" + "-" + "0" + "\x1b" + "!" + "F"
                                + "\x1d" + "B" + "0" + "\x1b" + "a" + "0";
                        }
                        else
                        {
                            sendstring = "\x1b" + "E" + "0" + "\x1b" + "-" + "0" + "\x1b" + "!" + "F"
                                + "\x1d" + "B" + "0" + "\x1b" + "a" + "0";
                        }
                    }
                    else
                    {
                        sendstring = "\x1b" + "E" + "0" + "\x1b" + "-" + "0" + "\x1b" + "!" + "F"
                            + "\x1d" + "B" + "0" + "\x1b" + "a" + "0";
                    }
                }
                else if ((pv.m_RecLineChars == 48) || (pv.m_RecLineChars == 56) || (pv.m_RecLineChars == 70) || (pv.m_RecLineChars == 71))
                {
                    if (CurrentPageMode == true)
                    {
                        if (DoubleHeight == true)
                        {
                            sendstring = "\r\n" + "\x1b" + "E" + "0" + "\x1b" + "-" + "0" + "\x1b" + "!" + "G"
                                + "\x1d" + "B" + "0" + "\x1b" + "a" + "0";
                        }
                        else
                        {
                            sendstring = "\x1b" + "E" + "0" + "\x1b" + "-" + "0" + "\x1b" + "!" + "G"
                                + "\x1d" + "B" + "0" + "\x1b" + "a" + "0";
                        }
                    }
                    else
                    {
                        sendstring = "\x1b" + "E" + "0" + "\x1b" + "-" + "0" + "\x1b" + "!" + "G"
                            + "\x1d" + "B" + "0" + "\x1b" + "a" + "0";
                    }
                }

                //Send data
                Send(sendstring);
                // Clearing the shared buffer here keeps this reset string from being sent again by
                // the alignment step below.
                sendstring = string.Empty;

                //LineSpace
                long ltemp = 0;

                // Page mode uses the configured spacing as is, while standard mode doubles it. For
                // example, a spacing of 30 becomes 60 in standard mode.
                if (CurrentPageMode == true)
                {
                    ltemp = pv.m_RecLineSpacing;
                }
                else
                {
                    ltemp = pv.m_RecLineSpacing * 2;
                }

                // ESC 3 takes a single byte, so the value is clamped to 1..255. For example, 200
                // doubled is 400, which becomes 255, and 0 becomes 1.
                if (ltemp > 255)
                {
                    ltemp = 255;
                }

                if (ltemp == 0)
                {
                    ltemp = 1;
                }

                ESCV[0] = 0x1B; ESCV[1] = 0x33;
                ESCV[2] = (byte)ltemp;

                Send(ESCV, 3);

                //Alignment
                switch (Alignment)
                {
                    case 0:
                        sendstring = "\x1b" + "a" + "0";
                        break;
                    case 1:
                        sendstring = "\x1b" + "a" + "1";
                        break;
                    case 2:
                        sendstring = "\x1b" + "a" + "2";
                        break;
                    // Any Alignment outside 0–2 centres the text, the same as 1.
                    default:
                        sendstring = "\x1b" + "a" + "1";
                        break;
                }
                // ESC a accepts the characters '0', '1' and '2' as left, centre and right.
                Send(sendstring);
                sendstring = string.Empty;

                //Options
                if ((Options & 1) != 0)
                {
                    // Options bit value 1 sets bit 0 of the ESC ! mode byte, and bit value 8 adds
                    // 0x08. For example, Options 9 gives 0x09, Options 8 gives 0x08 and Options 0
                    // gives 0x00.
                    ESCUnd[0] = 0x1B; ESCUnd[1] = 0x21;

                    if ((Options & 8) != 0)
                    {
                        ESCUnd[2] = 0x09;
                    }
                    else
                    {
                        ESCUnd[2] = 0x01;
                    }
                }
                else
                {
                    ESCUnd[0] = 0x1B; ESCUnd[1] = 0x21;

                    if ((Options & 8) != 0)
                    {
                        ESCUnd[2] = 0x08;
                    }
                    else
                    {
                        ESCUnd[2] = 0x00;
                    }
                }

                // ESC ! also carries emphasis and underline bits, so the ESC E and ESC - sent
                // after it decide the final bold and underline state.
                Send(ESCUnd, 3);

                //BOLD
                if ((Options & 8) != 0)
                {
                    ESCInv[0] = 0x1B;
                    ESCInv[1] = 0x45;
                    ESCInv[2] = 0x01;
                }
                else
                {
                    ESCInv[0] = 0x1B;
                    ESCInv[1] = 0x45;
                    ESCInv[2] = 0x00;
                }

                // Bold follows Options bit value 8, the same bit that set 0x08 in the ESC ! byte
                // above.
                Send(ESCInv, 3);

                // Options bit value 128 switches ESC - underline on with '1'; without it,
                // underline is off with '0'.
                if ((Options & 128) != 0)
                {
                    ESCBold[0] = 0x1B;
                    ESCBold[1] = 0x2D;
                    ESCBold[2] = 0x31;
                }
                else
                {
                    ESCBold[0] = 0x1B;
                    ESCBold[1] = 0x2D;
                    ESCBold[2] = 0x30;
                }

                Send(ESCBold, 3);

                //Text Size
                if (TextSize != 0)
                {
                    // GS ! takes TextSize as one byte. For example, 0x11 doubles both width and
                    // height, and any value above 255 wraps when cast.
                    bStarDL[0] = 0x1D;
                    bStarDL[1] = 0x21;
                    bStarDL[2] = (byte)TextSize;
                }
                else
                {
                    bStarDL[0] = 0x1D;
                    bStarDL[1] = 0x21;
                    bStarDL[2] = 0x00;
                }

                // The size is sent after the style, so it overrides whatever size bits ESC ! set.
                Send(bStarDL, 3);

                //Data
                Send(Data);

                return 0;
            }

            /// <summary>
            /// Sends the text without any formatting commands, so it prints with whatever state
            /// earlier calls left on the printer.
            /// </summary>
            public long PrintString(string Data)
            {
                Send(Data);
                return 0;
            }

            /// <summary>
            /// Prints a barcode in four steps: HRI font (GS f), the Barcode helper's width and
            /// height strings, one helper string per symbology, then alignment, HRI position (GS H)
            /// and the GS k print command. iCPMode carries the GS k symbology byte from the
            /// symbology switch to the final command.
            /// </summary>
            public long PrintBarCode(string Data, long Symbology,
                                       long Height, long Width,
                                       long Alignment, long TextPosition)
            {
                string bCode = null;
                int iCPMode = 0;

                sendstring = null;

                // GS f picks the HRI font from the same line-width groups that PrintText uses: '0'
                // for 36/42/53 and '1' for 48/56/70/71.
                if ((pv.m_RecLineChars == 36) || (pv.m_RecLineChars == 42) || (pv.m_RecLineChars == 53))
                {
                    sendstring = "\x1d" + "f" + "0";
                }
                else if ((pv.m_RecLineChars == 48) || (pv.m_RecLineChars == 56) || (pv.m_RecLineChars == 70) || (pv.m_RecLineChars == 71))
                {
                    sendstring = "\x1d" + "f" + "1";
                }

                Send(sendstring);
                sendstring = null;

                Barcode bc = new Barcode();

                bc.ChkWidth((int)Width);

                bCode = null;
                // ChkHeight returns a command string, which is sent before the symbology-specific
                // string.
                bCode = bc.ChkHeight((int)Height);

                Send(bCode);
                bCode = null;

                //BarCode
                switch (Symbology)
                {
                    // Each case sends the helper's string for that symbology and records the byte
                    // used in GS k form 2. For example, 101 maps to 0x41 ('A') and 111 (Code128)
                    // maps to 0x49.
                    case 101:       // UPC-A  
                        bCode = bc.BarCodeUpcA(Data);
                        Send(bCode);
                        bCode = null;
                        iCPMode = 0x41;
                        break;

                    case 102:       // UPC-E 
                        bCode = bc.BarCodeUpcE(Data);
                        Send(bCode);
                        bCode = null;
                        iCPMode = 0x42;
                        break;

                    case 104:      // JAN.EAN13   
                        bCode = bc.BarCodeEan13(Data);
                        Send(bCode);
                        bCode = null;
                        iCPMode = 0x43;
                        break;

                    case 103:       // JAN.EAN8 
                        bCode = bc.BarCodeEan8(Data);
                        Send(bCode);
                        bCode = null;
                        iCPMode = 0x44;
                        break;

                    case 107:        // ITF 
                        bCode = bc.BarCodeITF(Data);
                        Send(bCode);
                        bCode = null;
                        iCPMode = 0x46;
                        break;

                    case 111:    // Code128 
                        bCode = bc.BarCodeCode128(Data);
                        Send(bCode);
                        bCode = null;
                        iCPMode = 0x49;
                        break;

                    case 108:    // Codabar 
                        bCode = bc.BarCodeCodaBar(Data);
                        Send(bCode);
                        bCode = null;
                        iCPMode = 0x47;
                        break;

                    case 109:     // Code39 
                        bCode = bc.BarCodeCode39(Data);
                        Send(bCode);
                        bCode = null;
                        iCPMode = 0x45;
                        break;

                    case 110:     // Code93 
                        bCode = bc.BarCodeCode93(Data);
                        Send(bCode);
                        bCode = null;
                        iCPMode = 0x48;
                        break;

                    // An unlisted Symbology sends no helper string and leaves iCPMode at 0 for the
                    // final GS k.
                    default:
                        break;
                }

                // In C#, += on a null string yields just the appended text, so setting the buffer
                // to null here starts a fresh concatenation.
                sendstring = null;

                //Alignment
                switch (Alignment)
                {
                    case 0:
                        sendstring += "\x1b" + "a" + "0";
                        break;
                    case 1:
                        sendstring += "\x1b" + "a" + "1";
                        break;
                    case 2:
                        sendstring += "\x1b" + "a" + "2";
                        break;
                    default:
                        sendstring += "\x1b" + "a" + "1";
                        break;
                }

                //BarCode Text
                switch (TextPosition)
                {
                    // TextPosition values other than 0–2 add no GS H, so the HRI position stays as
                    // the printer last had it.
                    case 1:
                        sendstring += "\x1d" + "H" + "1";
                        break;

                    case 2:
                        sendstring += "\x1d" + "H" + "2";
                        break;

                    case 0:
                        sendstring += "\x1d" + "H" + "0";
                        break;
                }

                Send(sendstring);

                // Builds GS k m n followed by the data, where n is the data length as one
                // character. For example, a UPC-A value "123456789012" gives 'A', then char 12,
                // then the 12 digits.
                bCode = string.Format("\x1d" + "k" + "{0}" + "{1}" + "{2}",
                    System.Convert.ToChar(iCPMode),
                    System.Convert.ToChar(Data.Length),
                    Data);

                Send(bCode);
                bCode = null;

                return 0;
            }

            /// <summary>
            /// Builds LFCount newline characters and sends them as one string. For example, 3 sends
            /// "\n\n\n", and zero or a negative count sends an empty string.
            /// </summary>
            public long LineFeed(long LFCount)
            {
                sendstring = string.Empty;

                for (int i = 0; i < LFCount; i++)
                {
                    sendstring += "\n";
                }

                Send(sendstring);
                return 0;
            }

            public long PrintNVBitmap(long NVImageNumber)
            {
                sendstring = string.Empty;
                // FS p with the image number as a single character, followed by 'H' as the mode
                // byte.
                sendstring = string.Format("\x1c" + "p" + "{0}" + "H",
                                            System.Convert.ToChar(NVImageNumber));
                Send(sendstring);
                return 0;
            }

            /// <summary>
            /// Prints a PDF417 symbol with the ESC/POS GS ( k function set (cn 0x30). The steps run
            /// in a fixed order: alignment, column count, module width, store data, then print. The
            /// printer needs the data stored before the print function is called.
            /// </summary>
            public long PrintPDF417(string PDFData, long DataLength, long NumberOfColumns, long CellWidth, long Alignment)
            {
                byte[] ESCStarS = new byte[8];
                byte[] ESCStarT = new byte[8];
                byte[] ESCStarU = new byte[8];
                byte[] ESCStarPrint = new byte[8];

                sendstring = string.Empty;

                long lTemp;

                // The store function's length counts the three bytes cn, fn and m plus the data.
                // DataLength 0 means the string's own length is used; otherwise DataLength is used
                // as given.
                if (DataLength == 0)
                {
                    lTemp = PDFData.Length + 3;
                }
                else
                {
                    lTemp = DataLength + 3;
                }

                // Function 0x41 sets the number of columns from the low byte of NumberOfColumns.
                ESCStarS[0] = 0x1D; ESCStarS[1] = 0x28; ESCStarS[2] = 0x6B;
                ESCStarS[3] = 0x03; ESCStarS[4] = 0x00; ESCStarS[5] = 0x30;
                ESCStarS[6] = 0x41; ESCStarS[7] = (byte)NumberOfColumns;

                ESCStarT[0] = 0x1D; ESCStarT[1] = 0x28; ESCStarT[2] = 0x6B;
                ESCStarT[3] = 0x03; ESCStarT[4] = 0x00; ESCStarT[5] = 0x30;
                // Function 0x43 sets the module width from the low byte of CellWidth.
                ESCStarT[6] = 0x43; ESCStarT[7] = (byte)CellWidth;

                ESCStarU[0] = 0x1D; ESCStarU[1] = 0x28; ESCStarU[2] = 0x6B;
                // The length is split into pL and pH. For example, 20 characters give 23, which is
                // pL 23 and pH 0, while 300 characters give 303, which is pL 47 and pH 1.
                ESCStarU[3] = (byte)(lTemp % 256);
                ESCStarU[4] = (byte)(lTemp / 256);
                ESCStarU[5] = 0x30; ESCStarU[6] = 0x50; ESCStarU[7] = 0x30;

                // Function 0x51 prints the symbol that was stored by 0x50.
                ESCStarPrint[0] = 0x1D; ESCStarPrint[1] = 0x28; ESCStarPrint[2] = 0x6B;
                ESCStarPrint[3] = 0x03; ESCStarPrint[4] = 0x00; ESCStarPrint[5] = 0x30;
                ESCStarPrint[6] = 0x51; ESCStarPrint[7] = 0x30;

                switch (Alignment)
                {
                    case 0:
                        sendstring += "\x1b" + "a" + "0";
                        break;
                    case 1:
                        sendstring += "\x1b" + "a" + "1";
                        break;
                    case 2:
                        sendstring += "\x1b" + "a" + "2";
                        break;
                    default:
                        sendstring += "\x1b" + "a" + "1";
                        break;
                }

                Send(sendstring);

                Send(ESCStarS, 8);
                Send(ESCStarT, 8);
                Send(ESCStarU, 8);
                // The data goes out immediately after the 0x50 header, because the header's length
                // counts these bytes.
                Send(PDFData);
                Send(ESCStarPrint, 8);

                return 0;
            }

            /// <summary>
            /// Prints a QR code with the GS ( k function set for cn 0x31. It follows the same
            /// store-then-print order and length rule as PrintPDF417: module size (0x43),
            /// error-correction level (0x45), store (0x50) and print (0x51).
            /// </summary>
            public long PrintQRCode(string QRData, long DataLength, long ModuleSize, long ECLevel, long Alignment)
            {
                byte[] ESCStarS = new byte[8];
                byte[] ESCStarT = new byte[8];
                byte[] ESCStarU = new byte[8];
                byte[] ESCStarPrint = new byte[8];

                sendstring = string.Empty;

                long lTemp;

                if (DataLength == 0)
                {
                    lTemp = QRData.Length + 3;
                }
                else
                {
                    lTemp = DataLength + 3;
                }

                ESCStarS[0] = 0x1D; ESCStarS[1] = 0x28; ESCStarS[2] = 0x6B;
                ESCStarS[3] = 0x03; ESCStarS[4] = 0x00; ESCStarS[5] = 0x31;
                ESCStarS[6] = 0x43; ESCStarS[7] = (byte)ModuleSize;

                ESCStarT[0] = 0x1D; ESCStarT[1] = 0x28; ESCStarT[2] = 0x6B;
                ESCStarT[3] = 0x03; ESCStarT[4] = 0x00; ESCStarT[5] = 0x31;
                // Adding 48 turns ECLevel into the character form ESC/POS uses for this function.
                // For example, ECLevel 0 gives '0' (48) and ECLevel 3 gives '3' (51).
                ESCStarT[6] = 0x45; ESCStarT[7] = (byte)(ECLevel + 48);

                ESCStarU[0] = 0x1D; ESCStarU[1] = 0x28; ESCStarU[2] = 0x6B;
                // The same pL/pH split as in PrintPDF417. For example, 100 characters give 103,
                // which is pL 103 and pH 0.
                ESCStarU[3] = (byte)(lTemp % 256);
                ESCStarU[4] = (byte)(lTemp / 256);
                ESCStarU[5] = 0x31; ESCStarU[6] = 0x50; ESCStarU[7] = 0x30;

                ESCStarPrint[0] = 0x1D; ESCStarPrint[1] = 0x28; ESCStarPrint[2] = 0x6B;
                ESCStarPrint[3] = 0x03; ESCStarPrint[4] = 0x00; ESCStarPrint[5] = 0x31;
                ESCStarPrint[6] = 0x51; ESCStarPrint[7] = 0x30;

                switch (Alignment)
                {
                    case 0:
                        sendstring += "\x1b" + "a" + "0";
                        break;
                    case 1:
                        sendstring += "\x1b" + "a" + "1";
                        break;
                    case 2:
                        sendstring += "\x1b" + "a" + "2";
                        break;
                    default:
                        sendstring += "\x1b" + "a" + "1";
                        break;
                }
                Send(sendstring);

                Send(ESCStarS, 8);
                Send(ESCStarT, 8);
                Send(ESCStarU, 8);
                Send(QRData);
                Send(ESCStarPrint, 8);
                // A trailing newline follows the print function, so the next output starts below
                // the symbol.
                Send("\n");

                return 0;
            }

            /// <summary>
            /// Sends the first cmdlen bytes of usercmd as they are. cmdlen is narrowed to int
            /// before the call.
            /// </summary>
            public long UserCommand(byte[] usercmd, long cmdlen)
            {
                Send(usercmd, (int)cmdlen);

                return 0;
            }

            /// <summary>
            /// Passes customstring straight to Send without adding any command bytes.
            /// </summary>
            public long UserString(string customstring)
            {
                Send(customstring);

                return 0;
            }

            /// <summary>
            /// Records the mode first, so later PrintText calls follow the new setting. Then it
            /// sends the commands that enter or leave ESC/POS page mode.
            /// </summary>
            public long SetPageMode(bool IsPageMode)
            {
                string ESCCAN = "\x1d" + "P" + (char)0xCB + (char)0xCB;
                string ESCFF0 = "\x1d" + "P" + (char)0x00 + (char)0x00;
                string ESCL = "\x1b" + "L";
                string ESCFF = "\x1b" + "\x0c";
                string ESCS = "\x1b" + "S";

                CurrentPageMode = IsPageMode;

                if (IsPageMode == true)
                {
                    // GS P sets the motion units to 0xCB (203) in both directions, the same factor
                    // the millimetre conversions below use. ESC L then enters page mode.
                    Send(ESCCAN);
                    Send(ESCL);
                }
                else
                {
                    // ESC FF prints the buffered page before ESC S returns to standard mode, so
                    // the page is output first. GS P 0 0 then sends zero for both motion units.
                    Send(ESCFF);
                    Send(ESCS);
                    Send(ESCFF0);
                }
                return 0;
            }

            /// <summary>
            /// Sends ESC T to set the page-mode print direction. pDirect 0–3 map to '0'–'3'.
            /// </summary>
            public long SetPrintDirection(long pDirect)
            {
                string ESCT0 = "\x1b" + "T" + "0";
                string ESCT1 = "\x1b" + "T" + "1";
                string ESCT2 = "\x1b" + "T" + "2";
                string ESCT3 = "\x1b" + "T" + "3";

                switch (pDirect)
                {
                    case 0:
                        Send(ESCT0);
                        break;

                    case 1:
                        Send(ESCT1);
                        break;

                    case 2:
                        Send(ESCT2);
                        break;

                    case 3:
                        Send(ESCT3);
                        break;

                    // Any pDirect outside 0–3 is treated as 3.
                    default:
                        Send(ESCT3);
                        break;
                }
                return 0;
            }

            /// <summary>
            /// Sends ESC W to set the page-mode print area: origin 0,0, width taken from
            /// pv.m_RecLineWidth and height from PageHeight in millimetres. Each value is sent as a
            /// low/high byte pair.
            /// </summary>
            public long SetPrintingArea(long PageHeight)
            {
                int x1, x2;
                byte[] ESCW = new byte[16];

                ESCW[0] = 0x1B;
                ESCW[1] = 0x57; //W

                ESCW[2] = 0x00;
                ESCW[3] = 0x00;
                ESCW[4] = 0x00;
                ESCW[5] = 0x00;

                ESCW[6] = (byte)(pv.m_RecLineWidth % 256);
                ESCW[7] = (byte)(pv.m_RecLineWidth / 256);

                // Converts millimetres to dots: divide by 25.4, then multiply by 203, and
                // truncate. For example, 100 gives 799.2, which becomes 799, sent as low 31 and
                // high 3.
                int myLineHeight = (int)(PageHeight / 25.4 * 203);

                x1 = myLineHeight % 256;
                x2 = myLineHeight / 256;

                ESCW[8] = (byte)x1;
                ESCW[9] = (byte)x2;

                // Only the first ten bytes of the sixteen-byte array form the command, so only ten
                // are sent.
                Send(ESCW, 10);
                return 0;
            }

            /// <summary>
            /// Sends GS $ with an absolute vertical position in millimetres, converted to dots and
            /// split into nL and nH.
            /// </summary>
            public long SetAbsoluteVertical(long AbsolutePosition)
            {
                byte[] ESCY = new byte[8];

                ESCY[0] = 0x1D;
                ESCY[1] = 0x24; //$

                // The multiplication happens in long before the division. For example, 10 gives
                // 2030 / 25.4 = 79.9, which becomes 79, so nL is 79 and nH is 0.
                int myLineHeight = (int)(AbsolutePosition * 203 / 25.4);

                int n1 = myLineHeight % 256;// nL
                int n2 = myLineHeight / 256;//nH

                ESCY[2] = (byte)n1;
                ESCY[3] = (byte)n2;

                Send(ESCY, 4);
                return 0;
            }

            public long SetRelativeVertical(long RelativePosition)
            {

                byte[] ESCY = new byte[8];

                ESCY[0] = 0x1D;
                ESCY[1] = 0x5C;

                // Same millimetre-to-dot conversion, sent as GS \. A negative input is sent in
                // two's-complement form.
                int myLineHeight = (int)(RelativePosition * 203 / 25.4);

                // For example, -5 gives -1015 / 25.4 = -39.96, which truncates to -39. That is
                // sent as nL 0xD9 and nH 0xFF.
                int n1 = myLineHeight & 0xFF;// nL
                int n2 = (myLineHeight >> 8) & 0xFF;//nH

                ESCY[2] = (byte)n1;
                ESCY[3] = (byte)n2;

                Send(ESCY, 4);

                return 0;
            }

            /// <summary>
            /// Sends ESC p m t1 t2 to pulse a cash-drawer connector. Both times are halved before
            /// sending.
            /// </summary>
            public long OpenDrawer(long PinNum, long OnTime, long OffTime)
            {
                int n1, n2;
                byte[] ESCP = new byte[8];

                ESCP[0] = 0x1B;
                ESCP[1] = 0x70;

                // PinNum 1 and 5 select connector '1'. PinNum 0, 2 and any other value select '0'.
                switch (PinNum)
                {
                    case 0:
                        ESCP[2] = 0x30;
                        break;
                    case 1:
                        ESCP[2] = 0x31;
                        break;
                    case 2:
                        ESCP[2] = 0x30;
                        break;
                    case 5:
                        ESCP[2] = 0x31;
                        break;
                    default:
                        ESCP[2] = 0x30;
                        break;
                }

                // When OnTime exceeds OffTime, both bytes use OnTime/2, so the off time is never
                // shorter than the on time. For example, 100/50 sends 50 and 50, while 100/200
                // sends 50 and 100.
                if (OnTime > OffTime)
                {
                    n1 = (int)(OnTime / 2);
                    n2 = (int)(OnTime / 2);
                }
                else
                {
                    n1 = (int)(OnTime / 2);
                    n2 = (int)(OffTime / 2);
                }

                // Halved times above 255 wrap when cast to byte. For example, a time of 600 gives
                // 300, which is sent as 44.
                ESCP[3] = (byte)n1;
                ESCP[4] = (byte)n2;

                Send(ESCP, 5);

                return 0;
            }

            /// <summary>
            /// Sends ESC m, the same command that CutPaper(false) sends.
            /// </summary>
            public long CutPaper()
            {
                byte[] ESCC = new byte[8];

                ESCC[0] = 0x1B;
                ESCC[1] = 0x6D;

                Send(ESCC, 2);
                return 0;
            }

            public long CutPaper(bool bFullCut)
            {
                byte[] ESCK = new byte[8];
                byte[] ESCF = new byte[8];

                ESCK[0] = 0x1B;
                ESCK[1] = 0x6D;

                ESCF[0] = 0x1B;
                ESCF[1] = 0x69; //i

                if (bFullCut == true)
                {
                    // ESC i is used when bFullCut is true; otherwise ESC m is sent.
                    Send(ESCF, 2);
                }
                else
                {
                    Send(ESCK, 2);
                }
                return 0;
            }

            /// <summary>
            /// Gets the BluetoothPort instance, sets btsearch, and awaits that port's search. Its
            /// result is returned to the caller.
            /// </summary>
            public async Task<int> SearchBluetooth(int searchtime = 0)
            {
                int iRtn = 0;

                try
                {
                    bluetoothport = BluetoothPort.getInstance();

                    btsearch = true;

                    iRtn = await bluetoothport.SearchBluetooth();
                }
                catch (NullReferenceException)
                {
                    // A NullReferenceException during lookup or search is reported as 0 instead of
                    // being thrown.
                    iRtn = 0;
                }

                return iRtn;
            }

            /// <summary>
            /// Runs a challenge-response exchange to confirm that the connected device answers as
            /// expected. It sends FS ^ ? with five variable bytes, reads the reply, and compares
            /// five reply bytes with each challenge byte XORed with a fixed constant. On a match it
            /// sets bOpened to true and returns 0; on any mismatch it sets bOpened to false and
            /// returns -1.
            /// </summary>
            public async Task<int> QueryPrinterStatus()
            {
                byte[] buffer1 = new byte[9];
                byte[] buffer2 = new byte[8];
                byte[] buffer3 = new byte[8];

                buffer1[0] = 0X1c;
                buffer1[1] = 0x5E;
                buffer1[2] = 0X3F;
                int h;

                // Odd indexes 3, 5 and 7 take RandomByte, and even indexes 4 and 6 take
                // RandomReverseByte. Byte 8 stays zero.
                for (h = 3; h <= 7; h++)
                {
                    if ((h % 2) > 0)
                    {
                        buffer1[h] = RandomByte();
                    }
                    else
                    {
                        buffer1[h] = RandomReverseByte();
                    }
                }

                buffer1[8] = 0X00;

                // The expected answer is computed before sending: expected byte i is challenge
                // byte i+3 XOR a fixed constant.
                buffer3[0] = 0x00;
                buffer3[0] = (byte)(buffer1[3] ^ 0x53);
                buffer3[1] = 0x00;
                buffer3[1] = (byte)(buffer1[4] ^ 0x45);
                buffer3[2] = 0x00;
                buffer3[2] = (byte)(buffer1[5] ^ 0x57);
                buffer3[3] = 0X00;
                buffer3[3] = (byte)(buffer1[6] ^ 0x4F);
                buffer3[4] = 0X00;
                buffer3[4] = (byte)(buffer1[7] ^ 0x4F);

                // The reply buffer is zeroed, so positions the port does not fill keep a known
                // value.
                for (h = 0; h < buffer2.Length; h++)
                {
                    buffer2[h] = 0x00;
                }

                // Connectinterface 1 uses wifiport and 0 uses bluetoothport. Any other value sends
                // nothing and leaves the reply zeroed.
                switch (Connectinterface)
                {                   // wifi
                    case 1:
                        await wifiport.Send(buffer1, 9);
                        // Six bytes are requested, but only the first five are read back and
                        // compared.
                        await wifiport.ReadBytes(6);

                        for (h = 0; h < 5; h++)
                        {
                            buffer2[h] = await wifiport.GetByte(h);
                        }

                        break;

                    case 0:
                        await bluetoothport.Send(buffer1, 9);
                        await bluetoothport.ReadBytes(6);

                        for (h = 0; h < 5; h++)
                        {
                            buffer2[h] = await bluetoothport.GetByte(h);
                        }

                        break;

                    default:
                        break;
                }

                // The comparison stops at the first differing byte.
                for (h = 0; h < 5; h++)
                {
                    if (buffer3[h] != buffer2[h])
                    {
                        bOpened = false;
                        return -1;
                    }
                }
                // h equals 5 only when the loop finishes without a mismatch, which is the only way
                // to reach this point.
                if (h == 5)
                {
                    bOpened = true;
                }

                return 0;
            }
        }
    }
}
