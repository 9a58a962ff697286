/*
 * Clerk login states with explicit codes: even values are logouts and odd values logins, with
 * supervisor variants above one.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsClerkStatus
    {
        LogOut = 0,
        LogIn = 1,
        SupervisorLogOut = 2,
        SupervisorLogIn = 3
    }
}
