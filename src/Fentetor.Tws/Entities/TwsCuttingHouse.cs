/*
 * Maps file number 86 to a cutting house record linked to TwsCountry by DependsOn. CountryCode
 * uses two BCD bytes, so it holds at most four digits (9999).
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(86)]
    [DependsOn(typeof(TwsCountry))]
    public sealed class TwsCuttingHouse : TwsCodedEntity
    {
        [TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int CountryCode { get; set; }

        [TwsProperty(4, 33, SizeConstraint.Fixed)]
        public string Name { get; set; }
    }
}
