using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Décorations d'un allergène (modèles PC).
    /// </summary>
    [System.Flags]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPCAllergenDecorations
    {
    }
}
