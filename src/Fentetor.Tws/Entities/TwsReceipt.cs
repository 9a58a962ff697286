/*
 * Declares the fixed layout of one receipt record as a set of attributed properties, with no
 * methods of its own. Each property's TwsProperty attribute gives a field number and a fixed size.
 * Where it is set, the attribute also gives an integer encoding (BCD, little-endian or big-endian
 * binary) or a BCD date pattern. The fields fall into receipt totals and counters, value-and-count
 * pairs for tenders, scale and customer references, sixteen repeated payment blocks, and two lists
 * of ten tax values.
 */
namespace Fentetor.Tws.Entities
{
    using Fentetor.Tws.Metadata;
    using System;

    /// <summary>
    /// TwsFile(82) tags the whole class, and the class is sealed, so no subclass can add to the
    /// field list below. The first attribute argument on each property numbers the field, and those
    /// numbers run without gaps from 3 to 163 in declaration order. A field inserted in the middle
    /// breaks that run unless every later number moves too. The declared sizes add up to 534: the
    /// sixteen payment blocks take 256 of that and the twenty tax fields take 80.
    /// </summary>
    [TwsFile(82)]
    public sealed class TwsReceipt : TwsCodedEntity
    {
        /// <summary>
        /// These counters are typed int but given size 1, so it is the attribute's size, not the C#
        /// type, that sets how much room each one has in the record.
        /// </summary>
        [TwsProperty(3, 1, SizeConstraint.Fixed)]
        public int TotalItemTransactions { get; set; }
        /// <summary>
        /// Flags is stored in a single unit with little-endian binary encoding. At size 1 the byte
        /// order makes no difference to what is stored.
        /// </summary>
        [TwsProperty(4, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsReceiptFlags Flags { get; set; }
        /// <summary>
        /// TotalReceiptNumber is BCD over size 2. In packed BCD each byte holds two decimal digits,
        /// so receipt 1234 becomes the digit pairs 12 and 34, and the usable range is 0 to 9999.
        /// </summary>
        [TwsProperty(5, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TotalReceiptNumber { get; set; }
        [TwsProperty(6, 1, SizeConstraint.Fixed)]
        public int TotalActualTransaction { get; set; }
        [TwsProperty(7, 1, SizeConstraint.Fixed)]
        public int TotalRefundTransaction { get; set; }
        [TwsProperty(8, 1, SizeConstraint.Fixed)]
        public int NewPluTransaction { get; set; }
        /// <summary>
        /// TotalClerkName is the only string and has a fixed size of 17, so names of any length
        /// take the same span. The sizes of fields 3 to 9 add up to 24 (7 before the name plus 17).
        /// Like TotalBarCodeData, it has no initializer and is null until assigned.
        /// </summary>
        [TwsProperty(9, 17, SizeConstraint.Fixed)]
        public string TotalClerkName { get; set; }
        [TwsProperty(10, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int AddSubtractFlags { get; set; }
        /// <summary>
        /// Dummy2 has no meaning in this class but still takes size 1 as field 11, keeping the
        /// numbering between fields 10 and 12 continuous.
        /// </summary>
        [TwsProperty(11, 1, SizeConstraint.Fixed)]
        public byte Dummy2 { get; set; }
        /// <summary>
        /// Fields 12 to 29 are eighteen size-4 integers with no encoding named, 72 in total. The
        /// Temp-prefixed fields are stored as separate values beside their non-Temp counterparts,
        /// not derived from them here.
        /// </summary>
        [TwsProperty(12, 4, SizeConstraint.Fixed)]
        public int TotalWeight { get; set; }
        [TwsProperty(13, 4, SizeConstraint.Fixed)]
        public int TotalQuantity { get; set; }
        [TwsProperty(14, 4, SizeConstraint.Fixed)]
        public int SubTotalGrossAmount { get; set; }
        [TwsProperty(15, 4, SizeConstraint.Fixed)]
        public int TotalNominalPrice { get; set; }
        [TwsProperty(16, 4, SizeConstraint.Fixed)]
        public int SubTotalNetAmount { get; set; }
        [TwsProperty(17, 4, SizeConstraint.Fixed)]
        public int TempSubTotalNetAmount { get; set; }
        [TwsProperty(18, 4, SizeConstraint.Fixed)]
        public int TotalPriceWithTax { get; set; }
        [TwsProperty(19, 4, SizeConstraint.Fixed)]
        public int TempTotalPriceWithTax { get; set; }
        [TwsProperty(20, 4, SizeConstraint.Fixed)]
        public int TotalPriceAddOnTax { get; set; }
        [TwsProperty(21, 4, SizeConstraint.Fixed)]
        public int TotalPriceVatTax { get; set; }
        [TwsProperty(22, 4, SizeConstraint.Fixed)]
        public int TempTotalPriceAddOnTax { get; set; }
        [TwsProperty(23, 4, SizeConstraint.Fixed)]
        public int TempTotalPriceVatTax { get; set; }
        [TwsProperty(24, 4, SizeConstraint.Fixed)]
        public int SubTotalDiscount { get; set; }
        [TwsProperty(25, 4, SizeConstraint.Fixed)]
        public int SubTotalDiscountPercentage { get; set; }
        [TwsProperty(26, 4, SizeConstraint.Fixed)]
        public int SubTotalItemDiscount { get; set; }
        [TwsProperty(27, 4, SizeConstraint.Fixed)]
        public int SubTotalItemDiscountRemainder { get; set; }
        [TwsProperty(28, 4, SizeConstraint.Fixed)]
        public int TotalRebate { get; set; }
        [TwsProperty(29, 4, SizeConstraint.Fixed)]
        public int TotalCashValue { get; set; }
        /// <summary>
        /// Each tender count is size 2 and follows its size-4 value. Cash (29, 30), cheque (31,
        /// 32), voucher (33, 34) and credit (38, 39) all keep this value-then-count order.
        /// </summary>
        [TwsProperty(30, 2, SizeConstraint.Fixed)]
        public int TotalCashPaymentCount { get; set; }
        [TwsProperty(31, 4, SizeConstraint.Fixed)]
        public int TotalChequeValue { get; set; }
        [TwsProperty(32, 2, SizeConstraint.Fixed)]
        public int TotalChequeCount { get; set; }
        [TwsProperty(33, 4, SizeConstraint.Fixed)]
        public int TotalVoucherValue { get; set; }
        [TwsProperty(34, 2, SizeConstraint.Fixed)]
        public int TotalVoucherCount { get; set; }
        /// <summary>
        /// Fields 35 to 37 mix encodings. The customer number and real table are BCD, while the
        /// scale port between them is big-endian binary, so port 258 would be stored as bytes 0x01
        /// 0x02 rather than as decimal digits.
        /// </summary>
        [TwsProperty(35, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int FloatCustomerNumber { get; set; }
        [TwsProperty(36, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public int FloatCustomerTableScalePort { get; set; }
        [TwsProperty(37, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int FloatCustomerRealTable { get; set; }
        [TwsProperty(38, 4, SizeConstraint.Fixed)]
        public int TotalCreditValue { get; set; }
        [TwsProperty(39, 2, SizeConstraint.Fixed)]
        public int TotalCreditCount { get; set; }
        /// <summary>
        /// The date is BCD with the ddMMyy pattern: six digits in day, month, two-digit-year order,
        /// so the stored form carries no century. The size declared for it is 4.
        /// </summary>
        [TwsProperty(40, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "ddMMyy")]
        public DateTime TotalRealTimeDate { get; set; }
        /// <summary>
        /// Dummy1 holds field 41 as a size-2 slot between the date and the time.
        /// </summary>
        [TwsProperty(41, 2, SizeConstraint.Fixed)]
        public int Dummy1 { get; set; }
        /// <summary>
        /// The time is a TimeSpan in BCD over size 2 and, unlike the date above, has no format
        /// string. Two packed BCD bytes have room for four digits.
        /// </summary>
        [TwsProperty(42, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public TimeSpan TotalRealTimeTime { get; set; }
        [TwsProperty(43, 2, SizeConstraint.Fixed)]
        public int ClerkTotalRealTimeScalePort { get; set; }
        [TwsProperty(44, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TotalRealTimeRealClerkCode { get; set; }
        [TwsProperty(45, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TotalRealTimeReceiptNumber { get; set; }
        /// <summary>
        /// Fields 46 and 47, like 52 and 53 below, put a big-endian binary port before a BCD
        /// number, the same pairing used in fields 36 and 37.
        /// </summary>
        [TwsProperty(46, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public int TotalScaleNumberPort { get; set; }
        [TwsProperty(47, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TotalScaleNumberRealNumber { get; set; }
        /// <summary>
        /// Tender, change, discount and net (fields 48 to 51) are four size-4 integers with no
        /// encoding named.
        /// </summary>
        [TwsProperty(48, 4, SizeConstraint.Fixed)]
        public int TotalTender { get; set; }
        [TwsProperty(49, 4, SizeConstraint.Fixed)]
        public int TotalChange { get; set; }
        [TwsProperty(50, 4, SizeConstraint.Fixed)]
        public int TotalDiscount { get; set; }
        [TwsProperty(51, 4, SizeConstraint.Fixed)]
        public int TotalNet { get; set; }
        [TwsProperty(52, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public int TotalCustomerCodeScalePort { get; set; }
        [TwsProperty(53, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TotalCustomerRealCode { get; set; }
        /// <summary>
        /// TotalBarCodeData is a raw byte array with a fixed size of 8.
        /// </summary>
        [TwsProperty(54, 8, SizeConstraint.Fixed)]
        public byte[] TotalBarCodeData { get; set; }
        /// <summary>
        /// The EFT change value and its number follow the same pairing as the tender fields, a
        /// size-4 value and then a size-2 count.
        /// </summary>
        [TwsProperty(55, 4, SizeConstraint.Fixed)]
        public int TotalEftChange { get; set; }
        [TwsProperty(56, 2, SizeConstraint.Fixed)]
        public int TotalEftChangeNumber { get; set; }
        [TwsProperty(57, 4, SizeConstraint.Fixed)]
        public int TotalBonusPoints { get; set; }
        [TwsProperty(58, 4, SizeConstraint.Fixed)]
        public int TotalAmountWithGst { get; set; }
        [TwsProperty(59, 4, SizeConstraint.Fixed)]
        public int TotalAmountWithoutGst { get; set; }
        [TwsProperty(60, 4, SizeConstraint.Fixed)]
        public int TotalRoundingAmount { get; set; }
        /// <summary>
        /// TotalPaymentNumber and Dummy3 are size 1 each. Together with everything before them,
        /// fields 3 to 62 total 194 ahead of the payment blocks.
        /// </summary>
        [TwsProperty(61, 1, SizeConstraint.Fixed)]
        public int TotalPaymentNumber { get; set; }
        [TwsProperty(62, 1, SizeConstraint.Fixed)]
        public byte Dummy3 { get; set; }
        /// <summary>
        /// Payments come as sixteen identical blocks of five fields, sized 2, 4, 4, 4 and 2, for 16
        /// per block. Block k starts at field number 63 + 5(k − 1); for block 10 that is 63 + 45 =
        /// 108, matching Payment10Number. Adding a block, or a field within one, keeps the
        /// numbering gapless only if every later number, including the tax fields, moves as well.
        /// </summary>
        [TwsProperty(63, 2, SizeConstraint.Fixed)]
        public int Payment1Number { get; set; }
        [TwsProperty(64, 4, SizeConstraint.Fixed)]
        public int Payment1Quantity { get; set; }
        [TwsProperty(65, 4, SizeConstraint.Fixed)]
        public int Payment1LocalAmount { get; set; }
        [TwsProperty(66, 4, SizeConstraint.Fixed)]
        public int Payment1EuroAmount { get; set; }
        [TwsProperty(67, 2, SizeConstraint.Fixed)]
        public int Payment1Reserve { get; set; }
        [TwsProperty(68, 2, SizeConstraint.Fixed)]
        public int Payment2Number { get; set; }
        [TwsProperty(69, 4, SizeConstraint.Fixed)]
        public int Payment2Quantity { get; set; }
        [TwsProperty(70, 4, SizeConstraint.Fixed)]
        public int Payment2LocalAmount { get; set; }
        [TwsProperty(71, 4, SizeConstraint.Fixed)]
        public int Payment2EuroAmount { get; set; }
        [TwsProperty(72, 2, SizeConstraint.Fixed)]
        public int Payment2Reserve { get; set; }
        [TwsProperty(73, 2, SizeConstraint.Fixed)]
        public int Payment3Number { get; set; }
        [TwsProperty(74, 4, SizeConstraint.Fixed)]
        public int Payment3Quantity { get; set; }
        [TwsProperty(75, 4, SizeConstraint.Fixed)]
        public int Payment3LocalAmount { get; set; }
        [TwsProperty(76, 4, SizeConstraint.Fixed)]
        public int Payment3EuroAmount { get; set; }
        [TwsProperty(77, 2, SizeConstraint.Fixed)]
        public int Payment3Reserve { get; set; }
        [TwsProperty(78, 2, SizeConstraint.Fixed)]
        public int Payment4Number { get; set; }
        [TwsProperty(79, 4, SizeConstraint.Fixed)]
        public int Payment4Quantity { get; set; }
        [TwsProperty(80, 4, SizeConstraint.Fixed)]
        public int Payment4LocalAmount { get; set; }
        [TwsProperty(81, 4, SizeConstraint.Fixed)]
        public int Payment4EuroAmount { get; set; }
        [TwsProperty(82, 2, SizeConstraint.Fixed)]
        public int Payment4Reserve { get; set; }
        [TwsProperty(83, 2, SizeConstraint.Fixed)]
        public int Payment5Number { get; set; }
        [TwsProperty(84, 4, SizeConstraint.Fixed)]
        public int Payment5Quantity { get; set; }
        [TwsProperty(85, 4, SizeConstraint.Fixed)]
        public int Payment5LocalAmount { get; set; }
        [TwsProperty(86, 4, SizeConstraint.Fixed)]
        public int Payment5EuroAmount { get; set; }
        [TwsProperty(87, 2, SizeConstraint.Fixed)]
        public int Payment5Reserve { get; set; }
        [TwsProperty(88, 2, SizeConstraint.Fixed)]
        public int Payment6Number { get; set; }
        [TwsProperty(89, 4, SizeConstraint.Fixed)]
        public int Payment6Quantity { get; set; }
        [TwsProperty(90, 4, SizeConstraint.Fixed)]
        public int Payment6LocalAmount { get; set; }
        [TwsProperty(91, 4, SizeConstraint.Fixed)]
        public int Payment6EuroAmount { get; set; }
        [TwsProperty(92, 2, SizeConstraint.Fixed)]
        public int Payment6Reserve { get; set; }
        [TwsProperty(93, 2, SizeConstraint.Fixed)]
        public int Payment7Number { get; set; }
        [TwsProperty(94, 4, SizeConstraint.Fixed)]
        public int Payment7Quantity { get; set; }
        [TwsProperty(95, 4, SizeConstraint.Fixed)]
        public int Payment7LocalAmount { get; set; }
        [TwsProperty(96, 4, SizeConstraint.Fixed)]
        public int Payment7EuroAmount { get; set; }
        [TwsProperty(97, 2, SizeConstraint.Fixed)]
        public int Payment7Reserve { get; set; }
        [TwsProperty(98, 2, SizeConstraint.Fixed)]
        public int Payment8Number { get; set; }
        [TwsProperty(99, 4, SizeConstraint.Fixed)]
        public int Payment8Quantity { get; set; }
        [TwsProperty(100, 4, SizeConstraint.Fixed)]
        public int Payment8LocalAmount { get; set; }
        [TwsProperty(101, 4, SizeConstraint.Fixed)]
        public int Payment8EuroAmount { get; set; }
        [TwsProperty(102, 2, SizeConstraint.Fixed)]
        public int Payment8Reserve { get; set; }
        [TwsProperty(103, 2, SizeConstraint.Fixed)]
        public int Payment9Number { get; set; }
        [TwsProperty(104, 4, SizeConstraint.Fixed)]
        public int Payment9Quantity { get; set; }
        [TwsProperty(105, 4, SizeConstraint.Fixed)]
        public int Payment9LocalAmount { get; set; }
        [TwsProperty(106, 4, SizeConstraint.Fixed)]
        public int Payment9EuroAmount { get; set; }
        [TwsProperty(107, 2, SizeConstraint.Fixed)]
        public int Payment9Reserve { get; set; }
        [TwsProperty(108, 2, SizeConstraint.Fixed)]
        public int Payment10Number { get; set; }
        [TwsProperty(109, 4, SizeConstraint.Fixed)]
        public int Payment10Quantity { get; set; }
        [TwsProperty(110, 4, SizeConstraint.Fixed)]
        public int Payment10LocalAmount { get; set; }
        [TwsProperty(111, 4, SizeConstraint.Fixed)]
        public int Payment10EuroAmount { get; set; }
        [TwsProperty(112, 2, SizeConstraint.Fixed)]
        public int Payment10Reserve { get; set; }
        [TwsProperty(113, 2, SizeConstraint.Fixed)]
        public int Payment11Number { get; set; }
        [TwsProperty(114, 4, SizeConstraint.Fixed)]
        public int Payment11Quantity { get; set; }
        [TwsProperty(115, 4, SizeConstraint.Fixed)]
        public int Payment11LocalAmount { get; set; }
        [TwsProperty(116, 4, SizeConstraint.Fixed)]
        public int Payment11EuroAmount { get; set; }
        [TwsProperty(117, 2, SizeConstraint.Fixed)]
        public int Payment11Reserve { get; set; }
        [TwsProperty(118, 2, SizeConstraint.Fixed)]
        public int Payment12Number { get; set; }
        [TwsProperty(119, 4, SizeConstraint.Fixed)]
        public int Payment12Quantity { get; set; }
        [TwsProperty(120, 4, SizeConstraint.Fixed)]
        public int Payment12LocalAmount { get; set; }
        [TwsProperty(121, 4, SizeConstraint.Fixed)]
        public int Payment12EuroAmount { get; set; }
        [TwsProperty(122, 2, SizeConstraint.Fixed)]
        public int Payment12Reserve { get; set; }
        [TwsProperty(123, 2, SizeConstraint.Fixed)]
        public int Payment13Number { get; set; }
        [TwsProperty(124, 4, SizeConstraint.Fixed)]
        public int Payment13Quantity { get; set; }
        [TwsProperty(125, 4, SizeConstraint.Fixed)]
        public int Payment13LocalAmount { get; set; }
        [TwsProperty(126, 4, SizeConstraint.Fixed)]
        public int Payment13EuroAmount { get; set; }
        [TwsProperty(127, 2, SizeConstraint.Fixed)]
        public int Payment13Reserve { get; set; }
        [TwsProperty(128, 2, SizeConstraint.Fixed)]
        public int Payment14Number { get; set; }
        [TwsProperty(129, 4, SizeConstraint.Fixed)]
        public int Payment14Quantity { get; set; }
        [TwsProperty(130, 4, SizeConstraint.Fixed)]
        public int Payment14LocalAmount { get; set; }
        [TwsProperty(131, 4, SizeConstraint.Fixed)]
        public int Payment14EuroAmount { get; set; }
        [TwsProperty(132, 2, SizeConstraint.Fixed)]
        public int Payment14Reserve { get; set; }
        [TwsProperty(133, 2, SizeConstraint.Fixed)]
        public int Payment15Number { get; set; }
        [TwsProperty(134, 4, SizeConstraint.Fixed)]
        public int Payment15Quantity { get; set; }
        [TwsProperty(135, 4, SizeConstraint.Fixed)]
        public int Payment15LocalAmount { get; set; }
        [TwsProperty(136, 4, SizeConstraint.Fixed)]
        public int Payment15EuroAmount { get; set; }
        [TwsProperty(137, 2, SizeConstraint.Fixed)]
        public int Payment15Reserve { get; set; }
        /// <summary>
        /// Block 16, fields 138 to 142, is the last payment block; sixteen blocks of 16 make 256.
        /// </summary>
        [TwsProperty(138, 2, SizeConstraint.Fixed)]
        public int Payment16Number { get; set; }
        [TwsProperty(139, 4, SizeConstraint.Fixed)]
        public int Payment16Quantity { get; set; }
        [TwsProperty(140, 4, SizeConstraint.Fixed)]
        public int Payment16LocalAmount { get; set; }
        [TwsProperty(141, 4, SizeConstraint.Fixed)]
        public int Payment16EuroAmount { get; set; }
        [TwsProperty(142, 2, SizeConstraint.Fixed)]
        public int Payment16Reserve { get; set; }
        /// <summary>
        /// All ten tax amounts come first (fields 143 to 152), and only then the ten before-tax
        /// values (153 to 162), rather than the two being interleaved. Tax n's amount is therefore
        /// field 142 + n and its before-tax value field 152 + n; for n = 4 those are fields 146 and
        /// 156.
        /// </summary>
        [TwsProperty(143, 4, SizeConstraint.Fixed)]
        public int Tax1Amount { get; set; }
        [TwsProperty(144, 4, SizeConstraint.Fixed)]
        public int Tax2Amount { get; set; }
        [TwsProperty(145, 4, SizeConstraint.Fixed)]
        public int Tax3Amount { get; set; }
        [TwsProperty(146, 4, SizeConstraint.Fixed)]
        public int Tax4Amount { get; set; }
        [TwsProperty(147, 4, SizeConstraint.Fixed)]
        public int Tax5Amount { get; set; }
        [TwsProperty(148, 4, SizeConstraint.Fixed)]
        public int Tax6Amount { get; set; }
        [TwsProperty(149, 4, SizeConstraint.Fixed)]
        public int Tax7Amount { get; set; }
        [TwsProperty(150, 4, SizeConstraint.Fixed)]
        public int Tax8Amount { get; set; }
        [TwsProperty(151, 4, SizeConstraint.Fixed)]
        public int Tax9Amount { get; set; }
        [TwsProperty(152, 4, SizeConstraint.Fixed)]
        public int Tax10Amount { get; set; }
        /// <summary>
        /// The before-tax values follow the amount list one-for-one in the same rate order, each of
        /// size 4.
        /// </summary>
        [TwsProperty(153, 4, SizeConstraint.Fixed)]
        public int Tax1ValueBeforeTax { get; set; }
        [TwsProperty(154, 4, SizeConstraint.Fixed)]
        public int Tax2ValueBeforeTax { get; set; }
        [TwsProperty(155, 4, SizeConstraint.Fixed)]
        public int Tax3ValueBeforeTax { get; set; }
        [TwsProperty(156, 4, SizeConstraint.Fixed)]
        public int Tax4ValueBeforeTax { get; set; }
        [TwsProperty(157, 4, SizeConstraint.Fixed)]
        public int Tax5ValueBeforeTax { get; set; }
        [TwsProperty(158, 4, SizeConstraint.Fixed)]
        public int Tax6ValueBeforeTax { get; set; }
        [TwsProperty(159, 4, SizeConstraint.Fixed)]
        public int Tax7ValueBeforeTax { get; set; }
        [TwsProperty(160, 4, SizeConstraint.Fixed)]
        public int Tax8ValueBeforeTax { get; set; }
        [TwsProperty(161, 4, SizeConstraint.Fixed)]
        public int Tax9ValueBeforeTax { get; set; }
        [TwsProperty(162, 4, SizeConstraint.Fixed)]
        public int Tax10ValueBeforeTax { get; set; }
        /// <summary>
        /// CreditRecordCode is the last field, 163, and is BCD over size 4. In packed form that
        /// gives room for eight decimal digits (0 to 99999999), which still fits in an int.
        /// </summary>
        [TwsProperty(163, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int CreditRecordCode { get; set; }
    }
}
