using System;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Devices.Enumeration;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

namespace Quadetix.Net
{
    /// <summary>
    /// The core of BluetoothPort that its other files use (fields, the single instance), and the
    /// members the printer classes call on it under WiFiPort's names. It does for Bluetooth what
    /// WiFiPort does for Wi-Fi, on ten slots (selport 1-10) of socket, writer and reader.
    /// </summary>
    public partial class BluetoothPort
    {
        // Selected slot, 1 to 10
        internal int selport;
        internal StreamSocket _socketNum1;
        internal StreamSocket _socketNum2;
        internal StreamSocket _socketNum3;
        internal StreamSocket _socketNum4;
        internal StreamSocket _socketNum5;
        internal StreamSocket _socketNum6;
        internal StreamSocket _socketNum7;
        internal StreamSocket _socketNum8;
        internal StreamSocket _socketNum9;
        internal StreamSocket _socketNum10;
        internal RfcommDeviceService _serviceNum1;
        internal RfcommDeviceService _serviceNum2;
        internal RfcommDeviceService _serviceNum3;
        internal RfcommDeviceService _serviceNum4;
        internal RfcommDeviceService _serviceNum5;
        internal RfcommDeviceService _serviceNum6;
        internal RfcommDeviceService _serviceNum7;
        internal RfcommDeviceService _serviceNum8;
        internal RfcommDeviceService _serviceNum9;
        internal RfcommDeviceService _serviceNum10;
        internal DataWriter writerNum1;
        internal DataWriter writerNum2;
        internal DataWriter writerNum3;
        internal DataWriter writerNum4;
        internal DataWriter writerNum5;
        internal DataWriter writerNum6;
        internal DataWriter writerNum7;
        internal DataWriter writerNum8;
        internal DataWriter writerNum9;
        internal DataWriter writerNum10;
        internal DataReader readerNum1;
        internal DataReader readerNum2;
        internal DataReader readerNum3;
        internal DataReader readerNum4;
        internal DataReader readerNum5;
        internal DataReader readerNum6;
        internal DataReader readerNum7;
        internal DataReader readerNum8;
        internal DataReader readerNum9;
        internal DataReader readerNum10;
        internal bool IsFirstNum1 = true;
        internal bool IsFirstNum2 = true;
        internal bool IsFirstNum3 = true;
        internal bool IsFirstNum4 = true;
        internal bool IsFirstNum5 = true;
        internal bool IsFirstNum6 = true;
        internal bool IsFirstNum7 = true;
        internal bool IsFirstNum8 = true;
        internal bool IsFirstNum9 = true;
        internal bool IsFirstNum10 = true;
        internal bool IsFirst = true;
        private StreamSocket _socket;
        private DataWriter writer;
        private DataReader reader;

        // Slot (1-10) or Bluetooth address that BluetoothConnect connects to
        internal ulong MyIndex;
        /// <summary>Connection state: 0 idle or failed, 1 connecting, 2 connected.</summary>
        internal int iConnecting;
        internal int iResult = -1;
        /// <summary>Per slot (index selport - 1): 0 free, 1 connecting, 2 connected.</summary>
        internal int[] isConnected = new int[50];
        internal int iDebug;
        internal bool isErr;
        internal byte[] readbuffer = new byte[256];
        internal DateTime stimer;
        internal DateTime xtimer;

        // Search results
        internal TelradorBluetoothInfo[] BluetoothDeviceList;
        internal int SearchedDeviceCnt = 0;
        internal bool SearchCompleted = false;
        private DeviceInformationCollection _services;
        /// <summary>Standard Serial Port Profile UUID.</summary>
        internal static readonly Guid RfcommSPPServiceUuid = Guid.Parse("00001101-0000-1000-8000-00805F9B34FB");

        // Magnetic tracks that Start (3 tracks) and read (4 tracks) fill
        internal byte[] Track1;
        internal byte[] Track2;
        internal byte[] Track3;
        internal byte[] Track4;
        // Bytes that ReadString received and rcv has not handed out yet
        internal byte[] rcvdata = new byte[0];

        // Default Code Page
        internal string MyCodePage = "iso-8859-1";
        internal string MyCharSet = "CP-437";

        private BluetoothPort()
        {

        }
        private static BluetoothPort instance;
        private static object syncRoot = new Object();
        public static BluetoothPort getInstance()
        {
            lock (syncRoot)
            {
                if (instance == null)
                {
                    instance = new BluetoothPort();
                }
                return instance;
            }
        }
        public static Task<BluetoothPort> Initialize()
        {
            return Task.FromResult(getInstance());
        }

        public string CodePage { get { return MyCodePage; } set { MyCodePage = value; } }
        public string CharSet { get { return MyCharSet; } set { MyCharSet = value; } }

        /// <summary>
        /// Set Character Set as code page (the same table as WiFiPort.setCharacterSet)
        /// </summary>
        public int setCharacterSet(int iCharSet)
        {
            string name;
            switch (iCharSet)
            {
                case 437: name = "IBM437"; break;
                case 949: name = "ks_c_5601-1987"; break;
                case 932: name = "shift_jis"; break;
                case 950: name = "big5"; break;
                case 936: name = "gb2312"; break;
                case 850: name = "ibm850"; break;
                case 860: name = "IBM860"; break;
                case 863: name = "IBM863"; break;
                case 865: name = "IBM865"; break;
                case 866: name = "cp866"; break;
                case 852: name = "ibm852"; break;
                case 858: name = "IBM00858"; break;
                case 737: name = "ibm737"; break;
                case 857: name = "ibm857"; break;
                case 864: name = "IBM864"; break;
                case 1250: name = "windows-1250"; break;
                case 1251: name = "windows-1251"; break;
                case 1252: name = "windows-1252"; break;
                case 1253: name = "windows-1253"; break;
                case 1254: name = "windows-1254"; break;
                case 1256: name = "windows-1256"; break;
                case 1257: name = "windows-1257"; break;
                case 1258: name = "windows-1258"; break;
                case 88591: name = "iso-8859-1"; break;
                case 88592: name = "iso-8859-2"; break;
                case 88597: name = "iso-8859-7"; break;
                case 88599: name = "iso-8859-9"; break;
                //no found error
                default: return -1;
            }
            MyCodePage = name;
            return 0;
        }

        /// <summary>Connects slot 1-10 of the last search, or the device with this Bluetooth address (BluetoothConnect).</summary>
        public async Task<int> ConnectBluetooth(ulong index)
        {
            MyIndex = index;
            return await BluetoothConnect();
        }

        /// <summary>Connection state of the selected slot's link: 0, 1 or 2 as iConnecting.</summary>
        public int IsConnected()
        {
            return iConnecting;
        }

        /// <summary>State of slot index (1-10): 0, 1 or 2.</summary>
        public int IsConnected(int index)
        {
            return isConnected[index - 1];
        }

        /// <summary>Selects slot index (1-10; 0 selects slot 1) for the following sends and reads, and returns its state.</summary>
        public int SetPrinter(int index)
        {
            selport = (index < 1) ? 1 : index;
            return isConnected[selport - 1];
        }

        /// <summary>Disconnects every slot.</summary>
        public int DisconnectBluetooth()
        {
            for (int i = 1; i <= 10; i++)
                DisconnectBluetooth(i);
            iConnecting = 0;
            return 0;
        }

        /// <summary>Disconnects slot index (1-10).</summary>
        public int DisconnectBluetooth(int index)
        {
            try
            {
                switch (index)
                {
                    case 1: writerNum1?.DetachStream(); _socketNum1?.Dispose(); writerNum1 = null; readerNum1 = null; _socketNum1 = null; IsFirstNum1 = true; break;
                    case 2: writerNum2?.DetachStream(); _socketNum2?.Dispose(); writerNum2 = null; readerNum2 = null; _socketNum2 = null; IsFirstNum2 = true; break;
                    case 3: writerNum3?.DetachStream(); _socketNum3?.Dispose(); writerNum3 = null; readerNum3 = null; _socketNum3 = null; IsFirstNum3 = true; break;
                    case 4: writerNum4?.DetachStream(); _socketNum4?.Dispose(); writerNum4 = null; readerNum4 = null; _socketNum4 = null; IsFirstNum4 = true; break;
                    case 5: writerNum5?.DetachStream(); _socketNum5?.Dispose(); writerNum5 = null; readerNum5 = null; _socketNum5 = null; IsFirstNum5 = true; break;
                    case 6: writerNum6?.DetachStream(); _socketNum6?.Dispose(); writerNum6 = null; readerNum6 = null; _socketNum6 = null; IsFirstNum6 = true; break;
                    case 7: writerNum7?.DetachStream(); _socketNum7?.Dispose(); writerNum7 = null; readerNum7 = null; _socketNum7 = null; IsFirstNum7 = true; break;
                    case 8: writerNum8?.DetachStream(); _socketNum8?.Dispose(); writerNum8 = null; readerNum8 = null; _socketNum8 = null; IsFirstNum8 = true; break;
                    case 9: writerNum9?.DetachStream(); _socketNum9?.Dispose(); writerNum9 = null; readerNum9 = null; _socketNum9 = null; IsFirstNum9 = true; break;
                    case 10: writerNum10?.DetachStream(); _socketNum10?.Dispose(); writerNum10 = null; readerNum10 = null; _socketNum10 = null; IsFirstNum10 = true; break;
                    default: return 1;
                }
                isConnected[index - 1] = 0;
                if (index == selport)
                    iConnecting = 0;
                return 0;
            }
            catch (Exception)
            {
                return 2;
            }
        }

        public Task<int> Write(byte[] data, int length)
        {
            return Send(data, length);
        }

        public Task<int> SendData(byte[] data, int length, int timeout)
        {
            return Send(data, length);
        }

        public Task<long> PrintResults()
        {
            return SendRecv(selport, null, null, null);
        }

        public Task<long> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3)
        {
            this.Track1 = Track1;
            this.Track2 = Track2;
            this.Track3 = Track3;
            return Start();
        }

        public Task<long> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3, byte[] Track4)
        {
            this.Track1 = Track1;
            this.Track2 = Track2;
            this.Track3 = Track3;
            this.Track4 = Track4;
            return read();
        }

        public Task<long> ReadCancel()
        {
            return SyncBTD(selport);
        }

        /// <summary>Reads one byte (ReadBytes(1)): the byte, or 255 when none came.</summary>
        public Task<byte> Receive()
        {
            return ReadBytes(1);
        }

        /// <summary>An RFCOMM link is a serial port (the Serial Port Profile).</summary>
        public bool IsSerial()
        {
            return true;
        }

        /// <summary>Reads one byte: 1 when read, 0 when none came, 2 on an error.</summary>
        public int ReadByte(out byte data)
        {
            data = 0;
            try
            {
                DataReader r = SelectedReader();
                if (r.LoadAsync(1).AsTask().Result != 1)
                    return 0;
                data = r.ReadByte();
                return 1;
            }
            catch (Exception)
            {
                return 2;
            }
        }

        /// <summary>Reads what has arrived into buf (up to its length), waiting for at least one byte; read is the count.</summary>
        public void Read(byte[] buf, ref int read)
        {
            read = PortReceive.Load(SelectedReader(), buf, 0, buf.Length, System.Threading.Timeout.Infinite);
        }

        /// <summary>Waits up to timeout ms for data; what came is kept in rcvdata for rcv. True when something came.</summary>
        public bool ReadString(int timeout)
        {
            return PortReceive.ReadString(SelectedReader(), ref rcvdata, timeout);
        }

        /// <summary>Hands out what ReadString kept, else what arrives within 100 ms (PortReceive.rcv).</summary>
        public int rcv(byte[] buf, int size, int pos)
        {
            return PortReceive.rcv(SelectedReader(), ref rcvdata, buf, size, pos);
        }

        private DataReader SelectedReader()
        {
            switch (selport)
            {
                case 1: return readerNum1;
                case 2: return readerNum2;
                case 3: return readerNum3;
                case 4: return readerNum4;
                case 5: return readerNum5;
                case 6: return readerNum6;
                case 7: return readerNum7;
                case 8: return readerNum8;
                case 9: return readerNum9;
                case 10: return readerNum10;
                default: return null;
            }
        }
    }
}
