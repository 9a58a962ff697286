/*
 * Maps file number 203 to an allergen record made of three fixed strings of size 256, a
 * little-endian font size and decoration value, and a generated text of fixed size 512. With Code
 * and RecordSize, the declared sizes add up to 1294.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(203)]
    public sealed class TwsPCAllergen : TwsCodedEntity
    {
        [TwsProperty(3, 256, SizeConstraint.Fixed)]
        public string Text { get; set; }

        [TwsProperty(4, 256, SizeConstraint.Fixed)]
        public string ReplacementText { get; set; }

        [TwsProperty(5, 256, SizeConstraint.Fixed)]
        public string FontName { get; set; }

        [TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public int FontSize { get; set; }

        [TwsProperty(7, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCAllergenDecorations Decorations { get; set; }

        [TwsProperty(8, 512, SizeConstraint.Fixed)]
        public string GeneratedHtmlText { get; set; }
    }
}
