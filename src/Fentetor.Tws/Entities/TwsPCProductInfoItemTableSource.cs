using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Source de la table d'un élément d'information produit (modèles PC).
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPCProductInfoItemTableSource
    {
    }
}
