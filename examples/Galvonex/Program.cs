// Exemple de l'API GALVONEX : dotnet run --project examples/Galvonex -- 127.0.0.1 2000 SM50|SMPC|SM120
using System;
using Fentetor.Tws;
using TWS.DALRAVIA;

namespace Galvonex
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // All three arguments are required; with fewer, only the usage line is printed and no
            // connection is attempted.
            if (args.Length < 3)
            {
                Console.WriteLine("Usage : Galvonex <hôte> <port> SM50|SMPC|SM120");
                return;
            }

            var host = args[0];
            // int.Parse throws on a non-numeric port, and nothing here catches it.
            var port = int.Parse(args[1]);
            // Matching is exact and case-sensitive: "SM120" gives Sm120, "SMPC" gives Sm5500, and
            // any other text, including "SM50" or a typo, falls back to Sm5100.
            var st = args[2] == "SM120" ? ScaleType.Sm120 : args[2] == "SMPC" ? ScaleType.Sm5500 : ScaleType.Sm5100;

            Console.WriteLine("TOUCHE_ecrire : " + GALVONEX_TWS_TOUCHE.TOUCHE_ecrire(host, port, 1, 2, 3, 7, "Pommes", 1, "7;Pommes", st));
            Console.WriteLine("Tickets_getAll_entete :" + Environment.NewLine + GALVONEX_TWS_TICKET.Tickets_getAll_entete(host, port, st));
            Console.WriteLine("Tickets_getAll_Lignes :" + Environment.NewLine + GALVONEX_TWS_TICKET.Tickets_getAll_Lignes(host, port, "0", st));
            // Deleting runs after both reads, so the tickets are printed before they are removed.
            Console.WriteLine("Ticket_supprime_ALL : " + GALVONEX_TWS_TICKET.Ticket_supprime_ALL(host, port, st));
            Console.WriteLine("Touches_Reset_All : " + GALVONEX_TWS_TOUCHE.Touches_Reset_All(host, port, st));
        }
    }
}
