using System;
using Android.Runtime;

namespace Com.Quadetix.Jpos.Command {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']"
	[global::Android.Runtime.Register ("com/quadetix/jpos/command/ESCPOSConst", DoNotGenerateAcw=true)]
	public abstract class ESCPOSConst : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_ALIGNMENT_CENTER']"
		[Register ("CMP_ALIGNMENT_CENTER")]
		public const int CmpAlignmentCenter = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_ALIGNMENT_LEFT']"
		[Register ("CMP_ALIGNMENT_LEFT")]
		public const int CmpAlignmentLeft = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_ALIGNMENT_RIGHT']"
		[Register ("CMP_ALIGNMENT_RIGHT")]
		public const int CmpAlignmentRight = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BCS_Codabar']"
		[Register ("CMP_BCS_Codabar")]
		public const int CMPBCSCodabar = (int) 108;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BCS_Code128']"
		[Register ("CMP_BCS_Code128")]
		public const int CMPBCSCode128 = (int) 111;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BCS_Code39']"
		[Register ("CMP_BCS_Code39")]
		public const int CMPBCSCode39 = (int) 109;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BCS_Code93']"
		[Register ("CMP_BCS_Code93")]
		public const int CMPBCSCode93 = (int) 110;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BCS_EAN13']"
		[Register ("CMP_BCS_EAN13")]
		public const int CmpBcsEan13 = (int) 104;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BCS_EAN8']"
		[Register ("CMP_BCS_EAN8")]
		public const int CmpBcsEan8 = (int) 103;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BCS_ITF']"
		[Register ("CMP_BCS_ITF")]
		public const int CmpBcsItf = (int) 107;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BCS_JAN13']"
		[Register ("CMP_BCS_JAN13")]
		public const int CmpBcsJan13 = (int) 106;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BCS_JAN8']"
		[Register ("CMP_BCS_JAN8")]
		public const int CmpBcsJan8 = (int) 105;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BCS_UPCA']"
		[Register ("CMP_BCS_UPCA")]
		public const int CmpBcsUpca = (int) 101;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BCS_UPCE']"
		[Register ("CMP_BCS_UPCE")]
		public const int CmpBcsUpce = (int) 102;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BITMAP_HEIGHT_DOUBLE']"
		[Register ("CMP_BITMAP_HEIGHT_DOUBLE")]
		public const int CmpBitmapHeightDouble = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BITMAP_NORMAL']"
		[Register ("CMP_BITMAP_NORMAL")]
		public const int CmpBitmapNormal = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BITMAP_WIDTH_DOUBLE']"
		[Register ("CMP_BITMAP_WIDTH_DOUBLE")]
		public const int CmpBitmapWidthDouble = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_BITMAP_WIDTH_HEIGHT_DOUBLE']"
		[Register ("CMP_BITMAP_WIDTH_HEIGHT_DOUBLE")]
		public const int CmpBitmapWidthHeightDouble = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CHECKSUM_ERROR']"
		[Register ("CMP_CHECKSUM_ERROR")]
		public const int CmpChecksumError = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP1250']"
		[Register ("CMP_CODEPAGE_CP1250")]
		public const int CmpCodepageCp1250 = (int) 48;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP1251']"
		[Register ("CMP_CODEPAGE_CP1251")]
		public const int CmpCodepageCp1251 = (int) 50;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP1252']"
		[Register ("CMP_CODEPAGE_CP1252")]
		public const int CmpCodepageCp1252 = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP1253']"
		[Register ("CMP_CODEPAGE_CP1253")]
		public const int CmpCodepageCp1253 = (int) 40;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP1254']"
		[Register ("CMP_CODEPAGE_CP1254")]
		public const int CmpCodepageCp1254 = (int) 49;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP1256']"
		[Register ("CMP_CODEPAGE_CP1256")]
		public const int CmpCodepageCp1256 = (int) 57;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP1257']"
		[Register ("CMP_CODEPAGE_CP1257")]
		public const int CmpCodepageCp1257 = (int) 54;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP1258']"
		[Register ("CMP_CODEPAGE_CP1258")]
		public const int CmpCodepageCp1258 = (int) 55;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP437']"
		[Register ("CMP_CODEPAGE_CP437")]
		public const int CmpCodepageCp437 = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP737']"
		[Register ("CMP_CODEPAGE_CP737")]
		public const int CmpCodepageCp737 = (int) 41;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP850']"
		[Register ("CMP_CODEPAGE_CP850")]
		public const int CmpCodepageCp850 = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP852']"
		[Register ("CMP_CODEPAGE_CP852")]
		public const int CmpCodepageCp852 = (int) 18;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP857']"
		[Register ("CMP_CODEPAGE_CP857")]
		public const int CmpCodepageCp857 = (int) 42;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP858']"
		[Register ("CMP_CODEPAGE_CP858")]
		public const int CmpCodepageCp858 = (int) 19;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP860']"
		[Register ("CMP_CODEPAGE_CP860")]
		public const int CmpCodepageCp860 = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP862MD']"
		[Register ("CMP_CODEPAGE_CP862MD")]
		public const int CmpCodepageCp862md = (int) 45;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP863']"
		[Register ("CMP_CODEPAGE_CP863")]
		public const int CmpCodepageCp863 = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP864']"
		[Register ("CMP_CODEPAGE_CP864")]
		public const int CmpCodepageCp864 = (int) 44;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP865']"
		[Register ("CMP_CODEPAGE_CP865")]
		public const int CmpCodepageCp865 = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_CP866']"
		[Register ("CMP_CODEPAGE_CP866")]
		public const int CmpCodepageCp866 = (int) 17;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_FINAL']"
		[Register ("CMP_CODEPAGE_FINAL")]
		public const int CmpCodepageFinal = (int) 58;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_INVALID']"
		[Register ("CMP_CODEPAGE_INVALID")]
		public const int CmpCodepageInvalid = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_ISO_8859_1']"
		[Register ("CMP_CODEPAGE_ISO_8859_1")]
		public const int CmpCodepageIso88591 = (int) 58;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_ISO_8859_2']"
		[Register ("CMP_CODEPAGE_ISO_8859_2")]
		public const int CmpCodepageIso88592 = (int) 46;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_ISO_8859_7']"
		[Register ("CMP_CODEPAGE_ISO_8859_7")]
		public const int CmpCodepageIso88597 = (int) 56;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_ISO_8859_9']"
		[Register ("CMP_CODEPAGE_ISO_8859_9")]
		public const int CmpCodepageIso88599 = (int) 43;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_KATAKANA']"
		[Register ("CMP_CODEPAGE_KATAKANA")]
		public const int CmpCodepageKatakana = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_MOZOVIA']"
		[Register ("CMP_CODEPAGE_MOZOVIA")]
		public const int CmpCodepageMozovia = (int) 47;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_SUCCESS']"
		[Register ("CMP_CODEPAGE_SUCCESS")]
		public const int CmpCodepageSuccess = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_TIS11']"
		[Register ("CMP_CODEPAGE_TIS11")]
		public const int CmpCodepageTis11 = (int) 53;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_TIS14']"
		[Register ("CMP_CODEPAGE_TIS14")]
		public const int CmpCodepageTis14 = (int) 51;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CODEPAGE_TIS17']"
		[Register ("CMP_CODEPAGE_TIS17")]
		public const int CmpCodepageTis17 = (int) 52;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_CREATE_ERROR']"
		[Register ("CMP_CREATE_ERROR")]
		public const int CmpCreateError = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_FAIL']"
		[Register ("CMP_FAIL")]
		public const int CmpFail = (int) -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_FNT_BOLD']"
		[Register ("CMP_FNT_BOLD")]
		public const int CmpFntBold = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_FNT_DEFAULT']"
		[Register ("CMP_FNT_DEFAULT")]
		public const int CmpFntDefault = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_FNT_FONTB']"
		[Register ("CMP_FNT_FONTB")]
		public const int CmpFntFontb = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_FNT_REVERSE']"
		[Register ("CMP_FNT_REVERSE")]
		public const int CmpFntReverse = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_FNT_UNDERLINE']"
		[Register ("CMP_FNT_UNDERLINE")]
		public const int CmpFntUnderline = (int) 128;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_FNT_UNDERLINE2']"
		[Register ("CMP_FNT_UNDERLINE2")]
		public const int CmpFntUnderline2 = (int) 256;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_HRI_TEXT_ABOVE']"
		[Register ("CMP_HRI_TEXT_ABOVE")]
		public const int CmpHriTextAbove = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_HRI_TEXT_BELOW']"
		[Register ("CMP_HRI_TEXT_BELOW")]
		public const int CmpHriTextBelow = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_HRI_TEXT_NONE']"
		[Register ("CMP_HRI_TEXT_NONE")]
		public const int CmpHriTextNone = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_MSR_TRACK_1']"
		[Register ("CMP_MSR_TRACK_1")]
		public const int CmpMsrTrack1 = (int) 49;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_MSR_TRACK_12']"
		[Register ("CMP_MSR_TRACK_12")]
		public const int CmpMsrTrack12 = (int) 51;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_MSR_TRACK_2']"
		[Register ("CMP_MSR_TRACK_2")]
		public const int CmpMsrTrack2 = (int) 50;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_MSR_TRACK_23']"
		[Register ("CMP_MSR_TRACK_23")]
		public const int CmpMsrTrack23 = (int) 54;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_MSR_TRACK_3']"
		[Register ("CMP_MSR_TRACK_3")]
		public const int CmpMsrTrack3 = (int) 52;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_NOT_OPENED']"
		[Register ("CMP_NOT_OPENED")]
		public const int CmpNotOpened = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_QRCODE_EC_LEVEL_H']"
		[Register ("CMP_QRCODE_EC_LEVEL_H")]
		public const int CmpQrcodeEcLevelH = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_QRCODE_EC_LEVEL_L']"
		[Register ("CMP_QRCODE_EC_LEVEL_L")]
		public const int CmpQrcodeEcLevelL = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_QRCODE_EC_LEVEL_M']"
		[Register ("CMP_QRCODE_EC_LEVEL_M")]
		public const int CmpQrcodeEcLevelM = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_QRCODE_EC_LEVEL_Q']"
		[Register ("CMP_QRCODE_EC_LEVEL_Q")]
		public const int CmpQrcodeEcLevelQ = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_STS_BATTERY_LOW']"
		[Register ("CMP_STS_BATTERY_LOW")]
		public const int CmpStsBatteryLow = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_STS_COVER_OPEN']"
		[Register ("CMP_STS_COVER_OPEN")]
		public const int CmpStsCoverOpen = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_STS_MSR_READ']"
		[Register ("CMP_STS_MSR_READ")]
		public const int CmpStsMsrRead = (int) 64;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_STS_NORMAL']"
		[Register ("CMP_STS_NORMAL")]
		public const int CmpStsNormal = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_STS_PAPER_EMPTY']"
		[Register ("CMP_STS_PAPER_EMPTY")]
		public const int CmpStsPaperEmpty = (int) 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_STS_PRINTEROFF']"
		[Register ("CMP_STS_PRINTEROFF")]
		public const int CmpStsPrinteroff = (int) 128;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_STS_TIMEOUT']"
		[Register ("CMP_STS_TIMEOUT")]
		public const int CmpStsTimeout = (int) 256;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_SUCCESS']"
		[Register ("CMP_SUCCESS")]
		public const int CmpSuccess = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TIMEOUT_ERROR']"
		[Register ("CMP_TIMEOUT_ERROR")]
		public const int CmpTimeoutError = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_1HEIGHT']"
		[Register ("CMP_TXT_1HEIGHT")]
		public const int CmpTxt1height = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_1WIDTH']"
		[Register ("CMP_TXT_1WIDTH")]
		public const int CmpTxt1width = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_2HEIGHT']"
		[Register ("CMP_TXT_2HEIGHT")]
		public const int CmpTxt2height = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_2WIDTH']"
		[Register ("CMP_TXT_2WIDTH")]
		public const int CmpTxt2width = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_3HEIGHT']"
		[Register ("CMP_TXT_3HEIGHT")]
		public const int CmpTxt3height = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_3WIDTH']"
		[Register ("CMP_TXT_3WIDTH")]
		public const int CmpTxt3width = (int) 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_4HEIGHT']"
		[Register ("CMP_TXT_4HEIGHT")]
		public const int CmpTxt4height = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_4WIDTH']"
		[Register ("CMP_TXT_4WIDTH")]
		public const int CmpTxt4width = (int) 48;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_5HEIGHT']"
		[Register ("CMP_TXT_5HEIGHT")]
		public const int CmpTxt5height = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_5WIDTH']"
		[Register ("CMP_TXT_5WIDTH")]
		public const int CmpTxt5width = (int) 64;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_6HEIGHT']"
		[Register ("CMP_TXT_6HEIGHT")]
		public const int CmpTxt6height = (int) 5;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_6WIDTH']"
		[Register ("CMP_TXT_6WIDTH")]
		public const int CmpTxt6width = (int) 80;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_7HEIGHT']"
		[Register ("CMP_TXT_7HEIGHT")]
		public const int CmpTxt7height = (int) 6;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_7WIDTH']"
		[Register ("CMP_TXT_7WIDTH")]
		public const int CmpTxt7width = (int) 96;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_8HEIGHT']"
		[Register ("CMP_TXT_8HEIGHT")]
		public const int CmpTxt8height = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='CMP_TXT_8WIDTH']"
		[Register ("CMP_TXT_8WIDTH")]
		public const int CmpTxt8width = (int) 112;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='EMUL_CPCL']"
		[Register ("EMUL_CPCL")]
		public const int EmulCpcl = (int) 48;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='EMUL_ESCPOS']"
		[Register ("EMUL_ESCPOS")]
		public const int EmulEscpos = (int) 49;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='MSR_TRACK_1']"
		[Register ("MSR_TRACK_1")]
		public const int MsrTrack1 = (int) 49;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='MSR_TRACK_12']"
		[Register ("MSR_TRACK_12")]
		public const int MsrTrack12 = (int) 51;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='MSR_TRACK_2']"
		[Register ("MSR_TRACK_2")]
		public const int MsrTrack2 = (int) 50;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='MSR_TRACK_23']"
		[Register ("MSR_TRACK_23")]
		public const int MsrTrack23 = (int) 54;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='MSR_TRACK_3']"
		[Register ("MSR_TRACK_3")]
		public const int MsrTrack3 = (int) 52;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='STS_COVEROPEN']"
		[Register ("STS_COVEROPEN")]
		public const int StsCoveropen = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='STS_NORMAL']"
		[Register ("STS_NORMAL")]
		public const int StsNormal = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='STS_PAPEREMPTY']"
		[Register ("STS_PAPEREMPTY")]
		public const int StsPaperempty = (int) 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConst']/field[@name='STS_PAPERNEAREMPTY']"
		[Register ("STS_PAPERNEAREMPTY")]
		public const int StsPapernearempty = (int) 4;

		internal ESCPOSConst ()
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ESCPOSConstConsts']"
	[global::Android.Runtime.Register ("com/quadetix/jpos/command/ESCPOSConst", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'ESCPOSConst' type. This type will be removed in a future release.")]
	public abstract class ESCPOSConstConsts : global::Com.Quadetix.Jpos.Command.ESCPOSConst {
		/// <summary>
		/// The private constructor means this obsolete alias can never be instantiated or
		/// subclassed. It registers the same Java class name as ESCPOSConst and inherits every
		/// constant from it, so code that still writes ESCPOSConstConsts.CmpSuccess compiles to
		/// exactly the same values, with an obsolete warning. Because constants are inlined, moving
		/// callers over to ESCPOSConst changes no behaviour. The only effect of deleting this type
		/// is a build error in callers that still name it.
		/// </summary>
		private ESCPOSConstConsts ()
			: base ()
		{
		}
	}
}
