using System;

namespace CALNERIX.Infrastructure
{
    /// <summary>
    /// Désigne un exemple proposé par le lanceur d'exemples, avec son numéro et son titre.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class SampleAttribute : Attribute
    {
        /// <summary>
        /// Numéro de l'exemple.
        /// </summary>
        public int Number { get; }

        /// <summary>
        /// Titre de l'exemple.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Initialise une instance de la classe <see cref="SampleAttribute"/>.
        /// </summary>
        /// <param name="number">Numéro de l'exemple.</param>
        /// <param name="title">Titre de l'exemple.</param>
        public SampleAttribute(int number, string title)
        {
            // Number is what the user types at the launcher prompt. Inherited = false keeps
            // subclasses of a sample out of the list.
            this.Number = number;
            this.Title = title;
        }
    }
}
