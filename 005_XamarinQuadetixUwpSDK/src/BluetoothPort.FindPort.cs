/*
 * Sends a fixed 11-byte status request over one of ten Bluetooth reader/writer pairs held in
 * GlobalVar, reads the reply and turns its last few bytes into a result code. The pair is picked
 * by the shared GlobalVar.selport. The exchange runs while btSemaphore is held, and the finally
 * block releases it on every exit. The reply is parsed from its end: markers of 0x46 near the tail
 * can give a pass, bits 0x0C of the byte at len - 2 give 32, bit 0x20 of the byte at len - 4 gives
 * 16, and anything else gives 0. A load that brings back no bytes sends the request again, and any
 * exception becomes -2.
 */
#nullable disable
using System;
using System.Text;
using Windows.Storage.Streams;

using Windows.UI.Core.Preview;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

using Windows.Devices.Enumeration;
using Windows.UI.Popups;
using Windows.Networking.Sockets;
using System.Threading.Tasks;


namespace Xamarin.Quadetix.UwpSDK
    {
    public partial class BluetoothPort
        {
        /// <summary>
        /// Returns 0 for a pass, 32 when an offline bit is set, 16 when the paper bit is set and -2
        /// when the exchange throws. The reader and writer used are chosen by reading
        /// GlobalVar.selport, so that field decides which stream pair is written and read.
        /// </summary>
        public static async Task<int> FindPort(int selport, string user)
            {
            // WaitAsync sits outside the try, so the finally only releases a slot that was
            // actually taken. If the wait itself throws, nothing is released and the exception
            // reaches the caller rather than becoming -2.
            await btSemaphore.WaitAsync();
            try
                { 
                // The same 11 bytes are written unchanged whatever port is selected; the array is
                // built once per call and sent again if the loop repeats.
                byte[] transmitCommand = new byte[11] {0x1D, 0x28, 0x48, 0x06, 0x00, 0x30, 0x30, 0x46, 0x46, 0x46, 0x46}; //GS ( H status request
                // This is an upper bound for LoadAsync, not an expected size: with Partial input
                // the load can finish with any count up to 512, and bytes beyond 512 stay in the
                // stream for a later read.
                uint resplen = 512;
                // A pass that reaches the end of the switch without returning sends the request
                // again. One example is a load that reports zero bytes. Every reply with data
                // returns from inside its case.
                while (true)
                    {
                    // Each of the ten cases repeats the same write, load and parse steps on its
                    // own numbered reader and writer, so a change to the parsing has to be made in
                    // all ten.
                    switch (GlobalVar.selport)
                        {
                        case Port.BT_Num1:   //issue transdata
                            {
                            // Partial lets LoadAsync complete as soon as some bytes arrive,
                            // instead of waiting until all 512 requested bytes are available,
                            // which a short status reply may never supply.
                            GlobalVar.readerNum1.InputStreamOptions = InputStreamOptions.Partial;
                            // WriteBytes only places the request in the writer's buffer; nothing
                            // goes out on the stream until StoreAsync runs.
                            GlobalVar.writerNum1.WriteBytes(transmitCommand);

                            // The request has to be pushed out before the load starts, or the
                            // device would have nothing to answer and the load would wait.
                            await GlobalVar.writerNum1.StoreAsync();

                            //set response length
                            uint ReadBuffer = await GlobalVar.readerNum1.LoadAsync(resplen);
                            // A load of zero bytes skips all parsing and reaches the break below,
                            // which leaves the switch and lets the while loop send the request
                            // again.
                            if (ReadBuffer > 0)
                                {
                                // The array is sized to exactly the loaded count, so ReadBytes
                                // takes every byte that LoadAsync made available and none is left
                                // in the reader for the next pass.
                                byte[] status1 = new byte[ReadBuffer];
                                GlobalVar.readerNum1.ReadBytes(status1);
                                // When iDebug is above zero the reply is turned into hex text in a
                                // StringBuilder sized for two characters per byte.
                                if (GlobalVar.iDebug > 0) //Debug Log
                                    {
                                    StringBuilder sb = new StringBuilder(status1.Length * 2);
                                    // The format {0,2:X2} gives two uppercase hex digits per byte,
                                    // so a reply of 0x1D followed by 0x0A becomes "1D0A".
                                    for (int i = 0; i < status1.Length; i++) sb.Append(String.Format("{0,2:X2}", status1[i]));
                                    }
                                // len is unsigned, so the length guards below are what keep len -
                                // 2 through len - 5 from wrapping around to a huge index.
                                uint len = ReadBuffer;
                                // With at least 7 bytes every index in this branch is valid. For
                                // len = 7 the marker pair is read at indexes 5 and 4, the third
                                // marker at index 2, and the status bytes at indexes 5 and 3.
                                if (len >= 7)
                                    {
                                    // Example: a 10-byte reply is tested at indexes 8 and 7, and
                                    // only when both hold 0x46 does the code go on to look at
                                    // index 5.
                                    if ((status1[len - 2] == 0x46) && (status1[len - 3] == 0x46))   //FF FF
                                        {
                                        // The byte at len - 5 is the third marker. When it is also
                                        // 0x46, the reply counts as a pass and no status bit is
                                        // examined.
                                        if (status1[(int)(len - 5)] == 0x46)
                                            {
                                            return 0;
                                            }
                                        else
                                            { 
                                            // 0x0C selects bits 2 and 3 of the byte at len - 2,
                                            // and either one being set yields 32. The offline test
                                            // runs first, so a reply with both an offline bit and
                                            // the paper bit set returns 32, not 16.
                                            if ((status1[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                            // 0x20 selects bit 5 of the byte at len - 4; for a
                                            // 10-byte reply that is index 6.
                                            if ((status1[len - 4] & 0x20) > 0) return 16;   //No paper
                                            return 0;  /* Pass */
                                            }
                                        }
                                    else
                                        {
                                        // When neither bit is set, the reply falls through to the
                                        // pass result below.
                                        if ((status1[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        // The tests run in the same order as in the marker branch,
                                        // so 32 also wins over 16 here.
                                        if ((status1[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                else
                                    {
                                    // len >= 4 keeps len-4 at zero or above. A reply of 1 to 3
                                    // bytes is not parsed, and it passes below.
                                    if (len >= 4)
                                        {
                                        // Example: a 4-byte reply reads index 2 for the offline
                                        // bits and index 0 for the paper bit; 5- and 6-byte
                                        // replies move both indexes up by one or two.
                                        if ((status1[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status1[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                // Every reply of at least one byte that did not return above ends
                                // here as a pass, so a nonempty reply never makes the loop send
                                // the request again.
                                return 0;  /* Pass */
                                }
                            // break leaves only the switch, not the while loop, and in this case
                            // it is reached only when the load returned zero bytes.
                            break;
                            }
                        // The exchange matches BT_Num1, debug hex text included, but uses
                        // readerNum2 and writerNum2.
                        case Port.BT_Num2:   //issue transdata
                            {
                            GlobalVar.readerNum2.InputStreamOptions = InputStreamOptions.Partial;
                            GlobalVar.writerNum2.WriteBytes(transmitCommand);

                            // The request is flushed before the load, as in the first case, so the
                            // reply read below belongs to this request.
                            await GlobalVar.writerNum2.StoreAsync();
                            
                            //set response length
                            uint ReadBuffer = await GlobalVar.readerNum2.LoadAsync(resplen);
                            // Zero bytes here also falls through to the break, so the loop sends
                            // the status request on this same pair again.
                            if (ReadBuffer > 0)
                                {
                                byte[] status2 = new byte[ReadBuffer];
                                GlobalVar.readerNum2.ReadBytes(status2);
                                if (GlobalVar.iDebug > 0) //log
                                    {
                                    StringBuilder sb = new StringBuilder(status2.Length * 2);
                                    for (int i = 0; i < status2.Length; i++) sb.Append(String.Format("{0,2:X2}", status2[i]));
                                    }
                                uint len = ReadBuffer;
                                // Example: in a 12-byte reply the marker pair sits at indexes 10
                                // and 9, the third marker at 7, the offline byte at 10 and the
                                // paper byte at 8.
                                if (len >= 7)
                                    {
                                    if ((status2[len - 2] == 0x46) && (status2[len - 3] == 0x46))   //FF FF
                                        {
                                        if (status2[(int)(len - 5)] == 0x46)
                                            {
                                            return 0;
                                            }
                                        else
                                            {
                                            if ((status2[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                            if ((status2[len - 4] & 0x20) > 0) return 16;   //No paper
                                            return 0;  /* Pass */
                                            }
                                        }
                                    else
                                        {
                                        // A reply of 7 or more bytes without the marker pair at
                                        // its end goes straight to the two bit tests, and if
                                        // neither bit is set it reaches the pass below.
                                        if ((status2[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status2[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                else
                                    {
                                    // Replies of 4 to 6 bytes take this short path, while 1 to 3
                                    // bytes skip every test and end as a pass.
                                    if (len >= 4)
                                        {
                                        if ((status2[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status2[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                return 0;  /* Pass */
                                }
                            break;
                            }
                        // The exchange matches the first case, on readerNum3 and writerNum3.
                        // BT_Num3 through BT_Num9 build no debug hex text; BT_Num1, BT_Num2 and
                        // BT_Num10 do.
                        case Port.BT_Num3:   //issue transdata
                            {
                            GlobalVar.readerNum3.InputStreamOptions = InputStreamOptions.Partial;
                            GlobalVar.writerNum3.WriteBytes(transmitCommand);

                            await GlobalVar.writerNum3.StoreAsync();

                            //set response length
                            uint ReadBuffer = await GlobalVar.readerNum3.LoadAsync(resplen);
                            // A nonempty load is parsed straight away here, with no debug step
                            // between reading the bytes and testing them.
                            if (ReadBuffer > 0)
                                {
                                byte[] status3 = new byte[ReadBuffer];
                                GlobalVar.readerNum3.ReadBytes(status3);
                                uint len = ReadBuffer;
                                if (len >= 7)
                                    {
                                    if ((status3[len - 2] == 0x46) && (status3[len - 3] == 0x46))   //FF FF
                                        {
                                        // Example: in a 9-byte reply whose indexes 7, 6 and 4 all
                                        // hold 0x46, this returns 0 at once.
                                        if (status3[(int)(len - 5)] == 0x46)
                                            {
                                            return 0;
                                            }
                                        else
                                            {
                                            if ((status3[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                            if ((status3[len - 4] & 0x20) > 0) return 16;   //No paper
                                            return 0;  /* Pass */
                                            }
                                        }
                                    else
                                        {
                                        // Example: if the byte at len - 2 is 0x08, then 0x08 &
                                        // 0x0C is 0x08, which is above zero, so the result is 32.
                                        // A byte of 0x01 gives 0, and the paper test runs next.
                                        if ((status3[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        // Example: if the byte at len - 4 is 0x20 or 0x60, the AND
                                        // with 0x20 is nonzero and the result is 16; with 0x10 the
                                        // result is zero and the reply passes.
                                        if ((status3[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                else
                                    {
                                    if (len >= 4)
                                        {
                                        if ((status3[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status3[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                return 0;  /* Pass */
                                }
                            break;
                            }
                        // The exchange matches the first case, on readerNum4 and writerNum4,
                        // without the debug step.
                        case Port.BT_Num4:   //issue transdata
                            {
                            GlobalVar.readerNum4.InputStreamOptions = InputStreamOptions.Partial;
                            GlobalVar.writerNum4.WriteBytes(transmitCommand);

                            await GlobalVar.writerNum4.StoreAsync();
                            
                            //set response length
                            uint ReadBuffer = await GlobalVar.readerNum4.LoadAsync(resplen);
                            if (ReadBuffer > 0)
                                {
                                byte[] status4 = new byte[ReadBuffer];
                                GlobalVar.readerNum4.ReadBytes(status4);
                                uint len = ReadBuffer;
                                // Example: for an 8-byte reply the marker pair is at indexes 6 and
                                // 5, the third marker at 3, and the paper byte at 4.
                                if (len >= 7)
                                    {
                                    if ((status4[len - 2] == 0x46) && (status4[len - 3] == 0x46))   //FF FF
                                        {
                                        if (status4[(int)(len - 5)] == 0x46)
                                            {
                                            return 0;
                                            }
                                        else
                                            {
                                            if ((status4[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                            if ((status4[len - 4] & 0x20) > 0) return 16;   //No paper
                                            return 0;  /* Pass */
                                            }
                                        }
                                    else
                                        {
                                        // For an 8-byte reply without the marker pair, index 6 is
                                        // tested against 0x0C and then index 4 against 0x20.
                                        if ((status4[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status4[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                else
                                    {
                                    if (len >= 4)
                                        {
                                        // Example: a 6-byte reply reads index 4 for the offline
                                        // bits and index 2 for the paper bit.
                                        if ((status4[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status4[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                return 0;  /* Pass */
                                }
                            break;
                            }
                        // The exchange matches the first case, on readerNum5 and writerNum5,
                        // without the debug step.
                        case Port.BT_Num5:   //issue transdata
                            {
                            GlobalVar.readerNum5.InputStreamOptions = InputStreamOptions.Partial;
                            GlobalVar.writerNum5.WriteBytes(transmitCommand);

                            await GlobalVar.writerNum5.StoreAsync();
                            
                            //set response length
                            uint ReadBuffer = await GlobalVar.readerNum5.LoadAsync(resplen);
                            // An empty load makes the loop send the request again on this same
                            // pair; the switch value is read again on each pass.
                            if (ReadBuffer > 0)
                                {
                                byte[] status5 = new byte[ReadBuffer];
                                GlobalVar.readerNum5.ReadBytes(status5);
                                uint len = ReadBuffer;
                                if (len >= 7)
                                    {
                                    // The marker pair test needs both tail bytes equal to 0x46. If
                                    // only one matches, the reply goes to the bit tests in the
                                    // else branch instead.
                                    if ((status5[len - 2] == 0x46) && (status5[len - 3] == 0x46))   //FF FF
                                        {
                                        if (status5[(int)(len - 5)] == 0x46)
                                            {
                                            return 0;
                                            }
                                        else
                                            {
                                            if ((status5[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                            if ((status5[len - 4] & 0x20) > 0) return 16;   //No paper
                                            return 0;  /* Pass */
                                            }
                                        }
                                    else
                                        {
                                        if ((status5[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status5[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                else
                                    {
                                    // This bound lets the short path index len - 4 as low as zero,
                                    // so a 4-byte reply uses every byte it has.
                                    if (len >= 4)
                                        {
                                        if ((status5[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status5[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                // The pass result here covers nonempty replies that set none of
                                // the tested bits, including replies too short to test.
                                return 0;  /* Pass */
                                }
                            break;
                            }
                        // The exchange matches the first case, on readerNum6 and writerNum6,
                        // without the debug step.
                        case Port.BT_Num6:   //issue transdata
                            {
                            GlobalVar.readerNum6.InputStreamOptions = InputStreamOptions.Partial;
                            GlobalVar.writerNum6.WriteBytes(transmitCommand);

                            await GlobalVar.writerNum6.StoreAsync();

                            //set response length
                            uint ReadBuffer = await GlobalVar.readerNum6.LoadAsync(resplen);
                            if (ReadBuffer > 0)
                                {
                                byte[] status6 = new byte[ReadBuffer];
                                GlobalVar.readerNum6.ReadBytes(status6);
                                uint len = ReadBuffer;
                                // Example: a 7-byte reply is the shortest one that can reach the
                                // marker tests; its third marker is index 2.
                                if (len >= 7)
                                    {
                                    if ((status6[len - 2] == 0x46) && (status6[len - 3] == 0x46))   //FF FF
                                        {
                                        if (status6[(int)(len - 5)] == 0x46)
                                            {
                                            return 0;
                                            }
                                        else
                                            {
                                            if ((status6[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                            if ((status6[len - 4] & 0x20) > 0) return 16;   //No paper
                                            return 0;  /* Pass */
                                            }
                                        }
                                    else
                                        {
                                        // Without the marker pair, a status byte can hold any
                                        // value, so both masks are applied to the raw reply bytes.
                                        if ((status6[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status6[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                else
                                    {
                                    if (len >= 4)
                                        {
                                        if ((status6[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status6[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                return 0;  /* Pass */
                                }
                            break;
                            }
                        // The exchange matches the first case, on readerNum7 and writerNum7,
                        // without the debug step.
                        case Port.BT_Num7:   //issue transdata
                            {
                            GlobalVar.readerNum7.InputStreamOptions = InputStreamOptions.Partial;
                            GlobalVar.writerNum7.WriteBytes(transmitCommand);

                            await GlobalVar.writerNum7.StoreAsync();

                            //set response length
                            uint ReadBuffer = await GlobalVar.readerNum7.LoadAsync(resplen);
                            if (ReadBuffer > 0)
                                {
                                byte[] status7 = new byte[ReadBuffer];
                                GlobalVar.readerNum7.ReadBytes(status7);

                                // len holds the loaded count from LoadAsync, which can be anywhere
                                // from 1 to 512 here.
                                uint len = ReadBuffer;
                                if (len >= 7)
                                    {
                                    if ((status7[len - 2] == 0x46) && (status7[len - 3] == 0x46))   //FF FF
                                        {
                                        if (status7[(int)(len - 5)] == 0x46)
                                            {
                                            return 0;
                                            }
                                        else
                                            {
                                            if ((status7[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                            if ((status7[len - 4] & 0x20) > 0) return 16;   //No paper
                                            return 0;  /* Pass */
                                            }
                                        }
                                    else
                                        {
                                        // Offline is still tested before paper on this path, so 32
                                        // takes precedence over 16.
                                        if ((status7[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status7[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                else
                                    {
                                    if (len >= 4)
                                        {
                                        if ((status7[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status7[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                return 0;  /* Pass */
                                }
                            break;
                            }
                        // The exchange matches the first case, on readerNum8 and writerNum8,
                        // without the debug step.
                        case Port.BT_Num8:   //issue transdata
                            {
                            GlobalVar.readerNum8.InputStreamOptions = InputStreamOptions.Partial;
                            GlobalVar.writerNum8.WriteBytes(transmitCommand);

                            await GlobalVar.writerNum8.StoreAsync();
                            
                            //set response length
                            uint ReadBuffer = await GlobalVar.readerNum8.LoadAsync(resplen);
                            if (ReadBuffer > 0)
                                {
                                byte[] status8 = new byte[ReadBuffer];
                                GlobalVar.readerNum8.ReadBytes(status8);
                                uint len = ReadBuffer;
                                // Example: a 512-byte reply, the largest one load can return, is
                                // tested at indexes 510 and 509 for the marker pair.
                                if (len >= 7)
                                    {
                                    if ((status8[len - 2] == 0x46) && (status8[len - 3] == 0x46))   //FF FF
                                        {
                                        if (status8[(int)(len - 5)] == 0x46)
                                            {
                                            return 0;
                                            }
                                        else
                                            {
                                            if ((status8[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                            if ((status8[len - 4] & 0x20) > 0) return 16;   //No paper
                                            return 0;  /* Pass */
                                            }
                                        }
                                    else
                                        {
                                        if ((status8[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status8[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                else
                                    {
                                    if (len >= 4)
                                        {
                                        // Example: a 5-byte reply reads index 3 for the offline
                                        // bits and index 1 for the paper bit.
                                        if ((status8[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status8[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                return 0;  /* Pass */
                                }
                            break;
                            }
                        // The exchange matches the first case, on readerNum9 and writerNum9,
                        // without the debug step.
                        case Port.BT_Num9:   //issue transdata
                            {
                            GlobalVar.readerNum9.InputStreamOptions = InputStreamOptions.Partial;
                            GlobalVar.writerNum9.WriteBytes(transmitCommand);

                            await GlobalVar.writerNum9.StoreAsync();

                            //set response length
                            uint ReadBuffer = await GlobalVar.readerNum9.LoadAsync(resplen);
                            if (ReadBuffer > 0)
                                {
                                byte[] status9 = new byte[ReadBuffer];
                                GlobalVar.readerNum9.ReadBytes(status9);
                                uint len = ReadBuffer;
                                if (len >= 7)
                                    {
                                    // A marker pair at the tail, with anything other than 0x46 at
                                    // len - 5, sends the reply on to the two bit tests.
                                    if ((status9[len - 2] == 0x46) && (status9[len - 3] == 0x46))   //FF FF
                                        {
                                        if (status9[(int)(len - 5)] == 0x46)
                                            {
                                            return 0;
                                            }
                                        else
                                            {
                                            if ((status9[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                            if ((status9[len - 4] & 0x20) > 0) return 16;   //No paper
                                            return 0;  /* Pass */
                                            }
                                        }
                                    else
                                        {
                                        if ((status9[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status9[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                else
                                    {
                                    if (len >= 4)
                                        {
                                        if ((status9[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status9[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                return 0;  /* Pass */
                                }
                            break;
                            }
                        // The exchange matches the first case on readerNum10 and writerNum10, and
                        // like BT_Num1 and BT_Num2 it builds the debug hex text.
                        case Port.BT_Num10:   //issue transdata
                            {
                            GlobalVar.readerNum10.InputStreamOptions = InputStreamOptions.Partial;
                            GlobalVar.writerNum10.WriteBytes(transmitCommand);

                            await GlobalVar.writerNum10.StoreAsync();
                            
                            //set response length
                            uint ReadBuffer = await GlobalVar.readerNum10.LoadAsync(resplen);
                            if (ReadBuffer > 0)
                                {
                                byte[] status10 = new byte[ReadBuffer];
                                GlobalVar.readerNum10.ReadBytes(status10);
                                // The hex text is built from every loaded byte, before any length
                                // check, so even a 1-byte reply produces two characters.
                                if (GlobalVar.iDebug > 0) //log
                                    {
                                    StringBuilder sb = new StringBuilder(status10.Length * 2);
                                    for (int i = 0; i < status10.Length; i++) sb.Append(String.Format("{0,2:X2}", status10[i]));
                                    }
                                uint len = ReadBuffer;
                                if (len >= 7)
                                    {
                                    if ((status10[len - 2] == 0x46) && (status10[len - 3] == 0x46))   //FF FF
                                        {
                                        if (status10[(int)(len - 5)] == 0x46)
                                            {
                                            return 0;
                                            }
                                        else
                                            {
                                            if ((status10[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                            if ((status10[len - 4] & 0x20) > 0) return 16;   //No paper
                                            return 0;  /* Pass */
                                            }
                                        }
                                    else
                                        {
                                        if ((status10[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status10[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                else
                                    {
                                    if (len >= 4)
                                        {
                                        if ((status10[len - 2] & 0xc) > 0) return 32;   //Printer offline
                                        if ((status10[len - 4] & 0x20) > 0) return 16;   //No paper
                                        }
                                    }
                                // The pass return here ends the last case; any nonempty reply in
                                // this case returns before its break.
                                return 0;  /* Pass */
                                }
                            // Reached only after a zero-byte load, after which the while loop
                            // sends the request again on this pair.
                            break;
                            }
                        }
                    }
                }
            catch (Exception)
                {
                // Any exception during the write, the load, the read or the indexing ends the call
                // with -2 instead of reaching the caller, and the semaphore is still released by
                // the finally block.
                return -2;
                }
            finally
                {
                // Runs after every return inside the try and after the -2 return, so each slot
                // taken by WaitAsync is given back exactly once.
                btSemaphore.Release();
                }
            }
        }
    }
