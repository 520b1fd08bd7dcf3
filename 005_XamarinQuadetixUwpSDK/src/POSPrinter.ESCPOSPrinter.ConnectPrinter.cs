/*
 * Connects to an ESC/POS printer over Bluetooth or Wi-Fi and checks that it is ready.
 * ConnectPrinter picks the interface from the name, stores it in Connectinterface, connects, runs
 * TELRADOR_ID_Check and applies MyCodePage. Open then sends a status request through that same
 * port and records readiness in bOpened, so it needs a connected port first.
 */
using System;
using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using System.Threading.Tasks;

namespace Xamarin.Quadetix.UwpSDK
{
	public class POSPrinter
	{
		public partial class ESCPOSPrinter
		{
			public async Task<int> Open()
			{
				byte[] status = new byte[3];
				byte[] buff = new byte[128];

				status[0] = 29;
				status[1] = (byte)'a';
				status[2] = 255;
				// Any other Connectinterface value leaves buff zeroed, so Open reports success.
				switch( Connectinterface )
				{
					case 0:
						await bluetoothport.Send( status, 3 );
						await bluetoothport.ReadBytes( 4 );
						for( int x = 0; x < 4; x++ )
						{
							buff[x] = await bluetoothport.GetByte( x );
						}
						break;
					case 1:
						await wifiport.Send( status, 3 );
						await wifiport.ReadBytes( 4 );
						for( int x = 0; x < 4; x++ )
						{
							buff[x] = await wifiport.GetByte( x );
						}
						break;
				}

				if( ( buff[2] & 0x0c ) > 0 ) // Cover open || Out of paper.
				{
					bOpened = false;
					return -1;
				}

				if( ( buff[0] & 0x20 ) > 0 ) // Offline.
				{
					bOpened = false;
					return -1;
				}

				bOpened = true;
				return 0;
			}

			public async Task<int> ConnectPrinter( string name )
			{
				ulong address = 0;

				// A dot means a network host reached on port 9100; otherwise the name is a
				// 12-hex-digit Bluetooth address.
				if( name.IndexOf( "." ) != -1 )
				{
					Connectinterface = 1;
				}
				else
				{
					Connectinterface = 0;
					if( name.IndexOf( ":" ) != -1 )
					{
						// 17 is 12 hex digits plus 5 colons: "00:11:22:33:44:55" becomes
						// "001122334455", i.e. 0x001122334455; any other length returns 4.
						if( name.Length != 17 )
							return 4;

						string tmp = string.Empty;
						for( int i = 0; i < name.Length; i++ )
						{
							if( name[i] != ':' )
							{
								tmp = tmp + name[i];
							}
						}
				
						address = Convert.ToUInt64( tmp, 16 );
					}
					else
					{
						if( name.Length != 12 )
							return 4;

						address = Convert.ToUInt64( name, 16 );
					}
				}

				// The hex parsing above runs outside this try, so a non-hex name throws instead of
				// returning a code.
				try
				{
					if( Connectinterface > 0 ) // LAN
					{
						Connectinterface = 1;
						wifiport = WiFiPort.getInstance();
						await wifiport.ConnectWiFi( name, 9100 );
						int iret = await TELRADOR_ID_Check();
						if( iret == 0 )
						{
							wifiport.CodePage = MyCodePage;
						}
						else
						{
							await DisconnectPrinter();
							return 3;
						}
					}
					else // Bluetooth
					{
						// The search runs only while btsearch is false; if it is still false
						// afterwards, the call returns -3.
						if(!btsearch)
						{
							await SearchBluetooth();
						}

						if( btsearch )
						{
							Connectinterface = 0;
							await Task.Delay( TimeSpan.FromMilliseconds( 250 ) );
							int iret = await bluetoothport.ConnectBluetooth( address );

							if( iret == 0 )
							{
								await Task.Delay( TimeSpan.FromMilliseconds( 600 ) );
								iret = await TELRADOR_ID_Check();
								if( iret == 0 )
								{
									bluetoothport.CodePage = MyCodePage;
								}
								else
								{
									await DisconnectPrinter();
									return 3;
								}
							}
							// A nonzero ConnectBluetooth result is passed back as is.
							return iret;
						}
						else
						{
							return -3;
						}
					}
				}
				catch( System.NullReferenceException )
				{
					return -1;
				}
				return 0;
			}
		}
	}
}
