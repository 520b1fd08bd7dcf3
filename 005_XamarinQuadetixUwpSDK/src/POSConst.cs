/*
 * Holds the numeric codes for results, device status, text and barcode options, print modes and
 * bitmap errors as read-only long fields. Several groups reuse small values such as 0, 1 and 2, so
 * a value only has meaning within its own group.
 */
namespace Xamarin.Quadetix.UwpSDK
{
    /// <summary>
    /// The fields are instance readonly rather than const or static, so reading any code needs an
    /// instance, for example new POSConst().CMP_FAIL.
    /// </summary>
    public class POSConst
    {
        public readonly long CMP_SUCCESS = 0;
        public readonly long CMP_FAIL = -1;

        //Device status codes

        public readonly long CMP_STS_NORMAL = 0x00;
        /// <summary>
        /// Each status code is one bit, so a single status byte can hold several at once, e.g. 0x30
        /// means paper empty plus cover open, and 0 means no bit is set.
        /// </summary>
        public readonly long CMP_STS_PRINTEROFF = 0x80;
        public readonly long CMP_STS_MSR_READ = 0x40;
        public readonly long CMP_STS_PAPER_EMPTY = 0x20;
        public readonly long CMP_STS_COVER_OPEN = 0x10;

        public readonly long CMP_ALIGNMENT_LEFT = 0;
        public readonly long CMP_ALIGNMENT_CENTER = 1;
        public readonly long CMP_ALIGNMENT_RIGHT = 2;

        /// <summary>
        /// The font codes 1, 8 and 128 are separate bits, so 8 | 128 = 136 carries bold and
        /// underline together.
        /// </summary>
        public readonly long CMP_FNT_DEFAULT = 0;
        public readonly long CMP_FNT_FONTB = 1;
        public readonly long CMP_FNT_BOLD = 8;
        public readonly long CMP_FNT_UNDERLINE = 128;

        /// <summary>
        /// Widths step by 16 and use bits 4 to 6, while heights 0 to 7 use bits 0 to 2, so OR-ing
        /// one of each never collides, e.g. 2WIDTH | 3HEIGHT = 16 | 2 = 18.
        /// </summary>
        public readonly long CMP_TXT_1WIDTH = 0;
        public readonly long CMP_TXT_2WIDTH = 16;
        public readonly long CMP_TXT_3WIDTH = 32;
        public readonly long CMP_TXT_4WIDTH = 48;
        public readonly long CMP_TXT_5WIDTH = 64;
        public readonly long CMP_TXT_6WIDTH = 80;
        public readonly long CMP_TXT_7WIDTH = 96;
        public readonly long CMP_TXT_8WIDTH = 112;

        public readonly long CMP_TXT_1HEIGHT = 0;
        public readonly long CMP_TXT_2HEIGHT = 1;
        public readonly long CMP_TXT_3HEIGHT = 2;
        public readonly long CMP_TXT_4HEIGHT = 3;
        public readonly long CMP_TXT_5HEIGHT = 4;
        public readonly long CMP_TXT_6HEIGHT = 5;
        public readonly long CMP_TXT_7HEIGHT = 6;
        public readonly long CMP_TXT_8HEIGHT = 7;

        public readonly long CMP_BCS_UPCA = 101;
        public readonly long CMP_BCS_UPCE = 102;
        public readonly long CMP_BCS_EAN8 = 103;
        public readonly long CMP_BCS_EAN13 = 104;
        public readonly long CMP_BCS_JAN8 = 105;
        public readonly long CMP_BCS_JAN13 = 106;
        public readonly long CMP_BCS_ITF = 107;
        public readonly long CMP_BCS_Codabar = 108;
        public readonly long CMP_BCS_Code39 = 109;
        public readonly long CMP_BCS_Code93 = 110;
        public readonly long CMP_BCS_Code128 = 111;
        public readonly long CMP_BCS_3OF5 = 112;

        public readonly long CMP_HRI_TEXT_NONE = 0;
        public readonly long CMP_HRI_TEXT_ABOVE = 1;
        public readonly long CMP_HRI_TEXT_BELOW = 2;

        public readonly long CMP_BCS_PDF417 = 200;
        public readonly long CMP_BCS_MAXICODE = 201;
        public readonly long CMP_BCS_QRCODE = 202;
        public readonly long CMP_BCS_DATAMATRIX = 203;

        public readonly long CMP_CHECKSUM_ERROR = 1;
        public readonly long CMP_TIMEOUT_ERROR = 2;

        public readonly long CMP_NORMAL_MODE = 0;
        public readonly long CMP_PAGE_MODE = 1;

        public readonly long CMP_NORMAL_DIRECTION = 0;
        public readonly long CMP_LEFT90_DIRECTION = 1;
        public readonly long CMP_RIGHT180_DIRECTION = 2;
        public readonly long CMP_RIGHT90_DIRECTION = 3;

        public readonly long CMP_DOWNLOAD_AND_PRINT = 0;
        public readonly long CMP_DIRECT_PRINT = 1;
        /// <summary>
        /// PrintBitmapAync uses StorageType 1 for the Pictures library, and any other value,
        /// including 0, for the installed location.
        /// </summary>
        public readonly long CMP_INSTALLED_LOCATION = 0;
        public readonly long CMP_PICTURE_LOCATION = 1;

        public readonly long CMP_IMAGE_PROCEESS_ERROR = 1;
        /// <summary>
        /// PrintBitmapAync returns 2 whenever the bitmap file cannot be loaded, which is the same
        /// value as this code.
        /// </summary>
        public readonly long CMP_FILE_IS_NOT_EXIST = 2;
        public readonly long CMP_FILE_IS_NOT_BITMAP = 3;
        public readonly long CMP_FILE_IS_UNSUPPORTED = 4;

    }
}
