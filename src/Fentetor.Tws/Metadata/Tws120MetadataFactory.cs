using System;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;
using Fentetor.Tws.Reflection;

namespace Fentetor.Tws.Metadata
{
    /// <summary>
    /// Primitives de création des objets métier.
    /// </summary>
    public static class Tws120MetadataFactory
    {
        /// <summary>
        /// Built once for Tws120Entity and shared by every property metadata this factory creates,
        /// whatever file number is requested.
        /// </summary>
        private static readonly TypeAccessor _typeAccessor = TypeAccessor.GetOrCreate(typeof(Tws120Entity));

        /// <summary>
        /// Crée les métadonnées représentant les informations normatives de fichiers typés TWS120 ou TWS121.
        /// </summary>
        /// <param name="fileNumber">Numéro du fichier : TWS120 ou TWS121.</param>
        /// <param name="codeEncoding">Encodage du code.</param>
        /// <returns>Métadonnées correspondantes.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// Le type d'encodage spécifié est invalide.
        /// </exception>
        public static TwsEntityMetadata CreateMetadata(byte fileNumber, IntegralEncoding codeEncoding)
        {
            // Only BCD and the two binary byte orders suit the numeric code; any other value,
            // including an undefined enum value, throws before any metadata is built.
            if (codeEncoding != IntegralEncoding.Bcd &&
                codeEncoding != IntegralEncoding.BinaryBigEndian &&
                codeEncoding != IntegralEncoding.BinaryLittleEndian)
            {
                throw new ArgumentOutOfRangeException("codeEncoding", "Le type d'encodage spécifié est invalide.");
            }

            // Record layout in order: a 4-byte code as primary key, a 2-byte big-endian record
            // size, then 1 to 65530 bytes of raw data.
            return new TwsEntityMetadata(typeof(Tws120Entity), fileNumber, 1, new[]
                {
                    CreateProperty(nameof(Tws120Entity.Code), new TwsPropertyAttribute(1, 4, SizeConstraint.Fixed)
                    {
                        IsPrimaryKey = true,
                        IntegralEncoding = codeEncoding
                    }),
                    CreateProperty(nameof(Tws120Entity.RecordSize), new TwsPropertyAttribute(2, 2, SizeConstraint.Fixed)
                    {
                        IntegralEncoding = IntegralEncoding.BinaryBigEndian
                    }),
                    CreateProperty(nameof(Tws120Entity.CsvData), new TwsPropertyAttribute(3, 65530, SizeConstraint.Max)
                    {
                        MinSize = 1
                    })
                });
        }

        private static TwsPropertyMetadata CreateProperty(string propertyName, TwsPropertyAttribute attribute)
        {
            // nameof keeps the names in step with the entity; Code and RecordSize come from the
            // base class, which GetProperty still finds as public properties.
            return new TwsPropertyMetadata(typeof(Tws120Entity).GetProperty(propertyName), _typeAccessor, attribute);
        }
    }
}
