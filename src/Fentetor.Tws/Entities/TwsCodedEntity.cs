/*
 * Supplies positions 1 and 2 to its subclasses: a four-byte BCD Code marked as primary key and
 * returned by GetCode, and a two-byte big-endian RecordSize (0 to 65535).
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    public abstract class TwsCodedEntity : TwsEntity
    {
        [TwsProperty(1, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, IsPrimaryKey = true)]
        public int Code { get; set; }

        [TwsProperty(2, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public override int RecordSize { get; set; }

        public override int GetCode() => Code;
    }
}
