/*
 * Declares named integer values for character code pages, so a page can be chosen by name and cast
 * to its number.
 */
namespace Quadetix.Net
{
    public enum CodePages
    {
        /// <summary>
        /// Most members carry the code page's own number, for example CP437 is 437 and CP1252 is
        /// 1252.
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
        /// ISO 8859 members instead join 8859 with the part number, so part 1 gives 88591 and part
        /// 9 gives 88599.
        /// </summary>
        CMP_CODEPAGE_ISO_8859_1 = 88591,
        CMP_CODEPAGE_ISO_8859_2 = 88592,
        CMP_CODEPAGE_ISO_8859_7 = 88597,
        CMP_CODEPAGE_ISO_8859_9 = 88599
    }
}
