// Stands in for the .NET-for-Windows-Runtime extension methods: WindowsRuntimeBufferExtensions
// (System.Runtime.InteropServices.WindowsRuntime: AsBuffer, ToArray, AsStream over an IBuffer) and
// WindowsRuntimeStreamExtensions (System.IO: AsRandomAccessStream, AsStream, AsStreamForRead/Write).
// An IBuffer's stream reads and writes the buffer's own bytes.
using System.IO;
using WinBuffer = global::Windows.Storage.Streams.Buffer;
using global::Windows.Storage.Streams;

namespace System.Runtime.InteropServices.WindowsRuntime
{
    public static class WindowsRuntimeBufferExtensions
    {
        public static IBuffer AsBuffer(this byte[] source) => new WinBuffer(source, 0, source.Length, source.Length);
        public static IBuffer AsBuffer(this byte[] source, int offset, int length) => new WinBuffer(source, offset, length, length);
        public static IBuffer AsBuffer(this byte[] source, int offset, int length, int capacity) => new WinBuffer(source, offset, capacity, length);

        public static byte[] ToArray(this IBuffer source) => source.ToArray(0, (int)source.Length);

        public static byte[] ToArray(this IBuffer source, uint sourceIndex, int count)
        {
            // Only the stub's own Buffer works here; any other IBuffer throws
            // InvalidCastException, unlike the .NET extension.
            var b = (WinBuffer)source;
            byte[] o = new byte[count];
            Array.Copy(b.Array, b.Offset + (int)sourceIndex, o, 0, count);
            return o;
        }

        public static Stream AsStream(this IBuffer source)
        {
            var b = (WinBuffer)source;
            return new MemoryStream(b.Array, b.Offset, (int)b.Capacity, true, true);
        }

        public static void CopyTo(this byte[] source, IBuffer destination) => source.CopyTo(0, destination, 0, source.Length);

        public static void CopyTo(this byte[] source, int sourceIndex, IBuffer destination, uint destinationIndex, int count)
        {
            var b = (WinBuffer)destination;
            Array.Copy(source, sourceIndex, b.Array, b.Offset + (int)destinationIndex, count);
            if (destinationIndex + count > b.Length) b.Length = destinationIndex + (uint)count;
        }
    }
}

namespace System.IO
{
    public static class WindowsRuntimeStreamExtensions
    {
        public static IRandomAccessStream AsRandomAccessStream(this Stream stream) => new NetStream(stream);
        /// <summary>
        /// Streams not implementing IHasStream throw InvalidCastException here; .NET wraps any
        /// IRandomAccessStream.
        /// </summary>
        public static Stream AsStream(this IRandomAccessStream windowsRuntimeStream) => ((IHasStream)windowsRuntimeStream).Stream;
        public static Stream AsStreamForRead(this IInputStream windowsRuntimeStream) => ((IHasStream)windowsRuntimeStream).Stream;
        public static Stream AsStreamForWrite(this IOutputStream windowsRuntimeStream) => ((IHasStream)windowsRuntimeStream).Stream;
        public static IInputStream AsInputStream(this Stream stream) => new NetStream(stream);
        public static IOutputStream AsOutputStream(this Stream stream) => new NetStream(stream);
    }
}
