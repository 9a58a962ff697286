/*
 * Maps file number 55 to an image record. Stride and Data are both marked CanBeOmitted, and Data
 * is sized from 1 up to DataSize (2016) bytes.
 */
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
    [TwsFile(55)]
    public sealed class TwsImage : TwsCodedEntity
    {
        private const int DataSize = 2016;

        [TwsProperty(3, 1, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian, CanBeOmitted = true)]
        public int? Stride { get; set; }

        [TwsProperty(4, DataSize, SizeConstraint.Max, MinSize = 1, CanBeOmitted = true)]
        public byte[] Data { get; set; }
    }
}
