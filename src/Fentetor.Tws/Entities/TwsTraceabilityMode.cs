using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Mode de traçabilité d'un article.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsTraceabilityMode
    {
        /// <summary>
        /// Zero is the default for any field of this type, so an unset mode reads as None.
        /// </summary>
        None = 0
    }
}
