using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage.Streams;

namespace Quadetix.Net
{
    /// <summary>
    /// The receiving side that WiFiPort and BluetoothPort share (Read, ReadString, rcv), each on its
    /// own reader (Wi-Fi's one, or the selected Bluetooth slot's) and its own kept bytes (rcvdata).
    /// </summary>
    internal static class PortReceive
    {
        // Waits up to timeout ms for data; what came is added to kept. True when something came.
        internal static bool ReadString(DataReader reader, ref byte[] kept, int timeout)
        {
            byte[] buf = new byte[512];
            int n = Load(reader, buf, 0, buf.Length, timeout);
            if (n <= 0)
                return false;
            byte[] all = new byte[kept.Length + n];
            Array.Copy(kept, all, kept.Length);
            Array.Copy(buf, 0, all, kept.Length, n);
            kept = all;
            return true;
        }

        // Hands out received bytes into buf from position pos (at most size - pos): first those
        // ReadString kept, else what arrives within 100 ms. Returns the count, 0 when none.
        internal static int rcv(DataReader reader, ref byte[] kept, byte[] buf, int size, int pos)
        {
            int room = Math.Min(size, buf.Length) - pos;
            if (room <= 0)
                return 0;
            if (kept.Length > 0)
            {
                int n = Math.Min(room, kept.Length);
                Array.Copy(kept, 0, buf, pos, n);
                kept = kept.AsSpan(n).ToArray();
                return n;
            }
            return Load(reader, buf, pos, room, 100);
        }

        // A record can arrive in several loads: loads more until data holds the 0x03 end byte or the
        // stream has no more, and returns all that came.
        internal static async Task<byte[]> LoadToRecordEnd(DataReader reader, byte[] data, uint count)
        {
            reader.InputStreamOptions = InputStreamOptions.Partial;
            while (Array.IndexOf(data, (byte)0x03) < 0)
            {
                uint more = await reader.LoadAsync(count);
                if (more == 0)
                    break;
                byte[] moreData = new byte[more];
                reader.ReadBytes(moreData);
                data = data.Concat(moreData).ToArray();
            }
            return data;
        }

        // Loads up to count bytes into buf at pos, waiting up to timeout ms; returns the count, 0 when none, -1 on an error.
        internal static int Load(DataReader reader, byte[] buf, int pos, int count, int timeout)
        {
            try
            {
                reader.InputStreamOptions = InputStreamOptions.Partial;
                Task<uint> load = reader.LoadAsync((uint)count).AsTask();
                if (!load.Wait(timeout))
                    return 0;
                int n = (int)Math.Min(load.Result, (uint)count);
                byte[] data = new byte[n];
                reader.ReadBytes(data);
                Array.Copy(data, 0, buf, pos, n);
                return n;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
