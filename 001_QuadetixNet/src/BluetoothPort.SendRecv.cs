/*
 * Sends one fixed status command on one of ten reader/writer pairs, picked by port number, and
 * turns the reply into a status code. Each call first waits on btSemaphore and releases it in the
 * finally block, so calls that share the semaphore do not interleave their writes and reads. The
 * chosen writer buffers the command and StoreAsync pushes it out. The matching reader then loads
 * up to 512 bytes in partial mode, and a few bytes counted back from the end of that reply are
 * tested against fixed values and bit masks. The readerNumN and writerNumN fields must be set up
 * before a call uses their port, and an exception raised after the wait becomes -2.
 */
using System;
using System.Threading.Tasks;
using Windows.Networking.Proximity;
using System.Diagnostics;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Devices.Enumeration;
using System.Text;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

namespace Quadetix.Net
{
    public partial class BluetoothPort
    {
        /// <summary>
        /// Each call does one write and one read on a single port. Only selport changes which
        /// fields are used, and the same default_command is sent whatever the other arguments hold.
        /// Once the semaphore is held, nothing thrown in the body leaves the method, because the
        /// catch turns every exception into -2.
        /// </summary>
        public async Task<long> SendRecv(int selport, byte[] wbuf, string wlog, byte[] logbuffer)
        {
            // The wait stays outside the try on purpose. If it sat inside and the wait itself
            // threw, the finally block would release a slot this call never took. As written,
            // Release runs only after the wait has succeeded.
            await btSemaphore.WaitAsync();
            try
            {
                // Result codes returned below: 0 means ready, 32 means paper out, 16 means head
                // temperature, -1 means no such port, and -2 means the exchange threw or the link
                // returned no bytes.
                long ret = -1;
                // The array is built again on each call and the same bytes go to every port. The
                // parsing rules below are therefore applied alike to whatever each port sends back
                // for this command.
                byte[] default_command = { 0x1D, 0x28, 0x48, 0x06, 0x00, 0x30, 0x30, 0x46, 0x46, 0x46, 0x46 };
                // This caps a single LoadAsync. If a reply is longer than 512 bytes, the rest
                // stays in the underlying stream and is loaded first by the next call on that
                // port. Only the tail of each load is inspected.
                const uint READ_BUFF_SIZE = 512;
                // This is declared outside the switch so the checks after the switch can read it.
                // Cases 1 to 10 each assign it before the switch ends, and default returns before
                // reaching those checks, so it is always assigned there. It is unsigned, so each
                // subtraction such as BytesRead - 5 happens only after a length guard that keeps
                // the result at zero or above.
                UInt32 BytesRead;

                // Every pass ends in a return or an exception. A reply that matches no error rule
                // is reported as ready (0).
                while (true)
                {
                    // The switch reads the port number passed in as a parameter. A value outside
                    // 1 to 10 matches no case and returns -1.
                    switch (selport)
                    {
                        // Port 1 uses readerNum1 and writerNum1. Cases 1 and 2 are the only ones
                        // that print Debug.WriteLine messages when iDebug is above 0.
                        case 1:
                            // Debug.WriteLine calls are compiled only in builds that define DEBUG.
                            // In other builds these lines do nothing, even with iDebug above 0.
                            if (iDebug > 0)
                                Debug.WriteLine("iDebug :" + iDebug);
                            // Partial mode lets LoadAsync complete as soon as some bytes arrive,
                            // instead of waiting for all 512. The replies tested here are much
                            // shorter, so without it the load would keep waiting. The option is
                            // set again on every call, just before the load that needs it.
                            readerNum1.InputStreamOptions = InputStreamOptions.Partial;
                            // WriteBytes only copies the command into the writer's buffer; nothing
                            // has been sent yet.
                            writerNum1.WriteBytes(default_command);
                            // StoreAsync commits the buffered bytes to the output stream. If it
                            // were skipped, the device would never get the command and the load
                            // below would wait for a reply that was never requested.
                            await writerNum1.StoreAsync();
                            // BytesRead is the number of bytes now buffered, from 0 to 512. A
                            // result of 0 skips parsing and ends the exchange with -2.
                            BytesRead = await readerNum1.LoadAsync(READ_BUFF_SIZE);
                            if (BytesRead > 0)
                            {
                                // The array is sized to exactly BytesRead, so ReadBytes takes
                                // every byte that was loaded. Nothing is left in the reader to be
                                // mixed into the next call's reply.
                                byte[] rdata = new byte[BytesRead];
                                readerNum1.ReadBytes(rdata);
                                StringBuilder sb1;
                                if (iDebug > 0)
                                {
                                    // Each byte takes two characters in this hex string, so the
                                    // capacity is twice the reply length. For example, 5 bytes
                                    // need 10 characters.
                                    sb1 = new StringBuilder(rdata.Length * 2);
                                    for (int i = 0; i < rdata.Length; i++)
                                    {
                                        // The format is width 2 with two uppercase hex digits. For
                                        // example, 0x0C becomes "0C" and 0xAB becomes "AB", so the
                                        // bytes {0x0C, 0xAB} build "0CAB".
                                        sb1.Append(String.Format("{0,2:X2}", rdata[i]));
                                    }
                                }
                                // Every offset is counted from the end, so any extra bytes at the
                                // front of the load are ignored. With an 8-byte reply, the tests
                                // read positions 6 (n-2), 5 (n-3), 3 (n-5) and 4 (n-4). The guard
                                // of 7 keeps n-5 at 2 or more, so no index goes below zero.
                                if (BytesRead >= 7)
                                {
                                    // Only when both the second-to-last and third-to-last bytes
                                    // equal 0x46 are the nested rules used. Any other pair falls
                                    // to the mask tests further down.
                                    if (rdata[BytesRead - 2] == 0x46 && rdata[BytesRead - 3] == 0x46)
                                    {
                                        // With the pair already matched, a fifth-from-last byte of
                                        // 0x46 as well gives ready (0) at once, without any mask
                                        // test.
                                        if (rdata[BytesRead - 5] == 0x46)
                                        {
                                            if (iDebug > 0)
                                                Debug.WriteLine("Printer status normal!");
                                            ret = 0;
                                            return ret;
                                        }
                                        else if ((rdata[BytesRead - 2] & 0x0C) > 0)
                                        {
                                            if (iDebug > 0)
                                                Debug.WriteLine("Paper out error!");
                                            ret = 32;
                                            return ret;
                                        }
                                        else if ((rdata[BytesRead - 4] & 0x20) > 0)
                                        {
                                            if (iDebug > 0)
                                                Debug.WriteLine("Head temp error!");
                                            ret = 16;
                                            return ret;
                                        }
                                        else
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                    }
                                    else if ((rdata[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        if (iDebug > 0)
                                            Debug.WriteLine("Paper out error!");
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata[BytesRead - 4] & 0x20) > 0)
                                    {
                                        if (iDebug > 0)
                                            Debug.WriteLine("Head temp error!");
                                        ret = 16;
                                        return ret;
                                    }
                                }
                                else if (BytesRead >= 4)
                                {
                                    if ((rdata[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        if (iDebug > 0)
                                            Debug.WriteLine("Paper out error!");
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata[BytesRead - 4] & 0x20) > 0)
                                    {
                                        if (iDebug > 0)
                                            Debug.WriteLine("Head temp error!");
                                        ret = 16;
                                        return ret;
                                    }
                                }

                            }
                            // Reaching here means no error was found, so the printer is reported
                            // as ready below.
                            break;
                        // Port 2 uses readerNum2 and writerNum2. It follows the same steps and
                        // rules as port 1, including the iDebug messages.
                        case 2:
                            readerNum2.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum2.WriteBytes(default_command);
                            // The command must be committed before the load, or the reader would
                            // wait for a reply that was never requested.
                            await writerNum2.StoreAsync();
                            BytesRead = await readerNum2.LoadAsync(READ_BUFF_SIZE);

                            if (BytesRead > 0)
                            {
                                // Sizing the array to BytesRead drains every byte loaded for port
                                // 2, so none of them is read again on the next call.
                                byte[] rdata2 = new byte[BytesRead];
                                readerNum2.ReadBytes(rdata2);
                                StringBuilder sb2;
                                if (iDebug > 0)
                                {
                                    sb2 = new StringBuilder(rdata2.Length * 2);
                                    for (int i = 0; i < rdata2.Length; i++)
                                    {
                                        sb2.Append(String.Format("{0,2:X2}", rdata2[i]));
                                    }
                                }
                                // Example: a 10-byte reply whose bytes 8 and 7 are both 0x46 and
                                // whose byte 5 is 0x46 returns 0 from the nested rule, whatever
                                // the earlier bytes hold.
                                if (BytesRead >= 7)
                                {
                                    if (rdata2[BytesRead - 2] == 0x46 && rdata2[BytesRead - 3] == 0x46)
                                    {
                                        if (rdata2[BytesRead - 5] == 0x46)
                                        {
                                            if (iDebug > 0)
                                                Debug.WriteLine("Printer status normal!");
                                            ret = 0;
                                            return ret;
                                        }
                                        else if ((rdata2[BytesRead - 2] & 0x0C) > 0)
                                        {
                                            if (iDebug > 0)
                                                Debug.WriteLine("Paper out error!");
                                            ret = 32;
                                            return ret;
                                        }
                                        else if ((rdata2[BytesRead - 4] & 0x20) > 0)
                                        {
                                            if (iDebug > 0)
                                                Debug.WriteLine("Head temp error!");
                                            ret = 16;
                                            return ret;
                                        }
                                        else
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                    }
                                    else if ((rdata2[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        if (iDebug > 0)
                                            Debug.WriteLine("Paper out error!");
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata2[BytesRead - 4] & 0x20) > 0)
                                    {
                                        if (iDebug > 0)
                                            Debug.WriteLine("Head temp error!");
                                        ret = 16;
                                        return ret;
                                    }
                                }
                                else if (BytesRead >= 4)
                                {
                                    if ((rdata2[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        if (iDebug > 0)
                                            Debug.WriteLine("Paper out error!");
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata2[BytesRead - 4] & 0x20) > 0)
                                    {
                                        if (iDebug > 0)
                                            Debug.WriteLine("Head temp error!");
                                        ret = 16;
                                        return ret;
                                    }
                                }

                            }
                            // No error was found, so the printer is reported as ready below.
                            break;
                        // Port 3 uses readerNum3 and writerNum3. From here through case 10, no
                        // debug output is produced whatever iDebug holds. The parsing rules are
                        // the same as for ports 1 and 2.
                        case 3:
                            readerNum3.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum3.WriteBytes(default_command);
                            await writerNum3.StoreAsync();
                            // Partial mode was set just above, so this load completes with
                            // whatever has arrived, from 0 to 512 bytes.
                            BytesRead = await readerNum3.LoadAsync(READ_BUFF_SIZE);
                            if (BytesRead > 0)
                            {
                                byte[] rdata3 = new byte[BytesRead];
                                readerNum3.ReadBytes(rdata3);
                                // Example with n = 7: the pair test reads positions 5 and 4, the
                                // ready test reads position 2, and the masks read positions 5 and
                                // 3.
                                if (BytesRead >= 7)
                                {
                                    if (rdata3[BytesRead - 2] == 0x46 && rdata3[BytesRead - 3] == 0x46)
                                    {
                                        if (rdata3[BytesRead - 5] == 0x46)
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                        else if ((rdata3[BytesRead - 2] & 0x0C) > 0)
                                        {
                                            ret = 32;
                                            return ret;
                                        }
                                        else if ((rdata3[BytesRead - 4] & 0x20) > 0)
                                        {
                                            ret = 16;
                                            return ret;
                                        }
                                        else
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                    }
                                    else if ((rdata3[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata3[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }
                                else if (BytesRead >= 4)
                                {
                                    if ((rdata3[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata3[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }

                            }
                            // Reaching this break means either no mask matched or the reply had
                            // fewer than 4 bytes. The checks after the switch then decide between
                            // -2 and 0.
                            break;
                        // Port 4 uses readerNum4 and writerNum4, with the same send, load and
                        // parse steps as the ports above.
                        case 4:
                            readerNum4.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum4.WriteBytes(default_command);
                            await writerNum4.StoreAsync();
                            BytesRead = await readerNum4.LoadAsync(READ_BUFF_SIZE);
                            if (BytesRead > 0)
                            {
                                byte[] rdata4 = new byte[BytesRead];
                                readerNum4.ReadBytes(rdata4);
                                if (BytesRead >= 7)
                                {
                                    // Example: a 9-byte reply whose bytes 7 and 6 are 0x46 and
                                    // whose byte 4 is also 0x46 returns 0 here.
                                    if (rdata4[BytesRead - 2] == 0x46 && rdata4[BytesRead - 3] == 0x46)
                                    {
                                        if (rdata4[BytesRead - 5] == 0x46)
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                        else if ((rdata4[BytesRead - 2] & 0x0C) > 0)
                                        {
                                            ret = 32;
                                            return ret;
                                        }
                                        else if ((rdata4[BytesRead - 4] & 0x20) > 0)
                                        {
                                            ret = 16;
                                            return ret;
                                        }
                                        else
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                    }
                                    else if ((rdata4[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata4[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }
                                else if (BytesRead >= 4)
                                {
                                    if ((rdata4[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata4[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }

                            }
                            break;
                        // Port 5 uses readerNum5 and writerNum5, with the same rules as the ports
                        // above.
                        case 5:
                            readerNum5.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum5.WriteBytes(default_command);
                            await writerNum5.StoreAsync();
                            BytesRead = await readerNum5.LoadAsync(READ_BUFF_SIZE);
                            if (BytesRead > 0)
                            {
                                byte[] rdata5 = new byte[BytesRead];
                                readerNum5.ReadBytes(rdata5);
                                if (BytesRead >= 7)
                                {
                                    // Both bytes must be exactly 0x46 to enter the nested rules. A
                                    // reply ending in 0x46 followed by one other byte has 0x46 at
                                    // n-2 but not necessarily at n-3, so it takes the mask tests
                                    // instead.
                                    if (rdata5[BytesRead - 2] == 0x46 && rdata5[BytesRead - 3] == 0x46)
                                    {
                                        if (rdata5[BytesRead - 5] == 0x46)
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                        else if ((rdata5[BytesRead - 2] & 0x0C) > 0)
                                        {
                                            ret = 32;
                                            return ret;
                                        }
                                        else if ((rdata5[BytesRead - 4] & 0x20) > 0)
                                        {
                                            ret = 16;
                                            return ret;
                                        }
                                        else
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                    }
                                    else if ((rdata5[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata5[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }
                                else if (BytesRead >= 4)
                                {
                                    // For a reply of 4 to 6 bytes from port 5, a second-to-last
                                    // byte of 0x00 and a first byte of 0x00 match neither mask, so
                                    // the call ends as ready (0).
                                    if ((rdata5[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata5[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }

                            }
                            break;
                        // Port 6 uses readerNum6 and writerNum6, with the same rules as the ports
                        // above.
                        case 6:
                            readerNum6.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum6.WriteBytes(default_command);
                            await writerNum6.StoreAsync();
                            // A load of 0 here reaches the checks after the switch and returns -2.
                            BytesRead = await readerNum6.LoadAsync(READ_BUFF_SIZE);
                            if (BytesRead > 0)
                            {
                                byte[] rdata6 = new byte[BytesRead];
                                readerNum6.ReadBytes(rdata6);
                                if (BytesRead >= 7)
                                {
                                    if (rdata6[BytesRead - 2] == 0x46 && rdata6[BytesRead - 3] == 0x46)
                                    {
                                        if (rdata6[BytesRead - 5] == 0x46)
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                        else if ((rdata6[BytesRead - 2] & 0x0C) > 0)
                                        {
                                            ret = 32;
                                            return ret;
                                        }
                                        else if ((rdata6[BytesRead - 4] & 0x20) > 0)
                                        {
                                            ret = 16;
                                            return ret;
                                        }
                                        else
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                    }
                                    else if ((rdata6[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata6[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }
                                else if (BytesRead >= 4)
                                {
                                    if ((rdata6[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata6[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }

                            }
                            break;
                        // Port 7 uses readerNum7 and writerNum7, with the same rules as the ports
                        // above.
                        case 7:
                            readerNum7.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum7.WriteBytes(default_command);
                            await writerNum7.StoreAsync();
                            BytesRead = await readerNum7.LoadAsync(READ_BUFF_SIZE);
                            if (BytesRead > 0)
                            {
                                // Taking all loaded bytes keeps the next port-7 call from seeing
                                // this reply's leftovers.
                                byte[] rdata7 = new byte[BytesRead];
                                readerNum7.ReadBytes(rdata7);
                                if (BytesRead >= 7)
                                {
                                    if (rdata7[BytesRead - 2] == 0x46 && rdata7[BytesRead - 3] == 0x46)
                                    {
                                        if (rdata7[BytesRead - 5] == 0x46)
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                        else if ((rdata7[BytesRead - 2] & 0x0C) > 0)
                                        {
                                            ret = 32;
                                            return ret;
                                        }
                                        else if ((rdata7[BytesRead - 4] & 0x20) > 0)
                                        {
                                            ret = 16;
                                            return ret;
                                        }
                                        else
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                    }
                                    else if ((rdata7[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata7[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }
                                else if (BytesRead >= 4)
                                {
                                    if ((rdata7[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata7[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }

                            }
                            break;
                        // Port 8 uses readerNum8 and writerNum8, with the same rules as the ports
                        // above.
                        case 8:
                            readerNum8.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum8.WriteBytes(default_command);
                            await writerNum8.StoreAsync();
                            BytesRead = await readerNum8.LoadAsync(READ_BUFF_SIZE);
                            if (BytesRead > 0)
                            {
                                byte[] rdata8 = new byte[BytesRead];
                                readerNum8.ReadBytes(rdata8);
                                // In an 8-byte reply from port 8, the bytes at positions 6 and 5
                                // choose between the nested rules and the mask tests.
                                if (BytesRead >= 7)
                                {
                                    if (rdata8[BytesRead - 2] == 0x46 && rdata8[BytesRead - 3] == 0x46)
                                    {
                                        if (rdata8[BytesRead - 5] == 0x46)
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                        else if ((rdata8[BytesRead - 2] & 0x0C) > 0)
                                        {
                                            ret = 32;
                                            return ret;
                                        }
                                        else if ((rdata8[BytesRead - 4] & 0x20) > 0)
                                        {
                                            ret = 16;
                                            return ret;
                                        }
                                        else
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                    }
                                    else if ((rdata8[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata8[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }
                                else if (BytesRead >= 4)
                                {
                                    if ((rdata8[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata8[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }

                            }
                            break;
                        // Port 9 uses readerNum9 and writerNum9, with the same rules as the ports
                        // above.
                        case 9:
                            readerNum9.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum9.WriteBytes(default_command);
                            await writerNum9.StoreAsync();
                            BytesRead = await readerNum9.LoadAsync(READ_BUFF_SIZE);
                            if (BytesRead > 0)
                            {
                                byte[] rdata9 = new byte[BytesRead];
                                readerNum9.ReadBytes(rdata9);
                                if (BytesRead >= 7)
                                {
                                    if (rdata9[BytesRead - 2] == 0x46 && rdata9[BytesRead - 3] == 0x46)
                                    {
                                        if (rdata9[BytesRead - 5] == 0x46)
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                        else if ((rdata9[BytesRead - 2] & 0x0C) > 0)
                                        {
                                            ret = 32;
                                            return ret;
                                        }
                                        else if ((rdata9[BytesRead - 4] & 0x20) > 0)
                                        {
                                            ret = 16;
                                            return ret;
                                        }
                                        else
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                    }
                                    else if ((rdata9[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata9[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }
                                else if (BytesRead >= 4)
                                {
                                    if ((rdata9[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata9[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }

                            }
                            break;
                        // Port 10 uses readerNum10 and writerNum10, the highest port number
                        // accepted.
                        case 10:
                            readerNum10.InputStreamOptions = InputStreamOptions.Partial;
                            writerNum10.WriteBytes(default_command);
                            await writerNum10.StoreAsync();
                            BytesRead = await readerNum10.LoadAsync(READ_BUFF_SIZE);
                            if (BytesRead > 0)
                            {
                                byte[] rdata10 = new byte[BytesRead];
                                readerNum10.ReadBytes(rdata10);
                                // Same tail rules as the ports above. For n = 12, the pair test
                                // reads positions 10 and 9, and the ready test reads position 7.
                                if (BytesRead >= 7)
                                {
                                    if (rdata10[BytesRead - 2] == 0x46 && rdata10[BytesRead - 3] == 0x46)
                                    {
                                        if (rdata10[BytesRead - 5] == 0x46)
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                        else if ((rdata10[BytesRead - 2] & 0x0C) > 0)
                                        {
                                            ret = 32;
                                            return ret;
                                        }
                                        else if ((rdata10[BytesRead - 4] & 0x20) > 0)
                                        {
                                            ret = 16;
                                            return ret;
                                        }
                                        else
                                        {
                                            ret = 0;
                                            return ret;
                                        }
                                    }
                                    else if ((rdata10[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata10[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }
                                else if (BytesRead >= 4)
                                {
                                    if ((rdata10[BytesRead - 2] & 0x0C) > 0)
                                    {
                                        ret = 32;
                                        return ret;
                                    }
                                    else if ((rdata10[BytesRead - 4] & 0x20) > 0)
                                    {
                                        ret = 16;
                                        return ret;
                                    }
                                }
                            }
                            // No error was found, so the printer is reported as ready below.
                            break;
                        // No reader or writer is touched for port numbers outside 1 to 10,
                        // including 0 and negative numbers. ret still holds the -1 it was given at
                        // its declaration.
                        default:
                            return ret;
                    }
                    // Every case that reaches here had an empty load or a reply that matched no
                    // error test. This check separates the empty load from the ready result.
                    if (BytesRead == 0)
                        return -2;
                    // The literal 0 is returned here, not ret, because ret still holds -1 on this
                    // path.
                    return 0;
                }
            }
            catch (Exception)
            {
                // Any exception becomes -2, the same code as an empty reply, so the caller cannot
                // tell a failure from a silent link. This includes a failed write, store, load or
                // read, or a null reader or writer field. The exception itself is discarded.
                return -2;
            }
            finally
            {
                // This runs on every exit after the wait, including returns from inside the switch
                // and from the catch. Without it, the slot taken by this call would never be given
                // back, and later calls waiting on btSemaphore could block.
                btSemaphore.Release();
            }
        }
    }
}
