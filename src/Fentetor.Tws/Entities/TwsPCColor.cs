/*
 * Maps file number 218 to two RGB triples, border first and then font, with each channel a
 * four-byte little-endian int. The six channels take 24 bytes, or 30 with Code and RecordSize.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(218)]
    public sealed class TwsPCColor : TwsCodedEntity
    {
        /// <summary>
        /// Little-endian order puts the low byte first, so a channel value of 200 is held as C8 00
        /// 00 00.
        /// </summary>
        [TwsProperty(3, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int BorderRed { get; set; }

        [TwsProperty(4, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int BorderGreen { get; set; }

        [TwsProperty(5, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int BorderBlue { get; set; }

        [TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FontRed { get; set; }

        [TwsProperty(7, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FontGreen { get; set; }

        [TwsProperty(8, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FontBlue { get; set; }
    }
}
