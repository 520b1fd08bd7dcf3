using System;
using System.Threading.Tasks;

using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Devices.Enumeration;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using Windows.UI.Popups;

namespace Xamarin.Quadetix.UwpSDK
{
	// https://docs.microsoft.com/en-us/windows/uwp/devices-sensors/initiate-connection
	// https://docs.microsoft.com/en-us/uwp/api/windows.devices.enumeration.deviceinformation

	/// <summary>
	/// Represents a system Bluetooth serial port.
	/// </summary>
	public partial class BluetoothPort
	{
		DataReader _dataReader;
		DataWriter _dataWriter;
		RfcommDeviceService _deviceService;
		StreamSocket _socket;

		/// <summary>
		/// Represents a system Bluetooth serial port.
		/// </summary>
		/// <param name="deviceInformation">The device information corresponding to the serial port</param>
		internal BluetoothPort(DeviceInformation deviceInformation) => DeviceInformation = deviceInformation;

		/// <summary>
		/// Gets the name of the Bluetooth device on which the serial port was found
		/// </summary>
		public string Name => DeviceInformation.Name;

		/// <summary>
		/// Gets the Device ID of the serial port
		/// </summary>
		public string PortName => DeviceInformation.Id;

		/// <summary>
		/// Gets information about the Bluetooth serial port
		/// </summary>
		public DeviceInformation DeviceInformation { get; }

		/// <summary>
		/// Asynchronously disconnects from the port
		/// </summary>
		public Task Close() => Disconnect();

		/// <summary>
		/// Asynchronously disconnects from the serial port
		/// </summary>
		public async Task Disconnect()
		{
			// Each resource is released in its own try block, so a failure disposing one still
			// lets the later ones be disposed and nulled.
			try
			{
				// The reader and writer are dropped before the service and socket, and each field
				// is set to null so a second Disconnect call does nothing.
				_dataReader?.Dispose();
				_dataReader = null;
				_dataWriter?.Dispose();
				_dataWriter = null;
			}
			catch (Exception)
			{
				/* Swallow exception */
			}

			try
			{
				_deviceService?.Dispose();
				_deviceService = null;
			}
			catch (Exception)
			{
				/* Swallow exception */
			}

			try
			{
				// IsOpen reads only this field, so the port reports closed only once the socket is
				// nulled here.
				_socket?.Dispose();
				_socket = null;
			}
			catch (Exception)
			{
				/* Swallow exception */
			}
		}

		/// <summary>
		/// Reads the specified number of bytes from the serial port
		/// </summary>
		/// <param name="count">The number of bytes to read</param>
		/// <param name="buffer">The buffer into which data will be written</param>
		/// <param name="timeout">The timeout to use for the read operation</param>
		/// <returns>
		/// A task whose result will be the number of bytes that were read, or 0 if the end of the stream was reached
		/// </returns>
		public async Task<int> Read(int count, byte[] buffer, int timeout)
		{
			// Read and Write need the reader and writer to be set; after Disconnect they are null
			// and these calls throw.
			uint result;
			// Timeout.Infinite waits with no time limit; any other value is passed to TimeoutAfter
			// as the limit.
			if (timeout == System.Threading.Timeout.Infinite)
			{
				result = await _dataReader.LoadAsync((uint)count);
			}
			else
			{
				result = await _dataReader.LoadAsync((uint)count).AsTask().TimeoutAfter(timeout);
			}

			// ReadBytes fills the whole array it is given, so only the bytes loaded (up to
			// buffer.Length) are read and then copied into the buffer.
			var loaded = new byte[Math.Min((int)result, buffer.Length)];
			_dataReader.ReadBytes(loaded);
			Array.Copy(loaded, buffer, loaded.Length);

			// This is the number of bytes actually loaded, which may be less than count.
			return (int)result;
		}

		/// <summary>
		/// Sets the baud rate for the port
		/// </summary>
		/// <param name="value">The baud rate to use</param>
		public uint BaudRate { get; set; } = 9600;

		/// <summary>
		/// Sets the number of data bits for the port
		/// </summary>
		/// <param name="value">The number of data bits to use</param>
		public ushort DataBits { get; set; } = 8;

		/// <summary>
		/// Whether the port is currently connected
		/// </summary>
		public bool IsOpen => _socket != null;

		/// <summary>
		/// Sets the Stop Bits for the port
		/// </summary>
		/// <param name="value">The stop bits to use</param>
		public StopBits StopBits { get; set; } = StopBits.One;

		/// <summary>
		/// Sets the parity for the port
		/// </summary>
		/// <param name="value">The parity to use</param>
		public Parity Parity { get; set; } = Parity.None;

		/// <summary>
		/// Sets the handshake for the port
		/// </summary>
		/// <param name="value">The handshake to use</param>
		public Handshake Handshake { get; set; } = Handshake.None;

		/// <summary>
		/// Writes the specified data to the serial port
		/// </summary>
		/// <param name="data">The data to write</param>
		/// <returns>A task whose result will be the number of bytes written</returns>
		public async Task<int> Write(byte[] data)
		{
			// WriteBytes only buffers the data; nothing is sent until StoreAsync commits it.
			_dataWriter.WriteBytes(data);

			uint count = await _dataWriter.StoreAsync();

			return (int)count;
		}
	}
}
