/// <summary>
/// Shared settings and state inherited by DoDataValidate and RotateStatus, next to a set of long
/// constants. DoDataValidate reads m_RecLineChars, m_RecLinesToPaperCut and m_RotateCtrl, and keeps
/// m_SaveFlag, m_RecSidewaysCharsCur and m_RecSidewaysChars across calls to carry a partial line's
/// cell count and the widest line. RotateStatus reads m_RotateCtrl and raises m_RotateCrCtrl. The
/// defaults give 32 characters per line and 3 newlines before ESC m on "\x1B|fP".
/// </summary>
public class POSSetting
{
	public const long CMP_SUCCESS = 0;
	public const long CMP_BCS_UPCA = 101;
	public const long CMP_BCS_UPCE = 102;
	public const long CMP_BCS_EAN8 = 103;
	public const long CMP_BCS_EAN13 = 104;
	public const long CMP_BCS_JAN8 = 105;
	public const long CMP_BCS_JAN13 = 106;
	public const long CMP_BCS_ITF = 107;
	public const long CMP_BCS_Codabar = 108;
	public const long CMP_BCS_Code39 = 109;
	public const long CMP_BCS_Code93 = 110;
	public const long CMP_BCS_Code128 = 111;
	public const long CMP_BCS_3OF5 = 112;
	public const long CMP_BCS_PDF417 = 200;
	public const long CMP_BCS_MAXICODE = 201;
	public const long CMP_BCS_QRCODE = 202;
	public const long CMP_BCS_DATAMATRIX = 203;
	public const long CMP_HRI_TEXT_NONE = 0;
	public const long CMP_HRI_TEXT_ABOVE = 1;
	public const long CMP_HRI_TEXT_BELOW = 2;
	public long m_RotateCtrl;
	public long m_RotateCrCtrl;
	public long m_SaveDataLength;
	public long m_RecSidewaysChars;
	public long m_RecSidewaysCharsCur;
	public long m_PrinterStatus;
	public long m_RecLineChars = 32;
	public long m_RecLineWidth = 384;
	public long m_RecLineSpacing = 30;
	public long m_RecLinesToPaperCut = 3;
	public bool CurrentPageMode;
	public bool m_SaveFlag;
	public string m_SaveData;
	/// <summary>Card-reader reply parsing state of MobilePrinter.ESCPOSPrinter.SelectTrack: how far 21 01 02 is matched, and whether an ESC came.</summary>
	public int MFStatus;
	public int escData;
}
