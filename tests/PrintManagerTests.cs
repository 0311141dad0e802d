/*
 * Prints grids from MakeGrid into preview bitmaps and checks page counts, event arguments, and
 * where dark pixels fall on the pages. Coordinates are in hundredths of an inch from the page
 * corner; the tests expect the grid or the first band to start at (100, 100). One test opens the
 * real preview form and drives its toolbar from a timer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static EvteRio.Windows.iGridLib.Printing.Tests.PrintTestHelpers;

namespace EvteRio.Windows.iGridLib.Printing.Tests
{
	public class PrintManagerTests
	{
		[Fact]
		public void PrintCountsPagesNumbersFootersAndHeadsTheFirstPage()
		{
			iGPrintManager manager = new iGPrintManager();
			manager.PageFooter.RightSection.Text = "Page %[PageNumber] of %[PageCount]";
			manager.DocumentHeader.MiddleSection.Text = "Orders";
			List<string> footers = new List<string>();
			manager.BeforeDrawPageFooter += (s, e) => footers.Add(e.PageNumber + "/" + e.PageCount);

			// Three columns by 100 rows of 20 units is 2000 units of rows, which the test expects
			// to fill three pages.
			List<Bitmap> pages = Print(manager, MakeGrid(3, 100));

			Assert.Equal(3, pages.Count);
			// The footer event already knows the total on page 1, so the page count is settled
			// before the first page is drawn.
			Assert.Equal(new[] { "1/3", "2/3", "3/3" }, footers);
			// The document header stands above the grid on the first page only.
			Rectangle headerArea = new Rectangle(400, 100, 27, 15);
			Assert.True(HasInk(pages[0], headerArea));
			Assert.False(HasInk(pages[1], headerArea));
			// The footer's right section is looked for at the bottom right of the last page.
			Assert.True(HasInk(pages[2], new Rectangle(600, 1040, 127, 29)));
		}

		[Fact]
		public void PreviewCountsPagesAndNavigatesWithinThem()
		{
			iGPrintManager manager = new iGPrintManager();
			manager.UIStrings.PrintPreview.OfPagesLabelText = "/";
			List<string> seen = new List<string>();
			// A Windows Forms timer ticks on the UI thread once the preview's message loop runs;
			// the asserts after PrintPreview rely on it returning only after the form closes.
			Timer timer = new Timer();
			timer.Interval = 1500;
			timer.Tick += (s, e) =>
			{
				timer.Stop();
				Form form = null;
				foreach (Form open in Application.OpenForms)
					if (open is PrintPreviewForm)
						form = open;
				// The toolbar items are read by reflection from private fields named in the calls
				// below, so renaming those fields breaks this test.
				Func<string, ToolStripItem> item = name => (ToolStripItem)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				ToolStripItem page = item("fToolStripTextBoxCurrentPage");
				seen.Add(item("fToolStripLabelOfPages").Text);
				// On page 1 the Previous button is disabled, giving "1False"; after Last, Next is
				// disabled, giving "3False".
				seen.Add(page.Text + item("fToolStripButtonPagePrevious").Enabled);
				((ToolStripButton)item("fToolStripButtonPageNext")).PerformClick();
				seen.Add(page.Text);
				((ToolStripButton)item("fToolStripButtonPageLast")).PerformClick();
				seen.Add(page.Text + item("fToolStripButtonPageNext").Enabled);
				form.Close();
			};
			timer.Start();

			manager.PrintPreview(MakeGrid(5, 100));

			// The custom label text "/" is followed by the page count of a five-column, 100-row
			// grid.
			Assert.Equal(new[] { "/ 3", "1False", "2", "3False" }, seen);
			Assert.Equal(3, manager.Document.PrinterSettings.MaximumPage);
		}

		/// <summary>
		/// Nine columns make two strips (six and three columns), sixty rows two row pages: each
		/// page tells which by where it has ink.
		/// </summary>
		[Theory]
		[InlineData(iGPrintOrder.DownRight, "WT WS NT NS")]
		[InlineData(iGPrintOrder.RightDown, "WT NT WS NS")]
		public void PrintOrderSetsThePageSequence(iGPrintOrder order, string expected)
		{
			iGPrintManager manager = new iGPrintManager();
			manager.PrintOrder = order;
			List<string> kinds = new List<string>();
			// W means ink at x 450 to 550, which only the six-column strip reaches; T means ink at
			// y 900, which only the full first row page reaches, while the short second row page
			// leaves it blank. DownRight prints both row pages of the wide strip first, and
			// RightDown prints both strips of the first row page first.
			foreach (Bitmap page in Print(manager, MakeGrid(9, 60)))
				kinds.Add((HasInk(page, new Rectangle(450, 150, 100, 20)) ? "W" : "N") + (HasInk(page, new Rectangle(105, 900, 45, 20)) ? "T" : "S"));
			Assert.Equal(expected, string.Join(" ", kinds));
		}

		[Fact]
		public void FitColumnsToPageScalesThemIntoOneStrip()
		{
			iGPrintManager manager = new iGPrintManager();
			manager.FitColumnsToPage = true;
			List<Bitmap> pages = Print(manager, MakeGrid(9, 10));
			// Nine 100-wide columns are wider than one page, yet scaling keeps them on a single
			// page.
			Assert.Single(pages);
			// The last column's text stands inside the right margin.
			Assert.True(HasInk(pages[0], new Rectangle(650, 120, 77, 20)));
		}

		[Fact]
		public void FilterEventsAndHiddenPartsLeaveColumnsAndRowsOut()
		{
			iGrid grid = MakeGrid(9, 20);
			grid.Cols[0].Visible = false;
			grid.Rows[1].Visible = false;
			iGPrintManager manager = new iGPrintManager();
			List<int> cols = new List<int>(), rows = new List<int>();
			// The hidden column 0 raises no event, so indexes start at 1; columns 1 to 3 are then
			// refused by the handler.
			manager.BeforeColumnPrint += (s, e) => { cols.Add(e.ColIndex); e.PrintCol = e.ColIndex > 3; };
			manager.BeforeRowPrint += (s, e) => e.PrintRow = e.RowIndex != 2;
			// Row 0 is first on its page and is not asked, row 1 is hidden and row 2 is refused,
			// so the break event starts at row 3.
			manager.BeforeRowPageBreak += (s, e) => rows.Add(e.RowIndex);

			List<Bitmap> pages = Print(manager, grid);

			Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8 }, cols);
			Assert.Single(pages);
			Assert.Equal(new[] { 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 }, rows);
		}

		[Fact]
		public void PageBreakEventStartsANewPageWithTheRow()
		{
			iGPrintManager manager = new iGPrintManager();
			List<int> asked = new List<int>();
			// Once row 5 is moved, it opens page 2 and is not asked again, as the assert on the
			// rest of the list checks.
			manager.BeforeRowPageBreak += (s, e) => { asked.Add(e.RowIndex); e.PrintRowOnNextPage = e.RowIndex == 5; };

			List<Bitmap> pages = Print(manager, MakeGrid(2, 10));

			Assert.Equal(2, pages.Count);
			Assert.DoesNotContain(0, asked);
			Assert.DoesNotContain(5, asked.GetRange(asked.IndexOf(5) + 1, asked.Count - asked.IndexOf(5) - 1));
			// Rows 0 to 4 under the header on the first page, rows 5 to 9 on the second.
			Assert.False(HasInk(pages[0], new Rectangle(150, 100 + 20 * 6 + 5, 40, 10)));
			Assert.True(HasInk(pages[1], new Rectangle(100, 100 + 20 * 5 + 5, 40, 10)));
		}

		[Fact]
		public void SomePagesPrintsOnlyThatRange()
		{
			iGPrintManager manager = new iGPrintManager();
			List<int> numbers = new List<int>();
			manager.BeforeDrawPageFooter += (s, e) => numbers.Add(e.PageNumber);
			PrinterSettings settings = manager.Document.PrinterSettings;
			// Only pages 2 and 3 of a 200-row grid are printed, and their footers keep their
			// numbers in the whole document rather than starting at 1.
			settings.PrintRange = PrintRange.SomePages;
			settings.FromPage = 2;
			settings.ToPage = 3;

			Assert.Equal(2, Print(manager, MakeGrid(2, 200)).Count);
			Assert.Equal(new[] { 2, 3 }, numbers);
		}

		[Fact]
		public void BandBoundsEventPlacesTheBandAndDoDefaultDrawsIt()
		{
			iGPrintManager manager = new iGPrintManager();
			manager.PageHeader.LeftSection.Text = "Header";
			Rectangle drawn = Rectangle.Empty;
			// The handler keeps the proposed position and width and only sets the height to 200.
			manager.PageHeaderBandBoundsRequested += (s, e) => e.Bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, 200);
			// DoDefault false on page 2 suppresses the header text there; drawn keeps the bounds
			// from the last call.
			manager.BeforeDrawPageHeader += (s, e) => { drawn = e.Bounds; e.DoDefault = e.PageNumber != 2; };

			List<Bitmap> pages = Print(manager, MakeGrid(2, 100));

			// The recorded bounds start at the margin corner and keep the 200 height set above.
			Assert.Equal(new Rectangle(100, 100, 627, 200), drawn);
			// The grid starts under the 200 high band; its text is drawn on page 1, not on page 2.
			Assert.False(HasInk(pages[0], new Rectangle(100, 150, 627, 140)));
			Assert.True(HasInk(pages[0], new Rectangle(100, 300, 627, 20)));
			Assert.True(HasInk(pages[0], new Rectangle(100, 100, 100, 20)));
			Assert.False(HasInk(pages[1], new Rectangle(100, 100, 100, 20)));
		}

		[Fact]
		public void PrintingWithoutAGridThrows()
		{
			iGPrintManager manager = new iGPrintManager();
			// The exact message text is part of what is checked.
			InvalidOperationException e = Assert.Throws<InvalidOperationException>(() => manager.Print());
			Assert.Equal("The grid to be printed is not specified.", e.Message);
		}
	}
}
