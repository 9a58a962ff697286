/*
 * Names thirty single-bit flags, bits 0 to 29, which combine with bitwise OR into one value. None
 * is the empty set, and all thirty together make 0x3FFFFFFF, which still fits a positive 32-bit
 * int.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Indicateurs de structure 2 d'un article : un bit par champ gouverné, dans l'ordre des champs.
    /// </summary>
    [System.Flags]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPluStructureFlags2
    {
        /// <summary>
        /// Zero means no flag is set. Test for it with equality, because HasFlag(None) is true for
        /// every value.
        /// </summary>
        None = 0,
        /// <summary>
        /// Each shift count equals the member's position, so inserting or reordering a member moves
        /// every later bit and changes the meaning of existing combined values.
        /// </summary>
        UseSecondPrice = 1 << 0,
        Dp90UseSecondQuantity = 1 << 1,
        Dp90UsePresetName = 1 << 2,
        UseBonusPoint = 1 << 3,
        UseReferencedPluCode = 1 << 4,
        UseDiscountDayOfWeek = 1 << 5,
        UseCoupledPlu = 1 << 6,
        UseTaxNumber = 1 << 7,
        UsePercentageTare = 1 << 8,
        UseCustomerDiscountOrCoolClassNumber = 1 << 9,
        UseRestaurantDiscountOrShortListNumber = 1 << 10,
        UseStaffDiscountOrCoolMruNumber = 1 << 11,
        UseSecondQuantitySymbolType = 1 << 12,
        UseTraceabilityMode = 1 << 13,
        UseTraceabilityLink = 1 << 14,
        Dp90UseGroupCode = 1 << 15,
        UseStorageTemperatureLimit1 = 1 << 16,
        UseStorageTemperatureLimit2 = 1 << 17,
        UsePackagingIndicator = 1 << 18,
        /// <summary>
        /// A barcode member and its Exp counterpart have separate bits, so either can be set
        /// without the other.
        /// </summary>
        UseMultiBarCode1 = 1 << 19,
        UseMultiBarCode1Exp = 1 << 20,
        UseMultiBarCode2 = 1 << 21,
        UseMultiBarCode2Exp = 1 << 22,
        UseTotalMultiBarCode1 = 1 << 23,
        UseTotalMultiBarCode1Exp = 1 << 24,
        UseTotalMultiBarCode2 = 1 << 25,
        UseTotalMultiBarCode2Exp = 1 << 26,
        UsePluScroll = 1 << 27,
        UseTextCodesUpTo99 = 1 << 28,
        UseTareRange = 1 << 29
    }
}
