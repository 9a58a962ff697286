/*
 * Declares special message file 59 with a big-endian two-byte Label and a Description declared as
 * Max 824, MinSize 1.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(59)]
    public sealed class TwsSpecialMessage : TwsCodedEntity
    {
        [TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public int Label { get; set; }
        [TwsProperty(4, 824, SizeConstraint.Max, MinSize = 1)]
        public string Description { get; set; }
    }
}
