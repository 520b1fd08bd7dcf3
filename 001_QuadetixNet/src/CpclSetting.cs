/*
 * Holds fixed string names and long codes with no behavior of its own: barcode type and country
 * names as strings, and status, layout, font, ratio, pattern and error values as long constants.
 * The strings are public instance fields, so reading them needs a CpclSetting object and each
 * object may change its own copy. The long values are compile-time constants read through the
 * class name.
 */
namespace Quadetix.Net
{
	public class CpclSetting
	{
		/// <summary>
		/// Barcode type names; several share a base name with a suffix, such as "39", "39C", "F39"
		/// and "F39C", and a value need not match its field name, since MSI1C holds "MSI10".
		/// </summary>
		public string CMP_CPCL_BCS_39 = "39";
		public string CMP_CPCL_BCS_39C = "39C";
		public string CMP_CPCL_BCS_39F = "F39";
		public string CMP_CPCL_BCS_39FC = "F39C";
		public string CMP_CPCL_BCS_93 = "93";
		public string CMP_CPCL_BCS_128 = "128";
		public string CMP_CPCL_BCS_EAN128 = "UCCEAN128";
		public string CMP_CPCL_BCS_CODABAR = "CODABAR";
		public string CMP_CPCL_BCS_CODABARC = "CODABAR16";
		public string CMP_CPCL_BCS_EAN8 = "EAN8";
		public string CMP_CPCL_BCS_EAN82 = "EAN82";
		public string CMP_CPCL_BCS_EAN85 = "EAN85";
		public string CMP_CPCL_BCS_EAN13 = "EAN13";
		public string CMP_CPCL_BCS_EAN132 = "EAN132";
		public string CMP_CPCL_BCS_EAN135 = "EAN135";
		public string CMP_CPCL_BCS_I2OF5 = "I2OF5";
		public string CMP_CPCL_BCS_POSTNET = "POSTNET";
		public string CMP_CPCL_BCS_UPCA = "UPCA";
		public string CMP_CPCL_BCS_UPCA2 = "UPCA2";
		public string CMP_CPCL_BCS_UPCA5 = "UPCA5";
		public string CMP_CPCL_BCS_UPCE = "UPCE";
		public string CMP_CPCL_BCS_UPCE2 = "UPCE2";
		public string CMP_CPCL_BCS_UPCE5 = "UPCE5";
		public string CMP_CPCL_BCS_MSI = "MSI";
		public string CMP_CPCL_BCS_MSI1C = "MSI10";
		public string CMP_CPCL_BCS_MSI2C = "MSI1010";
		public string CMP_CPCL_BCS_MSI11C = "MSI1110";
		public string CMP_CPCL_BCS_PDF417 = "PDF-417";
		public string CMP_CPCL_BCS_MAXICODE = "MAXICODE";
		public string CMP_CPCL_BCS_QRCODE = "QRCODE";
		public string CMP_CPCL_BCS_DATAMATRIX = "DATAMATRIX";
		/// <summary>
		/// Country or code page names held as plain strings.
		/// </summary>
		public string CMP_CPCL_COUNTRY_USA = "USA";
		public string CMP_CPCL_COUNTRY_GERMANY = "GERMANY";
		public string CMP_CPCL_COUNTRY_FRANCE = "FRANCE";
		public string CMP_CPCL_COUNTRY_SWEDEN = "SWEDEN";
		public string CMP_CPCL_COUNTRY_SPAIN = "SPAIN";
		public string CMP_CPCL_COUNTRY_NORWAY = "NORWAY";
		public string CMP_CPCL_COUNTRY_ITALY = "ITALY";
		public string CMP_CPCL_COUNTRY_UK = "UK";
		public string CMP_CPCL_COUNTRY_CP850 = "CP850";
		public string CMP_CPCL_COUNTRY_LATIN9 = "LATIN9";

		public const long CMP_SUCCESS = 0;
		public const long CMP_FAIL = -1;

		/// <summary>
		/// Status values are distinct powers of two, so they can be combined and tested with
		/// bitwise AND: busy with cover open is 5, and a timeout is 128.
		/// </summary>
		public const long
			CMP_STS_CPCL_NORMAL = 0,
			CMP_STS_CPCL_BUSY = 1,
			CMP_STS_CPCL_PAPER_EMPTY = 2,
			CMP_STS_CPCL_COVER_OPEN = 4,
			CMP_STS_CPCL_BATTERY_LOW = 8,
			CMP_STS_CPCL_TIMEOUT = 128;   //<2005/05/20>

		public const long
			CMP_CPCL_LEFT = 0,
			CMP_CPCL_CENTER = 1,
			CMP_CPCL_RIGHT = 2;

		public const long
			CMP_CPCL_INCH = 0,
			CMP_CPCL_CENTI = 1,
			CMP_CPCL_MILLI = 2,
			CMP_CPCL_DOTS = 3;

		/// <summary>
		/// NO_ROTATION and 0_ROTATION are both 0, so either name selects no rotation; the others
		/// count quarter turns.
		/// </summary>
		public const long
			CMP_CPCL_NO_ROTATION = 0,
			CMP_CPCL_0_ROTATION = 0,
			CMP_CPCL_90_ROTATION = 1,
			CMP_CPCL_180_ROTATION = 2,
			CMP_CPCL_270_ROTATION = 3;

		public const long
			CMP_CPCL_CONCAT = 0,
			CMP_CPCL_VCONCAT = 1;

		public const long
			CMP_CPCL_LABEL = 0,
			CMP_CPCL_BLACKMARK = 1,
			CMP_CPCL_CONTINUOUS = 2;

		/// <summary>
		/// Font numbers 0 to 7 equal their values.
		/// </summary>
		public const long        // <2005/06/30>
			CMP_CPCL_FONT_0 = 0,
			CMP_CPCL_FONT_1 = 1,
			CMP_CPCL_FONT_2 = 2,
			CMP_CPCL_FONT_3 = 3,
			CMP_CPCL_FONT_4 = 4,
			CMP_CPCL_FONT_5 = 5,
			CMP_CPCL_FONT_6 = 6,
			CMP_CPCL_FONT_7 = 7;

		/// <summary>
		/// DEFAULT_WIDTH and 0WIDTH share 0; every other value equals the number in its name, 1 to
		/// 16.
		/// </summary>
		public const long            // Add 15.05.09
			CMP_CPCL_TXT_DEFAULT_WIDTH = 0,
			CMP_CPCL_TXT_0WIDTH = 0,
			CMP_CPCL_TXT_1WIDTH = 1,
			CMP_CPCL_TXT_2WIDTH = 2,
			CMP_CPCL_TXT_3WIDTH = 3,
			CMP_CPCL_TXT_4WIDTH = 4,
			CMP_CPCL_TXT_5WIDTH = 5,
			CMP_CPCL_TXT_6WIDTH = 6,
			CMP_CPCL_TXT_7WIDTH = 7,
			CMP_CPCL_TXT_8WIDTH = 8,
			CMP_CPCL_TXT_9WIDTH = 9,
			CMP_CPCL_TXT_10WIDTH = 10,
			CMP_CPCL_TXT_11WIDTH = 11,
			CMP_CPCL_TXT_12WIDTH = 12,
			CMP_CPCL_TXT_13WIDTH = 13,
			CMP_CPCL_TXT_14WIDTH = 14,
			CMP_CPCL_TXT_15WIDTH = 15,
			CMP_CPCL_TXT_16WIDTH = 16;

		/// <summary>
		/// Heights follow the same scheme as widths, with DEFAULT_HEIGHT equal to 0.
		/// </summary>
		public const long                 // Add 15.05.09
			CMP_CPCL_TXT_DEFAULT_HEIGHT = 0,
			CMP_CPCL_TXT_0HEIGHT = 0,
			CMP_CPCL_TXT_1HEIGHT = 1,
			CMP_CPCL_TXT_2HEIGHT = 2,
			CMP_CPCL_TXT_3HEIGHT = 3,
			CMP_CPCL_TXT_4HEIGHT = 4,
			CMP_CPCL_TXT_5HEIGHT = 5,
			CMP_CPCL_TXT_6HEIGHT = 6,
			CMP_CPCL_TXT_7HEIGHT = 7,
			CMP_CPCL_TXT_8HEIGHT = 8,
			CMP_CPCL_TXT_9HEIGHT = 9,
			CMP_CPCL_TXT_10HEIGHT = 10,
			CMP_CPCL_TXT_11HEIGHT = 11,
			CMP_CPCL_TXT_12HEIGHT = 12,
			CMP_CPCL_TXT_13HEIGHT = 13,
			CMP_CPCL_TXT_14HEIGHT = 14,
			CMP_CPCL_TXT_15HEIGHT = 15,
			CMP_CPCL_TXT_16HEIGHT = 16;

		/// <summary>
		/// Values run 0 to 15 in order: names 0 to 4 equal their value, but 20RATIO is 5 and each
		/// step up to 30RATIO adds one, so for names past 4 the number in the name is not the
		/// value.
		/// </summary>
		public const long                 // Add 15.05.09
			CMP_CPCL_BCS_0RATIO = 0,
			CMP_CPCL_BCS_1RATIO = 1,
			CMP_CPCL_BCS_2RATIO = 2,
			CMP_CPCL_BCS_3RATIO = 3,
			CMP_CPCL_BCS_4RATIO = 4,
			CMP_CPCL_BCS_20RATIO = 5,
			CMP_CPCL_BCS_21RATIO = 6,
			CMP_CPCL_BCS_22RATIO = 7,
			CMP_CPCL_BCS_23RATIO = 8,
			CMP_CPCL_BCS_24RATIO = 9,
			CMP_CPCL_BCS_25RATIO = 10,
			CMP_CPCL_BCS_26RATIO = 11,
			CMP_CPCL_BCS_27RATIO = 12,
			CMP_CPCL_BCS_28RATIO = 13,
			CMP_CPCL_BCS_29RATIO = 14,
			CMP_CPCL_BCS_30RATIO = 15;

		public const long
			CMP_CPCL_CONT_DEFAULT = 0,
			CMP_CPCL_CONT_MEDIUM = 1,
			CMP_CPCL_CONT_DARK = 2,
			CMP_CPCL_CONT_VERY_DARK = 3;

		/// <summary>
		/// Pattern codes run from 100 to 106, with the default at 100.
		/// </summary>
		public const long
			CMP_CPCL_DEFAULT_PATTERN = 100,
			CMP_CPCL_HORIZON_PATTERN = 101,
			CMP_CPCL_VERTICAL_PATTERN = 102,
			CMP_CPCL_RDIAGON_PATTERN = 103,
			CMP_CPCL_LDIAGON_PATTERN = 104,
			CMP_CPCL_SQUARE_PATTERN = 105,
			CMP_CPCL_CROSS_PATTERN = 106;

		public const long
			CMP_INSTALLED_LOCATION = 0,
			CMP_PICTURE_LOCATION = 1;

		/// <summary>
		/// Image error codes start at 1, so 0 is not among them, and unlike CMP_FAIL none are
		/// negative.
		/// </summary>
		public const long
			CMP_IMAGE_PROCEESS_ERROR = 1,
			CMP_FILE_IS_NOT_EXIST = 2,
			CMP_FILE_IS_NOT_BITMAP = 3,
			CMP_FILE_IS_UNSUPPORTED = 4;
	}
}
