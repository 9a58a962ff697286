/*
 * Maps file number 58 to an ingredient record with a two-byte big-endian Label (0 to 65535) and a
 * Description sized from 1 up to 10194.
 */
using System.Linq;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(58)]
    public sealed class TwsIngredient : TwsCodedEntity
    {

        [TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public int Label { get; set; }

        [TwsProperty(4, 10194, SizeConstraint.Max, MinSize = 1)]
        public string Description { get; set; }
    }
}
