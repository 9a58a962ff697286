/*
 * Gathers entity types and assemblies, then at build time scans every added assembly for concrete
 * TwsEntity types marked with TwsFileAttribute and appends the explicitly added types. It orders
 * the combined list with DepthFirstTopoSort along the DependsOnAttribute links and turns each type
 * into a TwsEntityMetadata. The result goes to a TwsMetadataManager, which indexes it by entity
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Reflection;

namespace Fentetor.Tws.Metadata
{
    /// <summary>
    /// Facilite la création d'un <see cref="TwsMetadataManager"/>.
    /// </summary>
    public sealed class TwsMetadataManagerBuilder
    {
        private readonly List<Type> _types = new List<Type>();
        private readonly List<Assembly> _assemblies = new List<Assembly>();

        /// <summary>
        /// The same filter serves explicit types and assembly scanning. The attribute check passes
        /// false for inherit, so a subclass of a marked entity needs its own TwsFileAttribute.
        /// </summary>
        private static bool IsValidEntityType(Type type)
        {
            return
                !type.IsAbstract &&
                !type.IsGenericTypeDefinition &&
                typeof(TwsEntity).IsAssignableFrom(type) &&
                type.IsDefined(typeof(TwsFileAttribute), false);
        }

        /// <summary>
        /// Ajoute un type.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <returns>Fluent.</returns>
        public TwsMetadataManagerBuilder AddType(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            if (!IsValidEntityType(type))
            {
                throw new ArgumentException(
                    $"Le type {type} doit être concret, dériver de {typeof(TwsEntity)} et posséder l'attribut {typeof(TwsFileAttribute)}.",
                    nameof(type));
            }

            // Types are only stored here; their metadata is built later, in Build.
            this._types.Add(type);
            return this;
        }

        /// <summary>
        /// Ajoute un type.
        /// </summary>
        /// <typeparam name="T">Type.</typeparam>
        /// <returns>Fluent.</returns>
        public TwsMetadataManagerBuilder AddType<T>() where T : TwsEntity
        {
            return this.AddType(typeof(T));
        }

        /// <summary>
        /// Ajoute un assembly.
        /// </summary>
        /// <param name="assembly">Assembly.</param>
        /// <returns>Fluent.</returns>
        public TwsMetadataManagerBuilder AddAssembly(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException(nameof(assembly));
            }

            this._assemblies.Add(assembly);
            return this;
        }

        /// <summary>
        /// Ajoute l'assembly contenant <see cref="TwsEntity"/>.
        /// </summary>
        /// <returns>Fluent.</returns>
        public TwsMetadataManagerBuilder AddDefaultAssembly()
        {
            // The Default manager is built from this assembly alone.
            this._assemblies.Add(typeof(TwsEntity).Assembly);
            return this;
        }

        /// <summary>
        /// The index is the zero-based position after sorting, so the first type gets Order 1 and
        /// the third gets Order 3. fileAttribute cannot be null, because every type reaching here
        /// passed IsValidEntityType.
        /// </summary>
        private static TwsEntityMetadata CreateTwsEntityMetadata(Type entityType, int index)
        {
            var fileAttribute = entityType.GetCustomAttribute<TwsFileAttribute>();
            var entityTypeAccessor = TypeAccessor.GetOrCreate(entityType);
            // Properties without TwsPropertyAttribute are skipped. The rest are sorted by the
            // attribute's Order, which TwsEntityMetadata then verifies.
            var orderedProperties = (from p in entityType.GetProperties()
                                     let x = new KeyValuePair<PropertyInfo, TwsPropertyAttribute>(p, p.GetCustomAttribute<TwsPropertyAttribute>())
                                     where x.Value != null
                                     orderby x.Value.Order
                                     select new TwsPropertyMetadata(x.Key, entityTypeAccessor, x.Value));
            return new TwsEntityMetadata(
                entityType,
                fileAttribute.FileNumber,
                index + 1,
                orderedProperties);
        }

        /// <summary>
        /// Construit un <see cref="TwsMetadataManager"/>.
        /// </summary>
        /// <returns>Le gestionnaire construit.</returns>
        public TwsMetadataManager Build()
        {
            // Select passes each type's position as the index. The chain is lazy, so GetTypes, the
            // sort and metadata creation all run while the manager's constructor enumerates it,
            // and their exceptions surface there.
            var entityMetadatas = _assemblies.SelectMany(a => a.GetTypes()).Where(IsValidEntityType)
                .Concat(_types).DepthFirstTopoSort<Type>(type => type.GetCustomAttributes<DependsOnAttribute>().Select(attr => attr.DependentOnType))
                .Select(CreateTwsEntityMetadata);

            return new TwsMetadataManager(entityMetadatas);
        }
    }
}
