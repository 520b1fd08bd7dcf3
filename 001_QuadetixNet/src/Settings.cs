namespace Quadetix.Net
{
    /// <summary>
    /// Constants of the mobile ESC/POS printer (MobilePrinter.ESCPOSPrinter): the port ids that
    /// Connectinterface holds, the control bytes and limits of the magnetic-card reply that
    /// SelectTrack parses, its track selections and result codes, and the bitmap defaults.
    /// </summary>
    public static class Settings
    {
        // Connectinterface: 0 selects Bluetooth, 1 selects Wi-Fi (the switch of every port call).
        public const int CPL_PORT_BT = 0;
        public const int CPL_PORT_WIFI = 1;

        // Control bytes of the card reader's reply.
        public const byte NUL = 0x00;
        public const byte SOH = 0x01;
        public const byte STX = 0x02;
        public const byte EOT = 0x04;
        public const byte CAN = 0x18;

        // Reader status, the last payload byte of an STX frame.
        public const byte CPS_READ_COMPLETE = 0x00;
        public const byte CPS_OPERATOR_CANCEL = 0x01;
        public const byte CPS_OPERATOR_COMPLETE = 0x02;
        public const byte CPS_READ_ERROR_START = 0x03;
        public const byte CPS_READ_ERROR_TRACKNG = 0x04;

        // Track selections, sent as n of ESC M n. SelectTrack fixes their order: tracks 1-4, 8
        // and 9 lie above CPTR_MSR_SELT23456 (framed reply); tracks 6, 7 and the binary ones lie
        // below CPTR_MSR_SEL_ENCTYPE1, and the encrypted types between the two.
        public const int CPTR_MSR_SELT6 = 0x06;
        public const int CPTR_MSR_SELT7 = 0x07;
        public const int CPTR_MSR_SELT_BINARY6 = 0x16;
        public const int CPTR_MSR_SELT_BINARY123456 = 0x17;
        public const int CPTR_MSR_SEL_ENCTYPE1 = 0x21;
        public const int CPTR_MSR_SEL_ENCTYPE2 = 0x22;
        public const int CPTR_MSR_SEL_ENCTYPE3 = 0x23;
        public const int CPTR_MSR_SEL_ENCTYPE4 = 0x24;
        public const int CPTR_MSR_SELT23456 = 0x30;
        public const int CPTR_MSR_SELT1 = 0x31;
        public const int CPTR_MSR_SELT2 = 0x32;
        public const int CPTR_MSR_SELT3 = 0x33;
        public const int CPTR_MSR_SELT4 = 0x34;
        public const int CPTR_MSR_SELT8 = 0x38;
        public const int CPTR_MSR_SELT9 = 0x39;

        // Track capacities in characters (ISO 7811 tracks 1-3, JIS II) and in bytes (binary).
        public const int MAX_TRACKDATA_CHAR_1 = 79;
        public const int MAX_TRACKDATA_CHAR_2 = 40;
        public const int MAX_TRACKDATA_CHAR_3 = 107;
        public const int MAX_TRACKDATA_CHAR_4 = 69;
        public const int MAX_TRACKDATA_6B = 70;
        public const int MAX_TRACKDATA_7B = 25;
        public const int MAX_TRACKDATA_8B = 67;
        public const int MAX_TRACKDATA_9B = 60;
        public const int MAX_TRACKDATA_CPT_6B = MAX_TRACKDATA_6B;
        public const int MAX_TRACKDATA_CPT_7B = MAX_TRACKDATA_7B;
        public const int MAX_TRACKDATA_CPT_8B = MAX_TRACKDATA_8B;
        public const int MAX_TRACKDATA_CPT_9B = MAX_TRACKDATA_9B;

        // SelectTrack results; 0 is success as ESCPOSConst.CMP_SUCCESS, -204 its parameter error.
        public const int CS_SLIP_READ_SUCCESS = 0;
        public const int CS_SL_PARAMERR = -204;
        public const int CS_SLIP_READ_CANCEL = -600;
        public const int CS_SLIP_READ_FAILED = -604;
        public const int CS_PROCESSING = -605;

        // PrintBitmap defaults: print mode 0 (GS * bit image), storage type 0 (install folder),
        // as PrintBitmap(name, alignment) passes them.
        public const long PM_SINGLE_MODE = 0;
        public const long PS_TYPE_1 = 0;
    }
}
