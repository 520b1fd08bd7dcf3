// Names the CPCL printer files use and no file of the project defines (notes/001.md, "Missing own names"):
// the namespaces they import, the port selector `Interface` (CPCLPrinter.2.cs) and SendData's
// PRINT_TIMEOUT / IS_YIELD (MobilePrinter.6.cs). Only what those callers use.

namespace Quadetix.Net.ErrorHandling { }
namespace Quadetix.Net.IO { }

namespace Quadetix.Net
{
    /// <summary>
    /// The value of CPCLPrinter.Connectinterface for each port: 0 Bluetooth, 1 Wi-Fi.
    /// </summary>
    internal enum Interface
    {
        BT = 0,
        Wifi = 1
    }

    public partial class MobilePrinter
    {
        public partial class CPCLPrinter
        {
            // Handed to the ports' SendData; both ports send without waiting on it.
            const int PRINT_TIMEOUT = 10000;
            const bool IS_YIELD = false;
        }
    }
}
