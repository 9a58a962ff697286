using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Modèle nutritionnel d'un article.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsNutritionTemplate
    {
        /// <summary>
        /// Zero is the default, so an unset property reads as Standard.
        /// </summary>
        Standard = 0
    }
}
