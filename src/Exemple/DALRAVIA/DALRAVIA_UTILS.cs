using System;

namespace TWS.DALRAVIA
{
    /// <summary>
    /// Outils communs aux classes DALRAVIA.
    /// </summary>
    public static class DALRAVIA_UTILS
    {
        /// <summary>
        /// Valeurs caractéristiques d'un ticket, telles que rendues à la caisse.
        /// </summary>
        public class ticketSM_PC
        {
            /// <summary>Code du ticket.</summary>
            public int idTicket;

            /// <summary>Date du ticket (yyyyMMdd).</summary>
            public string dateTicket;

            /// <summary>Remise du ticket.</summary>
            public int remiseTicket;

            /// <summary>Total du ticket.</summary>
            public int totalTicket;

            /// <summary>Nom du vendeur.</summary>
            public string nomVendeur;

            /// <summary>Chaîne rendue : l'en-tête puis une ligne par pesée.</summary>
            public string chaineRetour;

            /// <summary>Nombre de chiffres du code du ticket.</summary>
            public int tailleID;

            /// <summary>Nombre de chiffres du code d'une pesée, moins les trois de la tête logique.</summary>
            public int tailleIDItem;
        }

        /// <summary>
        /// Lit un code barre comme le fait la lecture d'un ticket : les treize premiers chiffres hexadécimaux de ses octets.
        /// </summary>
        /// <param name="donnees">Octets du code barre (7 au moins).</param>
        /// <returns>Le code barre lu.</returns>
        public static string LitCodeBarre(byte[] donnees)
        {
            // Each byte becomes two hex digits joined by dashes, so the first 19 characters cover
            // six bytes plus the first digit of the seventh. Bytes 12 34 56 78 9A BC DE give
            // 123456789ABCD. With fewer than seven bytes Substring throws
            // ArgumentOutOfRangeException, and a null array throws ArgumentNullException.
            return BitConverter.ToString(donnees).Substring(0, 19).Replace("-", "");
        }
    }
}
