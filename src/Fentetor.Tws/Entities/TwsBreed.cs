/*
 * Maps file number 18 to a coded record whose only field of its own is a name of fixed size 17.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(18)]
    public sealed class TwsBreed : TwsCodedEntity
    {
        [TwsProperty(3, 17, SizeConstraint.Fixed)]
        public string Name { get; set; }
    }
}
