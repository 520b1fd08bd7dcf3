using System;
using System.Collections.ObjectModel;

namespace Plugin.RalbeRix.Abstractions
{
    /// <summary>
    /// Process-wide holder created eagerly by the static initializer, so Instance never returns
    /// null and there is only ever one object per AppDomain. The private constructor below is what
    /// keeps it single; making it public would let callers hold copies whose MyCodePage no longer
    /// matches the shared one.
    /// </summary>
    public sealed class ConnectionStructure
    {
        private static readonly ConnectionStructure _instance = new ConnectionStructure();

        /// <summary>
        /// Shared, mutable and unsynchronized: any code can overwrite it at any time, and
        /// concurrent writers simply race. It starts at 0, which matches no member of CodePages, so
        /// code that reads it must cope with the "never set" case. Values meant for it appear to be
        /// CodePages members cast to int, for example (int)CodePages.CMP_CODEPAGE_CP437 gives 437.
        /// </summary>
        public int MyCodePage;

        /// <summary>
        /// Keep this private. It is the only thing that stops a second instance being built beside
        /// _instance.
        /// </summary>
        private ConnectionStructure()
        {
        }

        /// <summary>
        /// Read-only accessor. It does no work beyond returning the field created at type
        /// initialization, so it is cheap to call repeatedly and always yields the same reference.
        /// </summary>
        public static ConnectionStructure Instance
        {
            get { return _instance; }
        }
    }

    /// <summary>
    /// Plain data carrier for one entry returned by connectableDevice on each printer interface.
    /// Neither property is validated, so both may be null or empty. Address is the value a caller
    /// would pass back to connect, but nothing here checks its format.
    /// </summary>
    public class connectableDeviceInfo
    {
        /// <summary>
        /// Display name as reported for the device. It may be duplicated across devices, so do not
        /// use it as a key.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Connection address string. This is the field to match on when de-duplicating or
        /// reconnecting; Name is not unique.
        /// </summary>
        public string Address { get; set; }
    }

    /// <summary>
    /// Option and result values for the ESC/POS-style interface. The members are readonly instance
    /// fields, not const or static, so a caller needs an instance (new ESCPOSConst()) to read them
    /// and they cannot appear in switch case labels. Values repeat across groups (1 means center
    /// alignment, font B, double width, checksum error and image process error), so a bare int only
    /// has meaning next to the method that produced or takes it.
    /// </summary>
    public class ESCPOSConst
    {
        /// <summary>
        /// Every Task&lt;int&gt; method on IVeltaRenESCP documents this pair as its result. Zero is
        /// success, so test "== CMP_SUCCESS" rather than treating any non-negative value as
        /// success.
        /// </summary>
        public readonly int CMP_SUCCESS = 0;
        public readonly int CMP_FAIL = -1;

        /* the printer status */
        public readonly int CMP_STS_NORMAL = 0;
        /// <summary>
        /// The status values from 8 up to 256 are each a single distinct bit, so one status int can
        /// carry several conditions at once. Test them with a mask, for example (status &amp;
        /// CMP_STS_PAPER_EMPTY) != 0; comparing with == fails when two are set. Worked number: 48 =
        /// 32 + 16 means paper empty and cover open together. CMP_STS_NORMAL (0) means no bit is
        /// set. Note that TIMEOUT (256) sits above the byte range, so the status does not fit in a
        /// byte.
        /// </summary>
        public readonly int CMP_STS_TIMEOUT = 256;
        public readonly int CMP_STS_PRINTEROFF = 128;
        public readonly int CMP_STS_MSR_READ = 64;
        public readonly int CMP_STS_PAPER_EMPTY = 32;
        public readonly int CMP_STS_COVER_OPEN = 16;
        public readonly int CMP_STS_BATTERY_LOW = 8;

        /* Alignment */
        public readonly int CMP_ALIGNMENT_LEFT = 0;
        /// <summary>
        /// These three values are reused as the Alignment argument of printText, printBarCode,
        /// printBitmap and printNVBitmap. Anything outside 0–2 has no name here.
        /// </summary>
        public readonly int CMP_ALIGNMENT_CENTER = 1;
        public readonly int CMP_ALIGNMENT_RIGHT = 2;

        /* bitmap */
        public readonly int CMP_BITMAP_NORMAL = 0;
        /// <summary>
        /// The scaling values compose as bits: CMP_BITMAP_WIDTH_HEIGHT_DOUBLE (3) equals
        /// WIDTH_DOUBLE (1) | HEIGHT_DOUBLE (2). Keep that relation if any value changes.
        /// </summary>
        public readonly int CMP_BITMAP_WIDTH_DOUBLE = 1;
        public readonly int CMP_BITMAP_HEIGHT_DOUBLE = 2;
        public readonly int CMP_BITMAP_WIDTH_HEIGHT_DOUBLE = 3;

        /* Font type */
        public readonly int CMP_FNT_DEFAULT = 0x0;
        /// <summary>
        /// Font options are separate bits (0x1, 0x8, 0x80) meant to be ORed into the Options
        /// argument of printText. Worked number: bold plus underline = 0x8 | 0x80 = 0x88 (136).
        /// They do not overlap each other, and DEFAULT (0) is the absence of all of them.
        /// </summary>
        public readonly int CMP_FNT_FONTB = 0x1;
        public readonly int CMP_FNT_BOLD = 0x8;
        public readonly int CMP_FNT_UNDERLINE = 0x80;

        /* text width */
        public readonly int CMP_TXT_1WIDTH = 0x0;
        /// <summary>
        /// The width values occupy the high nibble (0x00–0x70) and the height values below occupy
        /// the low nibble (0x0–0x7). That layout lets one TextSize byte carry both. Worked number:
        /// triple width with double height = 0x20 | 0x1 = 0x21 (33). Each scale is stored as factor
        /// − 1, so 8× is 7 in its nibble, and adding a 9× step would spill into the neighbouring
        /// nibble.
        /// </summary>
        public readonly int CMP_TXT_2WIDTH = 0x10;
        public readonly int CMP_TXT_3WIDTH = 0x20;
        public readonly int CMP_TXT_4WIDTH = 0x30;
        public readonly int CMP_TXT_5WIDTH = 0x40;
        public readonly int CMP_TXT_6WIDTH = 0x50;
        public readonly int CMP_TXT_7WIDTH = 0x60;
        public readonly int CMP_TXT_8WIDTH = 0x70;

        /* text height */
        public readonly int CMP_TXT_1HEIGHT = 0x0;
        /// <summary>
        /// Low-nibble height codes. They pair with the width codes above by OR, and on their own
        /// they leave width at 1×.
        /// </summary>
        public readonly int CMP_TXT_2HEIGHT = 0x1;
        public readonly int CMP_TXT_3HEIGHT = 0x2;
        public readonly int CMP_TXT_4HEIGHT = 0x3;
        public readonly int CMP_TXT_5HEIGHT = 0x4;
        public readonly int CMP_TXT_6HEIGHT = 0x5;
        public readonly int CMP_TXT_7HEIGHT = 0x6;
        public readonly int CMP_TXT_8HEIGHT = 0x7;

        /* Barcode ID */
        public readonly int CMP_BCS_UPCA = 101;
        /// <summary>
        /// The 1D symbology IDs run 101–112 and the 2D IDs below run 200–203. The ranges do not
        /// overlap, so a single symbology int can tell 1D from 2D by range. JAN8/JAN13 have their
        /// own IDs (105, 106) even though they sit next to EAN8/EAN13; they are not aliases here.
        /// </summary>
        public readonly int CMP_BCS_UPCE = 102;
        public readonly int CMP_BCS_EAN8 = 103;
        public readonly int CMP_BCS_EAN13 = 104;
        public readonly int CMP_BCS_JAN8 = 105;
        public readonly int CMP_BCS_JAN13 = 106;
        public readonly int CMP_BCS_ITF = 107;
        public readonly int CMP_BCS_Codabar = 108;
        public readonly int CMP_BCS_Code39 = 109;
        public readonly int CMP_BCS_Code93 = 110;
        public readonly int CMP_BCS_Code128 = 111;
        public readonly int CMP_BCS_3OF5 = 112;

        /* HRI Text Postion for 1D barcode */
        public readonly int CMP_HRI_TEXT_NONE = 0;
        /// <summary>
        /// These are the barHRI argument of printBarCode. They are positions, not bits, so they are
        /// not combined.
        /// </summary>
        public readonly int CMP_HRI_TEXT_ABOVE = 1;
        public readonly int CMP_HRI_TEXT_BELOW = 2;

        /* 2D barcode ID */
        public readonly int CMP_BCS_PDF417 = 200;
        /// <summary>
        /// The 2D IDs start at 200, which keeps them clear of the 1D range 101–112.
        /// </summary>
        public readonly int CMP_BCS_MAXICODE = 201;
        public readonly int CMP_BCS_QRCODE = 202;
        public readonly int CMP_BCS_DATAMATRIX = 203;

        /* dithering */
        public readonly int CMP_DITHER_THRESHOLD = 0;
        /// <summary>
        /// Dithering methods for the iDither argument of printBitmap. Zero selects plain
        /// thresholding, which is the mode where the separate brightness argument (1–255) acts as
        /// the cut-off.
        /// </summary>
        public readonly int CMP_DITHER_ERROR_DIFFUSION = 1;
        public readonly int CMP_DITHER_ORDERED_2X2 = 2;
        public readonly int CMP_DITHER_ORDERED_4X4 = 3;
        public readonly int CMP_DITHER_ORDERED_8X8 = 4;
        public readonly int CMP_DITHER_ORDERED_12X12 = 5;

        /* checkNVBitmap */
        public readonly int CMP_CHECKSUM_ERROR = 1;
        /// <summary>
        /// These are result codes for NV bitmap checks. They are positive and therefore distinct
        /// from CMP_FAIL (-1), but they collide numerically with other groups (1 is also
        /// CMP_IMAGE_PROCEESS_ERROR), so interpret them only from that call.
        /// </summary>
        public readonly int CMP_TIMEOUT_ERROR = 2;

        /* getPrintMode*/
        public readonly int CMP_NORMAL_MODE = 0;
        /// <summary>
        /// setPageMode takes a bool rather than these ints. These values are for reading the mode
        /// back, where page mode corresponds to passing true.
        /// </summary>
        public readonly int CMP_PAGE_MODE = 1;

        /* getPrintDirection */
        public readonly int CMP_NORMAL_DIRECTION = 0;   /* Left to Right or Top to Bottom */
        /// <summary>
        /// Values for setPrintDirection, which applies in page mode. They index quarter-turn
        /// positions 0–3.
        /// </summary>
        public readonly int CMP_LEFT90_DIRECTION = 1;
        public readonly int CMP_RIGHT180_DIRECTION = 2;
        public readonly int CMP_RIGHT90_DIRECTION = 3;

        /* Result of retrieving bitmap image for NV storage */
        public readonly int CMP_DOWNLOAD_AND_PRINT = 0;
        /// <summary>
        /// These say whether an image goes through NV storage first or is sent straight to print.
        /// </summary>
        public readonly int CMP_DIRECT_PRINT = 1;

        /* getPictureStatus */
        public readonly int CMP_INSTALLED_LOCATION = 0;
        /// <summary>
        /// The same 0/1 pair is repeated in CPCLConst and ZPLConst (without the CMP_ prefix in
        /// ZPL). Changing one copy does not change the others.
        /// </summary>
        public readonly int CMP_PICTURE_LOCATION = 1;

        /* retrieveBitmapFile */
        public readonly int CMP_IMAGE_PROCEESS_ERROR = 1;
        /// <summary>
        /// The file-result codes 1–4 are duplicated in all three constant classes with the same
        /// numbers. Keep them aligned if callers share handling across printer languages.
        /// </summary>
        public readonly int CMP_FILE_IS_NOT_EXIST = 2;
        public readonly int CMP_FILE_IS_NOT_BITMAP = 3;
        public readonly int CMP_FILE_IS_UNSUPPORTED = 4;
    }

    /// <summary>
    /// Option and result values for IVeltaRenCPCL. As with ESCPOSConst, these are instance readonly
    /// fields, so an instance is needed and they cannot be switch case labels. Several members here
    /// are strings, because setCountry and the barcode methods take string arguments.
    /// </summary>
    public class CPCLConst
    {
        /// <summary>
        /// Same success/fail pair as the other two classes, so a shared result check works for all
        /// three interfaces.
        /// </summary>
        public readonly int CMP_SUCCESS = 0;
        public readonly int CMP_FAIL = -1;

        /* the printer status */
        public readonly int CMP_STS_CPCL_NORMAL = 0;
        /// <summary>
        /// The CPCL status bits differ from the ESC/POS ones: paper empty is 0x2 here but 32 there,
        /// and cover open is 0x4 here but 16 there. Never test a CPCL status with ESCPOSConst
        /// masks. The values are single bits, so combine and test them with &amp;. Worked number:
        /// 0x6 means paper empty and cover open together. ZPLConst uses this same bit layout.
        /// </summary>
        public readonly int CMP_STS_CPCL_BUSY = 0x1;
        public readonly int CMP_STS_CPCL_PAPER_EMPTY = 0x2;
        public readonly int CMP_STS_CPCL_COVER_OPEN = 0x4;
        public readonly int CMP_STS_CPCL_BATTERY_LOW = 0x8;
        public readonly int CMP_STS_CPCL_POWEROFF = 0x80;
        public readonly int CMP_STS_CPCL_TIMEOUT = 0x100;

        /* Alignment */
        public readonly int CMP_CPCL_LEFT = 0;
        /// <summary>
        /// These values go to setJustification and apply within the field width.
        /// </summary>
        public readonly int CMP_CPCL_CENTER = 1;
        public readonly int CMP_CPCL_RIGHT = 2;

        /* Unit */
        public readonly int CMP_CPCL_INCH = 0;
        /// <summary>
        /// setMeasure uses these to pick the unit for later coordinates. Positions passed
        /// afterwards are read in the chosen unit, so the same number means a different physical
        /// distance after a change.
        /// </summary>
        public readonly int CMP_CPCL_CENTI = 1;
        public readonly int CMP_CPCL_MILLI = 2;
        public readonly int CMP_CPCL_DOTS = 3;

        /* Rotation */
        public readonly int CMP_CPCL_NO_ROTATION = 0;
        /// <summary>
        /// Rotation codes are quarter turns 0–3. CMP_CPCL_0_ROTATION and CMP_CPCL_NO_ROTATION are
        /// both 0, so they are interchangeable.
        /// </summary>
        public readonly int CMP_CPCL_90_ROTATION = 1;
        public readonly int CMP_CPCL_180_ROTATION = 2;
        public readonly int CMP_CPCL_270_ROTATION = 3;
        /// <summary>
        /// This is an alias of NO_ROTATION, and it is the name the interface documentation lists.
        /// </summary>
        public readonly int CMP_CPCL_0_ROTATION = 0;

        /* Position adjustment mode */
        public readonly int CMP_CPCL_CONCAT = 0;
        /// <summary>
        /// These are the contcatMode argument of setConcat. They only take effect until resetConcat
        /// is called.
        /// </summary>
        public readonly int CMP_CPCL_VCONCAT = 1;

        /* Media Sense */
        public readonly int CMP_MEDIA_LABEL = 0;
        /// <summary>
        /// Values for setMedia. They are modes, not bits.
        /// </summary>
        public readonly int CMP_MEDIA_BLACKMARK = 1;
        public readonly int CMP_MEDIA_CONTINUOUS = 2;

        /* Font type */
        public readonly int CMP_CPCL_FONT_0 = 0;
        /// <summary>
        /// The font numbers 0–7 go to fontType on the text, multiline, concat and font-metric
        /// methods.
        /// </summary>
        public readonly int CMP_CPCL_FONT_1 = 1;
        public readonly int CMP_CPCL_FONT_2 = 2;
        public readonly int CMP_CPCL_FONT_3 = 3;
        public readonly int CMP_CPCL_FONT_4 = 4;
        public readonly int CMP_CPCL_FONT_5 = 5;
        public readonly int CMP_CPCL_FONT_6 = 6;
        public readonly int CMP_CPCL_FONT_7 = 7;

        /* Text width */
        public readonly int CMP_CPCL_TXT_DEFAULT_WIDTH = 0;
        /// <summary>
        /// DEFAULT_WIDTH and 0WIDTH are both 0. The range 0–16 matches the setMagnify limits stated
        /// on the interface.
        /// </summary>
        public readonly int CMP_CPCL_TXT_0WIDTH = 0;
        public readonly int CMP_CPCL_TXT_1WIDTH = 1;
        public readonly int CMP_CPCL_TXT_2WIDTH = 2;
        public readonly int CMP_CPCL_TXT_3WIDTH = 3;
        public readonly int CMP_CPCL_TXT_4WIDTH = 4;
        public readonly int CMP_CPCL_TXT_5WIDTH = 5;
        public readonly int CMP_CPCL_TXT_6WIDTH = 6;
        public readonly int CMP_CPCL_TXT_7WIDTH = 7;
        public readonly int CMP_CPCL_TXT_8WIDTH = 8;
        public readonly int CMP_CPCL_TXT_9WIDTH = 9;
        public readonly int CMP_CPCL_TXT_10WIDTH = 10;
        public readonly int CMP_CPCL_TXT_11WIDTH = 11;
        public readonly int CMP_CPCL_TXT_12WIDTH = 12;
        public readonly int CMP_CPCL_TXT_13WIDTH = 13;
        public readonly int CMP_CPCL_TXT_14WIDTH = 14;
        public readonly int CMP_CPCL_TXT_15WIDTH = 15;
        public readonly int CMP_CPCL_TXT_16WIDTH = 16;

        /* Text height */
        public readonly int CMP_CPCL_TXT_DEFAULT_HEIGHT = 0;
        /// <summary>
        /// DEFAULT_HEIGHT and 0HEIGHT are both 0. The height range mirrors the width range, 0–16.
        /// </summary>
        public readonly int CMP_CPCL_TXT_0HEIGHT = 0;
        public readonly int CMP_CPCL_TXT_1HEIGHT = 1;
        public readonly int CMP_CPCL_TXT_2HEIGHT = 2;
        public readonly int CMP_CPCL_TXT_3HEIGHT = 3;
        public readonly int CMP_CPCL_TXT_4HEIGHT = 4;
        public readonly int CMP_CPCL_TXT_5HEIGHT = 5;
        public readonly int CMP_CPCL_TXT_6HEIGHT = 6;
        public readonly int CMP_CPCL_TXT_7HEIGHT = 7;
        public readonly int CMP_CPCL_TXT_8HEIGHT = 8;
        public readonly int CMP_CPCL_TXT_9HEIGHT = 9;
        public readonly int CMP_CPCL_TXT_10HEIGHT = 10;
        public readonly int CMP_CPCL_TXT_11HEIGHT = 11;
        public readonly int CMP_CPCL_TXT_12HEIGHT = 12;
        public readonly int CMP_CPCL_TXT_13HEIGHT = 13;
        public readonly int CMP_CPCL_TXT_14HEIGHT = 14;
        public readonly int CMP_CPCL_TXT_15HEIGHT = 15;
        public readonly int CMP_CPCL_TXT_16HEIGHT = 16;

        /* Barcode ID */
        public readonly String CMP_CPCL_BCS_39 = "39";
        /// <summary>
        /// The barcode types are strings, not ints, and print1dBarCode takes them as text. Their
        /// spelling is significant, and several names do not match their values (39F is "F39",
        /// MSI1C is "MSI10"), so copy the value, not a guess from the name.
        /// </summary>
        public readonly String CMP_CPCL_BCS_39C = "39C";
        public readonly String CMP_CPCL_BCS_39F = "F39";
        public readonly String CMP_CPCL_BCS_39FC = "F39C";
        public readonly String CMP_CPCL_BCS_93 = "93";
        public readonly String CMP_CPCL_BCS_128 = "128";
        public readonly String CMP_CPCL_BCS_EAN128 = "UCCEAN128";
        public readonly String CMP_CPCL_BCS_CODABAR = "CODABAR";
        public readonly String CMP_CPCL_BCS_CODABARC = "CODABAR16";
        public readonly String CMP_CPCL_BCS_EAN8 = "EAN8";
        public readonly String CMP_CPCL_BCS_EAN82 = "EAN82";
        public readonly String CMP_CPCL_BCS_EAN85 = "EAN85";
        public readonly String CMP_CPCL_BCS_EAN13 = "EAN13";
        public readonly String CMP_CPCL_BCS_EAN132 = "EAN132";
        public readonly String CMP_CPCL_BCS_EAN135 = "EAN135";
        public readonly String CMP_CPCL_BCS_I2OF5 = "I2OF5";
        public readonly String CMP_CPCL_BCS_POSTNET = "POSTNET";
        public readonly String CMP_CPCL_BCS_UPCA = "UPCA";
        public readonly String CMP_CPCL_BCS_UPCA2 = "UPCA2";
        public readonly String CMP_CPCL_BCS_UPCA5 = "UPCA5";
        public readonly String CMP_CPCL_BCS_UPCE = "UPCE";
        public readonly String CMP_CPCL_BCS_UPCE2 = "UPCE2";
        public readonly String CMP_CPCL_BCS_UPCE5 = "UPCE5";
        public readonly String CMP_CPCL_BCS_MSI = "MSI";
        public readonly String CMP_CPCL_BCS_MSI1C = "MSI10";
        public readonly String CMP_CPCL_BCS_MSI2C = "MSI1010";
        public readonly String CMP_CPCL_BCS_MSI11C = "MSI1110";

        /* Ratio */
        public readonly int CMP_CPCL_BCS_0RATIO = 0;
        /// <summary>
        /// The valid ratios are 0–4 and 20–30. Values 5–19 have no name here. Which ratios apply
        /// depends on barcodeType.
        /// </summary>
        public readonly int CMP_CPCL_BCS_1RATIO = 1;
        public readonly int CMP_CPCL_BCS_2RATIO = 2;
        public readonly int CMP_CPCL_BCS_3RATIO = 3;
        public readonly int CMP_CPCL_BCS_4RATIO = 4;
        public readonly int CMP_CPCL_BCS_20RATIO = 20;
        public readonly int CMP_CPCL_BCS_21RATIO = 21;
        public readonly int CMP_CPCL_BCS_22RATIO = 22;
        public readonly int CMP_CPCL_BCS_23RATIO = 23;
        public readonly int CMP_CPCL_BCS_24RATIO = 24;
        public readonly int CMP_CPCL_BCS_25RATIO = 25;
        public readonly int CMP_CPCL_BCS_26RATIO = 26;
        public readonly int CMP_CPCL_BCS_27RATIO = 27;
        public readonly int CMP_CPCL_BCS_28RATIO = 28;
        public readonly int CMP_CPCL_BCS_29RATIO = 29;
        public readonly int CMP_CPCL_BCS_30RATIO = 30;

        /* 2D barcode ID */
        public readonly String CMP_CPCL_BCS_PDF417 = "PDF-417";
        /// <summary>
        /// These are the barcodeType strings for print2dBarCode. PDF417 is spelled with a hyphen
        /// here, unlike the 1D names.
        /// </summary>
        public readonly String CMP_CPCL_BCS_MAXICODE = "MAXICODE";
        public readonly String CMP_CPCL_BCS_QRCODE = "QRCODE";
        public readonly String CMP_CPCL_BCS_DATAMATRIX = "DATAMATRIX";

        /* CONTRAST */
        public readonly int CMP_CPCL_CONT_DEFAULT = 0;
        /// <summary>
        /// The contrast levels 0–3 go to setContrast. They are a separate scale from the tone
        /// patterns below, which start at 100.
        /// </summary>
        public readonly int CMP_CPCL_CONT_MEDIUM = 1;
        public readonly int CMP_CPCL_CONT_DARK = 2;
        public readonly int CMP_CPCL_CONT_VERY_DARK = 3;

        /* TONE DENSITY */
        public readonly int CMP_CPCL_DEFAULT_PATTERN = 100;
        /// <summary>
        /// The tone patterns use 100–106 so they cannot be confused with the contrast levels 0–3.
        /// setTone takes one of these values.
        /// </summary>
        public readonly int CMP_CPCL_HORIZON_PATTERN = 101;
        public readonly int CMP_CPCL_VERTICAL_PATTERN = 102;
        public readonly int CMP_CPCL_RDIAGON_PATTERN = 103;
        public readonly int CMP_CPCL_LDIAGON_PATTERN = 104;
        public readonly int CMP_CPCL_SQUARE_PATTERN = 105;
        public readonly int CMP_CPCL_CROSS_PATTERN = 106;

        /* Country */
        public readonly String CMP_CPCL_COUNTRY_USA = "USA";
        /// <summary>
        /// Country values are strings passed to setCountry. CP850 and LATIN9 name character sets
        /// rather than countries, but they are accepted the same way. resetCountry restores the
        /// default.
        /// </summary>
        public readonly String CMP_CPCL_COUNTRY_GERMANY = "GERMANY";
        public readonly String CMP_CPCL_COUNTRY_FRANCE = "FRANCE";
        public readonly String CMP_CPCL_COUNTRY_SWEDEN = "SWEDEN";
        public readonly String CMP_CPCL_COUNTRY_SPAIN = "SPAIN";
        public readonly String CMP_CPCL_COUNTRY_NORWAY = "NORWAY";
        public readonly String CMP_CPCL_COUNTRY_ITALY = "ITALY";
        public readonly String CMP_CPCL_COUNTRY_UK = "UK";
        public readonly String CMP_CPCL_COUNTRY_CP850 = "CP850";
        public readonly String CMP_CPCL_COUNTRY_LATIN9 = "LATIN9";

        /* getPictureStatus */
        public readonly int CMP_INSTALLED_LOCATION = 0;
        /// <summary>
        /// This duplicates the ESC/POS pair of the same name and value.
        /// </summary>
        public readonly int CMP_PICTURE_LOCATION = 1;

        /* retrieveBitmapFile */
        public readonly int CMP_IMAGE_PROCEESS_ERROR = 1;
        /// <summary>
        /// This duplicates the ESC/POS file-result codes with the same numbers.
        /// </summary>
        public readonly int CMP_FILE_IS_NOT_EXIST = 2;
        public readonly int CMP_FILE_IS_NOT_BITMAP = 3;
        public readonly int CMP_FILE_IS_UNSUPPORTED = 4;
    }

    /// <summary>
    /// Option and result values for IVeltaRenZPL. Most members are chars or strings because the ZPL
    /// methods take char or string arguments (orientation, mTrack, lineColor, ECL, barcodeType).
    /// Like the other classes, these are instance readonly fields, not const.
    /// </summary>
    public class ZPLConst
    {
        /// <summary>
        /// Same success/fail pair as the other classes.
        /// </summary>
        public readonly int CMP_SUCCESS = 0;
        public readonly int CMP_FAIL = -1;

        /* the printer status */
        public readonly int STS_ZPL_NORMAL = 0;
        /// <summary>
        /// The bit layout matches CPCLConst (0x1 busy through 0x100 timeout), not ESCPOSConst. The
        /// names lack the CMP_ prefix, so search for both spellings when changing one.
        /// </summary>
        public readonly int STS_ZPL_BUSY = 0x1;
        public readonly int STS_ZPL_PAPER_EMPTY = 0x2;
        public readonly int STS_ZPL_COVER_OPEN = 0x4;
        public readonly int STS_ZPL_BATTERY_LOW = 0x8;
        public readonly int STS_ZPL_POWEROFF = 0x80;
        public readonly int STS_ZPL_TIMEOUT = 0x100;

        /* Rotation */
        public readonly char ROTATION_0 = 'N';
        /// <summary>
        /// Orientation letters for the char orientation arguments: N 0°, R 90°, I 180°, B 270°.
        /// Note that B here is 270° and is also BLACK in LINE_COLOR_B and FONT_B, so the meaning of
        /// 'B' depends on the parameter.
        /// </summary>
        public readonly char ROTATION_90 = 'R';
        public readonly char ROTATION_180 = 'I';
        public readonly char ROTATION_270 = 'B';

        /* Sensor selection */
        public readonly char SENSE_GAP = 'Y';
        /// <summary>
        /// These go to the mTrack argument of setupPrinter. Gap is 'Y' and continuous is 'N', which
        /// are easy to swap by mistake.
        /// </summary>
        public readonly char SENSE_BLACKMARK = 'M';
        public readonly char SENSE_CONTINUOUS = 'N';
        public readonly char SENSE_WEB = 'W';

        /* Device Font */
        public readonly char FONT_0 = '0';
        /// <summary>
        /// The device fonts are single chars '0'–'9', 'A'–'H' and 'P'–'V', which gives 22 in all.
        /// The letters I–O are not fonts, so do not generate this list by stepping through the
        /// alphabet.
        /// </summary>
        public readonly char FONT_1 = '1';
        public readonly char FONT_2 = '2';
        public readonly char FONT_3 = '3';
        public readonly char FONT_4 = '4';
        public readonly char FONT_5 = '5';
        public readonly char FONT_6 = '6';
        public readonly char FONT_7 = '7';
        public readonly char FONT_8 = '8';
        public readonly char FONT_9 = '9';
        public readonly char FONT_A = 'A';
        public readonly char FONT_B = 'B';
        public readonly char FONT_C = 'C';
        public readonly char FONT_D = 'D';
        public readonly char FONT_E = 'E';
        public readonly char FONT_F = 'F';
        public readonly char FONT_G = 'G';
        public readonly char FONT_H = 'H';
        public readonly char FONT_P = 'P';
        public readonly char FONT_Q = 'Q';
        public readonly char FONT_R = 'R';
        public readonly char FONT_S = 'S';
        public readonly char FONT_T = 'T';
        public readonly char FONT_U = 'U';
        public readonly char FONT_V = 'V';

        /* 1D Bar code */
        public readonly string BARCODE_Code11 = "^B1";
        /// <summary>
        /// Each value is a full command prefix, caret included, and it is passed as barcodeType to
        /// printBarCode. PDF417 (^B7), QR (^BQ), DataMatrix (^BX) and Aztec (^BO) are 2D even
        /// though they sit under the 1D heading, and they also have dedicated print methods on the
        /// interface.
        /// </summary>
        public readonly string BARCODE_Interleaved_2OF5 = "^B2";
        public readonly string BARCODE_Code39 = "^B3";
        public readonly string BARCODE_Code49 = "^B4";
        public readonly string BARCODE_PlanetCode = "^B5";
        public readonly string BARCODE_PDF417 = "^B7";
        public readonly string BARCODE_EAN8 = "^B8";
        public readonly string BARCODE_UPCE = "^B9";
        public readonly string BARCODE_Code93 = "^BA";
        public readonly string BARCODE_CODABLOCK = "^BB";
        public readonly string BARCODE_Code128 = "^BC";
        public readonly string BARCODE_UPSMAXICODE = "^BD";
        public readonly string BARCODE_EAN13 = "^BE";
        public readonly string BARCODE_MicroPDF417 = "^BF";
        public readonly string BARCODE_Industrial_2OF5 = "^BI";
        public readonly string BARCODE_Standard_2OF5 = "^BJ";
        public readonly string BARCODE_Codabar = "^BK";
        public readonly string BARCODE_LOGMARS = "^BL";
        public readonly string BARCODE_MSI = "^BM";
        public readonly string BARCODE_Aztec = "^BO";
        public readonly string BARCODE_Plessey = "^BP";
        public readonly string BARCODE_QRCode = "^BQ";
        public readonly string BARCODE_RSS = "^BR";
        public readonly string BARCODE_UPCEANEXT = "^BS";
        public readonly string BARCODE_TLC39 = "^BT";
        public readonly string BARCODE_UPCA = "^BU";
        public readonly string BARCODE_DataMatrix = "^BX";
        public readonly string BARCODE_POSTNET = "^BZ";

        /* Error corection level */
        public readonly char QRCODE_ECL_H = 'H';
        /// <summary>
        /// These are the ECL argument of printQRCode. The higher the level, the more of the symbol
        /// can be damaged and still read (H 30%, Q 25%, M 15%, L 7% per the interface docs), and
        /// the bigger the symbol grows for the same data.
        /// </summary>
        public readonly char QRCODE_ECL_Q = 'Q';
        public readonly char QRCODE_ECL_M = 'M';
        public readonly char QRCODE_ECL_L = 'L';

        /* ECC200 */
        public readonly int DM_QUALITY_0 = 0;
        /// <summary>
        /// These are the quality argument of printDataMatrix. They are discrete levels, not a
        /// continuous scale. 200 selects ECC200, and the cellSize/columns/rows limits on the
        /// interface differ for it (0–26).
        /// </summary>
        public readonly int DM_QUALITY_50 = 50;
        public readonly int DM_QUALITY_80 = 80;
        public readonly int DM_QUALITY_100 = 100;
        public readonly int DM_QUALITY_140 = 140;
        public readonly int DM_QUALITY_200 = 200;

        /* Color */
        public readonly char LINE_COLOR_W = 'W';
        /// <summary>
        /// These go to lineColor on the shape methods. Drawing with 'W' over a black area produces
        /// white marks.
        /// </summary>
        public readonly char LINE_COLOR_B = 'B';

        /* Slanted line direction */
        public readonly char DIAGONAL_R = 'R';     // Bottom left to top right
        /// <summary>
        /// This sets the slant of printDiagonalLine. R rises to the right and L rises to the left,
        /// both measured from the bottom edge.
        /// </summary>
        public readonly char DIAGONAL_L = 'L';     // Bottom right to top left

        /* getPictureStatus */
        public readonly int INSTALLED_LOCATION = 0;
        /// <summary>
        /// This is the ZPL copy of the picture-location pair, with the same values as the CMP_
        /// variants but without the prefix.
        /// </summary>
        public readonly int PICTURE_LOCATION = 1;

        /* retrieveBitmapFile */
        public readonly int IMAGE_PROCEESS_ERROR = 1;
        /// <summary>
        /// This is the ZPL copy of the file-result codes 1–4, kept numerically equal to the other
        /// two classes.
        /// </summary>
        public readonly int FILE_IS_NOT_EXIST = 2;
        public readonly int FILE_IS_NOT_BITMAP = 3;
        public readonly int FILE_IS_UNSUPPORTED = 4;
    }

    /// <summary>
    /// These are values for setCodePage and ConnectionStructure.MyCodePage; both take int, so cast
    /// the member. Most values are the usual numeric code page identifiers. The ISO 8859 entries
    /// are not: their values are built by joining the standard's digits with the part number.
    /// Worked number: ISO 8859-1 → 88591. Do not pass these values to anything that expects a
    /// registered code page number.
    /// </summary>
    public enum CodePages
    {
        /// <summary>
        /// The enum has no zero member, so default(CodePages) and an unset MyCodePage (0) both fall
        /// outside every named value.
        /// </summary>
        CMP_CODEPAGE_CP437 = 437,
        CMP_CODEPAGE_KOREAN = 949,
        CMP_CODEPAGE_JAPANESE = 932,
        CMP_CODEPAGE_BIG5 = 950,
        CMP_CODEPAGE_GB2312 = 936,
        CMP_CODEPAGE_CP850 = 850,
        CMP_CODEPAGE_CP860 = 860,
        CMP_CODEPAGE_CP863 = 863,
        CMP_CODEPAGE_CP865 = 865,
        CMP_CODEPAGE_CP866 = 866,
        CMP_CODEPAGE_CP852 = 852,
        CMP_CODEPAGE_CP858 = 858,
        CMP_CODEPAGE_CP737 = 737,
        CMP_CODEPAGE_CP857 = 857,
        CMP_CODEPAGE_CP864 = 864,
        CMP_CODEPAGE_CP1250 = 1250,
        CMP_CODEPAGE_CP1251 = 1251,
        CMP_CODEPAGE_CP1252 = 1252,
        CMP_CODEPAGE_CP1253 = 1253,
        CMP_CODEPAGE_CP1254 = 1254,
        CMP_CODEPAGE_CP1256 = 1256,
        CMP_CODEPAGE_CP1257 = 1257,
        CMP_CODEPAGE_CP1258 = 1258,
        /// <summary>
        /// The ISO values start here. They are over 88000 because "8859" and the part number are
        /// concatenated, for example 8859-9 → 88599. The next part would follow the same pattern.
        /// </summary>
        CMP_CODEPAGE_ISO_8859_1 = 88591,
        CMP_CODEPAGE_ISO_8859_2 = 88592,
        CMP_CODEPAGE_ISO_8859_7 = 88597,
        CMP_CODEPAGE_ISO_8859_9 = 88599

    }

    /// <summary>
    /// This is the CPCL printer contract. Every command returns Task&lt;int&gt; carrying
    /// CPCLConst.CMP_SUCCESS (0) or CMP_FAIL (-1) unless its docs say otherwise, and the result is
    /// only known once the task completes. Commands build a form in order: setForm opens it,
    /// drawing and text calls add to it, and printForm sends it. Mode setters (setConcat,
    /// setMultiLine, setMagnify, setCountry, setBarCodeText) stay in force until their reset
    /// counterpart is called, so a caller that sets one should reset it before the next unrelated
    /// element.
    /// </summary>
    public interface IVeltaRenCPCL
    {

        /// <summary>
        /// This takes an int code page, normally (int) of a CodePages member. Unlike the other two
        /// interfaces, it has no doc comment here, but it is declared with the same signature.
        /// </summary>
        System.Threading.Tasks.Task<int> setCodePage(int iCodePage);

        /// <summary>
        /// This lists printers that can be connected. It returns an ObservableCollection, so a UI
        /// can bind to it directly. Each entry's Address is the string that connect expects as
        /// macAddress. The collection may be empty when nothing is found.
        /// </summary>
        System.Threading.Tasks.Task<ObservableCollection<connectableDeviceInfo>> connectableDevice();

        /// <summary>
        /// Try to open the connection to printer on a Portable device
        /// </summary>
        /// <param name="macAddress">The address of the printer.</param>
        /// <returns>It returns Task CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> connect(String macAddress);

        /// <summary>
        /// Try to close the connection between portable device and printer
        /// </summary>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> disconnect();

        /// <summary>
        /// This methods check if the printer is on and there is no buffered print data
        /// </summary>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printerCheck();

        /// <summary>
        /// Retrieves information about the current print jobs when the Printer and Paper mode of the printer is on.
        /// </summary>
        /// <returns> It returns the information about the current print jobs which this method retrieves , showing the success of the method as well</returns>
        System.Threading.Tasks.Task<int> printerStatus();

        /// <summary>
        /// Prints the current print jobs not printed yet
        /// </summary>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printResults();

        /// <summary>
        /// This method is not supported in this firmware version(0.00c)
        /// </summary>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printStatus();

        /// <summary>
        /// Checks the printer status with the retry options
        /// </summary>
        /// <param name="seconds">Retry time in seconds</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printStatus(int seconds);

        /// <summary>
        /// Starts a block of commands that make up an image. This method should be called before any other methods and after calling the initialize command.
        /// Setting the form command tells the printer that the block of commands that follow is an image.
        /// </summary>
        /// <param name="horizonOffset">position offset on the horizontal</param>
        /// <param name="resolutionX">the resolution of the label in the x direction (horizontally)</param>
        /// <param name="resolutionY">the resolution of the label in the y direction (vertically)</param>
        /// <param name="LabelHeight">the height of the label</param>
        /// <param name="quantity">the number of copies</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setForm(int horizonOffset, int resolutionX, int resolutionY, int LabelHeight, int quantity);

        /// <summary>
        /// Setting the form command tells the printer that the block of commands that follow is an image.
        /// </summary>
        /// <param name="horizonOffset">position offset on the horizontal</param>
        /// <param name="resolutionX">the resolution of the label in the x direction (horizontally)</param>
        /// <param name="resolutionY">the resolution of the label in the y direction (vertically)</param>
        /// <param name="LabelHeight">the height of the label</param>
        /// <param name="LabelWidth">the width of the label</param>
        /// <param name="quantity">the number of copies</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setForm(int horizonOffset, int resolutionX, int resolutionY, int LabelHeight, int LabelWidth, int quantity);

        /// <summary>
        /// Prints the form
        /// </summary>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printForm();

        /// <summary>
        /// Sets the media mode.
        /// </summary>
        /// <param name="mediaType">This can assume the following values: 'MEDIA_LABEL','MEDIA_BLACKMARK' or 'MEDIA_CONTINUOUS '</param>
        /// <returns>It returns Task CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> setMedia(int mediaType);

        /// <summary>
        /// Sets the measurement system used in the formatting commands
        /// </summary>
        /// <param name="measure">This can assume the following values: 'CMP_CPCL_INCH', 'CMP_CPCL_CENTI', 'CMP_CPCL_MILLI','CMP_CPCL_DOTS'</param>
        /// <returns>It returns Task CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> setMeasure(int measure);

        /// <summary>
        /// Set text justification to left, center or right, within the field width for ASCII test commands
        /// </summary>
        /// <param name="justify">This can assume the following values: 'CMP_CPCL_LEFT', 'CMP_CPCL_CENTER','CMP_CPCL_RIGHT'</param>
        /// <returns>It returns Task CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> setJustification(int justify);

        /// <summary>
        /// Sets the concatenation mode for text, barcode, and line objects printed next the 'concatText' method.
        /// </summary>
        /// <param name="contcatMode">This can assume the following values: 'CMP_CPCL_CONCAT' or 'CMP_CPCL_VCONCAT'</param>
        /// <param name="printX">the starting x position</param>
        /// <param name="printY">the starting y position</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setConcat(int contcatMode, int printX, int printY);

        /// <summary>
        /// Prints a concatenated text string next to the last concatenated string.
        /// It uses the mode set by the 'setConcat' command.
        /// </summary>
        /// <param name="fontType">the font to be used</param>
        /// <param name="fontSize">the size of font</param>
        /// <param name="offset">the position offset in 'dots'</param>
        /// <param name="data">string to be printed</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> concatText(int fontType, int fontSize, int offset, string data);

        /// <summary>
        /// Tells the printer to return to normal text concatenation mode after a ‘setConcat’ command. 
        /// Subsequent 'concatText' commands will require another ‘setConcat’ command to start concatenation mode.
        /// </summary>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> resetConcat();

        /// <summary>
        /// Sets the multiline height of text commands that follow before a ‘multiLineText’ command,  in dots.
        /// </summary>
        /// <param name="lineHeight">the line height in dots</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> setMultiLine(int lineHeight);

        /// <summary>
        /// Starts the printing of multiline text
        /// </summary>
        /// <param name="rotation">This can assume the following values: 'CMP_CPCL_90_ROTATION', 'CMP_CPCL_180_ROTATION', 
        /// 'CMP_CPCL_270_ROTATION', 'CMP_CPCL_0_ROTATION'</param>
        /// <param name="fontType">the font to be used</param>
        /// <param name="fontSize">the size of the font</param>
        /// <param name="printX">the starting x position</param>
        /// <param name="printY">the starting y position</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> multiLineText(int rotation, int fontType, int fontSize, int printX, int printY);

        /// <summary>
        /// Prints a line of multiline text. 
        /// It uses the line height spacing defined by the 'setMultiLine' command.
        /// </summary>
        /// <param name="data">the text to be printed</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> multiLineData(string data);

        /// <summary>
        /// Exits multiline printing mode and resets the line height spacing to normal. 
        /// This command should be called only when multiline text printing is completed.
        /// </summary>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> resetMultiLine();

        /// <summary>
        /// Sets the horizontal and vertical multipliers for text or barcode height and width.
        /// </summary>
        /// <param name="iWidth">width multiplier. 0 - 16 </param>
        /// <param name="iHeight">height multiplier. 0 - 16</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setMagnify(int iWidth, int iHeight);

        /// <summary>
        /// Resets horizontal and vertical magnification to normal settings.
        /// </summary>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> resetMagnify();

        /// <summary>
        /// Prints an empty rectangle, at the x and y place. 
        /// The x and y dimensions determine the size of the rectangle. 
        /// Draw the line with the specified thickness.
        /// </summary>
        /// <param name="xs">starting x position</param>
        /// <param name="ys">starting y position</param>
        /// <param name="xx">ending x position</param>
        /// <param name="yx">ending y position</param>
        /// <param name="thickness">the thickness of the line</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printBox(int xs, int ys, int xx, int yx, int thickness);

        /// <summary>
        /// Draws a line from the starting point to the ending point at the specified thickness.
        /// </summary>
        /// <param name="xs">starting x position</param>
        /// <param name="ys">starting y position</param>
        /// <param name="xx">ending x position</param>
        /// <param name="yx">ending y postion</param>
        /// <param name="thickness">the thickness of the line</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printLine(int xs, int ys, int xx, int yx, int thickness);

        /// <summary>
        /// Creates a line which is 'reversevideo'. 
        /// Use this command to create a white line within a black area.
        /// </summary>
        /// <param name="xs">starting x position</param>
        /// <param name="ys">starting y position</param>
        /// <param name="xx">ending x position</param>
        /// <param name="yx">ending y position</param>
        /// <param name="thickness">the thickness of the line</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> inverseLine(int xs, int ys, int xx, int yx, int thickness);

        /// <summary>
        /// Sets the print speed. The speed may be from 0 (the default) to 12.
        /// </summary>
        /// <param name="iSpeed">print spped</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setSpeed(int iSpeed);

        /// <summary>
        /// Sets the image's printing contrast.
        /// </summary>
        /// <param name="iDarkness">This can assume the following values: 'CMP_CPCL_CONT_DEFAULT', 'CMP_CPCL_CONT_MEDIUM',
        /// 'CMP_CPCL_CONT_DARK', 'CMP_CPCL_CONT_VERY_DARK'</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setContrast(int iDarkness);

        /// <summary>
        /// Sets the print pattern (e.g. dots, lines, diagonal lines) that will be used when printing your label.
        /// </summary>
        /// <param name="iTone">This can assume the following values: 'CMP_CPCL_DEFAULT_PATTERN', 'CMP_CPCL_HORIZON_PATTERN',
        /// 'CMP_CPCL_VERTICAL_PATTERN', 'CMP_CPCL_RDIAGON_PATTERN', 'CMP_CPCL_LDIAGON_PATTERN', 'CMP_CPCL_SQUARE_PATTERN', 
        /// 'CMP_CPCL_CROSS_PATTERN'</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setTone(int iTone);

        /// <summary>
        /// Sets the country code printing quality and bar code error correction level.
        /// </summary>
        /// <param name="country">This can assume the following values: 'CMP_CPCL_COUNTRY_USA', 'CMP_CPCL_COUNTRY_GERMANY',
        /// 'CMP_CPCL_COUNTRY_FRANCE', 'CMP_CPCL_COUNTRY_SWEDEN', 'CMP_CPCL_COUNTRY_SPAIN', 'CMP_CPCL_COUNTRY_NORWAY',
        /// 'CMP_CPCL_COUNTRY_ITALY', 'CMP_ CPCL_COUNTRY_UK', 'CMP_CPCL_COUNTRY_CP850', 'CMP_CPCL_COUNTRY_LATIN9' </param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setCountry(string country);

        /// <summary>
        /// Resets the country code to the default value.
        /// </summary>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> resetCountry();

        /// <summary>
        /// Sets the width that a barcode or text command will wrap.
        /// </summary>
        /// <param name="iPageWidth">the page width in dots</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setPageWidth(int iPageWidth);

        /// <summary>
        /// Prints a PCX image file at the desired x,y point. 
        /// This command requires that the file name to be in quotes immediately following this command.
        /// </summary>
        /// <param name="imageName">the locaion and name of the image file</param>
        /// <param name="printX">the printx location</param>
        /// <param name="printY">the printy location</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printPCXImage(string imageName, int printX, int printY);

        /// <summary>
        /// Prints any ASCII or double-byte characters at the selected position at any height, width and rotation.
        /// </summary>
        /// <param name="rotation">This can assume the following values: 'CMP_CPCL_90_ROTATION', 'CMP_CPCL_180_ROTATION', 
        /// 'CMP_CPCL_270_ROTATION', 'CMP_CPCL_0_ROTATION'</param>
        /// <param name="fontType">the font to be used</param>
        /// <param name="fontSize">the size of font</param>
        /// <param name="printX">the starting x position</param>
        /// <param name="printY">the starting y position</param>
        /// <param name="data">the text to be printed</param>
        /// <param name="count">the number of copies</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printText(int rotation, int fontType, int fontSize, int printX, int printY, string data, int count);

        /// <summary>
        /// Sets the control parameters of the text string in a 1D barcode, such as the starting and ending down-load code pointers, 
        /// the size of the code bit, and the width of the code area curtailed in Line Length Mode.
        /// </summary>
        /// <param name="fontNum">the font number</param>
        /// <param name="fontSize">the size of the font</param>
        /// <param name="offset">the starting code pointer area</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setBarCodeText(int fontNum, int fontSize, int offset);

        /// <summary>
        /// Resets the barcode text to normal settings.
        /// </summary>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> resetBarCodeText();

        /// <summary>
        /// Prints 1 dimensional barcode.
        /// </summary>
        /// <param name="rotation">This can assume the following values: 'CMP_CPCL_90_ROTATION', 'CMP_CPCL_180_ROTATION', 
        /// 'CMP_CPCL_270_ROTATION', 'CMP_CPCL_0_ROTATION'</param>
        /// <param name="barcodeType">This can assume the following values: 'CMP_CPCL_BCS_39', 'CMP_CPCL_BCS_39C', 'CMP_CPCL_BCS_39F',
        /// 'CMP_CPCL_BCS_39FC', 'CMP_CPCL_BCS_93', 'CMP_CPCL_BCS_128', 'CMP_CPCL_BCS_EAN128', 'CMP_CPCL_BCS_CODABAR',
        /// 'CMP_CPCL_BCS_CODABARC', 'CMP_CPCL_BCS_EAN8', 'CMP_CPCL_BCS_EAN82', 'CMP_CPCL_BCS_EAN85', 'CMP_CPCL_BCS_EAN13',
        /// 'CMP_CPCL_BCS_EAN132', 'CMP_CPCL_BCS_EAN135', 'CMP_CPCL_BCS_I2OF5', 'CMP_CPCL_BCS_POSTNET', 'MP_CPCL_BCS_UPCA',
        /// 'CMP_CPCL_BCS_UPCA2', 'CMP_CPCL_BCS_UPCA5', 'CMP_CPCL_BCS_UPCE', 'CMP_CPCL_BCS_UPCE2', 'CMP_CPCL_BCS_UPCE5',
        /// 'CMP_CPCL_BCS_MSI', 'CMP_CPCL_BCS_MSI1C', 'CMP_CPCL_BCS_MSI2C', 'CMP_CPCL_BCS_MSI11C'</param>
        /// <param name="NB">the narrow bar width</param>
        /// <param name="ratio">the component ratio. The examples below shows the available selections for 39 and I2OF5. Please check 
        /// the programming guide for other selections based on the type of barcode</param>
        /// <param name="barHeight">the height of the barcode</param>
        /// <param name="printX">the starting x position</param>
        /// <param name="printY">the starting y position</param>
        /// <param name="data">the barcode data</param>
        /// <param name="count">the number of copies</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> print1dBarCode(int rotation, string barcodeType, int NB, int ratio, int barHeight, int printX, int printY, string data, int count);

        /// <summary>
        /// Prints two-dimensional bar codes.
        /// </summary>
        /// <param name="rotation">This can assume the following values: 'CMP_CPCL_90_ROTATION', 'CMP_CPCL_180_ROTATION', 'CMP_CPCL_270_ROTATION', 
        /// 'CMP_CPCL_0_ROTATION'</param>
        /// <param name="barcodeType">This can assume the following values: 'CMP_CPCL_BCS_PDF417', 'CMP_CPCL_BCS_MAXICODE', 'CMP_CPCL_BCS_QRCODE', 
        /// 'CMP_CPCL_BCS_DATAMATRIX'</param>
        /// <param name="printX">the starting x position</param>
        /// <param name="printY">the starting y position</param>
        /// <param name="unitWidth">the width in dots of one cell of the matrix</param>
        /// <param name="unitHeight">the height in dots of one cell of the matrix</param>
        /// <param name="column">the number of columns in the matrix</param>
        /// <param name="securityLevel">the two digit code in the matrix. The examples below shows the available levels for PDF-417.
        /// please see the programming guide for other levels based on the type of barcode</param>
        /// <param name="data">the barcode data</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> print2dBarCode(int rotation, string barcodeType, int printX, int printY, int unitWidth, int unitHeight, int column, int securityLevel, string data);

        /// <summary>
        /// Prints a 1 bit per pixel PNG or BMP image at the desired x, y point.
        /// This command requires that the file name be in the quotes immediately following this command.
        /// </summary>
        /// <param name="strBitmapFilePath">the file name and location of the 1 bit per pixel BMP</param>
        /// <param name="printX">the starting x position</param>
        /// <param name="printY">the starting y position</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printBitmap(string strBitmapFilePath, int printX, int printY);

        /// <summary>
        /// Gets the font height (For CPCL Printer)
        /// </summary>
        /// <param name="fontType">the font to be used</param>
        /// <param name="fontSize">the size of the font</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> getDevFontHeight(int fontType, int fontSize);

        /// <summary>
        /// Gets the width of the string only for the printer current settings
        /// </summary>
        /// <param name="fontType">the font to be used</param>
        /// <param name="fontSize">the size of the font</param>
        /// <param name="data">the string</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> getDevFontWidth(int fontType, int fontSize, string data);
        
        /// <summary>
        /// Sends the direct command to printer (CPCL)
        /// </summary>
        /// <param name="command">i.e. "! R 300 0 90 0" (set X offset = 300, set Y offset 0, set resolution 90, set label length =0)
        /// Reference the programming guide for the direct commands
        /// </param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> directCommand(string command);

        /// <summary>
        /// Gets the storage path of current device
        /// </summary>
        /// <returns></returns>
        string getStoragePath();

        /// <summary>
        /// Gets the information from the printer
        /// </summary>
        /// <param name="sendBuf">the information to be send</param>
        /// <param name="wLength">the buffer size needed to get the backed information</param>
        /// <param name="recvBuf">the buffer for the back off information</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> getPrinterInfo(byte[] sendBuf, int wLength, byte[] recvBuf);
        
        /// <summary>
        /// Sends the information to the printer
        /// </summary>
        /// <param name="sendBuf">the information to be sent</param>
        /// <param name="wLength">the buffer size needed to get back the information sent</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setPrinterInfo(byte[] sendBuf, int wLength);

    }
    
    /// <summary>
    /// This is the ESC/POS receipt-printer contract. It is line- and job-oriented rather than
    /// form-oriented: text and images print as they are sent, unless setPageMode(true) is active,
    /// in which case nothing prints until printResults is called. Page-mode-only calls
    /// (setPrintDirection, setPrintArea, setPrintPosition) should come after setPageMode(true) and
    /// before printResults. The results use ESCPOSConst values, whose status bits differ from the
    /// CPCL and ZPL ones.
    /// </summary>
    public interface IVeltaRenESCP
    {
        /// <summary>
        /// Changes the device code page.
        /// </summary>
        /// <param name="iCodePage">the device code page</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> setCodePage(int iCodePage);

        /// <summary>
        /// This has the same discovery contract as the CPCL interface: Address from each entry
        /// feeds connect, and an empty collection means no candidates.
        /// </summary>
        System.Threading.Tasks.Task<ObservableCollection<connectableDeviceInfo>> connectableDevice();

        /// <summary>
        /// Try to open the connection to printer on a Portable device
        /// </summary>
        /// <param name="macAddress">The address of the printer.</param>
        /// <returns>It returns Task CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> connect(String macAddress);

        /// <summary>
        /// Try to close the connection between portable device and printer
        /// </summary>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> disconnect();

        /// <summary>
        /// Prints and line feeds when received Line Feed(0x0A) or Carriage Return(0x0D). 
        /// Other Control codes and characters that may exceed but does not contain more than one line will be ignored and will not be printed.
        /// </summary>
        /// <param name="data">the data to be printed</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printNormal(string data);

        /// <summary>
        /// Prints any ASCII characters or double-byte characters with Printer Code Page setting.
        /// </summary>
        /// <param name="data">the string to be printed (256 bytes Maximum)</param>
        /// <param name="Alignment">Text printing position</param>
        /// <param name="Options">Selects the text print options shown at the top of next page.</param>
        /// <param name="TextSize">Selects the size of text printing</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printText(string data, int Alignment, int Options, int TextSize);

        /// <summary>
        /// Prints a barcode symbol.
        /// </summary>
        /// <param name="data">the data to be printed</param>
        /// <param name="symbology">the barcode symbology</param>
        /// <param name="height">Specifies the height of the symbol in dots, 1 to 255</param>
        /// <param name="barWidth">bar width in dots</param>
        /// <param name="Alignment">Text printing position</param>
        /// <param name="barHRI">HRI character position: CMP_HRI_TEXT_NONE(0)/CMP_HRI_TEXT_ABOVE(1)/CMP_HRI_TEXT_BELOW(2)</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printBarCode(string data, int symbology, int height, int barWidth, int Alignment, int barHRI);

        /// <summary>
        /// Prints a bitmap image.
        /// </summary>
        /// <param name="imagePath">contains filename</param>
        /// <param name="Alignment">Specifies the printing position of the image setting</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printBitmap(string imagePath, int Alignment);

        /// <summary>
        /// Prints a bitmap image.
        /// </summary>
        /// <param name="imagePath">contains filename</param>
        /// <param name="Alignment">Specifies the printing position of the image setting</param>
        /// <param name="widthSize">selects the size of the bitmap image.</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printBitmap(string imagePath, int Alignment, int widthSize);

        /// <summary>
        /// Prints a bitmap image.
        /// </summary>
        /// <param name="imagePath">contains filename</param>
        /// <param name="Alignment">Specifies the printing position of the image setting</param>
        /// <param name="widthSize">selects the size of the bitmap image.</param>
        /// <param name="brightness">Brightness threshold, 1 to 255</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printBitmap(string imagePath, int Alignment, int widthSize, int brightness);

        /// <summary>
        /// Prints a bitmap image.
        /// </summary>
        /// <param name="imagePath">contains filename</param>
        /// <param name="Alignment">Specifies the printing position of the image setting</param>
        /// <param name="widthSize">selects the size of the bitmap image.</param>
        /// <param name="brightness">Brightness threshold, 1 to 255</param>
        /// <param name="iDither">dithering method</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printBitmap(string imagePath, int Alignment, int widthSize, int brightness, int iDither);

        /// <summary>
        /// Prints a black and white image that has been stored in the flash memory of the printer.
        /// </summary>
        /// <param name="iNumber">1 to 255</param>
        /// <param name="iAlign">Specifies the align of the image. CMP_ALIGNMENT_LEFT(0)/CMP_ALIGNMENT_CENTER(1)/CMP_ALIGNMENT_RIGHT(2)</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printNVBitmap(int iNumber, int iAlign);

        /// <summary>
        /// Lines feed.
        /// </summary>
        /// <param name="iLineCnt">number of lines of paper to feed</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> lineFeed(int iLineCnt);

        /// <summary>
        /// Sends a direct command to printer.
        /// </summary>
        /// <param name="command">array of bytes to send to printer</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> directCommand(byte[] command);

        /// <summary>
        /// Sends a direct command to printer.
        /// </summary>
        /// <param name="command">the string to be sent to printer</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> directString(string command);

        /// <summary>
        /// Sends data to a printer while the printer is in page mode.
        /// </summary>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printResults();

        /// <summary>
        /// This method is not supported in this firmware version(0.00c)
        /// </summary>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printStatus();

        /// <summary>
        /// This method is not supported in this firmware version(0.00c)
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printStatus(int seconds);

        /// <summary>
        /// Gets the storage path of current device
        /// </summary>
        /// <returns></returns>
        string getStoragePath();

        /// <summary>
        /// Sets page mode. After executing this command, you can use a command for 
        /// the page mode until you execute the printResults command.
        /// </summary>
        /// <param name="bIsPage">set NORMAL_MODE is default</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> setPageMode(bool bIsPage);

        /// <summary>
        /// Specifies the print direction in page mode.
        /// </summary>
        /// <param name="iDirection">the print direction in page mode</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> setPrintDirection(int iDirection);

        /// <summary>
        /// Specifies the print area in page mode.
        /// </summary>
        /// <param name="x">x the x dots of print area</param>
        /// <param name="y">y the y dots of print area</param>
        /// <param name="iWidth">iWidth the print area width</param>
        /// <param name="iHeight">iHeight the print area height</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> setPrintArea(int x, int y, int iWidth, int iHeight);

        /// <summary>
        /// Specifies the starting print position in page mode. 
        /// </summary>
        /// <param name="x">x the x print position</param>
        /// <param name="y">y the y print position</param>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> setPrintPosition(int x, int y);

        /// <summary>
        /// Gets the information from the printer
        /// </summary>
        /// <param name="sendBuf">the information to be send</param>
        /// <param name="wLength">the buffer size needed to get the backed information</param>
        /// <param name="recvBuf">the buffer for the back off information</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> getPrinterInfo(byte[] sendBuf, int wLength, byte[] recvBuf);
        
        /// <summary>
        /// Sends the information to the printer
        /// </summary>
        /// <param name="sendBuf">the information to be sent</param>
        /// <param name="wLength">the buffer size needed to get back the information sent</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setPrinterInfo(byte[] sendBuf, int wLength);
       
    }

    /// <summary>
    /// This is the ZPL label-printer contract. A label must start with setupPrinter, after which
    /// fields go between startPage and endPage; endPage's iQuantity is the copy count, so 2 prints
    /// the label twice. Speed and darkness are passed as strings, not ints, and the printer rounds
    /// the speed to the nearest one it supports. Several coordinates (printBitmap, printGraphic,
    /// the shapes) are relative to the current field origin, not to the label edge. Graphics used
    /// by printGraphic must first be stored with downloadGraphic under the same imageSavedName, and
    /// they stay stored until deleteGraphic is called.
    /// </summary>
    public interface IVeltaRenZPL
    {
        /// <summary>
        /// Changes the device code page.
        /// </summary>
        /// <param name="iCodePage">iCodePage the device code page</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setCodePage(int iCodePage);

        /// <summary>
        /// This has the same discovery contract as the other two interfaces. It returns a bindable
        /// ObservableCollection whose Address values are the strings to pass to connect.
        /// </summary>
        System.Threading.Tasks.Task<ObservableCollection<connectableDeviceInfo>> connectableDevice();

        /// <summary>
        /// Try to open the connection to printer on a Portable device
        /// </summary>
        /// <param name="macAddress">The address of the printer.</param>
        /// <returns>It returns Task CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> connect(String macAddress);

        /// <summary>
        /// Try to close the connection between portable device and printer
        /// </summary>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> disconnect();

        /// <summary>
        /// This methods check if the printer is on and there is no buffered print data
        /// </summary>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printerCheck();

        /// <summary>
        /// Retrieves information about the current print jobs when the Printer and Paper mode of the printer is on.
        /// </summary>
        /// <returns> It returns the information about the current print jobs which this method retrieves , showing the success of the method as well</returns>
        System.Threading.Tasks.Task<int> printerStatus();

        /// <summary>
        /// Prints the current print jobs not printed yet
        /// </summary>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printResults();

        /// <summary>
        /// This method is not supported in this firmware version(0.00c)
        /// </summary>
        /// <returns>It returns CMP_SUCCESS(0) on success, CMP_FAIL(-1) otherwise.</returns>
        System.Threading.Tasks.Task<int> printStatus();

        /// <summary>
        /// This method is not supported in this firmware version(0.00c)
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printStatus(int seconds);

        /// <summary>
        /// Starts a block of commands that make up a label and defines some of the printer’s
        /// default parameters. This command must be the first command for any label format.
        /// </summary>
        /// <param name="orientation">orientation 'N' Normal, 'Y' Inverted</param>
        /// <param name="mTrack">sensor selection 'Y' Gap/Notch,'M' Mark,'N' Continuous,'W' Web</param>
        /// <param name="width">label width (in dots) the height (in dots)</param>
        /// <param name="height">(in dot)</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setupPrinter(char orientation, char mTrack, int width, int height);

        /// <summary>
        /// Sets up the printer for International Font mode
        /// </summary>
        /// <param name="internationalFont"> 1-15</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setInternationalFont(int internationalFont);

        /// <summary>
        /// Starts the printing of field
        /// This command must be between setup printer and endpage
        /// </summary>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> startPage();

        /// <summary>
        /// Ends the field printing
        /// </summary>
        /// <param name="iQuantity">Print the label of this parameter.2 printing the label twice</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> endPage(int iQuantity);

        /// <summary>
        /// Sets the print speed. The speed may be from 2 to 6, depending on the printer.
        /// </summary>
        /// <param name="strSpeed">2,3,4,5 and 6.
        /// strSpeed is printing speed in inches per second.It ranges from 1 to a maximum,
        /// which is printer-dependent.
        /// The printer rounds off to the closest possible speed of the printer</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setSpeed(string strSpeed);

        /// <summary>
        /// This two digit number controls the darkness of the image(MEDIA-DARKNESS).
        /// 
        /// </summary>
        /// <param name="strDarkness"> 0 to 30. Non-linear scale(not a direct percentage)</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setDarkness(string strDarkness);

        /// <summary>
        /// Prints the field of device font
        /// </summary>
        /// <param name="deviceFont">'0'-'9','A'-'H','P'-'V' 22types</param>
        /// <param name="orientation">orientation 'N' Normal, 'R' rotated 90°, 
        /// 'I' rotated 180°, 'B' rotated 270°</param>
        /// <param name="height">height multiplier 1-10</param>
        /// <param name="width">width multiplier 1-10</param>
        /// <param name="x">x printing start position</param>
        /// <param name="y">y printing start position</param>
        /// <param name="data">string to be printed</param>
        /// <param name="format">the data format '@','A','0','N'</param>
        /// <param name="increment">the increment/decrement</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printTextFormat(char deviceFont, char orientation, int height, int width, int x, int y, string data, string format, string increment);

        /// <summary>
        /// Prints the field of device fonts.
        /// </summary>
        /// <param name="deviceFont">'0'-'9','A'-'H','P'-'V' 22types</param>
        /// <param name="orientation">orientation 'N' Normal, 'R' rotated 90°, 
        /// 'I' rotated 180°, 'B' rotated 270°</param>
        /// <param name="height">height multiplier 1-10</param>
        /// <param name="width"> width multiplier 1-10</param>
        /// <param name="x">x printing start position</param>
        /// <param name="y">y printing start position</param>
        /// <param name="data">string to be printed</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printText(char deviceFont, char orientation, int height, int width, int x, int y, string data);

        /// <summary>
        /// Prints the field of basrcode
        /// Sets the width and ratio for barcodes on the printer for barcodes that follow.
        /// </summary>
        /// <param name="moduleWidth">module around the module width. .2-20that depends printer</param>
        /// <param name="ratio">print span between wideness of parrot ratio. 2.0-3.0
        /// 3.0 of optimal thick of module around it is k express</param>
        /// <param name="barHeight">barcode height(In dots)</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setBarCodeField(int moduleWidth, string ratio, int barHeight);

        /// <summary>
        /// Prints 1D barcode of readible barcode that pays attention to Module width and ratio.
        /// </summary>
        /// <param name="barcodeType">UPCE? EAN8? Code 93? UPCA? UPCEANEXT? EAN13? Postnet?
        /// TELEBARCODE? Plessey? MSI? Code11? Code128? Code39? Code49? Interleaved 2 of 5?
        /// Planet Code? PDF417? Maxicode? CODABLOCK? Codabar Aztec? QR Code?
        /// RSS? DataMatrix? MicroPDF417? Industrial 2 of 5? Standard 2 of 5? LOGMARS?
        /// Aztec Code? QR Code? Codabar</param>
        /// <param name="x">x-axis printing start position x-axis</param>
        /// <param name="y">y-axis printing start position y-axis</param>
        /// <param name="data">string to be printed，"Module Width — The module width is the
        /// printing and space width of the narrowest bar or space in the bar code symbol.
        /// <1D barcode ^BY(module width),2.0-3.0 when there is data it is 2.5，
        /// andother 2.0-3.0,and height when there is no data it is 10。but other 15-var
        /// 1D barcode account for ^BCN width oneself it wants description, but the other personal experience】</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printBarCode(string barcodeType, int x, int y, string data);


        /// <summary>
        /// Prints the field of barcode.     
        /// Sets the width and ratio for barcodes on the printer for barcodes that follow.
        /// You use this command and then use the ‘printBarCode’ command to print 1D barcodes.
        /// </summary>
        /// <param name="barcodeType">UPCE? EAN8? Code 93? UPCA? UPCEANEXT? EAN13? Postnet?
        /// TELEBARCODE? Plessey? MSI? Code11? Code128? Code39? Code49? Interleaved 2 of 5?
        /// Planet Code? PDF417? Maxicode? CODABLOCK? Codabar Aztec? QR Code?
        /// RSS? DataMatrix? MicroPDF417? Industrial 2 of 5? Standard 2 of 5? LOGMARS?
        /// Aztec Code? QR Code? Codabar</param>
        /// <param name="moduleWidth">module around the module width. .2-20that depends printer</param>
        /// <param name="ratio">print span between wideness of parrot ratio. 2.0-3.0
        /// 3.0 of optimal thick of module around it is k express</param>
        /// <param name="barHeight">barcode height(In dots)</param>
        /// <param name="x">x-axis printing start position x-axis</param>
        /// <param name="y">y-axis printing start position y-axis</param>
        /// <param name="data">string to be printed，"Module Width — The module width is the
        /// printing and space width of the narrowest bar or space in the bar code symbol.
        /// <1D barcode ^BY(module width),2.0-3.0 when there is data it is 2.5，
        /// andother 2.0-3.0,and height when there is no data it is 10。but other 15-var
        /// 1D barcode account for ^BCN width oneself it wants description, but the other personal experience】</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printBarCode(string barcodeType, int moduleWidth, string ratio, int barHeight, int x, int y, string data);

        /// <summary>
        /// Prints the field of PDF417 barcode.
        /// </summary>
        /// <param name="x">x-axis printing start position x-axis</param>
        /// <param name="y">y-axis printing start position y-axis</param>
        /// <param name="orientation">orientation 'N' Normal, 'R' rotated 90°,
        /// 'I' rotated 180°, 'B' rotated 270°</param>
        /// <param name="security">error correction level 1-8
        /// [Tips] — If the security level is omitted or zero, the level is calculated based on the number of symbol data codewords.</param>
        /// <param name="numOfColumn">Number of Data Columns 1-30。 </param>
        /// <param name="numOfRow">Number of Data Rows. 3-90【Tips】 — If the
        /// number of columns parameter is zero or omitted (and the security level is specified), the number of rows and columns will be automatically
        /// calculated using the data-to-number ratio < 3 and required security level specified.</param>
        /// <param name="truncate">value is 'Y'</param>
        /// <param name="data">string to be printed,"Security Level versus Data Size-
        /// Along with the number of columns and rows, a higher security level
        /// multiplier will increase the density of the PDF417 barcode.</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printPDF417(int x, int y, char orientation, int security, int numOfColumn, int numOfRow, char truncate, string data);

        /// <summary>
        /// Prints the field of QRCODE barcode
        /// </summary>
        /// <param name="x">x-axis printing start position x-axis</param>
        /// <param name="y">y-axis printing start position y-axis</param>
        /// <param name="model">model 1 or 2.2is recommended</param>
        /// <param name="magfactor">magnification factor 1-10</param>
        /// <param name="ECL">error correction level
        /// 'H' errors correctable 30%
        /// 'Q' errors correctable 25%
        /// 'M' errors correctable 15%
        /// 'L' errors correctable 7%</param>
        /// <param name="data">string to be printed,maximum number of characters 512 bytes</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printQRCode(int x, int y, int model, int magfactor, char ECL, string data);

        /// <summary>
        /// Prints the field of datamatrix barcode
        /// </summary>
        /// <param name="x">x-axis printing start position x-axis</param>
        /// <param name="y">y-axis printing start position y-axis</param>
        /// <param name="orientation">orientation 'N' Normal, 'R' rotated 90°, 
        /// 'I' rotated 180°, 'B' rotated 270°</param>
        /// <param name="quality">ECC200. used 0,50,80,100,140.This can assume the following values:
        /// DM_QUALITY_0, DM_QUALITY_50,DM_QUALITY_80,
        /// DM_QUALITY_100,DM_QUALITY_140,DM_QUALITY_200 </param>
        /// <param name="cellSize">symbol size 1-48.ECC200:0-26</param>
        /// <param name="data">string to be printed, maximum number 512 bytes.
        /// "Error Checking and Correction Method (Quality) - What level of error checking and correcting is added
        /// to the symbol. Normally error check is built into the symbol. For the ECC140 and ECC200
        /// symbols, the error checking and correcting is built into the symbol's format. A quality factor of
        /// 200 results in the smallest possible symbol."</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printDataMatrix(int x, int y, char orientation, int quality, int cellSize, string data);

        /// <summary>
        /// Prints the datamatrix barcode, but allows a rectangular symbol size
        /// </summary>
        /// <param name="x">x-axis printing start position x-axis</param>
        /// <param name="y">y-axis printing start position y-axis</param>
        /// <param name="orientation">orientation 'N' Normal, 'R' rotated 90°, 
        /// 'I' rotated 180°, 'B' rotated 270°</param>
        /// <param name="quality">ECC200. used 0,50,80,100,140.This can assume the following values:
        /// DM_QUALITY_0, DM_QUALITY_50,DM_QUALITY_80,
        /// DM_QUALITY_100,DM_QUALITY_140,DM_QUALITY_200 </param>
        /// <param name="columns">symbol width col. 1-48.With Rectangular。ECC200:0-26.with rectangular</param>
        /// <param name="rows">symbol height row. 1-144.With Rectangular。ECC200:0-26.with rectangular</param>
        /// <param name="data">string to be printed, maximum number 512 bytes.
        /// "Error Checking and Correction Method (Quality) - What level of error checking and correcting is added
        /// to the symbol. Normally error check is built into the symbol. For the ECC140 and ECC200
        /// symbols, the error checking and correcting is built into the symbol's format. A quality factor of
        /// 200 results in the smallest possible symbol."</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printDataMatrix(int x, int y, char orientation, int quality, int columns, int rows, string data);

        /// <summary>
        ///  Retrieves and prints a 1-bit-per-pixel monochrome PCX or PNG or BMP graphic image file.
        ///  
        /// 1-bit-per-pixel monochrome PCX or PNG or BMP graphic image
        /// file. This command requires two parameters in quotes at the end of the
        /// command.
        /// </summary>
        /// <param name="imageFilePath"> name of the image file — example “printLabel PCX R:Image1.PCX”</param>
        /// <param name="x">the field x-coordinate compared to the current field origin.
        /// Please be aware is not the actual x-coordinate on the physical label but is relative to the file being read. </param>
        /// <param name="y">the field y-coordinate Please be aware is not the actual 
        /// y-coordinate on the physical label but is relative to the file being read. </param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printBitmap(string imageFilePath, int x, int y);

        /// <summary>
        /// Downloads 2 colored PCX graphic images(PCX, BMP or PNG).If you want download data, read before next step.
        /// </summary>
        /// <param name="imageFilePath">the path of the file which stores the bitmap. e.g "R:Image1.PCX"</param>
        /// <param name="imageSavedName">the name for storing.e.g "Image1.PCX"</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> downloadGraphic(string imageFilePath, string imageSavedName);

        /// <summary>
        /// Prints a previously downloaded graphic image            
        /// x,yImage: the x and y start position of the graphic
        /// xMag and yMag: multiplier for graphic magnification, width and height
        /// imageName: the name of the previously downloaded graphic, which will be printed.
        /// </summary>
        /// <param name="imageSavedName">imageName: the name of the previously downloaded graphic, which will be printed.</param>
        /// <param name="x">x the x-coordinate compared to the current field origin.x ad y values define the starting point of the image on your label</param>
        /// <param name="y">y the y-coordinate. </param>
        /// <param name="xMagnification">xMag: multiplier for graphic magnification, width</param>
        /// <param name="yMagnification">yMag: multiplier for graphic magnification, height</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printGraphic(string imageSavedName, int x, int y, int xMagnification, int yMagnification);

        /// <summary>
        /// To delete a stored graphic from memory
        /// </summary>
        /// <param name="imageSavedName">the name of the stored graphic being deleted</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> deleteGraphic(string imageSavedName);

        /// <summary>
        /// Prints a slanted line with the given dimensions
        /// </summary>
        /// <param name="x">the x-coordinate compared to the current field origin</param>
        /// <param name="y">the y-coordinate compared to the current field origin</param>
        /// <param name="width">the line width</param>
        /// <param name="height">the line height</param>
        /// <param name="thickness">the thickness of the line (in dots)</param>
        /// <param name="lineColor">line color 'W' white or 'B' black. This can assume the following values:'LINE_COLOR_W', 'LINE_COLOR_B'</param>
        /// <param name="direction">the direction 'L' left or 'R' right. This can assume the following values:
        /// 'DIAGONAL_L', 'DIAGONAL_R'</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printDiagonalLine(int x, int y, int width, int height, int thickness, char lineColor, char direction);

        /// <summary>
        /// Prints a slanted line or shape with the given dimensions
        /// </summary>
        /// <param name="x">the x-coordinate compared to the current field origin</param>
        /// <param name="y">the y-coordinate compared to the current field origin</param>
        /// <param name="width">the line width</param>
        /// <param name="height">the line height</param>
        /// <param name="thickness">the thickness of the line (in dots)</param>
        /// <param name="lineColor">line color 'W' white or 'B' black. This can assume the following values:
        /// 'LINE_COLOR_W', 'LINE_COLOR_B'</param>
        /// <param name="rounding">round 0-8</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printRectangle(int x, int y, int width, int height, int thickness, char lineColor, int rounding);

        /// <summary>
        /// Prints a slanted line or shape with the given dimensions.
        /// </summary>
        /// <param name="x">the x-coordinate compared to the current field origin</param>
        /// <param name="y">the y-coordinate compared to the current field origin</param>
        /// <param name="diameter">circle diameter in dots</param>
        /// <param name="thickness">the thickness of the line (in dots)</param>
        /// <param name="lineColor">line color 'W' white or 'B' black. This can assume the following values:
        /// 'LINE_COLOR_W', 'LINE_COLOR_B'</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printCircle(int x, int y, int diameter, int thickness, char lineColor);

        /// <summary>
        /// Prints a slanted line or shape with the given dimensions.
        /// </summary>
        /// <param name="x">the x-coordinate compared to the current field origin</param>
        /// <param name="y">the y-coordinate compared to the current field origin</param>
        /// <param name="width">the line width</param>
        /// <param name="height">the line height</param>
        /// <param name="thickness">the thickness of the line (in dots)</param>
        /// <param name="lineColor">line color 'W' white or 'B' black. This can assume the following values:
        /// 'LINE_COLOR_W', 'LINE_COLOR_B'</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> printEllipse(int x, int y, int width, int height, int thickness, char lineColor);

        /// <summary>
        /// Sends the direct command to printer
        /// </summary>
        /// <param name="command">command to send</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> directCommand(string command);

        /// <summary>
        /// Gets the storage path of current device
        /// </summary>
        /// <returns></returns>
        string getStoragePath();

        /// <summary>
        /// Gets the information from the printer
        /// </summary>
        /// <param name="sendBuf">the information to be send</param>
        /// <param name="wLength">the buffer size needed to get the backed information</param>
        /// <param name="recvBuf">the buffer for the back off information</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> getPrinterInfo(byte[] sendBuf, int wLength, byte[] recvBuf);
        
        /// <summary>
        /// Sends the information to the printer
        /// </summary>
        /// <param name="sendBuf">the information to be sent</param>
        /// <param name="wLength">the buffer size needed to get back the information sent</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<int> setPrinterInfo(byte[] sendBuf, int wLength);


    }
}
