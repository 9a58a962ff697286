/*
 * Declares the byte layout of one tray record for an attribute-driven codec. TwsFile(9) tags the
 * class. Each TwsProperty gives a field number, a fixed byte width and, for numbers, an encoding.
 * Fields run from 3 to 13 with no gaps. The two tare values are BCD and every other number is
 * one-byte little-endian binary.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities {
    [TwsFile(9)]
    public sealed class TwsPCTray : TwsCodedEntity {
        /// <summary>
        /// Both tare fields are two-byte BCD rather than binary, so their stored bytes hold the
        /// decimal digits of the value, not a binary count.
        /// </summary>
        [TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TrayTareValue { get; set; }

        [TwsProperty(4, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int WrapTareValue { get; set; }

        [TwsProperty(5, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FilmTension { get; set; }

        [TwsProperty(6, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FilmLength { get; set; }

        /// <summary>
        /// These three enums are each written in a single byte, so only members whose numeric value
        /// fits in one byte can be stored.
        /// </summary>
        [TwsProperty(7, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCTrayHoldArmBrake HoldArmBrake { get; set; }

        [TwsProperty(8, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCTrayWrappingSpeed WrappingSpeed { get; set; }

        [TwsProperty(9, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCTrayKind TrayKind { get; set; }

        [TwsProperty(10, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Width { get; set; }

        [TwsProperty(11, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Depth { get; set; }

        [TwsProperty(12, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Height { get; set; }

        /// <summary>
        /// Name is the record's only text field and takes a fixed 17-byte slot.
        /// </summary>
        [TwsProperty(13, 17, SizeConstraint.Fixed)]
        public string Name { get; set; }
    }
}
