/*
 * Models one PLU record as a flat list of typed properties, each tagged with a TwsProperty
 * attribute. The attribute's first argument runs in strict sequence from 3 to 223, and its other
 * arguments give a size, a SizeConstraint and usually an IntegralEncoding. Apart from
 * NormalFlags1, StructureFlags1, UnitPrice and the final BlockCheckCharacter, every property is
 * nullable or a string and marked CanBeOmitted. Three structure flag words record which optional
 * fields are in use, and SynchronizeStructureFlagsWithProperties reconciles them with the values
 * in two passes: first it ORs in the bit for every populated property, then it gives every
 * still-null property under a set bit a zero, empty or named default. Bits are only ever added,
 * never cleared, so a property nulled after its bit was set is refilled on the next sync.
 */
using Fentetor.Tws.Metadata;
using System;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// Declared as TwsFile(37) with eight DependsOn attributes naming the image, ingredient, lot,
    /// PC tray, PLU group, special message, tax and text entity types. Several properties below
    /// carry codes of those kinds: image codes, ingredient codes, tray codes, GroupCode, special
    /// message codes, TaxCode and text codes. The class is sealed, inherits from TwsCodedEntity and
    /// stores all its data in plain auto-properties, so within this class the links between values
    /// are handled only by the two private sync passes at the end.
    /// </summary>
    [TwsFile(37)]
    [DependsOn(typeof(TwsImage))]
    [DependsOn(typeof(TwsIngredient))]
    [DependsOn(typeof(TwsLot))]
    [DependsOn(typeof(TwsPCTray))]
    [DependsOn(typeof(TwsPluGroup))]
    [DependsOn(typeof(TwsSpecialMessage))]
    [DependsOn(typeof(TwsTax))]
    [DependsOn(typeof(TwsText))]
    public sealed class TwsPlu : TwsCodedEntity
    {
        /// <summary>
        /// One of the four mandatory fields: two bytes, little-endian binary, never omitted and
        /// never read or written by the sync methods, so it keeps whatever the caller assigned.
        /// Little-endian puts the low byte first, so a flag value of 0x0102 is laid out as 02 then
        /// 01.
        /// </summary>
        [TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPluNormalFlags1 NormalFlags1
        {
            get;
            set;
        }

        /// <summary>
        /// Three little-endian bytes and, unlike StructureFlags2 and StructureFlags3, not nullable,
        /// so it always holds a value and the flag pass can OR bits into it directly. Its bits gate
        /// the optional fields from Label1Format through PlaceCode, the image codes, the discount
        /// group, the nutrition data and the three long texts. It also holds
        /// UseAdditionalStructureFlags, which governs NormalFlags2 and the two later structure flag
        /// words.
        /// </summary>
        [TwsProperty(4, 3, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPluStructureFlags1 StructureFlags1
        {
            get;
            set;
        }

        /// <summary>
        /// Mandatory, four bytes of BCD. BCD here carries two decimal digits per byte, as the
        /// UpTo99, UpTo9999 and UpTo99999999 names of the one-, two- and four-byte code fields bear
        /// out. Four bytes therefore give eight digits, so the largest price is 99999999, which
        /// fits in Int32 (maximum 2147483647). A price of 1234 travels as the digits 00001234.
        /// </summary>
        [TwsProperty(5, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public Int32 UnitPrice
        {
            get;
            set;
        }

        /// <summary>
        /// One byte, so big-endian and little-endian produce the same single byte and the
        /// BinaryBigEndian choice does not change its layout. Any value sets UseLabel1Format in the
        /// flag pass. If that bit is set while this is null, the property pass stores
        /// TwsLabelFormat.Default.
        /// </summary>
        [TwsProperty(6, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian, CanBeOmitted = true)]
        public TwsLabelFormat? Label1Format
        {
            get;
            set;
        }

        /// <summary>
        /// A plain Int32 squeezed into one binary byte, which holds only 256 distinct values. Any
        /// value sets the bit named UseLabel2Format, and a null under that bit becomes 0.
        /// </summary>
        [TwsProperty(7, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian, CanBeOmitted = true)]
        public Int32? Label2FreeFormat
        {
            get;
            set;
        }

        /// <summary>
        /// Pairs with BarCodeData but has its own bit, UseBarCodeFormat, so either can be present
        /// without the other. A null format under a set bit becomes TwsEan13BarCodeType.Default.
        /// </summary>
        [TwsProperty(8, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian, CanBeOmitted = true)]
        public TwsEan13BarCodeType? BarCodeFormat
        {
            get;
            set;
        }
        
        /// <summary>
        /// Seven BCD bytes give fourteen digits, and their maximum of 99999999999999 is far above
        /// Int32's 2147483647, hence Int64. It is the only property in this class that also sets
        /// SizeIfOmitted, here 1 against its full size of 7. A set UseBarCodeData bit with no value
        /// makes the property pass store 0.
        /// </summary>
        [TwsProperty(9, 7, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true, SizeIfOmitted = 1)]
        public Int64? BarCodeData
        {
            get;
            set;
        }

        /// <summary>
        /// Two BCD bytes, up to 9999, under UseGroupCode. Dp90GroupCode is a separate field with
        /// its own bit in StructureFlags2, and neither sync pass copies one into the other.
        /// </summary>
        [TwsProperty(10, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? GroupCode
        {
            get;
            set;
        }

        /// <summary>
        /// Two BCD bytes, but BcdMaxLength = 3 caps it at three digits, so 999 is the largest count
        /// this declaration admits rather than the 9999 that two bytes could hold. The same cap
        /// appears on UseByDays, PackedDays, several nutrition values and the spare food component
        /// values. Its bit is UseSellByDate, and a null under that bit becomes 0.
        /// </summary>
        [TwsProperty(11, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? SellByDays
        {
            get;
            set;
        }

        /// <summary>
        /// A TimeSpan carried in two BCD bytes, four digits. It has its own bit, UseSellByTime,
        /// independent of SellByDays, and a null under that bit becomes new TimeSpan(0), a span of
        /// zero ticks.
        /// </summary>
        [TwsProperty(12, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public TimeSpan? SellByTime
        {
            get;
            set;
        }

        /// <summary>
        /// Gated by the bit named UseUseByDate. Like SellByDays it is limited to three BCD digits,
        /// and it defaults to 0 when its bit is set but the value is null.
        /// </summary>
        [TwsProperty(13, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? UseByDays
        {
            get;
            set;
        }

        /// <summary>
        /// PackedDays and PackedTime mirror the sell-by pair: separate bits UsePackedDate and
        /// UsePackedTime, a three-digit cap on the day count, and 0 or a zero TimeSpan as sync
        /// defaults.
        /// </summary>
        [TwsProperty(14, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? PackedDays
        {
            get;
            set;
        }

        [TwsProperty(15, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public TimeSpan? PackedTime
        {
            get;
            set;
        }

        /// <summary>
        /// Four BCD bytes, eight digits, the same width as UnitPrice and SecondPrice. Unlike
        /// UnitPrice it is optional and is filled only under UseCost.
        /// </summary>
        [TwsProperty(16, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Cost
        {
            get;
            set;
        }

        /// <summary>
        /// The single tare value gated by UseTare in StructureFlags1. FirstTare and SecondTare form
        /// a separate pair under UseTareRange in StructureFlags2, and PercentageTare has a bit of
        /// its own, so setting one tare form never implies another.
        /// </summary>
        [TwsProperty(17, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? TareValue
        {
            get;
            set;
        }

        /// <summary>
        /// Two BCD bytes under UseQuantity. QuantitySymbol has its own bit, so a quantity can be
        /// sent without a symbol and the other way round. SecondQuantity and
        /// SecondaryQuantitySymbol repeat this pattern in StructureFlags2.
        /// </summary>
        [TwsProperty(18, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Quantity
        {
            get;
            set;
        }

        /// <summary>
        /// An enum written as one BCD byte, two digits, so only members numbered 0 to 99 fit that
        /// width. A null under UseQuantitySymbol becomes TwsQuantitySymbol.None.
        /// </summary>
        [TwsProperty(19, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public TwsQuantitySymbol? QuantitySymbol
        {
            get;
            set;
        }

        /// <summary>
        /// Special message, ingredient, image and text codes come in several widths: one byte is
        /// UpTo99, two bytes UpTo9999, four bytes UpTo99999999. This one-byte special message code
        /// has its own StructureFlags1 bit. The two wider special message codes each share a
        /// StructureFlags3 bit with the ingredient code of the same width.
        /// </summary>
        [TwsProperty(20, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? SpecialMessageCodeUpTo99
        {
            get;
            set;
        }

        /// <summary>
        /// Has its own bit, UseIngredientCodeUpTo99. The wider ingredient codes share their bit
        /// with the special message code, so setting IngredientCodeUpTo9999 alone also makes the
        /// sync fill SpecialMessageCodeUpTo9999 with 0.
        /// </summary>
        [TwsProperty(21, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? IngredientCodeUpTo99
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the bit named UsePlaceNumber, and a null under it becomes 0.
        /// </summary>
        [TwsProperty(22, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? PlaceCode
        {
            get;
            set;
        }

        /// <summary>
        /// The image codes interleave two widths in ordinal order: two one-byte codes, then one
        /// two-byte code, repeated five times. That gives Image1 to Image10 at UpTo99 and Image1 to
        /// Image5 at UpTo9999. All fifteen share the single UseImageNumber bit, and the property
        /// pass keeps only one width, chosen by whether the scale type is a PC scale.
        /// </summary>
        [TwsProperty(23, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image1CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(24, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image2CodeUpTo99
        {
            get;
            set;
        }

        /// <summary>
        /// The wide image codes. On a PC scale the property pass zero-fills whichever of the five
        /// are null and nulls all ten narrow codes. On any other scale it nulls these five and
        /// zero-fills the narrow ones. Either way, values placed in the width the scale does not
        /// use do not survive a sync.
        /// </summary>
        [TwsProperty(25, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image1CodeUpTo9999
        {
            get;
            set;
        }

        [TwsProperty(26, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image3CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(27, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image4CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(28, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image2CodeUpTo9999
        {
            get;
            set;
        }

        [TwsProperty(29, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image5CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(30, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image6CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(31, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image3CodeUpTo9999
        {
            get;
            set;
        }

        [TwsProperty(32, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image7CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(33, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image8CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(34, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image4CodeUpTo9999
        {
            get;
            set;
        }

        [TwsProperty(35, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image9CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(36, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image10CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(37, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Image5CodeUpTo9999
        {
            get;
            set;
        }

        /// <summary>
        /// Four little-endian bytes, optional. No property maps onto its bits, so the flag pass
        /// never changes it. If it has any value, though, the flag pass sets
        /// UseAdditionalStructureFlags, and if that bit is set while this is null the property pass
        /// stores TwsPluNormalFlags2.None.
        /// </summary>
        [TwsProperty(38, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian, CanBeOmitted = true)]
        public TwsPluNormalFlags2? NormalFlags2
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, which changes how bits are added: the lifted | operator on a null nullable
        /// enum yields null. The flag pass therefore writes GetValueOrDefault() | bit instead. Its
        /// bits gate the fields from SecondPrice through SecondTare.
        /// </summary>
        [TwsProperty(39, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian, CanBeOmitted = true)]
        public TwsPluStructureFlags2? StructureFlags2
        {
            get;
            set;
        }

        /// <summary>
        /// Follows the same nullable pattern as StructureFlags2. It gates the fields from Tray1Code
        /// through FreeCode, except the discount and nutrition groups in that range, whose bits
        /// live in StructureFlags1.
        /// </summary>
        [TwsProperty(40, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian, CanBeOmitted = true)]
        public TwsPluStructureFlags3? StructureFlags3
        {
            get;
            set;
        }

        /// <summary>
        /// Same width as UnitPrice, four BCD bytes, eight digits. It sits under UseSecondPrice in
        /// StructureFlags2, which the property pass handles only when UseAdditionalStructureFlags
        /// is set.
        /// </summary>
        [TwsProperty(41, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? SecondPrice
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the bit named Dp90UseSecondQuantity, and a null under it becomes 0.
        /// </summary>
        [TwsProperty(42, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? SecondQuantity
        {
            get;
            set;
        }

        /// <summary>
        /// A 33-unit fixed text with no IntegralEncoding. Presence is tested with != null rather
        /// than by emptiness, so an empty string still sets Dp90UsePresetName. A null under that
        /// bit is filled with String.Empty, which then counts as present on the next pass.
        /// </summary>
        [TwsProperty(43, 33, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string PresetText
        {
            get;
            set;
        }

        /// <summary>
        /// BonusPoints, ReferencedPluCode and CoupledPluCode each have one StructureFlags2 bit and
        /// a zero default. The two PLU code fields use four BCD bytes, eight digits.
        /// </summary>
        [TwsProperty(44, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? BonusPoints
        {
            get;
            set;
        }

        [TwsProperty(45, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? ReferencedPluCode
        {
            get;
            set;
        }

        /// <summary>
        /// One big-endian binary byte under UseDiscountDayOfWeek in StructureFlags2. It is not one
        /// of the ten properties checked for UseDiscount in StructureFlags1, so setting it alone
        /// does not zero-fill the discount dates, times and limits.
        /// </summary>
        [TwsProperty(46, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian, CanBeOmitted = true)]
        public Int32? DiscountDayOfWeek
        {
            get;
            set;
        }

        [TwsProperty(47, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? CoupledPluCode
        {
            get;
            set;
        }

        /// <summary>
        /// One BCD byte, codes 0 to 99, under UseTaxNumber.
        /// </summary>
        [TwsProperty(48, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? TaxCode
        {
            get;
            set;
        }

        /// <summary>
        /// Two BCD bytes, up to 9999, with its own UsePercentageTare bit.
        /// </summary>
        [TwsProperty(49, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? PercentageTare
        {
            get;
            set;
        }

        /// <summary>
        /// Each of the three four-byte fields maps to one StructureFlags2 bit named for the same
        /// pair of meanings. This class does not choose between the two meanings, and the sync
        /// treats them as plain numbers defaulting to 0.
        /// </summary>
        [TwsProperty(50, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? CustomerDiscountOrCoolClassNumber
        {
            get;
            set;
        }

        [TwsProperty(51, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? RestaurantDiscountOrShortListNumber
        {
            get;
            set;
        }

        [TwsProperty(52, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? StaffDiscountOrCoolMruNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Same enum and one-byte BCD layout as QuantitySymbol. Its bit, though, is
        /// UseSecondQuantitySymbolType in StructureFlags2, and it likewise defaults to
        /// TwsQuantitySymbol.None.
        /// </summary>
        [TwsProperty(53, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public TwsQuantitySymbol? SecondaryQuantitySymbol
        {
            get;
            set;
        }

        /// <summary>
        /// TraceabilityMode and TraceabilityLinkCode have separate bits, so a link code can be
        /// present without a mode. A null mode under its bit becomes TwsTraceabilityMode.None, and
        /// a null link under its bit becomes 0.
        /// </summary>
        [TwsProperty(54, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public TwsTraceabilityMode? TraceabilityMode
        {
            get;
            set;
        }

        [TwsProperty(55, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? TraceabilityLinkCode
        {
            get;
            set;
        }

        /// <summary>
        /// Sets Dp90UseGroupCode in StructureFlags2 and is independent of GroupCode.
        /// </summary>
        [TwsProperty(56, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Dp90GroupCode
        {
            get;
            set;
        }

        /// <summary>
        /// StorageTemperature1 and StorageTemperature2 have one bit each,
        /// UseStorageTemperatureLimit1 and UseStorageTemperatureLimit2, and default to 0.
        /// </summary>
        [TwsProperty(57, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? StorageTemperature1
        {
            get;
            set;
        }

        [TwsProperty(58, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? StorageTemperature2
        {
            get;
            set;
        }

        /// <summary>
        /// A Boolean? stored in one BCD byte. The flag pass tests HasValue, not the value, so false
        /// sets UsePackagingIndicator just as true does. A null under that bit becomes false.
        /// </summary>
        [TwsProperty(59, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Boolean? PackagingFlag
        {
            get;
            set;
        }

        /// <summary>
        /// The eight multi bar code strings are fixed at 51 units each and have one StructureFlags2
        /// bit apiece. A null under its bit becomes String.Empty. The Exp variants are separate
        /// fields with separate bits and are not derived from their base strings.
        /// </summary>
        [TwsProperty(60, 51, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string MultiBarCode1
        {
            get;
            set;
        }

        [TwsProperty(61, 51, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string MultiBarCode1Exp
        {
            get;
            set;
        }

        [TwsProperty(62, 51, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string MultiBarCode2
        {
            get;
            set;
        }

        [TwsProperty(63, 51, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string MultiBarCode2Exp
        {
            get;
            set;
        }

        [TwsProperty(64, 51, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string TotalMultiBarCode1
        {
            get;
            set;
        }

        [TwsProperty(65, 51, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string TotalMultiBarCode1Exp
        {
            get;
            set;
        }

        [TwsProperty(66, 51, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string TotalMultiBarCode2
        {
            get;
            set;
        }

        [TwsProperty(67, 51, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string TotalMultiBarCode2Exp
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the bit named UsePluScroll, and a null under it becomes 0.
        /// </summary>
        [TwsProperty(68, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Scroll
        {
            get;
            set;
        }

        /// <summary>
        /// Text1CodeUpTo99 through Text5CodeUpTo99 share UseTextCodesUpTo99 in StructureFlags2, so
        /// setting any one makes the property pass zero-fill the other four. The sixteen wider text
        /// codes form a separate group under StructureFlags3.
        /// </summary>
        [TwsProperty(69, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text1CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(70, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text2CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(71, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text3CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(72, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text4CodeUpTo99
        {
            get;
            set;
        }

        [TwsProperty(73, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text5CodeUpTo99
        {
            get;
            set;
        }

        /// <summary>
        /// FirstTare and SecondTare share UseTareRange, so giving only one makes the sync set the
        /// other to 0. For example, FirstTare = 50 alone ends as FirstTare 50, SecondTare 0.
        /// </summary>
        [TwsProperty(74, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? FirstTare
        {
            get;
            set;
        }

        [TwsProperty(75, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? SecondTare
        {
            get;
            set;
        }

        /// <summary>
        /// Tray1Code, Tray2Code and Tray3Code share UseTray in StructureFlags3. For example,
        /// Tray2Code = 7 alone leaves Tray1Code and Tray3Code at 0 after a sync, with Tray2Code
        /// still 7.
        /// </summary>
        [TwsProperty(76, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Tray1Code
        {
            get;
            set;
        }

        [TwsProperty(77, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Tray2Code
        {
            get;
            set;
        }

        [TwsProperty(78, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Tray3Code
        {
            get;
            set;
        }

        /// <summary>
        /// SpecialMessageCodeUpTo9999 and IngredientCodeUpTo9999 share
        /// UseIngredientCodeAndSpecialMessageCodeUpTo9999, so either one present causes the other
        /// to be zero-filled.
        /// </summary>
        [TwsProperty(79, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? SpecialMessageCodeUpTo9999
        {
            get;
            set;
        }

        [TwsProperty(80, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? IngredientCodeUpTo9999
        {
            get;
            set;
        }

        /// <summary>
        /// UccEanPrefix and SerialNumber are four BCD bytes each and share
        /// UseAI00PrefixAndSerialNumber, so either one present makes the sync zero-fill the other.
        /// </summary>
        [TwsProperty(81, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? UccEanPrefix
        {
            get;
            set;
        }

        [TwsProperty(82, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? SerialNumber
        {
            get;
            set;
        }

        /// <summary>
        /// UseSecondPrinter and SecondPrinterLabelFormatCode share the UseSecondPrinter bit in
        /// StructureFlags3. As with the other Boolean? fields, UseSecondPrinter = false still
        /// counts as present and sets the bit. Under that bit a null Boolean becomes false and a
        /// null format becomes TwsLabelFormat.Default.
        /// </summary>
        [TwsProperty(83, 1, SizeConstraint.Fixed, CanBeOmitted = true)]
        public Boolean? UseSecondPrinter
        {
            get;
            set;
        }

        [TwsProperty(84, 1, SizeConstraint.Fixed, CanBeOmitted = true)]
        public TwsLabelFormat? SecondPrinterLabelFormatCode
        {
            get;
            set;
        }

        /// <summary>
        /// GenericBarCodeFormat and GenericBarCodeData repeat the BarCodeFormat and BarCodeData
        /// pair, with one StructureFlags3 bit each and the same defaults,
        /// TwsEan13BarCodeType.Default and 0. The data is seven BCD bytes, fourteen digits, hence
        /// Int64.
        /// </summary>
        [TwsProperty(85, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public TwsEan13BarCodeType? GenericBarCodeFormat
        {
            get;
            set;
        }

        [TwsProperty(86, 7, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int64? GenericBarCodeData
        {
            get;
            set;
        }

        /// <summary>
        /// AI01PackagingFlag, AI01SerialNumber and the matching AI02 pair each have their own
        /// StructureFlags3 bit. The serial numbers are seven BCD bytes held in Int64 and default to
        /// 0, and the Boolean flags default to false.
        /// </summary>
        [TwsProperty(87, 1, SizeConstraint.Fixed, CanBeOmitted = true)]
        public Boolean? AI01PackagingFlag
        {
            get;
            set;
        }

        [TwsProperty(88, 7, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int64? AI01SerialNumber
        {
            get;
            set;
        }

        [TwsProperty(89, 1, SizeConstraint.Fixed, CanBeOmitted = true)]
        public Boolean? AI02PackagingFlag
        {
            get;
            set;
        }

        [TwsProperty(90, 7, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int64? AI02SerialNumber
        {
            get;
            set;
        }

        /// <summary>
        /// PrintKoreaTraceability and KoreaTraceability share UseKoreaTraceability, so either one
        /// present makes the sync fill the other with false or 0.
        /// </summary>
        [TwsProperty(91, 1, SizeConstraint.Fixed, CanBeOmitted = true)]
        public Boolean? PrintKoreaTraceability
        {
            get;
            set;
        }

        /// <summary>
        /// Five BCD bytes, ten digits. Its maximum of 9999999999 is above Int32's 2147483647, which
        /// is why it is Int64 while the four-byte codes stay Int32.
        /// </summary>
        [TwsProperty(92, 5, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int64? KoreaTraceability
        {
            get;
            set;
        }

        /// <summary>
        /// Text1CodeUpTo99999999 through Text16CodeUpTo99999999 are four BCD bytes each and share
        /// UseTextCodesUpTo99999999 in StructureFlags3. Setting one makes the sync zero-fill the
        /// other fifteen. This relies on UseAdditionalStructureFlags being set, which the flag pass
        /// guarantees once StructureFlags3 has a value.
        /// </summary>
        [TwsProperty(93, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text1CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(94, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text2CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(95, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text3CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(96, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text4CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(97, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text5CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(98, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text6CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(99, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text7CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(100, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text8CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(101, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text9CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(102, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text10CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(103, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text11CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(104, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text12CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(105, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text13CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(106, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text14CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(107, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text15CodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(108, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? Text16CodeUpTo99999999
        {
            get;
            set;
        }

        /// <summary>
        /// Has its own UseBatchNumber bit. BatchDate and WarningPeriod share a different bit.
        /// </summary>
        [TwsProperty(109, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? BatchNumber
        {
            get;
            set;
        }

        /// <summary>
        /// A 30-unit fixed string. Like the other strings, it counts as present whenever it is not
        /// null, even when empty.
        /// </summary>
        [TwsProperty(110, 30, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string AI91ReferenceNumber
        {
            get;
            set;
        }

        /// <summary>
        /// A DateTime carried as BCD in the ddMMyy pattern of .NET custom date formats: day, month
        /// and two-digit year. It shares UseBatchDateAndWarningPeriod with WarningPeriod, and a
        /// null under that bit becomes new DateTime(0), which equals DateTime.MinValue.
        /// </summary>
        [TwsProperty(111, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "ddMMyy", CanBeOmitted = true)]
        public DateTime? BatchDate
        {
            get;
            set;
        }

        /// <summary>
        /// Two BCD bytes; it becomes 0 when its shared bit is set but it is null.
        /// </summary>
        [TwsProperty(112, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? WarningPeriod
        {
            get;
            set;
        }

        /// <summary>
        /// Uses ddMMyy, six digits, and BcdMaxLength = 6 limits its four-byte field to those six,
        /// as on DiscountEndDate. The start and end dates and times belong to the ten-property
        /// discount group that sets UseDiscount in StructureFlags1.
        /// </summary>
        [TwsProperty(113, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 6, DateTimeBcdFormat = "ddMMyy", CanBeOmitted = true)]
        public DateTime? DiscountStartDate
        {
            get;
            set;
        }

        /// <summary>
        /// DiscountStartTime and DiscountEndTime are two-byte BCD TimeSpans, four digits, and
        /// default to a zero span.
        /// </summary>
        [TwsProperty(114, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public TimeSpan? DiscountStartTime
        {
            get;
            set;
        }

        [TwsProperty(115, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 6, DateTimeBcdFormat = "ddMMyy", CanBeOmitted = true)]
        public DateTime? DiscountEndDate
        {
            get;
            set;
        }

        [TwsProperty(116, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public TimeSpan? DiscountEndTime
        {
            get;
            set;
        }

        /// <summary>
        /// The two limits and the two within-limit values are four BCD bytes each, eight digits,
        /// and all default to 0 under UseDiscount. Any one of the ten discount properties being
        /// present sets UseDiscount and so brings in defaults for the other nine.
        /// </summary>
        [TwsProperty(117, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? DiscountFirstLimit
        {
            get;
            set;
        }

        [TwsProperty(118, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? DiscountWithinFirstLimit
        {
            get;
            set;
        }

        [TwsProperty(119, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? DiscountSecondLimit
        {
            get;
            set;
        }

        [TwsProperty(120, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? DiscountWithinSecondLimit
        {
            get;
            set;
        }

        /// <summary>
        /// DiscountType and DiscountMarkdownType are one-byte BCD enums, so only members numbered 0
        /// to 99 fit. Under UseDiscount their defaults are TwsDiscountType.None and
        /// TwsMarkdownType.NoMarkdown.
        /// </summary>
        [TwsProperty(121, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public TwsDiscountType? DiscountType
        {
            get;
            set;
        }

        [TwsProperty(122, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public TwsMarkdownType? DiscountMarkdownType
        {
            get;
            set;
        }

        /// <summary>
        /// NutritionServingSize, a 20-unit fixed string, and NutritionServingContainer, 10 units,
        /// are the only strings in the nutrition group. They count as present when not null and
        /// default to String.Empty.
        /// </summary>
        [TwsProperty(123, 20, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string NutritionServingSize
        {
            get;
            set;
        }

        /// <summary>
        /// NutritionSugarsDecimalPlace and NutritionProteinDecimalPlace take TwsProperty arguments
        /// 124 and 126, well before NutritionSugars and NutritionProtein at 147 and 148. Their
        /// ordinals therefore do not follow the value-then-decimal-place pairing the other
        /// nutrients show.
        /// </summary>
        [TwsProperty(124, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSugarsDecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(125, 10, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string NutritionServingContainer
        {
            get;
            set;
        }

        [TwsProperty(126, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionProteinDecimalPlace
        {
            get;
            set;
        }

        /// <summary>
        /// NutritionCalories and NutritionCaloriesFat are capped at three BCD digits, up to 999,
        /// and have no percentage or decimal place fields.
        /// </summary>
        [TwsProperty(127, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionCalories
        {
            get;
            set;
        }

        [TwsProperty(128, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionCaloriesFat
        {
            get;
            set;
        }

        /// <summary>
        /// Most nutrients come as a triple: a two-byte value, a one-byte percentage and a one-byte
        /// decimal place, all BCD, so a percentage or decimal place is at most 99.
        /// NutritionCarbohydrate also caps its value at three digits.
        /// </summary>
        [TwsProperty(129, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionTotalFat
        {
            get;
            set;
        }

        [TwsProperty(130, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionTotalFatPercentage
        {
            get;
            set;
        }

        [TwsProperty(131, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionTotalFatDecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(132, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSaturatedFat
        {
            get;
            set;
        }

        [TwsProperty(133, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSaturatedFatPercentage
        {
            get;
            set;
        }

        [TwsProperty(134, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSaturatedFatDecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(135, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionCholesterol
        {
            get;
            set;
        }

        [TwsProperty(136, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionCholesterolPercentage
        {
            get;
            set;
        }

        [TwsProperty(137, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionCholesterolDecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(138, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSodium
        {
            get;
            set;
        }

        [TwsProperty(139, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSodiumPercentage
        {
            get;
            set;
        }

        [TwsProperty(140, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSodiumDecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(141, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionCarbohydrate
        {
            get;
            set;
        }

        [TwsProperty(142, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionCarbohydratePercentage
        {
            get;
            set;
        }

        [TwsProperty(143, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionCarbohydrateDecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(144, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionFiber
        {
            get;
            set;
        }

        [TwsProperty(145, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionFiberPercentage
        {
            get;
            set;
        }

        [TwsProperty(146, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionFiberDecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(147, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSugars
        {
            get;
            set;
        }

        [TwsProperty(148, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionProtein
        {
            get;
            set;
        }

        /// <summary>
        /// The values from NutritionVitaminA through NutritionNiacin are single three-digit BCD
        /// fields with no percentage or decimal place companions.
        /// </summary>
        [TwsProperty(149, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionVitaminA
        {
            get;
            set;
        }

        [TwsProperty(150, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionVitaminC
        {
            get;
            set;
        }

        [TwsProperty(151, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionCalcium
        {
            get;
            set;
        }

        [TwsProperty(152, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionIron
        {
            get;
            set;
        }

        [TwsProperty(153, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionThiamin
        {
            get;
            set;
        }

        [TwsProperty(154, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionRiboflavin
        {
            get;
            set;
        }

        [TwsProperty(155, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionNiacin
        {
            get;
            set;
        }

        /// <summary>
        /// A one-byte enum with no IntegralEncoding given. Under UseNutritionData a null template
        /// becomes TwsNutritionTemplate.Standard, the only nutrition default that is not zero, None
        /// or empty.
        /// </summary>
        [TwsProperty(156, 1, SizeConstraint.Fixed, CanBeOmitted = true)]
        public TwsNutritionTemplate? NutritionTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// One little-endian byte. Because it belongs to the nutrition group, any non-null value,
        /// even TwsNutritionFlags.None, sets UseNutritionData. A null under that bit becomes None.
        /// </summary>
        [TwsProperty(157, 1, SizeConstraint.Fixed, CanBeOmitted = true, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsNutritionFlags? NutritionFlags
        {
            get;
            set;
        }

        /// <summary>
        /// The nineteen spare food components repeat the value, percentage and decimal place
        /// triple, with a three-digit cap on the value. They sit under UseSpareFoodComponent in
        /// StructureFlags3, not under UseNutritionData, so they are filled only inside the
        /// additional-flags block.
        /// </summary>
        [TwsProperty(158, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent1
        {
            get;
            set;
        }

        [TwsProperty(159, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent1Percentage
        {
            get;
            set;
        }

        [TwsProperty(160, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent1DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(161, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent2
        {
            get;
            set;
        }

        [TwsProperty(162, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent2Percentage
        {
            get;
            set;
        }

        [TwsProperty(163, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent2DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(164, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent3
        {
            get;
            set;
        }

        [TwsProperty(165, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent3Percentage
        {
            get;
            set;
        }

        [TwsProperty(166, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent3DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(167, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent4
        {
            get;
            set;
        }

        [TwsProperty(168, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent4Percentage
        {
            get;
            set;
        }

        [TwsProperty(169, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent4DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(170, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent5
        {
            get;
            set;
        }

        [TwsProperty(171, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent5Percentage
        {
            get;
            set;
        }

        [TwsProperty(172, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent5DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(173, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent6
        {
            get;
            set;
        }

        [TwsProperty(174, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent6Percentage
        {
            get;
            set;
        }

        [TwsProperty(175, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent6DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(176, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent7
        {
            get;
            set;
        }

        [TwsProperty(177, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent7Percentage
        {
            get;
            set;
        }

        [TwsProperty(178, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent7DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(179, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent8
        {
            get;
            set;
        }

        [TwsProperty(180, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent8Percentage
        {
            get;
            set;
        }

        [TwsProperty(181, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent8DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(182, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent9
        {
            get;
            set;
        }

        [TwsProperty(183, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent9Percentage
        {
            get;
            set;
        }

        [TwsProperty(184, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent9DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(185, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent10
        {
            get;
            set;
        }

        [TwsProperty(186, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent10Percentage
        {
            get;
            set;
        }

        [TwsProperty(187, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent10DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(188, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent11
        {
            get;
            set;
        }

        [TwsProperty(189, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent11Percentage
        {
            get;
            set;
        }

        [TwsProperty(190, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent11DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(191, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent12
        {
            get;
            set;
        }

        [TwsProperty(192, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent12Percentage
        {
            get;
            set;
        }

        [TwsProperty(193, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent12DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(194, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent13
        {
            get;
            set;
        }

        [TwsProperty(195, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent13Percentage
        {
            get;
            set;
        }

        [TwsProperty(196, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent13DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(197, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent14
        {
            get;
            set;
        }

        [TwsProperty(198, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent14Percentage
        {
            get;
            set;
        }

        [TwsProperty(199, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent14DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(200, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent15
        {
            get;
            set;
        }

        [TwsProperty(201, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent15Percentage
        {
            get;
            set;
        }

        [TwsProperty(202, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent15DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(203, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent16
        {
            get;
            set;
        }

        [TwsProperty(204, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent16Percentage
        {
            get;
            set;
        }

        [TwsProperty(205, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent16DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(206, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent17
        {
            get;
            set;
        }

        [TwsProperty(207, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent17Percentage
        {
            get;
            set;
        }

        [TwsProperty(208, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent17DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(209, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent18
        {
            get;
            set;
        }

        [TwsProperty(210, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent18Percentage
        {
            get;
            set;
        }

        [TwsProperty(211, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent18DecimalPlace
        {
            get;
            set;
        }

        [TwsProperty(212, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 3, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent19
        {
            get;
            set;
        }

        [TwsProperty(213, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent19Percentage
        {
            get;
            set;
        }

        [TwsProperty(214, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionSpareFoodComponent19DecimalPlace
        {
            get;
            set;
        }

        /// <summary>
        /// NutritionCookingRate and NutritionNumericServingSize belong to the spare food component
        /// group, not the nutrition data. Either one present sets UseSpareFoodComponent and brings
        /// all 57 spare component fields to 0 where null.
        /// </summary>
        [TwsProperty(215, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionCookingRate
        {
            get;
            set;
        }

        [TwsProperty(216, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? NutritionNumericServingSize
        {
            get;
            set;
        }

        /// <summary>
        /// The widest special message and ingredient codes share
        /// UseIngredientCodeAndSpecialMessageCodeUpTo99999999. Unlike the image codes, the sync
        /// never nulls the narrower forms, so all three widths can hold values at once.
        /// </summary>
        [TwsProperty(217, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? SpecialMessageCodeUpTo99999999
        {
            get;
            set;
        }

        [TwsProperty(218, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, CanBeOmitted = true)]
        public Int32? IngredientCodeUpTo99999999
        {
            get;
            set;
        }

        /// <summary>
        /// An eight-unit fixed string under UseFreeCode, the last StructureFlags3 bit the flag pass
        /// sets.
        /// </summary>
        [TwsProperty(219, 8, SizeConstraint.Fixed, CanBeOmitted = true)]
        public string FreeCode
        {
            get;
            set;
        }

        /// <summary>
        /// Name, Ingredient and SpecialMessage are the only properties declared with
        /// SizeConstraint.Max and MinSize = 1 rather than SizeConstraint.Fixed, with sizes of 412,
        /// 4301 and 3090. Each has its own StructureFlags1 bit, UseCommodityName for this one, and
        /// a null under that bit becomes String.Empty.
        /// </summary>
        [TwsProperty(220, 412, SizeConstraint.Max, MinSize = 1, CanBeOmitted = true)]
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// The long text under UseIngredient, distinct from the numeric ingredient code fields and
        /// their bits; setting one does not imply the other.
        /// </summary>
        [TwsProperty(221, 4301, SizeConstraint.Max, MinSize = 1, CanBeOmitted = true)]
        public string Ingredient
        {
            get;
            set;
        }

        /// <summary>
        /// Likewise the long text under UseSpecialMessage, independent of the special message code
        /// fields.
        /// </summary>
        [TwsProperty(222, 3090, SizeConstraint.Max, MinSize = 1, CanBeOmitted = true)]
        public string SpecialMessage
        {
            get;
            set;
        }

        /// <summary>
        /// The last ordinal: one byte, neither omittable nor nullable. Neither sync pass reads or
        /// writes it, so it keeps whatever value was assigned to it.
        /// </summary>
        [TwsProperty(223, 1, SizeConstraint.Fixed)]
        public byte BlockCheckCharacter
        {
            get;
            set;
        }

        /// <summary>
        /// Brings the three structure flag words and the property values into agreement for the
        /// given scale type. The only thing it takes from scaleType is whether IsPCScale() is true.
        /// Running it twice with the same scale type gives the same result as once, since the first
        /// run leaves no set bit with null properties and no populated property without its bit.
        /// </summary>
        public void SynchronizeStructureFlagsWithProperties(ScaleType scaleType)
        {
            // Must come first, because the property pass acts only on bits already set. With the
            // calls swapped, newly populated properties would be flagged only after the fill had
            // run, so their group partners would stay null. For example, Tray2Code set alone would
            // not yet get Tray1Code and Tray3Code zero-filled.
            AutoSetStructureFlagsFromProperties();
            // true keeps the four-digit image codes and discards the two-digit ones, and false
            // does the reverse. For example, on a PC scale with only Image1CodeUpTo99 = 5, the
            // flag pass sets UseImageNumber. This call then sets Image1CodeUpTo9999 through
            // Image5CodeUpTo9999 to 0 and nulls Image1CodeUpTo99, so the 5 is gone.
            AutoSetPropertiesFromStructureFlags(scaleType.IsPCScale());
        }

        /// <summary>
        /// Walks the optional properties and ORs the matching bit into its flag word for each one
        /// that is present: HasValue for value types, != null for strings. It only adds bits, so a
        /// bit that is already set stays set even when all its properties are null. A null
        /// StructureFlags2 or StructureFlags3 stays null unless some property in its groups is
        /// present. A bit covering a group is set when any member of the group is present.
        /// </summary>
        private void AutoSetStructureFlagsFromProperties()
        {
            #region Structure Flags 1

            // StructureFlags1 cannot be null, so a plain |= is enough here, unlike the nullable
            // words further down.
            if (Label1Format.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseLabel1Format;
            }

            if (Label2FreeFormat.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseLabel2Format;
            }

            if (BarCodeFormat.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseBarCodeFormat;
            }

            if (BarCodeData.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseBarCodeData;
            }

            if (GroupCode.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseGroupCode;
            }

            if (SellByDays.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseSellByDate;
            }

            if (SellByTime.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseSellByTime;
            }

            if (UseByDays.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseUseByDate;
            }

            if (PackedDays.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UsePackedDate;
            }

            if (PackedTime.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UsePackedTime;
            }

            if (Cost.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseCost;
            }

            if (TareValue.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseTare;
            }

            if (Quantity.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseQuantity;
            }

            if (QuantitySymbol.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseQuantitySymbol;
            }

            if (SpecialMessageCodeUpTo99.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseSpecialMessageCodeUpTo99;
            }

            if (IngredientCodeUpTo99.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseIngredientCodeUpTo99;
            }

            if (PlaceCode.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UsePlaceNumber;
            }

            // One bit covers all fifteen image codes of both widths. A code in the width the scale
            // will not use still sets UseImageNumber, and the property pass then zero-fills the
            // other width.
            if (Image1CodeUpTo99.HasValue ||
                Image2CodeUpTo99.HasValue ||
                Image3CodeUpTo99.HasValue ||
                Image4CodeUpTo99.HasValue ||
                Image5CodeUpTo99.HasValue ||
                Image6CodeUpTo99.HasValue ||
                Image7CodeUpTo99.HasValue ||
                Image8CodeUpTo99.HasValue ||
                Image9CodeUpTo99.HasValue ||
                Image10CodeUpTo99.HasValue ||
                Image1CodeUpTo9999.HasValue ||
                Image2CodeUpTo9999.HasValue ||
                Image3CodeUpTo9999.HasValue ||
                Image4CodeUpTo9999.HasValue ||
                Image5CodeUpTo9999.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseImageNumber;
            }

            #endregion Structure Flags 1

            #region Structure Flags 2

            // StructureFlags2 is nullable, and StructureFlags2 |= bit would use the lifted
            // operator and stay null when it starts null. GetValueOrDefault first turns null into
            // the enum's zero value. Any present property in this section therefore gives
            // StructureFlags2 a value, which later sets UseAdditionalStructureFlags.
            if (SecondPrice.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseSecondPrice;
            }

            if (SecondQuantity.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.Dp90UseSecondQuantity;
            }

            // Strings are tested against null only, so String.Empty counts as present and sets the
            // bit.
            if (PresetText != null)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.Dp90UsePresetName;
            }

            if (BonusPoints.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseBonusPoint;
            }

            if (ReferencedPluCode.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseReferencedPluCode;
            }

            if (DiscountDayOfWeek.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseDiscountDayOfWeek;
            }

            if (CoupledPluCode.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseCoupledPlu;
            }

            if (TaxCode.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseTaxNumber;
            }

            if (PercentageTare.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UsePercentageTare;
            }

            if (CustomerDiscountOrCoolClassNumber.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseCustomerDiscountOrCoolClassNumber;
            }

            if (RestaurantDiscountOrShortListNumber.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseRestaurantDiscountOrShortListNumber;
            }

            if (StaffDiscountOrCoolMruNumber.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseStaffDiscountOrCoolMruNumber;
            }

            if (SecondaryQuantitySymbol.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseSecondQuantitySymbolType;
            }

            if (TraceabilityMode.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseTraceabilityMode;
            }

            if (TraceabilityLinkCode.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseTraceabilityLink;
            }

            if (Dp90GroupCode.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.Dp90UseGroupCode;
            }

            if (StorageTemperature1.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseStorageTemperatureLimit1;
            }

            if (StorageTemperature2.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseStorageTemperatureLimit2;
            }

            // HasValue, not the Boolean itself, decides presence, so PackagingFlag = false still
            // sets UsePackagingIndicator.
            if (PackagingFlag.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UsePackagingIndicator;
            }

            // Each of the eight multi bar code strings sets its own bit; the Exp strings are
            // tested separately from their base strings.
            if (MultiBarCode1 != null)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseMultiBarCode1;
            }

            if (MultiBarCode1Exp != null)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseMultiBarCode1Exp;
            }

            if (MultiBarCode2 != null)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseMultiBarCode2;
            }

            if (MultiBarCode2Exp != null)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseMultiBarCode2Exp;
            }

            if (TotalMultiBarCode1 != null)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseTotalMultiBarCode1;
            }

            if (TotalMultiBarCode1Exp != null)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseTotalMultiBarCode1Exp;
            }

            if (TotalMultiBarCode2 != null)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseTotalMultiBarCode2;
            }

            if (TotalMultiBarCode2Exp != null)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseTotalMultiBarCode2Exp;
            }

            if (Scroll.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UsePluScroll;
            }

            // Any one of the five short text codes sets the shared bit, and the property pass then
            // zero-fills the rest.
            if (Text1CodeUpTo99.HasValue ||
                Text2CodeUpTo99.HasValue ||
                Text3CodeUpTo99.HasValue ||
                Text4CodeUpTo99.HasValue ||
                Text5CodeUpTo99.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseTextCodesUpTo99;
            }

            if (FirstTare.HasValue ||
                SecondTare.HasValue)
            {
                StructureFlags2 = StructureFlags2.GetValueOrDefault() | TwsPluStructureFlags2.UseTareRange;
            }

            #endregion Structure Flags 2

            #region Structure Flags 3

            // The StructureFlags3 section uses the same GetValueOrDefault pattern, for the same
            // lifted-operator reason as StructureFlags2.
            if (Tray1Code.HasValue ||
                Tray2Code.HasValue ||
                Tray3Code.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseTray;
            }

            if (SpecialMessageCodeUpTo9999.HasValue ||
                IngredientCodeUpTo9999.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseIngredientCodeAndSpecialMessageCodeUpTo9999;
            }

            if (UccEanPrefix.HasValue ||
                SerialNumber.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseAI00PrefixAndSerialNumber;
            }

            // Either member of the second printer pair sets the shared bit; UseSecondPrinter =
            // false is still a value.
            if (UseSecondPrinter.HasValue ||
                SecondPrinterLabelFormatCode.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseSecondPrinter;
            }

            if (GenericBarCodeFormat.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseGenericBarCodeFormat;
            }

            if (GenericBarCodeData.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseGenericBarCodeData;
            }

            if (AI01PackagingFlag.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseAI01PackagingFlag;
            }

            if (AI01SerialNumber.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseAI01SerialNumber;
            }

            if (AI02PackagingFlag.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseAI02PackagingFlag;
            }

            if (AI02SerialNumber.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseAI02SerialNumber;
            }

            // Either the Boolean or the number sets UseKoreaTraceability, and the property pass
            // fills whichever is missing.
            if (PrintKoreaTraceability.HasValue ||
                KoreaTraceability.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseKoreaTraceability;
            }

            // Any one of the sixteen long text codes sets the shared bit.
            if (Text1CodeUpTo99999999.HasValue ||
                Text2CodeUpTo99999999.HasValue ||
                Text3CodeUpTo99999999.HasValue ||
                Text4CodeUpTo99999999.HasValue ||
                Text5CodeUpTo99999999.HasValue ||
                Text6CodeUpTo99999999.HasValue ||
                Text7CodeUpTo99999999.HasValue ||
                Text8CodeUpTo99999999.HasValue ||
                Text9CodeUpTo99999999.HasValue ||
                Text10CodeUpTo99999999.HasValue ||
                Text11CodeUpTo99999999.HasValue ||
                Text12CodeUpTo99999999.HasValue ||
                Text13CodeUpTo99999999.HasValue ||
                Text14CodeUpTo99999999.HasValue ||
                Text15CodeUpTo99999999.HasValue ||
                Text16CodeUpTo99999999.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseTextCodesUpTo99999999;
            }

            if (BatchNumber.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseBatchNumber;
            }

            if (AI91ReferenceNumber != null)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseAI91ReferenceNumber;
            }

            // BatchDate and WarningPeriod share one bit; BatchNumber is checked separately.
            if (BatchDate.HasValue ||
                WarningPeriod.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseBatchDateAndWarningPeriod;
            }

            // Covers all 57 value, percentage and decimal place fields of the nineteen spare
            // components plus the cooking rate and numeric serving size, so any one of these 59
            // properties sets UseSpareFoodComponent.
            if (NutritionSpareFoodComponent1.HasValue ||
                NutritionSpareFoodComponent1Percentage.HasValue ||
                NutritionSpareFoodComponent1DecimalPlace.HasValue ||
                NutritionSpareFoodComponent2.HasValue ||
                NutritionSpareFoodComponent2Percentage.HasValue ||
                NutritionSpareFoodComponent2DecimalPlace.HasValue ||
                NutritionSpareFoodComponent3.HasValue ||
                NutritionSpareFoodComponent3Percentage.HasValue ||
                NutritionSpareFoodComponent3DecimalPlace.HasValue ||
                NutritionSpareFoodComponent4.HasValue ||
                NutritionSpareFoodComponent4Percentage.HasValue ||
                NutritionSpareFoodComponent4DecimalPlace.HasValue ||
                NutritionSpareFoodComponent5.HasValue ||
                NutritionSpareFoodComponent5Percentage.HasValue ||
                NutritionSpareFoodComponent5DecimalPlace.HasValue ||
                NutritionSpareFoodComponent6.HasValue ||
                NutritionSpareFoodComponent6Percentage.HasValue ||
                NutritionSpareFoodComponent6DecimalPlace.HasValue ||
                NutritionSpareFoodComponent7.HasValue ||
                NutritionSpareFoodComponent7Percentage.HasValue ||
                NutritionSpareFoodComponent7DecimalPlace.HasValue ||
                NutritionSpareFoodComponent8.HasValue ||
                NutritionSpareFoodComponent8Percentage.HasValue ||
                NutritionSpareFoodComponent8DecimalPlace.HasValue ||
                NutritionSpareFoodComponent9.HasValue ||
                NutritionSpareFoodComponent9Percentage.HasValue ||
                NutritionSpareFoodComponent9DecimalPlace.HasValue ||
                NutritionSpareFoodComponent10.HasValue ||
                NutritionSpareFoodComponent10Percentage.HasValue ||
                NutritionSpareFoodComponent10DecimalPlace.HasValue ||
                NutritionSpareFoodComponent11.HasValue ||
                NutritionSpareFoodComponent11Percentage.HasValue ||
                NutritionSpareFoodComponent11DecimalPlace.HasValue ||
                NutritionSpareFoodComponent12.HasValue ||
                NutritionSpareFoodComponent12Percentage.HasValue ||
                NutritionSpareFoodComponent12DecimalPlace.HasValue ||
                NutritionSpareFoodComponent13.HasValue ||
                NutritionSpareFoodComponent13Percentage.HasValue ||
                NutritionSpareFoodComponent13DecimalPlace.HasValue ||
                NutritionSpareFoodComponent14.HasValue ||
                NutritionSpareFoodComponent14Percentage.HasValue ||
                NutritionSpareFoodComponent14DecimalPlace.HasValue ||
                NutritionSpareFoodComponent15.HasValue ||
                NutritionSpareFoodComponent15Percentage.HasValue ||
                NutritionSpareFoodComponent15DecimalPlace.HasValue ||
                NutritionSpareFoodComponent16.HasValue ||
                NutritionSpareFoodComponent16Percentage.HasValue ||
                NutritionSpareFoodComponent16DecimalPlace.HasValue ||
                NutritionSpareFoodComponent17.HasValue ||
                NutritionSpareFoodComponent17Percentage.HasValue ||
                NutritionSpareFoodComponent17DecimalPlace.HasValue ||
                NutritionSpareFoodComponent18.HasValue ||
                NutritionSpareFoodComponent18Percentage.HasValue ||
                NutritionSpareFoodComponent18DecimalPlace.HasValue ||
                NutritionSpareFoodComponent19.HasValue ||
                NutritionSpareFoodComponent19Percentage.HasValue ||
                NutritionSpareFoodComponent19DecimalPlace.HasValue ||
                NutritionCookingRate.HasValue ||
                NutritionNumericServingSize.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseSpareFoodComponent;
            }

            // The widest ingredient and special message codes set their shared bit independently
            // of the narrower widths.
            if (SpecialMessageCodeUpTo99999999.HasValue ||
                IngredientCodeUpTo99999999.HasValue)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseIngredientCodeAndSpecialMessageCodeUpTo99999999;
            }

            if (FreeCode != null)
            {
                StructureFlags3 = StructureFlags3.GetValueOrDefault() | TwsPluStructureFlags3.UseFreeCode;
            }

            #endregion Structure Flags 3

            // The discount and nutrition groups sit after the StructureFlags3 section but set
            // StructureFlags1 bits. Their position has no effect, since they read only properties,
            // not the words changed above. DiscountDayOfWeek is not in this list.
            if (DiscountEndDate.HasValue ||
                DiscountEndTime.HasValue ||
                DiscountFirstLimit.HasValue ||
                DiscountMarkdownType.HasValue ||
                DiscountSecondLimit.HasValue ||
                DiscountStartDate.HasValue ||
                DiscountStartTime.HasValue ||
                DiscountType.HasValue ||
                DiscountWithinFirstLimit.HasValue ||
                DiscountWithinSecondLimit.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseDiscount;
            }

            // The two serving strings are tested with != null and the rest with HasValue.
            // NutritionFlags = None, or any NutritionTemplate member, counts as present and sets
            // UseNutritionData.
            if (NutritionCalcium.HasValue ||
                NutritionCalories.HasValue ||
                NutritionCaloriesFat.HasValue ||
                NutritionCarbohydrate.HasValue ||
                NutritionCarbohydrateDecimalPlace.HasValue ||
                NutritionCarbohydratePercentage.HasValue ||
                NutritionCholesterol.HasValue ||
                NutritionCholesterolDecimalPlace.HasValue ||
                NutritionCholesterolPercentage.HasValue ||
                NutritionFiber.HasValue ||
                NutritionFiberDecimalPlace.HasValue ||
                NutritionFiberPercentage.HasValue ||
                NutritionFlags.HasValue ||
                NutritionIron.HasValue ||
                NutritionNiacin.HasValue ||
                NutritionProtein.HasValue ||
                NutritionProteinDecimalPlace.HasValue ||
                NutritionRiboflavin.HasValue ||
                NutritionSaturatedFat.HasValue ||
                NutritionSaturatedFatDecimalPlace.HasValue ||
                NutritionSaturatedFatPercentage.HasValue ||
                NutritionServingContainer != null ||
                NutritionServingSize != null ||
                NutritionSodium.HasValue ||
                NutritionSodiumDecimalPlace.HasValue ||
                NutritionSodiumPercentage.HasValue ||
                NutritionSugars.HasValue ||
                NutritionSugarsDecimalPlace.HasValue ||
                NutritionTemplate.HasValue ||
                NutritionThiamin.HasValue ||
                NutritionTotalFat.HasValue ||
                NutritionTotalFatDecimalPlace.HasValue ||
                NutritionTotalFatPercentage.HasValue ||
                NutritionVitaminA.HasValue ||
                NutritionVitaminC.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseNutritionData;
            }

            // Each of the three long texts sets its own StructureFlags1 bit.
            if (Name != null)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseCommodityName;
            }

            if (Ingredient != null)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseIngredient;
            }

            if (SpecialMessage != null)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseSpecialMessage;
            }

            // Must stay last: the StructureFlags2 and StructureFlags3 sections above may just have
            // turned those words from null into values, and only now does this test see that.
            // NormalFlags2 is never changed in this pass, so it counts only when the caller gave
            // it a value. Once this bit is set, the property pass turns any of the three words
            // that is still null into None.
            if (NormalFlags2.HasValue || StructureFlags2.HasValue || StructureFlags3.HasValue)
            {
                StructureFlags1 |= TwsPluStructureFlags1.UseAdditionalStructureFlags;
            }
        }

        /// <summary>
        /// For every bit already set, gives each null property it covers a default: 0 for numbers,
        /// String.Empty for strings, false for Booleans, a zero TimeSpan or new DateTime(0) for
        /// times and dates, and a named member for enums. Non-null values are never overwritten,
        /// except image codes of the unused width, which are nulled. The StructureFlags2 and
        /// StructureFlags3 groups are processed only under UseAdditionalStructureFlags.
        /// </summary>
        private void AutoSetPropertiesFromStructureFlags(Boolean useImageCodesUpTo9999)
        {
            // Read once. This method never assigns StructureFlags1, so the copy and the property
            // hold the same bits throughout.
            TwsPluStructureFlags1 structureFlags1 = StructureFlags1;

            #region Structure Flags 1

            // Each test masks one bit and compares with 0, so it holds whenever that bit is set,
            // whatever the others are. The nested HasValue check then keeps any value the caller
            // supplied.
            if ((structureFlags1 & TwsPluStructureFlags1.UseLabel1Format) != 0)
            {
                if (!Label1Format.HasValue)
                {
                    // Label and bar code formats get a named enum member as their placeholder
                    // rather than a cast 0.
                    Label1Format = TwsLabelFormat.Default;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseLabel2Format) != 0)
            {
                if (!Label2FreeFormat.HasValue)
                {
                    Label2FreeFormat = 0;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseBarCodeFormat) != 0)
            {
                if (!BarCodeFormat.HasValue)
                {
                    BarCodeFormat = TwsEan13BarCodeType.Default;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseBarCodeData) != 0)
            {
                if (!BarCodeData.HasValue)
                {
                    BarCodeData = 0;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseGroupCode) != 0)
            {
                if (!GroupCode.HasValue)
                {
                    GroupCode = 0;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseSellByDate) != 0)
            {
                if (!SellByDays.HasValue)
                {
                    SellByDays = 0;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseSellByTime) != 0)
            {
                if (!SellByTime.HasValue)
                {
                    // new TimeSpan(0) is a span of zero ticks.
                    SellByTime = new TimeSpan(0);
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseUseByDate) != 0)
            {
                if (!UseByDays.HasValue)
                {
                    UseByDays = 0;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UsePackedDate) != 0)
            {
                if (!PackedDays.HasValue)
                {
                    PackedDays = 0;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UsePackedTime) != 0)
            {
                if (!PackedTime.HasValue)
                {
                    PackedTime = new TimeSpan(0);
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseCost) != 0)
            {
                if (!Cost.HasValue)
                {
                    Cost = 0;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseTare) != 0)
            {
                if (!TareValue.HasValue)
                {
                    TareValue = 0;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseQuantity) != 0)
            {
                if (!Quantity.HasValue)
                {
                    Quantity = 0;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseQuantitySymbol) != 0)
            {
                if (!QuantitySymbol.HasValue)
                {
                    // TwsQuantitySymbol.None is the placeholder for an unset symbol.
                    QuantitySymbol = TwsQuantitySymbol.None;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseSpecialMessageCodeUpTo99) != 0)
            {
                if (!SpecialMessageCodeUpTo99.HasValue)
                {
                    SpecialMessageCodeUpTo99 = 0;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseIngredientCodeUpTo99) != 0)
            {
                if (!IngredientCodeUpTo99.HasValue)
                {
                    IngredientCodeUpTo99 = 0;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UsePlaceNumber) != 0)
            {
                if (!PlaceCode.HasValue)
                {
                    PlaceCode = 0;
                }
            }

            // The scale type matters only here. When UseImageNumber is clear, neither width is
            // touched. Within a sync, the flag pass sets that bit whenever any image code has a
            // value, so this branch always runs if one exists.
            if ((structureFlags1 & TwsPluStructureFlags1.UseImageNumber) != 0)
            {
                // PC scale path: the five four-digit slots keep their values or are zero-filled.
                if (useImageCodesUpTo9999)
                {
                    if (!Image1CodeUpTo9999.HasValue)
                    {
                        Image1CodeUpTo9999 = 0;
                    }

                    if (!Image2CodeUpTo9999.HasValue)
                    {
                        Image2CodeUpTo9999 = 0;
                    }

                    if (!Image3CodeUpTo9999.HasValue)
                    {
                        Image3CodeUpTo9999 = 0;
                    }

                    if (!Image4CodeUpTo9999.HasValue)
                    {
                        Image4CodeUpTo9999 = 0;
                    }

                    if (!Image5CodeUpTo9999.HasValue)
                    {
                        Image5CodeUpTo9999 = 0;
                    }

                    // All ten two-digit image codes are nulled on this path, including ones the
                    // caller set, and their values are not moved into the four-digit slots.
                    Image1CodeUpTo99 = null;
                    Image2CodeUpTo99 = null;
                    Image3CodeUpTo99 = null;
                    Image4CodeUpTo99 = null;
                    Image5CodeUpTo99 = null;
                    Image6CodeUpTo99 = null;
                    Image7CodeUpTo99 = null;
                    Image8CodeUpTo99 = null;
                    Image9CodeUpTo99 = null;
                    Image10CodeUpTo99 = null;
                }
                else
                {
                    // Non-PC path: the four-digit codes are nulled first, then the ten two-digit
                    // slots keep their values or are zero-filled.
                    Image1CodeUpTo9999 = null;
                    Image2CodeUpTo9999 = null;
                    Image3CodeUpTo9999 = null;
                    Image4CodeUpTo9999 = null;
                    Image5CodeUpTo9999 = null;

                    if (!Image1CodeUpTo99.HasValue)
                    {
                        Image1CodeUpTo99 = 0;
                    }

                    if (!Image2CodeUpTo99.HasValue)
                    {
                        Image2CodeUpTo99 = 0;
                    }

                    if (!Image3CodeUpTo99.HasValue)
                    {
                        Image3CodeUpTo99 = 0;
                    }

                    if (!Image4CodeUpTo99.HasValue)
                    {
                        Image4CodeUpTo99 = 0;
                    }

                    if (!Image5CodeUpTo99.HasValue)
                    {
                        Image5CodeUpTo99 = 0;
                    }

                    if (!Image6CodeUpTo99.HasValue)
                    {
                        Image6CodeUpTo99 = 0;
                    }

                    if (!Image7CodeUpTo99.HasValue)
                    {
                        Image7CodeUpTo99 = 0;
                    }

                    if (!Image8CodeUpTo99.HasValue)
                    {
                        Image8CodeUpTo99 = 0;
                    }

                    if (!Image9CodeUpTo99.HasValue)
                    {
                        Image9CodeUpTo99 = 0;
                    }

                    if (!Image10CodeUpTo99.HasValue)
                    {
                        Image10CodeUpTo99 = 0;
                    }
                }
            }

            #endregion Structure Flags 1

            // Everything governed by NormalFlags2, StructureFlags2 and StructureFlags3 lies inside
            // this block. If the bit is clear, none of those properties is filled, even when
            // StructureFlags2 or StructureFlags3 carries bits. Within a sync, the flag pass has
            // already set this bit whenever either word has a value.
            if ((structureFlags1 & TwsPluStructureFlags1.UseAdditionalStructureFlags) != 0)
            {
                // NormalFlags2 has no dependent properties here. It is given None so that all
                // three words hold values once this bit is set.
                if (NormalFlags2 == null)
                {
                    NormalFlags2 = TwsPluNormalFlags2.None;
                }

                // A null StructureFlags2 at this point means neither the caller nor the flag pass
                // gave it bits. After setting it to None, the per-bit fills in the else branch are
                // skipped.
                if (StructureFlags2 == null)
                {
                    StructureFlags2 = TwsPluStructureFlags2.None;
                }
                else
                {
                    // Local copy for the mask tests that follow; none of them changes
                    // StructureFlags2.
                    TwsPluStructureFlags2 structureFlags2 = StructureFlags2.Value;

                    if ((structureFlags2 & TwsPluStructureFlags2.UseSecondPrice) != 0)
                    {
                        if (!SecondPrice.HasValue)
                        {
                            SecondPrice = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.Dp90UseSecondQuantity) != 0)
                    {
                        if (!SecondQuantity.HasValue)
                        {
                            SecondQuantity = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.Dp90UsePresetName) != 0)
                    {
                        if (PresetText == null)
                        {
                            // String.Empty rather than null is stored, so the flag pass sees the
                            // text as present on a later sync.
                            PresetText = String.Empty;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseBonusPoint) != 0)
                    {
                        if (!BonusPoints.HasValue)
                        {
                            BonusPoints = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseReferencedPluCode) != 0)
                    {
                        if (!ReferencedPluCode.HasValue)
                        {
                            ReferencedPluCode = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseDiscountDayOfWeek) != 0)
                    {
                        if (!DiscountDayOfWeek.HasValue)
                        {
                            DiscountDayOfWeek = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseCoupledPlu) != 0)
                    {
                        if (!CoupledPluCode.HasValue)
                        {
                            CoupledPluCode = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseTaxNumber) != 0)
                    {
                        if (!TaxCode.HasValue)
                        {
                            TaxCode = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UsePercentageTare) != 0)
                    {
                        if (!PercentageTare.HasValue)
                        {
                            PercentageTare = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseCustomerDiscountOrCoolClassNumber) != 0)
                    {
                        if (!CustomerDiscountOrCoolClassNumber.HasValue)
                        {
                            CustomerDiscountOrCoolClassNumber = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseRestaurantDiscountOrShortListNumber) != 0)
                    {
                        if (!RestaurantDiscountOrShortListNumber.HasValue)
                        {
                            RestaurantDiscountOrShortListNumber = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseStaffDiscountOrCoolMruNumber) != 0)
                    {
                        if (!StaffDiscountOrCoolMruNumber.HasValue)
                        {
                            StaffDiscountOrCoolMruNumber = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseSecondQuantitySymbolType) != 0)
                    {
                        if (!SecondaryQuantitySymbol.HasValue)
                        {
                            SecondaryQuantitySymbol = TwsQuantitySymbol.None;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseTraceabilityMode) != 0)
                    {
                        if (!TraceabilityMode.HasValue)
                        {
                            TraceabilityMode = TwsTraceabilityMode.None;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseTraceabilityLink) != 0)
                    {
                        if (!TraceabilityLinkCode.HasValue)
                        {
                            TraceabilityLinkCode = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.Dp90UseGroupCode) != 0)
                    {
                        if (!Dp90GroupCode.HasValue)
                        {
                            Dp90GroupCode = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseStorageTemperatureLimit1) != 0)
                    {
                        if (!StorageTemperature1.HasValue)
                        {
                            StorageTemperature1 = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseStorageTemperatureLimit2) != 0)
                    {
                        if (!StorageTemperature2.HasValue)
                        {
                            StorageTemperature2 = 0;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UsePackagingIndicator) != 0)
                    {
                        if (!PackagingFlag.HasValue)
                        {
                            // Booleans default to false under their bits.
                            PackagingFlag = false;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseMultiBarCode1) != 0)
                    {
                        if (MultiBarCode1 == null)
                        {
                            MultiBarCode1 = String.Empty;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseMultiBarCode1Exp) != 0)
                    {
                        if (MultiBarCode1Exp == null)
                        {
                            MultiBarCode1Exp = String.Empty;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseMultiBarCode2) != 0)
                    {
                        if (MultiBarCode2 == null)
                        {
                            MultiBarCode2 = String.Empty;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseMultiBarCode2Exp) != 0)
                    {
                        if (MultiBarCode2Exp == null)
                        {
                            MultiBarCode2Exp = String.Empty;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseTotalMultiBarCode1) != 0)
                    {
                        if (TotalMultiBarCode1 == null)
                        {
                            TotalMultiBarCode1 = String.Empty;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseTotalMultiBarCode2) != 0)
                    {
                        if (TotalMultiBarCode2 == null)
                        {
                            TotalMultiBarCode2 = String.Empty;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseTotalMultiBarCode1Exp) != 0)
                    {
                        if (TotalMultiBarCode1Exp == null)
                        {
                            TotalMultiBarCode1Exp = String.Empty;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UseTotalMultiBarCode2Exp) != 0)
                    {
                        if (TotalMultiBarCode2Exp == null)
                        {
                            TotalMultiBarCode2Exp = String.Empty;
                        }
                    }

                    if ((structureFlags2 & TwsPluStructureFlags2.UsePluScroll) != 0)
                    {
                        if (!Scroll.HasValue)
                        {
                            Scroll = 0;
                        }
                    }

                    // One bit covers all five short text codes, so each null slot among the five
                    // is zero-filled.
                    if ((structureFlags2 & TwsPluStructureFlags2.UseTextCodesUpTo99) != 0)
                    {
                        if (!Text1CodeUpTo99.HasValue)
                        {
                            Text1CodeUpTo99 = 0;
                        }

                        if (!Text2CodeUpTo99.HasValue)
                        {
                            Text2CodeUpTo99 = 0;
                        }

                        if (!Text3CodeUpTo99.HasValue)
                        {
                            Text3CodeUpTo99 = 0;
                        }

                        if (!Text4CodeUpTo99.HasValue)
                        {
                            Text4CodeUpTo99 = 0;
                        }

                        if (!Text5CodeUpTo99.HasValue)
                        {
                            Text5CodeUpTo99 = 0;
                        }
                    }

                    // Both tare range values are filled whenever the shared bit is set.
                    if ((structureFlags2 & TwsPluStructureFlags2.UseTareRange) != 0)
                    {
                        if (!FirstTare.HasValue)
                        {
                            FirstTare = 0;
                        }

                        if (!SecondTare.HasValue)
                        {
                            SecondTare = 0;
                        }
                    }
                }

                // Same pattern as StructureFlags2: a null word is set to None and its per-bit
                // fills are skipped.
                if (StructureFlags3 == null)
                {
                    StructureFlags3 = TwsPluStructureFlags3.None;
                }
                else
                {
                    TwsPluStructureFlags3 structureFlags3 = StructureFlags3.Value;

                    // Shared bits in this word fill every member of their group: the trays, the
                    // code pairs, the second printer pair, Korea traceability, the sixteen long
                    // text codes, batch date with warning period, and the spare food components.
                    if ((structureFlags3 & TwsPluStructureFlags3.UseTray) != 0)
                    {
                        if (!Tray1Code.HasValue)
                        {
                            Tray1Code = 0;
                        }

                        if (!Tray2Code.HasValue)
                        {
                            Tray2Code = 0;
                        }

                        if (!Tray3Code.HasValue)
                        {
                            Tray3Code = 0;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseIngredientCodeAndSpecialMessageCodeUpTo9999) != 0)
                    {
                        if (!SpecialMessageCodeUpTo9999.HasValue)
                        {
                            SpecialMessageCodeUpTo9999 = 0;
                        }

                        if (!IngredientCodeUpTo9999.HasValue)
                        {
                            IngredientCodeUpTo9999 = 0;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseAI00PrefixAndSerialNumber) != 0)
                    {
                        if (!UccEanPrefix.HasValue)
                        {
                            UccEanPrefix = 0;
                        }

                        if (!SerialNumber.HasValue)
                        {
                            SerialNumber = 0;
                        }
                    }

                    // The format default matches the one for Label1Format, TwsLabelFormat.Default,
                    // and the Boolean becomes false.
                    if ((structureFlags3 & TwsPluStructureFlags3.UseSecondPrinter) != 0)
                    {
                        if (!UseSecondPrinter.HasValue)
                        {
                            UseSecondPrinter = false;
                        }

                        if (!SecondPrinterLabelFormatCode.HasValue)
                        {
                            SecondPrinterLabelFormatCode = TwsLabelFormat.Default;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseGenericBarCodeFormat) != 0)
                    {
                        if (!GenericBarCodeFormat.HasValue)
                        {
                            GenericBarCodeFormat = TwsEan13BarCodeType.Default;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseGenericBarCodeData) != 0)
                    {
                        if (!GenericBarCodeData.HasValue)
                        {
                            GenericBarCodeData = 0;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseAI01PackagingFlag) != 0)
                    {
                        if (!AI01PackagingFlag.HasValue)
                        {
                            AI01PackagingFlag = false;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseAI01SerialNumber) != 0)
                    {
                        if (!AI01SerialNumber.HasValue)
                        {
                            AI01SerialNumber = 0;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseAI02PackagingFlag) != 0)
                    {
                        if (!AI02PackagingFlag.HasValue)
                        {
                            AI02PackagingFlag = false;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseAI02SerialNumber) != 0)
                    {
                        if (!AI02SerialNumber.HasValue)
                        {
                            AI02SerialNumber = 0;
                        }
                    }

                    // Both members of the Korea traceability pair are filled under the shared bit,
                    // the number with 0 and the Boolean with false.
                    if ((structureFlags3 & TwsPluStructureFlags3.UseKoreaTraceability) != 0)
                    {
                        if (!KoreaTraceability.HasValue)
                        {
                            KoreaTraceability = 0;
                        }

                        if (!PrintKoreaTraceability.HasValue)
                        {
                            PrintKoreaTraceability = false;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseTextCodesUpTo99999999) != 0)
                    {
                        if (!Text1CodeUpTo99999999.HasValue)
                        {
                            Text1CodeUpTo99999999 = 0;
                        }

                        if (!Text2CodeUpTo99999999.HasValue)
                        {
                            Text2CodeUpTo99999999 = 0;
                        }

                        if (!Text3CodeUpTo99999999.HasValue)
                        {
                            Text3CodeUpTo99999999 = 0;
                        }

                        if (!Text4CodeUpTo99999999.HasValue)
                        {
                            Text4CodeUpTo99999999 = 0;
                        }

                        if (!Text5CodeUpTo99999999.HasValue)
                        {
                            Text5CodeUpTo99999999 = 0;
                        }

                        if (!Text6CodeUpTo99999999.HasValue)
                        {
                            Text6CodeUpTo99999999 = 0;
                        }

                        if (!Text7CodeUpTo99999999.HasValue)
                        {
                            Text7CodeUpTo99999999 = 0;
                        }

                        if (!Text8CodeUpTo99999999.HasValue)
                        {
                            Text8CodeUpTo99999999 = 0;
                        }

                        if (!Text9CodeUpTo99999999.HasValue)
                        {
                            Text9CodeUpTo99999999 = 0;
                        }

                        if (!Text10CodeUpTo99999999.HasValue)
                        {
                            Text10CodeUpTo99999999 = 0;
                        }

                        if (!Text11CodeUpTo99999999.HasValue)
                        {
                            Text11CodeUpTo99999999 = 0;
                        }

                        if (!Text12CodeUpTo99999999.HasValue)
                        {
                            Text12CodeUpTo99999999 = 0;
                        }

                        if (!Text13CodeUpTo99999999.HasValue)
                        {
                            Text13CodeUpTo99999999 = 0;
                        }

                        if (!Text14CodeUpTo99999999.HasValue)
                        {
                            Text14CodeUpTo99999999 = 0;
                        }

                        if (!Text15CodeUpTo99999999.HasValue)
                        {
                            Text15CodeUpTo99999999 = 0;
                        }

                        if (!Text16CodeUpTo99999999.HasValue)
                        {
                            Text16CodeUpTo99999999 = 0;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseBatchNumber) != 0)
                    {
                        if (!BatchNumber.HasValue)
                        {
                            BatchNumber = 0;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseAI91ReferenceNumber) != 0)
                    {
                        if (AI91ReferenceNumber == null)
                        {
                            AI91ReferenceNumber = String.Empty;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseBatchDateAndWarningPeriod) != 0)
                    {
                        if (!BatchDate.HasValue)
                        {
                            // new DateTime(0) is zero ticks, equal to DateTime.MinValue.
                            BatchDate = new DateTime(0);
                        }

                        if (!WarningPeriod.HasValue)
                        {
                            WarningPeriod = 0;
                        }
                    }

                    // Filling the spare group writes 0 into every null member among the 59. A
                    // single spare value set by the caller therefore ends with the other 58 at 0.
                    if ((structureFlags3 & TwsPluStructureFlags3.UseSpareFoodComponent) != 0)
                    {
                        if (!NutritionSpareFoodComponent1.HasValue)
                        {
                            NutritionSpareFoodComponent1 = 0;
                        }

                        if (!NutritionSpareFoodComponent1Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent1Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent1DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent1DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent2.HasValue)
                        {
                            NutritionSpareFoodComponent2 = 0;
                        }

                        if (!NutritionSpareFoodComponent2Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent2Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent2DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent2DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent3.HasValue)
                        {
                            NutritionSpareFoodComponent3 = 0;
                        }

                        if (!NutritionSpareFoodComponent3Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent3Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent3DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent3DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent4.HasValue)
                        {
                            NutritionSpareFoodComponent4 = 0;
                        }

                        if (!NutritionSpareFoodComponent4Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent4Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent4DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent4DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent5.HasValue)
                        {
                            NutritionSpareFoodComponent5 = 0;
                        }

                        if (!NutritionSpareFoodComponent5Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent5Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent5DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent5DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent6.HasValue)
                        {
                            NutritionSpareFoodComponent6 = 0;
                        }

                        if (!NutritionSpareFoodComponent6Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent6Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent6DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent6DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent7.HasValue)
                        {
                            NutritionSpareFoodComponent7 = 0;
                        }

                        if (!NutritionSpareFoodComponent7Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent7Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent7DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent7DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent8.HasValue)
                        {
                            NutritionSpareFoodComponent8 = 0;
                        }

                        if (!NutritionSpareFoodComponent8Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent8Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent8DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent8DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent9.HasValue)
                        {
                            NutritionSpareFoodComponent9 = 0;
                        }

                        if (!NutritionSpareFoodComponent9Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent9Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent9DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent9DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent10.HasValue)
                        {
                            NutritionSpareFoodComponent10 = 0;
                        }

                        if (!NutritionSpareFoodComponent10Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent10Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent10DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent10DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent11.HasValue)
                        {
                            NutritionSpareFoodComponent11 = 0;
                        }

                        if (!NutritionSpareFoodComponent11Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent11Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent11DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent11DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent12.HasValue)
                        {
                            NutritionSpareFoodComponent12 = 0;
                        }

                        if (!NutritionSpareFoodComponent12Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent12Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent12DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent12DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent13.HasValue)
                        {
                            NutritionSpareFoodComponent13 = 0;
                        }

                        if (!NutritionSpareFoodComponent13Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent13Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent13DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent13DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent14.HasValue)
                        {
                            NutritionSpareFoodComponent14 = 0;
                        }

                        if (!NutritionSpareFoodComponent14Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent14Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent14DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent14DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent15.HasValue)
                        {
                            NutritionSpareFoodComponent15 = 0;
                        }

                        if (!NutritionSpareFoodComponent15Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent15Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent15DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent15DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent16.HasValue)
                        {
                            NutritionSpareFoodComponent16 = 0;
                        }

                        if (!NutritionSpareFoodComponent16Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent16Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent16DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent16DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent17.HasValue)
                        {
                            NutritionSpareFoodComponent17 = 0;
                        }

                        if (!NutritionSpareFoodComponent17Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent17Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent17DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent17DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent18.HasValue)
                        {
                            NutritionSpareFoodComponent18 = 0;
                        }

                        if (!NutritionSpareFoodComponent18Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent18Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent18DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent18DecimalPlace = 0;
                        }

                        if (!NutritionSpareFoodComponent19.HasValue)
                        {
                            NutritionSpareFoodComponent19 = 0;
                        }

                        if (!NutritionSpareFoodComponent19Percentage.HasValue)
                        {
                            NutritionSpareFoodComponent19Percentage = 0;
                        }

                        if (!NutritionSpareFoodComponent19DecimalPlace.HasValue)
                        {
                            NutritionSpareFoodComponent19DecimalPlace = 0;
                        }

                        if (!NutritionCookingRate.HasValue)
                        {
                            NutritionCookingRate = 0;
                        }

                        if (!NutritionNumericServingSize.HasValue)
                        {
                            NutritionNumericServingSize = 0;
                        }
                    }

                    // The widest ingredient and special message codes are filled as a pair,
                    // independent of the narrower widths.
                    if ((structureFlags3 & TwsPluStructureFlags3.UseIngredientCodeAndSpecialMessageCodeUpTo99999999) != 0)
                    {
                        if (!SpecialMessageCodeUpTo99999999.HasValue)
                        {
                            SpecialMessageCodeUpTo99999999 = 0;
                        }

                        if (!IngredientCodeUpTo99999999.HasValue)
                        {
                            IngredientCodeUpTo99999999 = 0;
                        }
                    }

                    if ((structureFlags3 & TwsPluStructureFlags3.UseFreeCode) != 0)
                    {
                        if (FreeCode == null)
                        {
                            FreeCode = String.Empty;
                        }
                    }
                }
            }

            // Handled outside the additional-flags block because UseDiscount is in
            // StructureFlags1. It fills all ten discount properties but not DiscountDayOfWeek.
            if ((structureFlags1 & TwsPluStructureFlags1.UseDiscount) != 0)
            {
                if (!DiscountEndDate.HasValue)
                {
                    // Dates default to zero ticks, that is DateTime.MinValue, and times to a zero
                    // TimeSpan.
                    DiscountEndDate = new DateTime(0);
                }

                if (!DiscountEndTime.HasValue)
                {
                    DiscountEndTime = new TimeSpan(0);
                }

                if (!DiscountFirstLimit.HasValue)
                {
                    DiscountFirstLimit = 0;
                }

                if (!DiscountMarkdownType.HasValue)
                {
                    // Enum placeholders are TwsMarkdownType.NoMarkdown and TwsDiscountType.None
                    // rather than a cast 0.
                    DiscountMarkdownType = TwsMarkdownType.NoMarkdown;
                }

                if (!DiscountSecondLimit.HasValue)
                {
                    DiscountSecondLimit = 0;
                }

                if (!DiscountStartDate.HasValue)
                {
                    DiscountStartDate = new DateTime(0);
                }

                if (!DiscountStartTime.HasValue)
                {
                    DiscountStartTime = new TimeSpan(0);
                }

                if (!DiscountType.HasValue)
                {
                    DiscountType = TwsDiscountType.None;
                }

                if (!DiscountWithinFirstLimit.HasValue)
                {
                    DiscountWithinFirstLimit = 0;
                }

                if (!DiscountWithinSecondLimit.HasValue)
                {
                    DiscountWithinSecondLimit = 0;
                }
            }

            // Also outside the additional-flags block, since UseNutritionData lives in
            // StructureFlags1. Nutrition data is therefore filled even when StructureFlags2 and
            // StructureFlags3 are absent, while the spare food components need StructureFlags3.
            if ((structureFlags1 & TwsPluStructureFlags1.UseNutritionData) != 0)
            {
                if (!NutritionCalcium.HasValue)
                {
                    NutritionCalcium = 0;
                }

                if (!NutritionCalories.HasValue)
                {
                    NutritionCalories = 0;
                }

                if (!NutritionCaloriesFat.HasValue)
                {
                    NutritionCaloriesFat = 0;
                }

                if (!NutritionCarbohydrate.HasValue)
                {
                    NutritionCarbohydrate = 0;
                }

                if (!NutritionCarbohydrateDecimalPlace.HasValue)
                {
                    NutritionCarbohydrateDecimalPlace = 0;
                }

                if (!NutritionCarbohydratePercentage.HasValue)
                {
                    NutritionCarbohydratePercentage = 0;
                }

                if (!NutritionCholesterol.HasValue)
                {
                    NutritionCholesterol = 0;
                }

                if (!NutritionCholesterolDecimalPlace.HasValue)
                {
                    NutritionCholesterolDecimalPlace = 0;
                }

                if (!NutritionCholesterolPercentage.HasValue)
                {
                    NutritionCholesterolPercentage = 0;
                }

                if (!NutritionFiber.HasValue)
                {
                    NutritionFiber = 0;
                }

                if (!NutritionFiberDecimalPlace.HasValue)
                {
                    NutritionFiberDecimalPlace = 0;
                }

                if (!NutritionFiberPercentage.HasValue)
                {
                    NutritionFiberPercentage = 0;
                }

                if (!NutritionFlags.HasValue)
                {
                    NutritionFlags = TwsNutritionFlags.None;
                }

                if (!NutritionIron.HasValue)
                {
                    NutritionIron = 0;
                }

                if (!NutritionNiacin.HasValue)
                {
                    NutritionNiacin = 0;
                }

                if (!NutritionProtein.HasValue)
                {
                    NutritionProtein = 0;
                }

                if (!NutritionProteinDecimalPlace.HasValue)
                {
                    NutritionProteinDecimalPlace = 0;
                }

                if (!NutritionRiboflavin.HasValue)
                {
                    NutritionRiboflavin = 0;
                }

                if (!NutritionSaturatedFat.HasValue)
                {
                    NutritionSaturatedFat = 0;
                }

                if (!NutritionSaturatedFatDecimalPlace.HasValue)
                {
                    NutritionSaturatedFatDecimalPlace = 0;
                }

                if (!NutritionSaturatedFatPercentage.HasValue)
                {
                    NutritionSaturatedFatPercentage = 0;
                }

                // The two nutrition strings get String.Empty, while the numeric nutrition fields
                // get 0.
                if (NutritionServingContainer == null)
                {
                    NutritionServingContainer = String.Empty;
                }

                if (NutritionServingSize == null)
                {
                    NutritionServingSize = String.Empty;
                }

                if (!NutritionSodium.HasValue)
                {
                    NutritionSodium = 0;
                }

                if (!NutritionSodiumDecimalPlace.HasValue)
                {
                    NutritionSodiumDecimalPlace = 0;
                }

                if (!NutritionSodiumPercentage.HasValue)
                {
                    NutritionSodiumPercentage = 0;
                }

                if (!NutritionSugars.HasValue)
                {
                    NutritionSugars = 0;
                }

                if (!NutritionSugarsDecimalPlace.HasValue)
                {
                    NutritionSugarsDecimalPlace = 0;
                }

                if (!NutritionTemplate.HasValue)
                {
                    // Standard is the template placeholder.
                    NutritionTemplate = TwsNutritionTemplate.Standard;
                }

                if (!NutritionThiamin.HasValue)
                {
                    NutritionThiamin = 0;
                }

                if (!NutritionTotalFat.HasValue)
                {
                    NutritionTotalFat = 0;
                }

                if (!NutritionTotalFatDecimalPlace.HasValue)
                {
                    NutritionTotalFatDecimalPlace = 0;
                }

                if (!NutritionTotalFatPercentage.HasValue)
                {
                    NutritionTotalFatPercentage = 0;
                }

                if (!NutritionVitaminA.HasValue)
                {
                    NutritionVitaminA = 0;
                }

                if (!NutritionVitaminC.HasValue)
                {
                    NutritionVitaminC = 0;
                }
            }

            // The three long texts are handled last, and each becomes String.Empty only when its
            // own bit is set.
            if ((structureFlags1 & TwsPluStructureFlags1.UseCommodityName) != 0)
            {
                if (Name == null)
                {
                    Name = String.Empty;
                }
            }

            if ((structureFlags1 & TwsPluStructureFlags1.UseIngredient) != 0)
            {
                if (Ingredient == null)
                {
                    Ingredient = String.Empty;
                }
            }

            // A null SpecialMessage under UseSpecialMessage becomes String.Empty; its code fields
            // are unaffected.
            if ((structureFlags1 & TwsPluStructureFlags1.UseSpecialMessage) != 0)
            {
                if (SpecialMessage == null)
                {
                    SpecialMessage = String.Empty;
                }
            }
        }
    }
}
