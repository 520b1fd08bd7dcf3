using System;
using System.Text;
using Windows.Networking;
using Windows.Networking.Sockets;
using Windows.Storage;
using Windows.Storage.Streams;
using System.Threading;
using System.Threading.Tasks;

namespace Quadetix.Net
{
    public class WiFiPort
    {
        private StreamSocket _socket;
        private HostName _hostName;
        private DataWriter writer;
        private DataReader reader;
        internal int iDebug;
        /// <summary>
        /// Last connect outcome: -1 before any attempt, 0 connected, 1 empty host, 2 bad host
        /// format, 3 connect failed.
        /// </summary>
        internal int iResult = -1;
        /// <summary>
        /// Connection state: 0 idle or failed, 1 connecting, 2 connected. Send only writes when
        /// this is 2.
        /// </summary>
        internal int iConnecting;
        internal byte[] readbuffer;
        internal DateTime stimer;
        internal DateTime xtimer;

        // Default Code Page
        internal string MyCodePage = "iso-8859-1";
        /// <summary>
        /// MyCharSet is only stored and read through CharSet. Encoding in this class uses only
        /// MyCodePage.
        /// </summary>
        internal string MyCharSet = "CP-437";

        // First Time?
        internal bool IsFirst = true;
        private WiFiPort()
        {

        }
        private static WiFiPort instance;
        /// <summary>
        /// Lazily creates the single shared instance under syncRoot. The private constructor means
        /// this is the only way to get one.
        /// </summary>
        internal static WiFiPort getInstance()
        {
            lock (syncRoot)
            {
                if (instance == null)
                {
                    instance = new WiFiPort();
                }
                return instance;
            }
        }
        // Connect to WiFi Printer
        internal async Task<int> ConnectWiFiPrinter(string IP, int Port)
        {
            // Destroy writer
            if (writer != null)
            {
                // The writer is detached before it is disposed, so disposing it does not close the
                // socket's output stream. The socket itself is disposed separately below.
                writer.DetachStream();
                writer.Dispose();
                writer = null;
            }

            // Destroy socket
            if (_socket != null)
            {
                _socket.Dispose();
                _socket = null;
            }

            // IP given?
            if (string.IsNullOrEmpty(IP))
            {
                iResult = 1; // HOST ERROR
                return 1;
            }

            try
            {
                _hostName = new Windows.Networking.HostName(IP);
            }
            catch (ArgumentException)
            {
                iResult = 2; // HOST FORMAT ERROR
                return 2;
            }

            // Create socket
            _socket = new StreamSocket();

            try
            {
                // Try connecting to device;
                iConnecting = 1;
                // Any exception whose socket status is Unknown is rethrown. Known socket errors
                // map to result 3 with iConnecting set back to 0.
                await _socket.ConnectAsync(_hostName, Port.ToString());

                // Make write/read connections from socket
                writer = new DataWriter(_socket.OutputStream);
                // The reader is not disposed on reconnect or disconnect. It is replaced here on
                // each successful connect.
                reader = new DataReader(_socket.InputStream);

                // Allow partial reads
                reader.InputStreamOptions = InputStreamOptions.Partial;

                iConnecting = 2;
                iResult = 0; // CONNECTED
                // readbuffer holds 256 bytes, so ReadBytes and GetByte only work with indexes from
                // 0 to 255.
                readbuffer = new byte[256];
                // The idle timer starts at connect time. The first Send still takes the wake-up
                // path because IsFirst is true.
                xtimer = DateTime.Now;
                return 0; // Success connecting
            }
            catch (Exception exception)
            {
                // Could not connect
                // If this is an unknown status it means that the error is fatal and retry will likely fail.
                if (SocketError.GetStatus(exception.HResult) == SocketErrorStatus.Unknown)
                    throw;
                iConnecting = 0;
                iResult = 3; // NODE ERROR
                return 3;
            }

        }

        internal async Task<int> ConnectWiFi(string IP, int Port)
        {
            try
            {
                iConnecting = 0; // Start
                // This local iResult hides the field. The field is updated inside
                // ConnectWiFiPrinter.
                int iResult = await ConnectWiFiPrinter(IP, Port);
                return iResult;
            }
            catch (Exception)
            {
                // Rethrown fatal socket errors end up here as 4.
                return 4; // Unknown ?
            }
        }

        // Disconect WiFi (common)
        private int DisconnectWiFiPrinter()
        {
            try
            {
                // Destroy writer
                if (writer != null)
                {
                    writer.DetachStream();
                    writer.Dispose();
                    writer = null;
                }

                // Destroy socket
                if (_socket != null)
                {
                    _socket.Dispose();
                    _socket = null;
                }

                // Clear flags
                iConnecting = 0;
                // Reset so the next Send after a reconnect sends the wake-up bytes again.
                IsFirst = true;

                return 0;
            }
            catch (Exception)
            {
                return 1;
            }

        }

        internal int DisconnectWiFi()
        {
            try
            {
                return DisconnectWiFiPrinter();
            }
            catch (Exception)
            {
                return 2; // Unknown error
            }
        }


        // Send Data
        private static object syncRoot = new Object();
        private static SemaphoreSlim wifiSemaphore = new SemaphoreSlim(1);
        /// <summary>
        /// This is async void, so callers cannot await it or see failures. Exceptions end in the
        /// catch, so a failed send is silent and xtimer is not updated.
        /// </summary>
        internal async void Send(string data)
        {
            // One static semaphore covers both Send overloads, so text and byte sends never
            // interleave on the writer. The status and track methods do not take it.
            await wifiSemaphore.WaitAsync();
            try
            {
                // Not connected
                if (iConnecting != 2)
                    return;

                // Wake up the connection when idle for 1+ minute
                stimer = DateTime.Now;
                // Idle time since the last successful send. Example: last send at 10:00:00 and
                // this call at 10:01:05 gives 65 seconds, which is over 60, so the wake-up bytes
                // go out first.
                long tDelta = stimer.Ticks - xtimer.Ticks;
                TimeSpan span = new TimeSpan(tDelta);
                // The wake-up path runs when more than 60 seconds have passed since xtimer, or on
                // the first send after connecting or disconnecting, because IsFirst is set true in
                // both places.
                if ((span.TotalSeconds > 60) || IsFirst)
                {
                    // Write any data
                    byte[] readbuffer = new byte[2];
                    // Two zero bytes go out before the real data, and the 400 ms delay after them
                    // gives the printer time before the payload follows.
                    readbuffer[0] = 0;
                    readbuffer[1] = 0;
                    IsFirst = false;

                    // Write to stream
                    writer.WriteBytes(readbuffer);
                    await writer.StoreAsync();

                    // Delay 0.4 Second to Check
                    await Task.Delay(TimeSpan.FromMilliseconds(400));

                    // Make data	
                    Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                    // Text is encoded with the current MyCodePage just before it is written. An
                    // unknown code page name throws here, the catch swallows it, and nothing is
                    // sent.
                    byte[] codePageData = Encoding.GetEncoding(MyCodePage).GetBytes(data);

                    // Write data to socket
                    writer.WriteBytes(codePageData);

                    // Send the contents of the writer to the backing stream.
                    await writer.StoreAsync();

                    // Update new tick
                    xtimer = DateTime.Now;
                }
                else
                {
                    // Make data	
                    Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                    byte[] codePageData = Encoding.GetEncoding(MyCodePage).GetBytes(data);

                    // Write data to socket
                    writer.WriteBytes(codePageData);

                    // Send the contents of the writer to the backing stream.
                    await writer.StoreAsync();

                    // Update new tick
                    xtimer = DateTime.Now;
                }
            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                wifiSemaphore.Release();
            }
        }

        // Send 
        internal async Task<int> Send(byte[] data, int length)
        {
            // Only the first length bytes are sent
            Array.Resize(ref data, length);
            // Takes the same semaphore as the string overload. The finally block releases it even
            // on the early return when not connected.
            await wifiSemaphore.WaitAsync();

            try
            {
                // Not connected
                if (iConnecting != 2)
                    return 0;

                // Wake up the connection when idle for 1+ minute
                stimer = DateTime.Now;
                long tDelta = stimer.Ticks - xtimer.Ticks;
                TimeSpan span = new TimeSpan(tDelta);
                // Uses the same idle rule as the string overload: more than 60 seconds since
                // xtimer, or the first send.
                if ((span.TotalSeconds > 60) || IsFirst)
                {
                    // Write any data
                    byte[] readbuffer = new byte[2];
                    readbuffer[0] = 0;
                    readbuffer[1] = 0;
                    IsFirst = false;

                    // Write to stream
                    writer.WriteBytes(readbuffer);
                    await writer.StoreAsync();

                    // Delay 0.4 Second to Check
                    await Task.Delay(TimeSpan.FromMilliseconds(400));

                    // Write data to socket
                    writer.WriteBytes(data);

                    // Send the contents of the writer to the backing stream.
                    await writer.StoreAsync();

                    // Update new tick
                    xtimer = DateTime.Now;
                }
                else
                {
                    // Write data to socket
                    writer.WriteBytes(data);

                    // Send the contents of the writer to the backing stream.
                    await writer.StoreAsync();

                    // Update new tick
                    xtimer = DateTime.Now;
                }
                return 0; // Success
            }
            catch (Exception)
            {
                return 1; // Unknown error
            }
            finally
            {
                wifiSemaphore.Release();
            }

        }

        /// <summary>
        /// Set Character Set as code page
        /// </summary>
        public int setCharacterSet(int iCharSet)
        {
            // Maps a numeric character-set id to a .NET encoding name used later by Send. The ISO
            // 8859 ids join the part numbers, for example 88592 for ISO 8859-2. Unknown ids return
            // -1 and leave MyCodePage unchanged.
            switch (iCharSet)
            {
                case 437: // Legal (USA)
                    this.MyCodePage = "IBM437";
                    break;
                case 949: // KS C-5601-1987
                    this.MyCodePage = "ks_c_5601-1987";
                    break;
                case 932: // JIS X 0208
                    this.MyCodePage = "shift_jis";
                    break;
                case 950: // TCA
                    this.MyCodePage = "big5";
                    break;
                case 936: // GB18030
                    this.MyCodePage = "gb2312";
                    break;
                case 850: // Latin 1
                    this.MyCodePage = "ibm850";
                    break;
                case 860: // Portugal
                    this.MyCodePage = "IBM860";
                    break;
                case 863: // Canada(French)
                    this.MyCodePage = "IBM863";
                    break;
                case 865: // Norway
                    this.MyCodePage = "IBM865";
                    break;
                case 866: // Russia
                    this.MyCodePage = "cp866";
                    break;
                case 852: // Latin 2
                    this.MyCodePage = "ibm852";
                    break;
                case 858: // Europe
                    this.MyCodePage = "IBM00858";
                    break;
                case 737: // Greece(e437G)
                    this.MyCodePage = "ibm737";
                    break;
                case 857: // Turkey
                    this.MyCodePage = "ibm857";
                    break;
                case 864: // Arabia
                    this.MyCodePage = "IBM864";
                    break;
                case 1250: // Eastern european(CP1250)
                    this.MyCodePage = "windows-1250";
                    break;
                case 1251: // Russian cryllic
                    this.MyCodePage = "windows-1251";
                    break;
                case 1252: // Western european(CP1252)
                    this.MyCodePage = "windows-1252";
                    break;
                case 1253: // Greek(CP1253)
                    this.MyCodePage = "windows-1253";
                    break;
                case 1254: // Turkish
                    this.MyCodePage = "windows-1254";
                    break;
                case 1256: // Arabian
                    this.MyCodePage = "windows-1256";
                    break;
                case 1257: // Baltic(CP1257)
                    this.MyCodePage = "windows-1257";
                    break;
                case 1258: // VietNam(CP1258)
                    this.MyCodePage = "windows-1258";
                    break;
                // ISO 8859 charsets
                case 88591: // Latin 1
                    this.MyCodePage = "iso-8859-1";
                    break;
                case 88592: // Latin 2
                    this.MyCodePage = "iso-8859-2";
                    break;
                case 88597: // Greece(ISO 8859-7)
                    this.MyCodePage = "iso-8859-7";
                    break;
                case 88599: // Turkish
                    this.MyCodePage = "iso-8859-9";
                    break;
                //no found error
                default: return -1;
            }
            return 0;
        }

        /// <summary>
        /// Setting CodePage directly bypasses the table above. The name is only checked when Send
        /// encodes, where an unknown name drops the data silently.
        /// </summary>
        public string CodePage { get { return MyCodePage; } set { MyCodePage = value; } }
        public string CharSet { get { return MyCharSet; } set { MyCharSet = value; } }


        // Read bytes into buffer, return the last one
        internal async Task<byte> ReadBytes(int count)
        {
            byte ret = 0;
            // Reads one byte at a time into readbuffer. It returns 0xFF on a short load or an
            // error, and otherwise returns the last byte read. A count of 0 returns 0, and a count
            // above 256 overflows readbuffer, which is caught and returned as 0xFF.
            for (int i = 0; i < count; i++)
            {
                ret = 0;
                try
                {
                    uint iLoad = await reader.LoadAsync(1);
                    if (iLoad != 1)
                    {
                        return 0xFF; // Read timeout 
                    }
                    ret = reader.ReadByte();
                    readbuffer[i] = ret;
                }
                catch (Exception)
                {
                    return 0xFF; // Read timeout 
                }
            }
            return ret;
        }


        // Check Printer
        internal async Task<byte> PrinterCheck()
        {
            byte[] checkbuffer = new byte[3];

            try
            {
                // Send ENQ
                checkbuffer[0] = 0x10; // DLE
                checkbuffer[1] = 0x04; // EOT
                checkbuffer[2] = 0x05; // ENQ

                // Repeat until a status is received
                while (true)
                {
                    // The request is written once before each read; the reply length picks the answer to use.
                    writer.WriteBytes(checkbuffer);
                    await writer.StoreAsync();

                    // Allow partial reads
                    uint iLoad = 0;
                    uint rcvLength = 512;
                    reader.InputStreamOptions = InputStreamOptions.Partial;

                    // Get byte length
                    iLoad = await reader.LoadAsync(rcvLength);

                    // No response, ask again
                    if (iLoad <= 0)
                        continue;

                    // Get data
                    byte[] dataPerline = new byte[iLoad];
                    if (iLoad == 1)
                    {
                        // Return Status
                        reader.ReadBytes(dataPerline);
                        return dataPerline[iLoad - 1];
                    }
                    else if (((iLoad - 7) % 4) == 0)
                    {
                        // Discard and ask again
                        reader.ReadBytes(dataPerline);
                    }
                    else
                    {
                        // Return Status
                        reader.ReadBytes(dataPerline);
                        return dataPerline[iLoad - 1];
                    }
                }
            }
            catch (Exception)
            {
                return 0xFF;
            }
        }
        // Check PrinterPOS
        internal async Task<byte> PrinterPOSCheck()
        {
            byte[] checkbuffer = new byte[3];
            byte[] checkbuffer2 = new byte[3];
            try
            {
                // Get byte length
                uint iLoad = 0;
                uint rcvLength = 512;

                // Paper status request
                checkbuffer[0] = 0x10; // DLE
                checkbuffer[1] = 0x04; // EOT
                checkbuffer[2] = 0x02; // n

                // Offline status request
                checkbuffer2[0] = 0x10; // DLE
                checkbuffer2[1] = 0x04; // EOT
                checkbuffer2[2] = 0x04; // n

                // Repeat until a status is received
                do
                {
                    writer.WriteBytes(checkbuffer);
                    await writer.StoreAsync();

                    // Allow partial reads
                    reader.InputStreamOptions = InputStreamOptions.Partial;
                    iLoad = await reader.LoadAsync(rcvLength);
                } while (iLoad <= 0);

                // Get data
                byte[] dataPerline = new byte[iLoad];
                reader.ReadBytes(dataPerline);

                // Paper nearly Empty
                if ((dataPerline[iLoad - 1] & 0x04) > 0)
                {
                    return 0x10;
                }

                // Repeat until a status is received
                do
                {
                    writer.WriteBytes(checkbuffer2);
                    await writer.StoreAsync();

                    // Allow partial reads
                    reader.InputStreamOptions = InputStreamOptions.Partial;
                    iLoad = await reader.LoadAsync(rcvLength);
                } while (iLoad <= 0);

                // Get data
                byte[] dataPerline2 = new byte[iLoad];
                reader.ReadBytes(dataPerline2);

                // Return Offline Status
                if ((dataPerline2[iLoad - 1] & 0x60) > 0)
                {
                    return 0x20; // Offline
                }

                // Return status.
                return 0x00;
            }
            catch (Exception)
            {
                return 0xFF;
            }
        }

        // Check PrinterCPCL
        internal async Task<byte> PrinterCPCLCheck()
        {
            byte[] checkbuffer = new byte[2];
            try
            {
                // Send status request
                checkbuffer[0] = 0x1b; // ESC
                checkbuffer[1] = 0x66; // f

                // Repeat until a status is received
                while (true)
                {
                    writer.WriteBytes(checkbuffer);
                    await writer.StoreAsync();

                    // Get byte length
                    uint iLoad = 0;
                    uint rcvLength = 512;

                    // Allow partial reads
                    reader.InputStreamOptions = InputStreamOptions.Partial;

                    iLoad = await reader.LoadAsync(rcvLength);

                    // No response, ask again
                    if (iLoad <= 0)
                        continue;

                    // Get data
                    byte[] dataPerline = new byte[iLoad];
                    // Same length rules as PrinterCheck: 1 byte is returned, lengths of 7 plus a
                    // multiple of 4 are discarded, and anything else returns its last byte.
                    if (iLoad == 1)
                    {
                        // Return Status
                        reader.ReadBytes(dataPerline);
                        return dataPerline[iLoad - 1];
                    }
                    else if (((iLoad - 7) % 4) == 0)
                    {
                        // Discard and ask again
                        reader.ReadBytes(dataPerline);
                    }
                    else
                    {
                        // Return Status
                        reader.ReadBytes(dataPerline);
                        return dataPerline[iLoad - 1];
                    }
                }
            }
            catch (Exception)
            {
                return 0xFF;
            }
        }


        // CPCL Print Results
        internal async Task<long> PrintResults()
        {
            try
            {
                // Check Print
                byte[] checkbuffer = new byte[11];
                checkbuffer[0] = 0x1D; // GS
                checkbuffer[1] = 0x28; // (
                checkbuffer[2] = 0x48; // H
                checkbuffer[3] = 0x06; // pL
                checkbuffer[4] = 0x00; // pH
                checkbuffer[5] = 0x30; // m
                checkbuffer[6] = 0x30; // n1
                checkbuffer[7] = 0x46; // n2
                checkbuffer[8] = 0x46; // n3
                checkbuffer[9] = 0x46; // n4
                checkbuffer[10] = 0x46;// n5

                // Allow partial reads
                uint iLoad = 0;
                uint rcvLength = 512;
                reader.InputStreamOptions = InputStreamOptions.Partial;

                // Write CHECK for Print results
                writer.WriteBytes(checkbuffer);
                await writer.StoreAsync();

                // Read response
                iLoad = await reader.LoadAsync(rcvLength);

                // Exceed ?
                if (iLoad > 0)
                {
                    // Get data
                    byte[] dataPerline = new byte[iLoad];
                    reader.ReadBytes(dataPerline);

                    // Get position
                    if (iLoad >= 7)
                    {
                        // Return status
                        if (dataPerline[iLoad - 2] == 0x46 && dataPerline[iLoad - 3] == 0x46)
                        {
                            // When offsets -5, -3 and -2 all hold 0x46, the result is success (0).
                            if (dataPerline[iLoad - 5] == 0x46)
                            {
                                return 0;
                            }
                            else if ((dataPerline[iLoad - 2] & 0x0C) > 0)  // Mech error
                            {
                                return 0x20;
                            }
                            else if ((dataPerline[iLoad - 4] & 0x20) > 0) // Error
                            {
                                return 0x10;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                        else
                        { 
                            // Return status
                            if ((dataPerline[iLoad - 2] & 0x0C) > 0) 
                            {
                                return 0x20; // Mech error
                            
                            }
                            else if ((dataPerline[iLoad - 4] & 0x20) > 0)
                            {
                                return 0x10; // Print error

                            }
                        }
                    }
                    else if (iLoad >= 4)
                    {
                        // Return status
                        if ((dataPerline[iLoad - 2] & 0x0C) > 0)
                        {
                            return 0x20; // Mech error

                        }
                        else if ((dataPerline[iLoad - 4] & 0x20) > 0)
                        {
                            return 0x10; // Print error

                        }
                    }
                }

                // Return Unknown Error
                return 0xFF;
            }
            catch (Exception)
            {
                // Exceptions return -2, which is kept apart from the status codes 0, 0x10, 0x20
                // and 0xFF.
                return -2;
            }
        }

        // ReadTrack
        internal async Task<long> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3)
        {
            try
            {
                bool bContinue = true;
                uint iLoad = 0;
                uint rcvLength = 512;
                // The loop body runs once, because bContinue is cleared after the first pass.
                while (bContinue)
                {
                    // Set request size
                    reader.InputStreamOptions = InputStreamOptions.Partial;
                    iLoad = await reader.LoadAsync(rcvLength);
                    if (iLoad > 0)
                    {
                        // Get data
                        byte[] dataPerline = new byte[iLoad];
                        reader.ReadBytes(dataPerline);

                        // Breaking
                        if (dataPerline[0] == 2 && dataPerline[1] == 28)
                        {
                            dataPerline = await PortReceive.LoadToRecordEnd(reader, dataPerline, rcvLength);

                            // Get string
                            String temp = Encoding.UTF8.GetString(dataPerline, 2, dataPerline.Length - 2);
                            string[] split = { "\x1C", "\x03" };

                            // Spliting by 0x1c and 0x03
                            String[] arrSplit = temp.Split(split, StringSplitOptions.None);

                            // Output Track bytes, each buffer cleared first so no earlier card's bytes stay
                            Array.Clear(Track1, 0, Track1.Length);
                            Array.Clear(Track2, 0, Track2.Length);
                            Array.Clear(Track3, 0, Track3.Length);
                            Encoding.UTF8.GetBytes(arrSplit[0], 0, arrSplit[0].Length, Track1, 0);
                            Encoding.UTF8.GetBytes(arrSplit[1], 0, arrSplit[1].Length, Track2, 0);
                            Encoding.UTF8.GetBytes(arrSplit[2], 0, arrSplit[2].Length, Track3, 0);
                        }
                    }

                    // Repeat pull in until no data ready
                    bContinue = false;
                    if (iLoad <= 0)
                    {
                        // No response
                        break;
                    }
                }

                // Send end of read
                byte[] checkbuffer = new byte[3];
                // The closing DLE EOT 7 goes out after any reply, including none, but not when an
                // exception is thrown first.
                checkbuffer[0] = 0x10; // DLE
                checkbuffer[1] = 0x04; // EOT
                checkbuffer[2] = 0x07; // n
                writer.WriteBytes(checkbuffer);
                await writer.StoreAsync();

            }
            catch (Exception)
            {
                return -2;
            }

            // Return status
            return 0x00;
        }

        // ReadTrack
        internal async Task<long> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3, byte[] Track4)
        {
            try
            {
                bool bContinue = true;
                uint iLoad = 0;
                uint rcvLength = 512;
                while (bContinue)
                {
                    // Set request size
                    reader.InputStreamOptions = InputStreamOptions.Partial;
                    iLoad = await reader.LoadAsync(rcvLength);
                    if (iLoad > 0)
                    {
                        // Get data
                        byte[] dataPerline = new byte[iLoad];
                        reader.ReadBytes(dataPerline);

                        // Breaking
                        if (dataPerline[0] == 2 && dataPerline[1] == 28)
                        {
                            dataPerline = await PortReceive.LoadToRecordEnd(reader, dataPerline, rcvLength);

                            // Get string
                            String temp = Encoding.UTF8.GetString(dataPerline, 2, dataPerline.Length - 2);
                            string[] split = { "\x1C", "\x03" };

                            // Spliting by 0x1c and 0x03
                            String[] arrSplit = temp.Split(split, StringSplitOptions.None);

                            // Output Track bytes, each buffer cleared first so no earlier card's bytes stay
                            Array.Clear(Track1, 0, Track1.Length);
                            Array.Clear(Track2, 0, Track2.Length);
                            Array.Clear(Track3, 0, Track3.Length);
                            Array.Clear(Track4, 0, Track4.Length);
                            Encoding.UTF8.GetBytes(arrSplit[0], 0, arrSplit[0].Length, Track1, 0);
                            Encoding.UTF8.GetBytes(arrSplit[1], 0, arrSplit[1].Length, Track2, 0);
                            Encoding.UTF8.GetBytes(arrSplit[2], 0, arrSplit[2].Length, Track3, 0);
                            Encoding.UTF8.GetBytes(arrSplit[3], 0, arrSplit[3].Length, Track4, 0);
                        }
                    }

                    // Repeat pull in until no data ready
                    bContinue = false;
                    if (iLoad <= 0)
                    {
                        // No response
                        break;
                    }
                }

                // Send end of read
                byte[] checkbuffer = new byte[3];
                checkbuffer[0] = 0x10; // DLE
                checkbuffer[1] = 0x04; // EOT
                checkbuffer[2] = 0x07; // n
                writer.WriteBytes(checkbuffer);
                await writer.StoreAsync();

            }
            catch (Exception)
            {
                return -2;
            }

            // Return status
            return 0x00;
        }

        // ReadCancel
        internal async Task<long> ReadCancel()
        {
            try
            {
                // Send ENQ
                byte[] checkbuffer = new byte[3];
                // Sends DLE EOT ENQ and then DLE EOT 7 without reading any reply.
                checkbuffer[0] = 0x10; // DLE
                checkbuffer[1] = 0x04; // EOT
                checkbuffer[2] = 0x05; // ENQ
                writer.WriteBytes(checkbuffer);
                await writer.StoreAsync();

                // Send end of read
                byte[] checkbuffer2 = new byte[3];
                checkbuffer2[0] = 0x10; // DLE
                checkbuffer2[1] = 0x04; // EOT
                checkbuffer2[2] = 0x07; // n
                writer.WriteBytes(checkbuffer2);
                await writer.StoreAsync();
            }
            catch (Exception)
            {
                return -2;
            }

            return 0;
        }

        internal async Task<byte> GetByte(int count)
        {
            // Returns a byte stored by ReadBytes. The count must be from 0 to 255, or an exception
            // is thrown. The method has no await, so it finishes synchronously.
            return readbuffer[count];
        }

        // Bytes that ReadString received and rcv has not handed out yet
        internal byte[] rcvdata = new byte[0];

        internal Task<int> Write(byte[] data, int length)
        {
            return Send(data, length);
        }

        internal Task<int> SendData(byte[] data, int length, int timeout, bool yield)
        {
            return Send(data, length);
        }

        // Reads one byte (ReadBytes(1)): the byte, or 0xFF when none came
        internal Task<byte> Receive()
        {
            return ReadBytes(1);
        }

        // Reads what has arrived into buf (up to its length), waiting for at least one byte; read is the count
        internal void Read(byte[] buf, ref int read)
        {
            read = PortReceive.Load(reader, buf, 0, buf.Length, Timeout.Infinite);
        }

        // Waits up to timeout ms for data; what came is kept in rcvdata for rcv. True when something came.
        internal bool ReadString(int timeout)
        {
            return PortReceive.ReadString(reader, ref rcvdata, timeout);
        }

        // Hands out what ReadString kept, else what arrives within 100 ms (PortReceive.rcv).
        internal int rcv(byte[] buf, int size, int pos)
        {
            return PortReceive.rcv(reader, ref rcvdata, buf, size, pos);
        }
    }
}
