namespace Fentetor.Tws.Metadata
{
    /// <summary>
    /// Encodage des types intégraux dans un enregistrement.
    /// </summary>
    public enum IntegralEncoding
    {
        /// <summary>
        /// Encodage par défaut : écrit comme <see cref="BinaryBigEndian"/>.
        /// </summary>
        Default,

        /// <summary>
        /// Chiffres décimaux compactés deux par octet, les plus significatifs en premier.
        /// </summary>
        Bcd,

        /// <summary>
        /// Binaire, octet de poids fort en premier.
        /// </summary>
        BinaryBigEndian,

        /// <summary>
        /// Binaire, octet de poids faible en premier.
        /// </summary>
        BinaryLittleEndian
    }
}
