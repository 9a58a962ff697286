using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Symbole de quantité.
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsQuantitySymbol
    {
        /// <summary>
        /// Zero is the default for any field of this type, so an unset symbol reads as None.
        /// </summary>
        None = 0
    }
}
