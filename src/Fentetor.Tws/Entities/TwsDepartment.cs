/*
 * Maps file number 32 to a department record with a name of fixed size 16 and a one-byte language
 * code stored big-endian.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(32)]
    public sealed class TwsDepartment : TwsCodedEntity
    {
        [TwsProperty(3, 16, SizeConstraint.Fixed)]
        public string Name { get; set; }

        [TwsProperty(4, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public TwsLanguageCode LanguageCodeType { get; set; }
    }
}
