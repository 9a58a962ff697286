/*
 * Describes one receipt record as fixed-width fields. Each property's TwsProperty attribute gives
 * a running index, a byte width and, for numbers, an encoding, either binary little-endian or
 * packed BCD. The indexes run from 3 to 235 without a gap, and the widths add up to 756 bytes.
 * Counts, flags and totals come first, then sixteen six-field payment slots, ten four-field tax
 * slots, customer and order data, and fourteen flex key fields. There is no logic beyond a
 * constant override and an empty constructor, so the layout lives wholly in the attributes.
 */
using System;

using Fentetor.Tws.Metadata;


namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Associates the class with TwsFileTypes.PCReceipt. This is the only class-level metadata;
    /// every field's index, width and encoding sit on the individual properties below.
    /// </summary>
    [TwsFile(TwsFileTypes.PCReceipt)]
    public sealed class TwsPCReceipt : TwsCodedEntity
    {
        /// <summary>
        /// Overrides the base hook with a constant false. The answer never depends on which fields
        /// are set, so every receipt instance, whether populated or empty, gives any caller the
        /// same result.
        /// </summary>
        public override bool ShouldWriteCodeOnlyWhenDeleting()
        {
            return false;
        }

        /// <summary>
        /// Empty parameterless constructor; the base constructor still runs implicitly. Each
        /// property starts at its type default: zero for ints and enums, false for IsCustomer, null
        /// for the two strings and the barcode byte array, DateTime.MinValue for the two dates and
        /// TimeSpan.Zero for the two times.
        /// </summary>
        public TwsPCReceipt()
        {
            
        }

        /// <summary>
        /// Total number of items mentioned in receipt 
        /// </summary>
        [TwsProperty(3, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalItemTransactions { get; set; }

        /// <summary>
        /// Receipt flags 
        /// </summary>
        [TwsProperty(4, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCReceiptFlags Flags { get; set; }

        /// <summary>   The total receipt number. </summary>
        [TwsProperty(5, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalReceiptNumber { get; set; }

        /// <summary>
        /// Number of items with transactions 
        /// </summary>
        [TwsProperty(6, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalActualTransaction { get; set; }

        /// <summary>
        /// Number of refund items 
        /// </summary>
        [TwsProperty(7, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalRefundTransaction { get; set; }

        /// <summary>
        /// Number of new PLUs entered 
        /// </summary>
        [TwsProperty(8, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int NewPluTransaction { get; set; }

        /// <summary>   Name of the total clerk. </summary>
        [TwsProperty(9, 17, SizeConstraint.Fixed)]
        public String TotalClerkName { get; set; }

        /// <summary>
        /// Add/subtract flags 
        /// </summary>
        [TwsProperty(10, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int AddSubtractFlags { get; set; }

        /// <summary>
        /// Receipt B flags 
        /// </summary>
        [TwsProperty(11, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCReceiptFlagsB FlagsB { get; set; }

        /// <summary>
        /// Starts a run of eighteen four-byte little-endian fields at indexes 12 to 29, each as
        /// wide as a C# int. Before it, the fields at indexes 3 to 11 use one, two or seventeen
        /// bytes. Little-endian puts the low byte first, so 1000 (hex 3E8) is written as E8 03 00
        /// 00.
        /// </summary>
        [TwsProperty(12, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalWeight { get; set; }

        /// <summary>
        /// Shares the four-byte little-endian layout, which is exactly 32 bits, so every int value
        /// fits without loss.
        /// </summary>
        [TwsProperty(13, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalQuantity { get; set; }

        /// <summary>
        /// The gross, nominal, net and tax totals from index 14 to 23 are all plain ints in the
        /// same four-byte form. Nothing in the class links them, so keeping them consistent with
        /// each other is left to whatever fills them.
        /// </summary>
        [TwsProperty(14, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SubTotalGrossAmount { get; set; }

        [TwsProperty(15, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalNominalPrice { get; set; }

        [TwsProperty(16, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SubTotalNetAmount { get; set; }

        /// <summary>
        /// The Temp fields at 17, 19, 22 and 23 are stored as separate four-byte values next to
        /// their namesakes. The class does not derive one from the other.
        /// </summary>
        [TwsProperty(17, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TempSubTotalNetAmount { get; set; }

        [TwsProperty(18, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalPriceWithTax { get; set; }

        [TwsProperty(19, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TempTotalPriceWithTax { get; set; }

        /// <summary>
        /// The add-on and VAT totals occupy indexes 20 and 21, with their Temp counterparts after
        /// them at 22 and 23. They are not interleaved the way the pairs at 16/17 and 18/19 are.
        /// </summary>
        [TwsProperty(20, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalPriceAddOnTax { get; set; }

        [TwsProperty(21, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalPriceVatTax { get; set; }

        [TwsProperty(22, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TempTotalPriceAddOnTax { get; set; }

        [TwsProperty(23, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TempTotalPriceVatTax { get; set; }

        /// <summary>
        /// Index 24. Together with the percentage and item-discount fields at 25 to 27, these are
        /// plain four-byte ints, so a percentage here is an integer with no scale stated in this
        /// class.
        /// </summary>
        [TwsProperty(24, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SubTotalDiscount { get; set; }

        /// <summary>
        /// Purchase discount percentage 
        /// </summary>
        [TwsProperty(25, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SubTotalDiscountPercentage { get; set; }

        /// <summary>
        /// Purchase discount amount 
        /// </summary>
        [TwsProperty(26, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SubTotalItemDiscount { get; set; }

        [TwsProperty(27, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int SubTotalItemDiscountRemainder { get; set; }

        /// <summary>
        /// Index 28 is the last field before the payment-type totals, which switch to a pattern of
        /// a four-byte value followed by a two-byte count.
        /// </summary>
        [TwsProperty(28, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalRebate { get; set; }

        /// <summary>
        /// Cash, cheque, voucher and credit totals each pair a four-byte value with a two-byte
        /// count at the next index (29/30, 31/32, 33/34, 38/39). A two-byte field has only 65536
        /// bit patterns, so a count outside such a range cannot survive a round trip.
        /// </summary>
        [TwsProperty(29, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalCashValue { get; set; }

        /// <summary>
        /// Two-byte little-endian: a count of 300 (hex 12C) is written as 2C 01.
        /// </summary>
        [TwsProperty(30, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalCashPaymentCount { get; set; }

        [TwsProperty(31, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalChequeValue { get; set; }

        [TwsProperty(32, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalChequeCount { get; set; }

        [TwsProperty(33, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalVoucherValue { get; set; }

        [TwsProperty(34, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalVoucherCount { get; set; }

        /// <summary>
        /// Indexes 35 to 37 are three two-byte fields placed between the voucher pair and the
        /// credit pair. That is why the credit value and count sit at 38 and 39 rather than right
        /// after the voucher count.
        /// </summary>
        [TwsProperty(35, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FloatCustomerNumber { get; set; }

        [TwsProperty(36, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FloatCustomerTableScalePort { get; set; }

        [TwsProperty(37, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FloatCustomerRealTable { get; set; }

        /// <summary>
        /// Resumes the value-then-count pattern after the three float fields, four bytes here and
        /// two for the count at 39.
        /// </summary>
        [TwsProperty(38, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalCreditValue { get; set; }
        
        [TwsProperty(39, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalCreditCount { get; set; }

        /// <summary>
        /// Packed BCD stores two decimal digits per byte. The eight digits of the yyyyMMdd pattern,
        /// four for the year and two each for month and day, fill exactly the four declared bytes;
        /// a format with more digits would not fit this width.
        /// </summary>
        [TwsProperty(40, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
        public DateTime TotalRealTimeDate { get; set; }

        /// <summary>
        /// Two-byte BCD int between the date and the time. Two bytes hold four decimal digits, so
        /// its range is 0 to 9999. It holds index 41, and removing it would break the otherwise
        /// unbroken sequence of indexes.
        /// </summary>
        [TwsProperty(41, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int Dummy1 { get; set; }

        /// <summary>
        /// A TimeSpan in two BCD bytes, so four decimal digits. Unlike the date at index 40, no
        /// DateTimeBcdFormat is given here, and DeliveryTime at index 209 uses four bytes for the
        /// same type.
        /// </summary>
        [TwsProperty(42, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public TimeSpan TotalRealTimeTime { get; set; }

        /// <summary>
        /// Several fields whose names contain Port are followed at the next index by one whose name
        /// contains Real: 36/37, 43/44, 46/47 and 52/53. Each is a separate two-byte little-endian
        /// int, and the class does not combine them.
        /// </summary>
        [TwsProperty(43, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int ClerkTotalRealTimeScalePort { get; set; }

        [TwsProperty(44, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalRealTimeRealClerkCode { get; set; }

        [TwsProperty(45, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalRealTimeReceiptNumber { get; set; }

        [TwsProperty(46, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalScaleNumberPort { get; set; }

        [TwsProperty(47, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalScaleNumberRealNumber { get; set; }

        /// <summary>
        /// Tender, change, discount and net totals at 48 to 51 return to four-byte width after the
        /// run of two-byte fields from 41 to 47.
        /// </summary>
        [TwsProperty(48, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalTender { get; set; }

        [TwsProperty(49, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalChange { get; set; }

        [TwsProperty(50, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalDiscount { get; set; }

        [TwsProperty(51, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalNet { get; set; }

        [TwsProperty(52, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalCustomerCodeScalePort { get; set; }

        [TwsProperty(53, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalCustomerRealCode { get; set; }

        /// <summary>
        /// A raw byte array with a declared width of eight. It has no IntegralEncoding because it
        /// is not a number, and it stays null after construction until assigned.
        /// </summary>
        [TwsProperty(54, 8, SizeConstraint.Fixed)]
        public Byte[] TotalBarCodeData { get; set; }

        /// <summary>
        /// The EFT change value and its two-byte companion at index 56 follow the same shape as the
        /// cash and cheque pairs: four bytes, then two.
        /// </summary>
        [TwsProperty(55, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalEftChange { get; set; }

        [TwsProperty(56, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalEftChangeNumber { get; set; }
        
        /// <summary>
        /// A single byte, so only 256 distinct values, placed directly before the sixteen payment
        /// slots that start at index 58. For a one-byte field, little-endian order makes no
        /// difference, since there is only one byte to order.
        /// </summary>
        [TwsProperty(57, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalPaymentNumber { get; set; }

        /// <summary>
        /// First of sixteen identical payment slots: Number (2 bytes), Quantity (4), LocalAmount
        /// (4), EuroAmount (4), Flags (2) and Points (2), which is 18 bytes and six indexes per
        /// slot. Slot n starts at index 58 + 6 × (n − 1); for slot 5 that is 58 + 24 = 82, matching
        /// Payment5Number. The whole block spans 96 indexes and 288 bytes.
        /// </summary>
        [TwsProperty(58, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment1Number { get; set; }

        /// <summary>
        /// Quantity is four bytes while the slot's number and points are two. All are C# ints, so
        /// only the declared widths differ.
        /// </summary>
        [TwsProperty(59, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment1Quantity { get; set; }

        /// <summary>
        /// Each slot keeps the local amount and the euro amount as two independent four-byte ints.
        /// The class neither converts nor checks one against the other.
        /// </summary>
        [TwsProperty(60, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment1LocalAmount { get; set; }

        [TwsProperty(61, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment1EuroAmount { get; set; }

        /// <summary>
        /// The flags enum is written in two little-endian bytes, so any TwsPCSinglePaymentFlags
        /// value needing more than 16 bits does not fit this width.
        /// </summary>
        [TwsProperty(62, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment1Flags { get; set; }

        /// <summary>
        /// Points closes slot 1 at index 63; slot 2 begins at 64.
        /// </summary>
        [TwsProperty(63, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment1Points { get; set; }

        /// <summary>
        /// Slot 2 repeats slot 1's shape, shifted by six indexes. Changing one slot's widths
        /// without the others would make the slots differ in size.
        /// </summary>
        [TwsProperty(64, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment2Number { get; set; }

        [TwsProperty(65, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment2Quantity { get; set; }

        [TwsProperty(66, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment2LocalAmount { get; set; }

        [TwsProperty(67, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment2EuroAmount { get; set; }

        [TwsProperty(68, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment2Flags { get; set; }

        [TwsProperty(69, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment2Points { get; set; }

        /// <summary>
        /// Slot 3 starts at 58 + 6 × 2 = 70.
        /// </summary>
        [TwsProperty(70, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment3Number { get; set; }

        [TwsProperty(71, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment3Quantity { get; set; }

        [TwsProperty(72, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment3LocalAmount { get; set; }

        [TwsProperty(73, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment3EuroAmount { get; set; }

        [TwsProperty(74, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment3Flags { get; set; }

        [TwsProperty(75, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment3Points { get; set; }

        [TwsProperty(76, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment4Number { get; set; }

        [TwsProperty(77, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment4Quantity { get; set; }

        [TwsProperty(78, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment4LocalAmount { get; set; }

        [TwsProperty(79, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment4EuroAmount { get; set; }

        [TwsProperty(80, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment4Flags { get; set; }

        [TwsProperty(81, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment4Points { get; set; }

        /// <summary>
        /// Slot 5 starts at index 82; the remaining slots continue in the same six-index steps.
        /// </summary>
        [TwsProperty(82, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment5Number { get; set; }

        [TwsProperty(83, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment5Quantity { get; set; }

        [TwsProperty(84, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment5LocalAmount { get; set; }

        [TwsProperty(85, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment5EuroAmount { get; set; }

        [TwsProperty(86, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment5Flags { get; set; }

        [TwsProperty(87, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment5Points { get; set; }

        [TwsProperty(88, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment6Number { get; set; }

        [TwsProperty(89, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment6Quantity { get; set; }

        [TwsProperty(90, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment6LocalAmount { get; set; }

        [TwsProperty(91, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment6EuroAmount { get; set; }

        [TwsProperty(92, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment6Flags { get; set; }

        [TwsProperty(93, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment6Points { get; set; }

        [TwsProperty(94, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment7Number { get; set; }

        [TwsProperty(95, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment7Quantity { get; set; }

        [TwsProperty(96, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment7LocalAmount { get; set; }

        [TwsProperty(97, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment7EuroAmount { get; set; }

        [TwsProperty(98, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment7Flags { get; set; }

        [TwsProperty(99, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment7Points { get; set; }

        /// <summary>
        /// Slot 8 starts at 58 + 6 × 7 = 100. The seven slots before it account for 126 of the
        /// block's 288 bytes.
        /// </summary>
        [TwsProperty(100, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment8Number { get; set; }

        [TwsProperty(101, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment8Quantity { get; set; }

        [TwsProperty(102, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment8LocalAmount { get; set; }

        [TwsProperty(103, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment8EuroAmount { get; set; }

        [TwsProperty(104, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment8Flags { get; set; }

        [TwsProperty(105, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment8Points { get; set; }

        [TwsProperty(106, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment9Number { get; set; }

        [TwsProperty(107, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment9Quantity { get; set; }

        [TwsProperty(108, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment9LocalAmount { get; set; }

        [TwsProperty(109, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment9EuroAmount { get; set; }

        [TwsProperty(110, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment9Flags { get; set; }

        [TwsProperty(111, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment9Points { get; set; }

        /// <summary>
        /// Slot 10 starts at 58 + 6 × 9 = 112.
        /// </summary>
        [TwsProperty(112, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment10Number { get; set; }

        [TwsProperty(113, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment10Quantity { get; set; }

        [TwsProperty(114, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment10LocalAmount { get; set; }

        [TwsProperty(115, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment10EuroAmount { get; set; }

        [TwsProperty(116, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment10Flags { get; set; }

        [TwsProperty(117, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment10Points { get; set; }

        [TwsProperty(118, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment11Number { get; set; }

        [TwsProperty(119, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment11Quantity { get; set; }

        [TwsProperty(120, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment11LocalAmount { get; set; }

        [TwsProperty(121, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment11EuroAmount { get; set; }

        [TwsProperty(122, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment11Flags { get; set; }

        [TwsProperty(123, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment11Points { get; set; }

        [TwsProperty(124, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment12Number { get; set; }

        [TwsProperty(125, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment12Quantity { get; set; }

        [TwsProperty(126, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment12LocalAmount { get; set; }

        [TwsProperty(127, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment12EuroAmount { get; set; }

        [TwsProperty(128, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment12Flags { get; set; }

        [TwsProperty(129, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment12Points { get; set; }

        [TwsProperty(130, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment13Number { get; set; }

        [TwsProperty(131, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment13Quantity { get; set; }

        [TwsProperty(132, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment13LocalAmount { get; set; }

        [TwsProperty(133, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment13EuroAmount { get; set; }

        [TwsProperty(134, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment13Flags { get; set; }

        [TwsProperty(135, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment13Points { get; set; }

        [TwsProperty(136, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment14Number { get; set; }

        [TwsProperty(137, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment14Quantity { get; set; }

        [TwsProperty(138, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment14LocalAmount { get; set; }

        [TwsProperty(139, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment14EuroAmount { get; set; }

        [TwsProperty(140, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment14Flags { get; set; }

        [TwsProperty(141, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment14Points { get; set; }

        [TwsProperty(142, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment15Number { get; set; }

        [TwsProperty(143, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment15Quantity { get; set; }

        [TwsProperty(144, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment15LocalAmount { get; set; }

        [TwsProperty(145, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment15EuroAmount { get; set; }

        [TwsProperty(146, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment15Flags { get; set; }

        [TwsProperty(147, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment15Points { get; set; }

        /// <summary>
        /// Last slot, starting at 58 + 6 × 15 = 148 and ending with Points at 153. Because every
        /// index is a literal, adding a seventeenth slot would mean shifting each of the 82 fields
        /// from index 154 to 235 up by six to keep the sequence unbroken.
        /// </summary>
        [TwsProperty(148, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment16Number { get; set; }

        [TwsProperty(149, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment16Quantity { get; set; }

        [TwsProperty(150, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment16LocalAmount { get; set; }

        [TwsProperty(151, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment16EuroAmount { get; set; }

        [TwsProperty(152, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCSinglePaymentFlags Payment16Flags { get; set; }

        [TwsProperty(153, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Payment16Points { get; set; }

        /// <summary>
        /// A four-byte field at index 154, between the payment block and the tax block.
        /// </summary>
        [TwsProperty(154, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CreditRecordCode { get; set; }

        /// <summary>
        /// First of ten tax slots: Type (1 byte, TwsTaxType), then TaxableItemCount, Amount and
        /// ValueBeforeTax (4 bytes each), which is 13 bytes and four indexes per slot. Slot n
        /// starts at 155 + 4 × (n − 1), so slot 6 is at 175. All ten take 130 bytes and indexes 155
        /// to 194.
        /// </summary>
        [TwsProperty(155, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsTaxType Tax1Type { get; set; }

        /// <summary>
        /// The item count here is four bytes wide, unlike the one-byte counts at indexes 3, 6, 7
        /// and 8.
        /// </summary>
        [TwsProperty(156, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax1TaxableItemCount { get; set; }

        /// <summary>
        /// Amount and value before tax are stored separately; nothing in this class computes one
        /// from the other.
        /// </summary>
        [TwsProperty(157, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax1Amount { get; set; }

        [TwsProperty(158, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax1ValueBeforeTax { get; set; }

        /// <summary>
        /// Slot 2 starts at 159. Each tax type fits in one byte, so only 256 distinct TwsTaxType
        /// values can be stored.
        /// </summary>
        [TwsProperty(159, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsTaxType Tax2Type { get; set; }

        [TwsProperty(160, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax2TaxableItemCount { get; set; }

        [TwsProperty(161, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax2Amount { get; set; }

        [TwsProperty(162, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax2ValueBeforeTax { get; set; }

        [TwsProperty(163, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsTaxType Tax3Type { get; set; }

        [TwsProperty(164, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax3TaxableItemCount { get; set; }

        [TwsProperty(165, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax3Amount { get; set; }

        [TwsProperty(166, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax3ValueBeforeTax { get; set; }

        [TwsProperty(167, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsTaxType Tax4Type { get; set; }

        [TwsProperty(168, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax4TaxableItemCount { get; set; }

        [TwsProperty(169, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax4Amount { get; set; }

        [TwsProperty(170, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax4ValueBeforeTax { get; set; }

        [TwsProperty(171, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsTaxType Tax5Type { get; set; }

        [TwsProperty(172, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax5TaxableItemCount { get; set; }

        [TwsProperty(173, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax5Amount { get; set; }

        [TwsProperty(174, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax5ValueBeforeTax { get; set; }

        /// <summary>
        /// Slot 6 starts at 155 + 4 × 5 = 175.
        /// </summary>
        [TwsProperty(175, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsTaxType Tax6Type { get; set; }

        [TwsProperty(176, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax6TaxableItemCount { get; set; }

        [TwsProperty(177, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax6Amount { get; set; }

        [TwsProperty(178, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax6ValueBeforeTax { get; set; }

        [TwsProperty(179, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsTaxType Tax7Type { get; set; }

        [TwsProperty(180, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax7TaxableItemCount { get; set; }

        [TwsProperty(181, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax7Amount { get; set; }

        [TwsProperty(182, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax7ValueBeforeTax { get; set; }

        [TwsProperty(183, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsTaxType Tax8Type { get; set; }

        [TwsProperty(184, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax8TaxableItemCount { get; set; }

        [TwsProperty(185, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax8Amount { get; set; }

        [TwsProperty(186, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax8ValueBeforeTax { get; set; }

        [TwsProperty(187, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsTaxType Tax9Type { get; set; }

        [TwsProperty(188, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax9TaxableItemCount { get; set; }

        [TwsProperty(189, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax9Amount { get; set; }

        [TwsProperty(190, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax9ValueBeforeTax { get; set; }

        /// <summary>
        /// Last tax slot, starting at 155 + 4 × 9 = 191; its ValueBeforeTax at 194 ends the block.
        /// </summary>
        [TwsProperty(191, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsTaxType Tax10Type { get; set; }

        [TwsProperty(192, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax10TaxableItemCount { get; set; }

        [TwsProperty(193, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax10Amount { get; set; }

        [TwsProperty(194, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Tax10ValueBeforeTax { get; set; }

        /// <summary>
        /// Index 195 begins the customer fields, which are four-byte little-endian ints except for
        /// IsCustomer.
        /// </summary>
        [TwsProperty(195, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int TotalBonusPoints { get; set; }

        [TwsProperty(196, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CustomerCode { get; set; }

        /// <summary>
        /// A bool in one byte; it is false after construction. The little-endian setting is the
        /// same as a plain byte here, since there is only one byte.
        /// </summary>
        [TwsProperty(197, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public bool IsCustomer { get; set; }

        /// <summary>
        /// Two coupon fields at 198 and 199, four bytes each.
        /// </summary>
        [TwsProperty(198, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CustomerCoupon1 { get; set; }

        [TwsProperty(199, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CustomerCoupon2 { get; set; }

        /// <summary>
        /// Added, subtracted and current points are three independent ints at 200 to 202. The class
        /// does not keep CustomerPoints equal to any sum of the others.
        /// </summary>
        [TwsProperty(200, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CustomerAddedPoints { get; set; }

        [TwsProperty(201, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CustomerSubtractedPoints { get; set; }

        [TwsProperty(202, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CustomerPoints { get; set; }

        [TwsProperty(203, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CustomerMultiplierPluPoints { get; set; }

        [TwsProperty(204, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CustomerMultiplierTotalPricePoints { get; set; }

        [TwsProperty(205, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CustomerDiscount { get; set; }

        [TwsProperty(206, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int PointsOnTotal { get; set; }

        /// <summary>
        /// Uses the same eight-digit yyyyMMdd BCD form as TotalRealTimeDate at index 40. It is
        /// DateTime.MinValue until assigned.
        /// </summary>
        [TwsProperty(207, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
        public DateTime DeliveryDate { get; set; }

        [TwsProperty(208, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int UsedPoints { get; set; }
        
        /// <summary>
        /// A TimeSpan in four BCD bytes, eight decimal digits, twice the width of TotalRealTimeTime
        /// at index 42. Like that field, it has no DateTimeBcdFormat.
        /// </summary>
        [TwsProperty(209, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public TimeSpan DeliveryTime { get; set; }

        /// <summary>
        /// A fixed sixteen-byte string, null after construction. With TotalClerkName at index 9 (17
        /// bytes), it is one of two strings in the record.
        /// </summary>
        [TwsProperty(210, 16, SizeConstraint.Fixed)]
        public String OrderReferenceNumber { get; set; }

        /// <summary>
        /// Four-byte BCD int: eight decimal digits, 0 to 99,999,999. The number 12345678 is held as
        /// the digit pairs 12, 34, 56 and 78, one pair per byte; little-endian binary would instead
        /// hold the hex bytes of its value.
        /// </summary>
        [TwsProperty(211, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int OrderNumber { get; set; }
        
        /// <summary>
        /// No IntegralEncoding is named here, unlike most int fields, so this one-byte field gets
        /// whatever default the attribute has.
        /// </summary>
        [TwsProperty(212, 1, SizeConstraint.Fixed)]
        public int OrderSavedCount { get; set; }
        
        [TwsProperty(213, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int PrintedCouponCount { get; set; }
        
        /// <summary>
        /// BCD, unlike most four-byte totals in the record. Here 500 becomes the digits 00000500,
        /// two per byte. In the binary little-endian form used by PrintedCouponCount beside it, 500
        /// (hex 1F4) would be F4 01 00 00.
        /// </summary>
        [TwsProperty(214, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TotalCouponValue { get; set; }

        /// <summary>
        /// One BCD byte holds two decimal digits, range 0 to 99. The value 42 is stored as the byte
        /// 0x42, whereas binary would store 0x2A.
        /// </summary>
        [TwsProperty(215, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int OrderType { get; set; }
        
        /// <summary>
        /// One byte with no IntegralEncoding, holding index 216 between OrderType and
        /// MessageLinkType.
        /// </summary>
        [TwsProperty(216, 1, SizeConstraint.Fixed)]
        public int Dummy2 { get; set; }

        /// <summary>
        /// BCD over four bytes, while MessageLinkCode at the next index is binary little-endian, so
        /// the two adjacent link fields use different encodings.
        /// </summary>
        [TwsProperty(217, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int MessageLinkType { get; set; }
        
        [TwsProperty(218, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int MessageLinkCode { get; set; }
        
        /// <summary>
        /// Fourteen four-byte binary fields occupy indexes 219 to 232. The names skip FlexKey1Type
        /// and FlexKey8Type but the indexes do not, so the digit in a name and its index are not in
        /// step.
        /// </summary>
        [TwsProperty(219, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey2Type { get; set; }
        
        [TwsProperty(220, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey3Type { get; set; }
        
        [TwsProperty(221, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey4Type { get; set; }
        
        [TwsProperty(222, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey5Type { get; set; }
        
        [TwsProperty(223, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey6Type { get; set; }
        
        [TwsProperty(224, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey7Type { get; set; }

        /// <summary>
        /// FlexKey9Type takes index 225 directly after FlexKey7Type at 224. The index sequence has
        /// no gap where the name sequence does.
        /// </summary>
        [TwsProperty(225, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey9Type { get; set; }

        [TwsProperty(226, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey10Type { get; set; }
        
        [TwsProperty(227, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey11Type { get; set; }
        
        [TwsProperty(228, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey12Type { get; set; }
        
        [TwsProperty(229, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey13Type { get; set; }
        
        [TwsProperty(230, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey14Type { get; set; }
        
        [TwsProperty(231, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey15Type { get; set; }

        /// <summary>
        /// Last flex field, at index 232; fourteen fields of four bytes come to 56 bytes.
        /// </summary>
        [TwsProperty(232, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FlexKey16Type { get; set; }

        /// <summary>
        /// A one-byte status after the flex keys; like the other one-byte int fields, it holds at
        /// most 256 values.
        /// </summary>
        [TwsProperty(233, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int CustomerTotalStatus { get; set; }

        /// <summary>
        /// A two-byte field at 234. It holds its index and width so that PriceListCode stays at
        /// index 235.
        /// </summary>
        [TwsProperty(234, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int Dummy3 { get; set; }

        /// <summary>
        /// Highest index in the class, 235. The declared widths add up to 756 bytes, and a new
        /// field would continue the sequence at 236.
        /// </summary>
        [TwsProperty(235, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int PriceListCode { get; set; }
    }
}
