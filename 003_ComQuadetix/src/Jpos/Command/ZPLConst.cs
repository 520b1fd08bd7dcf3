using System;
using Android.Runtime;

namespace Com.Quadetix.Jpos.Command {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']"
	[global::Android.Runtime.Register ("com/quadetix/jpos/command/ZPLConst", DoNotGenerateAcw=true)]
	public abstract class ZPLConst : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_Aztec']"
		[Register ("CMP_BARCODE_Aztec")]
		public const string CMPBARCODEAztec = (string) "^BO";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_CODABLOCK']"
		[Register ("CMP_BARCODE_CODABLOCK")]
		public const string CmpBarcodeCodablock = (string) "^BB";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_Codabar']"
		[Register ("CMP_BARCODE_Codabar")]
		public const string CMPBARCODECodabar = (string) "^BK";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_Code11']"
		[Register ("CMP_BARCODE_Code11")]
		public const string CMPBARCODECode11 = (string) "^B1";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_Code128']"
		[Register ("CMP_BARCODE_Code128")]
		public const string CMPBARCODECode128 = (string) "^BC";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_Code39']"
		[Register ("CMP_BARCODE_Code39")]
		public const string CMPBARCODECode39 = (string) "^B3";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_Code49']"
		[Register ("CMP_BARCODE_Code49")]
		public const string CMPBARCODECode49 = (string) "^B4";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_Code93']"
		[Register ("CMP_BARCODE_Code93")]
		public const string CMPBARCODECode93 = (string) "^BA";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_DataMatrix']"
		[Register ("CMP_BARCODE_DataMatrix")]
		public const string CMPBARCODEDataMatrix = (string) "^BX";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_EAN13']"
		[Register ("CMP_BARCODE_EAN13")]
		public const string CmpBarcodeEan13 = (string) "^BE";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_EAN8']"
		[Register ("CMP_BARCODE_EAN8")]
		public const string CmpBarcodeEan8 = (string) "^B8";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_Industrial_2OF5']"
		[Register ("CMP_BARCODE_Industrial_2OF5")]
		public const string CMPBARCODEIndustrial2OF5 = (string) "^BI";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_Interleaved_2OF5']"
		[Register ("CMP_BARCODE_Interleaved_2OF5")]
		public const string CMPBARCODEInterleaved2OF5 = (string) "^B2";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_LOGMARS']"
		[Register ("CMP_BARCODE_LOGMARS")]
		public const string CmpBarcodeLogmars = (string) "^BL";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_MSI']"
		[Register ("CMP_BARCODE_MSI")]
		public const string CmpBarcodeMsi = (string) "^BM";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_MicroPDF417']"
		[Register ("CMP_BARCODE_MicroPDF417")]
		public const string CMPBARCODEMicroPDF417 = (string) "^BF";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_PDF417']"
		[Register ("CMP_BARCODE_PDF417")]
		public const string CmpBarcodePdf417 = (string) "^B7";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_POSTNET']"
		[Register ("CMP_BARCODE_POSTNET")]
		public const string CmpBarcodePostnet = (string) "^BZ";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_PlanetCode']"
		[Register ("CMP_BARCODE_PlanetCode")]
		public const string CMPBARCODEPlanetCode = (string) "^B5";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_Plessey']"
		[Register ("CMP_BARCODE_Plessey")]
		public const string CMPBARCODEPlessey = (string) "^BP";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_QRCode']"
		[Register ("CMP_BARCODE_QRCode")]
		public const string CMPBARCODEQRCode = (string) "^BQ";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_RSS']"
		[Register ("CMP_BARCODE_RSS")]
		public const string CmpBarcodeRss = (string) "^BR";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_Standard_2OF5']"
		[Register ("CMP_BARCODE_Standard_2OF5")]
		public const string CMPBARCODEStandard2OF5 = (string) "^BJ";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_TLC39']"
		[Register ("CMP_BARCODE_TLC39")]
		public const string CmpBarcodeTlc39 = (string) "^BT";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_UPCA']"
		[Register ("CMP_BARCODE_UPCA")]
		public const string CmpBarcodeUpca = (string) "^BU";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_UPCE']"
		[Register ("CMP_BARCODE_UPCE")]
		public const string CmpBarcodeUpce = (string) "^B9";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_UPCEANEXT']"
		[Register ("CMP_BARCODE_UPCEANEXT")]
		public const string CmpBarcodeUpceanext = (string) "^BS";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_BARCODE_UPSMAXICODE']"
		[Register ("CMP_BARCODE_UPSMAXICODE")]
		public const string CmpBarcodeUpsmaxicode = (string) "^BD";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_DIAGONAL_L']"
		[Register ("CMP_DIAGONAL_L")]
		public const char CmpDiagonalL = (char) 'L';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_DIAGONAL_R']"
		[Register ("CMP_DIAGONAL_R")]
		public const char CmpDiagonalR = (char) 'R';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_DM_QUALITY_0']"
		[Register ("CMP_DM_QUALITY_0")]
		public const int CmpDmQuality0 = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_DM_QUALITY_100']"
		[Register ("CMP_DM_QUALITY_100")]
		public const int CmpDmQuality100 = (int) 100;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_DM_QUALITY_140']"
		[Register ("CMP_DM_QUALITY_140")]
		public const int CmpDmQuality140 = (int) 140;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_DM_QUALITY_200']"
		[Register ("CMP_DM_QUALITY_200")]
		public const int CmpDmQuality200 = (int) 200;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_DM_QUALITY_50']"
		[Register ("CMP_DM_QUALITY_50")]
		public const int CmpDmQuality50 = (int) 50;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_DM_QUALITY_80']"
		[Register ("CMP_DM_QUALITY_80")]
		public const int CmpDmQuality80 = (int) 80;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_0']"
		[Register ("CMP_FONT_0")]
		public const char CmpFont0 = (char) '0';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_1']"
		[Register ("CMP_FONT_1")]
		public const char CmpFont1 = (char) '1';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_2']"
		[Register ("CMP_FONT_2")]
		public const char CmpFont2 = (char) '2';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_3']"
		[Register ("CMP_FONT_3")]
		public const char CmpFont3 = (char) '3';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_4']"
		[Register ("CMP_FONT_4")]
		public const char CmpFont4 = (char) '4';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_5']"
		[Register ("CMP_FONT_5")]
		public const char CmpFont5 = (char) '5';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_6']"
		[Register ("CMP_FONT_6")]
		public const char CmpFont6 = (char) '6';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_7']"
		[Register ("CMP_FONT_7")]
		public const char CmpFont7 = (char) '7';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_8']"
		[Register ("CMP_FONT_8")]
		public const char CmpFont8 = (char) '8';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_9']"
		[Register ("CMP_FONT_9")]
		public const char CmpFont9 = (char) '9';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_A']"
		[Register ("CMP_FONT_A")]
		public const char CmpFontA = (char) 'A';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_B']"
		[Register ("CMP_FONT_B")]
		public const char CmpFontB = (char) 'B';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_C']"
		[Register ("CMP_FONT_C")]
		public const char CmpFontC = (char) 'C';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_D']"
		[Register ("CMP_FONT_D")]
		public const char CmpFontD = (char) 'D';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_E']"
		[Register ("CMP_FONT_E")]
		public const char CmpFontE = (char) 'E';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_F']"
		[Register ("CMP_FONT_F")]
		public const char CmpFontF = (char) 'F';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_G']"
		[Register ("CMP_FONT_G")]
		public const char CmpFontG = (char) 'G';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_H']"
		[Register ("CMP_FONT_H")]
		public const char CmpFontH = (char) 'H';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_P']"
		[Register ("CMP_FONT_P")]
		public const char CmpFontP = (char) 'P';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_Q']"
		[Register ("CMP_FONT_Q")]
		public const char CmpFontQ = (char) 'Q';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_R']"
		[Register ("CMP_FONT_R")]
		public const char CmpFontR = (char) 'R';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_S']"
		[Register ("CMP_FONT_S")]
		public const char CmpFontS = (char) 'S';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_T']"
		[Register ("CMP_FONT_T")]
		public const char CmpFontT = (char) 'T';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_U']"
		[Register ("CMP_FONT_U")]
		public const char CmpFontU = (char) 'U';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_FONT_V']"
		[Register ("CMP_FONT_V")]
		public const char CmpFontV = (char) 'V';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_LINE_COLOR_B']"
		[Register ("CMP_LINE_COLOR_B")]
		public const char CmpLineColorB = (char) 'B';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_LINE_COLOR_W']"
		[Register ("CMP_LINE_COLOR_W")]
		public const char CmpLineColorW = (char) 'W';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_QRCODE_ECL_H']"
		[Register ("CMP_QRCODE_ECL_H")]
		public const char CmpQrcodeEclH = (char) 'H';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_QRCODE_ECL_L']"
		[Register ("CMP_QRCODE_ECL_L")]
		public const char CmpQrcodeEclL = (char) 'L';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_QRCODE_ECL_M']"
		[Register ("CMP_QRCODE_ECL_M")]
		public const char CmpQrcodeEclM = (char) 'M';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_QRCODE_ECL_Q']"
		[Register ("CMP_QRCODE_ECL_Q")]
		public const char CmpQrcodeEclQ = (char) 'Q';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_ROTATION_0']"
		[Register ("CMP_ROTATION_0")]
		public const char CmpRotation0 = (char) 'N';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_ROTATION_180']"
		[Register ("CMP_ROTATION_180")]
		public const char CmpRotation180 = (char) 'I';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_ROTATION_270']"
		[Register ("CMP_ROTATION_270")]
		public const char CmpRotation270 = (char) 'B';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_ROTATION_90']"
		[Register ("CMP_ROTATION_90")]
		public const char CmpRotation90 = (char) 'R';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_SENSE_BLACKMARK']"
		[Register ("CMP_SENSE_BLACKMARK")]
		public const char CmpSenseBlackmark = (char) 'M';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_SENSE_CONTINUOUS']"
		[Register ("CMP_SENSE_CONTINUOUS")]
		public const char CmpSenseContinuous = (char) 'N';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_SENSE_GAP']"
		[Register ("CMP_SENSE_GAP")]
		public const char CmpSenseGap = (char) 'Y';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_SENSE_WEB']"
		[Register ("CMP_SENSE_WEB")]
		public const char CmpSenseWeb = (char) 'W';

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_STS_ZPL_BATTERY_LOW']"
		[Register ("CMP_STS_ZPL_BATTERY_LOW")]
		public const int CmpStsZplBatteryLow = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_STS_ZPL_BUSY']"
		[Register ("CMP_STS_ZPL_BUSY")]
		public const int CmpStsZplBusy = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_STS_ZPL_COVER_OPEN']"
		[Register ("CMP_STS_ZPL_COVER_OPEN")]
		public const int CmpStsZplCoverOpen = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_STS_ZPL_NORMAL']"
		[Register ("CMP_STS_ZPL_NORMAL")]
		public const int CmpStsZplNormal = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_STS_ZPL_PAPER_EMPTY']"
		[Register ("CMP_STS_ZPL_PAPER_EMPTY")]
		public const int CmpStsZplPaperEmpty = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConst']/field[@name='CMP_STS_ZPL_TIMEOUT']"
		[Register ("CMP_STS_ZPL_TIMEOUT")]
		public const int CmpStsZplTimeout = (int) 256;

		internal ZPLConst ()
		{
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.quadetix.jpos.command']/class[@name='ZPLConstConsts']"
	[global::Android.Runtime.Register ("com/quadetix/jpos/command/ZPLConst", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'ZPLConst' type. This type will be removed in a future release.")]
	public abstract class ZPLConstConsts : global::Com.Quadetix.Jpos.Command.ZPLConst {
		/// <summary>
		/// This obsolete alias has a private constructor and maps to the same Java name as
		/// ZPLConst. All members are inherited, so ZPLConstConsts.CmpFontA and ZPLConst.CmpFontA
		/// compile to the same inlined char, and moving callers to ZPLConst changes no output.
		/// </summary>
		private ZPLConstConsts ()
			: base ()
		{
		}
	}
}
