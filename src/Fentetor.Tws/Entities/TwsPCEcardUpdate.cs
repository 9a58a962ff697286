/*
 * Maps file number 230 to an e-card update record laid out field for field like TwsPCElabelUpdate
 * (file 217): little-endian Status and CheckSum, followed by a BCD UnitPrice, Date and Time.
 */
using Fentetor.Tws.Metadata;
using System;

namespace Fentetor.Tws.Entities
{
    [TwsFile(230)]
    [DependsOn(typeof(TwsPlu))]
    public sealed class TwsPCEcardUpdate : TwsCodedEntity
    {
        [TwsProperty(3, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCELabelOrCardUpdateStatus Status { get; set; }

        [TwsProperty(4, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CheckSum { get; set; }

        [TwsProperty(5, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int UnitPrice { get; set; }

        /// <summary>
        /// The yyyyMMdd pattern has eight digits, which exactly fill four BCD bytes.
        /// </summary>
        [TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
        public DateTime Date { get; set; }

        [TwsProperty(7, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "hhmm")]
        public TimeSpan Time { get; set; }
    }
}
