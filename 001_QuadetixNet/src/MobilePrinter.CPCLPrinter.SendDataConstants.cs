// Names the CPCL printer files use and no file of the project defines:
// SendData's PRINT_TIMEOUT / IS_YIELD (MobilePrinter.CPCLPrinter.Connection.cs). Only what those callers use.

namespace Quadetix.Net
{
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
