/*
 * Exposes a Java constant table to C# as compile-time constants, so CPCL printer code can use
 * named values in place of bare numbers and command strings. The values fall into rotations,
 * barcode type strings and ratios, media kinds, alignment, units, contrast, country codes, fill
 * patterns, fonts, text scale factors, result codes, status values and emulation ids. Members are
 * sorted by Java field name rather than by value, so related constants are spread across the file.
 * Neither class can be constructed from outside, and the type holds no state.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Quadetix.Jpos.Command
{
    [Register("com/quadetix/jpos/command/CPCLConst", DoNotGenerateAcw=true)]
    public abstract partial class CPCLConst : Java.Lang.Object
    {
        /// <summary>
        /// Rotation values are the angle divided by 90 (for example, 270 / 90 = 3). They are
        /// declared in name order, so 90 comes last, and CmpCpclNoRotation further down repeats the
        /// value 0.
        /// </summary>
        [Register("CMP_CPCL_0_ROTATION")]
        public const int CmpCpcl0Rotation = 0;

        [Register("CMP_CPCL_180_ROTATION")]
        public const int CmpCpcl180Rotation = 2;

        [Register("CMP_CPCL_270_ROTATION")]
        public const int CmpCpcl270Rotation = 3;

        [Register("CMP_CPCL_90_ROTATION")]
        public const int CmpCpcl90Rotation = 1;

        /// <summary>
        /// Ratio names do not match their values. 0RATIO to 4RATIO map to 0 through 4, and 20RATIO
        /// to 30RATIO continue the run at 5 through 15, so the sixteen values are contiguous from 0
        /// to 15.
        /// </summary>
        [Register("CMP_CPCL_BCS_0RATIO")]
        public const int CmpCpclBcs0ratio = 0;

        /// <summary>
        /// Barcode symbologies are strings rather than ints. Code that picks a symbology must pass
        /// the literal itself and not build text from the member name, because several literals
        /// differ from their names.
        /// </summary>
        [Register("CMP_CPCL_BCS_128")]
        public const string CmpCpclBcs128 = @"128";

        [Register("CMP_CPCL_BCS_1RATIO")]
        public const int CmpCpclBcs1ratio = 1;

        [Register("CMP_CPCL_BCS_20RATIO")]
        public const int CmpCpclBcs20ratio = 5;

        [Register("CMP_CPCL_BCS_21RATIO")]
        public const int CmpCpclBcs21ratio = 6;

        [Register("CMP_CPCL_BCS_22RATIO")]
        public const int CmpCpclBcs22ratio = 7;

        [Register("CMP_CPCL_BCS_23RATIO")]
        public const int CmpCpclBcs23ratio = 8;

        [Register("CMP_CPCL_BCS_24RATIO")]
        public const int CmpCpclBcs24ratio = 9;

        [Register("CMP_CPCL_BCS_25RATIO")]
        public const int CmpCpclBcs25ratio = 10;

        [Register("CMP_CPCL_BCS_26RATIO")]
        public const int CmpCpclBcs26ratio = 11;

        [Register("CMP_CPCL_BCS_27RATIO")]
        public const int CmpCpclBcs27ratio = 12;

        [Register("CMP_CPCL_BCS_28RATIO")]
        public const int CmpCpclBcs28ratio = 13;

        [Register("CMP_CPCL_BCS_29RATIO")]
        public const int CmpCpclBcs29ratio = 14;

        [Register("CMP_CPCL_BCS_2RATIO")]
        public const int CmpCpclBcs2ratio = 2;

        [Register("CMP_CPCL_BCS_30RATIO")]
        public const int CmpCpclBcs30ratio = 15;

        [Register("CMP_CPCL_BCS_39")]
        public const string CmpCpclBcs39 = @"39";

        [Register("CMP_CPCL_BCS_39C")]
        public const string CmpCpclBcs39c = @"39C";

        /// <summary>
        /// The literal puts the F first ("F39"), while the member name ends in F. CmpCpclBcs39fc
        /// follows the same pattern with "F39C".
        /// </summary>
        [Register("CMP_CPCL_BCS_39F")]
        public const string CmpCpclBcs39f = @"F39";

        [Register("CMP_CPCL_BCS_39FC")]
        public const string CmpCpclBcs39fc = @"F39C";

        [Register("CMP_CPCL_BCS_3RATIO")]
        public const int CmpCpclBcs3ratio = 3;
        
        [Register("CMP_CPCL_BCS_4RATIO")]
        public const int CmpCpclBcs4ratio = 4;

        [Register("CMP_CPCL_BCS_93")]
        public const string CmpCpclBcs93 = @"93";

        [Register("CMP_CPCL_BCS_CODABAR")]
        public const string CmpCpclBcsCodabar = @"CODABAR";

        /// <summary>
        /// The C suffix in the name corresponds to "CODABAR16" in the literal, not "CODABARC".
        /// </summary>
        [Register("CMP_CPCL_BCS_CODABARC")]
        public const string CmpCpclBcsCodabarc = @"CODABAR16";

        [Register("CMP_CPCL_BCS_DATAMATRIX")]
        public const string CmpCpclBcsDatamatrix = @"DATAMATRIX";

        /// <summary>
        /// The name says EAN128, but the literal carries the UCC prefix.
        /// </summary>
        [Register("CMP_CPCL_BCS_EAN128")]
        public const string CmpCpclBcsEan128 = @"UCCEAN128";

        [Register("CMP_CPCL_BCS_EAN13")]
        public const string CmpCpclBcsEan13 = @"EAN13";

        [Register("CMP_CPCL_BCS_EAN132")]
        public const string CmpCpclBcsEan132 = @"EAN132";

        [Register("CMP_CPCL_BCS_EAN135")]
        public const string CmpCpclBcsEan135 = @"EAN135";

        [Register("CMP_CPCL_BCS_EAN8")]
        public const string CmpCpclBcsEan8 = @"EAN8";

        [Register("CMP_CPCL_BCS_EAN82")]
        public const string CmpCpclBcsEan82 = @"EAN82";

        [Register("CMP_CPCL_BCS_EAN85")]
        public const string CmpCpclBcsEan85 = @"EAN85";

        [Register("CMP_CPCL_BCS_I2OF5")]
        public const string CmpCpclBcsI2of5 = @"I2OF5";

        [Register("CMP_CPCL_BCS_MAXICODE")]
        public const string CmpCpclBcsMaxicode = @"MAXICODE";

        [Register("CMP_CPCL_BCS_MSI")]
        public const string CmpCpclBcsMsi = @"MSI";

        /// <summary>
        /// The MSI variants map C-suffixed names to digit suffixes: Msi1c is "MSI10", Msi2c is
        /// "MSI1010" and Msi11c is "MSI1110".
        /// </summary>
        [Register("CMP_CPCL_BCS_MSI11C")]
        public const string CmpCpclBcsMsi11c = @"MSI1110";

        [Register("CMP_CPCL_BCS_MSI1C")]
        public const string CmpCpclBcsMsi1c = @"MSI10";

        [Register("CMP_CPCL_BCS_MSI2C")]
        public const string CmpCpclBcsMsi2c = @"MSI1010";

        /// <summary>
        /// The literal contains a hyphen that the member name lacks.
        /// </summary>
        [Register("CMP_CPCL_BCS_PDF417")]
        public const string CmpCpclBcsPdf417 = @"PDF-417";

        [Register("CMP_CPCL_BCS_POSTNET")]
        public const string CmpCpclBcsPostnet = @"POSTNET";

        [Register("CMP_CPCL_BCS_QRCODE")]
        public const string CmpCpclBcsQrcode = @"QRCODE";

        [Register("CMP_CPCL_BCS_UPCA")]
        public const string CmpCpclBcsUpca = @"UPCA";

        [Register("CMP_CPCL_BCS_UPCA2")]
        public const string CmpCpclBcsUpca2 = @"UPCA2";

        [Register("CMP_CPCL_BCS_UPCA5")]
        public const string CmpCpclBcsUpca5 = @"UPCA5";

        [Register("CMP_CPCL_BCS_UPCE")]
        public const string CmpCpclBcsUpce = @"UPCE";

        [Register("CMP_CPCL_BCS_UPCE2")]
        public const string CmpCpclBcsUpce2 = @"UPCE2";

        [Register("CMP_CPCL_BCS_UPCE5")]
        public const string CmpCpclBcsUpce5 = @"UPCE5";

        /// <summary>
        /// Media kinds run from 0 to 2: CmpCpclLabel is 0, this is 1 and CmpCpclContinuous is 2.
        /// </summary>
        [Register("CMP_CPCL_BLACKMARK")]
        public const int CmpCpclBlackmark = 1;

        /// <summary>
        /// Alignment runs from 0 to 2 with CmpCpclLeft and CmpCpclRight. The 1 here overlaps other
        /// groups' values, so a value alone does not identify its group.
        /// </summary>
        [Register("CMP_CPCL_CENTER")]
        public const int CmpCpclCenter = 1;

        /// <summary>
        /// Units run from 0 to 3: CmpCpclInch is 0, this is 1, CmpCpclMilli is 2 and CmpCpclDots is
        /// 3.
        /// </summary>
        [Register("CMP_CPCL_CENTI")]
        public const int CmpCpclCenti = 1;

        /// <summary>
        /// Concatenation mode. This is 0 and CmpCpclVconcat is 1.
        /// </summary>
        [Register("CMP_CPCL_CONCAT")]
        public const int CmpCpclConcat = 0;

        [Register("CMP_CPCL_CONTINUOUS")]
        public const int CmpCpclContinuous = 2;

        [Register("CMP_CPCL_CONT_DARK")]
        public const int CmpCpclContDark = 2;

        /// <summary>
        /// Contrast levels increase with the value: default 0, medium 1, dark 2, very dark 3.
        /// </summary>
        [Register("CMP_CPCL_CONT_DEFAULT")]
        public const int CmpCpclContDefault = 0;

        [Register("CMP_CPCL_CONT_MEDIUM")]
        public const int CmpCpclContMedium = 1;

        [Register("CMP_CPCL_CONT_VERY_DARK")]
        public const int CmpCpclContVeryDark = 3;

        /// <summary>
        /// Country codes are passed as these literal strings, in the same way as the barcode types.
        /// </summary>
        [Register("CMP_CPCL_COUNTRY_CP850")]
        public const string CmpCpclCountryCp850 = @"CP850";

        [Register("CMP_CPCL_COUNTRY_FRANCE")]
        public const string CmpCpclCountryFrance = @"FRANCE";

        [Register("CMP_CPCL_COUNTRY_GERMANY")]
        public const string CmpCpclCountryGermany = @"GERMANY";

        [Register("CMP_CPCL_COUNTRY_ITALY")]
        public const string CmpCpclCountryItaly = @"ITALY";

        [Register("CMP_CPCL_COUNTRY_LATIN9")]
        public const string CmpCpclCountryLatin9 = @"LATIN9";

        [Register("CMP_CPCL_COUNTRY_NORWAY")]
        public const string CmpCpclCountryNorway = @"NORWAY";

        [Register("CMP_CPCL_COUNTRY_SPAIN")]
        public const string CmpCpclCountrySpain = @"SPAIN";

        [Register("CMP_CPCL_COUNTRY_SWEDEN")]
        public const string CmpCpclCountrySweden = @"SWEDEN";

        [Register("CMP_CPCL_COUNTRY_UK")]
        public const string CmpCpclCountryUk = @"UK";

        [Register("CMP_CPCL_COUNTRY_USA")]
        public const string CmpCpclCountryUsa = @"USA";

        /// <summary>
        /// Fill patterns occupy 100 to 106, with the default at 100 and cross at 106, so they
        /// cannot collide with the small values used by the other int groups.
        /// </summary>
        [Register("CMP_CPCL_CROSS_PATTERN")]
        public const int CmpCpclCrossPattern = 106;

        [Register("CMP_CPCL_DEFAULT_PATTERN")]
        public const int CmpCpclDefaultPattern = 100;

        [Register("CMP_CPCL_DOTS")]
        public const int CmpCpclDots = 3;

        /// <summary>
        /// Font values equal the digit in their names. 3 is not declared, so the values are not a
        /// contiguous range.
        /// </summary>
        [Register("CMP_CPCL_FONT_0")]
        public const int CmpCpclFont0 = 0;

        [Register("CMP_CPCL_FONT_1")]
        public const int CmpCpclFont1 = 1;

        [Register("CMP_CPCL_FONT_2")]
        public const int CmpCpclFont2 = 2;

        [Register("CMP_CPCL_FONT_4")]
        public const int CmpCpclFont4 = 4;

        [Register("CMP_CPCL_FONT_5")]
        public const int CmpCpclFont5 = 5;

        [Register("CMP_CPCL_FONT_6")]
        public const int CmpCpclFont6 = 6;

        [Register("CMP_CPCL_FONT_7")]
        public const int CmpCpclFont7 = 7;

        [Register("CMP_CPCL_HORIZON_PATTERN")]
        public const int CmpCpclHorizonPattern = 101;

        [Register("CMP_CPCL_INCH")]
        public const int CmpCpclInch = 0;

        [Register("CMP_CPCL_LABEL")]
        public const int CmpCpclLabel = 0;

        [Register("CMP_CPCL_LDIAGON_PATTERN")]
        public const int CmpCpclLdiagonPattern = 104;

        [Register("CMP_CPCL_LEFT")]
        public const int CmpCpclLeft = 0;

        [Register("CMP_CPCL_MILLI")]
        public const int CmpCpclMilli = 2;

        [Register("CMP_CPCL_NO_ROTATION")]
        public const int CmpCpclNoRotation = 0;

        [Register("CMP_CPCL_RDIAGON_PATTERN")]
        public const int CmpCpclRdiagonPattern = 103;

        [Register("CMP_CPCL_RIGHT")]
        public const int CmpCpclRight = 2;

        [Register("CMP_CPCL_SQUARE_PATTERN")]
        public const int CmpCpclSquarePattern = 105;

        /// <summary>
        /// Each text width and height value equals the number in its name, from 1 to 16. Width and
        /// height constants with the same number are interchangeable ints.
        /// </summary>
        [Register("CMP_CPCL_TXT_10HEIGHT")]
        public const int CmpCpclTxt10height = 10;

        [Register("CMP_CPCL_TXT_10WIDTH")]
        public const int CmpCpclTxt10width = 10;

        [Register("CMP_CPCL_TXT_11HEIGHT")]
        public const int CmpCpclTxt11height = 11;

        [Register("CMP_CPCL_TXT_11WIDTH")]
        public const int CmpCpclTxt11width = 11;

        [Register("CMP_CPCL_TXT_12HEIGHT")]
        public const int CmpCpclTxt12height = 12;

        [Register("CMP_CPCL_TXT_12WIDTH")]
        public const int CmpCpclTxt12width = 12;

        [Register("CMP_CPCL_TXT_13HEIGHT")]
        public const int CmpCpclTxt13height = 13;

        [Register("CMP_CPCL_TXT_13WIDTH")]
        public const int CmpCpclTxt13width = 13;

        [Register("CMP_CPCL_TXT_14HEIGHT")]
        public const int CmpCpclTxt14height = 14;

        [Register("CMP_CPCL_TXT_14WIDTH")]
        public const int CmpCpclTxt14width = 14;

        [Register("CMP_CPCL_TXT_15HEIGHT")]
        public const int CmpCpclTxt15height = 15;

        [Register("CMP_CPCL_TXT_15WIDTH")]
        public const int CmpCpclTxt15width = 15;

        [Register("CMP_CPCL_TXT_16HEIGHT")]
        public const int CmpCpclTxt16height = 16;

        [Register("CMP_CPCL_TXT_16WIDTH")]
        public const int CmpCpclTxt16width = 16;

        [Register("CMP_CPCL_TXT_1HEIGHT")]
        public const int CmpCpclTxt1height = 1;

        [Register("CMP_CPCL_TXT_1WIDTH")]
        public const int CmpCpclTxt1width = 1;

        [Register("CMP_CPCL_TXT_2HEIGHT")]
        public const int CmpCpclTxt2height = 2;

        [Register("CMP_CPCL_TXT_2WIDTH")]
        public const int CmpCpclTxt2width = 2;

        [Register("CMP_CPCL_TXT_3HEIGHT")]
        public const int CmpCpclTxt3height = 3;

        [Register("CMP_CPCL_TXT_3WIDTH")]
        public const int CmpCpclTxt3width = 3;

        [Register("CMP_CPCL_TXT_4HEIGHT")]
        public const int CmpCpclTxt4height = 4;

        [Register("CMP_CPCL_TXT_4WIDTH")]
        public const int CmpCpclTxt4width = 4;

        [Register("CMP_CPCL_TXT_5HEIGHT")]
        public const int CmpCpclTxt5height = 5;

        [Register("CMP_CPCL_TXT_5WIDTH")]
        public const int CmpCpclTxt5width = 5;

        [Register("CMP_CPCL_TXT_6HEIGHT")]
        public const int CmpCpclTxt6height = 6;

        [Register("CMP_CPCL_TXT_6WIDTH")]
        public const int CmpCpclTxt6width = 6;

        [Register("CMP_CPCL_TXT_7HEIGHT")]
        public const int CmpCpclTxt7height = 7;

        [Register("CMP_CPCL_TXT_7WIDTH")]
        public const int CmpCpclTxt7width = 7;

        [Register("CMP_CPCL_TXT_8HEIGHT")]
        public const int CmpCpclTxt8height = 8;

        [Register("CMP_CPCL_TXT_8WIDTH")]
        public const int CmpCpclTxt8width = 8;

        [Register("CMP_CPCL_TXT_9HEIGHT")]
        public const int CmpCpclTxt9height = 9;

        [Register("CMP_CPCL_TXT_9WIDTH")]
        public const int CmpCpclTxt9width = 9;

        [Register("CMP_CPCL_VCONCAT")]
        public const int CmpCpclVconcat = 1;

        [Register("CMP_CPCL_VERTICAL_PATTERN")]
        public const int CmpCpclVerticalPattern = 102;

        /// <summary>
        /// Result codes. CmpSuccess is 0, CmpFail is -1, and the positive values 1 and 2 name
        /// specific failures. CmpSuccess shares 0 with CmpCpclStsNormal.
        /// </summary>
        [Register("CMP_CREATE_ERROR")]
        public const int CmpCreateError = 1;

        [Register("CMP_FAIL")]
        public const int CmpFail = -1;

        [Register("CMP_NOT_OPENED")]
        public const int CmpNotOpened = 2;

        /// <summary>
        /// Each nonzero status value is a distinct power of two (1, 2, 4, 8, 128, 256), so no two
        /// share a bit. For example, a combined value of 6 contains both paper empty (2) and cover
        /// open (4).
        /// </summary>
        [Register("CMP_STS_CPCL_BATTERY_LOW")]
        public const int CmpStsCpclBatteryLow = 8;

        [Register("CMP_STS_CPCL_BUSY")]
        public const int CmpStsCpclBusy = 1;

        [Register("CMP_STS_CPCL_COVER_OPEN")]
        public const int CmpStsCpclCoverOpen = 4;

        /// <summary>
        /// Zero has no bits set, so it can only be checked for equality and cannot be tested as a
        /// bit.
        /// </summary>
        [Register("CMP_STS_CPCL_NORMAL")]
        public const int CmpStsCpclNormal = 0;

        [Register("CMP_STS_CPCL_PAPER_EMPTY")]
        public const int CmpStsCpclPaperEmpty = 2;

        [Register("CMP_STS_CPCL_PRINTEROFF")]
        public const int CmpStsCpclPrinteroff = 128;

        [Register("CMP_STS_CPCL_TIMEOUT")]
        public const int CmpStsCpclTimeout = 256;

        [Register("CMP_SUCCESS")]
        public const int CmpSuccess = 0;

        /// <summary>
        /// Emulation ids are two adjacent values, 48 for CPCL and 49 for ESC/POS.
        /// </summary>
        [Register("EMUL_CPCL")]
        public const int EmulCpcl = 48;

        [Register("EMUL_ESCPOS")]
        public const int EmulEscpos = 49;

        /// <summary>
        /// An internal constructor on an abstract class means only this assembly can derive from
        /// the type, and no instance can be created. The class serves only as a holder for its
        /// constants. Because every member is a C# const, callers compile the values into their own
        /// code, so changing a number here takes effect only when those callers are rebuilt.
        /// </summary>
        internal CPCLConst()
        {
        }
    }

    [Register("com/quadetix/jpos/command/CPCLConst", DoNotGenerateAcw=true)]
    [System.ObsoleteAttribute("Use the 'CPCLConst' type. This type will be removed in a future release.")]
    public abstract partial class CPCLConstConsts : CPCLConst
    {
        /// <summary>
        /// The Obsolete attribute makes the compiler warn wherever this subtype is used. Inherited
        /// constants can still be read through its name, so existing references keep compiling. The
        /// private constructor means nothing outside this class can derive from it or construct it.
        /// The type is registered under the same Java name as its base and adds no members.
        /// </summary>
        private CPCLConstConsts()
        {
        }
    }}
