/*
 * Internal result codes: 0x06 is the ASCII ACK for success, and 0xE0 to 0xE3 report read, write,
 * missing-record or memory errors.
 */
using JetBrains.Annotations;

namespace Fentetor.Tws
{
    [UsedImplicitly(ImplicitUseTargetFlags.Members)]
    enum TwsResultCode
    {
        Ack = 0x06,
        ReadError = 0xE0,
        WriteError = 0XE1,
        NoSuchRecord = 0XE2,
        NotEnoughMemoryError = 0XE3
    }
}
