using System;
using System.Threading.Tasks;
using Windows.UI.Xaml.Media.Imaging;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        public partial class ESCPOSPrinter
        {
            /// <summary>GS a n: switches automatic status back on; the printer answers with its 4-byte status frame.</summary>
            static readonly byte[] CheckASB = { 0x1D, 0x61, 0xFF };

            // Card data that SelectTrack reads: lengths of tracks 1-9, lengths of the encrypted
            // tracks 6-9, and whether a second track follows.
            long Track1Length, Track2Length, Track3Length, Track4Length, Track6Length, Track7Length, Track8Length, Track9Length;
            long Track6Enc, Track7Enc, Track8Enc, Track9Enc;
            bool secondtrack;

            /// <summary>The printer's print-results status (Print), after a wait of milliseconds when given (Print(ms)).</summary>
            Task<long> BlackMarkSensor()
            {
                return Print();
            }

            Task<long> BlackMarkSensor(long milliseconds)
            {
                return Print(milliseconds);
            }

            static int GetMin(int a, int b)
            {
                return Math.Min(a, b);
            }

            /// <summary>Copies count bytes of src from srcpos into dest at destpos (as far as dest reaches); returns the count copied.</summary>
            static int sendD20(byte[] dest, int destpos, byte[] src, int srcpos, int count)
            {
                int n = Math.Max(0, Math.Min(count, dest.Length - destpos));
                Array.Copy(src, srcpos, dest, destpos, n);
                return n;
            }
        }
    }

    /// <summary>A bitmap's pixels as packed 32-bit BGRA values, one int per pixel (the fallback when WriteableBitmapExtensions.GetPixelsMethod is unset).</summary>
    public static class MagicWriteableBitmapPixelsExtension
    {
        public static Func<WriteableBitmap, int[]> Pixels = bmp =>
        {
            byte[] b = System.Runtime.InteropServices.WindowsRuntime.WindowsRuntimeBufferExtensions.ToArray(bmp.PixelBuffer);
            int[] p = new int[b.Length / 4];
            Buffer.BlockCopy(b, 0, p, 0, p.Length * 4);
            return p;
        };
    }
}
