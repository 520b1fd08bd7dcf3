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
    /// Holds the fixed option values for the ZPL command language. Like CPCLConst, every member is
    /// a readonly instance field, so callers need an instance to read them.
    /// </summary>
    public class ZPLConst
    {
        /// SDK.NET command success response
        public readonly long CMP_SUCCESS = 0;
        /// SDK.NET command fail response
        public readonly long CMP_FAIL = -1;

        /// printer status is normal
        public readonly long STS_ZPL_NORMAL = 0x00;
        /// ZPL printer is busy
        public readonly long STS_ZPL_BUSY = 0x01;
        /// ZPL paper is empty
        public readonly long STS_ZPL_PAPER_EMPTY = 0x02;
        /// ZPL cover is open
        public readonly long STS_ZPL_COVER_OPEN = 0x04;
        /// ZPL battery is low
        public readonly long STS_ZPL_BATTERY_LOW = 0x08;
        /// The command timeout fail response 
        public readonly long STS_ZPL_TIMEOUT = 0x80;

        /// The ZPL number 0 rotation direction
        public readonly char ROTATION_0 = 'N';
        /// The ZPL number 90 rotation direction
        public readonly char ROTATION_90 = 'R';
        /// The ZPL number 180 rotation direction
        public readonly char ROTATION_180 = 'I';
        /// The ZPL number 270 rotation direction
        public readonly char ROTATION_270 = 'B';

        /// The ZPL is a gap sensing mode
        public readonly char SENSE_GAP = 'Y';
        /// The ZPL is a blackmark sensing mode
        public readonly char SENSE_BLACKMARK = 'M';
        /// The ZPL is a continuous sensing mode
        public readonly char SENSE_CONTINUOUS = 'N';
        /// The ZPL is a web sensing mode
        public readonly char SENSE_WEB = 'W';

        /// The epsonal character font 0
        public readonly char FONT_0 = '0';
        /// The epsonal character font 1
        public readonly char FONT_1 = '1';
        /// The epsonal character font 2
        public readonly char FONT_2 = '2';
        /// The epsonal character font 3
        public readonly char FONT_3 = '3';
        /// The epsonal character font 4
        public readonly char FONT_4 = '4';
        /// The epsonal character font 5
        public readonly char FONT_5 = '5';
        /// The epsonal character font 6
        public readonly char FONT_6 = '6';
        /// The epsonal character font 7
        public readonly char FONT_7 = '7';
        /// The epsonal character font 8
        public readonly char FONT_8 = '8';
        /// The epsonal character font 9
        public readonly char FONT_9 = '9';
        /// The epsonal character font A
        public readonly char FONT_A = 'A';
        /// The epsonal character font B
        public readonly char FONT_B = 'B';
        /// The epsonal character font C
        public readonly char FONT_C = 'C';
        /// The epsonal character font D
        public readonly char FONT_D = 'D';
        /// The epsonal character font E
        public readonly char FONT_E = 'E';
        /// The epsonal character font F
        public readonly char FONT_F = 'F';
        /// The epsonal character font G
        public readonly char FONT_G = 'G';
        /// The epsonal character font H
        public readonly char FONT_H = 'H';
        /// The epsonal character font P
        public readonly char FONT_P = 'P';
        /// The epsonal character font Q
        public readonly char FONT_Q = 'Q';
        /// The epsonal character font R
        public readonly char FONT_R = 'R';
        /// The epsonal character font S
        public readonly char FONT_S = 'S';
        /// The epsonal character font T
        public readonly char FONT_T = 'T';
        /// The epsonal character font U
        public readonly char FONT_U = 'U';
        /// The epsonal character font V
        public readonly char FONT_V = 'V';

        /// The epsonal Code11 barcode
        public readonly string BARCODE_Code11 = "^B1";
        /// The epsonal Interleaved 2 of 5 barcode
        public readonly string BARCODE_Interleaved_2OF5 = "^B2";
        /// The epsonal Code39 barcode
        public readonly string BARCODE_Code39 = "^B3";
        /// The epsonal Code49 barcode
        public readonly string BARCODE_Code49 = "^B4";
        /// The epsonal PlanetCode barcode
        public readonly string BARCODE_PlanetCode = "^B5";
        /// The epsonal PDF417 barcode
        public readonly string BARCODE_PDF417 = "^B7";
        /// The epsonal UPC-EAN/UCC-8 barcode
        public readonly string BARCODE_EAN8 = "^B8";
        /// The epsonal UPCE barcode
        public readonly string BARCODE_UPCE = "^B9";
        /// The epsonal Code93 barcode
        public readonly string BARCODE_Code93 = "^BA";
        /// The epsonal CODABLOCK barcode
        public readonly string BARCODE_CODABLOCK = "^BB";
        /// The epsonal Code128 barcode
        public readonly string BARCODE_Code128 = "^BC";
        /// The epsonal UPS MAXICODE data set 1 barcode
        public readonly string BARCODE_UPSMAXICODE = "^BD";
        /// The epsonal UPC-EAN/UCC-13 (two bsa and five bsa) barcode
        public readonly string BARCODE_EAN13 = "^BE";
        /// The epsonal MicroPDF417 barcode
        public readonly string BARCODE_MicroPDF417 = "^BF";
        /// The epsonal Industrial 2 of 5 barcode
        public readonly string BARCODE_Industrial_2OF5 = "^BI";
        /// The epsonal Standard 2 of 5 barcode
        public readonly string BARCODE_Standard_2OF5 = "^BJ";
        /// The epsonal Codebar barcode
        public readonly string BARCODE_Codabar = "^BK";
        /// The epsonal LOGMARS barcode
        public readonly string BARCODE_LOGMARS = "^BL";
        /// The epsonal MSI barcode
        public readonly string BARCODE_MSI = "^BM";
        /// The epsonal Aztec barcode
        public readonly string BARCODE_Aztec = "^BO";
        /// The epsonal PlesseyB code barcode
        public readonly string BARCODE_Plessey = "^BP";
        /// The epsonal QR code barcode
        public readonly string BARCODE_QRCode = "^BQ";
        /// The epsonal RSS barcode
        public readonly string BARCODE_RSS = "^BR";
        /// The epsonal EAN-2 and EAN-5 supplemental barcodes but dont use with 1A, BC, RQ, BD, RS, BX barcodes
        public readonly string BARCODE_UPCEANEXT = "^BS";
        /// The epsonal Telepen barcode
        public readonly string BARCODE_TLC39 = "^BT";
        /// The epsonal UPCA barcode
        public readonly string BARCODE_UPCA = "^BU";
        /// The epsonal Data Matrix barcode
        public readonly string BARCODE_DataMatrix = "^BX";
        /// The epsonal Postnet barcode
        public readonly string BARCODE_POSTNET = "^BZ";

        /// The epsonal qrcode level H recovery
        public readonly char QRCODE_ECL_H = 'H';
        /// The epsonal qrcode level Q recovery
        public readonly char QRCODE_ECL_Q = 'Q';
        /// The epsonal qrcode level M recovery
        public readonly char QRCODE_ECL_M = 'M';
        /// The epsonal qrcode level L recovery
        public readonly char QRCODE_ECL_L = 'L';

        /// The epsonal Datamatrix quality 50%
        public readonly long DM_QUALITY_50 = 50;
        /// The epsonal Datamatrix quality 80%
        public readonly long DM_QUALITY_80 = 80;
        /// The epsonal Datamatrix quality 100%
        public readonly long DM_QUALITY_100 = 100;
        /// The epsonal Datamatrix quality 140%
        public readonly long DM_QUALITY_140 = 140;
        /// The epsonal Datamatrix quality 200%
        public readonly long DM_QUALITY_200 = 200;
        /// <summary>
        /// This is the only Data Matrix quality value outside the 50 to 200 percentage set. It is
        /// also the only zero in that group, so it must not be read as one more percentage step.
        /// </summary>
        public readonly long DM_QUALITY_0 = 0;


        /// The epsonal line color W
        public readonly char LINE_COLOR_W = 'W';
        /// The epsonal line color B
        public readonly char LINE_COLOR_B = 'B';

        /// The epsonal line direction R
        public readonly char DIAGONAL_R = 'R';
        /// The epsonal line direction L
        public readonly char DIAGONAL_L = 'L';

        /// The epsonal picture location
        public readonly long PICTURE_LOCATION = 0x01;         /// For printByString() output Z-axis */
        /// The image process fail
        public readonly long IMAGE_PROCEESS_ERROR = 0x01;         /// image process fail */
        /// The file name is not exist
        public readonly long FILE_IS_NOT_EXIST = 0x02;         /// file name is not exist */
        /// The file is not a bitmap file
        public readonly long FILE_IS_NOT_BITMAP = 0x03;         /// file is not a bitmap file */
        /// The file is a unsupported file
        public readonly long FILE_IS_UNSUPPORTED = 0x04; 		/// unsupported file */

        /// <summary>
        /// This is the zero member of the location pair, distinct from PICTURE_LOCATION at 0x01. It
        /// shares its value with STS_ZPL_NORMAL, CMP_SUCCESS and DM_QUALITY_0.
        /// </summary>
        public readonly long INSTALLED_LOCATION = 0x00;

        /// The internal storage (the app's local folder), the only one a handheld device has
        public readonly long StorageType_Internal = 0x00;
        /// The identification check at connect failed (any value but 0 fails the connect)
        public readonly int EPL_ID_CHECK_FAIL = -1;
        /// The image file is not found, as FILE_IS_NOT_EXIST
        public readonly int ERROR_FileNotFoundException = 0x02;
        /// The image file could not be read, as IMAGE_PROCEESS_ERROR
        public readonly int ERROR_IOException = 0x01;
        /// Any other failure while handling the image, as CMP_FAIL
        public readonly int ERROR_Exception = -1;
    }
}
