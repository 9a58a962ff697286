/*
 * Maps file number 162 to a fixed-layout stock record, with each property's position, size and
 * encoding given in a TwsProperty attribute. Positions start at 3 because TwsCodedEntity already
 * declares 1 (Code) and 2 (RecordSize). With those two included, the declared sizes add up to 80.
 */
using System;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(162)]
    public sealed class Tws5100Stock : TwsCodedEntity
    {
        [TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public TimeSpan Time { get; set; }

        /// <summary>
        /// The ddMMyy pattern has six digits, which fill these three BCD bytes at two digits per
        /// byte.
        /// </summary>
        [TwsProperty(4, 3, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "ddMMyy")]
        public DateTime Date { get; set; }

        [TwsProperty(5, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public byte Dummy { get; set; }

        /// <summary>
        /// Four BCD bytes hold at most eight decimal digits, so 99999999 is the largest value this
        /// field and the next two can take.
        /// </summary>
        [TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int ScaleCode { get; set; }

        [TwsProperty(7, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int PluCode { get; set; }

        [TwsProperty(8, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int WeightInGramsOrQuantity { get; set; }

        [TwsProperty(9, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int ListNumber { get; set; }

        [TwsProperty(10, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public Tws5100StockItemType ItemType { get; set; }

        [TwsProperty(11, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public Tws5100StockType StockType { get; set; }

        /// <summary>
        /// A single byte is the same in little- and big-endian order, so the encoding choice here
        /// does not change the value.
        /// </summary>
        [TwsProperty(12, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public Tws5100StockFlags Flags { get; set; }

        [TwsProperty(13, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public Tws5100StockReturnReason ReturnReason { get; set; }

        [TwsProperty(14, 13, SizeConstraint.Fixed)]
        public string InboundNumber { get; set; }

        [TwsProperty(15, 37, SizeConstraint.Fixed)]
        public byte[] Reserved { get; set; }
    }
}
