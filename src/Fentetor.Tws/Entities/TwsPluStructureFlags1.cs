/*
 * Gives each member its own single bit, from bit 0 up to bit 23, so members combine with bitwise
 * OR and each one can be tested on its own.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Indicateurs de structure 1 d'un article : un bit par champ gouverné, dans l'ordre des champs.
    /// </summary>
    [System.Flags]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPluStructureFlags1
    {
        /// <summary>
        /// Bit 0, value 1.
        /// </summary>
        UseLabel1Format = 1 << 0,
        UseLabel2Format = 1 << 1,
        UseBarCodeFormat = 1 << 2,
        UseBarCodeData = 1 << 3,
        UseGroupCode = 1 << 4,
        UseSellByDate = 1 << 5,
        UseSellByTime = 1 << 6,
        UseUseByDate = 1 << 7,
        UsePackedDate = 1 << 8,
        UsePackedTime = 1 << 9,
        UseCost = 1 << 10,
        UseTare = 1 << 11,
        UseQuantity = 1 << 12,
        UseQuantitySymbol = 1 << 13,
        UseSpecialMessageCodeUpTo99 = 1 << 14,
        UseIngredientCodeUpTo99 = 1 << 15,
        UsePlaceNumber = 1 << 16,
        UseImageNumber = 1 << 17,
        UseAdditionalStructureFlags = 1 << 18,
        UseDiscount = 1 << 19,
        UseNutritionData = 1 << 20,
        UseCommodityName = 1 << 21,
        UseIngredient = 1 << 22,
        /// <summary>
        /// Highest bit, 23, value 8388608; OR-ing every member gives 0xFFFFFF (16777215), which
        /// fits well inside an int.
        /// </summary>
        UseSpecialMessage = 1 << 23
    }
}
