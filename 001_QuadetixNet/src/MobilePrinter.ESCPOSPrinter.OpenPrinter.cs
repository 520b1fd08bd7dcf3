/*
 * Opens a printer connection from one string: a name containing a dot is treated as a Wi-Fi host
 * on port 9100, and any other name as a Bluetooth address. After connecting, TELRADOR_ID_Check and
 * then ASB must both return 0 before the port's code page is set to MyCodePage. A failed status
 * check disconnects and returns 3; a failed ASB disconnects and returns 2. TELRADOR_ID_Check sets
 * bOpened from the printer's four-byte status reply.
 */
using System;
using System.Threading.Tasks;

namespace Quadetix.Net
{
	public partial class MobilePrinter
	{
		public partial class ESCPOSPrinter
		{
			
			/// <summary>
			/// Returns 0 on success, 4 for a malformed address, -1 on a NullReferenceException, -3
			/// when no Bluetooth search succeeded, or ConnectBluetooth's own nonzero code.
			/// </summary>
			public async Task<int> openPrinter(string name)
			{
				ulong btAddress = 0;
				try
				{
					if (name.IndexOf(".")!=-1)
					{
						//WIFI地址，IPCode 存在且值不发生变化
						Connectinterface = Settings.CPL_PORT_WIFI;
					}
					else
					{
						//蓝牙
						
						Connectinterface = Settings.CPL_PORT_BT;
						if (name.IndexOf(":")!=-1)
						{
							// A colon form such as "00:11:22:33:44:55" has 12 hex digits plus 5
							// colons, so exactly 17 characters.
							if (name.Length!=17)
							{
								return 4;
							}
							else
							{
								string str = string.Empty;
								// Strips the colons, leaving the 12 hex digits that are parsed as
								// one 48-bit value.
								for (int i = 0; i < name.Length; i++)
								{
									if (name[i] != ':')
									{
										str += name[i];
									}
								}
								// Non-hex characters make Convert throw FormatException, which is
								// reported as a bad Bluetooth address (4).
								btAddress = Convert.ToUInt64(str, 16);
							}
						}
						else
						{
							if (name.Length!=12)
							{
								return 4;
							}
							else
							{
								btAddress = Convert.ToUInt64(name, 16);
							}
						}
					}
					
					// The Wi-Fi branch sets Connectinterface to Wi-Fi again before the port is
					// used.
					if (Connectinterface > 0)
					{
						Connectinterface = Settings.CPL_PORT_WIFI;
						wifiport = WiFiPort.getInstance();//实例对象必须单件
						await wifiport.ConnectWiFi(name,9100);
						var check = await TELRADOR_ID_Check();
						if (check == 0)
						{
							var mod = await ASB();
							if (mod == 0)
							{
								wifiport.CodePage = this.MyCodePage;
								return 0;
							}
							else
							{
								await DisconnectPrinter();
								return 2;
							}
						}
						else
						{
							await DisconnectPrinter();
							return 3;
						}
					}
					else
					{
						// Searches at most once per call; if btsearch is still false afterwards,
						// the call returns -3.
						if (!btsearch)
						{
							await SearchBluetooth();
						}
						
						if (btsearch)
						{
							Connectinterface = Settings.CPL_PORT_BT;
							await Task.Delay(TimeSpan.FromMilliseconds(250));
							var result = await bluetoothport.ConnectBluetooth(btAddress);
							if (result == 0)
							{
								await Task.Delay(TimeSpan.FromMilliseconds(600));
								var check = await TELRADOR_ID_Check();
								if (check == 0)
								{
									var mod = await ASB();
									if (mod == 0)
									{
										bluetoothport.CodePage = this.MyCodePage;
										return 0;
									}
									else
									{
										await DisconnectPrinter();
										return 2;
									}
								}
								else
								{
									await DisconnectPrinter();
									return 3;
								}
							}
							else
							{
								return result;
							}
						}
						else
						{
							return -3;
						}
					}
				}
				catch (NullReferenceException)
				{
					return -1;
				}
				catch (FormatException)
				{
					return 4;
				}
			}

			internal async Task<int> TELRADOR_ID_Check()
			{			
				byte[] SendBuff = new byte[3] { 0x1d, 0x61, 0xff };
				byte[] ReceiveBuff = new byte[128];
				// If Connectinterface matches neither port, nothing is sent and the buffer stays
				// zeroed, so the check passes.
				if (Connectinterface == Settings.CPL_PORT_BT)
				{
					await bluetoothport.Send(SendBuff, 3);
					await bluetoothport.ReadBytes(4);
					for (int i = 0; i < 4; i++)
					{
						ReceiveBuff[i] = await bluetoothport.GetByte(i);
					}
				}
				else if (Connectinterface == Settings.CPL_PORT_WIFI)
				{
					await wifiport.Send(SendBuff, 3);
					await wifiport.ReadBytes(4);
					for (int i = 0; i < 4; i++)
					{
						ReceiveBuff[i] = await wifiport.GetByte(i);
					}
				}
				// Either mask hitting marks the printer as not opened, and openPrinter turns the
				// -1 into 3.
				if ((ReceiveBuff[2] & 0x0C) > 0)
				{
					//cover open or paper empty
					this.bOpened = false;
					return -1;
				}
				if ((ReceiveBuff[0] & 0x20) > 0)
				{
					//cover open or paper empty
					this.bOpened = false;
					return -1;
				}
				this.bOpened = true;
				return 0;
			}
		}
	}
}
