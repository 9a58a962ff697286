namespace Fentetor.Tws.Metadata
{
    /// <summary>
    /// Contrainte de taille d'un champ d'un enregistrement.
    /// </summary>
    public enum SizeConstraint
    {
        /// <summary>
        /// Le champ a une taille fixe.
        /// </summary>
        Fixed,

        /// <summary>
        /// Le champ a une taille variable, bornée par un maximum.
        /// </summary>
        Max
    }
}
