using System;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Media;
using Windows.UI.Popups;
using Windows.UI.Xaml.Media;
using Windows.Storage.Streams;
using System.IO;
using Windows.Storage;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Graphics.Imaging;
using Windows.Networking.Sockets;
using System.Diagnostics;
using System.Runtime.InteropServices.WindowsRuntime;

namespace Xamarin.Quadetix.UwpSDK
{
	public partial class POSPrinter
	{
		static SemaphoreSlim posSemaphore = new SemaphoreSlim(1, 1);
		static int Connectinterface = 0;
		BluetoothPort bluetoothport;
		WiFiPort wifiport;
		bool btsearch;

		public partial class ESCPOSPrinter
		{
			POSSetting pv;
			string pubstring;  // data from printer
			string sendstring;
			bool CurrentPageMode;
			bool DoubleHeight;
			static BluetoothPort bluetoothport;
			WiFiPort wifiport;

			internal string MyCodePage = "iso-8859-1"; //default.
			bool btsearch;
			static int Connectinterface;

			bool bOpened;
			internal int ditherType;

			Windows.Storage.StorageFile MyBitmapFile;
			Windows.Storage.StorageFolder MyinstalledLocation;

			public ESCPOSPrinter()
			{
				pv = new POSSetting();
				pv.m_RecLineChars = 42;
				pv.m_PrinterStatus = 0;
				pv.m_RecLineWidth = 512;
				CurrentPageMode = false;
				DoubleHeight = false;
			}

			public ESCPOSPrinter(string codePage)
			{
				pv = new POSSetting();
				pv.m_RecLineChars = 42;
				pv.m_PrinterStatus = 0;
				pv.m_RecLineWidth = 512;
				CurrentPageMode = false;
				DoubleHeight = false;
				MyCodePage = codePage;
			}

			// Bluetooth - searching bluetooth devices in paired devices 
			public async Task<int> SearchBluetooth()
			{
				// Searching always switches the active interface to Bluetooth (0).
				Connectinterface = 0;
				// The BluetoothPort is created once and then reused by later searches and
				// connects.
				if (btsearch == false)
				{
					bluetoothport = new Quadetix.UwpSDK.BluetoothPort();
					btsearch = true;
				}
				int Result = await bluetoothport.SearchPairBluetooth();
				return Result;
			}

			/*******************************************************
			* IsSearchCompleted() **********************************
			*******************************************************/
			//Returns true if the Bluetooth ports have completed
			public bool IsSearchCompleted()
			{
				try
				{
					// Returns false when no search has created the port yet.
					return bluetoothport.SearchCompleted;
				}
				catch (NullReferenceException e)
				{
					return false;
				}
			}

			/*******************************************************
			* GetBluetoothName(int index) **************************
			*******************************************************/
			//Returns the BluetoothName for the device at the serial number pass into
			//the method.  The serial number is currently only relative to the list of
			//devices returned by the printer.  Once it is matched to a physical printer
			//printing method calls will also reference the serial number as pertains
			//to the list of physical printers.

			public string GetBluetoothName(int index)
			{
				try
				{
					// index is 1-based. 1 maps to list entry 0. An index of 0 or past the end
					// raises an out-of-range error, which is not the NullReferenceException caught
					// here.
					string strBluetoothName = bluetoothport.BluetoothDeviceList[index - 1].BluetoothName;
					return strBluetoothName;
				}
				catch (NullReferenceException e)
				{
					return null;
				}
			}

			/*******************************************************
			* GetMacAddress(int index) **************************************
			*******************************************************/
			//Returns the MacAddress for the device at the serial number pass into
			//the method.  The serial number is currently only relative to the list of
			//devices returned by the printer.  Once it is matched to a physical printer
			//printing method calls will also reference the serial number as pertains
			//to the list of physical printers.
			public string GetMacAddress(int index)
			{
				try
				{
					// Same 1-based index rule as GetBluetoothName.
					return bluetoothport.BluetoothDeviceList[index - 1].BluetoothMacAddress;
				}
				catch (NullReferenceException e)
				{
					return null;
				}

			}

			/*******************************************************
			* IsConnected() *************************************
			*******************************************************/
			//Returns an int which is not needed.  It was pulled from
			//win32 methods and is returned for backward compatibility
			//The boolean var is what is used to determine is the printer
			//is or is not connected.  This method is used in almost
			//every printing method to verify that printer is in a state
			//to receive printing commands.
			public int IsConnected()
			{
				int connectionResult;
				try
				{
					// Connectinterface 0 is Bluetooth and 1 is Wi-Fi. Other values report 0,
					// meaning not connected.
					switch (Connectinterface)
					{
						case 0:
							// Before any search or connect there is no Bluetooth port, so the
							// result is 0.
							if (btsearch)
							{
								connectionResult = bluetoothport.IsConnected();
							}
							else
								connectionResult = 0;
							break;
						case 1:
							connectionResult = wifiport.iConnecting;
							break;
						default:
							connectionResult = 0;
							break;
					}
				}
				catch (Exception ex)
				{
					return 0;
				}
				return connectionResult;
			}

			public string CodePage
			{
				get
				{
					try
					{
						switch (Connectinterface)
						{
							case 0:
								return bluetoothport.CodePage;
							case 1:
								return wifiport.CodePage;
							default:
								// With no recognised interface the default code page name is
								// returned.
								return "iso-8859-1";
						}
					}
					catch (Exception ex)
					{
						// A failure, such as a port that was never created, yields the marker
						// "?????" instead of throwing.
						return "?????";
					}
				}

				set
				{
					try
					{
						switch (Connectinterface)
						{
							case 0:
								bluetoothport.CodePage = value;
								break;
							case 1:
								wifiport.CodePage = value;
								break;
						}
					}
					catch (Exception ex)
					{
					}
				}
			}

			public int RecLineChars
			{
				get
				{
					try
					{
						return pv.m_RecLineChars;
					}
					catch (Exception ex)
					{
						return pv.m_RecLineChars;
					}
				}
				set
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();
					try
					{
						pv.m_RecLineChars = value; //set charactor per line

						// Line width in dots is chosen from the characters-per-line value.
						// Unlisted counts use 12 dots per character, so for example 40 gives 480.
						switch (value)
						{
							case 36: //#: 4x12 font, 80mm set sending byte
							case 48:
								pv.m_RecLineWidth = 432;   //width 432 (80mm)
								break;
							case 42: //*: 3x9 (Standard), 80mm set sending byte
							case 56:
								pv.m_RecLineWidth = 512;  //width 512 (80mm)
								break;
							case 53: //A: 3x9 (Standard), 112mm set sending byte
								pv.m_RecLineWidth = 640;  //width 640
								break;
							case 70: //F: 3x9 (Standard), 104mm set sending byte
							case 71:
								pv.m_RecLineWidth = 640;  //width 640
								break;
							default:
								pv.m_RecLineWidth = value * 12;   //Default, width value * 12 dot
								break;
						}
					}
					catch (Exception ex)
					{
					}
					finally
					{
						//release thread lock
						POSPrinter.posSemaphore.Release();
					}
				}
			}

			public int RecLineWidth
			{
				get
				{
					try
					{
						return pv.m_RecLineWidth;
					}
					catch (Exception ex)
					{
						return pv.m_RecLineWidth;
					}
				}
				set
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();
					try
					{
						long instruction = value;

						pv.m_RecLineWidth = value;
						// 512 is treated as the 80 mm default, so no GS W command is sent for it.
						if (value != 512) //Not 80mm
						{
							//Rounded up to sub-multiples of 8
							if (instruction % 8 > 0)
							{
								long amari = instruction % 8;
								instruction += (8 - amari);
							}

							// GS W
							byte[] bCommand = new byte[4];
							// GS W nL nH sets the print area width in dots.
							bCommand[0] = 0x1D;  // GS
							bCommand[1] = 0x57;  // W 
							bCommand[2] = (byte)(instruction % 256);  // lower byte
							bCommand[3] = (byte)(instruction / 256); // higher byte

							switch (Connectinterface)
							{
								case 0: // bluetooth interface
									bluetoothport.Send(bCommand, 4);
									break;
								case 1: // wifi interface
									wifiport.Send(bCommand, 4);
									break;
							}
						}
					}
					catch (Exception ex)
					{
					}
					finally
					{
						//release thread lock
						POSPrinter.posSemaphore.Release();
					}
				}
			}

			private async Task<int> TELRADOR_ID_Check()
			{
				// Six bytes: ESC @ (initialize) followed by a 4-byte DLE ENQ request, sent
				// together in one write.
				byte[] sendBuf = new byte[6];
				byte[] recvBuf = new byte[1024];
				int intRetVal = 1; // Write init. and id check cmd
				int i, ReadLoop;
				int pass = 1; // ID Check pass

				//Write init command and id check command to LPT.............. 

				//----------------------- INITIALIZE PRINT -----------------------
				sendBuf[0] = 0x1B;    // ESC 
				sendBuf[1] = 0x40;    // @ 

				sendBuf[2] = 0x10;    // DLE 
				sendBuf[3] = 0x05;    // 5 
				sendBuf[4] = 0x46;    // F 
				sendBuf[5] = 0x01;

				Send(sendBuf, 6);

				// pass starts at 1, so there are at most two outer passes before the counter
				// passes 2. Results 1 or 2 break out early.
				while (pass <= 2 && intRetVal != 3)
				{
					for (i = 0; i < 1024; i++)
					{
						recvBuf[i] = 0;
					}

					ReadLoop = 0; // ID Check 
					while (true)
					{
						intRetVal = await GetPrinterInfo(sendBuf, 2, recvBuf); // initialization, 2

						// The first reply byte is ASCII '0' (48) for ESC/POS mode and '1' (49) for
						// Word mode.
						if (recvBuf[0] == 48)
						{ // ESC/POS Mode 
							intRetVal = 1;

							// NV count maximum value 8 
							if (await ASB() == 3)
							{
								intRetVal = 3; // ID-Check & Close Port Step 
								break;
							}
						}

						if (recvBuf[0] == 49)
						{ // Word Mode 
							intRetVal = 2;

							// Trim for Word buffer 
							recvBuf[4] = 0;
							await Task.Delay(50);

							// NV count maximum value 8 
							if (await ASB() == 3)
							{
								intRetVal = 3; // ID-Check & Close Port Step 
								break;
							}
						}

						await Task.Delay(10);
						ReadLoop++;
						// The inner loop gives up after 11 polls of about 10 ms each.
						if (ReadLoop > 10)
						{
							break; // CANCEL 
						}
					}
					if (intRetVal == 1 || intRetVal == 2)
					{
						break;
					}

					pass++; // ID Check 
				}

				if (intRetVal == 1)
				{ // ESC/POS Mode 
					sendBuf[0] = 0x10;    // DLE 
					sendBuf[1] = 0x04;    // 4 
					sendBuf[2] = 0x21;    // ! 

					await Task.Delay(10);
					Send(sendBuf, 3);
				}

				// Compact Printer, don't issue Word Mode command 
				if ((intRetVal == 2) && (hPort != 0x3d000000) && (hBTPort != 0x3d000000))
				{
					sendBuf[0] = 0x18;    // 
					Send(sendBuf, 1);
				}

				// Both detected modes are mapped to 3, so callers see 3 for a completed check and
				// any other value otherwise.
				if ((intRetVal == 1) || (intRetVal == 2))
				{
					intRetVal = 3; // Completed. : Close Port
				}

				return intRetVal;
			}

			private async Task<int> ASB()
			{
				byte[] sendBuf = new byte[9];
				byte[] recvBuf = new byte[1024];
				int intRetVal = 0;

				Windows.Storage.Streams.Buffer readBuffer;

				sendBuf[0] = 0x1D;    // GS 
				sendBuf[1] = 0x61;    // a 
				// GS a with 0xFF sets automatic status back. The reply is read from pubstring.
				sendBuf[2] = 0xFF;    // NV count 

				Send(sendBuf, 3);

				// ASB polling timeout loop 
				int ReadLoop = 0;
				while (true)
				{
					intRetVal = 0;
					// Polls every 10 ms while pubstring is still null. After 20 polls (about 200
					// ms) it gives result 4 and leaves recvBuf zeroed.
					while ((intRetVal == 0) && (pubstring == null))
					{
						// Read time delay
						await Task.Delay(10);
						ReadLoop++;

						// Timeout
						if (ReadLoop >= 20)
						{
							intRetVal = 4;
							break;
						}
					}
					if (intRetVal == 4)
						break;
					readBuffer = new Windows.Storage.Streams.Buffer((uint)pubstring.Length);
					
					// pubstring is converted back to bytes as ISO-8859-1, one byte per
					// character, so the indices read below match the reply.
					recvBuf = System.Text.Encoding.GetEncoding("iso-8859-1").GetBytes(pubstring);
					break;
				}

				// A leading 0x80 means the ID-check item could not be read.
				if (recvBuf[0] == 0x80)
				{
					intRetVal = 3; // Get ID-Check Item Error 
				}
				else
				{
					// AND the value of 1th byte and 2th byte 
					byte tmpByte = (byte)(recvBuf[0] & recvBuf[1]);
					if (tmpByte != 0)
					{ // Error 
						if (FlagMask(tmpByte, 0x0C) != 0)
						{
							// Bits 0x0C are cleared before the re-check, so a paper-sensor bit
							// alone does not count as an error.
							tmpByte &= 0xF3; // Error is re-check 
						}
						if (tmpByte != 0)
						{ // Not Error 
							intRetVal = 1;
						}
					}

					if (FlagMask(recvBuf[0], 0x0C) != 0)
					{
						intRetVal = 2; // printing paper. : Unable to detect paper end sensor 
					}
					// This test comes after the 0x0C test, so bits 0x60 override a paper result
					// with 3.
					if (FlagMask(recvBuf[0], 0x60) != 0)
					{
						intRetVal = 3; // Error is printer off 
					}

					// Default : Even rare error occurred, Check the printer is printing to check elecrical error 
					if (intRetVal == 1)
					{
						// AND the value of 3th byte and 4th byte 
						// NV count flag 
						if ((recvBuf[2] & 0x20) != 0)
						{
							intRetVal = 2;
						}
						else
						{
							intRetVal = 3;
						}
					}
				}
				return intRetVal;
			}

			byte RandomByte()
			{
				byte duext = 0;
				int ContinueLoop;
				bool RandNumFind = false;
				byte[] cRndNum = new byte[8];

				var m_rand = new Random();

				// duext is a byte, so it is always below 1000. The loop ends only through the
				// break, once a value is found.
				while (duext < 1000)
				{
					m_rand.NextBytes(cRndNum);

					for (ContinueLoop = 0; ContinueLoop < 8; ContinueLoop++)
					{
						// The value maps to 1..100 via value % 100 + 1. The check below rejects 1,
						// so results are 2..100. For example, 0xC8 (200) gives 200 % 100 + 1 = 1,
						// which is rejected.
						duext = (byte)((cRndNum[ContinueLoop] % 100) + 1); // Match of the start and end values -> Between 1 and 100 Specified in the value of the section is out

						if ((duext > 1) && (duext <= 100))
						{
							RandNumFind = true;
							break;
						}
					}
					if (RandNumFind == true)
						break;
				}

				return duext;
			}

			byte RandomReverseByte()
			{
				byte duext = 0;
				int ContinueLoop;
				bool RandNumFind = false;
				byte[] cRndNum = new byte[8];

				var m_rand = new Random();

				while (duext < 1000)
				{
					m_rand.NextBytes(cRndNum);

					// Loop is now reversed
					for (ContinueLoop = 7; ContinueLoop >= 0; ContinueLoop--)
					{
						duext = (byte)((cRndNum[ContinueLoop] % 100) + 1); // Match of the start and end values -> Between 1 and 100 Specified in the value of the section is out

						if ((duext > 1) && (duext <= 100))
						{
							RandNumFind = true;
							break;
						}
					}
					if (RandNumFind == true)
						break;
				}

				return duext;
			}

			/*******************************************************
			* ConnectPrinter(string name) **************************
			*******************************************************/
			/*
			* Method used to establish a connection with the bluetooth
			* printer.  Returns 0 is establish and -1 if for any reason
			* the printer cannot be connected to.  This method calls the
			* above isPrinterConnected() method.
			*/
			public async Task<int> ConnectPrinter(string name)
			{
				// The port returns 1 on success. This method maps that to 0 and anything else to
				// -1. The Bluetooth search runs first if it has not run yet, as it creates the port.
				if (btsearch == false)
					await SearchBluetooth();
				if (await bluetoothport.ConnectPrinter(name) == 1)
				{
					Connectinterface = 0;
					btsearch = true;
					bOpened = true;
					return 0;
				}
				else
				{
					return -1;
				}
			}

			/*******************************************************
			* ConnectPrinter(string name, int port) ****************
			*******************************************************/
			/*
			* Method used to establish a connection with the bluetooth
			* printer.  Returns 0 is establish and -1 if for any reason
			* the printer cannot be connected to.  This method calls the
			* above isPrinterConnected() method.
			*/
			public async Task<int> ConnectPrinter(string name, int port)
			{
				// Only port 1 is handled, as Bluetooth. Every other port value returns -1 without
				// trying to connect.
				if (port == 1)
				{
					if (btsearch == false)
						await SearchBluetooth();
					if (await bluetoothport.ConnectPrinter(name) == 1)
					{
						Connectinterface = 0;
						btsearch = true;
						bOpened = true;
						return 0;
					}
					else
					{
						return -1;
					}
				}

				return -1;
			}

			/*******************************************************
			* DisconnectPrinter() **********************************
			*******************************************************/
			//Disconnects an open bt socket and frees the connection.

			public async Task<int> DisconnectPrinter()
			{
				// The flag is cleared before Close is awaited, so it stays cleared even if Close
				// fails.
				bOpened = false; //unset print connection flag.
				return await bluetoothport.Close();
			}

			/*******************************************************
			* IsConnected(int index) *********************************
			*******************************************************/
			//Returns an int which is not needed.  It was pulled from
			//win32 methods and is returned for backward compatibility
			//The boolean var is what is used to determine is the printer
			//is or is not connected.  This method is used in almost
			//every printing method to verify that printer is in a state
			//to receive printing commands.
			public int IsConnected(int index)
			{
				int connectionResult;
				try
				{
					switch (Connectinterface)
					{
						case 0:
							if (btsearch)
							{
								connectionResult = bluetoothport.IsConnected(index);
							}
							else
								connectionResult = 0;
							break;
						case 1:
							connectionResult = wifiport.iConnecting;
							break;
						default:
							connectionResult = 0;
							break;
					}
				}
				catch (Exception ex)
				{
					return 0;
				}
				return connectionResult;
			}

			//*************************************************************
			//SetPrinter  serial number of lists that you are already connected to, to interface itemlists
			public int SetPrinter(int index)
			{
				int connectionResult;
				try
				{
					switch (Connectinterface)
					{
						case 0:
							if (btsearch)
							{
								connectionResult = bluetoothport.SetPrinter(index);
							}
							else
								connectionResult = 0;
							break;
						case 1:
							connectionResult = wifiport.iConnecting;
							break;
						default:
							connectionResult = 0;
							break;
					}
				}
				catch (Exception ex)
				{
					return 0;
				}
				return connectionResult;
			}

			/*******************************************************
			* DisconnectPrinter(int index)**************************
			*******************************************************/
			/*
			* Method used to close one of the connected bluetooth
			* printers.  This needs tested because the current
			* belief is that it may return a 0 if it closes one of
			* the printers.
			*/
			public async Task<int> DisconnectPrinter(int index)
			{
				return await bluetoothport.Close(index);
			}

			/*******************************************************
			* Send(string data) ************************************
			*******************************************************/
			private async void Send(string data)
			{
				// wait for thread lock 
				POSPrinter.posSemaphore.WaitAsync();

				try
				{
					DataWriter writer = new DataWriter();

					writer.WriteString(data);
					switch (Connectinterface)
					{
						case 0: // bluetooth interface 
							await bluetoothport.Send(data);
							break;
						case 1: // wifi interface 
							await wifiport.Send(data);
							break;
					}
				}
				catch (Exception ex)
				{
				}
				finally
				{
					// release thread lock 
					POSPrinter.posSemaphore.Release();
				}
			}

			//Sending array bytes to printer
			private async void Send(byte[] data, int length)
			{
				//wait for thread lock
				POSPrinter.posSemaphore.WaitAsync();

				try
				{
					byte[] outputData;

					DataWriter writer = new DataWriter();

					// printing data through bluetooth port
					switch (Connectinterface)
					{
						case 0: // bluetooth interface
							await bluetoothport.Send(data, length);
							break;
						case 1: // wifi interface
							await wifiport.Send(data, length);
							break;
					}
				}
				catch (Exception ex)
				{
				}
				finally
				{
					//release thread lock
					POSPrinter.posSemaphore.Release();
				}
			}

			//***********************************************************************
			//check printer's status
			public async Task<int> PrinterCheck()
			{
				//clearn pubstring for get returned status
				pubstring = null;
				int intRetval = 0;

				//wait for thread lock
				POSPrinter.posSemaphore.WaitAsync();

				byte[] sendBuf = new byte[5];
				byte[] recvBuf = new byte[1024];

				switch (Connectinterface)
				{
					case 0:
						// IsConnected(1) == 0 marks the first Bluetooth entry as disconnected, and
						// the result is -1.
						if (bluetoothport.IsConnected(1) == 0)
							intRetval = -1;
						break;
					case 2:
						if (!string.IsNullOrEmpty(sendstring) && sendstring.IndexOf('\x1D') != -1)
						{
							Send("\x1B" + "v");
						}
						break;
					case 1:
						// Wi-Fi sends one zero byte and then waits up to 2000 for the reply, which
						// is stored in pv.m_PrinterStatus.
						if (await wifiport.Send(sendBuf, 1))
						{
							intRetval = await wifiport.Recv(recvBuf, 2000, ref pv.m_PrinterStatus);
						}
						break;
				}
				// Released on every path, because nothing between the wait and this line is inside
				// a try.
				posSemaphore.Release();
				return intRetval;
			}

			//***********************************************************************
			//status report for gui to poll for status and work with user
			public int status()
			{
				// Returns the last value stored by the Wi-Fi path of PrinterCheck. It is 0 until
				// then.
				return pv.m_PrinterStatus;
			}

			//***********************************************************************
			//printing for status
			public async Task<int> PrintResults()
			{
				int ReadLoop;
				int intRetVal;
				Windows.Storage.Streams.Buffer readBuffer;
				byte[] sendBuf = new byte[5];
				byte[] recvBuf = new byte[1024];

				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();

					// DLE EOT with 0x12 requests status. The reply is expected in pubstring.
					sendBuf[0] = 0x10;    // DLE 
					sendBuf[1] = 0x04;    // EOT 
					sendBuf[2] = 0x12;    // DC2(Device Control 2)
					Send(sendBuf, 3);

					//response timeout loop
					ReadLoop = 0;
					// At most 20 polls of 10 ms each. Result 4 means no reply; 0 means a reply
					// arrived.
					while (true)
					{
						intRetVal = 0;
						while ((intRetVal == 0) & (pubstring == null))
						{
							//read data delay
							await Task.Delay(10);
							ReadLoop++;

							//timeout
							if (ReadLoop >= 20)
							{
								intRetVal = 4;
								break;
							}
						}
						if (intRetVal == 4)
							break;
						//Read status
						readBuffer = new Windows.Storage.Streams.Buffer((uint)pubstring.Length);
						break;
					}
				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread locl
					POSPrinter.posSemaphore.Release();
				}

				return intRetVal;
			}

            //***********************************************************************
            //printing for status with delayed response
            public async Task<int> PrintResults(int milliseconds)
			{
				int ReadLoop;
				int intRetVal;
				Windows.Storage.Streams.Buffer readBuffer;
				byte[] sendBuf = new byte[5];
				byte[] recvBuf = new byte[1024];

				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();

					sendBuf[0] = 0x10;    // DLE 
					sendBuf[1] = 0x04;    // EOT 
					sendBuf[2] = 0x12;    // DC2(Device Control 2)
					Send(sendBuf, 3);

					//response timeout loop
					ReadLoop = 0;
					while (true)
					{
						intRetVal = 0;
						while ((intRetVal == 0) & (pubstring == null))
						{
							//read data delay
							await Task.Delay(milliseconds);
							ReadLoop++;

							//timeout
							if (ReadLoop >= 20)
							{
								intRetVal = 4;
								break;
							}
						}
						if (intRetVal == 4)
							break;
						//Read status
						readBuffer = new Windows.Storage.Streams.Buffer((uint)pubstring.Length);
						break;
					}
				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread locl
					POSPrinter.posSemaphore.Release();
				}

				return intRetVal;
			}

			/*******************************************************
			* GetPrinterInfo() **************************************
			*******************************************************/
			public async Task<int> GetPrinterInfo(byte[] sendBuf, int wLength, byte[] recvBuf)
			{
				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();
					return 0;
				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread lock
					POSPrinter.posSemaphore.Release();
				}
			}

			/*******************************************************
			* SetPrinterInfo() **************************************
			*******************************************************/
			public async Task<int> SetPrinterInfo(byte[] sendBuf, int wLength)
			{
				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();

					// The first three bytes of the caller's array are overwritten. wLength does
					// not limit them.
					sendBuf[0] = 0x10;    // DLE 
					sendBuf[1] = 0x05;    // 5 
					sendBuf[2] = 0x15;    // NAK 
					Send(sendBuf, 3);
					Debug.WriteLine(sendBuf);
					return 0;
				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread lock
					POSPrinter.posSemaphore.Release();
				}
			}

			//********************* Make magnetic Data print **********************

			public async Task<int> SelectTrack(int nSelectTrack)
			{
				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();

					return 0;

				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread lock
					POSPrinter.posSemaphore.Release();
				}

			}

			public async Task<int> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3)
			{
				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();

					return 0;

				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread lock
					POSPrinter.posSemaphore.Release();
				}

			}

			public async Task<int> ReadTrack(byte[] Track1, byte[] Track2, byte[] Track3, byte[] Track4)
			{
				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();

					return 0;

				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread lock
					POSPrinter.posSemaphore.Release();
				}

			}

			public async Task<int> ReadCancel()
			{
				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();

					return 0;

				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread lock
					POSPrinter.posSemaphore.Release();
				}

			}

			//*************************Bitmap handling methods ********************************
			static private async Task<byte[]> GetBytesAsync(StorageFile file)
			{
				byte[] fileBytes = null;
				using (IRandomAccessStreamWithContentType stream = await file.OpenReadAsync())
				{
					// The whole file is read into memory in one load.
					fileBytes = new byte[stream.Size];
					using (DataReader reader = new DataReader(stream))
					{
						await reader.LoadAsync((uint)stream.Size);
						reader.ReadBytes(fileBytes);
					}
				}

				return fileBytes;
			}

			static async Task<BitmapImage> ImageFromBytes(byte[] bytes)
			{
				BitmapImage image = new BitmapImage();
				InMemoryRandomAccessStream stream = new InMemoryRandomAccessStream();

				await stream.WriteAsync(bytes.AsBuffer());
				// Rewind so that SetSource reads from the start of the written bytes.
				stream.Seek(0);
				image.SetSource(stream);

				return image;
			}

			private async Task PixelBufferToWriteableBitmap(WriteableBitmap wb, byte[] bgra)
			{
				using (Stream stream = wb.PixelBuffer.AsStream())
				{
					await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
				}
			}

			private async Task<WriteableBitmap> PixelBufferToWriteableBitmap(byte[] bgra, int width, int height)
			{
				WriteableBitmap wb = new WriteableBitmap(width, height);

				using (Stream stream = wb.PixelBuffer.AsStream())
				{
					await stream.WriteAsync(bgra, 0, (int)Math.Min(bgra.Length, stream.Length));
				}
				return wb;
			}

			//resize printTermWidth of WritableBitmap 
			private async Task<WriteableBitmap> ResizeWritableBitmap(WriteableBitmap baseWriteBitmap, uint width, uint height)
			{
				InMemoryRandomAccessStream stream = new InMemoryRandomAccessStream();

				bool Temp;
				Temp = await stream.FlushAsync();

				//create a resized bitmap picture frame
				var enc = await BitmapEncoder.CreateAsync(BitmapEncoder.JpegEncoderId, stream);

				// Source pixels go in as straight-alpha Bgra8 at 96 DPI. The transform then scales
				// them with nearest-neighbour, which keeps hard black/white edges.
				enc.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Straight, (uint)baseWriteBitmap.PixelWidth, (uint)baseWriteBitmap.PixelHeight, 96, 96, baseWriteBitmap.PixelBuffer.ToArray());
				enc.BitmapTransform.ScaledHeight = height;
				enc.BitmapTransform.ScaledWidth = width;
				enc.BitmapTransform.InterpolationMode = BitmapInterpolationMode.NearestNeighbor;
				bool isOk = false;
				try
				{
					await enc.FlushAsync();
					isOk = true;
				}
				catch (Exception exc) 
				{
				}

				// Built from the transform's scaled size, so it matches the requested width and
				// height.
				WriteableBitmap w = new WriteableBitmap((int)enc.BitmapTransform.ScaledWidth, (int)enc.BitmapTransform.ScaledHeight);

				// Rewind so that SetSource decodes the encoded image from its start.
				stream.Seek(0);
				w.SetSource(stream);

				Temp = await stream.FlushAsync();
				stream.Dispose();

				isOk = false;
				try
				{
					await baseWriteBitmap.PixelBuffer.AsStream().FlushAsync();
					isOk = true;
				}
				catch (Exception exc)
				{
				}

				return w;

			}

			//-------------------
			//Sets Color and Black and White Image settings!! 
			//-------------------
			public async Task<int> SetDithering(int iDither)
			{
				//NOTE : Cannot used with the PM100E model due to Deep Patent
				//To setup printer for color and bitmap options.

				switch (iDither)
				{
					//~~~~~~~~ (SPECIAL-engine Gray Dot Only!!) ~~~~~~~~~ 
					case Constant.PMD_GRAYSCALE_ORDER_SP:
						// Gray Dither Ordered 
						this.ditherType = Constant.PMD_GRAYSCALE_ORDER_SP;
						return 1;

					case Constant.PMD_GRAYSCALE_FLOYD_SP:
						// Gray Dither Floyd Steinber 
						this.ditherType = Constant.PMD_GRAYSCALE_FLOYD_SP;
						return 1;

					case Constant.PMD_GRAYSCALE_JAJUNI_SP:
						// Gray Dither Jarvis,Judice & Ninke 
						this.ditherType = Constant.PMD_GRAYSCALE_JAJUNI_SP;
						return 1;

					default:
						// Values other than the three named grayscale modes are stored as given,
						// with no check.
						this.ditherType = iDither;
						break;
				}
				return 1;
			}

			//***********************************************************************
			//printing bitmap file with options
			private async Task<int> PrintBitmapFileOptions(string BitmapFileName, int Alignment, int widthSize, int brightness)
			{
				//***************************************************************************************
				//Current Settings
				//
				//Bitmap size: 85mm width and 50mm height
				//
				//Print mode: Single density or double density, assumes single density, which is currently
				//HARD CODED
				//Can be changed by updating printMode to the proper value represented in Constants.cs

				//Storage type: Perhaps Persist or Temp, assumes Temp, which is currently
				//HARD CODED.
				//Can be changed by changing the printType to the proper value represented in Constants.cs

				//Alignment:
				//Only three settings per the interface: Left, Right, Center, LEFT is default
				//1 = av_alCenter
				//0 = av_alLeft
				//2 = av_alRight
				//Can be changed by passing in the proper enum value when calling PrintBitmap vs PrintBitmapOptions

				//bmp or jpeg: only bmp images work,BMP is dafault

				//brightness:Not Currently used  
				//***************************************************************************************
				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();

					int retVal;

					//Bitmap or Jpeg?
					if ((BitmapFileName.IndexOf(".bmp") != -1) || (BitmapFileName.IndexOf(".BMP") != -1)) //bitmap
					{
						retVal = await PrintBitmapOptions(BitmapFileName, Alignment, widthSize, brightness);
					}
					else
					{
						return -1; //jpeg is not supported
					}
					// Returns 0 whenever the bitmap path is taken, regardless of retVal.
					return 0;
				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread lock
					POSPrinter.posSemaphore.Release();
				}
			}

			//***********************************************************************
			//printing bitmap file 
			public async Task<int> PrintBitmapFile(string BitmapFileName, int Alignment, int widthSize, int brightness)
			{
				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();

					// A brightness of 0 is replaced by 5 before it is passed on. In
					// PrintBitmapOptions that argument lands in the StorageType position.
					if (brightness == 0)
						brightness = 5;

					int retVal;

					//Bitmap or Jpeg?
					if ((BitmapFileName.IndexOf(".bmp") != -1) || (BitmapFileName.IndexOf(".BMP") != -1)) //bitmap
					{
						retVal = await PrintBitmapOptions(BitmapFileName, Alignment, widthSize, brightness);
					}
					else
					{
						return -1;
					}
					return 0;
				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread lock
					POSPrinter.posSemaphore.Release();
				}
			}

			//***********************************************************************
			//printing Bitmap via WriteableBitmap with options such as: PrintMode and StorageType and Alignment
			private async Task<int> PrintBitmapOptions(string BitmapFileName, int Alignment, int PrintMode, int StorageType)
			{
				int ditherType = 0;
				StorageFile file=null;

				WriteableBitmap bitmap = new WriteableBitmap(1, 1);
				WriteableBitmap destBit = new WriteableBitmap(1, 1);
				WriteableBitmap destBit2 = new WriteableBitmap(1, 1);
				BitmapDecoder decoder;

				Byte[] bitmapBytes;
				byte[] Buffer;
				byte[] incomingBufferArray;
				int[] bufferArray;

				InMemoryRandomAccessStream raStream = new InMemoryRandomAccessStream();

				ditherType = 0;

				try
				{
					file = await StorageFile.GetFileFromPathAsync(BitmapFileName);
				}
				catch (Exception ex)
				{
					BitmapFileName = "\\Assets\\" + BitmapFileName;
					file = await StorageFile.GetFileFromApplicationUriAsync(new Uri("ms-appx://" + BitmapFileName));
				}

				// The 432x49 size is only a starting size. SetSourceAsync replaces the content
				// from the file.
				bitmap = new WriteableBitmap(432, 49);
				await bitmap.SetSourceAsync(await file.OpenAsync(FileAccessMode.Read));

				var randomStream = await file.OpenAsync(FileAccessMode.Read);
				decoder = await BitmapDecoder.CreateAsync(randomStream);

				// StorageType is appended as its decimal text, not as a raw byte.
				Send("\x1D// \x1D(L\x02\x000"+StorageType);

				//is the bitmap not 8 bit grayscale?
				if (bitmap.PixelBuffer.ToArray().Length != (bitmap.PixelWidth * bitmap.PixelHeight))
				{
					byte[] bufferSource = bitmap.PixelBuffer.ToArray();

					// One output byte per 4-byte BGRA pixel.
					Buffer = new byte[bufferSource.Length / 4];

					int count = 0;

					//check to see if we are to use a bitmap that has already been converted to GreyScale and also checks to see if the conversion fails, such as with a Background.jpg
					if ((BitmapFileName.IndexOf("Greyscale") != -1) || (BitmapFileName.IndexOf("IncomingFile") == -1))
					{
						//only put every fourth byte into new array
						for (int i = 2; i < (bufferSource.Length); i += 4)
						{
							byte bg = bufferSource[i];
							Buffer[count] = bufferSource[i];
							count++;
						}

						MemoryStream memoryStream = new MemoryStream(Buffer);
						while (true)
						{
							var readByte = memoryStream.ReadByte();
							if (readByte == -1)
							{
								break;
							}

							byte bg = (byte)readByte;
						}
						//create a writeable bitmap of this file
						incomingBufferArray = memoryStream.ToArray();
						bufferArray = new int[incomingBufferArray.Length + 1];
						// Height is 2 * bytes / 432 + 1, rounded up by one row. For example, 21168
						// bytes gives 98 + 1 = 99 rows.
						destBit2 = new WriteableBitmap(432, (2 * incomingBufferArray.Length / 432) + 1);
						using (Stream streamW = destBit2.PixelBuffer.AsStream())
						{
							await streamW.WriteAsync(incomingBufferArray, 0, incomingBufferArray.Length);
							streamW.Dispose();
						}
					}
					else
					{
						var folder = ApplicationData.Current.LocalFolder;
						//convert bytes to stream
						StorageFile BitmapFile;
						byte[] fileBytes=null;
						BitmapFile = await folder.GetFileAsync(BitmapFileName);

						using (IRandomAccessStreamWithContentType streamRA = await BitmapFile.OpenReadAsync())
						{
							fileBytes = new byte[streamRA.Size];
							using (DataReader reader = new DataReader(streamRA))
							{
								await reader.LoadAsync((uint)streamRA.Size);
								reader.ReadBytes(fileBytes);
							}

							// Height is 4 * file size / 432 + 1. For example, a 10800-byte file
							// gives 100 + 1 = 101 rows.
							destBit2 = new WriteableBitmap(432, (int)(4 * streamRA.Size / 432) + 1);
							using (Stream streamW2 = destBit2.PixelBuffer.AsStream())
							{
								await streamW2.WriteAsync(fileBytes, 0, fileBytes.Length);
								streamW2.Dispose();
							}
						}
					}

					bitmapBytes = destBit2.PixelBuffer.ToArray();

					// ----------------------
					// for grayscale, ordered
					//-----------------------
					if (ditherType == 1)
					{
						int bufferCount = 0;
						byte[] orderedBits = new byte[3];
						int[] matrix = new int[3];
						// Weights for the ordered dither are passed as one 3-entry matrix to
						// ApplyOrderedDither.
						matrix[2] = 710;
						matrix[1] = 287;
						matrix[0] = 1000;

						Random rnd = new Random();

						for (var x = 0; x < destBit2.PixelBuffer.Length; x++) //restore PixelHeight
						{
							// y steps by 4 to move one BGRA pixel at a time. bufferCount advances
							// in step with y and touches only the three colour bytes, leaving
							// alpha at offset 3 as it is.
							for (var y = 0; y < destBit2.PixelBuffer.Length; y += 4) //compensate for skipping 3 bytes
							{

								bitmapBytes[bufferCount] =
									(byte)ApplyOrderedDither(bitmapBytes[bufferCount], x, y, matrix);

								bitmapBytes[(bufferCount) + 1] =
									(byte)ApplyOrderedDither(bitmapBytes[bufferCount + 1], x, y, matrix);
							
								bitmapBytes[(bufferCount) + 2] =
									(byte)ApplyOrderedDither(bitmapBytes[bufferCount + 2], x, y, matrix);

								bufferCount += 4;
							}
						}
					}

					Buffer = new byte[bitmapBytes.Length / 4];

					count = 0;
					// Takes the blue byte (offset 0) of each pixel, so the output is one byte per
					// pixel.
					for (int i = 0; i < bitmapBytes.Length; i += 4)
					{
						Buffer[count] = bitmapBytes[i];
						count++;
					}

					//----- ENTER DATA -------------------------------------
					destBit = new WriteableBitmap(432, (8 * Buffer.Length / 432));

					using (Stream stream = destBit.PixelBuffer.AsStream())
					{
						await stream.WriteAsync(Buffer, 0, Buffer.Length);
						stream.Dispose();
					}

				}
				else
				{
					// Same height rule as the colour path, applied to the raw pixel buffer length.
					destBit = new WriteableBitmap(432, (8 * bitmap.PixelBuffer.ToArray().Length / 432));

					using (Stream stream = destBit.PixelBuffer.AsStream())
					{
						//resize new writeable bitmap to bitmap variable
						await stream.WriteAsync(bitmap.PixelBuffer.ToArray(), 0, bitmap.PixelBuffer.ToArray().Length);
						stream.Dispose();
					}

				}

				// This sized allocation is replaced on the next line by the pixel buffer copy, so
				// Buffer ends up with the full byte length of destBit.
				Buffer = new Byte[destBit.PixelBuffer.ToArray().Length / 8 + 1];
				Buffer = destBit.PixelBuffer.ToArray();
				var count1 = 0;
				// count2 starts at 10 so that the first byte sampled sits ten bytes into the
				// buffer. Each full group of 8 samples then moves it forward by 432, one bitmap
				// row, and wraps it back by 216 once it passes 216.
				var count2 = 10; //just a non-zero number to insure 1st row ends in 0!
				string result = "";

				for (var i = 0; i < destBit.PixelBuffer.ToArray().Length; i += 1)
				{
					// Sampling only happens while count2 is below 216. After a wrap it can exceed
					// 216 again, and then the remaining iterations do nothing.
					if (count2 < 216) //only look at linefeed when not in error!!
					{

						// A sampled byte of 1, 10 or 13 becomes the character '0'. Any other value
						// becomes '1'. After 8 samples the collected string is reset.
						if (Buffer[count2] == 1 || Buffer[count2] == 10 || Buffer[count2] == 13)
						{
							result += (char)0x30;
						}
						else
						{
							result += (char)0x31;
						}

						count1++;
						if (count1 >= (8))
						{
							count1 = 0;
							result = null;
							count2 += 432;

							//get it off 10 bytes (hex 0A) from last 0
							if (count2 > 216)
							{
								count2 = count2 - 216;
							}
						}
					}
				}
				return 1;
			}

			//--------------------------------------------------------------

			//bitmap print void 
			public async Task<int> PrintBitmap(string BitmapFileName, int Alignment)
			{
				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();

					int retVal;

					//Bitmap or Jpeg?
					if ((BitmapFileName.IndexOf(".bmp") != -1) || (BitmapFileName.IndexOf(".BMP") != -1)) //bitmap
					{
						// Passes 0 as PrintMode and 1 as StorageType.
						retVal = await PrintBitmapOptions(BitmapFileName, Alignment, 0, 1); //sets type to single density and storage type to temp
					}
					else
					{
						return -1;
					}

					return 0;
				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread lock
					POSPrinter.posSemaphore.Release();
				}
			}

			//bitmap print void 
			public async Task<int> PrintBitmap(string BitmapFileName, int Alignment, int PrintMode)
			{
				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();

					int retVal;

					//Bitmap or Jpeg?
					if ((BitmapFileName.IndexOf(".bmp") != -1) || (BitmapFileName.IndexOf(".BMP") != -1)) //bitmap
					{
						retVal = await PrintBitmapOptions(BitmapFileName, Alignment, PrintMode, 1);
					}
					else
					{
						return -1; //jpeg not supported
					}

					return 0;
				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread lock
					POSPrinter.posSemaphore.Release();
				}
			}

			//bitmap print void 
			public async Task<int> PrintBitmap(string BitmapFileName, int Alignment, int PrintMode, int StorageType)
			{
				try
				{
					//wait for thread lock
					POSPrinter.posSemaphore.WaitAsync();

					int retVal;

					//Bitmap or Jpeg?
					if ((BitmapFileName.IndexOf(".bmp") != -1) || (BitmapFileName.IndexOf(".BMP") != -1)) //bitmap
					{
						retVal = await PrintBitmapOptions(BitmapFileName, Alignment, PrintMode, StorageType);
					}
					else
					{
						return -1; //jpeg not supported
					}

					return 0;
				}
				catch (Exception ex)
				{
					return 1;
				}
				finally
				{
					//release thread lock
					POSPrinter.posSemaphore.Release();
				}
			}

			//----------------------------------------------
			//Downloaded Bitmap Printing
			//----------------------------------------------
			public int DownloadBitmapPrint(int Alignment)
			{
				// ESC a n takes n as the ASCII digit. Other Alignment values send no alignment
				// command.
				switch (Alignment)
				{
					case 0:
						Send("\x1B" + "a" + "0"); //ESC a n
						break;
					case 1:
						Send("\x1B" + "a" + "1");
						break;
					case 2:
						Send("\x1B" + "a" + "2");
						break;
				}
				// GS / prints the downloaded bit image. "0" selects normal size.
				Send("\x1D" + "/" + "0"); //GS / 0

				// Send something to ensure that printer goes left; earlier commands are not working 
				Send("\x1B" + "a" + "0");

				return 0;
			}
		}
	}
}
