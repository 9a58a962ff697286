/*
 * Names the decoration styles for allergen text, from None through frame, inverse, underline and
 * three enlargement variants.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum Tws5100AllergenDecoration
    {
        None,
        Frame,
        Inverse,
        Underline,
        DoubleWidthAndHeight,
        DoubleHeight,
        DoubleWidth
    }
}
