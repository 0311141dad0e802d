/*
 * Event data letting a handler exclude one grid row from printing. PrintRow starts true, so the
 * row is printed unless the handler sets it false.
 */
using System;

namespace EvteRio.Windows.iGridLib.Printing
{
    public class iGFilterRowEventArgs : EventArgs
    {
        public readonly iGrid Grid;
        public readonly int RowIndex;
        public bool PrintRow = true;

        public iGFilterRowEventArgs(iGrid grid, int rowIndex)
        {
            this.Grid = grid;
            this.RowIndex = rowIndex;
        }
    }


    public delegate void iGFilterRowEventHandler(object sender, iGFilterRowEventArgs e);
}
