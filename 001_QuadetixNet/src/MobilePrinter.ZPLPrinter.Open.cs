/*
 * Performs a challenge-response check with the connected printer and records the outcome in
 * bOpened. A nine-byte command carrying five random bytes is sent over the port that
 * Connectinterface selects, and five reply bytes are read back. Each reply byte must equal the
 * matching random byte XORed with a fixed character. The method returns 0 on a match and -1
 * otherwise.
 */
using System;
using System.Threading.Tasks;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        public partial class ZPLPrinter
        {
            private async Task<int> Open()
            {
                byte[] InfoCMD = new byte[9];
                byte[] RCVCMD = new byte[8];
                byte[] CloseCMD = new byte[8];

                InfoCMD[0] = 0x1C;
                InfoCMD[1] = 0x5E;
                InfoCMD[2] = 0x3F;

                // Positions 3, 5 and 7 get RandomByte and positions 4 and 6 get RandomReverseByte;
                // these five bytes are the challenge.
                for (int i = 3; i <= 7; i++)
                {
                    if (i % 2 > 0)
                        InfoCMD[i] = RandomByte();
                    else
                        InfoCMD[i] = RandomReverseByte();
                }

                InfoCMD[8] = 0x00;

                // This builds the expected reply: byte k is challenge byte k+3 XORed with a fixed
                // character, so a challenge byte of 0x10 paired with 'S' (0x53) expects 0x43.
                CloseCMD[0] = 0x00;
                CloseCMD[0] = (byte)(InfoCMD[3] ^ 'S');
                CloseCMD[1] = 0x00;
                CloseCMD[1] = (byte)(InfoCMD[4] ^ 'E');
                CloseCMD[2] = 0x00;
                CloseCMD[2] = (byte)(InfoCMD[5] ^ 'W');
                CloseCMD[3] = 0x00;
                CloseCMD[3] = (byte)(InfoCMD[6] ^ 'O');
                CloseCMD[4] = 0x00;
                CloseCMD[4] = (byte)(InfoCMD[7] ^ 'O');

                for (int i = 0; i < RCVCMD.Length; i++)
                    RCVCMD[i] = 0;

                // Case 0 is Bluetooth over the static shared port and case 1 is WiFi; any other
                // value reads nothing, so the comparison runs against the zeroed reply buffer.
                switch (Connectinterface)
                {
                    case 0:
                        await MobilePrinter.ZPLPrinter.bluetoothport.Send(InfoCMD, 9);
                        await MobilePrinter.ZPLPrinter.bluetoothport.ReadBytes(6);

                        for (int i = 0; i < 5; i++)
                        {
                            RCVCMD[i] = await MobilePrinter.ZPLPrinter.bluetoothport.GetByte(i);
                        }
                        break;
                    case 1:
                        await wifiport.Send(InfoCMD, 9);
                        await wifiport.ReadBytes(6);

                        for (int i = 0; i < 5; i++)
                        {
                            RCVCMD[i] = await wifiport.GetByte(i);
                        }
                        break;
                    default:

                        break;
                }

                // Only the first five bytes are compared, and a single mismatch clears bOpened and
                // returns -1.
                for (int i = 0; i < 5; i++)
                {
                    if (CloseCMD[i] != RCVCMD[i])
                    {
                        this.bOpened = false;
                        return -1;
                    }
                }
                this.bOpened = true;
                return 0;
            }
        }
    }
}
