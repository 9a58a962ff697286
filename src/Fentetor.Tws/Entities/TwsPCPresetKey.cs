/*
 * Describes a preset key record as a coded entity declared dependent on TwsClerk and TwsPlu, laid
 * out as fixed-width fields numbered 3 to 12.
 */
using System;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
	[TwsFile(TwsFileTypes.PCPresetKey)]
	[DependsOn(typeof(TwsClerk))]
	[DependsOn(typeof(TwsPlu))]
	public sealed class TwsPCPresetKey : TwsCodedEntity
	{
		[TwsProperty(3, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		public Int32	SwitchNumber		{ get; set; }

		/// <summary>
		/// The enum key type occupies a single fixed field with no integer encoding given.
		/// </summary>
		[TwsProperty(4, 1, SizeConstraint.Fixed)]
		public TwsPCPresetKeyType KeyType	{ get; set; }

		[TwsProperty(5, 1, SizeConstraint.Fixed)]
		public Int32	CSize				{ get; set; }

		[TwsProperty(6, 32, SizeConstraint.Fixed)]
		public String	Name				{ get; set; }

		/// <summary>
		/// Width and height are two-byte little-endian values.
		/// </summary>
		[TwsProperty(7, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32	Width				{ get; set; }

		[TwsProperty(8, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32	Height				{ get; set; }

		[TwsProperty(9, 32, SizeConstraint.Fixed)]
		public String	SystemFile			{ get; set; }

		[TwsProperty(10, 1, SizeConstraint.Fixed)]
		public Int32	Border				{ get; set; }

		/// <summary>
		/// No IntegralEncoding is set here, so whatever default the attribute uses applies to this
		/// field and to DisplayNumber.
		/// </summary>
		[TwsProperty(11, 4, SizeConstraint.Fixed)]
		public Int32	ImageNumber			{ get; set; }

		[TwsProperty(12, 4, SizeConstraint.Fixed)]
		public Int32	DisplayNumber		{ get; set; }
	}
}
