using System.Collections.Generic;
using System.Linq;
using Fentetor.Tws.Entities;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws
{
    /// <summary>
    /// Client TWS d'une balance qui prend les métadonnées des entités dans un gestionnaire, selon leur type.
    /// </summary>
    public class TwsClient : TwsBasicClient
    {
        /// <summary>
        /// Gestionnaire des métadonnées des entités.
        /// </summary>
        public TwsMetadataManager MetadataManager { get; }

        /// <summary>
        /// Initialise une instance de la classe <see cref="TwsClient"/> et ouvre la connexion à la balance.
        /// </summary>
        /// <param name="hostName">Nom ou adresse de la balance.</param>
        /// <param name="port">Port TCP de la balance.</param>
        /// <param name="metadataManager">Gestionnaire des métadonnées des entités.</param>
        /// <param name="scaleType">Type d'échelle de la balance.</param>
        /// <exception cref="TwsException">La connexion a échoué.</exception>
        public TwsClient(string hostName, int port, TwsMetadataManager metadataManager, ScaleType scaleType)
            : base(hostName, port, scaleType)
        {
            // A null manager is accepted here and fails only at the first call that needs
            // metadata.
            this.MetadataManager = metadataManager;
        }

        /// <summary>
        /// Lit toutes les infos du fichier des entités de type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type des entités.</typeparam>
        /// <returns>Les entités, dans l'ordre des clés.</returns>
        public IEnumerable<T> ReadFile<T>() where T : TwsEntity
        {
            // The base ReadFile has already read every record into a list, so all network traffic
            // happens here; Cast only defers the type check, and an entity not of type T throws
            // during enumeration.
            return this.ReadFile(this.MetadataManager.GetForType(typeof(T))).Cast<T>();
        }

        /// <summary>
        /// Écrit l'info de l'entité.
        /// </summary>
        /// <param name="entity">Entité à écrire.</param>
        public void WriteEntity(TwsEntity entity)
        {
            // Metadata follow the runtime type, so an instance of a derived entity type uses that
            // type's metadata, not those of the declared type.
            this.WriteEntity(entity, this.MetadataManager.GetForType(entity.GetType()));
        }

        /// <summary>
        /// Supprime l'info de l'entité.
        /// </summary>
        /// <param name="entity">Entité à supprimer.</param>
        /// <exception cref="TwsException">La balance ne possède pas l'info.</exception>
        public void DeleteEntity(TwsEntity entity)
        {
            this.DeleteEntity(entity, this.MetadataManager.GetForType(entity.GetType()));
        }

        /// <summary>
        /// Supprime toutes les infos du fichier des entités de type <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">Type des entités.</typeparam>
        public void DeleteFile<T>() where T : TwsEntity
        {
            // The file is chosen from T alone, with no entity needed.
            this.DeleteFile(this.MetadataManager.GetForType(typeof(T)));
        }
    }
}
