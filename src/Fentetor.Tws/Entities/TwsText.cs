/*
 * Declares text file 56 with a big-endian two-byte Label and a Description declared as Max 4120,
 * MinSize 1.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(56)]
    public sealed class TwsText : TwsCodedEntity
    {
        [TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public int Label { get; set; }
        [TwsProperty(4, 4120, SizeConstraint.Max, MinSize = 1)]
        public string Description { get; set; }
    }
}
