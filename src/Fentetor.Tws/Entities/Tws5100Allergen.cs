using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Représente une entité TWS : allergène.
    /// </summary>
    [TwsFile(178)]
    public sealed class Tws5100Allergen : TwsCodedEntity
    {
        /// <summary>
        /// Champ inutilisé.
        /// (Fixe, 2 octets)
        /// </summary>
        [TwsProperty(3, 2, SizeConstraint.Fixed)]
        public int Dummy { get; set; }

        /// <summary>
        /// Décoration de l'allergène.
        /// (Fixe, 1 octet)
        /// </summary>
        [TwsProperty(4, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public Tws5100AllergenDecoration Decoration { get; set; }

        /// <summary>
        /// Champ réservé.
        /// (Fixe, 2 octets)
        /// </summary>
        [TwsProperty(5, 2, SizeConstraint.Fixed)]
        public int Reserved { get; set; }

        /// <summary>
        /// Nom de l'allergène.
        /// (Variable, 1 à 100 octets)
        /// </summary>
        [TwsProperty(6, 100, SizeConstraint.Max, MinSize = 1)]
        public string Name { get; set; }
    }
}
