/*
 * Declares tax file 74 as a TwsCodedEntity with a two-byte Rate, a one-byte TaxType, a one-byte
 * Dummy and then 24 four-byte totals. The totals form a grid of three periods (Daily, Monthly,
 * Term) by two taxes (Vat, Atx) by four figures (taxable item count, tax amount, exempted item
 * count, exempted amount). They fill indices 6 to 29 in that nested order. The declared widths add
 * up to 2 + 1 + 1 + 96 = 100.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(74)]
    public sealed class TwsTax : TwsCodedEntity
    {
        /// <summary>
        /// Rate names IntegralEncoding.Default explicitly, while the totals below name no encoding
        /// at all.
        /// </summary>
        [TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Default)]
        public int Rate { get; set; }
        /// <summary>
        /// A single byte has the same value in either byte order, so BinaryLittleEndian does not
        /// change how TaxType is encoded.
        /// </summary>
        [TwsProperty(4, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsTaxType TaxType { get; set; }
        /// <summary>
        /// Dummy holds index 5, one byte after TaxType, so the totals start at index 6.
        /// </summary>
        [TwsProperty(5, 1, SizeConstraint.Fixed)]
        public byte Dummy { get; set; }
        /// <summary>
        /// Each period-and-tax block runs count, amount, exempted count, exempted amount: Daily Vat
        /// takes 6 to 9, Daily Atx 10 to 13, Monthly Vat 14 to 17, and Term Atx ends at 29.
        /// Inserting a field would shift every later index.
        /// </summary>
        [TwsProperty(6, 4, SizeConstraint.Fixed)]
        public int DailyVatTaxableItemCount { get; set; }
        [TwsProperty(7, 4, SizeConstraint.Fixed)]
        public int DailyVatTaxAmount { get; set; }
        [TwsProperty(8, 4, SizeConstraint.Fixed)]
        public int DailyVatExemptedItemCount { get; set; }
        [TwsProperty(9, 4, SizeConstraint.Fixed)]
        public int DailyVatExemptedAmount { get; set; }
        [TwsProperty(10, 4, SizeConstraint.Fixed)]
        public int DailyAtxTaxableItemCount { get; set; }
        [TwsProperty(11, 4, SizeConstraint.Fixed)]
        public int DailyAtxTaxAmount { get; set; }
        [TwsProperty(12, 4, SizeConstraint.Fixed)]
        public int DailyAtxExemptedItemCount { get; set; }
        [TwsProperty(13, 4, SizeConstraint.Fixed)]
        public int DailyAtxExemptedAmount { get; set; }
        [TwsProperty(14, 4, SizeConstraint.Fixed)]
        public int MonthlyVatTaxableItemCount { get; set; }
        [TwsProperty(15, 4, SizeConstraint.Fixed)]
        public int MonthlyVatTaxAmount { get; set; }
        [TwsProperty(16, 4, SizeConstraint.Fixed)]
        public int MonthlyVatExemptedItemCount { get; set; }
        [TwsProperty(17, 4, SizeConstraint.Fixed)]
        public int MonthlyVatExemptedAmount { get; set; }
        [TwsProperty(18, 4, SizeConstraint.Fixed)]
        public int MonthlyAtxTaxableItemCount { get; set; }
        [TwsProperty(19, 4, SizeConstraint.Fixed)]
        public int MonthlyAtxTaxAmount { get; set; }
        [TwsProperty(20, 4, SizeConstraint.Fixed)]
        public int MonthlyAtxExemptedItemCount { get; set; }
        [TwsProperty(21, 4, SizeConstraint.Fixed)]
        public int MonthlyAtxExemptedAmount { get; set; }
        [TwsProperty(22, 4, SizeConstraint.Fixed)]
        public int TermVatTaxableItemCount { get; set; }
        [TwsProperty(23, 4, SizeConstraint.Fixed)]
        public int TermVatTaxAmount { get; set; }
        [TwsProperty(24, 4, SizeConstraint.Fixed)]
        public int TermVatExemptedItemCount { get; set; }
        [TwsProperty(25, 4, SizeConstraint.Fixed)]
        public int TermVatExemptedAmount { get; set; }
        [TwsProperty(26, 4, SizeConstraint.Fixed)]
        public int TermAtxTaxableItemCount { get; set; }
        [TwsProperty(27, 4, SizeConstraint.Fixed)]
        public int TermAtxTaxAmount { get; set; }
        [TwsProperty(28, 4, SizeConstraint.Fixed)]
        public int TermAtxExemptedItemCount { get; set; }
        [TwsProperty(29, 4, SizeConstraint.Fixed)]
        public int TermAtxExemptedAmount { get; set; }
    }
}
