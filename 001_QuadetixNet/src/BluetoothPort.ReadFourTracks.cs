/*
 * Reads one framed response from whichever of ten Bluetooth stream reader/writer pairs the field
 * selport picks, and copies its first four delimited text fields into the Track1 to Track4
 * buffers. read loads up to 512 bytes. Only when the chunk starts with 0x02 0x1C does it pass the
 * reader to PortReceive.LoadToRecordEnd, then decode and split what comes back. After that it
 * writes a fixed three-byte command to the writer with the same number. The result is a status
 * code, not a length: 0 on normal completion and -2 if any step throws.
 */
using System;
using System.Text;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Devices.Bluetooth;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using Windows.Networking;

namespace Quadetix.Net
{
    public partial class BluetoothPort
    {
        /// <summary>
        /// Returns 0 when the body finishes and -2 when any exception escapes it, including
        /// out-of-range indexing and stream failures; a selport outside 1 to 10 matches no branch,
        /// so nothing is read or written and the result is still 0.
        /// </summary>
        private async Task<long> read()
        {
            try
            {
                // Upper bound passed to LoadAsync and also forwarded to LoadToRecordEnd.
                uint readLength = 512;

                bool reading = true;
                // The body sets reading to false at its end, so the loop runs exactly once per
                // call.
                while (reading)
                {
                    uint read_len = 0;
                    if (selport == 1)
                    {
                        // Partial lets LoadAsync complete as soon as some bytes are available
                        // instead of waiting for all 512, so read_len may be smaller than
                        // readLength.
                        readerNum1.InputStreamOptions = InputStreamOptions.Partial;

                        read_len = await readerNum1.LoadAsync(readLength);

                    }
                    else if (selport == 2)
                    {
                        readerNum2.InputStreamOptions = InputStreamOptions.Partial;

                        read_len = await readerNum2.LoadAsync(readLength);
                    }
                    else if (selport == 3)
                    {
                        readerNum3.InputStreamOptions = InputStreamOptions.Partial;

                        read_len = await readerNum3.LoadAsync(readLength);
                    }
                    else if (selport == 4)
                    {
                        readerNum4.InputStreamOptions = InputStreamOptions.Partial;

                        read_len = await readerNum4.LoadAsync(readLength);
                    }
                    else if (selport == 5)
                    {
                        readerNum5.InputStreamOptions = InputStreamOptions.Partial;

                        read_len = await readerNum5.LoadAsync(readLength);
                    }
                    else if (selport == 6)
                    {
                        readerNum6.InputStreamOptions = InputStreamOptions.Partial;

                        read_len = await readerNum6.LoadAsync(readLength);
                    }
                    else if (selport == 7)
                    {
                        readerNum7.InputStreamOptions = InputStreamOptions.Partial;

                        read_len = await readerNum7.LoadAsync(readLength);
                    }
                    else if (selport == 8)
                    {
                        readerNum8.InputStreamOptions = InputStreamOptions.Partial;

                        read_len = await readerNum8.LoadAsync(readLength);
                    }
                    else if (selport == 9)
                    {
                        readerNum9.InputStreamOptions = InputStreamOptions.Partial;

                        read_len = await readerNum9.LoadAsync(readLength);
                    }
                    else if (selport == 10)
                    {
                        readerNum10.InputStreamOptions = InputStreamOptions.Partial;

                        read_len = await readerNum10.LoadAsync(readLength);
                    }

                    // With nothing loaded the parse is skipped, but the command below is still
                    // sent.
                    if (read_len > 0)
                    {
                        // Sized to exactly the loaded count, so ReadBytes fills it completely.
                        Byte[] readBuf = new Byte[read_len];
                        if (selport == 1)
                        {
                            readerNum1.ReadBytes(readBuf);
                        }
                        else if (selport == 2)
                        {
                            readerNum2.ReadBytes(readBuf);
                        }
                        else if (selport == 3)
                        {
                            readerNum3.ReadBytes(readBuf);
                        }
                        else if (selport == 4)
                        {
                            readerNum4.ReadBytes(readBuf);
                        }
                        else if (selport == 5)
                        {
                            readerNum5.ReadBytes(readBuf);
                        }
                        else if (selport == 6)
                        {
                            readerNum6.ReadBytes(readBuf);
                        }
                        else if (selport == 7)
                        {
                            readerNum7.ReadBytes(readBuf);
                        }
                        else if (selport == 8)
                        {
                            readerNum8.ReadBytes(readBuf);
                        }
                        else if (selport == 9)
                        {
                            readerNum9.ReadBytes(readBuf);
                        }
                        else if (selport == 10)
                        {

                            readerNum10.ReadBytes(readBuf);
                        }

                        // A one-byte read makes readBuf[1] throw, which the catch turns into -2.
                        if (readBuf[0] == 0x02 && readBuf[1] == 0x1C)
                        {
                            // The returned array replaces readBuf, so the parse below works on it
                            // rather than on the first chunk; the same 512 limit is passed along.
                            readBuf = await PortReceive.LoadToRecordEnd(SelectedReader(), readBuf, readLength);

                            string records = Encoding.UTF8.GetString(readBuf, 2, readBuf.Length - 2);
                            string[] delimiters = { "\u001C", "\u0003" };
                            // Splitting that string on both separators gives "A", "B", "C", "D"
                            // and a trailing empty string; None keeps empty fields, so an empty
                            // field between two 0x1C bytes still holds its position.
                            string[] values = records.Split(delimiters, StringSplitOptions.None);

                            // Fewer than four fields throws IndexOutOfRangeException. Each track
                            // buffer is cleared and then written from offset 0, so bytes past
                            // the new data are zero. Encoded data longer than the
                            // buffer throws.
                            Array.Clear(Track1, 0, Track1.Length);
                            Array.Clear(Track2, 0, Track2.Length);
                            Array.Clear(Track3, 0, Track3.Length);
                            Array.Clear(Track4, 0, Track4.Length);
                            // The char count values[i].Length is passed, so each whole field
                            // string is encoded to UTF-8 starting at offset 0 of its buffer.
                            Encoding.UTF8.GetBytes(values[0], 0, values[0].Length, Track1, 0);
                            Encoding.UTF8.GetBytes(values[1], 0, values[1].Length, Track2, 0);
                            Encoding.UTF8.GetBytes(values[2], 0, values[2].Length, Track3, 0);
                            Encoding.UTF8.GetBytes(values[3], 0, values[3].Length, Track4, 0);
                        }
                    }


                    // Built on every call, whether or not a frame was received or parsed.
                    byte[] cardSendBuffer = new byte[3];
                    cardSendBuffer[0] = 0x10;
                    cardSendBuffer[1] = 0x04;
                    cardSendBuffer[2] = 0x07;

                    // Goes out through the writer with the same number as the reader used above;
                    // StoreAsync is awaited so the bytes are committed to the stream before the
                    // method returns.
                    if (selport == 1)
                    {
                        writerNum1.WriteBytes(cardSendBuffer);
                        await writerNum1.StoreAsync();
                    }
                    else if (selport == 2)
                    {
                        writerNum2.WriteBytes(cardSendBuffer);
                        await writerNum2.StoreAsync();
                    }
                    else if (selport == 3)
                    {
                        writerNum3.WriteBytes(cardSendBuffer);
                        await writerNum3.StoreAsync();
                    }
                    else if (selport == 4)
                    {
                        writerNum4.WriteBytes(cardSendBuffer);
                        await writerNum4.StoreAsync();
                    }
                    else if (selport == 5)
                    {
                        writerNum5.WriteBytes(cardSendBuffer);
                        await writerNum5.StoreAsync();
                    }
                    else if (selport == 6)
                    {
                        writerNum6.WriteBytes(cardSendBuffer);
                        await writerNum6.StoreAsync();
                    }
                    else if (selport == 7)
                    {
                        writerNum7.WriteBytes(cardSendBuffer);
                        await writerNum7.StoreAsync();
                    }
                    else if (selport == 8)
                    {
                        writerNum8.WriteBytes(cardSendBuffer);
                        await writerNum8.StoreAsync();
                    }
                    else if (selport == 9)
                    {
                        writerNum9.WriteBytes(cardSendBuffer);
                        await writerNum9.StoreAsync();
                    }
                    else if (selport == 10)
                    {
                        writerNum10.WriteBytes(cardSendBuffer);
                        await writerNum10.StoreAsync();
                    }

                    // Ends the single pass.
                    reading = false;
                }
            }
            catch(Exception)
            {
                // The exception itself is discarded; callers only see -2.
                return -2;
            }
            // Also reached when no data arrived or the header did not match.
            return 0;
        }
    }
}
