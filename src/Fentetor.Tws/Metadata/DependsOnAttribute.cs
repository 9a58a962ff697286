using System;
using Fentetor.Tws.Entities;
using JetBrains.Annotations;

namespace Fentetor.Tws.Metadata
{
    /// <summary>
    /// Exprime la dépendance d'une entité TWS envers une autre entité TWS.
    /// </summary>
    /// <remarks>
    /// Utilisé pour ordonner les métadonnées : une entité vient après celles dont elle dépend.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    [BaseTypeRequired(typeof(TwsEntity))]
    public sealed class DependsOnAttribute : Attribute
    {
        /// <summary>
        /// Obtient le type d'entité dont dépend l'entité décorée.
        /// </summary>
        public Type DependentOnType { get; }

        /// <summary>
        /// Initialise une instance de la classe <see cref="DependsOnAttribute"/>.
        /// </summary>
        /// <param name="dependentOnType">Type d'entité dont dépend l'entité décorée.</param>
        public DependsOnAttribute(Type dependentOnType)
        {
            // Stored as given, with no null check. Each attribute names one dependency, and
            // AllowMultiple lets a class carry several of them.
            this.DependentOnType = dependentOnType;
        }
    }
}
