/*
 * Declares a sealed coded entity tagged with file 65 and with dependencies on the clerk and PLU
 * types. Its attributes give each property a number and a width, and mark the switch number as
 * BCD-encoded.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(65)]
    [DependsOn(typeof(TwsClerk))]
    [DependsOn(typeof(TwsPlu))]
    public sealed class TwsPresetKey : TwsCodedEntity
    {
        [TwsProperty(3, 4, IntegralEncoding = IntegralEncoding.Bcd)]
        public int SwitchNumber { get; set; }

        [TwsProperty(4, 1)]
        public TwsPresetKeyType KeyType { get; set; }

        [TwsProperty(5, 1)]
        public int CSize { get; set; }

        [TwsProperty(6, 32)]
        public string Name { get; set; }

        [TwsProperty(7, 1)]
        public int ReferenceFileNumber { get; set; }
    }
}
