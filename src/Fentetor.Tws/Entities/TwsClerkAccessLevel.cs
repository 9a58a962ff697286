/*
 * Clerk permission level, where zero grants full access and one restricts it.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsClerkAccessLevel
    {
        FullAccess = 0,
        RestrictedAccess = 1
    }
}
