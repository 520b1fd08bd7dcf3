/*
 * Holds the private state of the nested CPCLPrinter class: a Bluetooth and a Wi-Fi port, open and
 * search flags, a numeric printer status, a paper flag, CPCL constants and a bitmap file with its
 * folder.
 */
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using Windows.Foundation;
using Windows.Media.Capture;
using Windows.Networking;
using Windows.Networking.Sockets;
using Windows.Storage;
using Windows.Storage.Streams;

using Quadetix.Net.ErrorHandling;

namespace Quadetix.Net
{
    public partial class MobilePrinter
    {
        public partial class CPCLPrinter
        {
            private string sendstring;
            /// <summary>
            /// Static, so one Bluetooth port is shared by every CPCLPrinter instance rather than
            /// held per object.
            /// </summary>
            private static BluetoothPort bluetoothport;
            private WiFiPort wifiport;
            private bool btsearch;
            private bool bOpened;

            long m_PrinterStatus;

            private bool contPaper;

            private CPCLConst cpclConst;

            private bool bStatusThread;

            private StorageFile MyBitmapFile;

            private StorageFolder MyinstalledLocation;
        }
    }
}
