/*
 * Describes a product info record as a coded entity declared dependent on TwsPCProductInfoItem: a
 * 256-wide description, a flags field and ten item code slots, with every integer stored as
 * four-byte little-endian binary.
 */
using System;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
	[TwsFile(TwsFileTypes.PCProductInfo)]
	[DependsOn(typeof(TwsPCProductInfoItem))]
	public sealed class TwsPCProductInfo : TwsCodedEntity
	{
		[TwsProperty(3, 256, SizeConstraint.Fixed)]
		public String Description			{ get; set; }

		/// <summary>
		/// Flags is an enum written with the same four-byte little-endian encoding as the plain
		/// integers.
		/// </summary>
		[TwsProperty(4, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public TwsPCProductInfoFlags Flags	{ get; set; }

		/// <summary>
		/// Item1Code to Item10Code are ten identically laid out slots that take field numbers 5 to
		/// 14 in order, and the reserved fields continue at 15 and 16.
		/// </summary>
		[TwsProperty(5, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Item1Code				{ get; set; }

		[TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Item2Code				{ get; set; }

		[TwsProperty(7, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Item3Code				{ get; set; }

		[TwsProperty(8, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Item4Code				{ get; set; }

		[TwsProperty(9, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Item5Code				{ get; set; }

		[TwsProperty(10, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Item6Code				{ get; set; }

		[TwsProperty(11, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Item7Code				{ get; set; }

		[TwsProperty(12, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Item8Code				{ get; set; }

		[TwsProperty(13, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Item9Code				{ get; set; }

		[TwsProperty(14, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Item10Code				{ get; set; }

		/// <summary>
		/// Reserved1 and Reserved2 hold the record's last two fixed slots, so they stay declared
		/// even though nothing here gives them a value.
		/// </summary>
		[TwsProperty(15, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Reserved1				{ get; set; }

		[TwsProperty(16, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Reserved2				{ get; set; }
	}
}
