using System;
using JetBrains.Annotations;

namespace Fentetor.Tws.Metadata
{
    /// <summary>
    /// Surcharge la configuration de l'encodage des données pour les types échelle spécifiés.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    [PublicAPI]
    public sealed class OverrideIntegralEncodingAttribute : Attribute
    {
        /// <summary>
        /// Type d'échelle sur lequel prend effet la dérogation.
        /// </summary>
        public ScaleType ScaleType { get; }

        /// <summary>
        /// Encodage utilisé par le type d'échelle visé.
        /// </summary>
        public IntegralEncoding IntegralEncoding { get; }

        /// <summary>
        /// Initialise une instance de la classe <see cref="OverrideIntegralEncodingAttribute"/>.
        /// </summary>
        /// <param name="scaleType">Type d'échelle sur lequel prend effet la dérogation.</param>
        /// <param name="integralEncoding">
        /// Encodage utilisé par le <see cref="ScaleType"/> visé.
        /// </param>
        public OverrideIntegralEncodingAttribute(ScaleType scaleType, IntegralEncoding integralEncoding)
        {
            // Neither value is checked here. AllowMultiple lets one property carry several of
            // these attributes, each pairing a scale type with its own encoding; nothing here
            // stops two from naming the same scale type.
            this.ScaleType = scaleType;
            this.IntegralEncoding = integralEncoding;
        }
    }
}
