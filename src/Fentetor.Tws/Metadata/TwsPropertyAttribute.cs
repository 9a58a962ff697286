using System;
using JetBrains.Annotations;

namespace Fentetor.Tws.Metadata
{
    /// <summary>
    /// Exprime un champ d'un enregistrement.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    [MeansImplicitUse]
    public class TwsPropertyAttribute : Attribute
    {
        private int _minSize;
        private int _bcdMaxLength;

        /// <summary>
        /// Obtient l'ordre du champ dans l'enregistrement.
        /// </summary>
        /// <value>L'ordre du champ dans l'enregistrement.</value>
        public int Order { get; }

        /// <summary>
        /// Obtient la taille du champ tel que spécifié dans le fichier TWS.
        /// </summary>
        /// <value>La taille du champ tel que spécifié dans le fichier TWS.</value>
        public int Size { get; }

        /// <summary>
        /// Obtient la contrainte de taille sur le champ.
        /// </summary>
        /// <value>La contrainte de taille sur le champ.</value>
        public SizeConstraint Constraint { get; }

        /// <summary>
        /// Obtient ou définit la taille maximum en caractères BCD du champ entier.
        /// </summary>
        /// <value>La taille maximum en caractères BCD du champ entier.</value>
        /// <remarks>
        /// <para>
        /// Pour les champs utilisant l'encodage BCD, la taille maximum des entiers représentés en BCD doit être spécifiée.
        /// </para>
        /// <para>
        /// Si zéro, prendra automatiquement la taille en octets multipliée par deux comme taille en caractères BCD maximum.
        /// </para>
        /// </remarks>
        public int BcdMaxLength
        {
            // 0 means unset. For BCD fields, TwsPropertyMetadata then uses twice the maximum size
            // in bytes. Non-BCD fields must leave it at 0.
            get => this._bcdMaxLength;
            set
            {
                // Size is already assigned here, because the constructor runs before named
                // arguments are applied. For example, with Size 3 the allowed range is 0 to 6
                // digits, two per byte.
                if (value < 0 || value > Size * 2)
                {
                    throw new ArgumentOutOfRangeException(nameof(value), $"La valeur doit être comprise entre 0 et {Size * 2}.");
                }

                this._bcdMaxLength = value;
            }
        }

        /// <summary>
        /// Obtient ou définit l'encodage pour les types intégraux.
        /// </summary>
        /// <value>L'encodage pour les types intégraux.</value>
        public IntegralEncoding IntegralEncoding { get; set; }
        
        /// <summary>
        /// Obtient ou définit la taille minimum du champ.
        /// </summary>
        /// <value>
        /// La taille minimum du champ.
        /// Zéro pour utiliser la valeur par défaut par type.
        /// </value>
        /// <exception cref="System.InvalidOperationException">MinSize ne peut être changé pour le type de taille <see cref="SizeConstraint.Fixed"/>.</exception>
        public int MinSize
        {
            get => this._minSize;
            set
            {
                // Fixed fields take their minimum from Size, so only Max fields accept this
                // setting. Constraint is set by the constructor, so it is known at this point.
                if (this.Constraint == SizeConstraint.Fixed)
                {
                    throw new InvalidOperationException("MinSize ne peut être changé sur une propriété de taille fixe.");
                }

                this._minSize = value;
            }
        }
        
        /// <summary>
        /// Obtient ou définit le format de date BCD le cas échéant.
        /// </summary>
        /// <value>Le format de date BCD le cas échéant.</value>
        [CanBeNull]
        public string DateTimeBcdFormat { get; set; }

        /// <summary>
        /// Obtient ou définit si le champ peut être omis.
        /// </summary>
        /// <value>Si le champ peut être omis.</value>
        public bool CanBeOmitted { get; set; }

        /// <summary>
        /// Obtient ou définit la taille du champ si celui-ci est omis.
        /// </summary>
        /// <value>La taille du champ si celui-ci est omis.</value>
        public int SizeIfOmitted { get; set; }

        /// <summary>
        /// Obtient ou définit si le champ fait partie ou non de la clé primaire.
        /// </summary>
        /// <value>Si le champ fait partie ou non de la clé primaire.</value>
        public bool IsPrimaryKey { get; set; }

        /// <summary>
        /// Initialise une instance de la classe <see cref="TwsPropertyAttribute"/>.
        /// </summary>
        /// <param name="order">L'ordre du champ dans l'enregistrement.</param>
        /// <param name="size">
        /// Taille maximum autorisée pour le champ 
        /// lorsque <paramref name="constraint"/> vaut <see cref="SizeConstraint.Max"/>,
        /// ou taille exacte lorsque la contrainte a pour valeur <see cref="SizeConstraint.Fixed"/>.
        /// </param>
        /// <param name="constraint">Contrainte de taille.</param>
        public TwsPropertyAttribute(int order, int size, SizeConstraint constraint = SizeConstraint.Fixed)
        {
            // These are set before any named-argument setter runs. The range check in BcdMaxLength
            // and the Fixed check in MinSize depend on that.
            this.Order = order;
            this.Size = size;
            this.Constraint = constraint;
        }
    }
}
