// Stand-in for the grid control of the grid library, which can't be had here: it holds the
// grid's data for the print manager and paints nothing. Sizes are in pixels.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	public class iGrid : Control
	{
		private readonly iGColCollection _cols = new iGColCollection();
		private readonly iGRowCollection _rows = new iGRowCollection();
		private readonly iGCellCollection _cells;
		private readonly iGHeader _header = new iGHeader();
		private readonly iGRowHeader _rowHeader = new iGRowHeader();
		private readonly iGGroupBox _groupBox = new iGGroupBox();
		private Color _gridLineColor = SystemColors.ControlDark;
		private Color _treeLineColor = SystemColors.ControlDark;
		private Color _groupRowBackColor = SystemColors.ControlLight;
		private iGCol _treeCol;

		public iGrid()
		{
			_cells = new iGCellCollection(_rows);
			BackColor = SystemColors.Window;
		}

		public iGColCollection Cols
		{
			get { return _cols; }
		}

		public iGRowCollection Rows
		{
			get { return _rows; }
		}

		public iGCellCollection Cells
		{
			get { return _cells; }
		}

		public iGHeader Header
		{
			get { return _header; }
		}

		public iGRowHeader RowHeader
		{
			get { return _rowHeader; }
		}

		public Color GridLineColor
		{
			get { return _gridLineColor; }
			set { _gridLineColor = value; }
		}

		public Color TreeLineColor
		{
			get { return _treeLineColor; }
			set { _treeLineColor = value; }
		}

		public Color GroupRowBackColor
		{
			get { return _groupRowBackColor; }
			set { _groupRowBackColor = value; }
		}

		/// <summary>
		/// The column that holds the tree, or null.
		/// </summary>
		public iGCol TreeCol
		{
			get { return _treeCol; }
			set { _treeCol = value; }
		}

		public iGGroupBox GroupBox
		{
			get { return _groupBox; }
		}
	}

	public enum iGSortOrder
	{
		None,
		Ascending,
		Descending
	}

	public enum iGRowType
	{
		Normal,
		GroupRow
	}

	/// <summary>
	/// The strip above the column headers that shows the grouped columns.
	/// </summary>
	public class iGGroupBox
	{
		public bool Visible;
		public readonly List<iGCol> Cols = new List<iGCol>();
	}

	public class iGCol
	{
		public string Text;
		public int Width = 80;
		public bool Visible = true;
		public iGSortOrder SortOrder = iGSortOrder.None;
	}

	public class iGColCollection : Collection<iGCol>
	{
		public iGCol Add(string text, int width)
		{
			iGCol col = new iGCol();
			col.Text = text;
			col.Width = width;
			Add(col);
			return col;
		}
	}

	/// <summary>
	/// A row's tree level makes the rows after it that are deeper its children, shown while it is
	/// expanded. A group row shows its cells' text across the row.
	/// </summary>
	public class iGRow
	{
		public int Height = 20;
		public bool Visible = true;
		public iGRowType Type = iGRowType.Normal;
		public int Level;
		public bool Expanded = true;
		public bool TreeButton;

		internal readonly List<iGCell> Cells = new List<iGCell>();
	}

	public class iGRowCollection : Collection<iGRow>
	{
		public iGRow Add()
		{
			iGRow row = new iGRow();
			Add(row);
			return row;
		}
	}

	/// <summary>
	/// A cell's value is shown as text, a bool one as a check box. Empty colours and a null font
	/// mean the grid's own.
	/// </summary>
	public class iGCell
	{
		public object Value;
		public Font Font;
		public Color ForeColor = Color.Empty;
		public Color BackColor = Color.Empty;
		public bool EllipsisButton;
		public bool ComboButton;
	}

	public class iGCellCollection
	{
		private readonly iGRowCollection _rows;

		internal iGCellCollection(iGRowCollection rows)
		{
			_rows = rows;
		}

		public iGCell this[int rowIndex, int colIndex]
		{
			get
			{
				List<iGCell> cells = _rows[rowIndex].Cells;
				while (cells.Count <= colIndex)
					cells.Add(new iGCell());
				return cells[colIndex];
			}
		}
	}

	public class iGHeader
	{
		public int Height = 20;
		public Color BackColor = SystemColors.Control;
	}

	public class iGRowHeader
	{
		public int Width = 20;
		public Color BackColor = SystemColors.Control;
	}
}
