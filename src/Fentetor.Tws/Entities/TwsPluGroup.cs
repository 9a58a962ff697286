/*
 * Declares a sealed coded entity whose attributes name a file number, dependencies on the tax and
 * department types, and each property's number, width and integer encoding.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(35)]
    [DependsOn(typeof(TwsTax))]
    [DependsOn(typeof(TwsDepartment))]
    public sealed class TwsPluGroup : TwsCodedEntity
    {
        [TwsProperty(3, 1, IntegralEncoding = IntegralEncoding.Bcd)]
        public int DepartmentCode { get; set; }

        [TwsProperty(4, 16)]
        public string Name { get; set; }

        /// <summary>
        /// Unlike the two BCD-encoded codes, this enum property is marked for big-endian binary
        /// encoding.
        /// </summary>
        [TwsProperty(5, 1, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
        public TwsLanguageCode LanguageCodeType { get; set; }

        [TwsProperty(6, 1, IntegralEncoding = IntegralEncoding.Bcd)]
        public int TaxRateCode { get; set; }
    }
}
