/*
 * Event data letting a handler exclude one grid column from printing. PrintCol starts true, so the
 * column is printed unless the handler sets it false.
 */
using System;

namespace EvteRio.Windows.iGridLib.Printing
{
    public class iGFilterColEventArgs : EventArgs
    {
        public readonly iGrid Grid;
        public readonly int ColIndex;
        public bool PrintCol = true;

        public iGFilterColEventArgs(iGrid grid, int colIndex)
        {
            this.Grid = grid;
            this.ColIndex = colIndex;
        }
    }

    public delegate void iGFilterColEventHandler(object sender, iGFilterColEventArgs e);
}
