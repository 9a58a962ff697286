using System;
using Fentetor.Tws.Entities;
using JetBrains.Annotations;

namespace Fentetor.Tws.Metadata
{
    /// <summary>
    /// Exprime un fichier contenant des informations typées d'une entité TWS.
    /// </summary>
    /// <remarks>
    /// Utilisé pour la découverte automatique des types d'entités et leur fichier associé.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    [BaseTypeRequired(typeof(TwsEntity))]
    public class TwsFileAttribute : Attribute
    {
        /// <summary>
        /// Obtient le numéro du fichier (TWSxxx).
        /// </summary>
        /// <value>Le numéro du fichier (TWSxxx).</value>
        public byte FileNumber { get; }

        /// <summary>
        /// Initialise une instance de la classe <see cref="TwsFileAttribute"/>.
        /// </summary>
        /// <param name="fileNumber">Numéro du fichier.</param>
        public TwsFileAttribute(byte fileNumber)
        {
            // Stored as given. Being a byte, it caps file numbers at 255; Tws5100Allergen, for
            // example, declares 178. Inherited = false keeps subclasses from taking their base's
            // file number.
            this.FileNumber = fileNumber;
        }
    }
}
