/*
 * Language or encoding selectors with explicit values 0 to 3, Ascii being zero.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws.Entities
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    public enum TwsLanguageCode
    {
        Ascii = 0,
        Vellerio = 1,
        PresetKey = 2,
        G = 3
    }
}
