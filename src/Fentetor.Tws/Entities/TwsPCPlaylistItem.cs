/*
 * Describes one playlist item record as a coded entity: each property carries its field number,
 * fixed width and integer encoding, with dates and times stored as BCD digit strings and flags as
 * little-endian binary.
 */
using System;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
	[TwsFile(TwsFileTypes.PCPlaylistItem)]
	[DependsOn(typeof(TwsPCPlaylist))]
	public sealed class TwsPCPlaylistItem : TwsCodedEntity
	{
		/// <summary>
		/// Returns a constant false for every item, overriding the base class answer.
		/// </summary>
		public override Boolean ShouldWriteCodeOnlyWhenDeleting()
		{
			return false;
		}

		[TwsProperty(3, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		public Int32 SortOrder { get; set; }

		[TwsProperty(4, 256, SizeConstraint.Fixed)]
		public String VideoOrImageFileName { get; set; }

		[TwsProperty(5, 256, SizeConstraint.Fixed)]
		public String HtmlFileName { get; set; }

		[TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		public Int32 DurationInMs { get; set; }

		/// <summary>
		/// The yyyyMMdd pattern has eight digits, and packed BCD stores two digits per byte, so
		/// they fill the four-byte field.
		/// </summary>
		[TwsProperty(7, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]
		public DateTime StartDate { get; set; }

		[TwsProperty(8, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "yyyyMMdd")]

		public DateTime EndDate { get; set; }

		[TwsProperty(9, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "hhmm")]
		public TimeSpan StartTime { get; set; }

		[TwsProperty(10, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd, DateTimeBcdFormat = "hhmm")]
		public TimeSpan EndTime { get; set; }

		/// <summary>
		/// Flags alone use little-endian binary rather than BCD.
		/// </summary>
		[TwsProperty(11, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public TwsPCPlaylistItemFlags Flags { get; set; }
	}
}
