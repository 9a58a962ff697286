using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Indicateurs normaux 2 d'un article.
    /// </summary>
    [System.Flags]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPluNormalFlags2
    {
        /// <summary>
        /// Zero means no flag is set, and it is also the default value of this type.
        /// </summary>
        None = 0
    }
}
