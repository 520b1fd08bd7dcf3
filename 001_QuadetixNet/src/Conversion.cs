/*
 * Packs a string into bytes in two ways and reports only whether its length splits evenly,
 * returning 1 on success and -1 otherwise.
 */
using System;

namespace Quadetix.Net
{
	public class Conversion : POSSetting
	{
		public long NibbleConversion(string Data)
		{
			byte[] Exc = new byte[Data.Length / 2];
			byte FirstValue;
			byte SecondValue;
			int i;
			int j;

			if ((Data.Length % 2) != 0)
			{
				return -1;
			}

			for (i = 0, j = 0; i < Data.Length; i += 2)// <=2004/03/27>
			{
				// Only the low four bits of each character are kept, so "12" becomes 0x12 and "A1"
				// becomes 0x11.
				FirstValue = (byte)((byte)(Data[i] & 0x0f) << 4);
				SecondValue = (byte)((byte)Data[i + 1] & 0x0f);
				Exc[j++] = (byte)(FirstValue + SecondValue);
			}
			return 1;
		}

		public long DecimalConversion(string Data)
		{
			byte[] Exc = new byte[Data.Length / 3];
			int i;
			int j;

			if ((Data.Length % 3) != 0)
			{
				return -1;
			}

			string index = string.Format("{0}", Data);
			// Each "^" counts as the digit 0, so "06^" becomes 60; Convert.ToByte throws on
			// non-digits or values over 255.
			index = index.Replace("^", "0");

			for (i = 0, j = 0; i < Data.Length; i += 3)
			{
				Exc[j++] = Convert.ToByte(index.Substring(i, 3));
			}
			return 1;
		}
	}
}
