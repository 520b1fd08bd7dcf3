/*
 * Connects the ESC/POS printer over WiFi or Bluetooth, checks that it responds as expected, and
 * then routes disconnects and sends to whichever link is active. ConnectPrinter treats a port
 * above 257 as WiFi and any other value as a Bluetooth device number. Either way it runs the same
 * sequence: connect, TELRADOR_ID_Check, ASB, then copy MyCodePage onto the port. The shared
 * Connectinterface field records the link (0 Bluetooth, 1 WiFi), and both DisconnectPrinter
 * overloads and both PrinterSend overloads switch on it, so ConnectPrinter has to run first.
 * PrinterSend holds mobileSemaphore so only one caller enters a port's Send at a time.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Foundation;
using Windows.UI.Popups;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.DataTransfer;
using Windows.ApplicationModel.AppService;
using Windows.ApplicationModel.Resources;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;
using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Networking.Sockets;
using Windows.Networking;
using Windows.Foundation.Collections;
using Windows.UI.Xaml.Shapes;
using Windows.UI.StartScreen;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Data;
using Windows.Storage.Streams;
using Windows.UI.Core;
using Windows.UI.Notifications;
using Windows.System.Threading;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Graphics.Imaging;
using Windows.Graphics.Display;

namespace Xamarin.Quadetix.UwpSDK
{
    /// <summary>
    /// 携帯プリンタ操作
    /// </summary>
    public partial class MobilePrinter
    {
        /// <summary>
        /// POSプリンタ
        /// </summary>
        public partial class ESCPOSPrinter
        {
            #region public member

            /// <summary>
            /// プリンタ接続用クラス　WiFi
            /// </summary>
            public AsyncPort wifiport;

            #endregion
            /// <summary>
            /// プリンタ接続（まだBT検索していない場合はここで検索する。）
            /// </summary>
            public async Task<int> ConnectPrinter(int port, String name)
            {
                // Return codes: 0 is success, 2 means ASB setup failed, and 3 means the ID check
                // failed. -1 means the Bluetooth search left btsearch false or a
                // NullReferenceException escaped. A failed Bluetooth connect returns a device
                // number or the connect result itself.
                try
                {
                    // WiFi
                    if (port > 257)
                    {
                        // Set before connecting so that the DisconnectPrinter calls in the failure
                        // branches below take the WiFi branch.
                        Connectinterface = 1;
                        wifiport = WiFiPort.getInstance();

                        // ret is reassigned by the ID check on the next step, so the code returned
                        // on this path comes from TELRADOR_ID_Check and ASB, not from ConnectWiFi.
                        int ret = await wifiport.ConnectWiFi(name, port);

                        // SEWOOプリンターチェック
                        ret = await TELRADOR_ID_Check();

                        // Only a printer that passes the ID check gets ASB switched on.
                        if (ret == 0)
                        {
                            // ASB on に設定
                            ret = await ASB();

                            if (ret == 0)//セット成功
                            {
                                // TELRADOR プリンターの場合コードページセット
                                wifiport.CodePage = MyCodePage;

                                // The code page is copied onto the port only after both the ID
                                // check and ASB succeed.
                                return 0; //セット成功
                            }
                            else //設定失敗
                            {
                                //// ASB on 設定に失敗した場合はプリンタ切り離し
                                ret = await DisconnectPrinter();

                                return 2; //SEWOOじゃない?
                            }
                        }
                        else//プリンター未接続
                        {
                            // Disconnects before returning 3 so the link is not left open; this
                            // includes the 1.5 s wait inside DisconnectPrinter.
                            ret = await DisconnectPrinter();//後始末。

                            return 3;
                        }

                    }
                    else
                    {
                        // If the search still leaves btsearch false, control falls through to the
                        // -1 return at the end.
                        if (!btsearch)//まだ検索していないなら検索
                        {
                            await SearchBluetooth();
                        }
                        //すでに検索済みならそのままコネクトしに行く
                        if (btsearch)//検索してみて０なら「ー１」
                        {
                            //ボタンを押してデバイスが見つかったので接続開始
                            if (port == 0)//port指定(0)の時は一つずつしらべる。
                            {
                                // Port 0 means try every searched device in turn, numbered from 1.
                                // With SearchedDeviceCnt 3, devices 1, 2 and 3 are connected one
                                // after another.
                                for (int i = 0; i < bluetoothport.SearchedDeviceCnt; i++)
                                {
                                    // Short pause before each connect attempt.
                                    await Task.Delay(TimeSpan.FromMilliseconds(250));

                                    // A nonzero result ends the loop by returning the 1-based
                                    // device number; for example, a failure on the second device
                                    // returns 2.
                                    int ret_bt = await bluetoothport.ConnectBluetooth((ulong)(i + 1));

                                    // Set after connecting so that the DisconnectPrinter calls
                                    // below take the Bluetooth branch.
                                    Connectinterface = 0;

                                    if (ret_bt == 0)//セット成功
                                    {
                                        //ストアをセットするのにどうしても時間がかかる。-->よけいなのかもしれない。
                                        await Task.Delay(TimeSpan.FromMilliseconds(600));

                                        // SEWOOプリンターチェック
                                        int ret_TELRADOR = await TELRADOR_ID_Check();

                                        if (ret_TELRADOR == 0)//SEWOOプリンターだった
                                        {
                                            // ASB on に設定
                                            int ret_asb = await ASB();
                                            // On success the device stays connected and the loop
                                            // moves on, setting the code page on bluetoothport
                                            // again for each device.
                                            if (ret_asb == 0)//セット成功
                                            {
                                                // TELRADOR プリンターの場合コードページセット
                                                bluetoothport.CodePage = MyCodePage;

                                                //次のデバイスへ
                                            }
                                            else
                                            {
                                                // Only the failing device is disconnected, and the
                                                // loop stops at the first failure.
                                                await DisconnectPrinter(i + 1);

                                                return 2; //SEWOOじゃない？
                                            }

                                        }
                                        else
                                        {
                                            //別のプリンターかも。きっと。
                                            await DisconnectPrinter(i + 1);

                                            return 3;
                                        }

                                    }
                                    else
                                    {
                                        //接続失敗：デバイス番号を返す
                                        return i + 1;
                                    }
                                }

                                // Reached only when every device connected and passed both checks.
                                // With SearchedDeviceCnt 0 the loop body never runs and 0 is still
                                // returned.
                                return 0;//（ここで呼び出し終了する。）
                            }
                            else//ボタンを押してデバイスが見つかったので接続開始
                            {
                                if (!btsearch)//まだ検索していないなら検索
                                {
                                    await SearchBluetooth();
                                }

                                await Task.Delay(TimeSpan.FromMilliseconds(250));

                                // A nonzero port selects that one searched device directly, using
                                // the same 1-based numbering as the loop; a nonzero connect result
                                // is returned as is.
                                int ret_bt = await bluetoothport.ConnectBluetooth((ulong)port);

                                Connectinterface = 0;

                                if (ret_bt == 0)//セット成功
                                {
                                    //ストアをセットするのにどうしても時間がかかる。
                                    await Task.Delay(TimeSpan.FromMilliseconds(600));

                                    // SEWOOプリンターチェック
                                    int ret_TELRADOR = await TELRADOR_ID_Check();

                                    if (ret_TELRADOR == 0)//SEWOOプリンターだった
                                    {
                                        // ASB on に設定
                                        int ret_ASB = await ASB();

                                        if (ret_ASB == 0)//セット成功
                                        {
                                            // TELRADOR プリンターの場合コードページセット
                                            bluetoothport.CodePage = MyCodePage;

                                            // The device is left connected for later PrinterSend
                                            // calls.
                                            return 0;//セット成功（ここで呼び出し終了する）
                                        }
                                        else
                                        {
                                            // Uses the index overload so that only this device is
                                            // disconnected.
                                            DisconnectPrinter(port);

                                            return 2; //SEWOOじゃない？
                                        }

                                    }
                                    else
                                    {
                                        //別のプリンターかも。きっと。
                                        DisconnectPrinter(port);

                                        return 3;
                                    }
                                }
                                else
                                {
                                    //接続失敗
                                    return ret_bt;
                                }
                            }
                        }
                        else//btsearch
                        {
                            // The search ran but found nothing to connect to.
                            return -1;
                        }
                    }
                }
                catch (NullReferenceException)
                {
                    // A null field or port anywhere above is reported as -1, the same code as a
                    // failed search.
                    return -1;
                }
            }

            /// <summary>
            /// プリンタ切断
            /// </summary>
            public async Task<int> DisconnectPrinter()
            {
                // Waits 1.5 s so that printing can finish before the link closes. Every caller
                // pays this wait, including the failure paths of ConnectPrinter.
                await Task.Delay(TimeSpan.FromMilliseconds(1500));//なんとなくプリンタ処理が終わるまで待機

                // Connectinterface decides which port is closed; any other value closes nothing
                // and reports 0.
                switch (Connectinterface)
                {
                    case 0:
                        return bluetoothport.DisconnectBluetooth();

                    case 1:
                        return wifiport.DisconnectWiFi();

                    default:
                        return 0;
                }
            }
            /// <summary>
            /// プリンタ切断用（IDで指定）
            /// </summary>
            public async Task<int> DisconnectPrinter(int index)
            {
                // Works like the parameterless overload, except that index picks which Bluetooth
                // device to close.
                await Task.Delay(TimeSpan.FromMilliseconds(1500));//なんとなくプリンタ処理が終わるまで待機

                switch (Connectinterface)
                {
                    case 0:
                        return bluetoothport.DisconnectBluetooth(index);

                    case 1:
                        // WiFi has a single connection, so index is not used here.
                        return wifiport.DisconnectWiFi();

                    default:
                        return 0;
                }
            }

            /// <summary>
            /// プリンタへの送信
            /// </summary>
            public async void PrinterSend(string data)
            {
                //Al端末同士で印刷コマンドがかぶったときの対策。
                await mobileSemaphore.WaitAsync();
                // Release sits in finally so that an exception from Send still frees the semaphore
                // for the next waiting caller.
                try
                {
                    // If Connectinterface is neither 0 nor 1, nothing is sent and the semaphore is
                    // simply released.
                    switch (Connectinterface)
                    {
                        case 0:
                            bluetoothport.Send(data);//送信
                            break;

                        case 1:
                            wifiport.Send(data);//送信
                            break;
                    }
                }
                //------印刷コマンドをすべて送信したらrelease----------
                finally
                {
                    mobileSemaphore.Release();
                }
            }

            /// <summary>
            /// Passes data and length through to the active port's Send and awaits it while the
            /// semaphore is held, so the next waiting caller starts only after this transfer
            /// returns.
            /// </summary>
            public async void PrinterSend(byte[] data, int length)
            {
                //Al端末同士で印刷コマンドがかぶったときの対策。
                await mobileSemaphore.WaitAsync();
                switch (Connectinterface)
                {
                    case 0:
                        await bluetoothport.Send(data, length);
                        break;

                    case 1:
                        await wifiport.Send(data, length);
                        break;
                }

                //------印刷コマンドをすべて送信したらrelease----------
                {
                    // Released only after the awaited Send has returned.
                    mobileSemaphore.Release();
                }
            }
        }
    }
}
