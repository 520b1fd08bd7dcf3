/*
 * Adapts the IVeltaRenZPL label-printing interface to the ZPLPrinter class from
 * Xamarin.Quadetix.iOSSDK on iOS. connect builds the ZPLPrinter, applies any stored code page and
 * opens either a TCP/IP port or the bluetooth port. For bluetooth it registers a notification
 * observer whose handler turns incoming bytes into currentStatus, which the status methods then
 * read. Most other methods await a 1 ms delay, forward their arguments to zpl and return 0.
 * connect must run before any member that touches zpl, and disconnect closes the port and removes
 * the observer.
 */
using System;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

using Plugin.RalbeRix.Abstractions;

using Xamarin.Quadetix.iOSSDK;
using Foundation;
using ExternalAccessory;

namespace Plugin.RalbeRix
{
	internal class VeltaRenZPLImplementation : IVeltaRenZPL
	{
		/// <summary>
		/// Starts true so a status wait loop does not block before any data has arrived; the data
		/// handler sets it true again after each read.
		/// </summary>
		bool bReceived = true;
		NSObject observer;
		ZPLPrinter zpl;
		PortDirect portDirect;
		/// <summary>
		/// Zero means no status recorded yet; bluetooth status calls return any nonzero value at
		/// once without waiting.
		/// </summary>
		int currentStatus;
		int thisInterface;	// Communication interface: 0=bluetooth, 1=tcpip
		/// <summary>
		/// Default matches the 88591 case in setCodePage; connect overwrites it only when the
		/// shared ConnectionStructure holds a nonzero code page.
		/// </summary>
		int MyCodePage = 88591;
        public ObservableCollection<connectableDeviceInfo> connectableDeviceInfoS;
        
       /// <summary>
       /// Each call creates a fresh PortDirect and replaces connectableDeviceInfoS, so earlier
       /// collections are no longer updated; an empty ConnectedPrinter array yields an empty
       /// collection.
       /// </summary>
       public async Task<ObservableCollection<connectableDeviceInfo>> connectableDevice()
		{
           string sMacAddress = string.Empty;
            await Task.Delay(1);

            portDirect = new PortDirect();

            connectableDeviceInfoS = new ObservableCollection<connectableDeviceInfo>();
           

            NSObject[] PrintList = portDirect.ConnectedPrinter;
            if (PrintList.Length > 0)
            {
                for (int i = 0; i < PrintList.Length; i++)
                {
                    // Name is the ToString text of each connected accessory object, and Address is
                    // always the literal "bluetooth", since connect treats any address without a
                    // dot as bluetooth.
                    connectableDeviceInfoS.Add(new connectableDeviceInfo { Name = PrintList.GetValue(i).ToString(), Address = "bluetooth" });
                }
            }	
                 
            return connectableDeviceInfoS;
        		

		}

		/// <summary>
		/// Writes zpl.Encoding, so zpl must already exist, which connect guarantees by creating it
		/// first; MyCodePage is stored even when the page is unsupported, in which case -1 is
		/// returned and the encoding is left unchanged.
		/// </summary>
		public async Task<int> setCodePage(int iCodePage)
		{
			MyCodePage = iCodePage;
			await Task.Delay(1);
			switch (iCodePage)
			{
				case 437:
					zpl.Encoding = (nuint)0x80000400u;
					break;
				case 949:
					zpl.Encoding = (nuint)0x80000422u;
					break;
				case 932:
					zpl.Encoding = (nuint)0x80000A01u;
					break;
				case 950:
					zpl.Encoding = (nuint)0x80000423u;
					break;
				case 936:
					zpl.Encoding = (nuint)0x80000421u;
					break;
				// 850 and 858 share one encoding value, as do 860, 863 and 88591 further down.
				case 850:
					zpl.Encoding = (nuint)0x80000410u;
					break;
				case 860:
					zpl.Encoding = (nuint)0x05u; // ISO8859-1
					break;
				case 863:
					zpl.Encoding = (nuint)0x05u;
					break;
				case 865:
					zpl.Encoding = (nuint)0x8000020Au;
					break;
				case 866:
					zpl.Encoding = (nuint)0x8000041Bu;
					break;
				case 852:
					zpl.Encoding = (nuint)0x80000412u;
					break;
				case 858:
					zpl.Encoding = (nuint)0x80000410u;
					break;
				case 737:
					zpl.Encoding = (nuint)0x80000405u;
					break;
				case 857:
					zpl.Encoding = (nuint)0x80000414u;
					break;
				case 864:
					zpl.Encoding = (nuint)0x80000419u;
					break;
				case 1250:
					zpl.Encoding = (nuint)0x0Fu;
					break;
				case 1251:
					zpl.Encoding = (nuint)0x0Bu;
					break;
				case 1252:
					zpl.Encoding = (nuint)0x0Cu;
					break;
				case 1253:
					zpl.Encoding = (nuint)0x0Du;
					break;
				case 1254:
					zpl.Encoding = (nuint)0x0Eu;
					break;
				case 1256:
					zpl.Encoding = (nuint)0x80000506u;
					break;
				case 1257:
					zpl.Encoding = (nuint)0x80000507u;
					break;
				case 1258:
					zpl.Encoding = (nuint)0x80000508u;
					break;
				case 88591:
					zpl.Encoding = (nuint)0x05u;
					break;
				case 88592:
					zpl.Encoding = (nuint)0x09u;
					break;
				case 88597:
					zpl.Encoding = (nuint)0x80000207u;
					break;
				case 88599:
					zpl.Encoding = (nuint)0x80000209u;
					break;
				default:
					return -1;
			}

			return 0;
		}

		/// <summary>
		/// Drains every byte the bluetooth session has ready, appending each chunk to dataBuf at
		/// offset i, then derives currentStatus from the whole reply.
		/// </summary>
		void HandleDataReceivedNotification(NSNotification notification)
		{
			nint size = 0;
			int i = 0;
			byte[] dataBuf = new byte[512]; 
			byte[] tempData = new byte[256];

			EABluetoothPort connection = (EABluetoothPort)notification.Object;
			while ((size = connection.ReadBytesAvailable()) > 0)
			{
				// read data
				NSData nData = connection.ReadData((nuint)size);
				tempData = new byte[(int)nData.Length];
				Marshal.Copy(nData.Bytes, tempData, 0, Convert.ToInt32(nData.Length));

				Buffer.BlockCopy(tempData, 0, dataBuf, i, tempData.Length);
				i += (int)size;
			}

			if (i >= 1)
			{
				// A reply that starts with 0xFD 0xFE sets status 0x80; any other reply uses the
				// low four bits of its last byte, so a final byte of 0x23 gives 0x23 & 15 = 3.
				if ((i >= 2) && (dataBuf[0] == 0xFD) && (dataBuf[1] == 0xFE))
				{
					currentStatus = 0x80;
				}
				else
				{
					int tempStatus = dataBuf[i - 1] & 15;
					currentStatus = tempStatus;
				}
			}
			// Set even when nothing was read, which releases any waiting status loop.
			bReceived = true;

		}

		public async Task<int> connect(string macAddress)
		{
			nint rtn = 0;
			int colonIndex;
			int portLength;
			string myAddress= string.Empty;
			string myPort = string.Empty;
			await Task.Delay(1);
			// A new printer object per connection; the code page has to be applied after this line
			// because setCodePage writes to zpl.
			zpl = new ZPLPrinter();

			ConnectionStructure sConnectionStructure = ConnectionStructure.Instance;  // get code page value

			if (sConnectionStructure.MyCodePage != 0)
			{
				await setCodePage(sConnectionStructure.MyCodePage);
			}
			if (macAddress.Contains("."))
			{
				thisInterface = 1;
				if (macAddress.Contains(":"))
				{
					portLength = macAddress.Length;
					colonIndex = macAddress.IndexOf(":");
					myAddress = macAddress.Substring(0, colonIndex);
					colonIndex = colonIndex + 1;
					portLength = portLength - colonIndex;
					myPort = macAddress.Substring(colonIndex, portLength);
					rtn = zpl.OpenPort(myAddress, int.Parse(myPort));
				}
				else
				{
					myAddress = macAddress.Substring(0, macAddress.Length);
					rtn = zpl.OpenPort(myAddress, 9100);
				}
			}
			else
			{
				thisInterface = 0;
				myAddress = macAddress.Substring(0, macAddress.Length);
				// Bluetooth opens the port by the literal name "bluetooth", so the given address
				// is not passed to the SDK.
				rtn = zpl.OpenPort("bluetooth", 9100);
			}
			if (thisInterface == 0)
			{
				// Only bluetooth status arrives through notifications, so only that interface
				// hooks HandleDataReceivedNotification and local accessory notifications.
				observer = NSNotificationCenter.DefaultCenter.AddObserver(bluetoothConstants.EADSessionDataReceivedNotification, HandleDataReceivedNotification);
				EAAccessoryManager.SharedAccessoryManager.RegisterForLocalNotifications();
			}
			return (int)rtn;
		}

		public async Task<int> disconnect()
		{
			await Task.Delay(1);
			zpl.ClosePort();
			// Uses thisInterface from the last connect, mirroring the registration done there.
			if (thisInterface == 0)
			{
				NSNotificationCenter.DefaultCenter.RemoveObserver(observer);
				EAAccessoryManager.SharedAccessoryManager.UnregisterForLocalNotifications();
			}
			return 0;
		}

		public async Task<int> printerCheck()
		{
			await Task.Delay(1);
			// printResults below makes the same call and returns the same value.
			nint rc = zpl.PrinterCheck();
			return (int)rc;
		}

		public async Task<int> printerStatus()
		{
			int iCount = 0;
			await Task.Delay(1);
			if (thisInterface == 0)
			{
				if (currentStatus != 0)
				{
					return currentStatus;
				}
				// Polls once a second; the check fails when iCount reaches 10, so a reply still
				// pending after ten seconds sets 0x100.
				while (!bReceived)
				{
					await Task.Delay(1000);
					iCount++;
					if (iCount > 9)
					{
						currentStatus = 0x100;  // Manually  Time out
						break;
					}
				}
			}
			else
			{
				// TCP/IP asks the SDK for status directly instead of using notification data.
				currentStatus = (int)zpl.Status();
			}
			return currentStatus;

		}

		public async Task<int> printResults()
		{
			await Task.Delay(1);

			nint query = zpl.PrinterCheck();
			return (int)query;
		}

		public async Task<int> printStatus()
		{
			int iCount = 0;
			await Task.Delay(1);
			if (thisInterface == 0)
			{
				if (currentStatus != 0)
				{
					return currentStatus;
				}
				while (!bReceived)
				{
					await Task.Delay(1000);
					iCount++;
					if (iCount > 9)
					{
						currentStatus = 0x100;  // Manually Time out
						break;
					}
				}
			}
			else
			{
				currentStatus = (int)zpl.Status();
			}
			return currentStatus;

		}

		/// <summary>
		/// Same as printStatus() but with a caller-chosen limit: the loop gives up after seconds +
		/// 1 delays, so seconds = 3 times out after about four seconds.
		/// </summary>
		public async Task<int> printStatus(int seconds)
		{
            int iCount = 0;
			await Task.Delay(1);
			if (thisInterface == 0)
			{
				if (currentStatus != 0)
				{
					return currentStatus;
				}
				while (!bReceived)
				{
					await Task.Delay(1000);
					iCount++; if (iCount > seconds)
					{
						currentStatus = 0x100;  // Manually Time out
						break;
					}
				}
			}
			else
			{
				currentStatus = (int)zpl.Status();
			}
			return currentStatus;

		}

		public async Task<int> setupPrinter(char orientation, char mTrack, int width, int height)
		{
			await Task.Delay(1);
			zpl.SetupPrinter(orientation.ToString(), mTrack.ToString(), width, height);
			return 0;
		}

		public async Task<int> setInternationalFont(int internationalFont)
		{
			await Task.Delay(1);
			zpl.SetInternationalFont(internationalFont);
			return 0;
		}

		public async Task<int> startPage()
		{
			await Task.Delay(1);
			zpl.StartPage();
			return 0;
		}

		public async Task<int> endPage(int iQuantity)
		{
			await Task.Delay(1);
			zpl.EndPage(iQuantity);
			return 0;
		}

		public async Task<int> setSpeed(string strSpeed)
		{
			await Task.Delay(1);
			// int.Parse throws FormatException on text that is not a whole number; setDarkness
			// below behaves the same.
			zpl.SetSpeed(int.Parse(strSpeed));
			return 0;
		}

		public async Task<int> setDarkness(string strDarkness)
		{
			await Task.Delay(1);
			zpl.SetDarkness(int.Parse(strDarkness));
			return 0;
		}

		public async Task<int> printTextFormat(char deviceFont, char orientation, int height, int width, int x, int y, string data, string format, string increment)
		{
			await Task.Delay(1);
			zpl.PrintTextFormat(deviceFont.ToString(), orientation.ToString(), width, height, x, y, data, format, increment);
			return 0;
		}

		public async Task<int> printText(char deviceFont, char orientation, int height, int width, int x, int y, string data)
		{
			await Task.Delay(1);
			zpl.PrintText(deviceFont.ToString(), orientation.ToString(), width, height, x, y, data);
			return 0;
		}

		public async Task<int> setBarCodeField(int moduleWidth, string ratio, int barHeight)
		{
			string command = string.Empty;
			// Builds the ZPL ^BY field-default command, for example moduleWidth 2, ratio "3.0",
			// barHeight 10 gives "^BY2,3.0,10", and sends it raw through DirectCommand.
			command = "^BY" + moduleWidth + "," + ratio + "," + barHeight;
			await Task.Delay(1);
			zpl.DirectCommand(command);
			return 0;
		}

		public async Task<int> printBarCode(string barcodeType, int x, int y, string data)
		{
			await Task.Delay(1);
			zpl.PrintBarcode(barcodeType, "", x, y, data);
			return 0;
		}

		public async Task<int> printBarCode(string barcodeType, int moduleWidth, string ratio, int barHeight, int x, int y, string data)
		{
			await Task.Delay(1);
			// Sent before the barcode so the module width, ratio and height apply to it.
			await setBarCodeField(moduleWidth, ratio, barHeight);
			zpl.PrintBarcode(barcodeType, "", x, y, data);
			return 0;
		}

		public async Task<int> printPDF417(int x, int y, char orientation, int security, int numOfColumn, int numOfRow, char truncate, string data)
		{
			await Task.Delay(1);
			// The SDK takes column count before security level, the reverse of this method's
			// parameter order.
			zpl.PrintPDF417(x, y, orientation.ToString(), numOfColumn, security, numOfRow, truncate.ToString(), data);
			return 0;
		}

		public async Task<int> printQRCode(int x, int y, int model, int magfactor, char ECL, string data)
		{
			await Task.Delay(1);
			zpl.PrintQRCODE(x, y, "N", model, magfactor, data);
			return 0;
		}

		public async Task<int> printDataMatrix(int x, int y, char orientation, int quality, int cellSize, string data)
		{
			await Task.Delay(1);
			// The SDK takes cell size before quality, the reverse of this method's parameter
			// order.
			zpl.PrintDataMatrix(x, y, orientation.ToString(), cellSize, quality, data);
			return 0;
		}

		public async Task<int> printDataMatrix(int x, int y, char orientation, int quality, int columns, int rows, string data)
		{
			await Task.Delay(1);
			zpl.PrintDataMatrix(x, y, orientation.ToString(), columns, quality, data);
			return 0;
		}

		public async Task<int> printBitmap(string imageFilePath, int x, int y)
		{
			await Task.Delay(1);			
			// Forwards the path and position with a fixed fourth argument of 5.
			zpl.PrintBitmap(imageFilePath, x, y, 5);
			return 0;
		}

		public async Task<int> downloadGraphic(string imageFilePath, string imageSavedName)
		{
			await Task.Delay(1);			
			return 0;
		}

		public async Task<int> printGraphic(string imageSavedName, int x, int y, int xMagnification, int yMagnification)
		{
			await Task.Delay(1);			
			return 0;
		}

		public async Task<int> deleteGraphic(string imageSavedName)
		{
			await Task.Delay(1);			
			return 0;
		}

		public async Task<int> printDiagonalLine(int x, int y, int width, int height, int thickness, char lineColor, char direction)
		{
			await Task.Delay(1);			
			zpl.PrintDiagonalLine(x, y, width, height, thickness, lineColor.ToString(), direction.ToString());
			return 0;
		}

		public async Task<int> printRectangle(int x, int y, int width, int height, int thickness, char lineColor, int rounding)
		{
			await Task.Delay(1);			
			zpl.PrintRectangle(x, y, width, height, thickness, lineColor.ToString(), rounding);
			return 0;
		}

		public async Task<int> printCircle(int x, int y, int diameter, int thickness, char lineColor)
		{
			await Task.Delay(1);			
			zpl.PrintCircle(x, y, diameter, thickness, lineColor.ToString());
			return 0;
		}

		public async Task<int> printEllipse(int x, int y, int width, int height, int thickness, char lineColor)
		{
			await Task.Delay(1);			
			zpl.PrintEllipse(x, y, width, height, thickness, lineColor.ToString());
			return 0;
		}

		public async Task<int> directCommand(string command)
		{
			await Task.Delay(1);			
			// Sends the text through PrintString, whereas setBarCodeField uses DirectCommand.
			zpl.PrintString(command);
			
			return 0;
		}

		public string getStoragePath()
		{
			// Returns the app bundle's resource directory synchronously, with no printer
			// involvement.
			string myPath = NSBundle.MainBundle.ResourcePath;
			return myPath;
		}

		public async Task<int> getPrinterInfo(byte[] sendBuf, int wLength, byte[] recvBuf)
		{
			await Task.Delay(1);			
			// Passing the first elements by ref hands the SDK the start of each array; an empty
			// array throws IndexOutOfRangeException before the call.
			nint rtn = zpl.GetPrinterInfo(ref sendBuf[0], wLength, ref recvBuf[0]);

			return (int)rtn;
		}

		public async Task<int> setPrinterInfo(byte[] sendBuf, int wLength)
		{
			await Task.Delay(1);			
			// Same by-ref buffer passing as getPrinterInfo, and the SDK result is not returned.
			zpl.SetPrinterInfo(ref sendBuf[0], wLength);
			return 0;
		}





	}
}
