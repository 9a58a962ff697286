/*
 * Maps file number 223 to a container record that points to a PLU through a four-byte BCD PluCode,
 * which is why it carries DependsOn TwsPlu.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(223)]
    [DependsOn(typeof(TwsPlu))]
    public sealed class TwsPCContainer : TwsCodedEntity
    {
        [TwsProperty(3, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int PluCode { get; set; }
    }
}
