using Fentetor.Tws;
using Fentetor.Tws.Metadata;

namespace CALNERIX
{
    /// <summary>
    /// Crée les clients TWS des exemples.
    /// </summary>
    public static class TwsClientFactory
    {
        /// <summary>
        /// Crée un client TWS connecté à la balance.
        /// </summary>
        /// <param name="hostName">Nom ou adresse de la balance.</param>
        /// <param name="port">Port TCP de la balance.</param>
        /// <param name="metadataManager">Gestionnaire des métadonnées des entités.</param>
        /// <param name="scaleType">Type d'échelle de la balance.</param>
        /// <returns>Le client connecté.</returns>
        public static TwsClient CreateTwsClient(string hostName, int port, TwsMetadataManager metadataManager, ScaleType scaleType)
        {
            // Every Sm5100 sample gets its client here. The caller owns the returned client and
            // disposes it with a using block.
            return new TwsClient(hostName, port, metadataManager, scaleType);
        }

        /// <summary>
        /// Crée un client TWS de base connecté à une balance SM-120.
        /// </summary>
        /// <param name="hostName">Nom ou adresse de la balance.</param>
        /// <param name="port">Port TCP de la balance.</param>
        /// <returns>Le client connecté.</returns>
        public static TwsBasicClient CreateSm120Client(string hostName, int port)
        {
            // SM-120 samples need no metadata manager. Each call returns a new client, so Read and
            // Delete in the read-and-delete sample use separate ones.
            return new TwsBasicClient(hostName, port, ScaleType.Sm120);
        }
    }
}
