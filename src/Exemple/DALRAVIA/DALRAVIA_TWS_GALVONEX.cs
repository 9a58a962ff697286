using System;
using System.Linq;
using Fentetor.Tws;
using Fentetor.Tws.Entities;
using CALNERIX;

using Fentetor.Tws.Metadata;
using System.Data.SqlTypes;
using System.Collections;

namespace TWS.DALRAVIA
{
    /// <summary>
    /// Entry points by scale type. Write and delete calls return "1" on success. Any call returns
    /// "Exception : " followed by the exception text when a TwsException is raised; other
    /// exceptions reach the caller.
    /// </summary>
    public class GALVONEX_TWS_TICKET
    {



        /// <summary>
        /// Finds the header whose barcode matches codeTicket and returns its header line followed
        /// by one line per weighing. Only Sm5100 takes the first branch; every other scale type is
        /// read as Sm5500 PC records. Both files are read in full before matching, and the first
        /// matching header ends the search.
        /// </summary>
        private static string Ticket_lit_ByCode(string hostName, int port, string codeTicket, ScaleType st)
        {
            DALRAVIA_UTILS.ticketSM_PC ts = new DALRAVIA_UTILS.ticketSM_PC();
            if (st == ScaleType.Sm5100)
            {


                using (TwsClient c = CALNERIX.TwsClientFactory.CreateTwsClient(
                                                                                            hostName,
                                                                                            port,
                                                                                            TwsMetadataManager.Default,
                                                                                            ScaleType.Sm5100))
                {
                    var receipts = c.ReadFile<TwsReceipt>().ToList();
                    var weighings = c.ReadFile<TwsWeighing>().ToList();
                    foreach (TwsReceipt r in receipts)
                    {
                        // The first 19 characters of the dashed hex form are six full bytes plus
                        // the high digit of the seventh. With the dashes removed, that leaves 13
                        // hex digits. A barcode shorter than seven bytes makes Substring throw
                        // ArgumentOutOfRangeException, which is not caught in this method.
                        string bcDataHex = BitConverter.ToString(r.TotalBarCodeData).Substring(0, 19);
                        bcDataHex = bcDataHex.Replace("-", "");
                        if (string.Compare(bcDataHex, codeTicket) == 0)
                        {
                            ts.idTicket = r.Code;
                            ts.dateTicket = r.TotalRealTimeDate.ToString("yyyyMMdd"); // date et heure du ticket
                            ts.remiseTicket = r.TotalDiscount;                        // remise du ticket si action avant le paiement
                            ts.totalTicket = r.TotalNet;                              // total du ticket
                            ts.nomVendeur = r.TotalClerkName;                         // nom du vendeur IMPORTANT POUR LE ZEN SI ACTIONs PAR VENDEUR
                                                                                      // retour à ZEN valeurs caractéristiques du ticket
                            ts.chaineRetour = ts.dateTicket + "|" +
                                                ts.remiseTicket.ToString() + "|" + ts.totalTicket.ToString() + "|" + ts.idTicket.ToString() + "|" + ts.nomVendeur;

                            // boucle pour enregistrer le détail du ticket
                            foreach (TwsWeighing w in weighings)
                            {
                                // Same 13-digit hex form as the header, written as the last field
                                // of the line.
                                string bcwDataHex = BitConverter.ToString(w.BarCodeData).Substring(0, 19);
                                bcwDataHex = bcwDataHex.Replace("-", "");

                                // Sm5100 weighings are linked by TotalReceiptCode, not by a code
                                // prefix as on the PC scale.
                                if (w.TotalReceiptCode == r.Code)
                                {
                                    ts.chaineRetour += Environment.NewLine;
                                    ts.chaineRetour = ts.chaineRetour +
                                                            w.PluCode.ToString() + "|" + // le code article
                                                            w.Weight.ToString() + "|" + // son poids
                                                            w.Quantity.ToString() + "|" + // son nombre d'items
                                                            w.PriceAfterUnitPriceOverride.ToString() + "|" + // son prix final
                                                            w.ItemName + "|" + // son nom
                                                            w.UnitPrice.ToString() + "|" + // son prix unitaire
                                                            w.TaxCode.ToString() + "|" +  // code TVA comme appliqué sur la balance
                                                            w.Flags.ToString() + "|" +      //  etat comme flag
                                                            w.MarkdownType.ToString() + "|" +   // ajoute pour emporter
                                                            w.UnitPriceAfterDiscount.ToString() + "|" +
                                                            r.Code.ToString() + "|" +
                                                            w.ItemReceiptCode.ToString() + "|" + bcwDataHex;
                                }
                            }
                            return ts.chaineRetour;
                        }
                    }
                }
            }
            else
            {
                using (TwsClient c = CALNERIX.TwsClientFactory.CreateTwsClient(hostName, port, TwsMetadataManager.Default, ScaleType.Sm5500))
                {
                    var receipts = c.ReadFile<TwsPCReceipt>().ToList();
                    var weighings = c.ReadFile<TwsPCWeighing>().ToList();
                    foreach (TwsPCReceipt r in receipts)
                    {
                        string bcDataHex = BitConverter.ToString(r.TotalBarCodeData).Substring(0, 19);
                        bcDataHex = bcDataHex.Replace("-", "");
                        if (bcDataHex.Equals(codeTicket))
                        {
                            ts.idTicket = r.Code;
                            ts.dateTicket = r.TotalRealTimeDate.ToString("yyyyMMdd"); // date et heure du ticket
                            ts.remiseTicket = r.TotalDiscount;                        // remise du ticket si action avant le paiement
                            ts.totalTicket = r.TotalNet;                              // total du ticket
                            // Digit count of the receipt code, used below to recognise its
                            // weighings; code 45 gives 2.
                            ts.tailleID = r.Code.ToString().Length;
                            ts.nomVendeur = r.TotalClerkName;                         // nom du vendeur IMPORTANT POUR LE ZEN SI ACTIONs PAR VENDEUR
                                                                                      // retour à ZEN valeurs caractéristiques du ticket
                            ts.chaineRetour = ts.dateTicket + "|" +
                                                ts.remiseTicket.ToString() + "|" + ts.totalTicket.ToString() + "|" + ts.idTicket.ToString() + "|" + ts.nomVendeur;

                            // boucle pour enregistrer le détail du ticket
                            foreach (TwsPCWeighing w in weighings)
                            {
                                // A weighing belongs to the ticket when its code has exactly three
                                // more digits than the receipt code and those leading digits equal
                                // the code. For ticket 45, weighing 45002 has 5 digits, 5 - 3 = 2,
                                // and "45" parses to 45. Weighing 450012 starts with 45 too but
                                // has one digit too many, so it is skipped.
                                ts.tailleIDItem = w.GetCode().ToString().Length;
                                ts.tailleIDItem = ts.tailleIDItem - 3;
                                // on vérifie bien que la partie du code (tetes logiques 001, 002... fin du code) constitue le code ticket
                                if (ts.tailleIDItem == ts.tailleID)
                                {
                                    // si le début du code correspond au code ticket alors on prend les données liés à ce code
                                    if (int.Parse(w.GetCode().ToString().Substring(0, ts.tailleID)).Equals(ts.idTicket))
                                    {
                                        ts.chaineRetour += Environment.NewLine;
                                        int val = (int)w.Flags;
                                        // Flags as base-2 text: the third character from the right
                                        // is bit 2 (value 4). Fewer than three digits means the
                                        // value is below 4, so that bit is clear. This is the same
                                        // test as Flags & 4 in DALRAVIA_BalPC.
                                        string flagsBinaires = System.Convert.ToString(val, 2);
                                        string retour = "";
                                        if(flagsBinaires.Length >= 3)
                                        {
                                            if (flagsBinaires.Substring(flagsBinaires.Length - 3, 1).Equals("1"))
                                            {
                                                retour = "Correction";
                                            }
                                        }      

                                        string codeLigne = w.GetCode().ToString();
                                        string bcwDataHex = BitConverter.ToString(w.BarCodeData).Substring(0, 19);
                                        bcwDataHex = bcwDataHex.Replace("-", "");
                                        //on écrit le détail ticket
                                        ts.chaineRetour = ts.chaineRetour +
                                                                w.PluCode.ToString() + "|" + // le code article
                                                                w.Weight.ToString() + "|" + // son poids
                                                                w.Quantity.ToString() + "|" + // son nombre d'items
                                                                w.PriceAfterUnitPriceOverride.ToString() + "|" + // son prix final
                                                                w.ItemName + "|" + // son nom
                                                                w.UnitPrice.ToString() + "|" + // son prix unitaire
                                                                w.TaxCode.ToString() + "|" +  // code TVA comme appliqué sur la balance
                                                                retour + "|" +      //  etat comme flag
                                                                w.MarkdownType.ToString() + "|" +   // ajoute pour emporter
                                                                w.UnitPriceAfterDiscount.ToString() + "|" +
                                                                ts.idTicket.ToString() + "|" +
                                                                codeLigne + "|" + bcwDataHex;
                                    }
                                }
                            }
                            return ts.chaineRetour;
                        }
                    }
                }
            }

            // Reached only when no header matches. It returns whatever ts.chaineRetour holds after
            // ticketSM_PC was constructed.
            return ts.chaineRetour;
        }

        /// <summary>
        /// Fonction pour lire les entetes de tous les tickets dans la mémoire de la balance
        /// <para> ne fonctionne que sur les pesees manuelles  </para>
        /// <para>param hostName, port, st :  parametres d'identification </para>
        /// <para>return string :  chaines dont le format est déterminé dans le guide </para>
        /// </summary>
        /// 
        public static string Tickets_getAll_entete(string hostName, int port,
                                                ScaleType st)
        {
            string _retour = "";

            try
            {
                switch (st)
                {

                    case ScaleType.Sm120:
                        
                        // Records are joined with a newline between them and none at the end, so
                        // an empty file gives an empty string.
                        ArrayList lstSM120 = DALRAVIA_SM120.Lecture_TicketsEntete(hostName, port, true);
                        bool alim = false;
                        foreach (string _ot in lstSM120)
                        {
                            if (alim)
                                _retour += Environment.NewLine;
                            _retour += _ot;
                            alim = true;
                        }
                        break;

                    case ScaleType.Sm5100:
                        
                        _retour = DALRAVIA_SM5100.Lecture_TicketsEntete_RetourChaine(hostName, port, st);
                        break;

                    case ScaleType.Sm5500:
                        _retour = DALRAVIA_BalPC.Lecture_TicketsEntete_RetourChaine(hostName, port, st);
                        break;

                    // Any scale type other than Sm120 and Sm5100 is handled as a PC scale.
                    default:
                        _retour = DALRAVIA_BalPC.Lecture_TicketsEntete_RetourChaine(hostName, port, st);
                        break;
                }
            }
            catch (TwsException ex)
            {
                // The error text replaces the result, so callers can only tell a failure from data
                // by the "Exception : " prefix.
                _retour = "Exception : " + ex.ToString();
            }
            return _retour;
        }

        /// <summary>
        /// Fonction pour lire les lignes  de tous les tickets dans la mémoire de la balance
        /// <para> uniquement pour les pesees manuelles  </para>
        /// <para>param hostName, port, st :  parametres d'identification </para>
        /// <para>return string :  chaines dont le format est déterminé dans le guide </para>
        /// </summary>
        /// 
        public static string Tickets_getAll_Lignes(string hostName, int port, string idTicket,
                                               ScaleType st)
        {
            string _retour = "";

            try
            {
                bool alim = false;
                switch (st)
                {

                    case ScaleType.Sm120:
                        
                        ArrayList lstSM120 = DALRAVIA_SM120.Lecture_TicketsLignes(hostName, port, true);
                        foreach (string _ot in lstSM120)
                        {
                            if (alim)
                                _retour += Environment.NewLine;
                            _retour += _ot;
                            alim = true;
                        }
                        break;

                    case ScaleType.Sm5100:
                        // "0" is always passed, so all lines of all tickets come back whatever
                        // idTicket holds.
                        _retour = DALRAVIA_SM5100.Lecture_TicketsLignes_RetourChaine(hostName, port, "0", st, true);
                        break;

                    case ScaleType.Sm5500:
                        _retour = DALRAVIA_BalPC.Lecture_TicketsLignes_RetourChaine(hostName, port, "0", st, true);
                        break;

                    default:
                        _retour = DALRAVIA_BalPC.Lecture_TicketsLignes_RetourChaine(hostName, port, "0", st, true);
                        break;
                }
            }
            catch (TwsException ex)
            {
                return "Exception : " + ex.ToString();
            }
            return _retour;
        }


        /// <summary>
        /// Fonction pour purger toutes les tickets dans la mémoire de la balance
        /// <para>param hostName, port, st :  parametres d'identification </para>
        /// <para>return string :  chaines dont le format est déterminé dans le guide </para>
        /// </summary>
        /// 
        public static string Tickets_purge_bal(string hostName, int port,
                                                ScaleType st)
        {

            try
            {
                switch (st)
                {

                    case ScaleType.Sm120:
                        // Lines are deleted before headers, so a failure on the lines leaves the
                        // headers in place.
                        DALRAVIA_SM120.Efface_TicketsLignes(hostName, port, "", 0, false, true);
                        DALRAVIA_SM120.Efface_TicketsEntete(hostName, port, "", 0, false, true);
                        break;

                    case ScaleType.Sm5100:
                        DALRAVIA_SM5100.Supprime_Ticket_ALL(hostName, port, st);
                        break;

                    case ScaleType.Sm5500:
                        DALRAVIA_BalPC.Supprime_Ticket_ALL(hostName, port, st);
                        break;

                    default:
                        DALRAVIA_BalPC.Supprime_Ticket_ALL(hostName, port, st);
                        break;
                }
            }
            catch (TwsException ex)
            {
                return "Exception : " + ex.ToString();
            }
            return "1";
        }


        /// <summary>
        /// Fonction pour supprimer un ticket dans la mémoire de la balance
        /// <para>param hostName, port, st :  parametres d'identification </para>
        /// <para>param idTicket :  identifiant du ticket </para>
        /// <para>return string :  chaines dont le format est déterminé dans le guide </para>
        /// </summary>
        /// 
        public static string Ticket_supprime(string hostName, int port, 
                                             int idTicket, ScaleType st, string cdBarreScan,
                                             string csvData,
                                             bool parcoursComplet)
        {

            try
            {
                switch (st)
                {
                    case ScaleType.Sm120:

                        // Either way the lines of ticket idTicket go first, then its header. For
                        // Sm120 the ticket is always chosen by idTicket.
                        if (parcoursComplet)
                        {
                            DALRAVIA_SM120.Efface_TicketsLignes(hostName, port, "", idTicket, false, false);
                            DALRAVIA_SM120.Efface_TicketsEntete(hostName, port, "", idTicket, false, false);
                        }
                        else
                        {
                            DALRAVIA_SM120.Efface_TicketsLignes(hostName, port, "", idTicket, false, false);
                            DALRAVIA_SM120.Efface_TicketsEntete(hostName, port, "", idTicket, false, false);
                        }

                        break;

                    case ScaleType.Sm5100:

                        if (parcoursComplet)
                        {
                            DALRAVIA_SM5100.Supprime_Ticket_ParcoursComplet_EntetEtLigne_ById(hostName, port, idTicket, cdBarreScan, st);
                        }
                        else
                        {
                            // Only the header with this code is deleted. Its weighings stay in
                            // their file, and cdBarreScan is not looked at.
                            TwsReceipt ticket = new TwsReceipt();
                            ticket.Code = idTicket;
                            DALRAVIA_SM5100.Supprime_OBJ(hostName, port, ticket, st);
                        }
                        break;

                    case ScaleType.Sm5500:


                        if (parcoursComplet == true)
                        {
                            DALRAVIA_BalPC.Supprime_Ticket_ParcoursComplet_EntetEtLigne_ById(hostName, port, idTicket, cdBarreScan, st);
                        }
                        else
                        {
                            TwsPCReceipt ticket = new TwsPCReceipt();
                            ticket.Code = idTicket;
                            DALRAVIA_BalPC.Supprime_OBJ(hostName, port, ticket, st);
                        }

                        break;


                    // Other scale types get the header-only deletion as PC receipts, whatever
                    // parcoursComplet and cdBarreScan hold.
                    default:
                        TwsPCReceipt ticket_def = new TwsPCReceipt();
                        ticket_def.Code = idTicket;
                        DALRAVIA_BalPC.Supprime_OBJ(hostName, port, ticket_def, st);
                        break;
                }
            }
            catch (TwsException ex)
            {
                return "Exception : " + ex.ToString();
            }
            return "1";
        }

        /// <summary>
        /// Fonction pour supprimer un MULTIPLE tickets dans la mémoire de la balance
        /// <para>param hostName, port, st :  parametres d'identification </para>
        /// <para>return string :  chaines dont le format est déterminé dans le guide </para>
        /// </summary>
        /// 
        public static string Ticket_supprime_ALL(string hostName, int port,
                                             ScaleType st)
        {

            // Performs the same deletions as Tickets_purge_bal, in the same order.
            try
            {
                switch (st)
                {
                    case ScaleType.Sm120:

                        DALRAVIA_SM120.Efface_TicketsLignes(hostName, port, "", 0, false, true);
                        DALRAVIA_SM120.Efface_TicketsEntete(hostName, port, "", 0, false, true);

                        break;

                    case ScaleType.Sm5100:

                        DALRAVIA_SM5100.Supprime_Ticket_ALL(hostName, port, st);

                        break;

                    case ScaleType.Sm5500:
                        DALRAVIA_BalPC.Supprime_Ticket_ALL(hostName, port, st);

                        break;


                    default:
                       
                        DALRAVIA_BalPC.Supprime_Ticket_ALL(hostName, port, st);
                        break;
                }
            }
            catch (TwsException ex)
            {
                return "Exception : " + ex.ToString();
            }
            return "1";
        }

    }



    public class GALVONEX_TWS_TOUCHE
    {

        /// <summary>
        /// Fonction pour ecrire le libelle de la touche déclenché par un bouton de balance (avant ecriture il faut toujours consulter 
        /// les propriétés des touches et s'en inspirer)
        /// <para>param hostName, port, st :  parametres d'identification </para>
        /// <para>param package, group, number, codeEntity, libTouche, valenumkeytype :  caractéristiques de la touche </para>
        /// <para>return string :  chaines dont le format est déterminé dans le guide </para>
        /// </summary>
        public static string TOUCHE_ecrire(string hostName, int port,
                                         int package, int group, int number,
                                         int codeEntity, string libTouche, int valenumkeytype, string csvLigneData, ScaleType st)
        {
            try
            {
                switch (st)
                {



                    case ScaleType.Sm120:

                        // SM-120 keys are written from csvLigneData and codeEntity alone. package,
                        // group, number, libTouche and valenumkeytype do not reach the scale.
                        DALRAVIA_SM120.Ecrire_Effacer_Touche(hostName, port, csvLigneData, codeEntity, false, false);

                        break;

                    case ScaleType.Sm5100:

                        // The callee opens its own client as Sm5100, so only st picks which method
                        // runs.
                        DALRAVIA_SM5100.Ecriture_TOUCHE(hostName, port, package, group, number, codeEntity, libTouche, valenumkeytype);

                        break;

                    case ScaleType.Sm5500:
                        DALRAVIA_BalPC.Ecriture_TOUCHE(hostName, port, package, group, number, codeEntity, libTouche, valenumkeytype);

                        break;


                    default:
                        DALRAVIA_BalPC.Ecriture_TOUCHE(hostName, port, package, group, number, codeEntity, libTouche, valenumkeytype);
                        break;
                }
            }
            catch (TwsException ex)
            {
                return "Exception : " + ex.ToString();
            }
            return "1";
        }



        /// <summary>
        /// Fonction pour effacement de toutes les touches des balances (issues de la table key)
        /// <para>param hostName, port, st :  parametres d'identification </para>
        /// <para>return string :  chaines dont le format est déterminé dans le guide </para>
        /// </summary>

        public static string Touches_Reset_All(string hostName, int port, ScaleType st)

        {
            try
            {
                switch (st)
                {



                    case ScaleType.Sm120:

                        // tous = true deletes the whole key file. The text and code arguments are
                        // not read on that path.
                        DALRAVIA_SM120.Ecrire_Effacer_Touche(hostName, port, "", 0, false, true);

                        break;

                    case ScaleType.Sm5100:

                        DALRAVIA_SM5100.Supprime_Touche_ALL(hostName, port, st);

                        break;

                    case ScaleType.Sm5500:
                        DALRAVIA_BalPC.Supprime_Touche_ALL(hostName, port, st);

                        break;


                    default:
                        DALRAVIA_BalPC.Supprime_Touche_ALL(hostName, port, st);
                        break;
                }
            }
            catch (TwsException ex)
            {
                return "Exception : " + ex.ToString();
            }
            return "1";
        }

    }




}
