/*
 * Internal function codes 0xF0 through 0xF7 for record, file, totals, mode and correction
 * operations.
 */
namespace Fentetor.Tws
{
    enum TwsFunctionCode
    {
        ReadRecord = 0XF0,
        WriteRecord = 0XF1,
        DeleteFile = 0XF2,
        DeleteRecord = 0XF3,
        ReadPluGroupTaxTotals = 0XF4,
        ToggleTotalMode = 0XF5,
        Correction = 0XF6,
        ReadFile = 0XF7
    }
}
