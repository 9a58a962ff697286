/*
 * Describes a product media list record as a coded entity with no declared dependencies, holding a
 * description, a default item and path, content and table sources, and flags.
 */
using System;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
	[TwsFile(TwsFileTypes.PCProductMediaList)]
	public sealed class TwsPCProductMediaList : TwsCodedEntity
	{
		[TwsProperty(3, 256, SizeConstraint.Fixed)]
		public String Description							{ get; set; }

		[TwsProperty(4, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//-1
		public Int32 DefaultItem							{ get; set; }

		/// <summary>
		/// The source fields reuse the enum types of TwsPCProductInfoItem, each stored as four-byte
		/// little-endian binary.
		/// </summary>
		[TwsProperty(5, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public TwsPCProductInfoItemContentSource ContentSource	{ get; set; }

		[TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public TwsPCProductInfoItemTableSource TableSource		{ get; set; }

		/// <summary>
		/// DefaultPath gets the same 256 width as Description.
		/// </summary>
		[TwsProperty(7, 256, SizeConstraint.Fixed)]
		public String DefaultPath							{ get; set; }

		[TwsProperty(8, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public TwsPCProductMediaListFlags Flags				{ get; set; }

		/// <summary>
		/// The two reserve fields close the record at field numbers 9 and 10.
		/// </summary>
		[TwsProperty(9, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//0
		public Int32 Reserve1								{ get; set; }

		[TwsProperty(10, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//-1
		public Int32 Reserve2								{ get; set; }
	}
}
