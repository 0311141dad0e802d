using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace EvteRio.Windows.iGridLib.Printing.Tests
{
	internal static class PrintTestHelpers
	{
		/// <summary>
		/// A grid of cols columns 100 wide and rows rows 20 high, each cell holding "r:c".
		/// </summary>
		public static iGrid MakeGrid(int cols, int rows)
		{
			iGrid grid = new iGrid();
			for (int c = 0; c < cols; c++)
				grid.Cols.Add("Col " + c, 100);
			for (int r = 0; r < rows; r++)
			{
				grid.Rows.Add();
				for (int c = 0; c < cols; c++)
					grid.Cells[r, c].Value = r + ":" + c;
			}
			return grid;
		}

		/// <summary>
		/// Prints through the manager into page bitmaps of one pixel per 1/100 inch.
		/// </summary>
		public static List<Bitmap> Print(iGPrintManager manager, iGrid grid)
		{
			PreviewPrintController controller = new PreviewPrintController();
			manager.Document.PrintController = controller;
			manager.Print(grid);
			List<Bitmap> pages = new List<Bitmap>();
			foreach (PreviewPageInfo info in controller.GetPreviewPageInfo())
				pages.Add((Bitmap)info.Image);
			return pages;
		}

		public static int CountPixels(Bitmap page, Rectangle area, Color color)
		{
			int n = 0;
			for (int y = area.Top; y < area.Bottom; y++)
				for (int x = area.Left; x < area.Right; x++)
					if (page.GetPixel(x, y).ToArgb() == color.ToArgb())
						n++;
			return n;
		}

		/// <summary>
		/// Dark pixels: text and lines drawn in black or dark colours.
		/// </summary>
		public static bool HasInk(Bitmap page, Rectangle area)
		{
			for (int y = area.Top; y < area.Bottom; y++)
				for (int x = area.Left; x < area.Right; x++)
					if (page.GetPixel(x, y).GetBrightness() < 0.5f)
						return true;
			return false;
		}
	}
}
