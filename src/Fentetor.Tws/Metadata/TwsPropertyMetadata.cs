using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Fentetor.Tws.Reflection;

namespace Fentetor.Tws.Metadata
{
    /// <summary>
    /// Métadonnées d'une propriété d'une entité TWS.
    /// </summary>
    public sealed class TwsPropertyMetadata : IOrderable, IComparable<TwsPropertyMetadata>
    {
        /// <summary>
        /// Accessor for the declaring entity type. Values are read and written through it by
        /// property name.
        /// </summary>
        private readonly TypeAccessor _typeAccessor;
        private readonly IntegralEncoding _integralEncoding;
        /// <summary>
        /// Null when the property has no OverrideIntegralEncodingAttribute. Lookups then fall back
        /// to _integralEncoding.
        /// </summary>
        private readonly Dictionary<ScaleType, IntegralEncoding> _overriddenIntegralEncodings;

        /// <summary>
        /// Valeur en métadonnées de la propriété.
        /// </summary>
        public PropertyInfo PropertyInfo { get; }

        /// <summary>
        /// Type non nullable de la propriété.
        /// </summary>
        public Type NonNullablePropertyType { get; }

        /// <summary>
        /// Ordre de la propriété.
        /// </summary>
        public int Order { get; }

        /// <summary>
        /// Taille maximum de la propriété.
        /// </summary>
        public int MaxSize { get; }

        /// <summary>
        /// Taille minimum de la propriété.
        /// </summary>
        public int MinSize { get; }

        /// <summary>
        /// Taille maximum BCD de la propriété de type entier codée en BCD.
        /// </summary>
        public int BcdMaxLength { get; }
        
        /// <summary>
        /// Format BCD de la propriété de type DateTime.
        /// </summary>
        public string DateTimeBcdFormat { get; }

        /// <summary>
        /// Le cas échéant, indique si la propriété peut être omise.
        /// </summary>
        public bool CanBeOmitted { get; }

        /// <summary>
        /// Le cas échéant, donne la taille de la propriété si elle est omise.
        /// </summary>
        public int SizeIfOmitted { get; }

        /// <summary>
        /// Si la propriété possède une taille fixe, indique cette taille.
        /// </summary>
        public int? FixedSize { get; }

        /// <summary>
        /// Indique si cette propriété fait partie de la clé primaire d'un enregistrement.
        /// </summary>
        public bool IsPrimaryKey { get; }

        /// <summary>
        /// Nom de la propriété. Duplique <see cref="PropertyInfo"/>.<see cref="PropertyInfo.Name"/>.
        /// </summary>
        public string Name => this.PropertyInfo.Name;

        /// <summary>
        /// Obtient la valeur de la propriété pour l'entité donnée.
        /// </summary>
        /// <param name="entity">Entité.</param>
        /// <returns>Valeur de la propriété.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="entity"/> est <c>null</c>.
        /// </exception>
        public object GetValue(object entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            return this._typeAccessor[entity, this.PropertyInfo.Name];
        }

        /// <summary>
        /// Attribue la valeur de la propriété à l'entité donnée.
        /// </summary>
        /// <param name="entity">Entité.</param>
        /// <param name="value">Valeur de la propriété.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="entity"/> est <c>null</c>.
        /// </exception>
        public void SetValue(object entity, object value)
        {
            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }
            
           this._typeAccessor[entity, this.PropertyInfo.Name] = value;
        }

        /// <summary>
        /// Compare l'instance courante à un objet du même type et renvoie un entier qui indique si l'instance courante précède, suit ou survient dans le même ordre que l'objet spécifié dans l'ordre des événements.
        /// </summary>
        /// <returns>
        /// Valeur signée indiquant l'ordre respectif des objets comparés.
        /// </returns>
        /// <param name="other">Un objet à comparer à cette instance.</param>
        public int CompareTo(TwsPropertyMetadata other)
        {
            // A null other sorts first. Only Order is compared, so equal orders compare equal.
            return other != null ? Order.CompareTo(other.Order) : 1;
        }

        /// <summary>
        /// Obtient la taille effective en octets de la propriété pour la valeur donnée.
        /// </summary>
        /// <param name="value">Valeur de la propriété.</param>
        /// <returns>Taille effective en octets de la propriété.</returns>
        /// <exception cref="System.ArgumentException">
        /// Valeur de propriété non attendue : '<paramref name="value"/>'.
        /// </exception>
        internal int GetClampedEffectiveBytesSize(object value)
        {
            // Checked first: a null on an omittable field counts SizeIfOmitted, even when the
            // field also has a fixed size.
            if (value == null && this.CanBeOmitted)
            {
                return this.SizeIfOmitted;
            }

            // Fixed fields ignore the value. Integers, dates and other non-string, non-array
            // values are accepted only through this branch.
            if (this.FixedSize != null)
            {
                return this.FixedSize.Value;
            }

            int size;
            switch (value)
            {
                // A null on a non-omittable variable field counts as empty, and is then raised to
                // MinSize below.
                case null:
                    size = 0;
                    break;
                case string s: // Note: seule la compatibilité CP1252 est supportée
                    // Counted in code page 1252, a single-byte code page.
                    size = CommonEncodings.Cp1252Encoding.GetByteCount(s);
                    break;
                case byte[] buf:
                    size = buf.Length;
                    break;
                default:
                    throw new ArgumentException($"Valeur de propriété non attendue : {value}.", nameof(value));
            }

            // Clamped between MinSize and MaxSize. For example, with MinSize 1 and MaxSize 20, an
            // empty string counts 1 and a 30-byte string counts 20.
            if (size < this.MinSize)
            {
                size = this.MinSize;
            }

            if (size > this.MaxSize)
            {
                size = this.MaxSize;
            }

            return size;
        }

        /// <summary>
        /// Obtient l'encodage usité pour le type d'échelle spécifié.
        /// </summary>
        /// <param name="scaleType">Type d'échelle.</param>
        /// <returns>L'encodage usité pour le type d'échelle spécifié.</returns>
        public IntegralEncoding GetIntegralEncoding(ScaleType scaleType)
        {
            // A per-scale override wins. Only the base encoding is checked by
            // VerifyCoherentSizeValue; the overrides are not.
            return this._overriddenIntegralEncodings != null && this._overriddenIntegralEncodings.TryGetValue(scaleType, out var scaleIntegralEncoding)
                ? scaleIntegralEncoding
                : this._integralEncoding;
        }

        private void VerifyCoherentCanBeOmittedValue()
        {
            // Nullable<T> must be omittable and a non-nullable value type must not be. Reference
            // types such as string and byte[] may be either.
            if (ReflectionHelper.IsNullableType(this.PropertyInfo.PropertyType))
            {
                if (!this.CanBeOmitted)
                {
                    throw new InvalidOperationException($"CanBeOmitted doit être vrai pour la propriété nullable {this.PropertyInfo}.");
                }
            }
            else
            {
                if (this.PropertyInfo.PropertyType.IsValueType && this.CanBeOmitted)
                {
                    throw new InvalidOperationException($"CanBeOmitted doit être faux pour la propriété non-nullable {this.PropertyInfo}.");
                }
            }

            // A size for the omitted case is allowed only when omission is; otherwise it must stay
            // 0.
            if (this.SizeIfOmitted > 0 && !this.CanBeOmitted)
            {
                throw new InvalidOperationException($"SizeIfOmitted doit être 0 pour la propriété {this.PropertyInfo}.");
            }
        }

        /// <summary>
        /// Throws on failure whatever the build configuration, so these checks also run in release
        /// builds.
        /// </summary>
        static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                throw new InvalidOperationException(message);
            }
        }

        private void VerifyCoherentSizeValue()
        {
            // Verification size
            void VerifyFixedSizeIs(int expected) => Assert(this.FixedSize == expected,
                $@"La taille devrait être une taille fixe de {expected} pour la propriété {this.PropertyInfo}.");
            // FixedSize is null for Max fields, and a comparison with null is false. So every
            // check here also rejects a variable-size field of these types.
            void VerifyFixedSizeIsBetween1And(int expected) => Assert(this.FixedSize >= 1 && this.FixedSize <= expected,
                $@"La taille devrait être une taille fixe comprise entre 1 et {expected} pour la propriété {this.PropertyInfo}.");
            void VerifyIntegralEncodingIsBcd() => Assert(this._integralEncoding == IntegralEncoding.Bcd,
                $@"L'encodage intégral devrait être {IntegralEncoding.Bcd} pour la propriété {this.PropertyInfo}.");
            // A nullable property is checked by its underlying type, so int? follows the Int32
            // rules.
            var t = this.NonNullablePropertyType;
            // GetTypeCode reports an enum by its underlying type, so an int-backed enum passes the
            // Int32 rules.
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean:
                    VerifyFixedSizeIs(1);
                    break;

                case TypeCode.Byte:
                    VerifyFixedSizeIs(1);
                    break;

                // An integer may take fewer bytes than its CLR width, for example an Int32 stored
                // in 3 bytes. More than 4 is rejected.
                case TypeCode.Int32:
                    VerifyFixedSizeIsBetween1And(4);
                    break;

                case TypeCode.Int64:
                    VerifyFixedSizeIsBetween1And(8);
                    break;

                // Dates must be fixed, 1 to 4 bytes, with a base encoding of Bcd and a non-empty
                // DateTimeBcdFormat.
                case TypeCode.DateTime:
                    VerifyFixedSizeIsBetween1And(4);
                    VerifyIntegralEncodingIsBcd();
                    Assert(!string.IsNullOrEmpty(DateTimeBcdFormat),
                        $@"Le type de format de date devrait être spécifié pour la propriété {this.PropertyInfo}.");
                    break;

                // TimeSpan and byte[] have TypeCode.Object and land here. Other codes such as
                // Int16, UInt32, Char or Decimal also land here and are rejected.
                default:
                    // TimeSpan follows the date size and BCD rules, but needs no format. byte[]
                    // accepts any size and either constraint.
                    if (t == typeof(TimeSpan))
                    {
                        VerifyFixedSizeIsBetween1And(4);
                        VerifyIntegralEncodingIsBcd();
                    }
                    else if (t != typeof(byte[]))
                    {
                        throw new InvalidOperationException($"Type non supporté {t} pour la propriété {this.PropertyInfo}.");
                    }

                    break;

                // Strings accept any size and either constraint.
                case TypeCode.String:
                    break;
            }
        }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            return $"{this.PropertyInfo.DeclaringType.Name}.{this.Name} [{this.Order}]";
        }

        /// <summary>Détermine si la propriété est concernée par le type d'échelle spécifié.</summary>
        /// <param name="scaleType">Type d'échelle.</param>
        /// <returns><c>vrai</c> pour les propriétés sans restriction d'échelle.</returns>
        /// <remarks>
        /// À ce stade du développement, toutes les propriétés sont utilisées quel que soit le type d'échelle.
        /// </remarks>
        public bool IsForScaleType(ScaleType scaleType)
        {
            return true;
        }

        /// <summary>
        /// Initialise une instance de la classe <see cref="TwsPropertyMetadata"/>.
        /// </summary>
        /// <param name="propertyInfo">Valeur en métadonnées de la propriété.</param>
        /// <param name="typeAccessor">Accesseur vers les propriétés instances d'un type de données TWS.</param>
        /// <param name="attribute">Attribut décrivant la propriété.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="propertyInfo"/> est <c>null</c>.
        /// ou
        /// <paramref name="attribute"/> est <c>null</c>.
        /// ou
        /// <paramref name="typeAccessor"/> est <c>null</c>.
        /// </exception>
        /// <exception cref="System.InvalidOperationException">
        /// Etat interne invalide :
        /// type de format de date non spécifié pour une propriété de type <see cref="DateTime"/>.
        /// ou
        /// Etat interne invalide :
        /// valeur inattendue de propriété <see cref="TwsPropertyAttribute.Constraint"/>.
        /// ou
        /// Etat interne invalide :
        /// clé primaire ne possédant pas de taille fixe.
        /// </exception>
        public TwsPropertyMetadata(PropertyInfo propertyInfo, TypeAccessor typeAccessor, TwsPropertyAttribute attribute)
        {
            if (propertyInfo == null)
            {
                throw new ArgumentNullException(nameof(propertyInfo));
            }

            if (typeAccessor == null)
            {
                throw new ArgumentNullException(nameof(typeAccessor));
            }

            if (attribute == null)
            {
                throw new ArgumentNullException(nameof(attribute));
            }

            this.PropertyInfo = propertyInfo ?? throw new ArgumentNullException(nameof(propertyInfo));
            this._typeAccessor = typeAccessor ?? throw new ArgumentNullException(nameof(typeAccessor));
            // Unwraps Nullable<T> for the size checks. The declared type is still used by the
            // omission checks.
            this.NonNullablePropertyType = ReflectionHelper.GetNonNullableType(propertyInfo.PropertyType);
            this.Order = attribute.Order;
            this.DateTimeBcdFormat = attribute.DateTimeBcdFormat;
            this.CanBeOmitted = attribute.CanBeOmitted;
            this.SizeIfOmitted = attribute.SizeIfOmitted;
            // Runs before the sizes are set, since it reads only the property type, CanBeOmitted
            // and SizeIfOmitted.
            this.VerifyCoherentCanBeOmittedValue();

            switch (attribute.Constraint)
            {
                case SizeConstraint.Fixed:
                    // A fixed field has FixedSize, MinSize and MaxSize all equal to Size. For
                    // example, Size 4 gives 4 for all three.
                    this.FixedSize = this.MinSize = this.MaxSize = attribute.Size;
                    break;
                case SizeConstraint.Max:
                    this.MaxSize = attribute.Size;
                    this.MinSize = attribute.MinSize;
                    // An unset MinSize (0) fails here, so every Max field must set MinSize between
                    // 1 and Size.
                    Assert(this.MinSize >= 1,
                        $@"La taille minimale devrait être au moins 1 pour la propriété {propertyInfo}.");
                    Assert(this.MinSize <= this.MaxSize,
                        $@"La taille minimale devrait être au plus {this.MaxSize} pour la propriété {propertyInfo}.");
                    break;
                default:
                    throw new InvalidOperationException($"Contrainte {attribute.Constraint} inconnue pour la propriété {propertyInfo}.");
            }

            this.IsPrimaryKey = attribute.IsPrimaryKey;
            if (this.IsPrimaryKey)
            {
                // Key fields must be fixed so that TwsEntityMetadata can sum them to its required
                // 4 bytes.
                if (this.FixedSize == null)
                {
                    throw new InvalidOperationException($"La propriété {propertyInfo} faisant partie de la clé primaire doit posséder une taille fixe.");
                }
            }

            this._integralEncoding = attribute.IntegralEncoding;
            var overridenIntegralEncodingAttributes = propertyInfo.GetCustomAttributes<OverrideIntegralEncodingAttribute>().ToArray();
            if (overridenIntegralEncodingAttributes.Length > 0)
            {
                // ToDictionary throws ArgumentException if two overrides name the same ScaleType.
                this._overriddenIntegralEncodings = overridenIntegralEncodingAttributes.ToDictionary(attr => attr.ScaleType, attr => attr.IntegralEncoding);
            }

            if (this._integralEncoding == IntegralEncoding.Bcd)
            {
                // 0 means twice MaxSize, for example 3 bytes give 6 digits, two per byte. The
                // attribute setter already caps it at the same bound.
                this.BcdMaxLength = attribute.BcdMaxLength;
                if (this.BcdMaxLength == 0)
                {
                    this.BcdMaxLength = this.MaxSize * 2;
                }
            }
            else
            {
                // Non-BCD fields must leave BcdMaxLength at 0, so the property stays 0 for them.
                Assert(attribute.BcdMaxLength == 0,
                    $@"BcdMaxLength devrait être zéro pour la propriété non-BCD {propertyInfo}.");
            }

            // Runs last, since it reads FixedSize, _integralEncoding and DateTimeBcdFormat, which
            // are all set above.
            this.VerifyCoherentSizeValue();
        }
    }
}
