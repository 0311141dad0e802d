/*
 * Builds a four-column grid of 120 made-up orders and opens the print manager's preview on it,
 * with a title in the document header and a page counter in each page footer.
 */
using System;
using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Printing;

namespace GridPrintExample
{
	/// <summary>
	/// Fills a grid with orders and shows them in the print manager's preview window.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			iGrid grid = new iGrid();
			grid.Cols.Add("Order", 70);
			grid.Cols.Add("Customer", 200);
			grid.Cols.Add("Date", 100);
			grid.Cols.Add("Amount", 90);
			for (int i = 0; i < 120; i++)
			{
				// The row must exist before its cells are touched, because the cell indexer looks
				// the row up by index and only pads missing cells within it.
				grid.Rows.Add();
				grid.Cells[i, 0].Value = 1000 + i;
				// Customer numbers cycle through 1 to 17, so row 20 gets "Customer 4".
				grid.Cells[i, 1].Value = "Customer " + (i % 17 + 1);
				grid.Cells[i, 2].Value = new DateTime(2026, 1, 1).AddDays(i).ToShortDateString();
				// Amounts stay below 500: row 3 gives 111 % 500 + 0.5, shown as "111.50".
				grid.Cells[i, 3].Value = ((i * 37) % 500 + 0.5).ToString("0.00");
			}

			iGPrintManager manager = new iGPrintManager();
			manager.DocumentHeader.MiddleSection.Text = "Orders of 2026";
			// The two tags are replaced on every page, so the third of five pages reads "Page 3 of
			// 5".
			manager.PageFooter.RightSection.Text = "Page %[PageNumber] of %[PageCount]";
			manager.PrintPreview(grid);
		}
	}
}
