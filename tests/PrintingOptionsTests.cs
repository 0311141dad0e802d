/*
 * Checks how the manager's look settings change what is printed: the screen and plain presets,
 * collapsed group rows, the group box strip, and line colours that override the grid's own.
 * Colours are judged by counting exact pixel colours, or any dark pixel, in fixed areas of the
 * preview bitmaps built by the shared helpers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Xunit;
using static EvteRio.Windows.iGridLib.Printing.Tests.PrintTestHelpers;

namespace EvteRio.Windows.iGridLib.Printing.Tests
{
	public class PrintingOptionsTests
	{
		/// <summary>
		/// One sorted column, a yellow cell with a combo button, and a group row.
		/// </summary>
		private static iGrid MakeStyledGrid()
		{
			// One 100-wide column and two rows, so the header, the yellow cell and the group row
			// stack at y 100, 120 and 140.
			iGrid grid = MakeGrid(1, 2);
			grid.Cols[0].SortOrder = iGSortOrder.Descending;
			grid.Cells[0, 0].BackColor = Color.Yellow;
			grid.Cells[0, 0].ComboButton = true;
			grid.Rows[1].Type = iGRowType.GroupRow;
			grid.GroupRowBackColor = Color.Aqua;
			return grid;
		}

		[Fact]
		public void ScreenViewPrintsFillsButtonsAndSortMarksThatPlainViewLeavesOut()
		{
			iGPrintManager manager = new iGPrintManager();
			// The first print uses the manager's defaults, which the asserts below expect to draw
			// fills, buttons and sort marks.
			Bitmap screen = Print(manager, MakeStyledGrid())[0];
			manager.PrintingStyle = iGPrintingStyle.PlainView;
			Bitmap plain = Print(manager, MakeStyledGrid())[0];

			Rectangle header = new Rectangle(100, 100, 100, 20), cell = new Rectangle(100, 120, 100, 20), group = new Rectangle(100, 140, 627, 20);
			// Both small areas lie at the right end of their row: the combo button inside the
			// first cell and the sort mark inside the column header.
			Rectangle combo = new Rectangle(182, 121, 16, 18), sortMark = new Rectangle(188, 104, 10, 12);
			// Each cell area holds 2000 pixels, so more than 500 in the fill colour allows for
			// text drawn over it.
			Assert.True(CountPixels(screen, header, SystemColors.Control) > 500);
			Assert.True(CountPixels(screen, cell, Color.Yellow) > 500);
			Assert.True(CountPixels(screen, group, Color.Aqua) > 500);
			Assert.True(HasInk(screen, combo));
			Assert.True(HasInk(screen, sortMark));

			Assert.Equal(0, CountPixels(plain, header, SystemColors.Control));
			Assert.Equal(0, CountPixels(plain, cell, Color.Yellow));
			Assert.Equal(0, CountPixels(plain, group, Color.Aqua));
			Assert.False(HasInk(plain, combo));
			Assert.False(HasInk(plain, sortMark));
		}

		[Fact]
		public void PrintingStyleSetsAndReadsBothPresets()
		{
			iGPrintManager manager = new iGPrintManager();
			manager.PrintingStyle = iGPrintingStyle.PlainView;
			// PlainView clears both flag sets.
			Assert.Equal(iGPrintingOptions.None, manager.PrintingOptions);
			Assert.Equal(iGPrintCellControls.None, manager.PrintCellControls);

			manager.PrintCellControls = iGPrintCellControls.TreeButton;
			// Changing one flag set alone makes the style read back as Custom.
			Assert.Equal(iGPrintingStyle.Custom, manager.PrintingStyle);
			// Setting Custom leaves the current flags as they are.
			manager.PrintingStyle = iGPrintingStyle.Custom;
			Assert.Equal(iGPrintCellControls.TreeButton, manager.PrintCellControls);

			manager.PrintingStyle = iGPrintingStyle.ScreenView;
			Assert.Equal(iGPrintingOptions.All, manager.PrintingOptions);
			Assert.Equal(iGPrintCellControls.All, manager.PrintCellControls);
			Assert.Equal(iGPrintingStyle.ScreenView, manager.PrintingStyle);

			// Only the two properties that it modifies are serialized.
			Assert.Equal(DesignerSerializationVisibility.Hidden, TypeDescriptor.GetProperties(manager)["PrintingStyle"].SerializationVisibility);
		}

		[Theory]
		[InlineData(false, new[] { 0, 3, 4 })]
		[InlineData(true, new[] { 0, 1, 2, 3, 4 })]
		public void CollapsedGroupsPrintTheirRowsOnlyWhenPrintGroupsExpanded(bool expanded, int[] printed)
		{
			iGrid grid = MakeGrid(1, 5);
			// Row 0 is a collapsed group; rows 1 and 2 are deeper and so hidden inside it, up to
			// row 3, a group back at level 0. Row 3 stays expanded, so row 4 always prints.
			grid.Rows[0].Type = iGRowType.GroupRow;
			grid.Rows[0].Expanded = false;
			grid.Rows[1].Level = 1;
			grid.Rows[2].Level = 2;
			grid.Rows[3].Type = iGRowType.GroupRow;
			grid.Rows[4].Level = 1;
			iGPrintManager manager = new iGPrintManager();
			manager.PrintGroupsExpanded = expanded;
			List<int> rows = new List<int>();
			// Only rows the manager goes on to print reach this event, so the list shows which
			// rows the collapse left out.
			manager.BeforeRowPrint += (s, e) => rows.Add(e.RowIndex);

			Print(manager, grid);

			Assert.Equal(printed, rows);
		}

		/// <summary>
		/// The group box's "Kind" box stands above an empty column header, on the pages where the
		/// setting prints it, and never for a grid that shows no group box.
		/// </summary>
		[Theory]
		[InlineData(iGPrintGroupBox.OnEachPage, true, "YY")]
		[InlineData(iGPrintGroupBox.OnFirstPage, true, "YN")]
		[InlineData(iGPrintGroupBox.Never, true, "NN")]
		[InlineData(iGPrintGroupBox.OnEachPage, false, "NN")]
		public void GroupBoxIsPrintedWhereTheSettingSays(iGPrintGroupBox setting, bool shown, string expected)
		{
			// 80 rows make two pages; column 0's null text leaves its header empty, so ink in the
			// tested area is taken as the "Kind" box above it.
			iGrid grid = MakeGrid(2, 80);
			grid.Cols[0].Text = null;
			grid.Cols[1].Text = "Kind";
			grid.GroupBox.Visible = shown;
			grid.GroupBox.Cols.Add(grid.Cols[1]);
			iGPrintManager manager = new iGPrintManager();
			manager.PrintingStyle = iGPrintingStyle.PlainView;
			manager.GroupBox = setting;

			string found = "";
			foreach (Bitmap page in Print(manager, grid))
				found += HasInk(page, new Rectangle(100, 100, 60, 18)) ? "Y" : "N";

			Assert.Equal(expected, found);
		}

		[Fact]
		public void LineColorsReplaceTheGridsOwnUnlessEmpty()
		{
			iGrid grid = MakeGrid(2, 3);
			grid.GridLineColor = Color.Blue;
			grid.TreeLineColor = Color.Lime;
			grid.TreeCol = grid.Cols[0];
			grid.Rows[1].Level = 1;
			// The area covers the first two columns and the three rows with some border around
			// them, where grid and tree lines fall.
			Rectangle area = new Rectangle(90, 90, 330, 100);
			iGPrintManager manager = new iGPrintManager();

			// With the manager's line colours left at their defaults the grid's own blue and lime
			// are used, and no red outline shows.
			Bitmap own = Print(manager, grid)[0];
			Assert.True(CountPixels(own, area, Color.Blue) > 0);
			Assert.True(CountPixels(own, area, Color.Lime) > 0);
			Assert.Equal(0, CountPixels(own, area, Color.Red));

			manager.GridLineColor = Color.Fuchsia;
			manager.TreeLineColor = Color.Orange;
			// Set colours replace the grid's own completely, and the outline appears only once a
			// colour is given for it.
			manager.OutlineColor = Color.Red;
			Bitmap set = Print(manager, grid)[0];
			Assert.Equal(0, CountPixels(set, area, Color.Blue));
			Assert.Equal(0, CountPixels(set, area, Color.Lime));
			Assert.True(CountPixels(set, area, Color.Fuchsia) > 0);
			Assert.True(CountPixels(set, area, Color.Orange) > 0);
			Assert.True(CountPixels(set, area, Color.Red) > 0);
		}
	}
}
