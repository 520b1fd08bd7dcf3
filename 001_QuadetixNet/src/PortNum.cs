namespace Quadetix.Net
{
    /// <summary>
    /// Bluetooth port slot numbers, as BluetoothPort.PrinterCPCLCheck.cs writes them (BluetoothPort.selport, 1-10).
    /// </summary>
    internal static class enumPortNum
    {
        internal const int Port1 = 1, Port2 = 2, Port3 = 3, Port4 = 4, Port5 = 5, Port6 = 6, Port7 = 7, Port8 = 8, Port9 = 9, Port10 = 10;
    }

    /// <summary>
    /// Debug log of BluetoothPort.PrinterCPCLCheck.cs (printed when BluetoothPort.iDebug is above 0).
    /// </summary>
    internal static class UUHf
    {
        internal static void printSubMeth(string tag, string step, string text, int level)
        {
            System.Diagnostics.Debug.WriteLine(tag + " " + step + ": " + text);
        }
    }
}

namespace C_Code
{
    /// <summary>
    /// Bluetooth port slot numbers, as BluetoothPort.PrinterCheck.cs writes them (BluetoothPort.selport, 1-10).
    /// </summary>
    internal static class PORT_NUM
    {
        internal const int PORT_1 = 1, PORT_2 = 2, PORT_3 = 3, PORT_4 = 4, PORT_5 = 5, PORT_6 = 6, PORT_7 = 7, PORT_8 = 8, PORT_9 = 9, PORT_10 = 10;
    }
}
