using System;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
	[TwsFile(TwsFileTypes.PCPlu2)]
	[DependsOn(typeof(TwsImage))]
	[DependsOn(typeof(TwsPlu))]
	public sealed class TwsPCPlu2 : TwsCodedEntity
	{
		/// <summary>
		/// BCD holds two decimal digits per byte. This four-byte field therefore spans 0 to
		/// 99999999 and cannot hold a negative code.
		/// </summary>
		[TwsProperty(3, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//00000000 fixed length, last sect
		//fi.C4, fi.I0, 4, noneg
		public Int32	Image1Code				{ get; set; }

		/// <summary>
		/// Reserved0 to Reserved2 are two bytes each and Reserved3 to Reserved5 four. Every field
		/// is fixed size, so keep these fields and their widths even though they are unused.
		/// </summary>
		[TwsProperty(4, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//not used
		//fi.C4_bcd, fi.I0_bcd, 2, noneg
		public Int32 Reserved0					{ get; set; }

		[TwsProperty(5, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//mix N budget 	 
		//fi.C4_bcd, fi.I0_bcd, 2, noneg
		public Int32	Reserved1				{ get; set; }

		[TwsProperty(6, 2, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//not used
		//fi.C4_bcd, fi.I0_bcd, 2, noneg
		public Int32 Reserved2					{ get; set; }

		[TwsProperty(7, 32, SizeConstraint.Fixed)]
		//fi.C85, fi.I4, fi.L32
		public String Name						{ get; set; }

		[TwsProperty(8, 80, SizeConstraint.Fixed)]
		//fi.C85, fi.I4, fi.L80
		public String HtmlFile					{ get; set; }
		//The .HTM or .HTML file that displays when PLU is selected.
		//must have same name as JPG file
		//Tag data in HTML File

		[TwsProperty(9, 80, SizeConstraint.Fixed)]
		//fi.C85, fi.I4, fi.L80
		public String VideoFile					{ get; set; }
		//Movie file displayed instead of HTML file when PLU is selected.

		[TwsProperty(10, 33, SizeConstraint.Fixed)]
		//Immediate function for the instant message
		//fi.C63, fi.L33
		public String PresetName				{ get; set; }

		/// <summary>
		/// Hits and ActiveDiscount are big-endian binary. This differs from the little-endian codes
		/// in TwsPCPlu6, so don't align their byte order.
		/// </summary>
		[TwsProperty(11, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
		//000
		//fi.C64, fi.I4
		public Int32 Hits						{ get; set; }
		//Record once item is selected.The count retains in history.
		//Clear history will zero the count.

		[TwsProperty(12, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//0
		//fi.C4, fi.I0, 4, noneg
		public Int32 MultimediaCode				{ get; set; }

		[TwsProperty(13, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryBigEndian)]
		//fi.C64, fi.I4
		public Int32 ActiveDiscount				{ get; set; }

		[TwsProperty(14, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//not used
		//fi.C4_bcd, fi.I0_bcd, 4, noneg
		public Int32 Reserved3					{ get; set; }

		[TwsProperty(15, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//not used
		//fi.C4_bcd, fi.I0_bcd, 4, noneg
		public Int32 Reserved4					{ get; set; }

		[TwsProperty(16, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//not used
		//fi.C4_bcd, fi.I0_bcd, 4, noneg
		public Int32 Reserved5					{ get; set; }

		/// <summary>
		/// Two implied decimals: a minimum weight of 1.25 is stored as 125. MaxWeight uses the same
		/// scale.
		/// </summary>
		[TwsProperty(17, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//0000.00 fixed to 2 decimals
		//fi.C64, fi.I4
		public Int32 MinWeight					{ get; set; }

		[TwsProperty(18, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//0000.00 fixed to 2 decimals
		//fi.C64, fi.I4
		public Int32 MaxWeight					{ get; set; }

		/// <summary>
		/// Only one implied decimal here: 2.5 is stored as 25, unlike the two decimals of MinWeight
		/// and MaxWeight.
		/// </summary>
		[TwsProperty(19, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.Bcd)]
		//0000 fixed to 1 decimal
		//fi.C4, fi.I0, 4, noneg
		public Int32 FixedWeight				{ get; set; }
		//Also used as Tare
	}
}
