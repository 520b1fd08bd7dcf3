using Windows.Devices.Enumeration;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using Windows.Networking.Connectivity;
using Windows.Data.Json;
using System.Text.Json;
using Windows.Networking;

namespace Quadetix.Net
{
    /// <summary>
    /// Holds the fixed option values for the CPCL command language. Every member is a public
    /// readonly instance field, not a const or static, so callers need an instance of CPCLConst to
    /// read them. The values are set by field initializers and cannot be reassigned after
    /// construction.
    /// </summary>
    public class CPCLConst
    {
        /// SDK.NET command success response
        public readonly long CMP_SUCCESS = 0;
        /// SDK.NET command fail response
        public readonly long CMP_FAIL = -1;

        /// printer status is normal
        public readonly long CMP_STS_CPCL_NORMAL     = 0x00;
        /// CPCL printer is busy
        public readonly long CMP_STS_CPCL_BUSY       = 0x01;           
        /// CPCL paper is empty
        public readonly long CMP_STS_CPCL_PAPER_EMPTY= 0x02;           
        /// CPCL cover is open
        public readonly long CMP_STS_CPCL_COVER_OPEN = 0x04;           
        /// CPCL battery is low
        public readonly long CMP_STS_CPCL_BATTERY_LOW= 0x08;           
        /// The command timeout fail response 
        public readonly long CMP_STS_CPCL_TIMEOUT    = 0x80;          
        /// The printer gave no normal status (PrinterCheck)
        public readonly long CPCL_NOT_RESPONDING     = 0x80;


        /// The left align of the horizontal position
        public readonly long CMP_CPCL_LEFT          = 0x00;                /// For x-coordinate */
        /// The center align of the horizontal position
        public readonly long CMP_CPCL_CENTER         = 0x01;                /// For x-coordinate */
        /// The right align of the horizontal position
        public readonly long CMP_CPCL_RIGHT          = 0x02;                /// For x-coordinate */
        /// Unit of position as inch
        public readonly long CMP_CPCL_INCH            = 0x00;               /// For paper gap */
        /// Unit of position as centimeter
        public readonly long CMP_CPCL_CENTI           = 0x01;               /// For paper gap */
        /// Unit of position as millimeter
        public readonly long CMP_CPCL_MILLI           = 0x02;               /// For paper gap */
        /// Unit of position as dot
        public readonly long CMP_CPCL_DOTS            = 0x03;               /// For paper gap */
        /// The no rotation angle 
        public readonly long CMP_CPCL_NO_ROTATION     = 0x00;              /// For intrcharacter rotation angle */ 
        /// The 90 degree rotation angle 
        public readonly long CMP_CPCL_90_ROTATION     = 0x01;              /// For intrcharacter rotation angle */ 
        /// The 180 degree rotation angle 
        public readonly long CMP_CPCL_180_ROTATION    = 0x02;              /// For intrcharacter rotation angle */ 
        /// The 270 degree rotation angle 
        public readonly long CMP_CPCL_270_ROTATION    = 0x03;              /// For intrcharacter rotation angle */ 
        /// The 0 degree rotation angle 
        public readonly long CMP_CPCL_0_ROTATION      = 0x00;              /// For label rotation angle */
        /// The left to right concatenated 1 byte string 
        public readonly long CMP_CPCL_CONCAT          = 0x00;              /// For string concatenation */
        /// The vertically concatenated 1 byte string 
        public readonly long CMP_CPCL_VCONCAT         = 0x01;              /// For string concatenation */
        /// The CPCL sensing mode is set as black mark 
        public readonly long CMP_CPCL_BLACKMARK       = 0x01;              /// For sensing mode */
        /// The CPCL sensing mode is set as continuous 
        public readonly long CMP_CPCL_CONTINUOUS      = 0x02;              /// For sensing mode */
        /// The CPCL label area is printed 
        public readonly long CMP_CPCL_LABEL           = 0x00;              /// For label area */
        /// The eCPCLgional character code font 1 
        public readonly long CMP_CPCL_FONT_1          = 0x01;              /// For 1 byte character code font */
        /// The eCPCLgional character code font 2 
        public readonly long CMP_CPCL_FONT_2          = 0x02;              /// For 1 byte character code font */
        /// The eCPCLgional character code font 3 
        public readonly long CMP_CPCL_FONT_3          = 0x03;              /// For 1 byte character code font */
        /// The eCPCLgional character code font 4 
        public readonly long CMP_CPCL_FONT_4          = 0x04;              /// For 1 byte character code font */
        /// The eCPCLgional character code font 5 
        public readonly long CMP_CPCL_FONT_5          = 0x05;              /// For 1 byte character code font */
        /// The eCPCLgional character code font 6 
        public readonly long CMP_CPCL_FONT_6          = 0x06;              /// For 1 byte character code font */
        /// The eCPCLgional character code font 7 
        public readonly long CMP_CPCL_FONT_7          = 0x07;              /// For 1 byte character code font */
        /// The CPCL selected character code font 
        public readonly long CMP_CPCL_FONT_0          = 0x00;              /// For 1 byte character code font */
        /// The 1 byte font ratio 1 character width 
        public readonly long CMP_CPCL_TXT_1WIDTH      = 0x01;              /// For character width */
        /// The 1 byte font ratio 2 character width 
        public readonly long CMP_CPCL_TXT_2WIDTH      = 0x02;              /// For character width */
        /// The 1 byte font ratio 3 character width 
        public readonly long CMP_CPCL_TXT_3WIDTH      = 0x03;              /// For character width */
        /// The 1 byte font ratio 4 character width 
        public readonly long CMP_CPCL_TXT_4WIDTH      = 0x04;              /// For character width */
        /// The 1 byte font ratio 5 character width 
        public readonly long CMP_CPCL_TXT_5WIDTH      = 0x05;              /// For character width */
        /// The 1 byte font ratio 6 character width 
        public readonly long CMP_CPCL_TXT_6WIDTH      = 0x06;              /// For character width */
        /// The 1 byte font ratio 7 character width */
        public readonly long CMP_CPCL_TXT_7WIDTH      = 0x07;              /// For character width */
        /// The 1 byte font ratio 8 character width 
        public readonly long CMP_CPCL_TXT_8WIDTH      = 0x08;              /// For character width */
        /// The 1 byte font ratio 9 character width 
        public readonly long CMP_CPCL_TXT_9WIDTH      = 0x09;              /// For character width */
        /// The 1 byte font ratio 10 character width 
        public readonly long CMP_CPCL_TXT_10WIDTH     = 0x0A;              /// For character width */
        /// The 1 byte font ratio 11 character width 
        public readonly long CMP_CPCL_TXT_11WIDTH     = 0x0B;              /// For character width */
        /// The 1 byte font ratio 12 character width 
        public readonly long CMP_CPCL_TXT_12WIDTH     = 0x0C;              /// For character width */
        /// The 1 byte font ratio 13 character width 
        public readonly long CMP_CPCL_TXT_13WIDTH     = 0x0D;              /// For character width */
        /// The 1 byte font ratio 14 character width 
        public readonly long CMP_CPCL_TXT_14WIDTH     = 0x0E;              /// For character width */
        /// The 1 byte font ratio 15 character width 
        public readonly long CMP_CPCL_TXT_15WIDTH     = 0x0F;              /// For character width */
        /// The 1 byte font ratio 16 character width 
        public readonly long CMP_CPCL_TXT_16WIDTH     = 0x10;              /// For character width */

        /// The 1 byte font ratio 1 character height 
        public readonly long CMP_CPCL_TXT_1HEIGHT     = 0x01;              /// For character height */
        /// The 1 byte font ratio 2 character height 
        public readonly long CMP_CPCL_TXT_2HEIGHT     = 0x02;              /// For character height */
        /// The 1 byte font ratio 3 character height 
        public readonly long CMP_CPCL_TXT_3HEIGHT     = 0x03;              /// For character height */
        /// The 1 byte font ratio 4 character height 
        public readonly long CMP_CPCL_TXT_4HEIGHT     = 0x04;              /// For character height */
        /// The 1 byte font ratio 5 character height 
        public readonly long CMP_CPCL_TXT_5HEIGHT     = 0x05;              /// For character height */
        /// The 1 byte font ratio 6 character height 
        public readonly long CMP_CPCL_TXT_6HEIGHT     = 0x06;              /// For character height */
        /// The 1 byte font ratio 7 character height 
        public readonly long CMP_CPCL_TXT_7HEIGHT     = 0x07;              /// For character height */
        /// The 1 byte font ratio 8 character height 
        public readonly long CMP_CPCL_TXT_8HEIGHT     = 0x08;              /// For character height */
        /// The 1 byte font ratio 9 character height 
        public readonly long CMP_CPCL_TXT_9HEIGHT     = 0x09;              /// For character height */
        /// The 1 byte font ratio 10 character height 
        public readonly long CMP_CPCL_TXT_10HEIGHT    = 0x0A;              /// For character height */  
        /// The 1 byte font ratio 11 character height 
        public readonly long CMP_CPCL_TXT_11HEIGHT    = 0x0B;              /// For character height */  
        /// The 1 byte font ratio 12 character height 
        public readonly long CMP_CPCL_TXT_12HEIGHT    = 0x0C;              /// For character height */  
        /// The 1 byte font ratio 13 character height 
        public readonly long CMP_CPCL_TXT_13HEIGHT    = 0x0D;              /// For character height */
        /// The 1 byte font ratio 14 character height 
        public readonly long CMP_CPCL_TXT_14HEIGHT    = 0x0E;              /// For character height */  
        /// The 1 byte font ratio 15 character height 
        public readonly long CMP_CPCL_TXT_15HEIGHT    = 0x0F;              /// For character height */  
        /// The 1 byte font ratio 16 character height 
        public readonly long CMP_CPCL_TXT_16HEIGHT    = 0x10;              /// For character height */  
        /// The cpcl selected character height
        public readonly long CMP_CPCL_TXT_DEFAULT_HEIGHT = 0x00;           /// For character height */

        /// The selected character width
        public readonly long CMP_CPCL_TXT_0WIDTH        = 0x00;           /// For character width */
        /// The selected default width
        public readonly long CMP_CPCL_TXT_DEFAULT_WIDTH = 0x00;           /// For character width */
        /// The selected character height
        public readonly long CMP_CPCL_TXT_0HEIGHT       = 0x00;           /// For character height */

        /// The CPCL BCS 39 barcode
        public readonly string CMP_CPCL_BCS_39              = "39";                     /// For barcode symbology */
        /// The CPCL BCS 39C barcode
        public readonly string CMP_CPCL_BCS_39C             = "39C";                    /// For barcode symbology */
        /// The eCPCLgional BCS 39 barcode
        public readonly string CMP_CPCL_BCS_39F             = "F39";                    /// For barcode symbology */
        /// The eCPCLgional BCS 39C barcode
        public readonly string CMP_CPCL_BCS_39FC            = "F39C";                   /// For barcode symbology */
        /// The CPCL BCS 93 barcode
        public readonly string CMP_CPCL_BCS_93              = "93";                     /// For barcode symbology */
        /// The CPCL BCS 128 barcode
        public readonly string CMP_CPCL_BCS_128             = "128";                    /// For barcode symbology */
        /// The CPCL BCS EAN128 barcode
        public readonly string CMP_CPCL_BCS_EAN128          = "UCCEAN128";              /// For barcode symbology */
        /// The CPCL BCS codebar barcode
        public readonly string CMP_CPCL_BCS_CODABAR         = "CODABAR";                /// For barcode symbology */
        /// The CPCL BCS codebarC barcode
        public readonly string CMP_CPCL_BCS_CODABARC        = "CODABAR16";              /// For barcode symbology */
        /// The CPCL BCS EAN8 barcode
        public readonly string CMP_CPCL_BCS_EAN8            = "EAN8";                   /// For barcode symbology */
        /// The CPCL BCS EAN8 with &lt;2 bsa&gt; subcode barcode
        public readonly string CMP_CPCL_BCS_EAN82           = "EAN82";                  /// For barcode symbology */
        /// The CPCL BCS EAN8 with &lt;5 bsa&gt; subcode barcode
        public readonly string CMP_CPCL_BCS_EAN85           = "EAN85";                  /// For barcode symbology */
        /// The CPCL BCS EAN13 barcode
        public readonly string CMP_CPCL_BCS_EAN13           = "EAN13";                  /// For barcode symbology */
        /// The CPCL BCS EAN13 with &lt;2 bsa&gt; subcode barcode
        public readonly string CMP_CPCL_BCS_EAN132          = "EAN132";                 /// For barcode symbology */
        /// The CPCL BCS EAN13 with &lt;5 bsa&gt; subcode barcode
        public readonly string CMP_CPCL_BCS_EAN135          = "EAN135";                 /// For barcode symbology */
        /// The CPCL BCS I2OF5 barcode
        public readonly string CMP_CPCL_BCS_I2OF5           = "I2OF5";                  /// For barcode symbology */
        /// The CPCL BCS POSTNET barcode
        public readonly string CMP_CPCL_BCS_POSTNET         = "POSTNET";                /// For barcode symbology */
        /// The CPCL BCS UPCA barcode
        public readonly string CMP_CPCL_BCS_UPCA            = "UPCA";                   /// For barcode symbology */
        /// The CPCL BCS UPCA with &lt;2 bsa&gt; subcode barcode
        public readonly string CMP_CPCL_BCS_UPCA2           = "UPCA2";                  /// For barcode symbology */
        /// The CPCL BCS UPCA with &lt;5 bsa&gt; subcode barcode
        public readonly string CMP_CPCL_BCS_UPCA5           = "UPCA5";                  /// For barcode symbology */
        /// The CPCL BCS UPCE barcode
        public readonly string CMP_CPCL_BCS_UPCE            = "UPCE";                   /// For barcode symbology */
        /// The CPCL BCS UPCE with &lt;2 bsa&gt; subcode barcode
        public readonly string CMP_CPCL_BCS_UPCE2           = "UPCE2";                  /// For barcode symbology */
        /// The CPCL BCS UPCE with &lt;5 bsa&gt; subcode barcode
        public readonly string CMP_CPCL_BCS_UPCE5           = "UPCE5";                  /// For barcode symbology */
        /// The CPCL BCS MSI barcode
        public readonly string CMP_CPCL_BCS_MSI             = "MSI";                    /// For barcode symbology */
        /// The CPCL BCS MSIC barcode
        public readonly string CMP_CPCL_BCS_MSI1C           = "MSI10";                  /// For barcode symbology */
        /// The CPCL BCS MSIC1C barcode
        public readonly string CMP_CPCL_BCS_MSI2C           = "MSI1010";                /// For barcode symbology */
        /// The CPCL BCS MSIC11C barcode
        public readonly string CMP_CPCL_BCS_MSI11C          = "MSI1110";                /// For barcode symbology */

        /// The cpcl BCS 0 ratio
        public readonly long CMP_CPCL_BCS_0RATIO             = 0x00;                     /// For barcode width ratio */
        /// The CPCL BCS 1 ratio
        public readonly long CMP_CPCL_BCS_1RATIO             = 0x01;                     /// For barcode width ratio */
        /// The CPCL BCS 2 ratio
        public readonly long CMP_CPCL_BCS_2RATIO             = 0x02;                     /// For barcode width ratio */
        /// The CPCL BCS 3 ratio
        public readonly long CMP_CPCL_BCS_3RATIO             = 0x03;                     /// For barcode width ratio */
        /// The CPCL BCS 4 ratio
        public readonly long CMP_CPCL_BCS_4RATIO             = 0x04;                     /// For barcode width ratio */
        /// The CPCL BCS 2.0 ratio
        public readonly long CMP_CPCL_BCS_20RATIO            = 0x05;                     /// For barcode width ratio */
        /// The CPCL BCS 2.1 ratio
        public readonly long CMP_CPCL_BCS_21RATIO            = 0x06;                     /// For barcode width ratio */
        /// The CPCL BCS 2.2 ratio
        public readonly long CMP_CPCL_BCS_22RATIO            = 0x07;                     /// For barcode width ratio */
        /// The CPCL BCS 2.3 ratio
        public readonly long CMP_CPCL_BCS_23RATIO            = 0x08;                     /// For barcode width ratio */
        /// The CPCL BCS 2.4 ratio
        public readonly long CMP_CPCL_BCS_24RATIO            = 0x09;                     /// For barcode width ratio */
        /// The CPCL BCS 2.5 ratio
        public readonly long CMP_CPCL_BCS_25RATIO            = 0x0A;                     /// For barcode width ratio */
        /// The CPCL BCS 2.6 ratio
        public readonly long CMP_CPCL_BCS_26RATIO            = 0x0B;                     /// For barcode width ratio */
        /// The CPCL BCS 2.7 ratio
        public readonly long CMP_CPCL_BCS_27RATIO            = 0x0C;                     /// For barcode width ratio */
        /// The CPCL BCS 2.8 ratio
        public readonly long CMP_CPCL_BCS_28RATIO            = 0x0D;                     /// For barcode width ratio */
        /// The CPCL BCS 2.9 ratio
        public readonly long CMP_CPCL_BCS_29RATIO            = 0x0E;                     /// For barcode width ratio */
        /// The CPCL BCS 3.0 ratio
        public readonly long CMP_CPCL_BCS_30RATIO            = 0x0F;                     /// For barcode width ratio */

        /// The CPCL BCS PDF417 barcode
        public readonly string CMP_CPCL_BCS_PDF417           = "PDF-417";                /// For barcode symbology */
        /// The CPCL BCS MAXICODE barcode
        public readonly string CMP_CPCL_BCS_MAXICODE         = "MAXICODE";               /// For barcode symbology */
        /// The CPCL BCS QRCODE barcode
        public readonly string CMP_CPCL_BCS_QRCODE           = "QRCODE";                 /// For barcode symbology */
        /// The CPCL BCS DATAMATRIX barcode
        public readonly string CMP_CPCL_BCS_DATAMATRIX       = "DATAMATRIX";             /// For barcode symbology */

        /// The CPCL medium darkness
        public readonly long CMP_CPCL_CONT_MEDIUM           = 0x01;             /// For cont darkness level */
        /// The CPCL dark darkness
        public readonly long CMP_CPCL_CONT_DARK             = 0x02;             /// For cont darkness level */
        /// The CPCL very dark darkness
        public readonly long CMP_CPCL_CONT_VERY_DARK        = 0x03;             /// For cont darkness level */
        /// The CPCL cont default darkness
        public readonly long CMP_CPCL_CONT_DEFAULT          = 0x00;             /// For cont darkness level */

        /// The CPCL line type default pattern
        public readonly long CMP_CPCL_DEFAULT_PATTERN       = 0x64;             /// For pattern type */
        /// The CPCL line type horizon pattern
        public readonly long CMP_CPCL_HORIZON_PATTERN       = 0x65;             /// For pattern type */
        /// The CPCL line type vertical pattern
        public readonly long CMP_CPCL_VERTICAL_PATTERN      = 0x66;             /// For pattern type */
        /// The CPCL line type right diagonal pattern
        public readonly long CMP_CPCL_RDIAGON_PATTERN       = 0x67;             /// For pattern type */
        /// The CPCL line type left diagonal pattern
        public readonly long CMP_CPCL_LDIAGON_PATTERN       = 0x68;             /// For pattern type */
        /// The CPCL line type square pattern
        public readonly long CMP_CPCL_SQUARE_PATTERN        = 0x69;             /// For pattern type */
        /// The CPCL line type cross pattern
        public readonly long CMP_CPCL_CROSS_PATTERN         = 0x6A;             /// For pattern type */

        /// The CPCL country code USA
        public readonly string CMP_CPCL_COUNTRY_USA          = "USA";            /// For country code */
        /// The CPCL country code Germany
        public readonly string CMP_CPCL_COUNTRY_GERMANY      = "GERMANY";        /// For country code */
        /// The CPCL country code France
        public readonly string CMP_CPCL_COUNTRY_FRANCE       = "FRANCE";         /// For country code */
        /// The CPCL country code Sweden
        public readonly string CMP_CPCL_COUNTRY_SWEDEN       = "SWEDEN";         /// For country code */
        /// The CPCL country code Spain
        public readonly string CMP_CPCL_COUNTRY_SPAIN        = "SPAIN";          /// For country code */
        /// The CPCL country code Norway
        public readonly string CMP_CPCL_COUNTRY_NORWAY       = "NORWAY";         /// For country code */
        /// The CPCL country code Italy
        public readonly string CMP_CPCL_COUNTRY_ITALY        = "ITALY";          /// For country code */
        /// The CPCL country code United Kingdom
        public readonly string CMP_CPCL_COUNTRY_UK           = "UK";             /// For country code */
        /// The CPCL country code CP850
        public readonly string CMP_CPCL_COUNTRY_CP850        = "CP850";          /// For country code */
        /// The CPCL country code LATIN9
        public readonly string CMP_CPCL_COUNTRY_LATIN9       = "LATIN9";         /// For country code */

        /// The CPCL picture location
        public readonly long CMP_PICTURE_LOCATION     = 0x01;         /// For printByString() output Z-axis */
        /// The image process fail
        public readonly long CMP_IMAGE_PROCEESS_ERROR = 0x01;         /// image process fail */
        /// The file name is not exist
        public readonly long CMP_FILE_IS_NOT_EXIST    = 0x02;         /// file name is not exist */
        /// The file is not a bitmap file
        public readonly long CMP_FILE_IS_NOT_BITMAP   = 0x03;         /// file is not a bitmap file */
        /// The file is a unsupported file
        public readonly long CMP_FILE_IS_UNSUPPORTED  = 0x04;         /// unsupported file */

        /// <summary>
        /// This is the zero member of the location pair, distinct from PICTURE_LOCATION at 0x01.
        /// Its value coincides with NORMAL, SUCCESS and every other zero in this class.
        /// </summary>
        public readonly long CMP_INSTALLED_LOCATION   = 0x00;
    }
}
