/*
 * Writes up to four tracks through the port in order 1 to 4. Each non-null track is first passed
 * through PrintDriver.AddLineFeedsAndResetToTrack with its track number, then sent with the
 * single-buffer Write overload.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using static Xamarin.Quadetix.UwpSDK.UwpHelpers;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class BluetoothPort
    {
        /// <summary>
        /// Null tracks are skipped, so all-null input returns 0. A short write on any track returns
        /// 0 at once and later tracks are not attempted, though earlier tracks have already been
        /// sent.
        /// </summary>
        public async Task<int> Write(byte[] Track1, byte[] Track2, byte[] Track3, byte[] Track4)
        {
            // Sums only fully written tracks.
            int Bytes = 0;
            byte[] Buffer;

            if (Track1 != null)
            {
                Buffer = Quadetix.PrintDriver.AddLineFeedsAndResetToTrack(Track1, 1);

                var TrackBytes = await Write(Buffer);

                // Checks against the prepared buffer's length, since that buffer is what was
                // actually written.
                if (TrackBytes == Buffer.Length)
                    Bytes += TrackBytes;
                else
                    return 0;
            }

            if (Track2 != null)
            {
                Buffer = Quadetix.PrintDriver.AddLineFeedsAndResetToTrack(Track2, 2);

                var TrackBytes = await Write(Buffer);

                if (TrackBytes == Buffer.Length)
                    Bytes += TrackBytes;
                else
                    return 0;
            }

            if (Track3 != null)
            {
                Buffer = Quadetix.PrintDriver.AddLineFeedsAndResetToTrack(Track3, 3);
                
                var TrackBytes = await Write(Buffer);
                
                if (TrackBytes == Buffer.Length)
                    Bytes += TrackBytes;
                else
                    return 0;
            }
            
            if (Track4 != null)
            {
                // Track 4 is written last, so a short write here still discards the count from
                // tracks 1 to 3.
                Buffer = Quadetix.PrintDriver.AddLineFeedsAndResetToTrack(Track4, 4);
                
                var TrackBytes = await Write(Buffer);
                
                if (TrackBytes == Buffer.Length)
                    Bytes += TrackBytes;
                else
                    return 0;
            }

            // For example, tracks 1 and 3 giving fully written 40- and 25-byte buffers return 65.
            return (int)Bytes;
        }
    }
}
