/*
 * Writes a user-defined record type to an SM-5100 scale. A metadata manager registering only
 * CustomTextEntity is built first, and the maximum size of its Name property is read from it. That
 * size bounds the multi-line text built for the entity, and the record size is set before the
 * write.
 */
using System;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;
using CALNERIX.Infrastructure;

using Console = System.Console;


using System.Linq.Expressions;
using Fentetor.Tws;
using static System.Net.Mime.MediaTypeNames;

namespace CALNERIX
{
    [Sample(4, "Entité personnalisée")]
    public class CustomEntitySample : ISample
    {
        public void Execute(string hostName, int port)
        {
            TwsMetadataManager metaDataManager = BuildCustomMetadataManager();
            // Resolves to 206, the maximum declared on Name.
            int maxCustomTextLength = metaDataManager.GetPropertyMetadataFor<CustomTextEntity, string>(cte => cte.Name).MaxSize;

            using (TwsClient client = TwsClientFactory.CreateTwsClient(hostName, port, metaDataManager,ScaleType.Sm5100))
            {
                var entity = new CustomTextEntity
                {
                    Code = 2,
                    Name = Fentetor.Tws.TwsExtensions.CreateTwsMultiLineText("un texte d'exemple", 5, maxCustomTextLength)
                };
                // Called after Name is filled in, so the record size is set from the entity as
                // populated.
                Fentetor.Tws.TwsExtensions.SetEffectiveRecordSize(entity, metaDataManager);

                Console.WriteLine("Écriture du texte...");
                client.WriteEntity(entity);
                Console.WriteLine("Texte écrit avec succès.");
            }
        }

        private static TwsMetadataManager BuildCustomMetadataManager()
        {
            return TwsMetadataManager.Builder()
                                     .AddType<CustomTextEntity>()
                                     .Build();
        }

        [TwsFile(56)]
        private sealed class CustomTextEntity : TwsCodedEntity
        {
            /// <summary>
            /// Label is never assigned in Execute, so it is written as 0 in two big-endian bytes.
            /// </summary>
            [TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
            public int Label { get; set; }

            [TwsProperty(4, 206, SizeConstraint.Max, MinSize = 1)]
            public string Name { get; set; }
        }
    }


}
