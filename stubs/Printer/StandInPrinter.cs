// Stand-in for the printer device that Quadetix.Net (001) talks to over Wi-Fi (TCP) and over the
// RFCOMM channel of a stand-in Bluetooth printer (a loopback endpoint). A TCP server on 127.0.0.1
// that records every byte received and answers the requests the library reads, as a printer in
// normal state does. Magnetic-card tracks come only from CardTracks (the program's arguments).
// It holds no key: the vendor challenge (1C 5E 3F + 5 bytes + 00) gets an answer that fails.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Quadetix.Stubs.Printer
{
    public sealed class StandInPrinter : IDisposable
    {
        private sealed class Connection
        {
            public TcpClient Client;
            public NetworkStream Stream;
            public byte[] Pending = new byte[0];   // tail that may be a request cut short
            public bool Armed;                     // an MSR read waits for a card
            public bool Selected;                  // ESC M n chose tracks: a card comes 1.5 s later
        }

        // Requests the library reads an answer to; -1 = any byte.
        private static readonly int[] Asb = { 0x1D, 0x61, 0xFF };
        private static readonly int[] DleEot = { 0x10, 0x04, -1 };
        private static readonly int[] LabelStatus = { 0x1B, 0x66 };
        private static readonly int[] PrintResult = { 0x1D, 0x28, 0x48, 0x06, 0x00, 0x30, 0x30, -1, -1, -1, -1 };
        private static readonly int[] MsrArm = { 0x1C, 0x4D, -1 };
        private static readonly int[] MsrSelect = { 0x1B, 0x4D, -1, 0x00 };
        private static readonly int[] Challenge = { 0x1C, 0x5E, 0x3F, -1, -1, -1, -1, -1, 0x00 };
        private static readonly int[] MsrCancelText = "~MSRRDCANC".Select(ch => (int)ch).ToArray();
        private static readonly int[] MsrArmText = "~MSRRD".Select(ch => (int)ch).ToArray();
        private static readonly int[] LabelId = "\x1B##PCL,PRINTER,##".Select(ch => (int)ch).ToArray();
        private static readonly Encoding Latin1 = Encoding.Latin1;

        private readonly TcpListener listener;
        private readonly List<byte> received = new List<byte>();
        private readonly List<Connection> connections = new List<Connection>();
        private string[] cardTracks;
        private bool disposed;
        private Action<string> log;

        public StandInPrinter(int port = 0)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public string[] CardTracks
        {
            get { return cardTracks; }
            set
            {
                cardTracks = value;
                // A card swiped while a read is armed is answered at once.
                if (value != null)
                    lock (connections)
                        foreach (Connection c in connections.Where(c => c.Armed).ToList())
                            Swipe(c);
            }
        }

        public byte[] Received { get { lock (received) return received.ToArray(); } }

        public string ReceivedText { get { return Latin1.GetString(Received); } }

        public void Clear()
        {
            lock (received) received.Clear();
        }

        // Waits until what was received meets the condition, at most ms milliseconds.
        public bool WaitFor(Func<byte[], bool> condition, int ms)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(ms);
            lock (received)
            {
                while (!condition(received.ToArray()))
                {
                    int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0 || !Monitor.Wait(received, left))
                        return condition(received.ToArray());
                }
                return true;
            }
        }

        public void Dispose()
        {
            disposed = true;
            listener.Stop();
            lock (connections)
            {
                foreach (Connection c in connections)
                    c.Client.Close();
                connections.Clear();
            }
        }

        private void AcceptLoop()
        {
            while (!disposed)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                var c = new Connection { Client = client, Stream = client.GetStream() };
                lock (connections) connections.Add(c);
                new Thread(() => ReadLoop(c)) { IsBackground = true }.Start();
            }
        }

        private void ReadLoop(Connection c)
        {
            byte[] buf = new byte[4096];
            try
            {
                int n;
                while ((n = c.Stream.Read(buf, 0, buf.Length)) > 0)
                {
                    byte[] chunk = buf.Take(n).ToArray();
                    log?.Invoke("<- " + Show(chunk));
                    lock (received)
                    {
                        received.AddRange(chunk);
                        Monitor.PulseAll(received);
                    }
                    lock (connections) Answer(c, chunk);
                }
            }
            catch (Exception) { }
            lock (connections) connections.Remove(c);
            c.Client.Close();
        }

        // Looks for requests in what came, answering each; other data gets no answer.
        private void Answer(Connection c, byte[] chunk)
        {
            byte[] b = c.Pending.Concat(chunk).ToArray();
            int i = 0;
            while (i < b.Length)
            {
                int used = Request(c, b, i);
                if (used < 0)
                    break;  // may be a request cut short: keep it for the next chunk
                i += used > 0 ? used : 1;
            }
            c.Pending = b.Skip(i).ToArray();
        }

        // Bytes of the request at b[i] (answered), 0 if none starts there, -1 if one may be cut short.
        private int Request(Connection c, byte[] b, int i)
        {
            bool cut = false;
            int[] p;  // the request tried last, which is the one that matched
            if (Is(b, i, p = Asb, ref cut))
                Reply(c, 0x10, 0x00, 0x00, 0x00);  // ASB: no error bits
            else if (Is(b, i, p = DleEot, ref cut))
            {
                byte n = b[i + 2];
                c.Selected = c.Selected && n != 0x05 && n != 0x07;
                if ((n == 0x05 && c.Armed) || n == 0x07)
                    c.Armed = false;               // ENQ cancels an armed read, 7 ends it; no answer
                else if (n == 0x05)
                    Reply(c, 0x00);                // status: normal
                else if (n >= 1 && n <= 4)
                    Reply(c, 0x12);                // real-time status: fixed bits only
            }
            else if (Is(b, i, p = LabelStatus, ref cut))
                Reply(c, 0x00);                    // CPCL/ZPL status: normal
            else if (Is(b, i, p = LabelId, ref cut))
                Reply(c, 0x50, 0x43, 0x4C);        // ZPL ID check: "PCL", the mode the library compares
            else if (Is(b, i, p = PrintResult, ref cut))
                Reply(c, 0x37, 0x22, b[i + 7], b[i + 8], b[i + 9], b[i + 10], 0x00);  // process ID response
            else if (Is(b, i, p = Challenge, ref cut))
                Reply(c, b[i + 3], b[i + 4], b[i + 5], b[i + 6], b[i + 7], 0x00);   // no key: the challenge unchanged, never the answer
            else if (Is(b, i, p = MsrArm, ref cut))
                Arm(c);
            else if (Is(b, i, p = MsrSelect, ref cut))
                ArmLater(c);
            else if (Is(b, i, p = MsrCancelText, ref cut))
                c.Armed = false;
            else if (Is(b, i, p = MsrArmText, ref cut))
                Arm(c);
            else
                return cut ? -1 : 0;
            return p.Length;
        }

        private bool Is(byte[] b, int i, int[] pattern, ref bool cut)
        {
            for (int k = 0; k < pattern.Length; k++)
            {
                if (i + k >= b.Length)
                {
                    cut = true;
                    return false;
                }
                if (pattern[k] >= 0 && b[i + k] != pattern[k])
                    return false;
            }
            return true;
        }

        private void Arm(Connection c)
        {
            c.Armed = true;
            if (cardTracks != null)
                Swipe(c);
        }

        // ESC M n 00 selects the tracks, after which the library reads for its own answer for a
        // second: the card is swiped 1.5 s later, unless a status request or an end came first.
        private void ArmLater(Connection c)
        {
            c.Selected = true;
            System.Threading.Tasks.Task.Delay(1500).ContinueWith(_ =>
            {
                lock (connections)
                    if (c.Selected && cardTracks != null)
                        Swipe(c);
            });
        }

        // The card's tracks as the library parses them: 02 1C t1 1C t2 1C t3 [1C t4] 03.
        private void Swipe(Connection c)
        {
            var reply = new List<byte> { 0x02, 0x1C };
            reply.AddRange(Latin1.GetBytes(string.Join("\x1C", cardTracks)));
            reply.Add(0x03);
            c.Armed = c.Selected = false;
            Reply(c, reply.ToArray());
        }

        private void Reply(Connection c, params byte[] reply)
        {
            try
            {
                c.Stream.Write(reply, 0, reply.Length);  // one answer, one write
                log?.Invoke("-> " + Show(reply));
            }
            catch (Exception) { }
        }

        private static string Show(byte[] data)
        {
            string hex = BitConverter.ToString(data).Replace('-', ' ');
            string text = new string(data.Select(x => x >= 0x20 && x < 0x7F ? (char)x : '.').ToArray());
            return data.Length + " bytes: " + hex + "  |" + text + "|";
        }

        // dotnet run --project stubs/Printer -- <port> [track1 track2 track3 [track4]]
        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port) || (args.Length != 1 && args.Length != 4 && args.Length != 5))
            {
                Console.Error.WriteLine("usage: Printer <port> [track1 track2 track3 [track4]]");
                return 2;
            }
            var printer = new StandInPrinter(port);
            printer.log = line => Console.WriteLine(line);
            if (args.Length > 1)
                printer.CardTracks = args.Skip(1).ToArray();
            Console.WriteLine("stand-in printer listening on 127.0.0.1:" + printer.Port
                + (printer.CardTracks == null ? ", no card" : ", card: " + string.Join(" | ", printer.CardTracks)));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
