using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Text;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;

namespace Quadetix.Net
{
    /// <summary>Serial port class for printer of printing data and recept the reply data.</summary>
    public partial class BluetoothPort
    {
        /// <summary>Send data to printer</summary>
        /// <param name="ID">Printer ID. must be 0 - 9</param>
        /// <param name="data">Send data</param>
        public async void SendData(UInt64 nID, String data)
        {
            try
            {
                // Convert data into primitive data types.
                byte[] bytes = Encoding.ASCII.GetBytes(data);
                // write to printer
                await printers[nID - 1].OutputStream.WriteAsync(bytes.AsBuffer());
            }
            catch (Exception)
            {
                // Exceptions cannot be observed by callers of this method, so they end here.
            }
        }
        /// <summary>reception data from printer</summary>
        /// <param name="ID">Printer ID. must be 0 - 9</param>
        /// <param name="numBytesToRead">length of data</param>
        /// <param name="TimeOut">time of timeout</param>
        /// <param name="Receivedata">Receive data</param>
        /// <returns>Result of reading data</returns>
        public async Task<int> ReceiveData(UInt64 nID, UInt64 NumberOfByterToRead, int TimeOut, [Out] StringBuilder Receivedata)
        {
            int ret;

            try
            {
                // Slots are indexed from nID - 1, so nID 1 reads printers[0].
                DataReader reader = new DataReader(printers[nID - 1].InputStream);
                // Partial lets LoadAsync finish as soon as some bytes arrive, so bytesRead can be
                // fewer than requested.
                reader.InputStreamOptions = InputStreamOptions.Partial;
                UInt32 bytesRead = await reader.LoadAsync((uint)NumberOfByterToRead).AsTask<uint>();

                Receivedata.Append(reader.ReadString(bytesRead));
                // Detaching keeps the socket's input stream open when the reader is disposed, so
                // later reads can reuse it.
                reader.DetachStream();
                ret = (int)bytesRead;
            }
            catch (Exception e)
            {
                // Any exception is reported as 0 bytes read instead of being thrown, so 0 covers
                // both no data and failure.
                ret = 0;
            }

            return ret;

        }
        /// <param name="ID">Printer ID. must be 0 - 9</param>
        /// <returns>Return 0 when the printer is discovered.</returns>
        public async Task<int> Connection(UInt64 nID)
        {
            int ret;

            try
            {
                // IDs above 9 always connect, without checking isConnected.
                if (nID > 9)
                {
                    ret = await ConnectBluetoothPrinter(nID);
                }
                else if (isConnected[nID - 1] == 0)
                {
                    ret = await ConnectBluetoothPrinter(nID);
                }
                else
                {
                    // An already connected slot reports 0 without connecting again.
                    ret = 0;
                }
            }
            catch (Exception e)
            {
                // Any exception during connecting is reported as result code 3.
                ret = 3;
            }

            return ret;
        }
    }
}
