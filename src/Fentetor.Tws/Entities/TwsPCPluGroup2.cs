using System;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
	/// <summary>
	/// The four DependsOn types cover the image, border color, group and text codes below.
	/// </summary>
	[TwsFile(TwsFileTypes.PCPluGroup2)]
	[DependsOn(typeof(TwsPCColor))]
	[DependsOn(typeof(TwsImage))]
	[DependsOn(typeof(TwsPluGroup))]
	[DependsOn(typeof(TwsText))]
	public sealed class TwsPCPluGroup2 : TwsCodedEntity
	{
		/// <summary>
		/// ImageCode and BorderColorCode are only two BCD bytes, so they top out at 9999. The
		/// four-byte codes below reach 99999999.
		/// </summary>
		[TwsProperty(3, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		public Int32 ImageCode					{ get; set; }

		[TwsProperty(4, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//fi.C4_bcd, fi.I0_bcd, 2, noneg
		public Int32 BorderColorCode			{ get; set; }

		[TwsProperty(5, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//0000
		//fi.C4, fi.I0, 4, noneg
		public Int32 ProductInfoTemplateCode	{ get; set; }

		/// <summary>
		/// 0 means no playlist. Being BCD, this field has no -1 sentinel like the TwsPCPlu6 codes.
		/// </summary>
		[TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//1111 new 1111 to 5555 code...ect, 0 = no playlist.
		//fi.C4, fi.I0, 4, noneg
		public Int32 PlaylistCode				{ get; set; }

		/// <summary>
		/// The only text field in this entity. A template name longer than 100 bytes does not fit.
		/// </summary>
		[TwsProperty(7, 100, SizeConstraint.Fixed)]
		//*.INF, name of Product Info template
		//fi.C164_3, fi.I9_3, fi.L100 
		public String InfomatTemplateFileName	{ get; set; }

		/// <summary>
		/// Text1Code to Text10Code occupy indices 8 to 17 in order, all as four-byte BCD.
		/// </summary>
		[TwsProperty(8, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//fi.C4, fi.I0, 4, noneg
		public Int32 Text1Code					{ get; set; }

		[TwsProperty(9, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//fi.C4, fi.I0, 4, noneg
		public Int32 Text2Code					{ get; set; }

		[TwsProperty(10, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//fi.C4, fi.I0, 4, noneg
		public Int32 Text3Code					{ get; set; }

		[TwsProperty(11, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//fi.C4, fi.I0, 4, noneg
		public Int32 Text4Code					{ get; set; }

		[TwsProperty(12, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//fi.C4, fi.I0, 4, noneg
		public Int32 Text5Code					{ get; set; }

		[TwsProperty(13, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//fi.C4, fi.I0, 4, noneg
		public Int32 Text6Code					{ get; set; }

		[TwsProperty(14, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//fi.C4, fi.I0, 4, noneg
		public Int32 Text7Code					{ get; set; }

		[TwsProperty(15, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//fi.C4, fi.I0, 4, noneg
		public Int32 Text8Code					{ get; set; }

		[TwsProperty(16, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//fi.C4, fi.I0, 4, noneg
		public Int32 Text9Code					{ get; set; }

		[TwsProperty(17, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//fi.C4, fi.I0, 4, noneg
		public Int32 Text10Code					{ get; set; }
	}
}
