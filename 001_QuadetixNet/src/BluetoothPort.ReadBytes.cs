/*
 * Reads a requested number of bytes, one at a time, from one of ten stream readers and stores them
 * in readbuffer. The reader is chosen by selport, a value from 1 to 10, which is checked again for
 * every load and every read. Each byte is loaded with LoadAsync(1) and then taken with ReadByte.
 * The method returns the last byte read, or 255 when a load comes back short, selport matches no
 * reader, or any exception is thrown.
 */
using System;
using Windows.Networking.Proximity;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using System.Threading.Tasks;

namespace Quadetix.Net
{
    /// <summary>
    /// Provides methods and events for bluetooth control
    /// </summary>
    public partial class BluetoothPort
    {
        /// <summary>
        /// Get read bytes
        /// </summary>
        /// <param name="count">Count of bytes</param>
        public async Task<byte> ReadBytes(int count)
        {
            // i holds the most recent byte; when count is zero or negative the loop never runs and
            // the method returns 0 without reading.
            byte i = 0;
            try
            {
                // Each pass loads and reads exactly one byte, and byte j goes into readbuffer[j];
                // readbuffer must hold at least count entries, or the index error is caught and
                // 255 is returned.
                for (int j = 0; j < count; j++)
                {
                    // Reset for every byte, so a selport outside 1 to 10 matches no case, leaves 0
                    // here and ends the read with 255.
                    uint bytesRead = 0;
                    switch (selport)
                    {
                        case 1:
                            bytesRead = await readerNum1.LoadAsync(1);
                            break;
                        case 2:
                            bytesRead = await readerNum2.LoadAsync(1);
                            break;
                        case 3:
                            bytesRead = await readerNum3.LoadAsync(1);
                            break;
                        case 4:
                            bytesRead = await readerNum4.LoadAsync(1);
                            break;
                        case 5:
                            bytesRead = await readerNum5.LoadAsync(1);
                            break;
                        case 6:
                            bytesRead = await readerNum6.LoadAsync(1);
                            break;
                        case 7:
                            bytesRead = await readerNum7.LoadAsync(1);
                            break;
                        case 8:
                            bytesRead = await readerNum8.LoadAsync(1);
                            break;
                        case 9:
                            bytesRead = await readerNum9.LoadAsync(1);
                            break;
                        case 10:
                            bytesRead = await readerNum10.LoadAsync(1);
                            break;
                        default:
                            break;
                    }
                    // LoadAsync can load fewer bytes than asked for, for example 0 when no more
                    // data arrives; a byte is read only when the load filled it.
                    if (bytesRead == 1)
                    {
                        // This must switch on the same selport as the load above, so that ReadByte
                        // takes the byte just loaded into that reader.
                        switch (selport)
                        {
                            case 1:
                                i = readerNum1.ReadByte();
                                break;
                            case 2:
                                i = readerNum2.ReadByte();
                                break;
                            case 3:
                                i = readerNum3.ReadByte();
                                break;
                            case 4:
                                i = readerNum4.ReadByte();
                                break;
                            case 5:
                                i = readerNum5.ReadByte();
                                break;
                            case 6:
                                i = readerNum6.ReadByte();
                                break;
                            case 7:
                                i = readerNum7.ReadByte();
                                break;
                            case 8:
                                i = readerNum8.ReadByte();
                                break;
                            case 9:
                                i = readerNum9.ReadByte();
                                break;
                            case 10:
                                i = readerNum10.ReadByte();
                                break;
                            default:
                                break;
                        }
                        readbuffer[j] = i;
                    }
                    else
                    {
                        // Stops at the first short load; bytes already stored in readbuffer are
                        // left in place.
                        return 255;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure while loading or reading, including a reader field that is null,
                // gives the same 255 result.
                return 255;
            }
            // For count 3 with incoming bytes 0x10, 0x20 and 0x30, readbuffer gets all three and
            // 0x30 is returned.
            return i;
        }
    }
}
