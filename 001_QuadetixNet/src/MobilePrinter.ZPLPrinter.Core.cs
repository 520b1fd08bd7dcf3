/*
 * Holds the state of a ZPL printer connection: the Bluetooth and Wi-Fi ports, open and search
 * flags, the print width and the text code page. The Bluetooth port is static, so every ZPLPrinter
 * instance shares it and its search results. Both constructors create the ZPLConst helper, and one
 * also replaces the default code page. The query methods read the shared port's search state and
 * 1-based device list, and report the connection state of whichever interface Connectinterface
 * selects.
 */
using System;
using System.Runtime.InteropServices; //マーシャリングに使用。
using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Networking;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using Windows.System;
using Windows.System.Profile;
using Windows.Storage;
using Windows.Graphics.Imaging;
using Windows.Devices.Printers;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {

        //ZPL II
    	public partial class ZPLPrinter
	    {
	       private string sendstring;
           /// <summary>
           /// The default print width is 384 dots, used when placing output across the line.
           /// </summary>
           private long m_RecLineWidth = 384L;      //印刷幅を384ドットにする。
           internal string MyCodePage = "iso-8859-1";

	       static BluetoothPort bluetoothport;
	       private WiFiPort wifiport;
	       private bool btsearch;
	       private bool bOpened;
	       private bool contPaper;
           private long m_PrinterStatus;
           private ZPLConst zplConst;
           private bool bStatusThread = false;
           private bool startXA = false;
           private StorageFile MyBitmapFile;
           private StorageFolder MyinstalledLocation;

           //デフォルトのコードページを使用する。
           public ZPLPrinter()
           {
              zplConst = new ZPLConst();
              
           }

           //コードページを指定する。
           public ZPLPrinter(string codePage)
           {
              zplConst = new ZPLConst();
              MyCodePage = codePage;
           }

            //ブルーツース接続の検索が終わったらtrue、きまだの場合はfalseを返す。
            public  bool IsSearchCompleted()
            {
                 if (bluetoothport == null)
                     return false;
                 // With no port yet created, the search counts as not completed.
                 return bluetoothport.SearchCompleted;
            }

            //ブルーツース接続されているプリンタの名前を取得する。
            public string GetBluetoothName(int index)
            {
                try
                {
                    // The index is 1-based, so 1 reads the first device; only a missing port or
                    // list is caught and gives null, while other exceptions reach the caller.
                    return bluetoothport.BluetoothDeviceList[index-1].BluetoothName;
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }

            //ブルーツース接続されているプリンタのMACアドレスを取得する。
            public string GetMacAddress(int index)
            {
                try
                {
                    return bluetoothport.BluetoothDeviceList[index-1].BluetoothMacAddress;
                }
                catch (NullReferenceException)
                {
                    return null;
                }
            }

        
           //LocalもしくはWiFiが接続状態ならtrueをbtSearchngならfalseを返す。
           public  int IsConnected()
           {
                int ret;
                try
                {
                    switch (Connectinterface)
                    {
                        case Settings.CPL_PORT_BT:
                            // The Bluetooth port is asked only after a search has been started;
                            // otherwise the result is 0.
                            if (btsearch)
                                ret = bluetoothport.IsConnected();
                            else
                                ret = 0;
                            break;
                        case Settings.CPL_PORT_WIFI:
                            ret = wifiport.iConnecting;
                            break;
                        default:
                            ret = 0;
                            break;
                    }
                }
                catch (Exception)
                {
                    // Any exception, including reading iConnecting from a Wi-Fi port that was
                    // never created, is reported as 0.
                    ret = 0;
                }
                return ret;               
           }
        }

    }
}
