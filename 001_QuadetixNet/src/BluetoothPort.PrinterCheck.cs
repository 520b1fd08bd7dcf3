/*
 * Sends a fixed three-byte command through the writer of whichever port selport selects, then
 * reads the reply from that port's reader and returns the last byte received. The shared
 * btSemaphore is held for the whole exchange, so callers using the same semaphore cannot
 * interleave their writes and reads on the Bluetooth streams. If the read yields no bytes, the
 * command is sent again until data arrives. Any exception ends the exchange with the value 0xFF
 * instead of being thrown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using C_Code;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Quadetix.Net
{
    /// <summary>
    /// This file specifically pertains to Bluetooth connections
    /// </summary>
    public partial class BluetoothPort
    {
        /// <summary>
        /// Returns the final byte of the first non-empty reply, or 0xFF if any step throws; the
        /// caller cannot tell a genuine 0xFF reply byte from a failure.
        /// </summary>
        public async Task<byte> PrinterCheck()
        {
            byte[] CommandBuffer;
            // Upper bound on bytes requested per LoadAsync call; with Partial mode fewer may
            // arrive, and anything past 512 is left in the stream.
            uint dataLength = 512;  // 0x200
            UInt32 iBytes;

            // Acquired before the try so that the finally below releases only a semaphore this
            // call actually took.
            await btSemaphore.WaitAsync();
            try
            {
                // The same three bytes go out on every retry and every port.
                CommandBuffer = new byte[3];
                CommandBuffer[0] = 0x10;

                CommandBuffer[1] = 0x04;// Command 0x04
                CommandBuffer[2] = 0x05;
                // Each case either returns or uses continue, so the loop runs again only when a
                // read produced nothing (or selport matches no case).
                while (true)
                {
                    switch (selport)
                    {
                        case PORT_NUM.PORT_1:
                            // Partial lets LoadAsync complete as soon as some data is available
                            // rather than waiting for all 512 bytes.
                            readerNum1.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum1.WriteBytes(CommandBuffer);
                            // StoreAsync pushes the bytes buffered by WriteBytes out to the
                            // stream; without it the command would sit in the writer and no reply
                            // would come.
                            await writerNum1.StoreAsync();
                            // iBytes is the number of bytes now loaded into the reader's buffer
                            // and available to ReadBytes.
                            iBytes = await readerNum1.LoadAsync(dataLength);
                            // iBytes is unsigned, so this test is true only when it is zero; the
                            // loop then writes the command again.
                            if (0 >= iBytes)
                                continue;
                            // Sized to exactly the loaded count so ReadBytes drains everything
                            // that arrived and nothing stale remains for the next call.
                            byte[] tempBuffer1 = new byte[iBytes];
                            // Both branches read the buffer the same way and differ only in when
                            // the debug text is built.
                            if (1 == iBytes)
                            {
                                readerNum1.ReadBytes(tempBuffer1);
                                if (iDebug > 0)
                                {
                                    // When iDebug is positive, each byte is formatted as two
                                    // uppercase hex digits, e.g. 0x0A becomes "0A", giving a
                                    // string twice the byte count long.
                                    StringBuilder CmdLog = new StringBuilder(tempBuffer1.Length * 2);
                                    for (int i = 0; i < tempBuffer1.Length; i++)
                                        CmdLog.Append(Convert.ToString(string.Format("{0,2:X2}", tempBuffer1[i])));
                                }
                            }
                            else
                            {
                                readerNum1.ReadBytes(tempBuffer1);
                                if (iDebug > 0)
                                {
                                    StringBuilder CmdLog = new StringBuilder(tempBuffer1.Length * 2);
                                    for (int i = 0; i < tempBuffer1.Length; i++)
                                        CmdLog.Append(Convert.ToString(string.Format("{0,2:X2}", tempBuffer1[i])));
                                }
                            }

                            // Takes the last byte of the reply; for example, if three bytes
                            // arrive, iBytes is 3 and tempBuffer1[2] is returned.
                            return tempBuffer1[(iBytes - 1)];

                        // Same sequence as PORT_1, using the second reader and writer pair.
                        case PORT_NUM.PORT_2:
                            readerNum2.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum2.WriteBytes(CommandBuffer);
                            await writerNum2.StoreAsync();
                            iBytes = await readerNum2.LoadAsync(dataLength);
                            if (0 >= iBytes)
                                continue;

                            byte[] tempBuffer2 = new byte[iBytes];
                            if (1 == iBytes)
                            {
                                readerNum2.ReadBytes(tempBuffer2);
                                if (iDebug > 0)
                                {
                                    StringBuilder CmdLog = new StringBuilder(tempBuffer2.Length * 2);
                                    for (int i = 0; i < tempBuffer2.Length; i++)
                                        CmdLog.Append(Convert.ToString(string.Format("{0,2:X2}", tempBuffer2[i])));
                                }
                            }
                            else
                            {
                                readerNum2.ReadBytes(tempBuffer2);
                                if (iDebug > 0)
                                {
                                    StringBuilder CmdLog = new StringBuilder(tempBuffer2.Length * 2);
                                    for (int i = 0; i < tempBuffer2.Length; i++)
                                        CmdLog.Append(Convert.ToString(string.Format("{0,2:X2}", tempBuffer2[i])));
                                }
                            }

                            // Only the final byte is used; any earlier bytes in the reply are
                            // discarded.
                            return tempBuffer2[(iBytes - 1)];

                        // Ports 3 to 10 follow the same write, load, read and return-last-byte
                        // steps but build no debug hex text.
                        case PORT_NUM.PORT_3:
                            readerNum3.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum3.WriteBytes(CommandBuffer);
                            await writerNum3.StoreAsync();
                            iBytes = await readerNum3.LoadAsync(dataLength);
                            // As above, a zero-byte load sends the command again on the same port.
                            if (0 >= iBytes)
                                continue;
                            byte[] tempBuffer3 = new byte[iBytes];
                            readerNum3.ReadBytes(tempBuffer3);
                            // Index iBytes - 1 is always valid here because a zero count was
                            // turned away above.
                            return tempBuffer3[(iBytes - 1)];

                        case PORT_NUM.PORT_4:
                            readerNum4.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum4.WriteBytes(CommandBuffer);
                            await writerNum4.StoreAsync();
                            iBytes = await readerNum4.LoadAsync(dataLength);
                            if (0 >= iBytes)
                                continue;
                            byte[] tempBuffer4 = new byte[iBytes];
                            readerNum4.ReadBytes(tempBuffer4);
                            return tempBuffer4[(iBytes - 1)];

                        case PORT_NUM.PORT_5:
                            readerNum5.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum5.WriteBytes(CommandBuffer);
                            await writerNum5.StoreAsync();
                            iBytes = await readerNum5.LoadAsync(dataLength);
                            if (0 >= iBytes)
                                continue;
                            byte[] tempBuffer5 = new byte[iBytes];
                            readerNum5.ReadBytes(tempBuffer5);
                            return tempBuffer5[(iBytes - 1)];

                        case PORT_NUM.PORT_6:
                            readerNum6.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum6.WriteBytes(CommandBuffer);
                            await writerNum6.StoreAsync();
                            iBytes = await readerNum6.LoadAsync(dataLength);
                            if (0 >= iBytes)
                                continue;
                            byte[] tempBuffer6 = new byte[iBytes];
                            readerNum6.ReadBytes(tempBuffer6);
                            return tempBuffer6[(iBytes - 1)];

                        case PORT_NUM.PORT_7:
                            readerNum7.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum7.WriteBytes(CommandBuffer);
                            await writerNum7.StoreAsync();
                            iBytes = await readerNum7.LoadAsync(dataLength);
                            if (0 >= iBytes)
                                continue;
                            byte[] tempBuffer7 = new byte[iBytes];
                            readerNum7.ReadBytes(tempBuffer7);
                            return tempBuffer7[(iBytes - 1)];

                        case PORT_NUM.PORT_8:
                            readerNum8.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum8.WriteBytes(CommandBuffer);
                            await writerNum8.StoreAsync();
                            iBytes = await readerNum8.LoadAsync(dataLength);
                            if (0 >= iBytes)
                                continue;
                            byte[] tempBuffer8 = new byte[iBytes];
                            readerNum8.ReadBytes(tempBuffer8);
                            return tempBuffer8[(iBytes - 1)];

                        case PORT_NUM.PORT_9:
                            readerNum9.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum9.WriteBytes(CommandBuffer);
                            await writerNum9.StoreAsync();
                            iBytes = await readerNum9.LoadAsync(dataLength);
                            if (0 >= iBytes)
                                continue;
                            byte[] tempBuffer9 = new byte[iBytes];
                            readerNum9.ReadBytes(tempBuffer9);
                            return tempBuffer9[(iBytes - 1)];

                        case PORT_NUM.PORT_10:
                            readerNum10.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum10.WriteBytes(CommandBuffer);
                            await writerNum10.StoreAsync();
                            iBytes = await readerNum10.LoadAsync(dataLength);
                            if (0 >= iBytes)
                                continue;
                            byte[] tempBuffer10 = new byte[iBytes];
                            readerNum10.ReadBytes(tempBuffer10);
                            return tempBuffer10[(iBytes - 1)];

                        // A selport value outside PORT_1 to PORT_10 returns to the top of the loop
                        // without writing or reading anything.
                        default:
                            continue;
                    }
                }
            }
            catch (Exception)
            {
                // Covers failures from the semaphore-protected steps, such as StoreAsync,
                // LoadAsync or ReadBytes throwing, and maps them all to the single value 0xFF.
                return 0xFF;
            }
            finally
            {
                // Runs on every exit from the try, including each return and the catch path, so
                // the semaphore is released exactly once per successful WaitAsync.
                btSemaphore.Release();
            }
        }
    }
}
