/*
 * Discount and publicity kinds keyed by explicit numeric codes from 0 to 15, with None at zero.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsDiscountType
    {
        None = 0,
        FreeItem = 1,
        UnitPriceDiscount = 2,
        UnitPricePercentageDiscount = 3,
        TotalPriceDiscount = 4,
        TotalPricePercentageDiscount = 5,
        FixedPriceDiscount = 6,
        /// <summary>
        /// Codes jump from 6 to 8; a raw 7 casts to an unnamed TwsDiscountType value.
        /// </summary>
        WeightPercentagePublicity = 8,
        AverageWeightPiecesPublicity = 9,
        PointSystemPublicity = 10,
        UnitPriceByPcsMinusUnitPriceByKg = 11,
        WeightPublicity = 12,
        QuantityFixedPriceDiscount = 13,
        Colli = 14,
        IssueCoupon = 15
    }
}
