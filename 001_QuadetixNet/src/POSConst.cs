/*
 * Holds the printer's numeric codes as readonly instance fields, so a caller needs a POSConst
 * object to read them. Groups such as status bits, font flags, text sizes, barcode kinds and error
 * codes reuse small numbers like 1 and 2, so a value only has meaning within its group.
 */
namespace Quadetix.Net;

public class POSConst
{
    public POSConst()
    {
    }
    /// <summary>
    /// Fields from here to CMP_INSTALLED_LOCATION have no initializer, so each is 0, the first
    /// choice of its group, such as left alignment or normal status.
    /// </summary>
    public readonly long CMP_SUCCESS;
    public readonly long CMP_STS_NORMAL;
    public readonly long CMP_ALIGNMENT_LEFT;
    public readonly long CMP_FNT_DEFAULT;
    public readonly long CMP_TXT_1WIDTH;
    public readonly long CMP_TXT_1HEIGHT;
    public readonly long CMP_HRI_TEXT_NONE;
    public readonly long CMP_NORMAL_MODE;
    public readonly long CMP_NORMAL_DIRECTION;
    public readonly long CMP_DOWNLOAD_AND_PRINT;
    public readonly long CMP_INSTALLED_LOCATION;
    public readonly long CMP_FAIL = -1;
    /// <summary>
    /// The status values are single bits (128, 64, 32, 16), so one status word can hold several and
    /// each can be tested with a bitwise AND.
    /// </summary>
    public readonly long CMP_STS_PRINTEROFF = 128;
    public readonly long CMP_STS_MSR_READ = 64;
    public readonly long CMP_STS_PAPER_EMPTY = 32;
    public readonly long CMP_STS_COVER_OPEN = 16;
    public readonly long CMP_ALIGNMENT_CENTER = 1;
    public readonly long CMP_ALIGNMENT_RIGHT = 2;
    /// <summary>
    /// Font values 1, 8 and 128 are separate bits, so FONTB with BOLD is 1 | 8 = 9.
    /// </summary>
    public readonly long CMP_FNT_FONTB = 1;
    public readonly long CMP_FNT_BOLD = 8;
    public readonly long CMP_FNT_UNDERLINE = 128;
    /// <summary>
    /// Widths step by 16 in the high four bits and heights below step by 1 in the low four, so 2
    /// width with 3 height is 16 | 2 = 18.
    /// </summary>
    public readonly long CMP_TXT_2WIDTH = 16;
    public readonly long CMP_TXT_3WIDTH = 32;
    public readonly long CMP_TXT_4WIDTH = 48;
    public readonly long CMP_TXT_5WIDTH = 64;
    public readonly long CMP_TXT_6WIDTH = 80;
    public readonly long CMP_TXT_7WIDTH = 96;
    public readonly long CMP_TXT_8WIDTH = 112;
    public readonly long CMP_TXT_2HEIGHT = 1;
    public readonly long CMP_TXT_3HEIGHT = 2;
    public readonly long CMP_TXT_4HEIGHT = 3;
    public readonly long CMP_TXT_5HEIGHT = 4;
    public readonly long CMP_TXT_6HEIGHT = 5;
    public readonly long CMP_TXT_7HEIGHT = 6;
    public readonly long CMP_TXT_8HEIGHT = 7;
    /// <summary>
    /// One-dimensional barcode kinds run from 101 to 112, and the two-dimensional kinds below start
    /// at 200.
    /// </summary>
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
    public readonly long CMP_HRI_TEXT_ABOVE = 1;
    public readonly long CMP_HRI_TEXT_BELOW = 2;
    public readonly long CMP_BCS_PDF417 = 200;
    public readonly long CMP_BCS_MAXICODE = 201;
    public readonly long CMP_BCS_QRCODE = 202;
    public readonly long CMP_BCS_DATAMATRIX = 203;
    /// <summary>
    /// These error codes restart at 1 and overlap the image error codes further down.
    /// </summary>
    public readonly long CMP_CHECKSUM_ERROR = 1;
    public readonly long CMP_TIMEOUT_ERROR = 2;
    public readonly long CMP_PAGE_MODE = 1;
    public readonly long CMP_LEFT90_DIRECTION = 1;
    public readonly long CMP_RIGHT180_DIRECTION = 2;
    public readonly long CMP_RIGHT90_DIRECTION = 3;
    public readonly long CMP_DIRECT_PRINT = 1;
    public readonly long CMP_PICTURE_LOCATION = 1;
    public readonly long CMP_IMAGE_PROCEESS_ERROR = 1;
    public readonly long CMP_FILE_IS_NOT_EXIST = 2;
    public readonly long CMP_FILE_IS_NOT_BITMAP = 3;
    public readonly long CMP_FILE_IS_UNSUPPORTED = 4;
}
