namespace Quadetix.Net
{
    /// <summary>
    /// Port selector of POSPrinter.ESCPOSPrinter as POSPrinter.cs writes it: the value of
    /// Connectinterface (0 = Bluetooth, 1 = Wi-Fi).
    /// </summary>
    public enum QUADETIX_CONNECTION
    {
        BLUETOOTH_CONNECT = 0,
        WIFI_CONNECT = 1
    }

    /// <summary>
    /// The same selector as POSPrinter.ESCPOSPrinter.cs writes it (Connection.interfaceType.TYPE_*).
    /// </summary>
    public static class Connection
    {
        public enum interfaceType
        {
            TYPE_BLUETOOTH = 0,
            TYPE_WIFI = 1
        }
    }
}
