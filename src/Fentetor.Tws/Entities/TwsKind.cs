/*
 * Maps file number 16 to a coded record whose only field of its own is a name of fixed size 17.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(16)]
    public sealed class TwsKind : TwsCodedEntity
    {
        [TwsProperty(3, 17, SizeConstraint.Fixed)]
        public string Name { get; set; }
    }
}
