/*
 * Asks the connected printer for a four-byte status reply over the port that Connectinterface
 * selects. It turns two status bit masks into the result and the bOpened flag. ConnectPrinter
 * calls it after opening a link to decide whether the connection succeeded.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Storage.Streams;
using Windows.Devices.Enumeration;
using Windows.Devices.PointOfService;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace Quadetix.Net
{
    public partial class POSPrinter
    {
        public partial class ESCPOSPrinter
        {

            //プリンタステータスチェック
            //戻り値 0:正常、-1:オープン
            public async Task<int> TELRADOR_ID_Check()
            {
                //プリンタに送信
                byte[] data = {0x1D,0x61,0xFF};
                // Only the first four of the 128 bytes are filled. If Connectinterface matches
                // neither port, all four stay zero and the check reports success.
                byte[] buffer = new byte[128];      //受取BUFFER

                //返却データ取得
                if (Connectinterface == Settings.CPL_PORT_WIFI)
                {
                    await wifiport.Send(data, data.Length);
                    // ReadBytes(4) comes first; GetByte then fetches the four reply bytes by
                    // index.
                    await wifiport.ReadBytes(4);
                    for (int i = 0; i < 4; i++)
                    {
                        buffer[i] = await wifiport.GetByte(i);
                    }
                }
                else if (Connectinterface == Settings.CPL_PORT_BT)
                {
                    await bluetoothport.Send(data, data.Length);
                    await bluetoothport.ReadBytes(4);
                    for (int i = 0; i < 4; i++)
                    {
                        buffer[i] = await bluetoothport.GetByte(i);
                    }
                }

                //返却データをチェック
                if ((buffer[2] & 0x0C) > 0)
                {
                    // Either bit of mask 0x0C in byte 2 fails the check; for example, a byte of
                    // 0x04 does. Byte 0 is tested only when both of those bits are clear.
                    this.bOpened = false;       //2byte CXのドロワorステータス　2byte CXWGのドロワポート用ステータス
                    return -1;
                }
                else if ((buffer[0] & 0x20) > 0) //2byte CXのretry要求add0620
                {
                    this.bOpened = false;
                    return -1;
                }else
                {
                    // bOpened becomes true only when neither mask matches; for example, when byte
                    // 0 and byte 2 are both 0x00.
                    this.bOpened = true;
                    return 0;
                }
            }
        }
    }
}
