/*
 * Maps file number 85 to a country record with a fixed name, a one-byte Dummy, a four-byte BCD
 * CoolClassCode of up to eight digits, and a StringCode of size 4.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(85)]
    public sealed class TwsCountry : TwsCodedEntity
    {
        [TwsProperty(3, 17, SizeConstraint.Fixed)]
        public string Name { get; set; }

        [TwsProperty(4, 1, SizeConstraint.Fixed)]
        public int Dummy { get; set; }

        [TwsProperty(5, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int CoolClassCode { get; set; }

        [TwsProperty(6, 4, SizeConstraint.Fixed)]
        public string StringCode { get; set; }
    }
}
