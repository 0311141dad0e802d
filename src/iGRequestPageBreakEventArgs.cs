/*
 * Event data asking whether a row should start on the next page. PrintRowOnNextPage starts false,
 * set by both its initializer and the constructor. A handler sets it true to ask for the break.
 */
using System;

namespace EvteRio.Windows.iGridLib.Printing
{
    public class iGRequestPageBreakEventArgs : EventArgs
    {
        public bool PrintRowOnNextPage = false;
        public readonly iGrid Grid;
        public readonly int RowIndex;

        public iGRequestPageBreakEventArgs(iGrid grid, int rowIndex)
        {
            this.Grid = grid;
            this.RowIndex = rowIndex;
            this.PrintRowOnNextPage = false;
        }
    }

    public delegate void iGRequestPageBreakEventHandler(object sender, iGRequestPageBreakEventArgs e);
}
