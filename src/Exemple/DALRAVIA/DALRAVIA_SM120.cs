using System.Collections;
using System.Linq;
using CALNERIX;
using Fentetor.Tws;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;

namespace TWS.DALRAVIA
{
    /// <summary>
    /// Tickets et touches d'une balance SM-120 : infos groupées (CSV) des en-têtes (fichier 82), des lignes (fichier 81) et des touches (fichier 65).
    /// </summary>
    /// <remarks>
    /// L'en-tête du ticket N a pour code N &lt;&lt; 6 ; ses lignes, les codes dont la valeur &gt;&gt; 6 vaut N.
    /// </remarks>
    public static class DALRAVIA_SM120
    {
        private const byte FichierEntetes = 82;
        private const byte FichierLignes = 81;
        private const byte FichierTouches = 65;

        /// <summary>
        /// Lit les en-têtes de tous les tickets.
        /// </summary>
        /// <param name="reserve">Réservé : non lu.</param>
        /// <returns>Le texte CSV de chaque en-tête.</returns>
        public static ArrayList Lecture_TicketsEntete(string hostName, int port, bool reserve)
        {
            return Lecture(hostName, port, FichierEntetes);
        }

        /// <summary>
        /// Lit les lignes de tous les tickets.
        /// </summary>
        /// <param name="reserve">Réservé : non lu.</param>
        /// <returns>Le texte CSV de chaque ligne.</returns>
        public static ArrayList Lecture_TicketsLignes(string hostName, int port, bool reserve)
        {
            return Lecture(hostName, port, FichierLignes);
        }

        /// <summary>
        /// Supprime l'en-tête d'un ticket, ou tous les en-têtes.
        /// </summary>
        /// <param name="csvData">Réservé : non lu.</param>
        /// <param name="idTicket">Numéro du ticket.</param>
        /// <param name="reserve">Réservé : non lu.</param>
        /// <param name="tous">Supprime le fichier entier.</param>
        public static void Efface_TicketsEntete(string hostName, int port, string csvData, int idTicket, bool reserve, bool tous)
        {
            // All three files are described with big-endian binary integers. The metadata is built
            // before the connection opens.
            var metadata = Tws120MetadataFactory.CreateMetadata(FichierEntetes, IntegralEncoding.BinaryBigEndian);
            using (TwsBasicClient c = TwsClientFactory.CreateSm120Client(hostName, port))
            {
                if (tous)
                {
                    c.DeleteFile(metadata);
                }
                else
                {
                    // Only the header record is targeted. Ticket 5 gives code 5 << 6 = 320, and
                    // its lines are left in file 81.
                    c.DeleteEntity(new Tws120Entity { Code = idTicket << 6 }, metadata);
                }
            }
        }

        /// <summary>
        /// Supprime les lignes d'un ticket, ou toutes les lignes.
        /// </summary>
        /// <param name="csvData">Réservé : non lu.</param>
        /// <param name="idTicket">Numéro du ticket.</param>
        /// <param name="reserve">Réservé : non lu.</param>
        /// <param name="tous">Supprime le fichier entier.</param>
        public static void Efface_TicketsLignes(string hostName, int port, string csvData, int idTicket, bool reserve, bool tous)
        {
            var metadata = Tws120MetadataFactory.CreateMetadata(FichierLignes, IntegralEncoding.BinaryBigEndian);
            using (TwsBasicClient c = TwsClientFactory.CreateSm120Client(hostName, port))
            {
                // Whole-file deletion. idTicket is not read on this path.
                if (tous)
                {
                    c.DeleteFile(metadata);
                    return;
                }

                // Lines of ticket N have codes N * 64 to N * 64 + 63, which all give N when
                // shifted right by 6; for ticket 5 that is 320 to 383. The list is taken in full
                // before any deletion.
                foreach (var ligne in c.ReadFile(metadata).Cast<Tws120Entity>().Where(e => e.Code >> 6 == idTicket).ToList())
                {
                    c.DeleteEntity(ligne, metadata);
                }
            }
        }

        /// <summary>
        /// Écrit une touche, ou supprime toutes les touches.
        /// </summary>
        /// <param name="csvLigneData">Texte CSV de la touche.</param>
        /// <param name="codeEntity">Code de la touche.</param>
        /// <param name="reserve">Réservé : non lu.</param>
        /// <param name="tous">Supprime le fichier entier.</param>
        public static void Ecrire_Effacer_Touche(string hostName, int port, string csvLigneData, int codeEntity, bool reserve, bool tous)
        {
            var metadata = Tws120MetadataFactory.CreateMetadata(FichierTouches, IntegralEncoding.BinaryBigEndian);
            using (TwsBasicClient c = TwsClientFactory.CreateSm120Client(hostName, port))
            {
                if (tous)
                {
                    c.DeleteFile(metadata);
                    return;
                }

                // The text is encoded with the same code page 1252 encoding that Lecture uses to
                // decode it.
                var touche = new Tws120Entity { Code = codeEntity, CsvData = CommonEncodings.Cp1252Encoding.GetBytes(csvLigneData) };
                // The size is computed from the entity after CsvData is filled, so it follows the
                // length of the encoded text.
                touche.RecordSize = metadata.GetEffectiveRecordSize(touche);
                c.WriteEntity(touche, metadata);
            }
        }

        private static ArrayList Lecture(string hostName, int port, byte fichier)
        {
            using (TwsBasicClient c = TwsClientFactory.CreateSm120Client(hostName, port))
            {
                // Each record's CsvData is decoded as code page 1252, one string per record in the
                // order ReadFile yields them. An empty file gives an empty list.
                return new ArrayList(c.ReadFile(Tws120MetadataFactory.CreateMetadata(fichier, IntegralEncoding.BinaryBigEndian))
                    .Cast<Tws120Entity>().Select(e => CommonEncodings.Cp1252Encoding.GetString(e.CsvData)).ToList());
            }
        }
    }
}
