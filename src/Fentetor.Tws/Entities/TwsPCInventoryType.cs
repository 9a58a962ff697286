using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Type d'inventaire (modèles PC).
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPCInventoryType
    {
    }
}
