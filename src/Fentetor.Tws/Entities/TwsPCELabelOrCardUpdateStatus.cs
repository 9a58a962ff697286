using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// État de mise à jour d'une étiquette ou d'une carte électronique (modèles PC).
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPCELabelOrCardUpdateStatus
    {
    }
}
