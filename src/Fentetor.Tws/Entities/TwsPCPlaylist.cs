/*
 * Maps file number 232 to a coded record holding a name of fixed size 100. TwsPCInfomatServer
 * lists this type as a dependency.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(232)]
    public sealed class TwsPCPlaylist : TwsCodedEntity
    {
        [TwsProperty(3, 100, SizeConstraint.Fixed)]
        public string Name { get; set; }
    }
}
