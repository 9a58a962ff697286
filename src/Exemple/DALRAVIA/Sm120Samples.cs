/*
 * Two console samples for an SM-120 scale, each opening a basic client per operation. The first
 * asks for a ticket number, shifts it into a record number and reads that one record from file 82.
 * The second asks for file 82 (H) or 81 (D) and reads every record of that file. It then lists
 * their codes and, after confirmation, deletes the same list with the same metadata.
 */
namespace TWS.DALRAVIA
{
    using System;
    using System.Linq;
    using Fentetor.Tws;
    using Fentetor.Tws.Entities;
    using Fentetor.Tws.Metadata;
    using CALNERIX;
    using CALNERIX.Infrastructure;

    [Sample(10, "Lecture d'un ticket unique (SM-120)")]
    public class Read120ReceiptRecordSample : ISample
    {
        public void Execute(string hostName, int port)
        {
            using (TwsBasicClient client = TwsClientFactory.CreateSm120Client(hostName, port))
            {
                // enregistrement ou ticket cherché
                System.Console.Write("N° ticket ? ");
                // int.Parse throws on empty or non-numeric input, and nothing here catches it, so
                // the sample stops.
                int recordNum = int.Parse(System.Console.ReadLine());

                // Le numéro de fichier (byte) ou le nombre de sous-fichiers/recettes (short) doit être shifté de 6 bits vers la gauche.
                int shiftedRecordNum = (recordNum << 6);


                // cherche le ticket sur son numero dans le fichier des en-têtes de tickets
                TwsEntityMetadata metadata = Tws120MetadataFactory.CreateMetadata(82, IntegralEncoding.BinaryBigEndian);
                // Worked example: ticket 3 is requested as record 192 (3 << 6), read as big-endian
                // binary from file 82.
                Tws120Entity entity = (Tws120Entity)client.ReadEntity(metadata, shiftedRecordNum);

                // A null result is the only case reported as not found.
                if (entity == null)
                {
                    System.Console.WriteLine("Ticket non trouvé");
                }
                else
                {
                    // The record's CSV bytes are decoded as Windows-1252; a record without CSV
                    // data prints only the prefix.
                    string result = (entity.CsvData != null) ? CommonEncodings.Cp1252Encoding.GetString(entity.CsvData) : null;
                    System.Console.WriteLine("Ticket trouvé : " + result);
                }
            }
        }
    }

    [Sample(15, "Lecture + suppression tickets (SM-120)")]
    public class ReadDelete120RecordsSample : ISample
    {
        public void Execute(string hostName, int port)
        {
            byte? maybeFileNumber = null;

            // dans un souci de réutilisation de la lecture pour différents type de fichier -1 ou 2- il faut caster en byte
            while (maybeFileNumber == null)
            {
                maybeFileNumber = PromptForFileNumber();
                System.Console.WriteLine();
            }

            var metadata = Tws120MetadataFactory.CreateMetadata(maybeFileNumber.Value, IntegralEncoding.BinaryBigEndian);
            var entities = Read(hostName, port, metadata);

            // With nothing read, the delete question is never asked.
            if (entities.Count == 0)
                return;

            System.Console.Write("Supprimer les enregistrements ? (O/N) ");
            // Only the O key confirms; every other key means no.
            bool shouldDelete = (System.Console.ReadKey().Key == ConsoleKey.O);
            System.Console.WriteLine();

            if (shouldDelete)
                Delete(hostName, port, entities, metadata);
        }

        /// <summary>
        /// Maps the pressed key to the SM-120 file number passed to the metadata factory: 82 for
        /// headers, 81 for details.
        /// </summary>
        private static byte? PromptForFileNumber()
        {
            System.Console.Write("Lire les en-têtes de tickets (H) ou les détails (D) ? ");

            switch (System.Console.ReadKey().Key)
            {
                case ConsoleKey.H:
                    return 82;

                case ConsoleKey.D:
                    return 81;

                default:
                    return null;
            }
        }

        private static System.Collections.Generic.List<Tws120Entity> Read(string hostName, int port, 
                                                                          TwsEntityMetadata metadata)
        {
            // Read and Delete each open their own connection, so the listed entities outlive this
            // client and are reused by Delete.
            using (TwsBasicClient client = TwsClientFactory.CreateSm120Client(hostName, port))
            {
                var entities = client.ReadFile(metadata).Cast<Tws120Entity>().ToList();
                System.Console.WriteLine("{0} enregistrement(s) lu(s)", entities.Count);

                foreach (var entity in entities)
                {
                    System.Console.WriteLine(" - Enregistrement : {0}", entity.Code);
                }

              

                return entities;
            }
        }

        private static void Delete(string hostName, int port, System.Collections.Generic.List<Tws120Entity> entities, TwsEntityMetadata metadata)
        {
            System.Console.Write("Suppression de {0} enregistrement(s)... ", entities.Count);

            using (TwsBasicClient client = TwsClientFactory.CreateSm120Client(hostName, port))
            {
                foreach (var entity in entities)
                {
                    // Each entity's CSV payload is cleared before DeleteEntity is called with the
                    // metadata it was read with.
                    entity.CsvData = null;
                    client.DeleteEntity(entity, metadata);
                }
            }

            System.Console.WriteLine("Suppression terminée.");
        }
    }
}
