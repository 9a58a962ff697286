using System;
using Fentetor.Tws.Metadata;

namespace Fentetor.Tws.Entities
{
	/// <summary>
	/// ProductMediaListCode refers to TwsPCProductMediaList, and the other DependsOn types cover
	/// its image, ingredient and text sources.
	/// </summary>
	[TwsFile(TwsFileTypes.PCProductInfoItem)]
	[DependsOn(typeof(TwsImage))]
	[DependsOn(typeof(TwsIngredient))]
	[DependsOn(typeof(TwsText))]
	[DependsOn(typeof(TwsPCProductMediaList))]
	public sealed class TwsPCProductInfoItem : TwsCodedEntity
	{

		[TwsProperty(3, 256, SizeConstraint.Fixed)]
		//Free description of InfoItem for user reference. Not used by terminal.
		public String Description							{ get; set; }

		[TwsProperty(4, 32, SizeConstraint.Fixed)]
		//Product Information Media files are often labled, views, menu's or options.
		//Buttons can be author programed to action switch numbers, functions, modes.
		//Example, "Digivend Info" or "Our Castle" or "Spices" or "Maps" or "Halloween" ect
		public String ButtonName							{ get; set; }

		/// <summary>
		/// Binary so that the -1 default can be stored, even though -1 is invalid for product info
		/// items. A real media list code must be set.
		/// </summary>
		[TwsProperty(5, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//-1
		public Int32 ProductMediaListCode					{ get; set; }
		//-1 for this field is invalid in Product Info Items

		[TwsProperty(6, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public TwsPCProductInfoItemContentSource Source		{ get; set; }

		[TwsProperty(7, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		public TwsPCProductInfoItemTableSource TableSource	{ get; set; }

		/// <summary>
		/// The sign selects the source: zero or above is a loaded table code, while negatives pick
		/// text or a file name. That is why this field is binary, not BCD.
		/// </summary>
		[TwsProperty(8, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//-1
		public Int32 ItemDatabaseCode						{ get; set; }
		//PC code of table entry; PLU, Clerk, Ingredient. >=0 uses a PC loaded code from within a 
		//PLU database file.<-1 uses a fixed text string as source.>-1 AND -100 uses PC File Based name.
		//OTW/MDC

		[TwsProperty(9, 100, SizeConstraint.Fixed)]
		public String ItemFileName							{ get; set; }
		//Full Filepath and name of multimedia object source fixed file, 
		//example? C:\TRANSACTWIN\TEST\GET.JPG. Best idea, put same name from this source folder 
		//into target playlist folder and program Playlist/Default identically.
		//For CCA or URL accessible OTW, perhaps better to use thumbnail sized files/resample found 
		//on websites to keep webpage size moderate.
		//OTW/MDC

		[TwsProperty(10, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]		
		public TwsPCProductInfoItemFlags Flags				{ get; set; }

		[TwsProperty(11, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//Force to 0.	 Wrong entry of 1 always default to No popup!!!! (therefore 0)
		//000
		public Int32 Reserved1								{ get; set; }

		/// <summary>
		/// Defaults to -1, so unlike Reserved1 it is not forced to 0.
		/// </summary>
		[TwsProperty(12, 4, SizeConstraint.Fixed, IntegralEncoding = IntegralEncoding.BinaryLittleEndian)]
		//- 1
		public Int32 Reserved2								{ get; set; }
	}
}
