using Fentetor.Tws.Entities;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Représente une entité TWS 120 : info groupée.
    /// </summary>
    public sealed class Tws120Entity : TwsCodedEntity
    {
        /// <summary>
        /// Données brutes de l'info groupée.
        /// (Variable, 1 à 65530 octets)
        /// </summary>
        public byte[] CsvData { get; set; }
    }
}
