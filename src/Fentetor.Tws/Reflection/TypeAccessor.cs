using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace Fentetor.Tws.Reflection
{
    /// <summary>
    /// Accesseur vers les propriétés instances d'un type, y compris d'un type imbriqué privé.
    /// </summary>
    public sealed class TypeAccessor
    {
        /// <summary>
        /// One accessor per type, shared by all threads; under contention GetOrAdd may build more
        /// than one, but only one is stored and returned.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, TypeAccessor> _accessors = new ConcurrentDictionary<Type, TypeAccessor>();

        private readonly Type _type;
        /// <summary>
        /// Written only by the constructor, so later concurrent reads don't race with writes; name
        /// lookup is case-sensitive.
        /// </summary>
        private readonly Dictionary<string, PropertyInfo> _properties = new Dictionary<string, PropertyInfo>();

        /// <summary>
        /// Indique si le type possède un constructeur par défaut public.
        /// </summary>
        public bool CanCreateInstance { get; }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété nommée de l'instance donnée.
        /// </summary>
        /// <param name="target">Instance du type.</param>
        /// <param name="name">Nom de la propriété.</param>
        /// <exception cref="ArgumentOutOfRangeException">Le type ne possède pas la propriété nommée.</exception>
        public object this[object target, string name]
        {
            get => this.GetProperty(name).GetValue(target);
            set => this.GetProperty(name).SetValue(target, value);
        }

        /// <summary>
        /// Obtient l'accesseur du type donné, créé une seule fois par type.
        /// </summary>
        /// <param name="type">Type visé.</param>
        /// <returns>L'accesseur du type.</returns>
        public static TypeAccessor GetOrCreate(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            return _accessors.GetOrAdd(type, t => new TypeAccessor(t));
        }

        /// <summary>
        /// Crée une instance du type par son constructeur par défaut.
        /// </summary>
        /// <returns>Une instance vierge.</returns>
        public object CreateInstance()
        {
            // CanCreateInstance is not consulted here, so callers should check it before calling.
            return Activator.CreateInstance(this._type);
        }

        private PropertyInfo GetProperty(string name)
        {
            if (!this._properties.TryGetValue(name, out var property))
            {
                throw new ArgumentOutOfRangeException(nameof(name), $"Le type {this._type} ne possède pas la propriété {name}.");
            }

            return property;
        }

        private TypeAccessor(Type type)
        {
            this._type = type;
            // GetConstructor with Type.EmptyTypes finds only a public parameterless constructor,
            // and abstract types are excluded even when they declare one.
            this.CanCreateInstance = !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null;
            foreach (var property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                // Assignment rather than Add, so a name listed twice, as with a property hidden by
                // new, does not throw and the last one listed wins.
                this._properties[property.Name] = property;
            }
        }
    }
}
