using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Threading;
using Fentetor.Tws.Entities;
using JetBrains.Annotations;

namespace Fentetor.Tws.Metadata
{
    /// <summary>
    /// Gestionnaire de métadonnées.
    /// </summary>
    public sealed class TwsMetadataManager
    {
        /// <summary>
        /// Built on the first access to Default, from the assembly of TwsEntity.
        /// ExecutionAndPublication makes concurrent first callers share a single build. An
        /// exception thrown by the build is cached and rethrown on every later access.
        /// </summary>
        private static readonly Lazy<TwsMetadataManager> _lazyDefault;

        /// <summary>
        /// Keyed on the exact entity type, so lookups for a base or derived type miss.
        /// </summary>
        private readonly Dictionary<Type, TwsEntityMetadata> _metadataByEntityType;

        /// <summary>
        /// Métadonnées ordonnées.
        /// </summary>
        public ReadOnlyCollection<TwsEntityMetadata> OrderedMetadatas { get; }

        /// <summary>
        /// Gestionnaire par défaut.
        /// </summary>
        [NotNull]
        public static TwsMetadataManager Default => _lazyDefault.Value;

        /// <summary>
        /// Crée un nouveau builder.
        /// </summary>
        [NotNull]
        public static TwsMetadataManagerBuilder Builder()
        {
            return new TwsMetadataManagerBuilder();
        }

        /// <summary>
        /// Obtient les métadonnées pour le type d'entité donné.
        /// </summary>
        /// <param name="underlyingType">Type d'entité.</param>
        /// <returns>Métadonnées correspondantes.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="underlyingType"/> est <c>null</c>.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Pas de meta-données trouvées pour <paramref name="underlyingType"/>.
        /// </exception>
        [NotNull]
        public TwsEntityMetadata GetForType([NotNull] Type underlyingType)
        {
            if (underlyingType == null)
            {
                throw new ArgumentNullException(nameof(underlyingType));
            }

            if (!_metadataByEntityType.TryGetValue(underlyingType, out var metadata))
            {
                throw new ArgumentException($"Pas de meta-données trouvées pour {underlyingType}.", nameof(underlyingType));
            }

            return metadata;
        }

        /// <summary>
        /// Cherche les métadonnées pour le type d'entité donné.
        /// </summary>
        /// <param name="underlyingType">Type d'entité.</param>
        /// <returns>Métadonnées correspondantes ou <c>null</c> si introuvables.</returns>
        [CanBeNull]
        public TwsEntityMetadata FindForType([CanBeNull] Type underlyingType)
        {
            // Null-tolerant counterpart of GetForType: a null or unknown type gives null instead
            // of an exception.
            return underlyingType != null && _metadataByEntityType.TryGetValue(underlyingType, out var result)
                ? result
                : null;
        }

        /// <summary>
        /// Obtient les métadonnées de la propriété sélectionnée d'un type d'entité.
        /// </summary>
        /// <typeparam name="TEntity">Type de l'entité.</typeparam>
        /// <typeparam name="TMember">Type de la propriété sélectionnée.</typeparam>
        /// <param name="memberSelectorExpression">Expression sélectionnant la propriété.</param>
        /// <returns>Métadonnées de la propriété.</returns>
        /// <exception cref="System.ArgumentException">
        /// Pas de meta-données trouvées pour <typeparamref name="TEntity"/>.
        /// </exception>
        [NotNull]
        public TwsPropertyMetadata GetPropertyMetadataFor<TEntity, TMember>(Expression<Func<TEntity, TMember>> memberSelectorExpression)
            where TEntity : TwsEntity
        {
            // Throws ArgumentException when TEntity is unknown. Throws InvalidOperationException
            // from First when the selected member has no metadata.
            return GetForType(typeof(TEntity)).GetMetadataFor(memberSelectorExpression);
        }

        static TwsMetadataManager()
        {
            _lazyDefault = new Lazy<TwsMetadataManager>(
                () => Builder().AddDefaultAssembly().Build(),
                LazyThreadSafetyMode.ExecutionAndPublication);
        }

        /// <summary>
        /// Initialise une instance de la classe <see cref="TwsMetadataManager"/>.
        /// </summary>
        /// <param name="orderedMetadatas">Métadonnées ordonnées.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="orderedMetadatas"/> est <c>null</c>.
        /// </exception>
        public TwsMetadataManager(IEnumerable<TwsEntityMetadata> orderedMetadatas)
        {
            if (orderedMetadatas == null)
            {
                throw new ArgumentNullException(nameof(orderedMetadatas));
            }

            var l = new List<TwsEntityMetadata>(128);
            var d = new Dictionary<Type, TwsEntityMetadata>(128);
            // The sequence is enumerated once. A deferred builder query builds all entity metadata
            // during this loop.
            foreach (var meta in orderedMetadatas)
            {
                l.Add(meta);
                // Dictionary.Add throws ArgumentException if the sequence yields the same
                // EntityType twice.
                d.Add(meta.EntityType, meta);
            }

            l.VerifyOrders();
            this.OrderedMetadatas = l.AsReadOnly();
            this._metadataByEntityType = d;
        }
    }
}
