/*
 * Sends a fixed three-byte query over the selected Bluetooth port and checks the last byte of the
 * reply. If that byte does not match, it sends a second three-byte query and checks that reply the
 * same way. selport picks one of ten reader/writer pairs, readerNum1/writerNum1 through
 * readerNum10/writerNum10, which are shared with the rest of the partial class. btSemaphore
 * serializes the work, so these writes and reads cannot interleave with other code that also waits
 * on it. The result is one status byte: 0x10, 0x20, 0x00, or 0xFF when an exception occurs.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Windows.Networking.Proximity;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

namespace Quadetix.Net
{
    public partial class BluetoothPort
    {
        /// <summary>
        /// Returns 0x10 when the first reply ends in a byte with bit 0x04 set. Returns 0x20 when
        /// the second reply ends in a byte with bit 0x20 or 0x40 set. Returns 0x00 when neither
        /// test matches or selport is outside 1 to 10, and 0xFF if any step throws. The first test
        /// wins: once it returns 0x10, the second query is never sent.
        /// </summary>
        public async Task<byte> PrinterPOSCheck()
        {
            // Each exit path assigns this before use: just before each early return, at the end of
            // the try, or in the catch. That is what lets the final return read it.
            byte data;
            // This is awaited before the try, so the finally only releases a slot that was
            // actually acquired. Every return inside the try still passes through that finally.
            await btSemaphore.WaitAsync();
            try
            {
                // Holds the byte count from each LoadAsync. Every load overwrites it, so the check
                // after the second load sees only that load's count.
                uint n = 0;
                byte[] msg = new byte[3];
                byte[] msg10 = new byte[3];
                // Upper bound on the bytes requested per LoadAsync. With Partial set, a load can
                // finish with fewer bytes, so n, not Tlen, sizes each buffer.
                int Tlen = 512;
                // The two queries share their first two bytes and differ only in the third. msg
                // drives the first switch and msg10 drives the second.
                msg[0] = 0x10; msg[1] = 0x04; msg[2] = 0x02;
                msg10[0] = 0x10; msg10[1] = 0x04; msg10[2] = 0x04;
                // First pass: each case sends msg twice on its own port pair and tests bit 0x04 of
                // the final received byte. Cases 1 to 10 differ only in which reader and writer
                // they use. A change to one case must be repeated in all ten here and in the
                // matching case of the second switch.
                switch (selport)
                {
                    case 1:
                        // The query is written and flushed once here and its reply is read and
                        // dropped, then it is written again after the reader option is set. The
                        // LoadAsync below then reads the reply to the second write.
                        readerNum1.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum1.WriteBytes(msg);
                        await writerNum1.StoreAsync();
                        // StoreAsync has already pushed msg out, so this load waits for at least
                        // some reply bytes, up to 512.
                        n = await readerNum1.LoadAsync((uint)Tlen);
                        // Reads exactly the n bytes just loaded into a throwaway array. This
                        // empties the reader's buffer so that the second load starts with fresh
                        // data.
                        readerNum1.ReadBytes(new byte[n]);
                        readerNum1.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum1.WriteBytes(msg);
                        await writerNum1.StoreAsync();
                        // This count covers only the reply to the second write, because the buffer
                        // was drained just above.
                        n = await readerNum1.LoadAsync((uint)Tlen);
                        // An empty load (n of 0) skips the test and falls to the break, so the
                        // method moves on to the msg10 query. Without this guard, n - 1 on an
                        // unsigned zero would wrap to uint.MaxValue, the index would throw, and
                        // the method would return 0xFF.
                        if (n > 0)
                        {
                            byte[] rx0 = new byte[n];
                            readerNum1.ReadBytes(rx0);
                            StringBuilder sb = null;
                            if (iDebug > 0)
                            {
                                sb = new StringBuilder(rx0.Length * 2);
                                for (int o = 0; o < rx0.Length; o++)
                                    sb.Append(string.Format("{0,2:X2}", rx0[o]));
                            }
                            // Only the last received byte is examined. Example: a reply of 0x12
                            // then 0x16 gives 0x16 & 0x04 = 0x04, which is nonzero, so 0x10 is
                            // returned. A last byte of 0x12 gives 0x00, and the code moves on.
                            if ((rx0[n - 1] & 0x04) > 0)
                            {
                                // Returning here skips the second switch entirely; the finally
                                // still releases the semaphore.
                                data = 0x10;
                                return data;
                            }
                        }
                        // Reached when the reply was empty or bit 0x04 was clear. Control falls
                        // through to the second switch on the same port.
                        break;
                    // Port 2 uses the same drain-then-resend sequence on readerNum2/writerNum2,
                    // and its reply is tested from rx1.
                    case 2:
                        readerNum2.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum2.WriteBytes(msg);
                        await writerNum2.StoreAsync();
                        n = await readerNum2.LoadAsync((uint)Tlen);
                        readerNum2.ReadBytes(new byte[n]);
                        readerNum2.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum2.WriteBytes(msg);
                        await writerNum2.StoreAsync();
                        n = await readerNum2.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx1 = new byte[n];
                            readerNum2.ReadBytes(rx1);
                            if ((rx1[n - 1] & 0x04) > 0)
                            {
                                data = 0x10;
                                return data;
                            }
                        }
                        break;
                    // Port 3: if readerNum3 or writerNum3 is null here, the first member access
                    // throws. The catch turns that into 0xFF, and the second switch never runs.
                    case 3:
                        readerNum3.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum3.WriteBytes(msg);
                        await writerNum3.StoreAsync();
                        n = await readerNum3.LoadAsync((uint)Tlen);
                        readerNum3.ReadBytes(new byte[n]);
                        readerNum3.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum3.WriteBytes(msg);
                        await writerNum3.StoreAsync();
                        n = await readerNum3.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx3 = new byte[n];
                            readerNum3.ReadBytes(rx3);
                            if ((rx3[n - 1] & 0x04) > 0)
                            {
                                data = 0x10;
                                return data;
                            }
                        }
                        break;
                    // Port 4: as in every case, the first load's bytes are read only to be
                    // discarded. Without that ReadBytes, they would stay in the reader ahead of
                    // the second reply, and rx4 would be filled starting with those older bytes.
                    case 4:
                        readerNum4.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum4.WriteBytes(msg);
                        await writerNum4.StoreAsync();
                        n = await readerNum4.LoadAsync((uint)Tlen);
                        readerNum4.ReadBytes(new byte[n]);
                        readerNum4.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum4.WriteBytes(msg);
                        await writerNum4.StoreAsync();
                        n = await readerNum4.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx4 = new byte[n];
                            readerNum4.ReadBytes(rx4);
                            if ((rx4[n - 1] & 0x04) > 0)
                            {
                                data = 0x10;
                                return data;
                            }
                        }
                        break;
                    // Port 5: an exception thrown by StoreAsync or LoadAsync on this link ends the
                    // whole check with 0xFF instead of falling through.
                    case 5:
                        readerNum5.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum5.WriteBytes(msg);
                        await writerNum5.StoreAsync();
                        n = await readerNum5.LoadAsync((uint)Tlen);
                        readerNum5.ReadBytes(new byte[n]);
                        readerNum5.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum5.WriteBytes(msg);
                        await writerNum5.StoreAsync();
                        n = await readerNum5.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx5 = new byte[n];
                            readerNum5.ReadBytes(rx5);
                            if ((rx5[n - 1] & 0x04) > 0)
                            {
                                data = 0x10;
                                return data;
                            }
                        }
                        break;
                    // Port 6 uses the same two writes, one drain and one test on
                    // readerNum6/writerNum6.
                    case 6:
                        readerNum6.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum6.WriteBytes(msg);
                        await writerNum6.StoreAsync();
                        n = await readerNum6.LoadAsync((uint)Tlen);
                        readerNum6.ReadBytes(new byte[n]);
                        readerNum6.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum6.WriteBytes(msg);
                        await writerNum6.StoreAsync();
                        n = await readerNum6.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx6 = new byte[n];
                            readerNum6.ReadBytes(rx6);
                            if ((rx6[n - 1] & 0x04) > 0)
                            {
                                data = 0x10;
                                return data;
                            }
                        }
                        break;
                    // Port 7: a last byte of 0x04 returns 0x10. A last byte of 0xFB gives 0xFB &
                    // 0x04 = 0x00, so this pass gives no result.
                    case 7:
                        readerNum7.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum7.WriteBytes(msg);
                        await writerNum7.StoreAsync();
                        n = await readerNum7.LoadAsync((uint)Tlen);
                        readerNum7.ReadBytes(new byte[n]);
                        readerNum7.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum7.WriteBytes(msg);
                        await writerNum7.StoreAsync();
                        n = await readerNum7.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx7 = new byte[n];
                            readerNum7.ReadBytes(rx7);
                            if ((rx7[n - 1] & 0x04) > 0)
                            {
                                data = 0x10;
                                return data;
                            }
                        }
                        break;
                    // Port 8 runs the same sequence; only bit 0x04 of the final byte matters, and
                    // earlier bytes of the reply are ignored.
                    case 8:
                        readerNum8.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum8.WriteBytes(msg);
                        await writerNum8.StoreAsync();
                        n = await readerNum8.LoadAsync((uint)Tlen);
                        readerNum8.ReadBytes(new byte[n]);
                        readerNum8.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum8.WriteBytes(msg);
                        await writerNum8.StoreAsync();
                        n = await readerNum8.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx8 = new byte[n];
                            readerNum8.ReadBytes(rx8);
                            if ((rx8[n - 1] & 0x04) > 0)
                            {
                                data = 0x10;
                                return data;
                            }
                        }
                        break;
                    // Port 9 runs the same sequence on readerNum9/writerNum9.
                    case 9:
                        readerNum9.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum9.WriteBytes(msg);
                        await writerNum9.StoreAsync();
                        n = await readerNum9.LoadAsync((uint)Tlen);
                        readerNum9.ReadBytes(new byte[n]);
                        readerNum9.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum9.WriteBytes(msg);
                        await writerNum9.StoreAsync();
                        n = await readerNum9.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx9 = new byte[n];
                            readerNum9.ReadBytes(rx9);
                            if ((rx9[n - 1] & 0x04) > 0)
                            {
                                data = 0x10;
                                return data;
                            }
                        }
                        break;
                    // Port 10 is the highest selport value handled. Any other value, including 0,
                    // goes to the default.
                    case 10:
                        readerNum10.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum10.WriteBytes(msg);
                        await writerNum10.StoreAsync();
                        n = await readerNum10.LoadAsync((uint)Tlen);
                        readerNum10.ReadBytes(new byte[n]);
                        readerNum10.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum10.WriteBytes(msg);
                        await writerNum10.StoreAsync();
                        n = await readerNum10.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx10 = new byte[n];
                            readerNum10.ReadBytes(rx10);
                            if ((rx10[n - 1] & 0x04) > 0)
                            {
                                data = 0x10;
                                return data;
                            }
                        }
                        break;
                    // An unmatched selport sends nothing here, and the second switch's default
                    // sends nothing either. The method then returns 0x00 without touching any
                    // stream.
                    default:
                        break;
                }

                // Second pass, reached only when the first did not return. It uses the same
                // drain-then-resend pattern on the same port, but writes msg10 and tests mask
                // 0x60, which covers bits 0x20 and 0x40.
                switch (selport)
                {
                    case 1:
                        readerNum1.InputStreamOptions = InputStreamOptions.Partial;
                        // Writes msg10 instead of msg; the write, store and load steps otherwise
                        // mirror the first pass.
                        writerNum1.WriteBytes(msg10);
                        await writerNum1.StoreAsync();
                        n = await readerNum1.LoadAsync((uint)Tlen);
                        // Drains the reply to the first msg10 write, as the first pass does with
                        // msg, so the next load holds only the second reply.
                        readerNum1.ReadBytes(new byte[n]);
                        readerNum1.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum1.WriteBytes(msg10);
                        await writerNum1.StoreAsync();
                        n = await readerNum1.LoadAsync((uint)Tlen);
                        // Same empty-load guard as before. With n of 0, the test is skipped, the
                        // switch breaks, and the method ends with 0x00.
                        if (n > 0)
                        {
                            byte[] rx0 = new byte[n];
                            readerNum1.ReadBytes(rx0);
                            StringBuilder sb = null;
                            if (iDebug > 0)
                            {
                                sb = new StringBuilder(rx0.Length * 2);
                                for (int o = 0; o < rx0.Length; o++)
                                    sb.Append(string.Format("{0,2:X2}", rx0[o]));
                            }

                            // True if either bit is set. Example: a last byte of 0x32 gives 0x32 &
                            // 0x60 = 0x20, which is nonzero, so 0x20 is returned. Bytes 0x12 and
                            // 0x92 both give 0x00, so they fall through.
                            if ((rx0[n - 1] & 0x60) > 0)
                            {
                                // The same 0x20 is returned whether bit 0x20, bit 0x40 or both
                                // were set.
                                data = 0x20;
                                return data;
                            }
                        }
                        break;
                    // Port 2, second pass: the same msg10 sequence on readerNum2/writerNum2,
                    // tested with mask 0x60.
                    case 2:
                        readerNum2.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum2.WriteBytes(msg10);
                        await writerNum2.StoreAsync();
                        n = await readerNum2.LoadAsync((uint)Tlen);
                        readerNum2.ReadBytes(new byte[n]);
                        readerNum2.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum2.WriteBytes(msg10);
                        await writerNum2.StoreAsync();
                        n = await readerNum2.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx1 = new byte[n];
                            readerNum2.ReadBytes(rx1);
                            if ((rx1[n - 1] & 0x60) > 0)
                            {
                                data = 0x20;
                                return data;
                            }
                        }
                        break;
                    // Port 3, second pass: same steps. An exception here still yields 0xFF even
                    // though the first pass on this port succeeded.
                    case 3:
                        readerNum3.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum3.WriteBytes(msg10);
                        await writerNum3.StoreAsync();
                        n = await readerNum3.LoadAsync((uint)Tlen);
                        readerNum3.ReadBytes(new byte[n]);
                        readerNum3.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum3.WriteBytes(msg10);
                        await writerNum3.StoreAsync();
                        n = await readerNum3.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx3 = new byte[n];
                            readerNum3.ReadBytes(rx3);
                            if ((rx3[n - 1] & 0x60) > 0)
                            {
                                data = 0x20;
                                return data;
                            }
                        }
                        break;
                    // Port 4, second pass: the drain step again keeps stale bytes out of rx4.
                    case 4:
                        readerNum4.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum4.WriteBytes(msg10);
                        await writerNum4.StoreAsync();
                        n = await readerNum4.LoadAsync((uint)Tlen);
                        readerNum4.ReadBytes(new byte[n]);
                        readerNum4.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum4.WriteBytes(msg10);
                        await writerNum4.StoreAsync();
                        n = await readerNum4.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx4 = new byte[n];
                            readerNum4.ReadBytes(rx4);
                            if ((rx4[n - 1] & 0x60) > 0)
                            {
                                data = 0x20;
                                return data;
                            }
                        }
                        break;
                    // Port 5, second pass: with Partial set, the load can finish with part of the
                    // reply. The byte tested is then the last one received so far.
                    case 5:
                        readerNum5.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum5.WriteBytes(msg10);
                        await writerNum5.StoreAsync();
                        n = await readerNum5.LoadAsync((uint)Tlen);
                        readerNum5.ReadBytes(new byte[n]);
                        readerNum5.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum5.WriteBytes(msg10);
                        await writerNum5.StoreAsync();
                        n = await readerNum5.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx5 = new byte[n];
                            readerNum5.ReadBytes(rx5);
                            if ((rx5[n - 1] & 0x60) > 0)
                            {
                                data = 0x20;
                                return data;
                            }
                        }
                        break;
                    // Port 6, second pass: same steps on readerNum6/writerNum6.
                    case 6:
                        readerNum6.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum6.WriteBytes(msg10);
                        await writerNum6.StoreAsync();
                        n = await readerNum6.LoadAsync((uint)Tlen);
                        readerNum6.ReadBytes(new byte[n]);
                        readerNum6.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum6.WriteBytes(msg10);
                        await writerNum6.StoreAsync();
                        n = await readerNum6.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx6 = new byte[n];
                            readerNum6.ReadBytes(rx6);
                            if ((rx6[n - 1] & 0x60) > 0)
                            {
                                data = 0x20;
                                return data;
                            }
                        }
                        break;
                    // Port 7, second pass: a last byte of 0x40 gives 0x40 & 0x60 = 0x40, which is
                    // nonzero, so 0x20 is returned.
                    case 7:
                        readerNum7.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum7.WriteBytes(msg10);
                        await writerNum7.StoreAsync();
                        n = await readerNum7.LoadAsync((uint)Tlen);
                        readerNum7.ReadBytes(new byte[n]);
                        readerNum7.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum7.WriteBytes(msg10);
                        await writerNum7.StoreAsync();
                        n = await readerNum7.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx7 = new byte[n];
                            readerNum7.ReadBytes(rx7);
                            if ((rx7[n - 1] & 0x60) > 0)
                            {
                                data = 0x20;
                                return data;
                            }
                        }
                        break;
                    // Port 8, second pass: same steps on readerNum8/writerNum8.
                    case 8:
                        readerNum8.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum8.WriteBytes(msg10);
                        await writerNum8.StoreAsync();
                        n = await readerNum8.LoadAsync((uint)Tlen);
                        readerNum8.ReadBytes(new byte[n]);
                        readerNum8.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum8.WriteBytes(msg10);
                        await writerNum8.StoreAsync();
                        n = await readerNum8.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx8 = new byte[n];
                            readerNum8.ReadBytes(rx8);
                            if ((rx8[n - 1] & 0x60) > 0)
                            {
                                data = 0x20;
                                return data;
                            }
                        }
                        break;
                    // Port 9, second pass: same steps on readerNum9/writerNum9.
                    case 9:
                        readerNum9.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum9.WriteBytes(msg10);
                        await writerNum9.StoreAsync();
                        n = await readerNum9.LoadAsync((uint)Tlen);
                        readerNum9.ReadBytes(new byte[n]);
                        readerNum9.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum9.WriteBytes(msg10);
                        await writerNum9.StoreAsync();
                        n = await readerNum9.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx9 = new byte[n];
                            readerNum9.ReadBytes(rx9);
                            if ((rx9[n - 1] & 0x60) > 0)
                            {
                                data = 0x20;
                                return data;
                            }
                        }
                        break;
                    // Port 10, second pass: the last port case; after it only the default remains.
                    case 10:
                        readerNum10.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum10.WriteBytes(msg10);
                        await writerNum10.StoreAsync();
                        n = await readerNum10.LoadAsync((uint)Tlen);
                        readerNum10.ReadBytes(new byte[n]);
                        readerNum10.InputStreamOptions = InputStreamOptions.Partial;
                        writerNum10.WriteBytes(msg10);
                        await writerNum10.StoreAsync();
                        n = await readerNum10.LoadAsync((uint)Tlen);
                        if (n > 0)
                        {
                            byte[] rx10 = new byte[n];
                            readerNum10.ReadBytes(rx10);
                            if ((rx10[n - 1] & 0x60) > 0)
                            {
                                data = 0x20;
                                return data;
                            }
                        }
                        break;
                    // selport values outside 1 to 10 end here, having sent nothing in either pass.
                    default:
                        break;
                }
                // Reached when neither pass returned: selport is out of range, a final reply was
                // empty, or neither mask matched.
                data = 0x00;
            }
            catch (Exception ex)
            {
                // Any exception from any step in either pass becomes 0xFF.
                data = 0xFF;
            }
            finally
            {
                // Runs on every exit, including the early returns of 0x10 and 0x20. The semaphore
                // is therefore released once per completed WaitAsync.
                btSemaphore.Release();
            }
            // Only 0x00 or 0xFF is returned here; 0x10 and 0x20 leave from inside the switches.
            return data;
        }
    }
}
