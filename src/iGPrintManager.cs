/*
 * Prints an iGrid through one PrintDocument, either straight to the printer or in a preview
 * window. Print and PrintPreview choose the grid. The document's BeginPrint handler clears the
 * layout, and the first PrintPage call of each pass builds a PageLayout from the printer's
 * Graphics and margin bounds. Each later PrintPage call draws one Page of that layout. PageLayout
 * filters columns and rows through the manager's events, splits the columns into strips and the
 * rows into row pages, orders the pages by PrintOrder, and draws bands, group box, headers and
 * cells, with every text filled as a path. The rest supports the designer: colour shades,
 * localizable strings, preview settings, reflection helpers behind the ShouldSerialize and Reset
 * methods, and two type converters.
 */
using System;
using System.Collections.Generic;
using WinF = System.Windows.Forms;
using Drawing = System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Resources;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Printing;

using EvteRio.Windows.iGridLib;

namespace EvteRio.Windows.iGridLib.Printing
{
	/// <summary>
	/// Derives the light and dark shades used for raised edges and sort triangles. The system
	/// control colour maps to its named system shades, and any other colour has the same amount
	/// added to each of its red, green and blue channels.
	/// </summary>
	internal class ColorShades
	{
		/// <summary>
		/// Clamps a channel into 0..255 in place, so that Color.FromArgb never gets an out-of-range
		/// component, which it would reject with an exception.
		/// </summary>
		private static void __ValidateColor(ref int val)
		{
			if (val > 255)
				val = 255;
			else if (val < 0)
				val = 0;
		}

		/// <summary>
		/// Alpha is kept and the same offset goes to every channel. For example, (200, 100, 20)
		/// offset by -40 gives (160, 60, -20), and clamping turns it into (160, 60, 0).
		/// </summary>
		public static Drawing.Color OffsetColor(Drawing.Color c, int brightnessValue)
		{
			int r = c.R + brightnessValue;
			int g = c.G + brightnessValue;
			int b = c.B + brightnessValue;

			__ValidateColor(ref r);
			__ValidateColor(ref g);
			__ValidateColor(ref b);

			return Drawing.Color.FromArgb(c.A, r, g, b);
		}

		public static Drawing.Color GetDarkColor(Drawing.Color c)
		{
			// Color's == also compares whether a colour is a known or named colour. So only the
			// SystemColors.Control value itself matches here; a colour built with FromArgb from
			// the same components falls through to the offset branch.
			if (c == Drawing.SystemColors.Control)
			{
				return Drawing.SystemColors.ControlDark;
			}
			else if (c == Drawing.SystemColors.ControlDark)
			{
				return Drawing.SystemColors.ControlDarkDark;
			}
			else
			{
				// Any colour other than the two system ones gets 40 taken from each channel.
				return OffsetColor(c, -40);
			}
		}

		/// <summary>
		/// Unlike GetDarkColor, only SystemColors.Control has a named shade here; ControlDark
		/// itself is offset by -80.
		/// </summary>
		public static Drawing.Color GetDarkerColor(Drawing.Color c)
		{
			if (c == Drawing.SystemColors.Control)
			{
				return Drawing.SystemColors.ControlDarkDark;
			}
			else
			{
				return OffsetColor(c, -80);
			}
		}

		/// <summary>
		/// Adds 30 to each channel of other colours. For example, 240 becomes 270, which is clamped
		/// to 255.
		/// </summary>
		public static Drawing.Color GetLightColor(Drawing.Color c)
		{
			if (c == Drawing.SystemColors.Control)
			{
				return Drawing.SystemColors.ControlLight;
			}
			else
			{
				return OffsetColor(c, 30);
			}
		}

		/// <summary>
		/// Adds 60 to each channel of other colours, and DrawRaisedEdges uses this shade for the
		/// top and left edges.
		/// </summary>
		public static Drawing.Color GetLighterColor(Drawing.Color c)
		{
			if (c == Drawing.SystemColors.Control)
			{
				return Drawing.SystemColors.ControlLightLight;
			}
			else
			{
				return OffsetColor(c, 60);
			}
		}
	}

	/// <summary>
	/// Lays a grid out on pages with page and document header and footer bands, and prints it or
	/// shows it in the print preview window.
	/// </summary>
	public class iGPrintManager : Component
	{
		#region Constructor & Destructor

		/// <summary>
		/// The handlers are attached once for the document's life. BeginPrint drops the previous
		/// layout, so each print or preview pass lays the grid out again with the settings current
		/// at that time.
		/// </summary>
		public iGPrintManager()
		{
			_document.BeginPrint += new PrintEventHandler(OnDocumentBeginPrint);
			_document.PrintPage += new PrintPageEventHandler(OnDocumentPrintPage);
		}

		/// <summary>
		/// The document is released only on an explicit Dispose, not from the finalizer path, and
		/// Component's own disposal follows either way.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				_document.Dispose();
			base.Dispose(disposing);
		}

		#endregion // Constructor & Destructor

		#region Private Variables

		/// <summary>
		/// One document for the manager's life, so that what page setup chose stays for the next
		/// print.
		/// </summary>
		private readonly PrintDocument _document = new PrintDocument();

		/// <summary>
		/// The grid set in the designer or in code, used by the parameterless Print and
		/// PrintPreview.
		/// </summary>
		private iGrid _grid;
		/// <summary>
		/// The grid chosen by the last Print or PrintPreview call; PageLayout reads it when it is
		/// built, not _grid.
		/// </summary>
		private iGrid _printGrid;
		/// <summary>
		/// DownRight prints every row page of a strip before the next strip; the other order goes
		/// across the strips first.
		/// </summary>
		private iGPrintOrder _printOrder = iGPrintOrder.DownRight;
		/// <summary>
		/// Header bands sit at the top of the margin bounds and footer bands at the bottom. The
		/// indent's top and bottom are added to a band's text height, and its sides narrow the
		/// band.
		/// </summary>
		private readonly iGPageBand _pageHeader = new iGPageBand(new iGIndent(0, 0, 0, 10));
		private readonly iGPageBand _pageFooter = new iGPageBand(new iGIndent(0, 10, 0, 0));
		private readonly iGPageBand _documentHeader = new iGPageBand(new iGIndent(0, 0, 0, 20));
		private readonly iGPageBand _documentFooter = new iGPageBand(new iGIndent(0, 20, 0, 0));
		/// <summary>
		/// Flag sets, tested bit by bit in HasOption and HasControl; both start at All, which
		/// PrintingStyle reports as ScreenView.
		/// </summary>
		private iGPrintingOptions _printingOptions = iGPrintingOptions.All;
		private iGPrintCellControls _printCellControls = iGPrintCellControls.All;
		private bool _printGroupsExpanded;
		/// <summary>
		/// Empty grid and tree line colours mean that the grid's own colours are used. An Empty
		/// outline colour means that no outline is drawn.
		/// </summary>
		private Drawing.Color _gridLineColor = Drawing.Color.Empty;
		private Drawing.Color _treeLineColor = Drawing.Color.Empty;
		private Drawing.Color _outlineColor = Drawing.Color.Empty;
		/// <summary>
		/// OnEachPage draws the group box above the headers of every page, OnFirstPage only on page
		/// 1, and Never leaves it out.
		/// </summary>
		private iGPrintGroupBox _groupBox = iGPrintGroupBox.OnEachPage;
		private bool _fitColumnsToPage;
		private bool _printRowHeader;
		private readonly iGPrintPreviewSettings _previewSettings = new iGPrintPreviewSettings();
		private readonly iGUIStrings _uiStrings = new iGUIStrings();

		/// <summary>
		/// The pages of the current print pass, laid out on its first page, and the next one to
		/// print and the last.
		/// </summary>
		private PageLayout _layout;
		/// <summary>
		/// Zero-based indexes into the layout's Pages list: the next page a PrintPage call draws,
		/// and the last one the pass draws.
		/// </summary>
		private int _pageIndex;
		private int _lastPageIndex;

		#endregion // Private Variables

		#region Public Properties

		/// <summary>
		/// Print() and PrintPreview() pass this grid on, and they throw when it is null.
		/// </summary>
		[Category(CategoryNames.Misc),
		DefaultValue(null),
		Description(PropertyDescriptions.PrintGrid)]
		public iGrid Grid
		{
			get { return _grid; }
			set { _grid = value; }
		}

		[Category(PrintCategoryNames.DataPlacement),
		DefaultValue(iGPrintOrder.DownRight),
		Description(PropertyDescriptions.PrintOrder)]
		public iGPrintOrder PrintOrder
		{
			get { return _printOrder; }
			set { _printOrder = value; }
		}

		[Category(CategoryNames.Appearance),
		Description(PropertyDescriptions.PrintHeader),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design")]
		public iGPageBand PageHeader
		{
			get { return _pageHeader; }
		}

		[Category(CategoryNames.Appearance),
		Description(PropertyDescriptions.PrintFooter),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design")]
		public iGPageBand PageFooter
		{
			get { return _pageFooter; }
		}

		[Category(CategoryNames.Appearance),
		Description(PropertyDescriptions.FirstPageText),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design")]
		public iGPageBand DocumentHeader
		{
			get { return _documentHeader; }
		}

		[Category(CategoryNames.Appearance),
		Description(PropertyDescriptions.LastPageText),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design")]
		public iGPageBand DocumentFooter
		{
			get { return _documentFooter; }
		}

		/// <summary>
		/// Read as flags in PageLayout.HasOption; any set bit of the asked option turns that
		/// feature on.
		/// </summary>
		[Category(CategoryNames.Appearance),
		DefaultValue(iGPrintingOptions.All),
		RefreshProperties(RefreshProperties.All),
		Description(PropertyDescriptions.PrintingOptions)]
		public iGPrintingOptions PrintingOptions
		{
			get { return _printingOptions; }
			set { _printingOptions = value; }
		}

		[Category(CategoryNames.Appearance),
		DefaultValue(iGPrintCellControls.All),
		RefreshProperties(RefreshProperties.All),
		Description(PropertyDescriptions.PrintCellControls)]
		public iGPrintCellControls PrintCellControls
		{
			get { return _printCellControls; }
			set { _printCellControls = value; }
		}

		/// <summary>
		/// Not serialized itself: it only reads and writes PrintingOptions and PrintCellControls.
		/// </summary>
		[Category(CategoryNames.Appearance),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		RefreshProperties(RefreshProperties.All),
		Description(PropertyDescriptions.PrintingStyle)]
		public iGPrintingStyle PrintingStyle
		{
			// PlainView only when both flag sets are None, ScreenView only when both are All; any
			// other mix, such as options All with controls None, reads as Custom.
			get
			{
				if (_printingOptions == iGPrintingOptions.None && _printCellControls == iGPrintCellControls.None)
					return iGPrintingStyle.PlainView;
				if (_printingOptions == iGPrintingOptions.All && _printCellControls == iGPrintCellControls.All)
					return iGPrintingStyle.ScreenView;
				return iGPrintingStyle.Custom;
			}
			// Setting Custom changes nothing, so the two flag sets keep whatever mix they had.
			set
			{
				if (value == iGPrintingStyle.PlainView)
				{
					_printingOptions = iGPrintingOptions.None;
					_printCellControls = iGPrintCellControls.None;
				}
				else if (value == iGPrintingStyle.ScreenView)
				{
					_printingOptions = iGPrintingOptions.All;
					_printCellControls = iGPrintCellControls.All;
				}
			}
		}

		/// <summary>
		/// When true, rows inside collapsed groups and tree nodes are laid out and printed, and
		/// their expand buttons show a minus.
		/// </summary>
		[Category(PrintCategoryNames.DataPlacement),
		DefaultValue(false),
		Description(PropertyDescriptions.PrintGroupsExpanded)]
		public bool PrintGroupsExpanded
		{
			get { return _printGroupsExpanded; }
			set { _printGroupsExpanded = value; }
		}

		[Category(CategoryNames.Appearance),
		TypeConverter(typeof(iGColorEmptyAsEmptyConverter)),
		Description(PropertyDescriptions.GridLineColor)]
		public Drawing.Color GridLineColor
		{
			get { return _gridLineColor; }
			set { _gridLineColor = value; }
		}

		[Category(CategoryNames.Appearance),
		TypeConverter(typeof(iGColorEmptyAsEmptyConverter)),
		Description(PropertyDescriptions.TreeLineColor)]
		public Drawing.Color TreeLineColor
		{
			get { return _treeLineColor; }
			set { _treeLineColor = value; }
		}

		[Category(CategoryNames.Appearance),
		TypeConverter(typeof(iGColorEmptyAsEmptyConverter)),
		Description(PropertyDescriptions.OutlineColor)]
		public Drawing.Color OutlineColor
		{
			get { return _outlineColor; }
			set { _outlineColor = value; }
		}

		[Category(CategoryNames.Appearance),
		DefaultValue(iGPrintGroupBox.OnEachPage),
		Description(PropertyDescriptions.GroupBoxSetting)]
		public iGPrintGroupBox GroupBox
		{
			get { return _groupBox; }
			set { _groupBox = value; }
		}

		/// <summary>
		/// When true, column widths are scaled so that all printed columns share one strip of the
		/// page's width, instead of being split into several strips.
		/// </summary>
		[Category(PrintCategoryNames.DataPlacement),
		DefaultValue(false),
		Description(PropertyDescriptions.FitColumnsToPage)]
		public bool FitColumnsToPage
		{
			get { return _fitColumnsToPage; }
			set { _fitColumnsToPage = value; }
		}

		/// <summary>
		/// When true, a row header column as wide as the grid's row header is drawn at the left of
		/// every strip.
		/// </summary>
		[Category(CategoryNames.Appearance),
		DefaultValue(false),
		Description(PropertyDescriptions.PrintRowHeader)]
		public bool PrintRowHeader
		{
			get { return _printRowHeader; }
			set { _printRowHeader = value; }
		}

		[Category(CategoryNames.Misc),
		Description(PropertyDescriptions.PreviewSettings),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design")]
		public iGPrintPreviewSettings PreviewSettings
		{
			get { return _previewSettings; }
		}

		[Category(CategoryNames.Misc),
		Localizable(true),
		Description(PropertyDescriptions.UiStrings),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design")]
		public iGUIStrings UIStrings
		{
			get { return _uiStrings; }
		}

		#endregion // Public Properties

		#region Private Properties

		/// <summary>
		/// Found by name through reflection, by the designer and by DefaultValueHelper. A nested
		/// object is written only when one of its browsable properties differs from its default.
		/// </summary>
		private bool ShouldSerializePageHeader() { return DefaultValueHelper.HasNonDefaultValues(_pageHeader); }
		private bool ShouldSerializePageFooter() { return DefaultValueHelper.HasNonDefaultValues(_pageFooter); }
		private bool ShouldSerializeDocumentHeader() { return DefaultValueHelper.HasNonDefaultValues(_documentHeader); }
		private bool ShouldSerializeDocumentFooter() { return DefaultValueHelper.HasNonDefaultValues(_documentFooter); }
		private bool ShouldSerializePreviewSettings() { return DefaultValueHelper.HasNonDefaultValues(_previewSettings); }
		private bool ShouldSerializeUIStrings() { return DefaultValueHelper.HasNonDefaultValues(_uiStrings); }
		/// <summary>
		/// Empty is the default for these colours, so only a set colour is serialized.
		/// </summary>
		private bool ShouldSerializeGridLineColor() { return !_gridLineColor.IsEmpty; }
		private bool ShouldSerializeTreeLineColor() { return !_treeLineColor.IsEmpty; }
		private bool ShouldSerializeOutlineColor() { return !_outlineColor.IsEmpty; }

		/// <summary>
		/// Each nested object goes back to the DefaultValue of each of its browsable properties, or
		/// to its own Reset method.
		/// </summary>
		private void ResetPageHeader() { DefaultValueHelper.ResetProperties(_pageHeader); }
		private void ResetPageFooter() { DefaultValueHelper.ResetProperties(_pageFooter); }
		private void ResetDocumentHeader() { DefaultValueHelper.ResetProperties(_documentHeader); }
		private void ResetDocumentFooter() { DefaultValueHelper.ResetProperties(_documentFooter); }
		private void ResetPreviewSettings() { DefaultValueHelper.ResetProperties(_previewSettings); }
		private void ResetUIStrings() { DefaultValueHelper.ResetProperties(_uiStrings); }
		/// <summary>
		/// Empty restores the fallback to the grid's colour, or, for the outline colour, no outline
		/// at all.
		/// </summary>
		private void ResetGridLineColor() { _gridLineColor = Drawing.Color.Empty; }
		private void ResetTreeLineColor() { _treeLineColor = Drawing.Color.Empty; }
		private void ResetOutlineColor() { _outlineColor = Drawing.Color.Empty; }

		/// <summary>
		/// The document that Print and PrintPreview print.
		/// </summary>
		internal PrintDocument Document
		{
			// Gives library code inside the assembly the same document, so that its page settings
			// and printer settings are the ones Print uses.
			get { return _document; }
		}

		#endregion // Private Properties

		#region Events

		/// <summary>
		/// Fire while a page's bands are laid out, once per band and page number in each layout; a
		/// handler may move or resize the bounds passed in.
		/// </summary>
		[Category(PrintCategoryNames.CustomDrawing), Description(EventDescriptions.PageHeaderBandBoundsRequested)]
		public event iGCustomDrawPageBandGetBoundsEventHandler PageHeaderBandBoundsRequested;

		[Category(PrintCategoryNames.CustomDrawing), Description(EventDescriptions.PageFooterBandBoundsRequested)]
		public event iGCustomDrawPageBandGetBoundsEventHandler PageFooterBandBoundsRequested;

		[Category(PrintCategoryNames.CustomDrawing), Description(EventDescriptions.DocumentHeaderBandBoundsRequested)]
		public event iGCustomDrawPageBandGetBoundsEventHandler DocumentHeaderBandBoundsRequested;

		[Category(PrintCategoryNames.CustomDrawing), Description(EventDescriptions.DocumentFooterBandBoundsRequested)]
		public event iGCustomDrawPageBandGetBoundsEventHandler DocumentFooterBandBoundsRequested;

		/// <summary>
		/// Fire just before a band is drawn. A handler that turns DoDefault off draws the band
		/// itself, and DrawBand then skips the section texts.
		/// </summary>
		[Category(PrintCategoryNames.CustomDrawing), Description(EventDescriptions.BeforeDrawPageHeader)]
		public event iGCustomDrawPageBandEventHandler BeforeDrawPageHeader;

		[Category(PrintCategoryNames.CustomDrawing), Description(EventDescriptions.BeforeDrawPageFooter)]
		public event iGCustomDrawPageBandEventHandler BeforeDrawPageFooter;

		[Category(PrintCategoryNames.CustomDrawing), Description(EventDescriptions.BeforeDrawDocumentHeader)]
		public event iGCustomDrawPageBandEventHandler BeforeDrawDocumentHeader;

		[Category(PrintCategoryNames.CustomDrawing), Description(EventDescriptions.BeforeDrawDocumentFooter)]
		public event iGCustomDrawPageBandEventHandler BeforeDrawDocumentFooter;

		/// <summary>
		/// Called for each visible column each time a layout is built. A print pass with page count
		/// tags builds two layouts, and PrintPreview also counts pages first, so a handler may see
		/// the same column more than once.
		/// </summary>
		[Category(PrintCategoryNames.DataPlacement), Description(EventDescriptions.BeforeColumnPrint)]
		public event iGFilterColEventHandler BeforeColumnPrint;

		/// <summary>
		/// Called only for visible rows that are printed at all, meaning not inside a collapsed
		/// group unless PrintGroupsExpanded is set; PrintRow off leaves the row out.
		/// </summary>
		[Category(PrintCategoryNames.DataPlacement), Description(EventDescriptions.BeforeRowPrint)]
		public event iGFilterRowEventHandler BeforeRowPrint;

		/// <summary>
		/// Asked only for a row that would not open its row page anyway; PrintRowOnNextPage starts
		/// a new row page at that row.
		/// </summary>
		[Category(PrintCategoryNames.DataPlacement), Description(EventDescriptions.BeforeRowPageBreak)]
		public event iGRequestPageBreakEventHandler BeforeRowPageBreak;

		#endregion // Events

		#region Public Methods

		/// <summary>
		/// Throws InvalidOperationException through SetPrintGrid when Grid is null.
		/// </summary>
		public void Print()
		{
			Print(_grid);
		}

		/// <summary>
		/// PrintDocument.Print raises BeginPrint and then PrintPage until HasMorePages is false,
		/// which drives OnDocumentBeginPrint and OnDocumentPrintPage.
		/// </summary>
		public void Print(iGrid grid)
		{
			SetPrintGrid(grid);
			_document.Print();
		}

		public void PrintPreview()
		{
			PrintPreview(_grid);
		}

		/// <summary>
		/// Counts the pages first with the default page settings, so that the print dialog's range
		/// runs from 1 to that count. The form gets CountPages itself as a delegate rather than the
		/// number.
		/// </summary>
		public void PrintPreview(iGrid grid)
		{
			SetPrintGrid(grid);
			SetPageRange(_document, CountPages());
			// The form is disposed as soon as its modal dialog closes.
			using (PrintPreviewForm form = new PrintPreviewForm(_document, new IntProvider(CountPages), _previewSettings, _uiStrings))
			{
				form.ShowDialog();
			}
		}

		#endregion // Public Methods

		#region Printing

		/// <summary>
		/// Must run before any layout, since PageLayout reads _printGrid; a null grid throws and
		/// leaves the previous one in place.
		/// </summary>
		private void SetPrintGrid(iGrid grid)
		{
			if (grid == null)
				throw new InvalidOperationException(ErrorMessages.GridNotSpecifiedMessage);
			_printGrid = grid;
		}

		/// <summary>
		/// Counts the pages outside a print pass: a bitmap's Graphics in the Display unit measures
		/// as the printer's page does.
		/// </summary>
		private int CountPages()
		{
			PageSettings settings = _document.DefaultPageSettings;
			Drawing.Size paper = GetPaper(settings);
			Margins m = settings.Margins;
			Drawing.Rectangle bounds = new Drawing.Rectangle(m.Left, m.Top, paper.Width - m.Left - m.Right, paper.Height - m.Top - m.Bottom);
			using (Drawing.Bitmap bitmap = new Drawing.Bitmap(1, 1))
			using (Drawing.Graphics g = Drawing.Graphics.FromImage(bitmap))
			{
				g.PageUnit = Drawing.GraphicsUnit.Display;
				return new PageLayout(this, g, bounds, 0).Pages.Count;
			}
		}

		/// <summary>
		/// Forces OnDocumentPrintPage to lay the grid out again for this pass, so a preview
		/// followed by a print never reuses a layout built on another Graphics or other settings.
		/// </summary>
		private void OnDocumentBeginPrint(object sender, PrintEventArgs e)
		{
			_layout = null;
		}

		private void OnDocumentPrintPage(object sender, PrintPageEventArgs e)
		{
			// The first PrintPage call of a pass builds the layout on the printer's Graphics and
			// margin bounds; later calls only draw.
			if (_layout == null)
			{
				// The page count is known before the first page only where a band prints it.
				int pageCount = 0;
				// The counting layout runs the filter and bounds events a first time. The layout
				// kept for drawing runs them again with the real count.
				if (_pageHeader.HasPageCountTag || _pageFooter.HasPageCountTag || _documentHeader.HasPageCountTag || _documentFooter.HasPageCountTag)
					pageCount = new PageLayout(this, e.Graphics, e.MarginBounds, 0).Pages.Count;
				_layout = new PageLayout(this, e.Graphics, e.MarginBounds, pageCount);

				_pageIndex = 0;
				_lastPageIndex = _layout.Pages.Count - 1;
				PrinterSettings settings = e.PageSettings.PrinterSettings;
				if (settings.PrintRange == PrintRange.SomePages)
				{
					// Turns the dialog's 1-based range into indexes, clamped to the real pages.
					// For example, FromPage 3 and ToPage 10 on 5 pages gives 2 to 4, and a
					// FromPage of 0 starts at the first page.
					_pageIndex = Math.Max(settings.FromPage, 1) - 1;
					_lastPageIndex = Math.Min(settings.ToPage, _layout.Pages.Count) - 1;
				}
			}

			// When the range starts past the last page, nothing is drawn, and HasMorePages goes
			// false after this one call.
			if (_pageIndex <= _lastPageIndex)
				_layout.Draw(e.Graphics, _pageIndex);
			_pageIndex++;
			e.HasMorePages = _pageIndex <= _lastPageIndex;
		}

		/// <summary>
		/// One page: the bands on it (an empty rectangle where a band isn't printed), the strip of
		/// columns and the row page it prints, and where the grid starts.
		/// </summary>
		private class Page
		{
			/// <summary>
			/// Number is the 1-based page number passed to band texts and events. Strip indexes
			/// _strips. RowPage indexes _rowPages and stays -1 on the extra page that holds only
			/// the document footer.
			/// </summary>
			public int Number;
			public int Strip;
			public int RowPage = -1;
			/// <summary>
			/// The y where the group box or the column headers start: below the page header, and
			/// below the document header too on page 1.
			/// </summary>
			public int GridTop;
			public Drawing.Rectangle PageHeader;
			public Drawing.Rectangle PageFooter;
			public Drawing.Rectangle DocumentHeader;
			public Drawing.Rectangle DocumentFooter;
		}

		/// <summary>
		/// The grid laid out on pages in the Display unit (1/100 inch), in which the grid's pixels
		/// and the band indents count.
		/// </summary>
		private class PageLayout
		{
			private readonly iGPrintManager _manager;
			private readonly iGrid _grid;
			private readonly Drawing.Rectangle _bounds;
			private readonly int _pageCount;
			/// <summary>
			/// Zero when PrintRowHeader is off, so that no row header cells are drawn and the full
			/// width goes to columns.
			/// </summary>
			private readonly int _rowHeaderWidth;

			/// <summary>
			/// The printed columns and their widths, and the first column index of each strip.
			/// </summary>
			private readonly List<int> _cols = new List<int>();
			private readonly List<int> _colWidths = new List<int>();
			private readonly List<int> _strips = new List<int>();

			/// <summary>
			/// The printed rows, and the first row index of each row page.
			/// </summary>
			private readonly List<int> _rows = new List<int>();
			private readonly List<int> _rowPages = new List<int>();

			/// <summary>
			/// The bands of each page number, so that a band's bounds are asked once a page.
			/// </summary>
			private readonly Dictionary<int, Page> _bands = new Dictionary<int, Page>();

			/// <summary>
			/// Every page in print order; it is never empty, because at least one strip and one row
			/// page always exist.
			/// </summary>
			public readonly List<Page> Pages = new List<Page>();

			public PageLayout(iGPrintManager manager, Drawing.Graphics g, Drawing.Rectangle bounds, int pageCount)
			{
				_manager = manager;
				_grid = manager._printGrid;
				_bounds = bounds;
				_pageCount = pageCount;
				// Columns are laid out before rows, because RowSpace needs _strips.Count to find
				// each row page's first page number.
				_rowHeaderWidth = manager._printRowHeader ? _grid.RowHeader.Width : 0;

				LayOutColumns();
				LayOutRows(g);

				// Pages are numbered 1 to strips times row pages. With 2 strips and 3 row pages,
				// DownRight gives (strip, row page) = (0,0), (0,1), (0,2), (1,0), (1,1), (1,2).
				// The other order gives (0,0), (1,0), (0,1), (1,1), (0,2), (1,2).
				int strips = _strips.Count, rowPages = _rowPages.Count;
				for (int i = 0; i < strips * rowPages; i++)
				{
					Page page = GetBands(g, i + 1);
					if (manager._printOrder == iGPrintOrder.DownRight)
					{
						page.Strip = i / rowPages;
						page.RowPage = i % rowPages;
					}
					else
					{
						page.Strip = i % strips;
						page.RowPage = i / strips;
					}
					Pages.Add(page);
				}

				// The document footer goes under the grid on the last page, or on a page of its own
				// where it doesn't fit there.
				Page last = Pages[Pages.Count - 1];
				// The y just under the last row on the last page: grid top, plus group box, plus
				// column headers, plus the height of that page's rows.
				int y = last.GridTop + GroupBoxHeight(last.Number) + _grid.Header.Height + RowsHeight(last.RowPage);
				last.DocumentFooter = GetBandBounds(g, manager._documentFooter, manager.DocumentFooterBandBoundsRequested, y, last.Number, false);
				if (last.DocumentFooter.Bottom > last.PageFooter.Top)
				{
					last.DocumentFooter = Drawing.Rectangle.Empty;
					// The extra page keeps RowPage -1, so Draw draws only its bands. Its document
					// footer starts where the grid would, at GridTop.
					Page page = GetBands(g, last.Number + 1);
					page.DocumentFooter = GetBandBounds(g, manager._documentFooter, manager.DocumentFooterBandBoundsRequested, page.GridTop, page.Number, false);
					Pages.Add(page);
				}
			}

			/// <summary>
			/// Collects printed columns in the grid's column order: hidden columns are skipped
			/// without an event, and BeforeColumnPrint can drop any of the others.
			/// </summary>
			private void LayOutColumns()
			{
				for (int i = 0; i < _grid.Cols.Count; i++)
				{
					if (!_grid.Cols[i].Visible)
						continue;
					iGFilterColEventArgs e = new iGFilterColEventArgs(_grid, i);
					if (_manager.BeforeColumnPrint != null)
						_manager.BeforeColumnPrint(_manager, e);
					if (e.PrintCol)
						_cols.Add(i);
				}

				// The width for column cells once the row header column is taken out of the margin
				// width.
				int width = _bounds.Width - _rowHeaderWidth;
				int total = 0;
				foreach (int col in _cols)
					total += _grid.Cols[col].Width;

				// Each strip holds the columns that fit a page's width; a column wider than the
				// page has a strip of its own.
				int x = 0;
				for (int i = 0; i < _cols.Count; i++)
				{
					int w = _grid.Cols[_cols[i]].Width;
					// Scales each width by page width over total width. For example, widths 300,
					// 500 and 200 on a width of 650 become 195, 325 and 130; integer division
					// truncates, so the sum never exceeds the page.
					if (_manager._fitColumnsToPage && total > 0)
						w = w * width / total;
					// Without fitting, a column opens a new strip when it would pass the page's
					// right edge. For example, with 300, 500 and 200 on 650: 300 starts strip 0,
					// 300 + 500 passes 650 and opens strip 1, and 500 + 200 passes it again and
					// opens strip 2. With fitting, only the first column opens a strip.
					if (i == 0 || (!_manager._fitColumnsToPage && x + w > width))
					{
						_strips.Add(i);
						x = 0;
					}
					_colWidths.Add(w);
					x += w;
				}
				// With no printed column, one strip starting at 0 still exists, so pages with
				// headers and bands are still produced.
				if (_strips.Count == 0)
					_strips.Add(0);
			}

			private void LayOutRows(Drawing.Graphics g)
			{
				// Rows deeper than collapsedLevel are inside a collapsed group or tree node.
				int collapsedLevel = int.MaxValue;
				for (int i = 0; i < _grid.Rows.Count; i++)
				{
					iGRow row = _grid.Rows[i];
					if (row.Level <= collapsedLevel)
						collapsedLevel = int.MaxValue;
					bool collapsed = row.Level > collapsedLevel;
					if (!collapsed && !row.Expanded)
						collapsedLevel = row.Level;
					// Hidden rows, and collapsed ones unless PrintGroupsExpanded is set, are
					// skipped before BeforeRowPrint is raised.
					if (!row.Visible || (collapsed && !_manager._printGroupsExpanded))
						continue;
					iGFilterRowEventArgs e = new iGFilterRowEventArgs(_grid, i);
					if (_manager.BeforeRowPrint != null)
						_manager.BeforeRowPrint(_manager, e);
					if (e.PrintRow)
						_rows.Add(i);
				}

				// _rowPages holds the index into _rows of each row page's first row, and the first
				// row page always starts at 0, even with no rows.
				_rowPages.Add(0);
				int height = RowSpace(g, 0), y = 0;
				for (int i = 0; i < _rows.Count; i++)
				{
					int h = _grid.Rows[_rows[i]].Height;
					// A break needs at least one row already on the row page, so a row taller than
					// the space stays alone on its own page. For example, with 900 of space and
					// rows of 400, rows 0 and 1 fill 800, and row 2 would reach 1200 and opens the
					// next row page. Short-circuiting means the break event isn't raised for a row
					// page's first row.
					if (i > _rowPages[_rowPages.Count - 1] && (y + h > height || RequestPageBreak(_rows[i])))
					{
						_rowPages.Add(i);
						height = RowSpace(g, _rowPages.Count - 1);
						y = 0;
					}
					y += h;
				}
			}

			private bool RequestPageBreak(int rowIndex)
			{
				iGRequestPageBreakEventArgs e = new iGRequestPageBreakEventArgs(_grid, rowIndex);
				if (_manager.BeforeRowPageBreak != null)
					_manager.BeforeRowPageBreak(_manager, e);
				return e.PrintRowOnNextPage;
			}

			/// <summary>
			/// The height left for the rows of a row page, on the page where its first strip prints.
			/// </summary>
			private int RowSpace(Drawing.Graphics g, int rowPage)
			{
				// DownRight prints strip 0 of every row page first, so row page k is on page k +
				// 1. Across, it is on page k times strips plus 1; with 2 strips, row page 1 is on
				// page 3.
				int number = _manager._printOrder == iGPrintOrder.DownRight ? rowPage + 1 : rowPage * _strips.Count + 1;
				Page page = GetBands(g, number);
				// The space between the grid top and the page footer, less the group box and the
				// column header row.
				return page.PageFooter.Top - page.GridTop - GroupBoxHeight(number) - _grid.Header.Height;
			}

			/// <summary>
			/// The printed row index after the last one of a row page.
			/// </summary>
			private int RowPageEnd(int rowPage)
			{
				// For the last row page, the end is the count of printed rows.
				return rowPage + 1 < _rowPages.Count ? _rowPages[rowPage + 1] : _rows.Count;
			}

			/// <summary>
			/// Sums the heights of the grid rows behind the row page's entries in _rows, in grid
			/// pixels, which the layout counts as display units.
			/// </summary>
			private int RowsHeight(int rowPage)
			{
				int end = RowPageEnd(rowPage);
				int h = 0;
				for (int i = _rowPages[rowPage]; i < end; i++)
					h += _grid.Rows[_rows[i]].Height;
				return h;
			}

			/// <summary>
			/// The page header and footer of a page, and the document header on the first one.
			/// </summary>
			private Page GetBands(Drawing.Graphics g, int number)
			{
				Page page;
				if (_bands.TryGetValue(number, out page))
					return page;

				page = new Page();
				page.Number = number;
				// The page header starts at the top of the margin bounds, and the grid starts
				// under it.
				page.PageHeader = GetBandBounds(g, _manager._pageHeader, _manager.PageHeaderBandBoundsRequested, _bounds.Top, number, false);
				page.GridTop = page.PageHeader.Bottom;
				if (number == 1)
				{
					page.DocumentHeader = GetBandBounds(g, _manager._documentHeader, _manager.DocumentHeaderBandBoundsRequested, page.GridTop, number, false);
					page.GridTop = page.DocumentHeader.Bottom;
				}
				// The page footer is placed with its bottom on the bottom of the margin bounds.
				page.PageFooter = GetBandBounds(g, _manager._pageFooter, _manager.PageFooterBandBoundsRequested, _bounds.Bottom, number, true);
				_bands.Add(number, page);
				return page;
			}

			/// <summary>
			/// The band's rectangle at y (its bottom at y where atBottom): the margin width less the
			/// indent's sides, as high as its tallest section's text with the indent's top and
			/// bottom, or no height without text. The bounds event may change it.
			/// </summary>
			private Drawing.Rectangle GetBandBounds(Drawing.Graphics g, iGPageBand band, iGCustomDrawPageBandGetBoundsEventHandler handler, int y, int number, bool atBottom)
			{
				int height = 0;
				// Measures the section texts for this page number and the layout's page count; a
				// null text means that the section prints nothing and adds no height.
				foreach (iGPageBandSection section in new iGPageBandSection[] { band.LeftSection, band.MiddleSection, band.RightSection })
				{
					string text = section.FormatText(number, _pageCount);
					if (text != null)
						height = Math.Max(height, (int)Math.Ceiling(g.MeasureString(text, section.Font ?? _grid.Font).Height));
				}
				iGIndent indent = band.Indent;
				if (height > 0)
					height += indent.Top + indent.Bottom;

				// For a footer, y is the bottom, so the rectangle starts height above it. Its left
				// and width come from the margin bounds less the indent's sides.
				Drawing.Rectangle bounds = new Drawing.Rectangle(_bounds.Left + indent.Left, atBottom ? y - height : y, _bounds.Width - indent.Left - indent.Right, height);
				iGCustomDrawPageBandGetBoundsEventArgs e = new iGCustomDrawPageBandGetBoundsEventArgs(g, bounds, number, _pageCount);
				if (handler != null)
					handler(_manager, e);
				// The rectangle handed back is the event's bounds, whether or not a handler ran.
				return e.Bounds;
			}

			/// <summary>
			/// Draws in a fixed order: page header, document header on page 1, the grid when the
			/// page has a row page, the document footer on the last page, and the page footer.
			/// </summary>
			public void Draw(Drawing.Graphics g, int index)
			{
				Page page = Pages[index];
				DrawBand(g, _manager._pageHeader, _manager.BeforeDrawPageHeader, page.PageHeader, page.Number);
				if (page.Number == 1)
					DrawBand(g, _manager._documentHeader, _manager.BeforeDrawDocumentHeader, page.DocumentHeader, page.Number);
				if (page.RowPage >= 0)
					DrawGrid(g, page);
				if (index == Pages.Count - 1)
					DrawBand(g, _manager._documentFooter, _manager.BeforeDrawDocumentFooter, page.DocumentFooter, page.Number);
				DrawBand(g, _manager._pageFooter, _manager.BeforeDrawPageFooter, page.PageFooter, page.Number);
			}

			private void DrawBand(Drawing.Graphics g, iGPageBand band, iGCustomDrawPageBandEventHandler handler, Drawing.Rectangle bounds, int number)
			{
				// The handler sees the band's bounds first; turning DoDefault off leaves the whole
				// band to it.
				iGCustomDrawPageBandEventArgs e = new iGCustomDrawPageBandEventArgs(g, bounds, number, _pageCount);
				if (handler != null)
					handler(_manager, e);
				if (!e.DoDefault)
					return;

				// The indent's sides are already out of the bounds, so only its top and bottom are
				// taken off here to get the text area.
				Drawing.Rectangle textBounds = new Drawing.Rectangle(bounds.Left, bounds.Top + band.Indent.Top, bounds.Width, bounds.Height - band.Indent.Top - band.Indent.Bottom);
				// The three sections share one text area and differ only in horizontal alignment:
				// near, centre and far.
				DrawSection(g, band.LeftSection, textBounds, number, Drawing.StringAlignment.Near);
				DrawSection(g, band.MiddleSection, textBounds, number, Drawing.StringAlignment.Center);
				DrawSection(g, band.RightSection, textBounds, number, Drawing.StringAlignment.Far);
			}

			private void DrawSection(Drawing.Graphics g, iGPageBandSection section, Drawing.Rectangle bounds, int number, Drawing.StringAlignment alignment)
			{
				string text = section.FormatText(number, _pageCount);
				if (text == null)
					return;
				using (Drawing.StringFormat format = new Drawing.StringFormat())
				{
					format.Alignment = alignment;
					// Section text is always black, in the section's font or the grid's font.
					DrawText(g, text, section.Font ?? _grid.Font, Drawing.Color.Black, bounds, format);
				}
			}

			/// <summary>
			/// Fills the text's outline, clipped to bounds: Mono's printer Graphics places
			/// DrawString's text in points instead of the page unit.
			/// </summary>
			private static void DrawText(Drawing.Graphics g, string text, Drawing.Font font, Drawing.Color color, Drawing.Rectangle bounds, Drawing.StringFormat format)
			{
				using (GraphicsPath path = new GraphicsPath())
				using (Drawing.SolidBrush brush = new Drawing.SolidBrush(color))
				{
					// AddString takes the em size in world units, so points are turned into
					// hundredths of an inch. For example, a 10 point font gives 1000 / 72, about
					// 13.9 units.
					path.AddString(text, font.FontFamily, (int)font.Style, font.SizeInPoints * 100 / 72, bounds, format);
					// The clip is saved and restored, so that later drawing on the page is not cut
					// to this text's bounds.
					GraphicsState state = g.Save();
					g.SetClip(bounds);
					g.FillPath(brush, path);
					g.Restore(state);
				}
			}

			/// <summary>
			/// The group box strip above the column headers, where the grid shows one and the
			/// GroupBox setting prints it on this page.
			/// </summary>
			private int GroupBoxHeight(int number)
			{
				// The height is 0 when the grid hides its group box, has no grouped columns, or
				// the setting leaves this page out. Otherwise it is a header row plus a gap above
				// and below; with a 20-high header, that is 28.
				iGPrintGroupBox setting = _manager._groupBox;
				if (!_grid.GroupBox.Visible || _grid.GroupBox.Cols.Count == 0 || setting == iGPrintGroupBox.Never || (setting == iGPrintGroupBox.OnFirstPage && number != 1))
					return 0;
				return _grid.Header.Height + 2 * GroupBoxGap;
			}

			/// <summary>
			/// True when any bit of the option is set in PrintingOptions.
			/// </summary>
			private bool HasOption(iGPrintingOptions option)
			{
				return (_manager._printingOptions & option) != 0;
			}

			private bool HasControl(iGPrintCellControls control)
			{
				return (_manager._printCellControls & control) != 0;
			}

			/// <summary>
			/// The grid lines, the tree lines and the text layout of the page being drawn.
			/// </summary>
			private Drawing.Pen _gridPen;
			private Drawing.Pen _treePen;
			private Drawing.StringFormat _format;

			/// <summary>
			/// In display units like the grid's pixels: the gap round group box buttons, the indent
			/// for each tree level, and the width of a cell button.
			/// </summary>
			private const int GroupBoxGap = 4;
			private const int TreeIndent = 16;
			private const int ButtonWidth = 16;

			/// <summary>
			/// The group box, the column headers, then the rows of the page's row page, in the
			/// columns of its strip, and the outline round them.
			/// </summary>
			private void DrawGrid(Drawing.Graphics g, Page page)
			{
				// Column positions are indexes into _cols and _colWidths, from the strip's first
				// column up to the next strip's first or the end; row positions are indexes into
				// _rows.
				int firstCol = _strips[page.Strip];
				int endCol = page.Strip + 1 < _strips.Count ? _strips[page.Strip + 1] : _cols.Count;
				int firstRow = _rowPages[page.RowPage];
				int endRow = RowPageEnd(page.RowPage);
				// The width of the strip's table, row header included, which the group rows and
				// the outline span.
				int width = _rowHeaderWidth;
				for (int c = firstCol; c < endCol; c++)
					width += _colWidths[c];

				// A colour set on the manager wins; an Empty one falls back to the grid's colour.
				using (_gridPen = new Drawing.Pen(_manager.GridLineColor.IsEmpty ? _grid.GridLineColor : _manager.GridLineColor))
				using (_treePen = new Drawing.Pen(_manager.TreeLineColor.IsEmpty ? _grid.TreeLineColor : _manager.TreeLineColor))
				using (_format = new Drawing.StringFormat())
				{
					// Header and cell text is centred vertically and kept on one line.
					_format.LineAlignment = Drawing.StringAlignment.Center;
					_format.FormatFlags = Drawing.StringFormatFlags.NoWrap;

					bool fill = HasOption(iGPrintingOptions.FillColHdrBackground), raised = HasOption(iGPrintingOptions.DrawSystemStyledHeader);
					int top = page.GridTop + GroupBoxHeight(page.Number);
					// A nonzero group box height means that the box is printed on this page, and
					// it sits between GridTop and the column headers.
					if (top > page.GridTop)
						DrawGroupBox(g, page.GridTop, fill, raised);

					int x = _bounds.Left;
					int y = top;
					if (_rowHeaderWidth > 0)
						DrawHeaderCell(g, new Drawing.Rectangle(x, y, _rowHeaderWidth, _grid.Header.Height), null, iGSortOrder.None, _grid.Header.BackColor, fill, raised);
					x += _rowHeaderWidth;
					for (int c = firstCol; c < endCol; c++)
					{
						iGCol col = _grid.Cols[_cols[c]];
						DrawHeaderCell(g, new Drawing.Rectangle(x, y, _colWidths[c], _grid.Header.Height), col.Text, col.SortOrder, _grid.Header.BackColor, fill, raised);
						x += _colWidths[c];
					}
					y += _grid.Header.Height;

					for (int r = firstRow; r < endRow; r++)
					{
						iGRow row = _grid.Rows[_rows[r]];
						x = _bounds.Left;
						if (_rowHeaderWidth > 0)
							DrawHeaderCell(g, new Drawing.Rectangle(x, y, _rowHeaderWidth, row.Height), null, iGSortOrder.None, _grid.RowHeader.BackColor,
								HasOption(iGPrintingOptions.FillRowHdrBackground), HasOption(iGPrintingOptions.DrawSystemStyledRowHeader));
						x += _rowHeaderWidth;
						if (row.Type == iGRowType.GroupRow)
							DrawGroupRow(g, new Drawing.Rectangle(x, y, width - _rowHeaderWidth, row.Height), _rows[r]);
						else
						{
							for (int c = firstCol; c < endCol; c++)
							{
								// DrawCell gets the position in _rows rather than the grid row
								// index, so it can look at the next printed row for the tree line.
								DrawCell(g, new Drawing.Rectangle(x, y, _colWidths[c], row.Height), r, _cols[c]);
								x += _colWidths[c];
							}
						}
						y += row.Height;
					}

					if (!_manager.OutlineColor.IsEmpty)
					{
						// A pen 100 / 72 units wide is one point. The outline runs from the top of
						// the column headers, below any group box, to the bottom of the last row.
						using (Drawing.Pen pen = new Drawing.Pen(_manager.OutlineColor, 100f / 72))
							g.DrawRectangle(pen, _bounds.Left, top, width, y - top);
					}
				}
			}

			/// <summary>
			/// A box for each grouped column's header text, in a strip at y, filled and raised as the
			/// column headers are.
			/// </summary>
			private void DrawGroupBox(Drawing.Graphics g, int y, bool fill, bool raised)
			{
				int x = _bounds.Left + GroupBoxGap;
				foreach (iGCol col in _grid.GroupBox.Cols)
				{
					int w = (int)Math.Ceiling(g.MeasureString(col.Text ?? "", _grid.Font).Width) + 4 * GroupBoxGap;
					DrawHeaderCell(g, new Drawing.Rectangle(x, y + GroupBoxGap, w, _grid.Header.Height), col.Text, col.SortOrder, _grid.Header.BackColor, fill, raised);
					x += w + GroupBoxGap;
				}
			}

			/// <summary>
			/// A column or row header cell: filled with its back colour or left the paper's, raised
			/// with shades of that colour or framed by the grid lines, with a sort triangle where
			/// SystemSortInfo asks.
			/// </summary>
			private void DrawHeaderCell(Drawing.Graphics g, Drawing.Rectangle bounds, string text, iGSortOrder sortOrder, Drawing.Color backColor, bool fill, bool raised)
			{
				// Without fill the paper shows through. Raised cells get shaded edges from the
				// back colour even when it isn't filled.
				if (fill)
				{
					using (Drawing.SolidBrush brush = new Drawing.SolidBrush(backColor))
						g.FillRectangle(brush, bounds);
				}
				if (raised)
					DrawRaisedEdges(g, bounds, backColor);
				else
					g.DrawRectangle(_gridPen, bounds);

				// Text keeps 2 units clear of each side.
				Drawing.Rectangle textBounds = Drawing.Rectangle.Inflate(bounds, -2, 0);
				if (sortOrder != iGSortOrder.None && HasOption(iGPrintingOptions.SystemSortInfo))
				{
					// The triangle is centred 8 units in from the right edge. With Ascending, dy
					// is -3, so the base is 3 below the centre and the tip 3 above, pointing up;
					// Descending points down.
					int cx = bounds.Right - 8, cy = bounds.Top + bounds.Height / 2;
					int dy = sortOrder == iGSortOrder.Ascending ? -3 : 3;
					using (Drawing.SolidBrush brush = new Drawing.SolidBrush(ColorShades.GetDarkerColor(backColor)))
						g.FillPolygon(brush, new Drawing.Point[] { new Drawing.Point(cx - 4, cy - dy), new Drawing.Point(cx + 4, cy - dy), new Drawing.Point(cx, cy + dy) });
					// Text stops 12 units short, so it doesn't run under the sort triangle.
					textBounds.Width -= 12;
				}
				if (text != null)
					DrawText(g, text, _grid.Font, _grid.ForeColor, textBounds, _format);
			}

			/// <summary>
			/// Light top and left edges and dark bottom and right ones, from shades of the colour.
			/// </summary>
			private static void DrawRaisedEdges(Drawing.Graphics g, Drawing.Rectangle bounds, Drawing.Color color)
			{
				using (Drawing.Pen light = new Drawing.Pen(ColorShades.GetLighterColor(color)))
				using (Drawing.Pen dark = new Drawing.Pen(ColorShades.GetDarkColor(color)))
				{
					// The edges are drawn at Right - 1 and Bottom - 1, so they stay inside the
					// rectangle.
					g.DrawLine(light, bounds.Left, bounds.Top, bounds.Right - 1, bounds.Top);
					g.DrawLine(light, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom - 1);
					g.DrawLine(dark, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
					g.DrawLine(dark, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
				}
			}

			/// <summary>
			/// A group row: its text across the row, after its level's indent and its expand button.
			/// </summary>
			private void DrawGroupRow(Drawing.Graphics g, Drawing.Rectangle bounds, int rowIndex)
			{
				iGRow row = _grid.Rows[rowIndex];
				if (HasOption(iGPrintingOptions.FillGroupRowBackground))
				{
					using (Drawing.SolidBrush brush = new Drawing.SolidBrush(_grid.GroupRowBackColor))
						g.FillRectangle(brush, bounds);
				}
				Drawing.Rectangle content = Drawing.Rectangle.Inflate(bounds, -2, 0);
				// The button and the level's indent are taken off the left of the content before
				// the text.
				content = DrawTreeButton(g, content, row);

				// The text is the first non-null cell value of the row, searched across all the
				// grid's columns and not only the strip's.
				for (int c = 0; c < _grid.Cols.Count; c++)
				{
					object value = _grid.Cells[rowIndex, c].Value;
					if (value != null)
					{
						DrawText(g, value.ToString(), _grid.Font, _grid.ForeColor, content, _format);
						break;
					}
				}
				// The frame is drawn last, so the fill doesn't cover it.
				g.DrawRectangle(_gridPen, bounds);
			}

			/// <summary>
			/// Indents the content by the row's level and draws its expand button (+ or -) where the
			/// row has one and TreeButton prints it; returns what is left for the text.
			/// </summary>
			private Drawing.Rectangle DrawTreeButton(Drawing.Graphics g, Drawing.Rectangle content, iGRow row)
			{
				// For example, at level 2 the indent is 32, the button's centre is 40 in from the
				// content's left, and the text starts at 48. Without a printed button, the text
				// starts at 32.
				int indent = row.Level * TreeIndent;
				if (row.TreeButton && HasControl(iGPrintCellControls.TreeButton))
				{
					int cx = content.Left + indent + TreeIndent / 2, cy = content.Top + content.Height / 2;
					g.FillRectangle(Drawing.Brushes.White, cx - 4, cy - 4, 8, 8);
					g.DrawRectangle(_treePen, cx - 4, cy - 4, 8, 8);
					// The minus bar is always drawn; the vertical bar turns it into a plus only
					// for a collapsed row when collapsed groups aren't printed expanded.
					g.DrawLine(Drawing.Pens.Black, cx - 2, cy, cx + 2, cy);
					if (!row.Expanded && !_manager._printGroupsExpanded)
						g.DrawLine(Drawing.Pens.Black, cx, cy - 2, cx, cy + 2);
					indent += TreeIndent;
				}
				return new Drawing.Rectangle(content.Left + indent, content.Top, content.Width - indent, content.Height);
			}

			/// <summary>
			/// A raised button at the right of the content, which it takes from it.
			/// </summary>
			private static Drawing.Rectangle DrawCellButton(Drawing.Graphics g, ref Drawing.Rectangle content, Drawing.Rectangle bounds)
			{
				// Narrowing the content by ref means that the next button is placed left of this
				// one. The combo button is drawn first, so it is rightmost, with the ellipsis
				// button to its left.
				content.Width -= ButtonWidth;
				Drawing.Rectangle button = new Drawing.Rectangle(content.Right, bounds.Top + 1, ButtonWidth, bounds.Height - 2);
				g.FillRectangle(Drawing.SystemBrushes.Control, button);
				DrawRaisedEdges(g, button, Drawing.SystemColors.Control);
				return button;
			}

			/// <summary>
			/// A cell: its back colour, the tree in the tree column, its buttons at the right, then
			/// its check box or text in what is left.
			/// </summary>
			private void DrawCell(Drawing.Graphics g, Drawing.Rectangle bounds, int r, int colIndex)
			{
				int rowIndex = _rows[r];
				iGRow row = _grid.Rows[rowIndex];
				iGCell cell = _grid.Cells[rowIndex, colIndex];
				if (HasOption(iGPrintingOptions.FillCellBackground))
				{
					// A cell with an Empty back colour is filled with the grid's back colour.
					using (Drawing.SolidBrush brush = new Drawing.SolidBrush(cell.BackColor.IsEmpty ? _grid.BackColor : cell.BackColor))
						g.FillRectangle(brush, bounds);
				}

				Drawing.Rectangle content = Drawing.Rectangle.Inflate(bounds, -2, 0);
				// The tree column is found by comparing the column objects themselves.
				if (_grid.TreeCol == _grid.Cols[colIndex])
				{
					// The tree line comes from the parent's button to the row, and goes on down
					// where the next printed row is as deep.
					if (row.Level > 0)
					{
						// The line runs down the middle of the parent level's button column; at
						// level 1 that is 8 units in from the content's left. It continues to the
						// bottom when the next printed row, even one on the next row page, is at
						// least as deep.
						int lx = content.Left + (row.Level - 1) * TreeIndent + TreeIndent / 2, cy = bounds.Top + bounds.Height / 2;
						bool goesOn = r + 1 < _rows.Count && _grid.Rows[_rows[r + 1]].Level >= row.Level;
						g.DrawLine(_treePen, lx, bounds.Top, lx, goesOn ? bounds.Bottom : cy);
						g.DrawLine(_treePen, lx, cy, lx + TreeIndent / 2, cy);
					}
					// Tree cells get the level indent and expand button like group rows, and the
					// text starts after them.
					content = DrawTreeButton(g, content, row);
				}
				if (cell.ComboButton && HasControl(iGPrintCellControls.ComboButton))
				{
					Drawing.Rectangle button = DrawCellButton(g, ref content, bounds);
					int cx = button.Left + button.Width / 2, cy = button.Top + button.Height / 2;
					// A downward triangle, 8 wide and 4 high, centred in the button.
					g.FillPolygon(Drawing.Brushes.Black, new Drawing.Point[] { new Drawing.Point(cx - 4, cy - 2), new Drawing.Point(cx + 4, cy - 2), new Drawing.Point(cx, cy + 2) });
				}
				if (cell.EllipsisButton && HasControl(iGPrintCellControls.EllipsisButton))
				{
					Drawing.Rectangle button = DrawCellButton(g, ref content, bounds);
					int cy = button.Top + button.Height / 2;
					for (int i = 0; i < 3; i++)
						g.FillRectangle(Drawing.Brushes.Black, button.Left + 4 + 3 * i, cy, 2, 2);
				}

				if (cell.Value is bool)
				{
					// Boolean values print as a 13 by 13 box at the content's left, centred
					// vertically, and never as text.
					Drawing.Rectangle box = new Drawing.Rectangle(content.Left, content.Top + (content.Height - 13) / 2, 13, 13);
					// With SystemCheckBox, ControlPaint draws the box; otherwise a plain frame,
					// with a three-point tick when the value is true.
					if (HasOption(iGPrintingOptions.SystemCheckBox))
						WinF.ControlPaint.DrawCheckBox(g, box, (bool)cell.Value ? WinF.ButtonState.Checked : WinF.ButtonState.Normal);
					else
					{
						g.DrawRectangle(Drawing.Pens.Black, box);
						if ((bool)cell.Value)
							g.DrawLines(Drawing.Pens.Black, new Drawing.Point[] { new Drawing.Point(box.Left + 3, box.Top + 6), new Drawing.Point(box.Left + 5, box.Top + 9), new Drawing.Point(box.Left + 10, box.Top + 3) });
					}
				}
				else if (cell.Value != null)
					DrawText(g, cell.Value.ToString(), cell.Font ?? _grid.Font, cell.ForeColor.IsEmpty ? _grid.ForeColor : cell.ForeColor, content, _format);
				g.DrawRectangle(_gridPen, bounds);
			}
		}

		#endregion // Printing

		#region Page Setup

		/// <summary>
		/// Shows the page setup dialog for the document; the choices land in its page settings.
		/// </summary>
		internal static WinF.DialogResult ShowPageSetupDialog(PrintDocument document)
		{
			using (WinF.PageSetupDialog dlg = new WinF.PageSetupDialog())
			{
				// Giving the dialog the document makes it start from, and write back to, that
				// document's page and printer settings.
				dlg.Document = document;
				return dlg.ShowDialog();
			}
		}

		/// <summary>
		/// True when the margins reach outside the printable area, or leave no room between them.
		/// A printer that reports no printable area is taken to print the whole paper.
		/// </summary>
		internal static bool AreMarginsOutOfPrintableArea(PrintDocument document)
		{
			// Everything is in hundredths of an inch. For example, paper of 850 by 1100 with
			// margins of 100 gives a right edge of 750 and a bottom of 1000. A printable area of
			// (25, 25, 800, 1050) reaches 825 and 1075, so the margins fit and the result is
			// false.
			PageSettings settings = document.DefaultPageSettings;
			Drawing.Size paper = GetPaper(settings);
			Drawing.RectangleF area = settings.PrintableArea;
			if (area.Width <= 0 || area.Height <= 0)
				area = new Drawing.RectangleF(0, 0, paper.Width, paper.Height);

			Margins m = settings.Margins;
			int right = paper.Width - m.Right;
			int bottom = paper.Height - m.Bottom;
			return m.Left < area.Left || m.Top < area.Top || right > area.Right || bottom > area.Bottom ||
				m.Left >= right || m.Top >= bottom;
		}

		/// <summary>
		/// The paper, turned where the page is landscape. Bounds is not taken: under Mono it is
		/// the area inside the margins.
		/// </summary>
		private static Drawing.Size GetPaper(PageSettings settings)
		{
			PaperSize size = settings.PaperSize;
			// For example, Letter at 850 by 1100 becomes 1100 by 850 in landscape.
			return settings.Landscape ? new Drawing.Size(size.Height, size.Width) : new Drawing.Size(size.Width, size.Height);
		}

		/// <summary>
		/// Called after the pages are counted anew: the print dialog offers pages 1 to pageCount.
		/// </summary>
		internal static void SetPageRange(PrintDocument document, int pageCount)
		{
			// Sets both the allowed range and the chosen range, so the range starts out as all
			// pages; a count of 0 makes both maxima 0.
			PrinterSettings settings = document.PrinterSettings;
			settings.MinimumPage = 1;
			settings.MaximumPage = pageCount;
			settings.FromPage = 1;
			settings.ToPage = pageCount;
		}

		#endregion // Page Setup
	}

	/// <summary>
	/// Each property's DefaultValue is the same constant that its field starts with, so
	/// DefaultValueHelper treats an unchanged string as a default and ResetProperties writes that
	/// constant back.
	/// </summary>
	[Localizable(true)]
	public sealed class iGUIStringsPrintPreview
	{
		#region Constructor & Destructor

		public iGUIStringsPrintPreview()
		{ }

		#endregion // Constructor & Destructor

		#region Public Properties

		[Localizable(true),
		DefaultValue(_LocCaption),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The text displayed in the print preview window caption.")]
		public string Caption
		{
			get { return _caption; }
			set { _caption = value; }
		}

		[Localizable(true),
		DefaultValue(_LocPrintButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Print button tooltip text.")]
		public string PrintButtonTip
		{
			get { return _printButtonTip; }
			set { _printButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocPrintDialogButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Print Dialog button tooltip text.")]
		public string PrintDialogButtonTip
		{
			get { return _printDialogButtonTip; }
			set { _printDialogButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocPageSetupButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Page Setup button tooltip text.")]
		public string PageSetupButtonTip
		{
			get { return _pageSetupButtonTip; }
			set { _pageSetupButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocZoomInButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Zoom in button tooltip text.")]
		public string ZoomInButtonTip
		{
			get { return _zoomInButtonTip; }
			set { _zoomInButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocZoomOutButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Zoom out button tooltip text.")]
		public string ZoomOutButtonTip
		{
			get { return _zoomOutButtonTip; }
			set { _zoomOutButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocZoomDropDownButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Zoom drop-down button tooltip text.")]
		public string ZoomDropDownButtonTip
		{
			get { return _zoomDropDownButtonTip; }
			set { _zoomDropDownButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocZoomAutoMenuItemText),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Zoom Auto menu item text.")]
		public string ZoomAutoMenuItemText
		{
			get { return _zoomAutoMenuItemText; }
			set { _zoomAutoMenuItemText = value; }
		}

		[Localizable(true),
		DefaultValue(_LocViewPages1ButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The View One Page button tooltip text.")]
		public string ViewPages1ButtonTip
		{
			get { return _viewPages1ButtonTip; }
			set { _viewPages1ButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocViewPages2ButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The View Two Pages button tooltip text.")]
		public string ViewPages2ButtonTip
		{
			get { return _viewPages2ButtonTip; }
			set { _viewPages2ButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocViewPages3ButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The View Three Pages button tooltip text.")]
		public string ViewPages3ButtonTip
		{
			get { return _viewPages3ButtonTip; }
			set { _viewPages3ButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocViewPages4ButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The View Four Pages button tooltip text.")]
		public string ViewPages4ButtonTip
		{
			get { return _viewPages4ButtonTip; }
			set { _viewPages4ButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocViewPages6ButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The View Six Pages button tooltip text.")]
		public string ViewPages6ButtonTip
		{
			get { return _viewPages6ButtonTip; }
			set { _viewPages6ButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocFirstPageButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The First Page button tooltip text.")]
		public string FirstPageButtonTip
		{
			get { return _firstPageButtonTip; }
			set { _firstPageButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocPreviousPageButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Previous Page button tooltip text.")]
		public string PreviousPageButtonTip
		{
			get { return _previousPageButtonTip; }
			set { _previousPageButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocNextPageButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Next Page button tooltip text.")]
		public string NextPageButtonTip
		{
			get { return _nextPageButtonTip; }
			set { _nextPageButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocLastPageButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Last Page button tooltip text.")]
		public string LastPageButtonTip
		{
			get { return _lastPageButtonTip; }
			set { _lastPageButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocPageLabelText),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Page label text.")]
		public string PageLabelText
		{
			get { return _pageLabelText; }
			set { _pageLabelText = value; }
		}

		[Localizable(true),
		DefaultValue(_LocCurrentPageTextBoxTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Current Page textbox tooltip text.")]
		public string CurrentPageTextBoxTip
		{
			get { return _currentPageTextBoxTip; }
			set { _currentPageTextBoxTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocOfPagesLabelText),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Of Pages label text.")]
		public string OfPagesLabelText
		{
			get { return _ofPagesLabelText; }
			set { _ofPagesLabelText = value; }
		}

		#endregion // Public Properties

		#region Default Values

		/// <summary>
		/// The fields start at the same constants that the properties' DefaultValue attributes
		/// name.
		/// </summary>
		private string _caption = _LocCaption;
		private string _printButtonTip = _LocPrintButtonTip;
		private string _printDialogButtonTip = _LocPrintDialogButtonTip;
		private string _pageSetupButtonTip = _LocPageSetupButtonTip;
		private string _zoomInButtonTip = _LocZoomInButtonTip;
		private string _zoomOutButtonTip = _LocZoomOutButtonTip;
		private string _zoomDropDownButtonTip = _LocZoomDropDownButtonTip;
		private string _zoomAutoMenuItemText = _LocZoomAutoMenuItemText;
		private string _viewPages1ButtonTip = _LocViewPages1ButtonTip;
		private string _viewPages2ButtonTip = _LocViewPages2ButtonTip;
		private string _viewPages3ButtonTip = _LocViewPages3ButtonTip;
		private string _viewPages4ButtonTip = _LocViewPages4ButtonTip;
		private string _viewPages6ButtonTip = _LocViewPages6ButtonTip;
		private string _firstPageButtonTip = _LocFirstPageButtonTip;
		private string _previousPageButtonTip = _LocPreviousPageButtonTip;
		private string _nextPageButtonTip = _LocNextPageButtonTip;
		private string _lastPageButtonTip = _LocLastPageButtonTip;
		private string _pageLabelText = _LocPageLabelText;
		private string _currentPageTextBoxTip = _LocCurrentPageTextBoxTip;
		private string _ofPagesLabelText = _LocOfPagesLabelText;

		#endregion // Default Values

		#region Localized Strings

		private const string _LocCaption = "Print Preview";
		private const string _LocPrintButtonTip = "Print";
		private const string _LocPrintDialogButtonTip = "Print...";
		private const string _LocPageSetupButtonTip = "Page setup...";
		private const string _LocZoomInButtonTip = "Zoom in";
		private const string _LocZoomOutButtonTip = "Zoom out";
		private const string _LocZoomDropDownButtonTip = "Zoom";
		private const string _LocZoomAutoMenuItemText = "Auto";
		private const string _LocViewPages1ButtonTip = "One page";
		private const string _LocViewPages2ButtonTip = "Two pages";
		private const string _LocViewPages3ButtonTip = "Three pages";
		private const string _LocViewPages4ButtonTip = "Four pages";
		private const string _LocViewPages6ButtonTip = "Six pages";
		private const string _LocFirstPageButtonTip = "First page";
		private const string _LocPreviousPageButtonTip = "Previous page";
		private const string _LocNextPageButtonTip = "Next page";
		private const string _LocLastPageButtonTip = "Last page";
		private const string _LocPageLabelText = "Page";
		private const string _LocCurrentPageTextBoxTip = "Current page";
		private const string _LocOfPagesLabelText = "of";

		#endregion // Localized Strings
	}

	/// <summary>
	/// Groups the preview and warning strings as read-only nested objects; the designer writes
	/// their contents rather than replacing them.
	/// </summary>
	[Localizable(true)]
	public sealed class iGUIStrings
	{
		#region Constructor & Destructor

		public iGUIStrings()
		{ }

		#endregion // Constructor & Destructor

		#region Public Properties

		[Localizable(true),
		TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Description("The strings used in the print preview window.")]
		public iGUIStringsPrintPreview PrintPreview
		{
			get { return _printPreview; }
		}

		[Localizable(true),
		TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Description("The strings used in the warnings.")]
		public iGUIStringsWarnings Warnings
		{
			get { return _warnings; }
		}

		#endregion // Public Properties

		#region Private Variables

		private iGUIStringsPrintPreview _printPreview = new iGUIStringsPrintPreview();
		private iGUIStringsWarnings _warnings = new iGUIStringsWarnings();

		#endregion // Private Variables

		#region Private Properties

		/// <summary>
		/// Has no DefaultValue, so DefaultValueHelper reaches this method by name and checks each
		/// preview string against its default.
		/// </summary>
		private bool ShouldSerializePrintPreview()
		{
			return DefaultValueHelper.HasNonDefaultValues(this.PrintPreview);
		}

		private void ResetPrintPreview()
		{
			DefaultValueHelper.ResetProperties(this.PrintPreview);
		}

		private bool ShouldSerializeWarnings()
		{
			return DefaultValueHelper.HasNonDefaultValues(this.Warnings);
		}

		private void ResetWarnings()
		{
			DefaultValueHelper.ResetProperties(this.Warnings);
		}
		#endregion // Private Properties
	}

	/// <summary>
	/// Holds the warning caption and the margins warning; their defaults follow the same constant
	/// pattern as the preview strings.
	/// </summary>
	[Localizable(true)]
	public sealed class iGUIStringsWarnings
	{
		#region Public Properties

		[Localizable(true),
		DefaultValue(_LocCaption),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The text displayed in the caption of all warnings.")]
		public string Caption
		{
			get { return _caption; }
			set { _caption = value; }
		}

		[Localizable(true),
		DefaultValue(_LocPageMarginsOutOfPrintableArea),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The warning displayed when the page margins are out of the printable area.")]
		public string PageMarginsOutOfPrintableArea
		{
			get { return _pageMarginsOutOfPrintableArea; }
			set { _pageMarginsOutOfPrintableArea = value; }
		}

		#endregion // Public Properties

		#region Default Values

		private string _caption = _LocCaption;
		private string _pageMarginsOutOfPrintableArea = _LocPageMarginsOutOfPrintableArea;

		#endregion // Default Values

		#region Localized Strings

		private const string _LocCaption = "Print Manager";
		private const string _LocPageMarginsOutOfPrintableArea = "The page margins are out of the printable area. Print the grid anyway?";

		#endregion // Localized Strings
	}

	/// <summary>
	/// Applies the designer's rule for a nested object: a property is at its default when it equals
	/// its DefaultValue or, without one, when its ShouldSerialize method returns false.
	/// </summary>
	internal class DefaultValueHelper
	{
		/// <summary>
		/// Returns true at the first browsable public property that differs from its default. For
		/// example, a preview WindowState of Maximized against the Normal default returns true
		/// without any ShouldSerialize method being consulted.
		/// </summary>
		public static bool HasNonDefaultValues(object obj)
		{
			if (obj == null)
				return false;

			Type type = obj.GetType();
			PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);

			foreach (PropertyInfo property in properties)
			{
				try
				{
					// A property marked Browsable(false) never counts as changed.
					if (!IsBrowsable(property))
						continue;

					object[] attributesArray = property.GetCustomAttributes(typeof(DefaultValueAttribute), true);

					if (attributesArray.Length > 0)
					{
						DefaultValueAttribute defaultValue = attributesArray[0] as DefaultValueAttribute;

						if (defaultValue != null)
						{
							if (!object.Equals(defaultValue.Value, property.GetValue(obj, null)))
							{
								return true;
							}
							continue;	// found the DefaultValueAttribute, don't search the ShouldSerialize method
						}
					}

					// The method is looked up on the declaring type, private ones included, like
					// this file's private ShouldSerialize methods. A property with neither an
					// attribute nor a method counts as at its default.
					MethodInfo methodShouldSerialize = property.DeclaringType.GetMethod("ShouldSerialize" + property.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

					if (methodShouldSerialize != null && (bool)methodShouldSerialize.Invoke(obj, null))
					{
						return true;
					}
				}
				catch (Exception) { }
			}
			return false;
		}

		/// <summary>
		/// A property without a Browsable attribute counts as browsable.
		/// </summary>
		private static bool IsBrowsable(PropertyInfo property)
		{
			object[] attributesArray = property.GetCustomAttributes(typeof(BrowsableAttribute), true);

			if (attributesArray.Length > 0)
			{
				BrowsableAttribute browsable = attributesArray[0] as BrowsableAttribute;

				if (browsable != null)
				{
					if (!browsable.Browsable)
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// A DefaultValue wins, and the Reset method is then not called. A property with neither is
		/// left as it is, and any exception on setting or invoking is swallowed.
		/// </summary>
		public static void ResetProperty(object obj, PropertyInfo property)
		{
			try
			{
				if (!IsBrowsable(property))
					return;

				object[] attributesArray = property.GetCustomAttributes(typeof(DefaultValueAttribute), true);

				if (attributesArray.Length > 0)
				{
					DefaultValueAttribute defaultValue = attributesArray[0] as DefaultValueAttribute;

					if (defaultValue != null)
					{
						property.SetValue(obj, defaultValue.Value, null);
						return;
					}
				}

				MethodInfo methodReset = property.DeclaringType.GetMethod("Reset" + property.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

				if (methodReset != null)
				{
					methodReset.Invoke(obj, null);
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Resets every public instance property in turn, and nested objects in turn through their
		/// own Reset methods.
		/// </summary>
		public static void ResetProperties(object obj)
		{
			if (obj == null)
				return;

			Type type = obj.GetType();
			PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);

			foreach (PropertyInfo property in properties)
			{
				ResetProperty(obj, property);
			}
		}
	}

	/// <summary>
	/// Only library code can create these settings, since the constructor is internal. The manager
	/// holds one instance and exposes it for the designer to edit.
	/// </summary>
	public class iGPrintPreviewSettings
	{
		/// <summary>
		/// These constants back the DefaultValue attributes, the constructor and the
		/// ShouldSerialize and Reset methods.
		/// </summary>
		private const WinF.FormWindowState _LocWindowState = WinF.FormWindowState.Normal;
		private const iGPrintPreviewZoom _LocZoom = iGPrintPreviewZoom.Auto;

		private WinF.FormWindowState _windowState;
		private iGPrintPreviewZoom _zoom;

		internal iGPrintPreviewSettings()
		{
			_windowState = _LocWindowState;
			_zoom = _LocZoom;
		}

		/// <summary>
		/// Mirrors the DefaultValue attribute, so the designer and DefaultValueHelper agree on when
		/// a value counts as changed.
		/// </summary>
		private bool ShouldSerializeWindowState()
		{
			return (_windowState != _LocWindowState);
		}

		private bool ShouldSerializeZoom()
		{
			return (_zoom != _LocZoom);
		}

		private void ResetWindowState()
		{
			_windowState = _LocWindowState;
		}

		private void ResetZoom()
		{
			_zoom = _LocZoom;
		}

		[DefaultValue(_LocWindowState),
		Description(PropertyDescriptions.PreviewInitialState)]
		public WinF.FormWindowState WindowState
		{
			get { return _windowState; }
			set { _windowState = value; }
		}

		[DefaultValue(_LocZoom),
		Description(PropertyDescriptions.PreviewInitialZoom)]
		public iGPrintPreviewZoom Zoom
		{
			get { return _zoom; }
			set { _zoom = value; }
		}
	}

	// To have names "Empty" instead of "Empty Color" for Color.Empty in PropertyGrid (for Print Manager)
	internal class iGColorEmptyAsEmptyConverter : Drawing.ColorConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			string stringValue = value as string;

			// Matches "Empty" in any case. A null or non-string value doesn't match and goes to
			// ColorConverter.
			if (String.Compare(stringValue, EmptyStrings.EmptyText, true) == 0)
			{
				return Drawing.Color.Empty;
			}

			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(String))
			{
				// Only an Empty colour converted to a string gets the short name; every other case
				// is left to ColorConverter.
				if (value is Drawing.Color && ((Drawing.Color)value).IsEmpty)
				{
					return EmptyStrings.EmptyText;
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	// Converts an empty string to null
	internal class iGStringConverter : StringConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			string stringValue = value as string;
			// Only a zero-length string becomes null; null and any other value go to
			// StringConverter unchanged.
			if ((stringValue != null) && (stringValue.Length == 0))
			{
				return null;
			}
			return base.ConvertFrom(context, culture, value);
		}
	}

	/// <summary>
	/// Holds the name shared by reading and writing the colour converter, so the text it writes is
	/// the text it reads back as Color.Empty.
	/// </summary>
	internal class EmptyStrings
	{
		/// <summary>
		/// The text that iGColorEmptyAsEmptyConverter shows for Color.Empty and reads back.
		/// </summary>
		public const string EmptyText = "Empty";
	}
}
