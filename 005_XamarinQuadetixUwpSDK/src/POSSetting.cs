/// <summary>
/// Base class whose public fields hold the printer state that DoDataValidate and RotateStatus read
/// and update; each instance has its own copy. m_RecLineChars defaults to 32, which puts
/// DoDataValidate in its LineSpc 64 group. m_RecLinesToPaperCut sets how many newlines precede the
/// fP cut. m_RotateCtrl gates both the uF feed and RotateStatus's scan, and RotateStatus raises
/// m_RotateCrCtrl.
/// </summary>
public class POSSetting
{
    public const int CMP_SUCCESS = 0x00;
    public const int CMP_BCS_UPCA = 0x65;
    public const int CMP_BCS_UPCE = 0x66;
    public const int CMP_BCS_EAN8 = 0x67;
    public const int CMP_BCS_EAN13 = 0x68;
    public const int CMP_BCS_JAN8 = 0x69;
    public const int CMP_BCS_JAN13 = 0x6A;
    public const int CMP_BCS_ITF = 0x6B;
    public const int CMP_BCS_Codabar = 0x6C;
    public const int CMP_BCS_Code39 = 0x6D;
    public const int CMP_BCS_Code93 = 0x6E;
    public const int CMP_BCS_Code128 = 0x6F;
    public const int CMP_BCS_3OF5 = 0x70;
    public const int CMP_BCS_PDF417 = 0xC8;
    public const int CMP_BCS_MAXICODE = 0xC9;
    public const int CMP_BCS_QRCODE = 0xCA;
    public const int CMP_BCS_DATAMATRIX = 0xCB;

    public const int CMP_HRI_TEXT_NONE = 0x00;
    public const int CMP_HRI_TEXT_ABOVE = 0x01;    //Above barcode
    public const int CMP_HRI_TEXT_BELOW = 0x02;    //Below barcode

    public int m_RotateCtrl = 0, m_RotateCrCtrl = 0;
    public int m_SaveDataLength = 0;
    public int m_RecSidewaysChars = 0, m_RecSidewaysCharsCur = 0;
    public int m_PrinterStatus = 0;
    public int m_RecLineChars = 32, m_RecLineWidth = 384, m_RecLineSpacing = 30, m_RecLinesToPaperCut = 3;
    public bool CurrentPageMode = false;
    public bool m_SaveFlag = false;
    public string m_SaveData = null;
}
