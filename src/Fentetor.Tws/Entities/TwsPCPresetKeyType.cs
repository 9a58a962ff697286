using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Type de touche de préselection (modèles PC).
    /// </summary>
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPCPresetKeyType
    {
    }
}
