/*
 * Sends a fixed two-byte status request to a printer over one of ten Bluetooth port slots and
 * reads back whatever the device answers. The selport field picks which readerNumN/writerNumN pair
 * is used. Each exchange writes the request, commits it with StoreAsync, then loads up to 512
 * bytes with partial reads allowed. PrinterCPCLCheck reduces the reply to its last byte, returns
 * 255 on an empty reply or any exception, and serialises callers through a static semaphore.
 * AsyncStatus runs the same exchange without the semaphore and reports only through the isErr
 * field, dumping the reply as hex when iDebug is positive.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Storage.Streams;
using System.Threading.Tasks;

#pragma warning disable IDE1006                         //  Disable Warning IDE1006 - Naming Styles
#pragma warning disable CS8625                          //  Cannot convert null literal to non-nullable reference type.

namespace Quadetix.Net
{
    public partial class BluetoothPort
    {
        /// <summary>
        /// Static, so one permit is shared by every BluetoothPort instance. Only one
        /// PrinterCPCLCheck exchange runs at a time across all ports, which keeps one caller's
        /// request from interleaving with another caller's reply. Initial and maximum count are
        /// both 1.
        /// </summary>
        static readonly SemaphoreSlim btSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Returns the last byte of the device's reply to the status request, or 255 when nothing
        /// was loaded, selport matched no case, or any step threw. Example: a reply of 0x10 0x20
        /// 0x04 returns 0x04. A reply whose last byte is itself 255 gives the same value as a
        /// failure, so the result alone does not separate the two.
        /// </summary>
        internal async Task<byte> PrinterCPCLCheck()
        {
            // Awaited before the try, so the finally only releases a permit this call actually
            // holds; if the wait itself threw, no Release would run.
            await Quadetix.Net.BluetoothPort.btSemaphore.WaitAsync();

            try
            {

            // Alias of the selected port's reader, used only to set its input options before
            // loading; the reads below go through readerNumN directly.
            DataReader? reader = null;
            byte[] getStatus;
            getStatus = new byte[2];

            // The request is exactly these two bytes; AsyncStatus builds the same pair as decimal
            // 27 and 102.
            getStatus[0] = 0x1B;
            getStatus[1] = 0x66;

            uint readLength = 0;
            // Upper bound for one LoadAsync. If the device sends more than this, only the first
            // 512 bytes are loaded and read, and the rest stay in the stream for the next load.
            uint loadLen = 512;         //  For bug 26.11.01.00-a34

                // Sends the request once and returns from inside the loop. The only exits
                // are a return inside the loop or an exception caught below.
                for (; ; )
                {
                    // Every case does the same four steps on its own reader/writer pair: set
                    // partial input, buffer the request, commit it, and load the reply.
                    switch (selport)
                    {
                        case enumPortNum.Port1:
                            reader = readerNum1;
                            // Partial lets LoadAsync complete as soon as some bytes arrive instead
                            // of waiting for all 512, which a short status reply would never fill.
                            reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                            writerNum1.WriteBytes(getStatus);

                            // WriteBytes only buffers in the DataWriter; StoreAsync commits the
                            // bytes to the stream, and without it the request would not be sent
                            // before the load starts waiting.
                            await writerNum1.StoreAsync();

                            // Returns how many bytes were pulled into the reader's buffer, from 0
                            // up to loadLen; those bytes still have to be taken out with
                            // ReadBytes.
                            readLength = await readerNum1.LoadAsync(loadLen);
                            break;

                        case enumPortNum.Port2:
                            reader = readerNum2;
                            reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                            writerNum2.WriteBytes(getStatus);

                            await writerNum2.StoreAsync();

                            readLength = await readerNum2.LoadAsync(loadLen);
                            break;

                        case enumPortNum.Port3:
                            reader = readerNum3;
                            reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                            writerNum3.WriteBytes(getStatus);

                            await writerNum3.StoreAsync();

                            readLength = await readerNum3.LoadAsync(loadLen);
                            break;

                        case enumPortNum.Port4:
                            reader = readerNum4;
                            reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                            writerNum4.WriteBytes(getStatus);

                            await writerNum4.StoreAsync();

                            readLength = await readerNum4.LoadAsync(loadLen);
                            break;

                        case enumPortNum.Port5:
                            reader = readerNum5;
                            reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                            writerNum5.WriteBytes(getStatus);

                            await writerNum5.StoreAsync();

                            readLength = await readerNum5.LoadAsync(loadLen);
                            break;

                        case enumPortNum.Port6:
                            reader = readerNum6;
                            reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                            writerNum6.WriteBytes(getStatus);

                            await writerNum6.StoreAsync();

                            readLength = await readerNum6.LoadAsync(loadLen);
                            break;

                        case enumPortNum.Port7:
                            reader = readerNum7;
                            reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                            writerNum7.WriteBytes(getStatus);

                            await writerNum7.StoreAsync();

                            readLength = await readerNum7.LoadAsync(loadLen);
                            break;

                        case enumPortNum.Port8:
                            reader = readerNum8;
                            reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                            writerNum8.WriteBytes(getStatus);

                            await writerNum8.StoreAsync();

                            readLength = await readerNum8.LoadAsync(loadLen);
                            break;

                        case enumPortNum.Port9:
                            reader = readerNum9;
                            reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                            writerNum9.WriteBytes(getStatus);

                            await writerNum9.StoreAsync();

                            readLength = await readerNum9.LoadAsync(loadLen);
                            break;

                        case enumPortNum.Port10:
                            reader = readerNum10;
                            reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                            writerNum10.WriteBytes(getStatus);

                            await writerNum10.StoreAsync();

                            readLength = await readerNum10.LoadAsync(loadLen);
                            break;
                    }

                    // A zero-length load, or a selport that matched no case, ends the exchange
                    // as a failure.
                    if (readLength == 0)
                        return 255;

                    if (readLength > 0)
                    {
                        // More than one byte loaded: read them all and keep the last. Example:
                        // readLength 3 allocates a 3-byte buffer and returns buf[2].
                        if (readLength > 1)
                        {
                            byte[] buf;
                            // Sized to exactly readLength so ReadBytes drains everything LoadAsync
                            // brought in; a smaller buffer would leave bytes behind, and the next
                            // call would read them first as part of its reply.
                            buf = new byte[readLength];
                            switch (selport)
                            {
                                case enumPortNum.Port1:
                                    readerNum1.ReadBytes(buf);
                                    // Only ports 1 and 2 build a hex string when iDebug is
                                    // positive. Each byte becomes two uppercase hex digits, so
                                    // bytes 0x0A 0xFF give "0AFF".
                                    if (iDebug > 0)		//  2021.11.16 added for DEBUG
                                    {
                                        StringBuilder sb = new StringBuilder(buf.Length * 2);
                                        for (int i = 0; i < buf.Length; i++)
                                            sb.Append(String.Format("{0,2:X2}", buf[i]));
                                    }

                                    // readLength is at least 2 here, so the index is in range; all
                                    // earlier bytes of the reply are discarded.
                                    return buf[readLength - 1];

                                case enumPortNum.Port2:
                                    readerNum2.ReadBytes(buf);
                                    if (iDebug > 0)		//  2021.11.16 edited for DEBUG
                                    {
                                        StringBuilder sb = new StringBuilder(buf.Length * 2);
                                        for (int i = 0; i < buf.Length; i++)
                                            sb.Append(String.Format("{0,2:X2}", buf[i]));
                                    }

                                    return buf[readLength - 1];

                                // Ports 3 to 10 read and return the same way, without the hex
                                // string.
                                case enumPortNum.Port3:
                                    readerNum3.ReadBytes(buf);
                                    return buf[readLength - 1];

                                case enumPortNum.Port4:
                                    readerNum4.ReadBytes(buf);
                                    return buf[readLength - 1];

                                case enumPortNum.Port5:
                                    readerNum5.ReadBytes(buf);
                                    return buf[readLength - 1];

                                case enumPortNum.Port6:
                                    readerNum6.ReadBytes(buf);
                                    return buf[readLength - 1];

                                case enumPortNum.Port7:
                                    readerNum7.ReadBytes(buf);
                                    return buf[readLength - 1];

                                case enumPortNum.Port8:
                                    readerNum8.ReadBytes(buf);
                                    return buf[readLength - 1];

                                case enumPortNum.Port9:
                                    readerNum9.ReadBytes(buf);
                                    return buf[readLength - 1];

                                case enumPortNum.Port10:
                                    readerNum10.ReadBytes(buf);
                                    return buf[readLength - 1];
                            }
                        }
                        else
                        {
                            // Exactly one byte loaded: buf has length 1 and readLength - 1 is 0,
                            // so the single received byte is the result.
                            byte[] buf;
                            buf = new byte[1];
                            switch (selport)
                            {
                                case enumPortNum.Port1:
                                    readerNum1.ReadBytes(buf);
                                    if (iDebug > 0)		//  2021.11.16 added for DEBUG
                                    {
                                        StringBuilder sb = new StringBuilder(buf.Length * 2);
                                        for (int i = 0; i < buf.Length; i++)
                                            sb.Append(String.Format("{0,2:X2}", buf[i]));
                                    }
                                    return buf[readLength - 1];

                                case enumPortNum.Port2:
                                    readerNum2.ReadBytes(buf);
                                    if (iDebug > 0)		//  2021.11.16 edited for DEBUG
                                    {
                                        StringBuilder sb = new StringBuilder(buf.Length * 2);
                                        for (int i = 0; i < buf.Length; i++)
                                            sb.Append(String.Format("{0,2:X2}", buf[i]));
                                    }

                                    return buf[readLength - 1];

                                // Ports 3 to 10 only read here and break, so their result comes
                                // from the shared return after the switch.
                                case enumPortNum.Port3:
                                    readerNum3.ReadBytes(buf);
                                    break;

                                case enumPortNum.Port4:
                                    readerNum4.ReadBytes(buf);
                                    break;

                                case enumPortNum.Port5:
                                    readerNum5.ReadBytes(buf);
                                    break;

                                case enumPortNum.Port6:
                                    readerNum6.ReadBytes(buf);
                                    break;

                                case enumPortNum.Port7:
                                    readerNum7.ReadBytes(buf);
                                    break;

                                case enumPortNum.Port8:
                                    readerNum8.ReadBytes(buf);
                                    break;

                                case enumPortNum.Port9:
                                    readerNum9.ReadBytes(buf);
                                    break;

                                case enumPortNum.Port10:
                                    readerNum10.ReadBytes(buf);
                                    break;
                            }
                            // Reached by ports 3 to 10 with readLength 1, so this returns buf[0].
                            return buf[readLength - 1];
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from WriteBytes, StoreAsync, LoadAsync or ReadBytes, including a
                // NullReferenceException if the selected reader or writer is null, becomes the
                // same 255 failure value instead of propagating.
                return 255;
            }
            finally
            {
               // Runs on every exit: a returned byte, the 255 from the zero-length check, or a
               // caught exception. The permit is therefore given back each time, and the next
               // caller is not left waiting.
               Quadetix.Net.BluetoothPort.btSemaphore.Release(); 
            }
        }

        /// <summary>
        /// Sends the same status request as PrinterCPCLCheck on the port chosen by selport and
        /// reads the whole reply, but returns none of it. The outcome is only the isErr field,
        /// which is false once any byte was received. The method does not wait on btSemaphore.
        /// Exceptions from writing, committing or loading are not caught here and reach the caller
        /// with isErr still true.
        /// </summary>
        async Task<long> AsyncStatus(StringBuilder sb)
        {
            //  Only USB can get Status.
            byte readData = 255;
            DataReader? reader = null;

            // Preset to failure so that an unhandled selport value, a zero-length load, or an
            // exception before any byte arrives all leave the error flag set.
            isErr = true;           //  failure

            byte[] getStatus = {27, 102};
            uint readLength = 0;

            // Same 512-byte cap as PrinterCPCLCheck; with partial reads, a shorter reply still
            // completes the load.
            uint loadLen = 512;         //  For bug 26.11.01.00-a34

            reader = null;

            // One loop counter shared by every hex dump below.
            int j;

            // A selport value not handled here leaves reader null and isErr true.
            switch (selport)
            {
                // Ports 1 and 2 split the read into a multi-byte branch and a single-byte branch.
                // Both read every loaded byte and clear isErr, so the split only changes the debug
                // label.
                case enumPortNum.Port1:
                    reader = readerNum1;
                    // Partial here too, so a reply of a single byte is enough to complete the
                    // load.
                    reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                    writerNum1.WriteBytes(getStatus);

                    await writerNum1.StoreAsync();

                    readLength = await readerNum1.LoadAsync(loadLen);

                    // A zero-length load skips both branches and leaves isErr true.
                    if (readLength > 0)
                    {
                        if (readLength > 1)
                        {
                            // Cleared before ReadBytes, so an exception thrown while reading would
                            // leave isErr false.
                            isErr = false;      //  sucess
                            byte[] buf;
                            buf = new byte[readLength];
                            readerNum1.ReadBytes(buf);

                            if(iDebug > 0)		//  2021.11.16 edited for DEBUG
                            {
                                StringBuilder sb1 = new StringBuilder(buf.Length * 2);
                                for(j = 0; j < buf.Length; j++)
                                    sb1.Append(string.Format(@"{0,2:X2}", buf[j]));

                                // In ports 1 and 2 the label marks the branch, not the port:
                                // Status-1 for a multi-byte reply and Status-2 for a single byte,
                                // so a Status-2 entry can come from port 1. The hex string, such
                                // as "1B00" for bytes 0x1B 0x00, is passed along with the value
                                // 200.
                                UUHf.printSubMeth(@"AliceDebug", @"Status-1", sb1.ToString(), 200);
                            }

                            readLength = loadLen;
                        }
                        else
                        {
                            isErr = false;      //  sucess
                            byte[] buf;
                            buf = new byte[1];
                            // buf has length 1 to match readLength, so the one loaded byte is
                            // consumed and nothing is left in the reader.
                            readerNum1.ReadBytes(buf);

                            if(iDebug > 0)		//  2021.11.16 edited for DEBUG
                            {
                                StringBuilder sb1 = new StringBuilder(buf.Length * 2);
                                for(j = 0; j < buf.Length; j++)
                                    sb1.Append(string.Format(@"{0,2:X2}", buf[j]));

                                UUHf.printSubMeth(@"AliceDebug", @"Status-2", sb1.ToString(), 200);
                            }

                            readLength = loadLen;
                        }
                    }
                    break;

                // Same sequence as Port1 on the second reader/writer pair, with the same
                // branch-based debug labels.
                case enumPortNum.Port2:
                    reader = readerNum2;
                    reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                    writerNum2.WriteBytes(getStatus);

                    await writerNum2.StoreAsync();

                    readLength = await readerNum2.LoadAsync(loadLen);

                    if (readLength > 0)
                    {
                        if (readLength > 1)
                        {
                            isErr = false;      //  sucess
                            byte[] buf;
                            buf = new byte[readLength];
                            readerNum2.ReadBytes(buf);

                            if(iDebug > 0)		//  2021.11.16 edited for DEBUG
                            {
                                StringBuilder sb1 = new StringBuilder(buf.Length * 2);
                                for(j = 0; j < buf.Length; j++)
                                    sb1.Append(string.Format(@"{0,2:X2}", buf[j]));

                                UUHf.printSubMeth(@"AliceDebug", @"Status-1", sb1.ToString(), 200);
                            }

                            readLength = loadLen;
                        }
                        else
                        {
                            isErr = false;      //  sucess
                            byte[] buf;
                            buf = new byte[1];
                            readerNum2.ReadBytes(buf);

                            if(iDebug > 0)		//  2021.11.16 edited for DEBUG
                            {
                                StringBuilder sb1 = new StringBuilder(buf.Length * 2);
                                for(j = 0; j < buf.Length; j++)
                                    sb1.Append(string.Format(@"{0,2:X2}", buf[j]));

                                UUHf.printSubMeth(@"AliceDebug", @"Status-2", sb1.ToString(), 200);
                            }

                            readLength = loadLen;
                        }
                    }
                    break;

                // From port 3 on, one branch handles any non-zero length. buf still matches
                // readLength, so one byte or many are read the same way; with readLength 1 the
                // buffer is one byte long.
                case enumPortNum.Port3:
                    reader = readerNum3;
                    reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                    writerNum3.WriteBytes(getStatus);

                    await writerNum3.StoreAsync();

                    readLength = await readerNum3.LoadAsync(loadLen);

                    if (readLength > 0)
                    {
                        // As for ports 1 and 2, the flag is cleared before the read, so a throw
                        // from ReadBytes leaves isErr false.
                        isErr = false;      //  sucess
                        byte[] buf;
                        buf = new byte[readLength];
                        readerNum3.ReadBytes(buf);

                        if(iDebug > 0)		//  2021.11.16 edited for DEBUG
                        {
                            StringBuilder sb1 = new StringBuilder(buf.Length * 2);
                            for(j = 0; j < buf.Length; j++)
                                sb1.Append(string.Format(@"{0,2:X2}", buf[j]));

                            // From port 3 on, the debug label carries the port number, Status-3
                            // through Status-10.
                            UUHf.printSubMeth(@"AliceDebug", @"Status-3", sb1.ToString(), 200);
                        }

                        readLength = loadLen;
                    }
                    break;

                // Same single-branch sequence on the fourth reader/writer pair.
                case enumPortNum.Port4:
                    reader = readerNum4;
                    reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                    writerNum4.WriteBytes(getStatus);

                    await writerNum4.StoreAsync();

                    readLength = await readerNum4.LoadAsync(loadLen);

                    if (readLength > 0)
                    {
                        isErr = false;      //  sucess
                        byte[] buf;
                        buf = new byte[readLength];
                        readerNum4.ReadBytes(buf);

                        if(iDebug > 0)		//  2021.11.16 edited for DEBUG
                        {
                            StringBuilder sb1 = new StringBuilder(buf.Length * 2);
                            for(j = 0; j < buf.Length; j++)
                                sb1.Append(string.Format(@"{0,2:X2}", buf[j]));

                            UUHf.printSubMeth(@"AliceDebug", @"Status-4", sb1.ToString(), 200);
                        }

                        readLength = loadLen;
                    }
                    break;

                // Same single-branch sequence on the fifth pair.
                case enumPortNum.Port5:
                    reader = readerNum5;
                    reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                    writerNum5.WriteBytes(getStatus);

                    await writerNum5.StoreAsync();

                    readLength = await readerNum5.LoadAsync(loadLen);

                    if (readLength > 0)
                    {
                        isErr = false;      //  sucess
                        byte[] buf;
                        buf = new byte[readLength];
                        readerNum5.ReadBytes(buf);

                        if(iDebug > 0)		//  2021.11.16 edited for DEBUG
                        {
                            StringBuilder sb1 = new StringBuilder(buf.Length * 2);
                            for(j = 0; j < buf.Length; j++)
                                sb1.Append(string.Format(@"{0,2:X2}", buf[j]));

                            UUHf.printSubMeth(@"AliceDebug", @"Status-5", sb1.ToString(), 200);
                        }

                        readLength = loadLen;
                    }
                    break;

                case enumPortNum.Port6:
                    reader = readerNum6;
                    reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                    writerNum6.WriteBytes(getStatus);

                    await writerNum6.StoreAsync();

                    readLength = await readerNum6.LoadAsync(loadLen);

                    if (readLength > 0)
                    {
                        isErr = false;      //  sucess
                        byte[] buf;
                        buf = new byte[readLength];
                        readerNum6.ReadBytes(buf);

                        if(iDebug > 0)		//  2021.11.16 edited for DEBUG
                        {
                            StringBuilder sb1 = new StringBuilder(buf.Length * 2);
                            for(j = 0; j < buf.Length; j++)
                                sb1.Append(string.Format(@"{0,2:X2}", buf[j]));

                            UUHf.printSubMeth(@"AliceDebug", @"Status-6", sb1.ToString(), 200);
                        }

                        readLength = loadLen;
                    }
                    break;

                case enumPortNum.Port7:
                    reader = readerNum7;
                    reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                    writerNum7.WriteBytes(getStatus);

                    await writerNum7.StoreAsync();

                    readLength = await readerNum7.LoadAsync(loadLen);

                    if (readLength > 0)
                    {
                        isErr = false;      //  sucess
                        byte[] buf;
                        buf = new byte[readLength];
                        readerNum7.ReadBytes(buf);

                        if(iDebug > 0)		//  2021.11.16 edited for DEBUG
                        {
                            StringBuilder sb1 = new StringBuilder(buf.Length * 2);
                            for(j = 0; j < buf.Length; j++)
                                sb1.Append(string.Format(@"{0,2:X2}", buf[j]));

                            UUHf.printSubMeth(@"AliceDebug", @"Status-7", sb1.ToString(), 200);
                        }

                        readLength = loadLen;
                    }
                    break;

                // Same single-branch sequence on the eighth pair.
                case enumPortNum.Port8:
                    reader = readerNum8;
                    reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                    writerNum8.WriteBytes(getStatus);

                    await writerNum8.StoreAsync();

                    readLength = await readerNum8.LoadAsync(loadLen);

                    if (readLength > 0)
                    {
                        isErr = false;      //  sucess
                        byte[] buf;
                        buf = new byte[readLength];
                        readerNum8.ReadBytes(buf);

                        if(iDebug > 0)		//  2021.11.16 edited for DEBUG
                        {
                            StringBuilder sb1 = new StringBuilder(buf.Length * 2);
                            for(j = 0; j < buf.Length; j++)
                                sb1.Append(string.Format(@"{0,2:X2}", buf[j]));

                            UUHf.printSubMeth(@"AliceDebug", @"Status-8", sb1.ToString(), 200);		
                        }

                        readLength = loadLen;
                    }
                    break;

                // Same single-branch sequence on the ninth pair.
                case enumPortNum.Port9:
                    reader = readerNum9;
                    reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                    writerNum9.WriteBytes(getStatus);

                    await writerNum9.StoreAsync();

                    readLength = await readerNum9.LoadAsync(loadLen);

                    if (readLength > 0)
                    {
                        isErr = false;      //  sucess
                        byte[] buf;
                        buf = new byte[readLength];
                        readerNum9.ReadBytes(buf);

                        if(iDebug > 0)		//  2021.11.16 edited for DEBUG
                        {
                            StringBuilder sb1 = new StringBuilder(buf.Length * 2);
                            for(j = 0; j < buf.Length; j++)
                                sb1.Append(string.Format(@"{0,2:X2}", buf[j]));
                        
                            UUHf.printSubMeth(@"AliceDebug", @"Status-9", sb1.ToString(), 200);	
                        }

                        readLength = loadLen;
                    }
                    break;

                // Last handled port; any other selport value passes through the switch with reader
                // still null and isErr still true.
                case enumPortNum.Port10:
                    reader = readerNum10;
                    reader.InputStreamOptions = Windows.Storage.Streams.InputStreamOptions.Partial;
                    writerNum10.WriteBytes(getStatus);

                    await writerNum10.StoreAsync();

                    readLength = await readerNum10.LoadAsync(loadLen);

                    if (readLength > 0)
                    {
                        isErr = false;      //  sucess
                        byte[] buf;
                        buf = new byte[readLength];
                        readerNum10.ReadBytes(buf);

                        if(iDebug > 0)		//  2021.11.16 edited for DEBUG
                        {
                            StringBuilder sb1 = new StringBuilder(buf.Length * 2);
                            for(j = 0; j < buf.Length; j++)
                                sb1.Append(string.Format(@"{0,2:X2}", buf[j]));

                            UUHf.printSubMeth(@"AliceDebug", @"Status-10", sb1.ToString(), 200);		
                        }

                        readLength = loadLen;
                    }
                    break;

            }

            // The only return: completion yields 0 whatever was received, so the caller has to
            // read isErr to learn whether a reply came back.
            return 0;
        }//  AsyncStatus        

    }//	1	ABC6666
}//	0	ABC6666	namespace Quadetix.Net
