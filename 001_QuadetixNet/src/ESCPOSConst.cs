/*
 * Named numeric codes for results, printer status, alignment, font, text scale, barcode symbology,
 * HRI text position, page mode, rotation, image source and error kinds. Every field is a readonly
 * instance field, so an object must be created to read them, and each field without an initializer
 * holds 0.
 */
namespace Quadetix.Net
{
	public class ESCPOSConst
	{
		public readonly long CMP_SUCCESS;

		public readonly long CMP_FAIL = -1L;

		/// <summary>
		/// Status values are distinct single bits (128, 64, 32, 16, 8) with normal as 0, so one
		/// long can carry several conditions, e.g. 32 + 16 = 48 for paper empty with cover open.
		/// </summary>
		public readonly long CMP_STS_NORMAL;

		public readonly long CMP_STS_PRINTEROFF = 128L;

		public readonly long CMP_STS_MSR_READ = 64L;

		public readonly long CMP_STS_PAPER_EMPTY = 32L;

		public readonly long CMP_STS_COVER_OPEN = 16L;

		public readonly long CMP_STS_BATTERY_LOW = 8L;

		public readonly long CMP_ALIGNMENT_LEFT;

		public readonly long CMP_ALIGNMENT_CENTER = 1L;

		public readonly long CMP_ALIGNMENT_RIGHT = 2L;

		/// <summary>
		/// Font values 1, 8 and 128 use separate bits, so bold plus underline gives 136.
		/// </summary>
		public readonly long CMP_FNT_DEFAULT;

		public readonly long CMP_FNT_FONTB = 1L;

		public readonly long CMP_FNT_BOLD = 8L;

		public readonly long CMP_FNT_UNDERLINE = 128L;

		/// <summary>
		/// Width codes step by 16 from 0 to 112, leaving the low four bits for height codes 0 to 7;
		/// a 2-wide, 3-high scale is 16 + 2 = 18.
		/// </summary>
		public readonly long CMP_TXT_1WIDTH;

		public readonly long CMP_TXT_2WIDTH = 16L;

		public readonly long CMP_TXT_3WIDTH = 32L;

		public readonly long CMP_TXT_4WIDTH = 48L;

		public readonly long CMP_TXT_5WIDTH = 64L;

		public readonly long CMP_TXT_6WIDTH = 80L;

		public readonly long CMP_TXT_7WIDTH = 96L;

		public readonly long CMP_TXT_8WIDTH = 112L;

		public readonly long CMP_TXT_1HEIGHT;

		public readonly long CMP_TXT_2HEIGHT = 1L;

		public readonly long CMP_TXT_3HEIGHT = 2L;

		public readonly long CMP_TXT_4HEIGHT = 3L;

		public readonly long CMP_TXT_5HEIGHT = 4L;

		public readonly long CMP_TXT_6HEIGHT = 5L;

		public readonly long CMP_TXT_7HEIGHT = 6L;

		public readonly long CMP_TXT_8HEIGHT = 7L;

		public readonly long CMP_BCS_UPCA = 101L;

		public readonly long CMP_BCS_UPCE = 102L;

		public readonly long CMP_BCS_EAN8 = 103L;

		public readonly long CMP_BCS_EAN13 = 104L;

		public readonly long CMP_BCS_JAN8 = 105L;

		public readonly long CMP_BCS_JAN13 = 106L;

		public readonly long CMP_BCS_ITF = 107L;

		public readonly long CMP_BCS_Codabar = 108L;

		public readonly long CMP_BCS_Code39 = 109L;

		public readonly long CMP_BCS_Code93 = 110L;

		public readonly long CMP_BCS_Code128 = 111L;

		public readonly long CMP_BCS_3OF5 = 112L;

		public readonly long CMP_HRI_TEXT_NONE;

		public readonly long CMP_HRI_TEXT_ABOVE = 1L;

		public readonly long CMP_HRI_TEXT_BELOW = 2L;

		public readonly long CMP_BCS_PDF417 = 200L;

		public readonly long CMP_BCS_MAXICODE = 201L;

		public readonly long CMP_BCS_QRCODE = 202L;

		public readonly long CMP_BCS_DATAMATRIX = 203L;

		/// <summary>
		/// These reuse small values found in other groups (1 here equals CMP_IMAGE_PROCEESS_ERROR
		/// and CMP_PAGE_MODE), so a value means something only within its own group.
		/// </summary>
		public readonly long CMP_CHECKSUM_ERROR = 1L;

		public readonly long CMP_TIMEOUT_ERROR = 2L;

		public readonly long CMP_NORMAL_MODE;

		public readonly long CMP_PAGE_MODE = 1L;

		public readonly long CMP_NORMAL_DIRECTION;

		public readonly long CMP_LEFT90_DIRECTION = 1L;

		public readonly long CMP_RIGHT180_DIRECTION = 2L;

		public readonly long CMP_RIGHT90_DIRECTION = 3L;

		public readonly long CMP_DOWNLOAD_AND_PRINT;

		public readonly long CMP_DIRECT_PRINT = 1L;

		public readonly long CMP_INSTALLED_LOCATION;

		public readonly long CMP_PICTURE_LOCATION = 1L;

		public readonly long CMP_IMAGE_PROCEESS_ERROR = 1L;

		public readonly long CMP_FILE_IS_NOT_EXIST = 2L;

		public readonly long CMP_FILE_IS_NOT_BITMAP = 3L;

		public readonly long CMP_FILE_IS_UNSUPPORTED = 4L;
	}
}
