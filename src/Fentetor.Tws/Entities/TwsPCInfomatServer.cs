/*
 * Maps file number 234 to an infomat server record: a name and an Ip as fixed strings of size 32,
 * a BCD Port, little-endian Flags, and three playlist codes, which is why it carries DependsOn
 * TwsPCPlaylist.
 */
using Fentetor.Tws.Metadata;
using System;

namespace Fentetor.Tws.Entities
{
    [TwsFile(234)]
    [DependsOn(typeof(TwsPCPlaylist))]
    public sealed class TwsPCInfomatServer : TwsCodedEntity
    {
        [TwsProperty(3, 32, SizeConstraint.Fixed)]
        public string Name { get; set; }

        [TwsProperty(4, 32, SizeConstraint.Fixed)]
        public string Ip { get; set; }

        /// <summary>
        /// Eight BCD digits cover every port number up to 65535.
        /// </summary>
        [TwsProperty(5, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int Port { get; set; }

        /// <summary>
        /// The playlist codes have the same four-byte BCD width as TwsCodedEntity.Code, so any
        /// playlist Code fits here.
        /// </summary>
        [TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int Playlist1Code { get; set; }

        [TwsProperty(7, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
        public TwsPCInfomatServerFlags Flags { get; set; }

        [TwsProperty(8, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int AutoPlaylistCode { get; set; }

        [TwsProperty(9, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
        public int Playlist2Code { get; set; }
    }
}
