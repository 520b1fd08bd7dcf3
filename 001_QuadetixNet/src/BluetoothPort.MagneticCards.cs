/*
 * Reads one magnetic-card record from the Bluetooth input stream and applies one of four track
 * setters chosen by a byte in that record. It then sends a length through access and lengthBuffer,
 * sends the record itself, and keeps the record in magneticTracks. It depends on state shared
 * across the partial class: magneticTracks, both socket streams, access and lengthBuffer.
 */
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using System.Linq;
using Windows.Devices.Bluetooth;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Storage.Streams;


namespace Quadetix.Net
{
    public partial class BluetoothPort
    {
        async public Task<long> ProcessMagneticCardsAsync(byte[] Track1,
                           byte[] Track2,
                           byte[] Track3,
                           byte[] Track4)
        {
            uint iUpperBound = 0;
            uint iSize = 0;
            byte[] dataMagneticBuffer;
            uint writeResult;

            InitMagneticTracks();

            iUpperBound = 0;
            // The expected record size is read only after InitMagneticTracks has run, so these two
            // steps must stay in this order.
            iUpperBound += (uint)magneticTracks.UpperBound;

            dataMagneticBuffer = new byte[iUpperBound];

            // Read as much data as possible into dataMagnetic
            uint readResult = await bluetoothSocketInputStream.LoadAsync(iUpperBound);
            // LoadAsync can return fewer bytes than asked. For example, with an upper bound of 100
            // and 60 bytes loaded, this array holds 60 bytes.
            dataMagneticBuffer = new byte[readResult];
            bluetoothSocketInputStream.ReadBytes(dataMagneticBuffer);
            iSize += readResult;

            // Read the rest of the data
            if (iSize != iUpperBound)
            {
                // Only one more load is made, for the remainder (40 in that example), so the
                // record can still end up short.
                uint count = iUpperBound - iSize;
                uint tmpLoadResult = await bluetoothSocketInputStream.LoadAsync(count);
                byte[] tmpMagneticBuffer = new byte[tmpLoadResult];
                bluetoothSocketInputStream.ReadBytes(tmpMagneticBuffer);

                dataMagneticBuffer = dataMagneticBuffer.Concat(tmpMagneticBuffer).ToArray();
            }

            // Byte index 4 picks the track. A record under five bytes throws
            // IndexOutOfRangeException, and values outside 1–4 apply no track.
            switch (dataMagneticBuffer[4])
            {
                case 1:
                    SETMSR_Track1(Track1);
                    break;
                case 2:
                    SETMSR_Track2(Track2);
                    break;
                case 3:
                    SETMSR_Track3(Track3);
                    break;
                case 4:
                    SETMSR_Track4(Track4);
                    break;
                default:
                    break;
            }

            access.ByteOrder = ByteOrder.LittleEndian;
            access.WriteInt32(dataMagneticBuffer.Length);

            uint writeLenghtResult = await bluetoothSocketOutputStream.WriteAsync(lengthBuffer);
            writeResult = await bluetoothSocketOutputStream.WriteAsync(dataMagneticBuffer.AsBuffer());
            // The record just received replaces magneticTracks for later calls.
            magneticTracks = dataMagneticBuffer;

            // Success needs only a nonzero first read and a nonzero data write. The byte count
            // from the length write does not affect the result.
            if (readResult != 0 && writeResult != 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }
}
