using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Source du contenu d'un élément d'information produit (modèles PC).
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPCProductInfoItemContentSource
    {
    }
}
