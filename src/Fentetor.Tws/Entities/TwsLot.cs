/*
 * Declares the lot record for TWS file 87 as a sealed TwsCodedEntity. Each property carries a
 * TwsProperty attribute that gives its field index, its width and, where set, an integral encoding
 * or BCD date pattern. Indices run from 3 to 38 without gaps, and the declared widths add up to
 * 294. Encodings differ from field to field: most codes are BCD, and a few are big- or
 * little-endian binary.
 */
using System;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    /// <summary>
    /// The DependsOn types match the code fields below: TwsCountry with the country codes,
    /// TwsSlaughterHouse and TwsCuttingHouse with their house codes, TwsKind, TwsCategory and
    /// TwsBreed with the matching codes, and TwsRace with the race codes at indices 28 to 30.
    /// </summary>
    [TwsFile(87)]
    [DependsOn(typeof(TwsCountry))]
    [DependsOn(typeof(TwsSlaughterHouse))]
    [DependsOn(typeof(TwsCuttingHouse))]
    [DependsOn(typeof(TwsKind))]
    [DependsOn(typeof(TwsCategory))]
    [DependsOn(typeof(TwsBreed))]
    [DependsOn(typeof(TwsRace))]
    public sealed class TwsLot : TwsCodedEntity
    {
        /// <summary>
        /// Two BCD bytes hold four decimal digits, so 1234 fits and 10000, which needs five, does
        /// not; this limit applies to every two-byte BCD code in this class.
        /// </summary>
        [TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int BirthCountryCode { get; set; }
        [TwsProperty(4, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int BreedingCountryCode { get; set; }
        [TwsProperty(5, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int SlaughterHouseCode { get; set; }
        [TwsProperty(6, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int SlaughterCountryCode { get; set; }
        [TwsProperty(7, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int CuttingHouseCode { get; set; }
        [TwsProperty(8, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int CuttingCountryCode { get; set; }
        /// <summary>
        /// ReferenceDate and EatByDate use the two-digit-year pattern ddMMyy, while ChangeDate and
        /// WithdrawDate use yyyyMMdd, so one pattern cannot be copied to the other fields.
        /// </summary>
        [TwsProperty(9, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "ddMMyy")]
        public DateTime ReferenceDate { get; set; }
        [TwsProperty(10, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int OriginCountryCode { get; set; }
        [TwsProperty(11, 20, SizeConstraint.Fixed)]
        public string Reference { get; set; }
        [TwsProperty(12, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public TwsRelatedTraceabilityReferenceType ReferenceType { get; set; }
        /// <summary>
        /// Dummy takes index 13, one byte between ReferenceType and TraceLink; removing it would
        /// break the unbroken index sequence.
        /// </summary>
        [TwsProperty(13, 1, SizeConstraint.Fixed)]
        public byte Dummy { get; set; }
        [TwsProperty(14, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TraceLink { get; set; }
        /// <summary>
        /// The width of 14 matches the digit count of a GTIN-14.
        /// </summary>
        [TwsProperty(15, 14, SizeConstraint.Fixed)]
        public string Gtin { get; set; }
        [TwsProperty(16, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int KindCode { get; set; }
        [TwsProperty(17, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int CategoryCode { get; set; }
        [TwsProperty(18, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int BreedCode { get; set; }
        [TwsProperty(19, 30, SizeConstraint.Fixed)]
        public string LotNumber { get; set; }
        [TwsProperty(20, 10, SizeConstraint.Fixed)]
        public string ContactReference { get; set; }
        [TwsProperty(21, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "ddMMyy")]
        public DateTime EatByDate { get; set; }
        /// <summary>
        /// Weight sets BcdMaxLength to 6 on a four-byte BCD field that would otherwise have room
        /// for eight digits.
        /// </summary>
        [TwsProperty(22, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, BcdMaxLength = 6)]
        public int Weight { get; set; }
        /// <summary>
        /// Unlike its BCD neighbours, Id names no IntegralEncoding.
        /// </summary>
        [TwsProperty(23, 4, SizeConstraint.Fixed)]
        public int Id { get; set; }
        [TwsProperty(24, 30, SizeConstraint.Fixed)]
        public string SupplierCode { get; set; }
        [TwsProperty(25, 30, SizeConstraint.Fixed)]
        public string SupplierName { get; set; }
        [TwsProperty(26, 30, SizeConstraint.Fixed)]
        public string SupplierAddress1 { get; set; }
        [TwsProperty(27, 30, SizeConstraint.Fixed)]
        public string SupplierAddress2 { get; set; }
        [TwsProperty(28, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TwsFatherRaceCode { get; set; }
        [TwsProperty(29, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TwsMotherRaceCode { get; set; }
        [TwsProperty(30, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int MixedRaceCode { get; set; }
        /// <summary>
        /// Flags is the only little-endian field here, whereas ReferenceType and ColorValue are
        /// big-endian; a two-byte value 0x0102 encodes as bytes 02 01, not 01 02.
        /// </summary>
        [TwsProperty(31, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsTraceabilityFlags Flags { get; set; }
        [TwsProperty(32, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int IngredientCode { get; set; }
        [TwsProperty(33, 30, SizeConstraint.Fixed)]
        public string EarTag { get; set; }
        [TwsProperty(34, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
        public DateTime ChangeDate { get; set; }
        [TwsProperty(35, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public TimeSpan ChangeTime { get; set; }
        [TwsProperty(36, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
        public DateTime WithdrawDate { get; set; }
        [TwsProperty(37, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public int ColorValue { get; set; }
        [TwsProperty(38, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int MinceCountryCode { get; set; }
    }
}
