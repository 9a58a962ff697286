/*
 * Inventory movement kinds, numbered implicitly 0 to 3: inventory, garbage, order and reception.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsInventoryType
    {
        Inventory,
        Garbage,
        Order,
        Reception
    }
}
