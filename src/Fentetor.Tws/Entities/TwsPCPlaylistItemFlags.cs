using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Indicateurs d'un élément de liste de lecture (modèles PC).
    /// </summary>
    [System.Flags]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPCPlaylistItemFlags
    {
    }
}
