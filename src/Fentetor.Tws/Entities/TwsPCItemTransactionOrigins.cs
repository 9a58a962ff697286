using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Origines d'une transaction d'article (modèles PC).
    /// </summary>
    [System.Flags]
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsPCItemTransactionOrigins
    {
    }
}
