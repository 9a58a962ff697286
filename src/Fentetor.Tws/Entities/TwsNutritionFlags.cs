using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Indicateurs nutritionnels d'un article.
    /// </summary>
    [System.Flags]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsNutritionFlags
    {
        /// <summary>
        /// A Flags enum keeps zero as None, the value when no flag bit is set.
        /// </summary>
        None = 0
    }
}
