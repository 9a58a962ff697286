/*
 * Declares a sealed coded entity for file 4 that adds only a Name property.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(4)]
    public sealed class TwsRace : TwsCodedEntity
    {
        [TwsProperty(3, 17)]
        public string Name { get; set; }
    }
}
