/*
 * Stock record kinds numbered 0 to 6: four global movements for inventory, garbage, returns and
 * reception, then stock-taking by package, bulk or drawer.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum Tws5100StockType
    {
        GlobalOrderFranceInventory,
        GlobalReceiveFranceGarbage,
        GlobalReturnFranceOrder,
        GlobalInboundFranceReception,
        StockTakingPackage,
        StockTakingBulk,
        StockTakingDrawer
    }
}
