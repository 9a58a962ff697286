/*
 * Distinguishes weighed from non-weighed stock items; WeighedItem is the zero default.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum Tws5100StockItemType
    {
        WeighedItem,
        NonWeighedItem,
    }
}
