using System;
using System.Linq;
using CALNERIX;
using Fentetor.Tws;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;

namespace TWS.DALRAVIA
{
    /// <summary>
    /// Tickets et touches d'une balance à base PC : TwsPCReceipt (fichier 82), TwsPCWeighing (fichier 81), TwsPCPresetKey (fichier 65).
    /// </summary>
    /// <remarks>
    /// Les pesées d'un ticket ont pour code le code du ticket suivi de trois chiffres (tête logique 001, 002…).
    /// </remarks>
    public static class DALRAVIA_BalPC
    {
        /// <summary>
        /// Lit les en-têtes de tous les tickets.
        /// </summary>
        /// <returns>Une ligne par ticket : yyyyMMdd|remise|total|code|vendeur.</returns>
        public static string Lecture_TicketsEntete_RetourChaine(string hostName, int port, ScaleType st)
        {
            using (TwsClient c = TwsClientFactory.CreateTwsClient(hostName, port, TwsMetadataManager.Default, st))
            {
                return string.Join(Environment.NewLine, c.ReadFile<TwsPCReceipt>().Select(r =>
                    r.TotalRealTimeDate.ToString("yyyyMMdd") + "|" + r.TotalDiscount + "|" + r.TotalNet + "|" + r.Code + "|" + r.TotalClerkName));
            }
        }

        /// <summary>
        /// Lit les lignes (pesées) d'un ticket, ou de tous les tickets.
        /// </summary>
        /// <param name="idTicket">Code du ticket ; "0" pour tous les tickets.</param>
        /// <param name="reserve">Réservé : non lu.</param>
        /// <returns>Une ligne par pesée, au format de la lecture d'un ticket PC.</returns>
        public static string Lecture_TicketsLignes_RetourChaine(string hostName, int port, string idTicket, ScaleType st, bool reserve)
        {
            using (TwsClient c = TwsClientFactory.CreateTwsClient(hostName, port, TwsMetadataManager.Default, st))
            {
                // A weighing belongs to the ticket whose code is its own code divided by 1000 in
                // integer arithmetic, so weighing 123002 gives ticket 123. "0" keeps every line.
                // The match is on text, so "0123" never matches ticket 123. Bit 2 (value 4) of
                // Flags is written as "Correction"; any other value gives an empty field.
                return string.Join(Environment.NewLine, c.ReadFile<TwsPCWeighing>()
                    .Where(w => idTicket == "0" || (w.Code / 1000).ToString() == idTicket)
                    .Select(w => w.PluCode + "|" + w.Weight + "|" + w.Quantity + "|" + w.PriceAfterUnitPriceOverride + "|" + w.ItemName + "|" +
                                 w.UnitPrice + "|" + w.TaxCode + "|" + (((int)w.Flags & 4) != 0 ? "Correction" : "") + "|" + w.MarkdownType + "|" +
                                 w.UnitPriceAfterDiscount + "|" + w.Code / 1000 + "|" + w.Code + "|" + DALRAVIA_UTILS.LitCodeBarre(w.BarCodeData)));
            }
        }

        /// <summary>
        /// Supprime tous les tickets : les fichiers des en-têtes et des pesées.
        /// </summary>
        public static void Supprime_Ticket_ALL(string hostName, int port, ScaleType st)
        {
            using (TwsClient c = TwsClientFactory.CreateTwsClient(hostName, port, TwsMetadataManager.Default, st))
            {
                // Headers go first, then weighings. If the first deletion throws, the weighing
                // file is left untouched.
                c.DeleteFile<TwsPCReceipt>();
                c.DeleteFile<TwsPCWeighing>();
            }
        }

        /// <summary>
        /// Parcourt les tickets et supprime celui du code donné, ou celui du code barre scanné, avec ses pesées.
        /// </summary>
        /// <param name="idTicket">Code du ticket.</param>
        /// <param name="cdBarreScan">Code barre scanné ; s'il est donné, il désigne le ticket à la place du code.</param>
        public static void Supprime_Ticket_ParcoursComplet_EntetEtLigne_ById(string hostName, int port, int idTicket, string cdBarreScan, ScaleType st)
        {
            using (TwsClient c = TwsClientFactory.CreateTwsClient(hostName, port, TwsMetadataManager.Default, st))
            {
                // The headers are listed in full before any deletion starts.
                foreach (TwsPCReceipt r in c.ReadFile<TwsPCReceipt>().ToList())
                {
                    // When a scanned barcode is given, the code is not looked at. Every header
                    // whose decoded barcode equals it is deleted, so one call can remove several
                    // tickets.
                    if (string.IsNullOrEmpty(cdBarreScan) ? r.Code == idTicket : DALRAVIA_UTILS.LitCodeBarre(r.TotalBarCodeData) == cdBarreScan)
                    {
                        // Weighings are deleted before the header. If a deletion throws, the
                        // header remains, so a later call can still find the ticket and its lines.
                        // The weighing file is read again for each matching header.
                        foreach (TwsPCWeighing w in c.ReadFile<TwsPCWeighing>().Where(w => w.Code / 1000 == r.Code).ToList())
                        {
                            c.DeleteEntity(w);
                        }

                        c.DeleteEntity(r);
                    }
                }
            }
        }

        /// <summary>
        /// Supprime l'en-tête de ticket donné.
        /// </summary>
        public static void Supprime_OBJ(string hostName, int port, TwsPCReceipt ticket, ScaleType st)
        {
            using (TwsClient c = TwsClientFactory.CreateTwsClient(hostName, port, TwsMetadataManager.Default, st))
            {
                c.DeleteEntity(ticket);
            }
        }

        /// <summary>
        /// Écrit une touche de préselection.
        /// </summary>
        /// <param name="package">Numéro de planche : deux premiers chiffres du numéro de contact.</param>
        /// <param name="group">Numéro de groupe : deux chiffres suivants.</param>
        /// <param name="number">Numéro de la touche : quatre derniers chiffres (numéro de contact ppggnnnn).</param>
        /// <param name="codeEntity">Code de la touche.</param>
        /// <param name="libTouche">Libellé de la touche.</param>
        /// <param name="valenumkeytype">Type de la touche.</param>
        public static void Ecriture_TOUCHE(string hostName, int port, int package, int group, int number, int codeEntity, string libTouche, int valenumkeytype)
        {
            // The client is always opened as Sm5500, whatever scale type the other methods were
            // given.
            using (TwsClient c = TwsClientFactory.CreateTwsClient(hostName, port, TwsMetadataManager.Default, ScaleType.Sm5500))
            {
                var touche = new TwsPCPresetKey
                {
                    Code = codeEntity,
                    Name = libTouche,
                    KeyType = (TwsPCPresetKeyType)valenumkeytype,
                    SwitchNumber = (package * 100 + group) * 10000 + number
                };
                // The record size is set once all fields are filled, just before the write.
                touche.SetEffectiveRecordSize(c.MetadataManager);
                c.WriteEntity(touche);
            }
        }

        /// <summary>
        /// Supprime toutes les touches de préselection.
        /// </summary>
        public static void Supprime_Touche_ALL(string hostName, int port, ScaleType st)
        {
            using (TwsClient c = TwsClientFactory.CreateTwsClient(hostName, port, TwsMetadataManager.Default, st))
            {
                c.DeleteFile<TwsPCPresetKey>();
            }
        }
    }
}
