/*
 * Declares shop file 61 with a big-endian two-byte Label and a Name declared as Max 309, MinSize
 * 1.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(61)]
    public sealed class TwsShop : TwsCodedEntity
    {
        [TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public int Label { get; set; }
        [TwsProperty(4, 309, SizeConstraint.Max, MinSize = 1)]
        public string Name { get; set; }
    }
}
