using System;

namespace Fentetor.Tws
{
    /// <summary>
    /// Erreur de dialogue avec une balance : code résultat d'erreur, réponse inattendue ou connexion en échec.
    /// </summary>
    public class TwsException : Exception
    {
        /// <summary>
        /// Initialise une instance de la classe <see cref="TwsException"/>.
        /// </summary>
        /// <param name="message">Message décrivant l'erreur.</param>
        /// <param name="innerException">Exception à l'origine de l'erreur, le cas échéant.</param>
        public TwsException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
