/*
 * Names eighteen single-bit flags, bits 0 to 17, which combine with bitwise OR. None is the empty
 * set, and all eighteen together make 0x3FFFF, that is 262143.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Indicateurs de structure 3 d'un article : un bit par champ gouverné, dans l'ordre des champs.
    /// </summary>
    [System.Flags]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPluStructureFlags3
    {
        /// <summary>
        /// Zero means no flag is set. Compare with equality, since HasFlag(None) holds for any
        /// value.
        /// </summary>
        None = 0,
        UseTray = 1 << 0,
        /// <summary>
        /// This bit and the one for codes up to 99999999 are distinct, so a value may carry both;
        /// nothing here makes them exclusive.
        /// </summary>
        UseIngredientCodeAndSpecialMessageCodeUpTo9999 = 1 << 1,
        UseAI00PrefixAndSerialNumber = 1 << 2,
        UseSecondPrinter = 1 << 3,
        UseGenericBarCodeFormat = 1 << 4,
        UseGenericBarCodeData = 1 << 5,
        UseAI01PackagingFlag = 1 << 6,
        UseAI01SerialNumber = 1 << 7,
        UseAI02PackagingFlag = 1 << 8,
        UseAI02SerialNumber = 1 << 9,
        UseKoreaTraceability = 1 << 10,
        UseTextCodesUpTo99999999 = 1 << 11,
        UseBatchNumber = 1 << 12,
        UseAI91ReferenceNumber = 1 << 13,
        UseBatchDateAndWarningPeriod = 1 << 14,
        UseSpareFoodComponent = 1 << 15,
        UseIngredientCodeAndSpecialMessageCodeUpTo99999999 = 1 << 16,
        UseFreeCode = 1 << 17
    }
}
