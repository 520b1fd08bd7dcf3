using System;
using Windows.Devices.Enumeration;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using System.Threading.Tasks;
using Windows.Storage.Pickers;
using Windows.Foundation;
using System.IO;

namespace Xamarin.Quadetix.UwpSDK
{
    public partial class MobilePrinter
    {					

        public partial class ZPLPrinter
        {	
            private string sendstring;
            /// <summary>
            /// Static, so every ZPLPrinter instance shares one Bluetooth port and its search
            /// results.
            /// </summary>
            static private BluetoothPort bluetoothport;
            private WiFiPort wifiport;
            private bool btsearch = false;
            private bool bOpened = false;
            private int m_PrinterStatus =	0 ;		//Printer status
            private bool contPaper = false;			//Paper continuation setting false = no / true = yes
            /// <summary>
            /// 384 dots is 48 bytes per line.
            /// </summary>
            private int m_RecLineWidth = 384;		//Number of printable dots
            private ZPLConst zplConst;				//Const class for ZPL printers
            private bool bStatusThread = false;
            private bool startXA = false;			//XZ/XAZ format detection
            private StorageFile MyBitmapFile;		//File for image printing
            private StorageFolder MyinstalledLocation;		//File for image printing
            /// <summary>
            /// Used unless the code-page constructor supplies another.
            /// </summary>
            internal string MyCodePage = "iso-8859-1";//The default code page is iso-8859-1.

            public ZPLPrinter()
            {
                m_RecLineWidth = 384;
                zplConst = new ZPLConst();
            }

            public ZPLPrinter(string codePage)
            {
                m_RecLineWidth = 384;
                zplConst = new ZPLConst();
                MyCodePage = codePage;
            }        
            
            //Search start, search available Bluetooth device (return value 1 = connection possible, 0 = connection not possible, -1 = error, 2 = searching, 3 = Bluetooth error (try again))
            public async Task<int> SearchBluetooth() 
            {	
                int result=0;

                // Set before enumerating; until a search has run, IsConnected reports 0 for
                // Bluetooth without touching the port.
                btsearch = true;
                // The port is created only once, so later searches reuse the shared instance.
                if(bluetoothport == null) {
                    bluetoothport = new BluetoothPort();
                }

                result = await bluetoothport.StartEnumerationManager();
                
                return result;
            }
            //Returns true if the search is completed
            public bool IsSearchCompleted()
            {
                try{
                    // Returns false when no search has created the port yet.
                    return bluetoothport.SearchCompleted;
                }catch(NullReferenceException){
                return false;
                }
            }
            //Get Bluetooth name
            public string GetBluetoothName(int index)
            {
                try{
                    // index is 1-based. Returns null when no search has created the port yet.
                    return bluetoothport.BluetoothDeviceList[index-1].BluetoothName;
                }catch(NullReferenceException){
                    return null;
                }
            }
            //Get Mac address
            public string GetMacAddress(int index)
            {
                try{
                    return bluetoothport.BluetoothDeviceList[index-1].BluetoothMacAddress;
                }catch(NullReferenceException){
                    return null;
                }
            }

            //Returns printer communication status (0:disconnected,1:connection completed,2:connecting)
            public int IsConnected(){
                int status;
                try{
                    // 0 selects Bluetooth and 1 selects Wi-Fi; any other value reports
                    // disconnected.
                    switch(Connectinterface) {
                        case 0://Bluetooth
                            if(btsearch) {
                                status = bluetoothport.IsConnected();
                            }else {
                                status = 0;
                            }
                            break;
                        case 1://Wi-Fi
                            status = wifiport.iConnecting;
                            break;
                        default:
                            status = 0;
                            break;
                    }
                }catch(Exception){
                    status = 0;
                }
                return status;
            }
        };
    }
}
