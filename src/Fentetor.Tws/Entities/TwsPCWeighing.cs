/*
 * Maps one weighing record, tagged TwsFile(81), field by field onto properties, so the
 * attribute-driven codec can read and write it without hand-written parsing. Each TwsProperty
 * gives a field number from 3 to 97, a fixed byte width and, for numbers and dates, an encoding.
 * Most integers are little-endian binary, dates are four BCD bytes in yyyyMMdd order, and text and
 * raw bytes take fixed slots. Apart from one override, the class only holds values. Changing any
 * width, number or encoding changes the layout it declares to the codec.
 */
using System;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities {
    [TwsFile(81)]
    public sealed class TwsPCWeighing : TwsCodedEntity
    {
        /// <summary>
        /// Overrides the base decision with a constant false, so every weighing record gives the
        /// same answer whatever its field values.
        /// </summary>
        public override bool ShouldWriteCodeOnlyWhenDeleting()
        {
            return false;
        }

        /// <summary>
        /// Flags is a four-byte bit set stored little-endian, while FlagsB takes one byte and
        /// FlagsC four, so each enum's defined bits must fit the width of its own slot.
        /// </summary>
        [TwsProperty(3, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsWeighingFlags Flags { get; set; }

        [TwsProperty(4, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int PluCode { get; set; }

        [TwsProperty(5, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int GroupCode { get; set; }

        /// <summary>
        /// Quantity and Weight have the same four-byte little-endian slot; nothing here links one
        /// to the other.
        /// </summary>
        [TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Quantity { get; set; }

        [TwsProperty(7, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Weight { get; set; }

        /// <summary>
        /// The price fields from UnitPrice to ItemPriceAfterTotalRounding are all four-byte
        /// little-endian integers, stored as given; no property in this class derives one price
        /// from another.
        /// </summary>
        [TwsProperty(8, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int UnitPrice { get; set; }

        [TwsProperty(9, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int UnitPriceAfterDiscount { get; set; }

        [TwsProperty(10, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int UnitPriceDiscount { get; set; }

        [TwsProperty(11, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int NominalPrice { get; set; }

        [TwsProperty(12, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int ActualPrice { get; set; }

        [TwsProperty(13, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int PriceAfterDiscountAndTax { get; set; }

        [TwsProperty(14, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int PriceAfterSubTotalDiscount { get; set; }

        [TwsProperty(15, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int PriceAfterUnitPriceOverride { get; set; }

        [TwsProperty(16, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalPriceDiscount { get; set; }

        [TwsProperty(17, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int ItemPriceAfterTotalRounding { get; set; }

        /// <summary>
        /// TaxCode takes one byte, TaxRate two and the tax values four, so each value is limited by
        /// the bits of its own slot, for example 8 bits for TaxCode.
        /// </summary>
        [TwsProperty(18, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TaxCode { get; set; }

        [TwsProperty(19, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCWeighingFlagsB FlagsB { get; set; }

        [TwsProperty(20, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TaxRate { get; set; }

        [TwsProperty(21, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TaxValue { get; set; }

        [TwsProperty(22, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TaxValueAfterSubTotalDiscount { get; set; }

        [TwsProperty(23, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SpecialPriceCode { get; set; }

        /// <summary>
        /// Dummy2 and Dummy3 each hold a one-byte slot in the numbered sequence, at 24 and 27;
        /// dropping them would leave gaps in the field numbers.
        /// </summary>
        [TwsProperty(24, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public byte Dummy2 { get; set; }

        /// <summary>
        /// This is the only big-endian field, but at one byte wide it produces the same stored byte
        /// that little-endian would.
        /// </summary>
        [TwsProperty(25, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public int ScaleNumberPort { get; set; }

        [TwsProperty(26, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int ScaleRealNumber { get; set; }

        [TwsProperty(27, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public byte Dummy3 { get; set; }

        /// <summary>
        /// Point1 and Point2 each pair a value with a price in four-byte little-endian slots.
        /// </summary>
        [TwsProperty(28, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Point1Value { get; set; }

        [TwsProperty(29, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Point1Price { get; set; }

        [TwsProperty(30, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Point2Value { get; set; }

        [TwsProperty(31, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Point2Price { get; set; }

        [TwsProperty(32, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TareValue { get; set; }

        /// <summary>
        /// These one-byte fields, StepPointDiscountStatus and the MarkdownType enum, can only take
        /// values that fit in 8 bits.
        /// </summary>
        [TwsProperty(33, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int StepPointDiscountStatus { get; set; }

        [TwsProperty(34, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsMarkdownType MarkdownType { get; set; }

        [TwsProperty(35, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TaiwanJinWeight { get; set; }

        [TwsProperty(36, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TaiwanJinStatus { get; set; }

        [TwsProperty(37, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int PublicityFreeWeight { get; set; }

        [TwsProperty(38, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int PublicityBonusPoints { get; set; }

        [TwsProperty(39, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int PublicityFreeQuantity { get; set; }

        /// <summary>
        /// The traceability country and house codes each get two little-endian bytes, 16 bits, even
        /// though the property type is a four-byte int.
        /// </summary>
        [TwsProperty(40, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilityBirthCountryCode { get; set; }

        [TwsProperty(41, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilityBreedingCountryCode { get; set; }

        [TwsProperty(42, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilitySlaughterHouseCode { get; set; }

        [TwsProperty(43, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilitySlaughterCountryCode { get; set; }

        [TwsProperty(44, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilityCuttingHouseCode { get; set; }

        [TwsProperty(45, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilityCuttingCountryCode { get; set; }

        /// <summary>
        /// Dates use four BCD bytes with the format yyyyMMdd: eight digits at two per byte fill the
        /// slot exactly, with the four year digits first, then month, then day.
        /// </summary>
        [TwsProperty(46, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
        public DateTime TraceabilityReferenceDate { get; set; }

        [TwsProperty(47, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilityOriginCountryCode { get; set; }

        /// <summary>
        /// The traceability reference is free text in a fixed 20-byte slot.
        /// TraceabilityReferenceType is stored next to it as a one-byte enum.
        /// </summary>
        [TwsProperty(48, 20, SizeConstraint.Fixed)]
        public string TraceabilityReference { get; set; }

        [TwsProperty(49, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsRelatedTraceabilityReferenceType TraceabilityReferenceType { get; set; }

        [TwsProperty(50, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilityReferenceSet { get; set; }

        /// <summary>
        /// Department, shop and clerk codes are each four-byte little-endian integers.
        /// </summary>
        [TwsProperty(51, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int DepartmentCode { get; set; }

        [TwsProperty(52, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int ShopCode { get; set; }

        [TwsProperty(53, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int ClerkCode { get; set; }

        /// <summary>
        /// TransactionDate follows the same yyyyMMdd BCD scheme as the other dates.
        /// </summary>
        [TwsProperty(54, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
        public DateTime TransactionDate { get; set; }

        /// <summary>
        /// TransactionTime is four BCD bytes but names no DateTimeBcdFormat, unlike
        /// TraceabilityChangeTime, so its digit layout is set by the codec rather than by this
        /// attribute.
        /// </summary>
        [TwsProperty(55, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public TimeSpan TransactionTime { get; set; }

        /// <summary>
        /// IpAddress is kept as a plain four-byte little-endian integer, not as text.
        /// </summary>
        [TwsProperty(56, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int IpAddress { get; set; }

        [TwsProperty(57, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Profit { get; set; }

        [TwsProperty(58, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int ItemCode { get; set; }

        [TwsProperty(59, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int ItemIpAddress { get; set; }

        /// <summary>
        /// TransactionOrigins is an enum stored in two bytes and ReceiptLabelKind one in a single
        /// byte.
        /// </summary>
        [TwsProperty(60, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCItemTransactionOrigins TransactionOrigins { get; set; }

        [TwsProperty(61, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCReceiptLabelKind ReceiptLabelKind { get; set; }

        [TwsProperty(62, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TaxGroup { get; set; }

        [TwsProperty(63, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SpecialPrice { get; set; }

        /// <summary>
        /// ItemName has the largest slot in the record, 412 bytes of fixed-width text.
        /// </summary>
        [TwsProperty(64, 412, SizeConstraint.Fixed)]
        public string ItemName { get; set; }

        /// <summary>
        /// Cost sits after ItemName, so its position depends on ItemName's fixed width.
        /// </summary>
        [TwsProperty(65, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Cost { get; set; }

        [TwsProperty(66, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int ColliContentNumber { get; set; }

        [TwsProperty(67, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SpecialSaleMultiLevelNumber { get; set; }

        [TwsProperty(68, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SpecialSaleMultiLevelBreakpoint { get; set; }

        [TwsProperty(69, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
        public DateTime SellByDate { get; set; }

        [TwsProperty(70, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
        public DateTime EatByDate { get; set; }

        /// <summary>
        /// BarCodeData is the only byte-array field. It names no IntegralEncoding and has a fixed
        /// width of seven bytes.
        /// </summary>
        [TwsProperty(71, 7, SizeConstraint.Fixed)]
        public byte[] BarCodeData { get; set; }

        /// <summary>
        /// Fourteen bytes match the digit count of a GTIN-14 written one character per byte.
        /// </summary>
        [TwsProperty(72, 14, SizeConstraint.Fixed)]
        public string TraceabilityGtin { get; set; }

        [TwsProperty(73, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilityKind { get; set; }

        [TwsProperty(74, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilityCategory { get; set; }

        [TwsProperty(75, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilityRace { get; set; }

        /// <summary>
        /// The lot number and contact reference are fixed text slots of 30 and 10 bytes.
        /// </summary>
        [TwsProperty(76, 30, SizeConstraint.Fixed)]
        public string TraceabilityLotNumber { get; set; }

        [TwsProperty(77, 10, SizeConstraint.Fixed)]
        public string TraceabilityContactReference { get; set; }

        /// <summary>
        /// This is the traceability record's own eat-by date, separate from EatByDate above, and
        /// uses the same yyyyMMdd BCD layout.
        /// </summary>
        [TwsProperty(78, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
        public DateTime TraceabilityEatByDate { get; set; }

        [TwsProperty(79, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilityWeight { get; set; }

        [TwsProperty(80, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TraceabilityCode { get; set; }

        /// <summary>
        /// SubTotal is a four-byte little-endian integer, like the price fields.
        /// </summary>
        [TwsProperty(81, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SubTotal { get; set; }

        /// <summary>
        /// CouponNumber takes two bytes and PrintedCouponCount one, so the count cannot go past
        /// what 8 bits hold.
        /// </summary>
        [TwsProperty(82, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CouponNumber { get; set; }

        [TwsProperty(83, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int PrintedCouponCount { get; set; }

        [TwsProperty(84, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int PrintingClerkCode { get; set; }

        [TwsProperty(85, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
        public DateTime PrintingDate { get; set; }

        /// <summary>
        /// ClearFlags is a one-byte enum, while FlagsC below takes four bytes, so their bit sets
        /// differ in size.
        /// </summary>
        [TwsProperty(86, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCTotalClearFlags ClearFlags { get; set; }

        [TwsProperty(87, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCWeighingFlagsC FlagsC { get; set; }

        /// <summary>
        /// Level6DiscountType is a one-byte enum stored next to a four-byte amount.
        /// </summary>
        [TwsProperty(88, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsDiscountType Level6DiscountType { get; set; }

        [TwsProperty(89, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Level6DiscountAmount { get; set; }

        [TwsProperty(90, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int AuxiliaryCode { get; set; }

        /// <summary>
        /// SavedCount and GroupTotalAmount are four-byte little-endian integers.
        /// </summary>
        [TwsProperty(91, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SavedCount { get; set; }

        [TwsProperty(92, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int GroupTotalAmount { get; set; }

        /// <summary>
        /// SpecialCode and FreeCode are fixed text slots of 12 and 8 bytes.
        /// </summary>
        [TwsProperty(93, 12, SizeConstraint.Fixed)]
        public string SpecialCode { get; set; }

        [TwsProperty(94, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CustomerCode { get; set; }

        [TwsProperty(95, 8, SizeConstraint.Fixed)]
        public string FreeCode { get; set; }

        [TwsProperty(96, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
        public DateTime TraceabilityChangeDate { get; set; }

        /// <summary>
        /// The format hhmm holds hours then minutes as four BCD digits. Under .NET TimeSpan
        /// formatting, hh and mm are the hour and minute components, so seconds are not carried by
        /// this format.
        /// </summary>
        [TwsProperty(97, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "hhmm")]
        public TimeSpan TraceabilityChangeTime { get; set; }
    }
}
