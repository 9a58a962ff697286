using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Reflection;

namespace Fentetor.Tws.Metadata
{
    /// <summary>
    /// Métadonnées de la structure d'une entité TWS.
    /// </summary>
    public sealed class TwsEntityMetadata : IOrderable, IComparable<TwsEntityMetadata>
    {
        /// <summary>
        /// Resolved once in the constructor, which rejects types without a usable constructor, so
        /// CreateEntity can always create an instance.
        /// </summary>
        private readonly TypeAccessor _entityTypeAccessor;

        /// <summary>
        /// Type des entités associées.
        /// </summary>
        public Type EntityType { get; }

        /// <summary>
        /// Propriétés de l'entité, ordonnées.
        /// </summary>
        public ReadOnlyCollection<TwsPropertyMetadata> OrderedProperties { get; }

        /// <summary>
        /// Numéro de fichier.
        /// </summary>
        public byte FileNumber { get; }

        /// <summary>
        /// Ordre du type.
        /// </summary>
        public int Order { get; }

        /// <summary>
        /// Taille de l'info (y compris le champ de taille d'info).
        /// </summary>
        public TwsPropertyMetadata RecordSizeProperty { get; }

        /// <summary>
        /// Taille maximum d'un info.
        /// </summary>
        public int MaxRecordSize { get; }

        /// <summary>
        /// Propriétés faisant partie de la clé primaire.
        /// </summary>
        public ReadOnlyCollection<TwsPropertyMetadata> PrimaryKeyProperties { get; }

        /// <summary>
        /// Compare l'ordre de ces métadonnées à celui des métadonnées spécifiées.
        /// </summary>
        /// <param name="other">Métadonnées à comparer.</param>
        /// <returns>Valeur signée indiquant l'ordre respectif des objets comparés.</returns>
        public int CompareTo(TwsEntityMetadata other)
        {
            // A null other sorts first, so this instance compares greater. Only Order is compared,
            // so two metadata with the same Order compare equal.
            return other != null ? Order.CompareTo(other.Order) : 1;
        }

        /// <summary>
        /// Crée une instance de l'entité correspondant aux présentes métadonnées.
        /// </summary>
        /// <returns>Une instance vierge.</returns>
        public TwsEntity CreateEntity()
        {
            // The cast holds because the constructor checks that EntityType derives from
            // TwsEntity.
            return (TwsEntity)_entityTypeAccessor.CreateInstance();
        }

        /// <summary>
        /// Obtient les métadonnées de la propriété sélectionnée.
        /// </summary>
        /// <typeparam name="TEntity">Type de l'entité.</typeparam>
        /// <typeparam name="TMember">Type de la propriété sélectionnée.</typeparam>
        /// <param name="memberSelectorExpression">
        /// Expression sélectionnant la propriété dont on veut les métadonnées.
        /// </param>
        /// <returns>Métadonnées de la propriété.</returns>
        /// <exception cref="ArgumentException">
        /// L'expression doit avoir un paramètre de type <typeparamref name="TEntity"/>.
        /// </exception>
        public TwsPropertyMetadata GetMetadataFor<TEntity, TMember>(Expression<Func<TEntity, TMember>> memberSelectorExpression)
            where TEntity : TwsEntity
        {
            // The types must match exactly. An expression typed on a base or derived entity is
            // rejected even if the property exists there.
            if (EntityType != typeof(TEntity))
            {
                throw new ArgumentException(
                    $"L'expression doit avoir un paramètre de type {EntityType.Name}.",
                    nameof(memberSelectorExpression));
            }

            var member = ReflectionHelper.GetMember(memberSelectorExpression);
            var memberName = member.Name;
            // Matched by name only. First throws InvalidOperationException when the selected
            // member has no TwsPropertyAttribute and so is not in OrderedProperties.
            return OrderedProperties.First(m => m.Name == memberName);
        }

        /// <summary>
        /// Obtient la taille de l'info de l'entité donnée.
        /// </summary>
        /// <param name="entity">Entité dont on veut obtenir la taille.</param>
        /// <returns>Taille de l'info (y compris le champ dédié).</returns>
        public int GetEffectiveRecordSize(TwsEntity entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            // An omitted null field counts SizeIfOmitted and a fixed field counts its fixed size.
            // Any other field is clamped between MinSize and MaxSize. RecordSize is one of the
            // properties, so its own bytes are included.
            return OrderedProperties.Sum(property => property.GetClampedEffectiveBytesSize(property.GetValue(entity)));
        }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            return EntityType.Name;
        }

        /// <summary>
        /// Initialise une instance de la classe <see cref="TwsEntityMetadata"/>.
        /// </summary>
        /// <param name="entityType">Type visé par ces métadonnées.</param>
        /// <param name="fileNumber">Numéro du fichier.</param>
        /// <param name="order">Ordre du type, utilisé pour comparaison.</param>
        /// <param name="orderedProperties">Ensemble ordonné des propriétés visées par ces métadonnées.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="entityType"/> est <c>null</c>.
        /// ou
        /// <paramref name="orderedProperties"/> est <c>null</c>.
        /// </exception>
        public TwsEntityMetadata(
            Type entityType,
            byte fileNumber,
            int order,
            IEnumerable<TwsPropertyMetadata> orderedProperties)
        {
            if (entityType == null)
            {
                throw new ArgumentNullException(nameof(entityType));
            }

            if (orderedProperties == null)
            {
                throw new ArgumentNullException(nameof(orderedProperties));
            }

            if (!typeof(TwsEntity).IsAssignableFrom(entityType))
            {
                throw new ArgumentException($"Le type {entityType} doit dériver de {typeof(TwsEntity)}.", nameof(entityType));
            }

            this.EntityType = entityType;
            this.FileNumber = fileNumber;
            this.Order = order;
            this._entityTypeAccessor = TypeAccessor.GetOrCreate(entityType);
            if (!this._entityTypeAccessor.CanCreateInstance)
            {
                throw new ArgumentException($@"Le type {entityType} devrait avoir un constructeur par défaut public.", nameof(entityType));
            }

            // orderedProperties is enumerated only in this loop. A deferred query from the builder
            // runs here, along with each TwsPropertyMetadata constructor and its checks.
            var orderedPropertyList = new List<TwsPropertyMetadata>(128);
            var primaryKeyProperties = new List<TwsPropertyMetadata>(2);
            TwsPropertyMetadata recordSizeProperty = null;
            int maxRecordSize = 0;
            foreach (var p in orderedProperties)
            {
                orderedPropertyList.Add(p);
                if (p.IsPrimaryKey)
                {
                    primaryKeyProperties.Add(p);
                }

                if (p.Name == nameof(TwsEntity.RecordSize))
                {
                    recordSizeProperty = p;
                }

                // Sum of every field's MaxSize. For example, fields of 4, 2 and 20 bytes give 26.
                maxRecordSize += p.MaxSize;
            }

            orderedPropertyList.VerifyOrders();
            // Drops the unused part of the 128 preallocated slots, since the list lives as long as
            // this object.
            orderedPropertyList.Capacity = orderedPropertyList.Count;
            this.OrderedProperties = orderedPropertyList.AsReadOnly();

            // Checked after the loop so that every property has been seen. The entity must declare
            // a RecordSize property that carries TwsPropertyAttribute.
            if (recordSizeProperty == null)
            {
                throw new InvalidOperationException(
                    $@"Impossible de trouver la propriété {nameof(TwsEntity.RecordSize)} dans les propriétés fournies pour {entityType}.");
            }

            // Sum over int? skips nulls. Key fields are never null here, because
            // TwsPropertyMetadata requires a fixed size for them.
            var primaryKeySize = primaryKeyProperties.Sum(p => p.FixedSize);
            // The key must total exactly 4 bytes, for example one 4-byte Int32 or two 2-byte
            // fields. An entity with no key field sums to 0 and fails.
            if (primaryKeySize != 4)
            {
                throw new InvalidOperationException($@"La clé primaire sur {entityType} a une taille de {primaryKeySize} octet(s) au lieu de 4.");
            }

            MaxRecordSize = maxRecordSize;
            RecordSizeProperty = recordSizeProperty;
            PrimaryKeyProperties = primaryKeyProperties.AsReadOnly();
        }
    }
}
