// ReSharper disable UnusedMember.Global

namespace JetBrains.Annotations
{
    /// <summary>
    /// Constrains which classes the decorated attribute may be applied to, naming the required base
    /// in BaseType; it decorates itself, so it can only mark attribute classes.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
    [BaseTypeRequired(typeof(System.Attribute))]
    internal sealed class BaseTypeRequiredAttribute : System.Attribute
    {
        public BaseTypeRequiredAttribute(System.Type baseType)
        {
            BaseType = baseType;
        }

        public System.Type BaseType { get; }
    }

    /// <summary>
    /// Any attribute or parameter carrying this makes the analyzer treat what it marks as used.
    /// These classes are internal sealed, so the copies stay out of the assembly's public surface.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class
         | System.AttributeTargets.Parameter
         | System.AttributeTargets.GenericParameter)]
    internal sealed class MeansImplicitUseAttribute : System.Attribute
    {
        /// <summary>
        /// The three shorter constructors chain to the two-argument one, filling whichever flag is
        /// absent with Default.
        /// </summary>
        public MeansImplicitUseAttribute()
            : this(ImplicitUseKindFlags.Default)
        {
        }

        public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags)
            : this(useKindFlags, ImplicitUseTargetFlags.Default)
        {
        }

        public MeansImplicitUseAttribute(ImplicitUseTargetFlags targetFlags)
            : this(ImplicitUseKindFlags.Default, targetFlags)
        {
        }

        public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
        {
            UseKindFlags = useKindFlags;
            TargetFlags = targetFlags;
        }

        /// <summary>
        /// Flagged as used so that the analyzer does not report these read-only properties as never
        /// read.
        /// </summary>
        [UsedImplicitly]
        public ImplicitUseKindFlags UseKindFlags { get; }

        [UsedImplicitly]
        public ImplicitUseTargetFlags TargetFlags { get; }
    }

    /// <summary>
    /// The Entities enums apply this with Members or WithMembers, so enum values never referenced
    /// in code are not reported as unused.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.All)]
    internal sealed class UsedImplicitlyAttribute : System.Attribute
    {
        public UsedImplicitlyAttribute()
            : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default)
        {
        }

        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags)
            : this(useKindFlags, ImplicitUseTargetFlags.Default)
        {
        }

        public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
            : this(ImplicitUseKindFlags.Default, targetFlags)
        {
        }

        public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
        {
            UseKindFlags = useKindFlags;
            TargetFlags = targetFlags;
        }

        public ImplicitUseKindFlags UseKindFlags { get; }

        public ImplicitUseTargetFlags TargetFlags { get; }

        /// <summary>
        /// Optional explanation set by named argument; it is the only mutable property on the
        /// attribute.
        /// </summary>
        public string Reason { get; set; }
    }
}
