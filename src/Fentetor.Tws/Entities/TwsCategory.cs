/*
 * Maps file number 17 to a coded record whose only field of its own is a name of fixed size 17.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(17)]
    public sealed class TwsCategory : TwsCodedEntity
    {
        [TwsProperty(3, 17, SizeConstraint.Fixed)]
        public string Name { get; set; }
    }
}
