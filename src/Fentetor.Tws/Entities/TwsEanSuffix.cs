/*
 * What an EAN suffix encodes: price, weight or quantity, with implicit values 0 to 2.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsEanSuffix
    {
        Price,
        Weight,
        Quantity,
    }
}
