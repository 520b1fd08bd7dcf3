/*
 * Reads one card-track record from whichever of ten serial reader/writer pairs the selport field
 * selects, then sends a fixed three-byte reply on the matching writer. Start requests up to 512
 * bytes. If the data begins with a 0x02, 0x1C header, it loads the rest of the record through
 * PortReceive.LoadToRecordEnd. It then splits the text on 0x1C and 0x03 and copies the first three
 * pieces into the shared Track1, Track2 and Track3 buffers.
 */
#pragma warning disable IDE1006

using System;
using System.Threading.Tasks;

using System.Runtime.CompilerServices;
using Windows.Storage;
using Windows.Devices.Enumeration;
using Windows.Devices.SerialCommunication;
using Windows.Storage.Streams;
using Windows.Graphics;
using Windows.Foundation.Diagnostics;
using System.Runtime.Serialization.Json;
using System.Security.Principal;
using System.Runtime.Serialization.Formatters;
using System.Text;

namespace Quadetix.Net
{
	public partial class BluetoothPort
	{
		/// <summary>
		/// Returns 0 when the read and reply finish, and -2 if any step throws; no other value is
		/// produced.
		/// </summary>
		public async Task<long> Start()
		{
			try
			{
				// The value is 512. With Partial, LoadAsync can finish with fewer bytes, and num
				// becomes the count actually loaded.
				uint num = 0x200;
				switch (selport)
				{
					case 1:
						readerNum1.InputStreamOptions = InputStreamOptions.Partial;
						num = await readerNum1.LoadAsync(num);
						break;
					case 2:
						readerNum2.InputStreamOptions = InputStreamOptions.Partial;
						num = await readerNum2.LoadAsync(num);
						break;
					case 3:
						readerNum3.InputStreamOptions = InputStreamOptions.Partial;
						num = await readerNum3.LoadAsync(num);
						break;
					case 4:
						readerNum4.InputStreamOptions = InputStreamOptions.Partial;
						num = await readerNum4.LoadAsync(num);
						break;
					case 5:
						readerNum5.InputStreamOptions = InputStreamOptions.Partial;
						num = await readerNum5.LoadAsync(num);
						break;
					case 6:
						readerNum6.InputStreamOptions = InputStreamOptions.Partial;
						num = await readerNum6.LoadAsync(num);
						break;
					case 7:
						readerNum7.InputStreamOptions = InputStreamOptions.Partial;
						num = await readerNum7.LoadAsync(num);
						break;
					case 8:
						readerNum8.InputStreamOptions = InputStreamOptions.Partial;
						num = await readerNum8.LoadAsync(num);
						break;
					case 9:
						readerNum9.InputStreamOptions = InputStreamOptions.Partial;
						num = await readerNum9.LoadAsync(num);
						break;
					case 10:
						readerNum10.InputStreamOptions = InputStreamOptions.Partial;
						num = await readerNum10.LoadAsync(num);
						break;
					// A selport outside 1 to 10 leaves num at 0, so nothing is read. No writer
					// case matches below either, so the call returns 0 without any I/O.
					default:
						num = 0;
						break;
				}
				if (num > 0)
				{
					// The array is sized to exactly the loaded count, so ReadBytes below takes
					// everything that was buffered.
					byte[] array = new byte[(int)num];
					if (selport == 1)
					{
						readerNum1.ReadBytes(array);
					}
					if (selport == 2)
					{
						readerNum2.ReadBytes(array);
					}
					if (selport == 3)
					{
						readerNum3.ReadBytes(array);
					}
					if (selport == 4)
					{
						readerNum4.ReadBytes(array);
					}
					if (selport == 5)
					{
						readerNum5.ReadBytes(array);
					}
					if (selport == 6)
					{
						readerNum6.ReadBytes(array);
					}
					if (selport == 7)
					{
						readerNum7.ReadBytes(array);
					}
					if (selport == 8)
					{
						readerNum8.ReadBytes(array);
					}
					if (selport == 9)
					{
						readerNum9.ReadBytes(array);
					}
					if (selport == 10)
					{
						readerNum10.ReadBytes(array);
					}
					if (iDebug > 0)
					{
						StringBuilder stringBuilder = new StringBuilder(array.Length * 2);
						for (int i = 0; i < array.Length; i++)
						{
							stringBuilder.Append($"{array[i],2:X2}");
						}
					}
					// A one-byte load makes array[1] throw, which returns -2. The second header
					// byte, 0x1C, is the same character as the first split separator.
					if (array[0] == 2 && array[1] == 28)
					{
						array = await PortReceive.LoadToRecordEnd(SelectedReader(), array, 0x200);
						// The first two bytes of the returned array are skipped, so the first
						// split piece is the text after the header.
						string text = Encoding.UTF8.GetString(array, 2, array.Length - 2);
						string[] separator = new string[2] { "\u001c", "\u0003" };
						string[] array2 = text.Split(separator, StringSplitOptions.None);
						if (iDebug > 0)
						{
							for (int j = 0; j < array2.Length; j++)
							{
							}
						}
						// Fewer than three pieces, or a track longer than its buffer, throws here
						// and returns -2. Each track buffer is cleared first, so bytes past a
						// track's length are zero.
						Array.Clear(Track1, 0, Track1.Length);
						Array.Clear(Track2, 0, Track2.Length);
						Array.Clear(Track3, 0, Track3.Length);
						// The count passed is in characters, not bytes. Non-ASCII text writes more
						// bytes than its Length.
						Encoding.UTF8.GetBytes(array2[0], 0, array2[0].Length, Track1, 0);
						Encoding.UTF8.GetBytes(array2[1], 0, array2[1].Length, Track2, 0);
						Encoding.UTF8.GetBytes(array2[2], 0, array2[2].Length, Track3, 0);
					}
					else if (iDebug > 0)
					{
					}
				}
				// This reply goes out after every successful read, even when num is 0 or the
				// header did not match.
				byte[] bytes = new byte[3] { 16, 4, 7 };
				if (iDebug > 0)
				{
				}
				switch (selport)
				{
					case 1:
						writerNum1.WriteBytes(bytes);
						await writerNum1.StoreAsync();
						break;
					case 2:
						writerNum2.WriteBytes(bytes);
						await writerNum2.StoreAsync();
						break;
					case 3:
						writerNum3.WriteBytes(bytes);
						await writerNum3.StoreAsync();
						break;
					case 4:
						writerNum4.WriteBytes(bytes);
						await writerNum4.StoreAsync();
						break;
					case 5:
						writerNum5.WriteBytes(bytes);
						await writerNum5.StoreAsync();
						break;
					case 6:
						writerNum6.WriteBytes(bytes);
						await writerNum6.StoreAsync();
						break;
					case 7:
						writerNum7.WriteBytes(bytes);
						await writerNum7.StoreAsync();
						break;
					case 8:
						writerNum8.WriteBytes(bytes);
						await writerNum8.StoreAsync();
						break;
					case 9:
						writerNum9.WriteBytes(bytes);
						await writerNum9.StoreAsync();
						break;
					case 10:
						writerNum10.WriteBytes(bytes);
						await writerNum10.StoreAsync();
						break;
				}
			}
			catch (Exception)
			{
				if (iDebug > 0)
				{
				}
				// Failures are not told apart here. If an exception stops the track copies
				// partway, the earlier tracks already hold new data, and the reply is not sent.
				return -2L;
			}
			if (iDebug > 0)
			{
			}
			return 0L;
		}

	}
}
