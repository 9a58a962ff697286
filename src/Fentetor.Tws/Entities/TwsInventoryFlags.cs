/*
 * Bit flags for inventory records; only NonWeight is defined, in bit zero.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    [System.Flags]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public enum TwsInventoryFlags
    {
        None = 0,
        NonWeight = 1
    }
}
