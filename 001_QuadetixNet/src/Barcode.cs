/*
 * Turns a requested dot width and height into short printer commands, each being the 0x1D byte, a
 * letter, and one character whose code is the value. ChkWidth stores the dot width that every
 * BarCode method reads, so it has to run first. The length-dependent methods (Code128, Code39,
 * Code93, ITF, CodaBar) estimate printed size from the data length and pick a module width from 2
 * to 6 that fits. The EAN and UPC methods instead compare the dot width with fixed bands.
 * ChkHeight builds the height command, and ChkBarLength checks the data length for a numeric type
 * code.
 */
using System;

namespace Quadetix.Net
{
	/// <summary>
	/// Builds printer width and height command strings from the barcode data and the requested dot
	/// width. Width persists between calls and startData is rebuilt on each call, so ChkWidth should be called before the
	/// BarCode methods.
	/// </summary>
	public class Barcode : POSSetting
	{
		/// <summary>
		/// Read only by ChkBarLength; every BarCode method takes a parameter of the same name,
		/// which hides this field inside that method.
		/// </summary>
		string barcodeData;
		/// <summary>
		/// Requested width in dots, set by ChkWidth and kept for later calls. Values of 6 or less
		/// are sent as the module width itself; larger values are an available width in dots that
		/// the BarCode methods fit the barcode into.
		/// </summary>
		long Dot_Width;
		/// <summary>
		/// Height from ChkHeight after adding one and capping at 255; only used to build the height
		/// command.
		/// </summary>
		long Dot_Height;
		/// <summary>
		/// Module width chosen by the last fitting run in a length-dependent method; when no
		/// candidate fits, the value from an earlier call, or 0 on a new object, is what gets sent.
		/// </summary>
		int barcodeWidth;
		/// <summary>
		/// Used only by the EAN and UPC methods; the length-dependent methods build their result in
		/// a local variable instead.
		/// </summary>
		string startData;

		/// <summary>
		/// Returns -1 when the stored barcodeData length is wrong for the type code, and 1
		/// otherwise, including for type codes it does not check.
		/// </summary>
		public long ChkBarLength(long BarType)
		{
			// Cases are offsets from 101: 101 and 102 need 11 or 12 characters, 103 needs 7 or 8,
			// 104 needs 12 or 13, and 107 needs an even count; for example type 104 with 13
			// characters passes and with 11 fails.
			switch (BarType - 101)
			{
				case 3:
					{
						if (barcodeData.Length > 13 || barcodeData.Length < 12)
						{
							return -1;
						}
						break;
					}

				case 2:
					{
						if (barcodeData.Length > 8 || barcodeData.Length < 7)
						{
							return -1;
						}
						break;
					}

				case 6:
					{
						if (barcodeData.Length % 2 != 0)
						{
							return -1;
						}
						break;
					}

				case 0:
					{
						if (barcodeData.Length > 12 || barcodeData.Length < 11)
						{
							return -1;
						}
						break;
					}

				case 1:
					{
						if (barcodeData.Length > 12 || barcodeData.Length < 11)
						{
							return -1;
						}
						break;
					}

				default:
					{
						return 1;
					}
			}
			return 1;
		}

		/// <summary>
		/// Stores the width without any range check and always returns 1; the BarCode methods only
		/// read Dot_Width, so this must be called before them.
		/// </summary>
		public long ChkWidth(int width)
		{
			Dot_Width = width;
			return 1;
		}

		public string ChkHeight(int height)
		{
			// One is added before capping, so height 80 sends character 81 and any height of 254
			// or more sends 255.
			Dot_Height = height + 1;

			if (Dot_Height > 255)
			{
				Dot_Height = 255;
			}

			// Convert.ToChar throws OverflowException for a negative value, so a height below -1
			// fails here.
			return string.Format("\x1Dh{0}", Convert.ToChar(Dot_Height));
		}

		// <1//2003/10/26> Character data processing addition
		public string BarCodeCode128(string barcodeData)
		{
			// Only the length of the data, after the prefix step below, affects the returned
			// command.
			int i;
			string ans;

			// Character data processing addition =>
			if (barcodeData.IndexOf("{A", 0) == -1)
			{
				// When no "{A" appears anywhere it is prepended, so a 3-character input is counted
				// as 5 characters in the size estimate.
				ans = "{A";
				barcodeData = ans + barcodeData;
			}

			for (i = 0; i < barcodeData.Length; )
			{
				i = barcodeData.IndexOf("{A", i);

				if (i == -1)
				{
					break;
				}

				i = i + 2;
			}

			barcodeData.Replace("{A", "{A");

			for (i = 0; i < barcodeData.Length; )
			{
				i = barcodeData.IndexOf("{S", i);

				if (i == -1)
				{
					break;
				}

				i = i + 2;
			}
			barcodeData.Replace("{S", "{S");
			// Character data processing addition <=

			int len; //data length
			int max = 9999; //biggest space
			len = barcodeData.Length;

			// Tries module widths 2 to 6, estimating printed dots as length times a per-width
			// factor times 0.885, and keeps the width that leaves the least space without
			// exceeding Dot_Width. The factor grows with x, so while leftovers stay under 9999 the
			// loop ends on the widest width that fits. Example: 5 characters and Dot_Width 400
			// give estimates 113, 189, 283.2, 378 and 566.4; the last exceeds 400, so width 5 is
			// kept with 22 dots spare.
			for (int x = 2; x <= 6; x++)
			{
				// <1//2003/10/26> Horizontal direction slant correction
				// <1//2003/11/27> Horizontal direction slant correction
				if (x == 6)
				{
					if (len * 128 * 0.885 <= Dot_Width && max > (Dot_Width - (len * 128 * 0.885)))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - (len * 128 * 0.885));
					}
				}
				else if (x == 5)
				{
					if ((int)(((len * 85.333) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - ((len * 85.333) * 0.885) + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 85.333) * 0.885) + 0.5)));
					}
				}
				else if (x == 4)
				{
					if (len * 64 * 0.885 <= Dot_Width && max > (Dot_Width - (len * 64 * 0.885)))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - (len * 64 * 0.885));
					}
				}
				else if (x == 3)
				{
					if ((int)(((len * 42.667) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - ((len * 42.667) * 0.885) + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 42.667) * 0.885) + 0.5)));
					}
				}
				else if (x == 2)
				{
					if ((int)(((len * 25.6) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - ((len * 25.6) * 0.885) + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 25.6) * 0.885) + 0.5)));
					}
				}
				// <=
			}

			// Widths of 6 or less skip the estimate and are sent as given, so ChkWidth(3) yields
			// 0x1D, 'w', 0x03, while a negative width makes Convert.ToChar throw.
			if (Dot_Width > 6)
			{
				ans = string.Format("\x1Dw{0}", (Convert.ToChar(barcodeWidth)));
			}
			else
			{
				ans = string.Format("\x1Dw{0}", Convert.ToChar(Dot_Width));
			}

			return ans;
		}

		/// <summary>
		/// Same fitting as the Code128 method, with a different factor set and no prefix handling.
		/// </summary>
		public string BarCodeCode39(string barcodeData)
		{
			int len; //data length
			int max = 9999; //biggest space
			// Two characters are added to the data length before estimating, so 10 characters are
			// counted as 12.
			len = barcodeData.Length + 2;

			for (int x = 2; x <= 6; x++)
			{
				// <1//2003/10/26> Horizontal direction slant correction
				// <1//2003/11/27> Horizontal direction slant correction
				if (x == 6)
				{
					if ((int)(((len * 102.4) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 102.4) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 102.4) * 0.885) + 0.5)));
					}
				}
				else if (x == 5)
				{
					if ((int)(((len * 85.333) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 85.333) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 85.333) * 0.885) + 0.5)));
					}
				}
				else if (x == 4)
				{
					if ((len * 64 * 0.885) <= Dot_Width && max > (int)(Dot_Width - (len * 64 * 0.885)))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - (len * 64 * 0.885));
					}
				}
				else if (x == 3)
				{
					if ((int)(((len * 46.545) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 46.545) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 46.545) * 0.885) + 0.5)));
					}
				}
				else if (x == 2)
				{
					if ((int)(((len * 30.118) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 30.118) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 30.118) * 0.885) + 0.5)));
					}
				}
				// <=
			}
			string ans;

			if (Dot_Width > 6)
			{
				ans = string.Format("\x1Dw{0}", (Convert.ToChar(barcodeWidth)));
			}
			else
			{
				ans = string.Format("\x1Dw{0}", Convert.ToChar(Dot_Width));
			}

			return ans;
		}

		/// <summary>
		/// Same fitting as the Code39 method, including the two extra characters, but with smaller
		/// factors for each width.
		/// </summary>
		public string BarCodeCode93(string barcodeData)
		{
			int len; //data length
			int max = 9999; //biggest space
			len = barcodeData.Length + 2;

			for (int x = 2; x <= 6; x++)
			{
				// <1//2003/10/26> Horizontal direction slant correction
				// <1//2003/11/27> Horizontal direction slant correction
				if (x == 6)
				{
					if ((int)(((len * 85.333) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 85.333) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 85.333) * 0.885) + 0.5)));
					}
				}
				else if (x == 5)
				{
					if ((len * 64 * 0.885) <= Dot_Width && max > ((int)(Dot_Width - (len * 64) * 0.885)))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - (len * 64 * 0.885));
					}
				}
				else if (x == 4)
				{
					if ((int)(((len * 46.545) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 46.545) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 46.545) * 0.885) + 0.5)));
					}
				}
				else if (x == 3)
				{
					if ((int)(((len * 34.133) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 34.133) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 34.133) * 0.885) + 0.5)));
					}
				}
				else if (x == 2)
				{
					if ((int)(((len * 21.333) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 21.333) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 21.333) * 0.885) + 0.5)));
					}
				}
				// <=
			}
			string ans;

			if (Dot_Width > 6)
			{
				ans = string.Format("\x1Dw{0}", (Convert.ToChar(barcodeWidth)));
			}
			else
			{
				ans = string.Format("\x1Dw{0}", Convert.ToChar(Dot_Width));
			}

			return ans;
		}

		/// <summary>
		/// Maps a Dot_Width above 6 to module width 2 to 5 through fixed bands, ignoring the data
		/// length; for example 300 dots falls between 252.225 and 336.3 and sends width 3, and 500
		/// dots sends width 5.
		/// </summary>
		public string BarCodeEan13(string barcodeData)
		{
			startData = "";
			if (Dot_Width > 6)
			{
				// <1//2003/10/26> Correspond to the setting outside a standard
				if (Dot_Width < 252.225)
				{
					// startData is cleared at the start of each call, so the returned string holds
					// only the current width command.
					startData += "\x1Dw\x2";
				}
				else if (Dot_Width < 336.3)
				{
					startData += "\x1Dw\x3";
				}
				else if (Dot_Width < 420.375)
				{
					startData += "\x1Dw\x4";
				}
				else
				{
					startData += "\x1Dw\x5";
				}
				// <=
			}
			else
			{
				startData += string.Format("\x1Dw{0}", Convert.ToChar(Dot_Width));
			}

			return startData;
		}

		/// <summary>
		/// Like the EAN13 method but with lower bands and a top width of 6: 200 dots sends width 3,
		/// 355 sends 5, and 356 or more sends 6.
		/// </summary>
		public string BarCodeEan8(string barcodeData)
		{
			startData = "";
			if (Dot_Width > 6)
			{
				// <1//2003/10/26> Correspond to the setting outside a standard
				if (Dot_Width < 177.885)
				{
					startData += "\x1Dw\x2";
				}
				else if (Dot_Width < 237.18)
				{
					startData += "\x1Dw\x3";
				}
				else if (Dot_Width < 296.475)
				{
					startData += "\x1Dw\x4";
				}
				else if (Dot_Width < 355.77)
				{
					startData += "\x1Dw\x5";
				}
				else
				{
					startData += "\x1Dw\x6";
				}
				// <=
			}
			else
			{
				startData += string.Format("\x1Dw{0}", Convert.ToChar(Dot_Width));
			}

			return startData;
		}

		// <1//2003/10/26> Automatically set up support
		public string BarCodeITF(string barcodeData)
		{
			// Same fitting with ITF factors and no added characters; for 10 digits and Dot_Width
			// 400 the estimates are 162, 252, 324, 453 and 566.4, so width 4 is kept with 76 dots
			// spare.
			int len; //data length
			int max = 9999; //biggest space
			len = barcodeData.Length;

			for (int x = 2; x <= 6; x++)
			{
				// <1//2003/10/26> Horizontal direction slant correction
				// <1//2003/11/27> Horizontal direction slant correction
				if (x == 6)
				{
					if ((len * 64 * 0.885) <= Dot_Width && max > (Dot_Width - (len * 64 * 0.885)))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - (len * 64 * 0.885));
					}
				}
				else if (x == 5)
				{
					if ((int)(((len * 51.2) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 51.2) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 51.2) * 0.885) + 0.5)));
					}
				}
				else if (x == 4)
				{
					if ((int)(((len * 36.571) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 36.571) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 36.571) * 0.885) + 0.5)));
					}
				}
				else if (x == 3)
				{
					if ((int)(((len * 28.444) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 28.444) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 28.444) * 0.885) + 0.5)));
					}
				}
				else if (x == 2)
				{
					if ((int)(((len * 18.286) * 0.885) + 0.5) <= Dot_Width && max > (Dot_Width - ((len * 18.286) * 0.885) + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 18.286) * 0.885) + 0.5)));
					}
				}
				// <=
			}
			string ans;

			if (Dot_Width > 6)
			{
				ans = string.Format("\x1Dw{0}", (Convert.ToChar(barcodeWidth)));
			}
			else
			{
				ans = string.Format("\x1Dw{0}", Convert.ToChar(Dot_Width));
			}

			return ans;
		}

		// <=
		public string BarCodeUpcA(string barcodeData)
		{
			// Uses the same bands as the EAN13 method, so equal Dot_Width values give equal
			// commands.
			startData = "";
			if (Dot_Width > 6)
			{
				// <1//2003/10/26> Correspond to the setting outside a standard
				if (Dot_Width < 252.225)
				{
					startData += "\x1Dw\x2";
				}
				else if (Dot_Width < 336.3)
				{
					startData += "\x1Dw\x3";
				}
				else if (Dot_Width < 420.375)
				{
					startData += "\x1Dw\x4";
				}
				else
				{
					startData += "\x1Dw\x5";
				}
				// <=
			}
			else
			{
				startData += string.Format("\x1Dw{0}", Convert.ToChar(Dot_Width));
			}

			return startData;
		}

		/// <summary>
		/// Bands here include their upper bound and sit lower: 58 dots sends width 2, 136 sends 3,
		/// 137 sends 4, and 227 or more sends 6.
		/// </summary>
		public string BarCodeUpcE(string barcodeData)
		{
			startData = "";

			if (Dot_Width > 6)
			{
				// <1//2003/10/26> Correspond to the setting outside a standard
				if (Dot_Width <= 58.41)
				{
					startData += "\x1Dw\x2";
				}
				else if (Dot_Width <= 136.29)
				{
					startData += "\x1Dw\x3";
				}
				else if (Dot_Width <= 181.425)
				{
					startData += "\x1Dw\x4";
				}
				else if (Dot_Width <= 226.56)
				{
					startData += "\x1Dw\x5";
				}
				else
				{
					startData += "\x1Dw\x6";
				}
				// <=
			}
			else
			{
				startData += string.Format("\x1Dw{0}", Convert.ToChar(Dot_Width));
			}

			return startData;
		}

		// <=
		public string BarCodeCodaBar(string barcodeData)
		{
			// Same fitting with CodaBar factors and the data length counted as is.
			int len; //data length
			int max = 9999; //biggest space
			len = barcodeData.Length;

			for (int x = 2; x <= 6; x++)
			{
				// <1//2003/10/26> Horizontal direction slant correction
				// <1//2003/11/27> Horizontal direction slant correction
				if (x == 6)
				{
					if ((int)(((len * 73.143) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 73.143) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 73.143) * 0.885) + 0.5)));
					}
				}
				else if (x == 5)
				{
					if ((int)(((len * 56.889) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 56.889) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 56.889) * 0.885) + 0.5)));
					}
				}
				else if (x == 4)
				{
					if ((int)(((len * 46.545) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 46.545) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 46.545) * 0.885) + 0.5)));
					}
				}
				else if (x == 3)
				{
					if ((int)(((len * 36.571) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 36.571) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 36.571) * 0.885) + 0.5)));
					}
				}
				else if (x == 2)
				{
					if ((int)(((len * 23.273) * 0.885) + 0.5) <= Dot_Width && max > (int)(Dot_Width - (len * 23.273) * 0.885 + 0.5))
					{
						barcodeWidth = x;
						max = (int)(Dot_Width - ((int)(((len * 23.273) * 0.885) + 0.5)));
					}
				}
				// <=
			}
			string ans;

			if (Dot_Width > 6)
			{
				ans = string.Format("\x1Dw{0}", (Convert.ToChar(barcodeWidth)));
			}
			else
			{
				ans = string.Format("\x1Dw{0}", Convert.ToChar(Dot_Width));
			}

			return ans;
		}
	}
}
