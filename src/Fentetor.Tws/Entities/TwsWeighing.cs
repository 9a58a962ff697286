/*
 * Describes one weighing record as a sealed TwsEntity whose layout lives entirely in attributes:
 * every one of its 86 properties carries a TwsProperty with an ordinal, a byte width and
 * SizeConstraint.Fixed. Where IntegralEncoding is set, it picks BCD for codes and dates, or binary
 * big- or little-endian for sizes, flags and ports; properties without it take the attribute's
 * default. Two BCD key fields identify the record, and GetCode packs them into one integer. On
 * Sm500 scales the item receipt code switches to big-endian binary. Changing an ordinal, width or
 * encoding changes the byte layout the class describes.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Ties this entity to the TWS file tagged 81.
    /// </summary>
    [TwsFile(81)]
    public sealed class TwsWeighing : TwsEntity
    {
        /// <summary>
        /// First half of the key: two BCD bytes hold four decimal digits, so the value ranges from
        /// 0 to 9999.
        /// </summary>
        [TwsProperty(1, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, IsPrimaryKey = true)]
        public int TotalReceiptCode { get; set; }

        /// <summary>
        /// Second half of the key. On Sm500 scales it is stored as 2-byte big-endian binary, which
        /// widens its range to 0–65535; other scale types keep BCD.
        /// </summary>
        [TwsProperty(2, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, IsPrimaryKey = true)]
        [OverrideIntegralEncoding(ScaleType.Sm500, IntegralEncoding.BinaryBigEndian)]
        public int ItemReceiptCode { get; set; }

        /// <summary>
        /// Packs both key halves into one int, with the total in the upper 16 bits and the item in
        /// the lower 16. For example, total 3 and item 5 give 0x00030005, which is 196613.
        /// </summary>
        public override int GetCode()
        {
            // Because & binds tighter than |, only the item code is masked. An item code above
            // 0xFFFF loses its high bits, and a total of 0x8000 or more makes the result negative.
            return (TotalReceiptCode << 16) | ItemReceiptCode & 0x0FFFF;
        }

        /// <summary>
        /// Overrides the base record size and is stored as 2-byte big-endian binary, giving a range
        /// of 0 to 65535.
        /// </summary>
        [TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public override int RecordSize { get; set; }

        /// <summary>
        /// Flags are little-endian while RecordSize is big-endian, so both byte orders appear
        /// within the same record.
        /// </summary>
        [TwsProperty(4, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsWeighingFlags Flags { get; set; }

        /// <summary>
        /// Four BCD bytes allow eight decimal digits, up to 99,999,999, which fits in an int.
        /// </summary>
        [TwsProperty(5, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int PluCode { get; set; }

        [TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int GroupCode { get; set; }

        /// <summary>
        /// This and the other amount and price fields that name no IntegralEncoding use the
        /// attribute's default integral encoding.
        /// </summary>
        [TwsProperty(7, 4, SizeConstraint.Fixed)]
        public int Quantity { get; set; }

        [TwsProperty(8, 4, SizeConstraint.Fixed)]
        public int Weight { get; set; }

        [TwsProperty(9, 4, SizeConstraint.Fixed)]
        public int UnitPrice { get; set; }

        [TwsProperty(10, 4, SizeConstraint.Fixed)]
        public int UnitPriceAfterDiscount { get; set; }

        [TwsProperty(11, 4, SizeConstraint.Fixed)]
        public int UnitPriceDiscount { get; set; }

        [TwsProperty(12, 4, SizeConstraint.Fixed)]
        public int NominalPrice { get; set; }

        [TwsProperty(13, 4, SizeConstraint.Fixed)]
        public int ActualPrice { get; set; }

        [TwsProperty(14, 4, SizeConstraint.Fixed)]
        public int PriceAfterDiscountAndTax { get; set; }

        [TwsProperty(15, 4, SizeConstraint.Fixed)]
        public int PriceAfterSubTotalDiscount { get; set; }

        [TwsProperty(16, 4, SizeConstraint.Fixed)]
        public int PriceAfterUnitPriceOverride { get; set; }

        [TwsProperty(17, 4, SizeConstraint.Fixed)]
        public int TotalPriceDiscount { get; set; }

        [TwsProperty(18, 4, SizeConstraint.Fixed)]
        public int ItemPriceAfterTotalRounding { get; set; }

        /// <summary>
        /// With a width of one byte, the little-endian setting yields the same value as big-endian
        /// would.
        /// </summary>
        [TwsProperty(19, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TaxCode { get; set; }

        /// <summary>
        /// Dummy fields occupy fixed one-byte slots in the ordinal sequence; dropping one would
        /// shift every field after it.
        /// </summary>
        [TwsProperty(20, 1, SizeConstraint.Fixed)]
        public byte Dummy1 { get; set; }

        [TwsProperty(21, 2, SizeConstraint.Fixed)]
        public int TaxRate { get; set; }

        [TwsProperty(22, 4, SizeConstraint.Fixed)]
        public int TaxValue { get; set; }

        [TwsProperty(23, 4, SizeConstraint.Fixed)]
        public int TaxValueAfterSubTotalDiscount { get; set; }

        [TwsProperty(24, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SpecialPriceCode { get; set; }

        [TwsProperty(25, 1, SizeConstraint.Fixed)]
        public byte Dummy2 { get; set; }

        /// <summary>
        /// Port and real number use different encodings: binary for the one-byte port, and BCD
        /// (four digits at most) for the scale number.
        /// </summary>
        [TwsProperty(26, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public int ScaleNumberPort { get; set; }

        [TwsProperty(27, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int ScaleRealNumber { get; set; }

        [TwsProperty(28, 1, SizeConstraint.Fixed)]
        public byte Dummy3 { get; set; }

        [TwsProperty(29, 4, SizeConstraint.Fixed)]
        public int Point1Value { get; set; }

        [TwsProperty(30, 4, SizeConstraint.Fixed)]
        public int Point1Price { get; set; }

        [TwsProperty(31, 4, SizeConstraint.Fixed)]
        public int Point2Value { get; set; }

        [TwsProperty(32, 4, SizeConstraint.Fixed)]
        public int Point2Price { get; set; }

        [TwsProperty(33, 4, SizeConstraint.Fixed)]
        public int TareValue { get; set; }

        [TwsProperty(34, 1, SizeConstraint.Fixed)]
        public int StepPointDiscountStatus { get; set; }

        [TwsProperty(35, 1, SizeConstraint.Fixed)]
        public TwsMarkdownType MarkdownType { get; set; }

        [TwsProperty(36, 4, SizeConstraint.Fixed)]
        public int TaiwanJinWeight { get; set; }

        [TwsProperty(37, 2, SizeConstraint.Fixed)]
        public int TaiwanJinStatus { get; set; }

        [TwsProperty(38, 4, SizeConstraint.Fixed)]
        public int PublicityFreeWeight { get; set; }

        [TwsProperty(39, 4, SizeConstraint.Fixed)]
        public int PublicityBonusPoints { get; set; }

        [TwsProperty(40, 4, SizeConstraint.Fixed)]
        public int PublicityFreeQuantity { get; set; }

        /// <summary>
        /// Each traceability country and house code takes two BCD bytes, so four digits at most.
        /// </summary>
        [TwsProperty(41, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceabilityBirthCountryCode { get; set; }

        [TwsProperty(42, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceabilityBreedingCountryCode { get; set; }

        [TwsProperty(43, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceabilitySlaughterHouseCode { get; set; }

        [TwsProperty(44, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceabilitySlaughterCountryCode { get; set; }

        [TwsProperty(45, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceabilityCuttingHouseCode { get; set; }

        [TwsProperty(46, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceabilityCuttingCountryCode { get; set; }

        /// <summary>
        /// Four BCD bytes give eight digits here, while TraceabilityEatByDate below uses the
        /// default encoding instead.
        /// </summary>
        [TwsProperty(47, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceabilityReferenceDate { get; set; }

        [TwsProperty(48, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceabilityOriginCountryCode { get; set; }

        /// <summary>
        /// Fixed-width string field: this one and the other strings each take exactly their
        /// declared byte count, 20 here.
        /// </summary>
        [TwsProperty(49, 20, SizeConstraint.Fixed)]
        public string TraceabilityReference { get; set; }

        [TwsProperty(50, 1, SizeConstraint.Fixed)]
        public TwsRelatedTraceabilityReferenceType TraceabilityReferenceType { get; set; }

        [TwsProperty(51, 1, SizeConstraint.Fixed)]
        public int TraceabilityReferenceSet { get; set; }

        [TwsProperty(52, 1, SizeConstraint.Fixed)]
        public int PaymentTotalNumber { get; set; }

        [TwsProperty(53, 1, SizeConstraint.Fixed)]
        public byte Dummy4 { get; set; }

        /// <summary>
        /// Payments 1 to 3 repeat the same 16-byte block: number (2), quantity (4), amount (4),
        /// euro amount (4) and reserve (2).
        /// </summary>
        [TwsProperty(54, 2, SizeConstraint.Fixed)]
        public int Payment1Number { get; set; }

        [TwsProperty(55, 4, SizeConstraint.Fixed)]
        public int Payment1Quantity { get; set; }

        [TwsProperty(56, 4, SizeConstraint.Fixed)]
        public int Payment1Amount { get; set; }

        [TwsProperty(57, 4, SizeConstraint.Fixed)]
        public int Payment1AmountEuro { get; set; }

        [TwsProperty(58, 2, SizeConstraint.Fixed)]
        public int Payment1Reserve { get; set; }

        [TwsProperty(59, 2, SizeConstraint.Fixed)]
        public int Payment2Number { get; set; }

        [TwsProperty(60, 4, SizeConstraint.Fixed)]
        public int Payment2Quantity { get; set; }

        [TwsProperty(61, 4, SizeConstraint.Fixed)]
        public int Payment2Amount { get; set; }

        [TwsProperty(62, 4, SizeConstraint.Fixed)]
        public int Payment2AmountEuro { get; set; }

        [TwsProperty(63, 2, SizeConstraint.Fixed)]
        public int Payment2Reserve { get; set; }

        [TwsProperty(64, 2, SizeConstraint.Fixed)]
        public int Payment3Number { get; set; }

        [TwsProperty(65, 4, SizeConstraint.Fixed)]
        public int Payment3Quantity { get; set; }

        [TwsProperty(66, 4, SizeConstraint.Fixed)]
        public int Payment3Amount { get; set; }

        [TwsProperty(67, 4, SizeConstraint.Fixed)]
        public int Payment3AmountEuro { get; set; }

        [TwsProperty(68, 2, SizeConstraint.Fixed)]
        public int Payment3Reserve { get; set; }

        /// <summary>
        /// Fourteen bytes hold a 14-character GTIN string.
        /// </summary>
        [TwsProperty(69, 14, SizeConstraint.Fixed)]
        public string TraceabilityGtin { get; set; }

        [TwsProperty(70, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceabilityKind { get; set; }

        [TwsProperty(71, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceabilityCategory { get; set; }

        [TwsProperty(72, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceabilityRace { get; set; }

        [TwsProperty(73, 30, SizeConstraint.Fixed)]
        public string TraceabilityLotNumber { get; set; }

        [TwsProperty(74, 10, SizeConstraint.Fixed)]
        public string TraceabilityContactReference { get; set; }

        [TwsProperty(75, 4, SizeConstraint.Fixed)]
        public int TraceabilityEatByDate { get; set; }

        [TwsProperty(76, 4, SizeConstraint.Fixed)]
        public int TraceabilityWeight { get; set; }

        [TwsProperty(77, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceabilityCode { get; set; }

        [TwsProperty(78, 4, SizeConstraint.Fixed)]
        public int PriceBeforeDiscount { get; set; }

        /// <summary>
        /// Seven BCD bytes give 14 decimal digits, beyond the ten-digit range of int, so the
        /// property is a long.
        /// </summary>
        [TwsProperty(79, 7, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public long ItemBarCode { get; set; }

        [TwsProperty(80, 1, SizeConstraint.Fixed)]
        public int IpAddress { get; set; }

        [TwsProperty(81, 50, SizeConstraint.Fixed)]
        public string ItemName { get; set; }

        [TwsProperty(82, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int PluSellByDate { get; set; }

        /// <summary>
        /// Seven raw bytes with no integral encoding, kept as a byte array rather than a number.
        /// </summary>
        [TwsProperty(83, 7, SizeConstraint.Fixed)]
        public byte[] BarCodeData { get; set; }

        [TwsProperty(84, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public int ScalePort { get; set; }

        [TwsProperty(85, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public int ClerkScalePort { get; set; }

        /// <summary>
        /// Like the key fields, two BCD bytes cap this code at 9999.
        /// </summary>
        [TwsProperty(86, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int ClerkRealCode { get; set; }
    }
}
