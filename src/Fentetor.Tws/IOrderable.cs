namespace Fentetor.Tws
{
    /// <summary>
    /// Objet possédant un ordre.
    /// </summary>
    public interface IOrderable
    {
        /// <summary>
        /// Ordre de l'objet.
        /// </summary>
        int Order { get; }
    }
}
