using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Indicateurs d'un serveur Infomat (modèles PC).
    /// </summary>
    [System.Flags]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPCInfomatServerFlags
    {
    }
}
