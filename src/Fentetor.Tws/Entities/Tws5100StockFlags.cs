/*
 * Bit flags for a stock record: Normal is zero, and Temporary and Deleted can be combined.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    [System.Flags]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum Tws5100StockFlags
    {
        Normal = 0,
        Temporary = 1,
        Deleted = 2
    }
}
