// Stands in for Windows.Storage.Streams (IBuffer, IInputStream/IOutputStream/IRandomAccessStream,
// InMemoryRandomAccessStream, DataReader, DataWriter). Every stream wraps a .NET Stream (a socket's
// NetworkStream, a FileStream or a MemoryStream), so reads and writes are real.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Storage.Streams
{
    public enum InputStreamOptions : uint { None = 0, Partial = 1, ReadAhead = 2 }
    public enum ByteOrder { LittleEndian = 0, BigEndian = 1 }
    public enum UnicodeEncoding { Utf8 = 0, Utf16LE = 1, Utf16BE = 2 }

    public interface IBuffer
    {
        uint Capacity { get; }
        uint Length { get; set; }
    }

    public interface IInputStream : IDisposable { }
    public interface IOutputStream : IDisposable
    {
        IAsyncOperation<bool> FlushAsync();
    }

    public interface IRandomAccessStream : IInputStream, IOutputStream
    {
        ulong Size { get; set; }
        ulong Position { get; }
        bool CanRead { get; }
        bool CanWrite { get; }
        void Seek(ulong position);
        IInputStream GetInputStreamAt(ulong position);
        IOutputStream GetOutputStreamAt(ulong position);
        IRandomAccessStream CloneStream();
        IAsyncOperation<uint> WriteAsync(IBuffer buffer);
    }

    public interface IRandomAccessStreamWithContentType : IRandomAccessStream
    {
        string ContentType { get; }
    }

    /// <summary>A buffer over a byte array (WinRT Windows.Storage.Streams.Buffer).</summary>
    public sealed class Buffer : IBuffer
    {
        internal readonly byte[] Array;
        internal readonly int Offset;
        private uint length;
        public Buffer(uint capacity) : this(new byte[capacity], 0, (int)capacity, 0) { }
        internal Buffer(byte[] array, int offset, int capacity, int length)
        {
            Array = array; Offset = offset; Capacity = (uint)capacity; this.length = (uint)length;
        }
        public uint Capacity { get; }
        public uint Length { get => length; set => length = value; }
    }

    /// <summary>The .NET stream behind a stand-in WinRT stream.</summary>
    internal interface IHasStream
    {
        Stream Stream { get; }
    }

    internal class NetStream : IRandomAccessStreamWithContentType, IHasStream
    {
        public Stream Stream { get; }
        private readonly bool ownsStream;
        internal NetStream(Stream stream, bool ownsStream = true, string contentType = "")
        {
            Stream = stream; this.ownsStream = ownsStream; ContentType = contentType;
        }
        public string ContentType { get; }
        public ulong Size { get => (ulong)Stream.Length; set => Stream.SetLength((long)value); }
        public ulong Position => (ulong)Stream.Position;
        public bool CanRead => Stream.CanRead;
        public bool CanWrite => Stream.CanWrite;
        public void Seek(ulong position) => Stream.Position = (long)position;
        public IInputStream GetInputStreamAt(ulong position) { Stream.Position = (long)position; return new NetStream(Stream, false); }
        public IOutputStream GetOutputStreamAt(ulong position) { Stream.Position = (long)position; return new NetStream(Stream, false); }
        public IRandomAccessStream CloneStream() => new NetStream(Stream, false, ContentType);
        public IAsyncOperation<uint> WriteAsync(IBuffer buffer) => Write(buffer).AsAsyncOperation();
        private async Task<uint> Write(IBuffer buffer)
        {
            var b = (Buffer)buffer;
            await Stream.WriteAsync(b.Array, b.Offset, (int)b.Length);
            return b.Length;
        }
        public IAsyncOperation<bool> FlushAsync() => Flush().AsAsyncOperation();
        private async Task<bool> Flush() { await Stream.FlushAsync(); return true; }
        public void Dispose() { if (ownsStream) Stream.Dispose(); }
    }

    /// <summary>A random-access stream in memory (a MemoryStream).</summary>
    public sealed class InMemoryRandomAccessStream : IRandomAccessStream, IHasStream
    {
        private readonly NetStream s = new NetStream(new MemoryStream());
        public Stream Stream => s.Stream;
        public ulong Size { get => s.Size; set => s.Size = value; }
        public ulong Position => s.Position;
        public bool CanRead => true;
        public bool CanWrite => true;
        public void Seek(ulong position) => s.Seek(position);
        public IInputStream GetInputStreamAt(ulong position) => s.GetInputStreamAt(position);
        public IOutputStream GetOutputStreamAt(ulong position) => s.GetOutputStreamAt(position);
        public IRandomAccessStream CloneStream() => s.CloneStream();
        public IAsyncOperation<uint> WriteAsync(IBuffer buffer) => s.WriteAsync(buffer);
        public IAsyncOperation<bool> FlushAsync() => s.FlushAsync();
        public void Dispose() => s.Dispose();
    }

    /// <summary>
    /// Writes buffered bytes to the stream on StoreAsync (WinRT DataWriter).
    /// </summary>
    public sealed class DataWriter : IDisposable
    {
        private IOutputStream output;
        private readonly MemoryStream pending = new MemoryStream();
        public DataWriter() { }
        public DataWriter(IOutputStream outputStream) { output = outputStream; }
        public ByteOrder ByteOrder { get; set; }
        public UnicodeEncoding UnicodeEncoding { get; set; }
        public uint UnstoredBufferLength => (uint)pending.Length;
        public void WriteBytes(byte[] value) => pending.Write(value, 0, value.Length);
        public void WriteByte(byte value) => pending.WriteByte(value);
        /// <summary>
        /// WriteString always encodes UTF-8 and ByteOrder is never read here, while WinRT's
        /// DataWriter honours UnicodeEncoding, UTF-16 forms included, and ByteOrder for multi-byte
        /// values.
        /// </summary>
        public uint WriteString(string value)
        {
            byte[] b = global::System.Text.Encoding.UTF8.GetBytes(value);
            pending.Write(b, 0, b.Length);
            return (uint)b.Length;
        }
        public IBuffer DetachBuffer()
        {
            byte[] b = pending.ToArray();
            pending.SetLength(0);
            return new Buffer(b, 0, b.Length, b.Length);
        }
        public IAsyncOperation<uint> StoreAsync() => Store().AsAsyncOperation();
        private async Task<uint> Store()
        {
            byte[] b = pending.ToArray();
            pending.SetLength(0);
            Stream s = ((IHasStream)output).Stream;
            await s.WriteAsync(b, 0, b.Length);
            await s.FlushAsync();
            return (uint)b.Length;
        }
        public IAsyncOperation<bool> FlushAsync() => output.FlushAsync();
        public IOutputStream DetachStream() { var o = output; output = null; return o; }
        public void Dispose() { output?.Dispose(); output = null; }
    }

    /// <summary>
    /// Loads bytes from the stream into its own buffer and hands them out (WinRT DataReader).
    /// With InputStreamOptions.Partial, LoadAsync returns what has arrived, waiting for at least one
    /// byte (0 at end of stream); otherwise it waits for the whole count. A load that is still
    /// running when the next one starts is awaited first, and bytes already loaded and not yet
    /// read are reported by the next load.
    /// </summary>
    public sealed class DataReader : IDisposable
    {
        private IInputStream input;
        private readonly List<byte> loaded = new List<byte>();
        private Task<uint> inFlight;
        public DataReader(IInputStream inputStream) { input = inputStream; }
        public InputStreamOptions InputStreamOptions { get; set; }
        public ByteOrder ByteOrder { get; set; }
        public UnicodeEncoding UnicodeEncoding { get; set; }
        public uint UnconsumedBufferLength { get { lock (loaded) return (uint)loaded.Count; } }

        public static DataReader FromBuffer(IBuffer buffer)
        {
            var b = (Buffer)buffer;
            var r = new DataReader(null);
            for (int i = 0; i < b.Length; i++) r.loaded.Add(b.Array[b.Offset + i]);
            return r;
        }

        public IAsyncOperation<uint> LoadAsync(uint count)
        {
            Task<uint> previous = inFlight;
            Task<uint> t = Load(previous, count);
            inFlight = t;
            return t.AsAsyncOperation();
        }

        private async Task<uint> Load(Task<uint> previous, uint count)
        {
            if (previous != null)
                await previous;
            if (UnconsumedBufferLength > 0 && (InputStreamOptions & InputStreamOptions.Partial) != 0)
                return UnconsumedBufferLength;
            Stream s = ((IHasStream)input).Stream;
            byte[] chunk = new byte[Math.Max(count, 1)];
            int total = 0;
            while (total < count)
            {
                int n = await s.ReadAsync(chunk, 0, (int)count - total);
                if (n <= 0) break;
                lock (loaded) for (int i = 0; i < n; i++) loaded.Add(chunk[i]);
                total += n;
                if ((InputStreamOptions & InputStreamOptions.Partial) != 0) break;
            }
            return UnconsumedBufferLength;
        }

        public byte ReadByte()
        {
            lock (loaded)
            {
                if (loaded.Count == 0) throw new InvalidOperationException("The operation attempted to access data outside the valid range");
                byte b = loaded[0];
                loaded.RemoveAt(0);
                return b;
            }
        }

        public void ReadBytes(byte[] value)
        {
            lock (loaded)
            {
                if (loaded.Count < value.Length) throw new InvalidOperationException("The operation attempted to access data outside the valid range");
                loaded.CopyTo(0, value, 0, value.Length);
                loaded.RemoveRange(0, value.Length);
            }
        }

        public IBuffer ReadBuffer(uint length)
        {
            byte[] b = new byte[length];
            ReadBytes(b);
            return new Buffer(b, 0, b.Length, b.Length);
        }

        /// <summary>
        /// codeUnitCount is taken as a byte count and decoded as UTF-8 whatever UnicodeEncoding
        /// says, while WinRT reads that many UTF-16 code units when UnicodeEncoding is a UTF-16
        /// form.
        /// </summary>
        public string ReadString(uint codeUnitCount)
        {
            byte[] b = new byte[codeUnitCount];
            ReadBytes(b);
            return global::System.Text.Encoding.UTF8.GetString(b);
        }

        public IInputStream DetachStream() { var i = input; input = null; return i; }
        public void Dispose() { input?.Dispose(); input = null; }
    }
}
