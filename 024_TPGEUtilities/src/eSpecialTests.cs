/*
 * Each STn equals n up to ST25, then ST4B, ST4C and ST4MA follow as 26 to 28.
 */
namespace TPGEUtilities
{
    public enum eSpecialTests
    {
        None, ST1, ST2, ST3, ST4, ST5, ST6, ST7, ST8, ST9, ST10, ST11, ST12, ST13, ST14, ST15
        ,ST16, ST17, ST18, ST19, ST20, ST21, ST22, ST23, ST24, ST25, ST4B, ST4C, ST4MA
    }
}
