using System;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
	/// <summary>
	/// Every code here is little-endian binary rather than BCD. Several of them normally hold -1,
	/// which BCD cannot represent.
	/// </summary>
	[TwsFile(TwsFileTypes.PCPlu6)]
	[DependsOn(typeof(TwsPCProductInfo))]
	[DependsOn(typeof(TwsPlu))]
	[DependsOn(typeof(TwsPCPlu2))]
	public sealed class TwsPCPlu6 : TwsCodedEntity
	{
		/// <summary>
		/// Holds -1 when no Product Info applies, per the note below.
		/// </summary>
		[TwsProperty(3, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//0
		//normally whatever is in Product Info Image, else -1
		//fi.C64, fi.I4
		public Int32 ProductInfoCode		{ get; set; }
		//Product Info selector table ID code(normally in PLU2 ...). For more PLU 

		[TwsProperty(4, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//-1
		//this is the only field that normally has anything in it, everything else is reserved...
		//fi.C64, fi.I4
		public Int32 Item1Code				{ get; set; }
		//item 1 selector table ID code.

		[TwsProperty(5, 100, SizeConstraint.Fixed)]
		//fi.C164_8, fi.I9_8, fi.L100
		public String Item1FileName			{ get; set; }
		//item 1 based full file name - to select new file.eg...C:\temp\get.jpg

		[TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//-1
		//fi.C64, fi.I4
		public Int32 Item2Code				{ get; set; }
		//item 2 selector table ID code.

		[TwsProperty(7, 100, SizeConstraint.Fixed)]
		//fi.C164_8, fi.I9_8, fi.L100
		public String Item2FileName			{ get; set; }
		//item 2 based full file name - to select new file.

		[TwsProperty(8, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//-1
		//fi.C64, fi.I4
		public Int32 Item3Code				{ get; set; }
		//item 3 selector table ID code.

		[TwsProperty(9, 100, SizeConstraint.Fixed)]
		//fi.C164_8, fi.I9_8, fi.L100
		public String Item3FileName			{ get; set; }
		//item 3 based full file name - to select new file.

		[TwsProperty(10, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//-1
		//fi.C64, fi.I4
		public Int32 Item4Code				{ get; set; }
		//item 4 selector table ID code.

		[TwsProperty(11, 100, SizeConstraint.Fixed)]
		//fi.C164_8, fi.I9_8, fi.L100
		public String Item4FileName			{ get; set; }
		//item 4 based full file name - to select new file.

		[TwsProperty(12, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//1
		//fi.C64, fi.I4
		public Int32 Item5Code				{ get; set; }

		/// <summary>
		/// Each ItemNCode is followed by its ItemNFileName. Indices alternate code, name from 4 up
		/// to 23, so a new field needs an index above 25.
		/// </summary>
		[TwsProperty(13, 100, SizeConstraint.Fixed)]
		//fi.C164_8, fi.I9_8, fi.L100
		public String Item5FileName			{ get; set; }
		//item 5 based full file name - to select new file. To select thumbnail file.

		[TwsProperty(14, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//4
		//fi.C64, fi.I4
		public Int32 Item6Code				{ get; set; }

		/// <summary>
		/// File names are fixed at 100 bytes, so a full path must fit within that width.
		/// </summary>
		[TwsProperty(15, 100, SizeConstraint.Fixed)]
		//fi.C164_8, fi.I9_8, fi.L100
		public String Item6FileName			{ get; set; }

		[TwsProperty(16, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//-1
		//fi.C64, fi.I4
		public Int32 Item7Code				{ get; set; }

		[TwsProperty(17, 100, SizeConstraint.Fixed)]
		//fi.C164_8, fi.I9_8, fi.L100
		public String Item7FileName			{ get; set; }

		[TwsProperty(18, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//-1
		//fi.C64, fi.I4
		public Int32 Item8Code				{ get; set; }

		[TwsProperty(19, 100, SizeConstraint.Fixed)]
		//fi.C164_8, fi.I9_8, fi.L100
		public String Item8FileName			{ get; set; }

		[TwsProperty(20, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//-1
		//fi.C64, fi.I4
		public Int32 Item9Code				{ get; set; }

		[TwsProperty(21, 100, SizeConstraint.Fixed)]
		//fi.C164_8, fi.I9_8, fi.L100
		public String Item9FileName			{ get; set; }

		[TwsProperty(22, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//-1
		//fi.C64, fi.I4
		public Int32 Item10Code				{ get; set; }

		[TwsProperty(23, 100, SizeConstraint.Fixed)]
		//fi.C164_8, fi.I9_8, fi.L100
		public String Item10FileName			{ get; set; }
		//item # based full file name - to select new file.

		[TwsProperty(24, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Reserved1					{ get; set; }

		[TwsProperty(25, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public Int32 Reserved2					{ get; set; }
	}
}
