namespace CALNERIX.Infrastructure
{
    /// <summary>
    /// Exemple exécutable par le lanceur d'exemples.
    /// </summary>
    public interface ISample
    {
        /// <summary>
        /// Exécute l'exemple contre une balance.
        /// </summary>
        /// <param name="hostName">Nom ou adresse de la balance.</param>
        /// <param name="port">Port TCP de la balance.</param>
        void Execute(string hostName, int port);
    }
}
