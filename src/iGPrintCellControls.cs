/*
 * Flag set choosing which cell controls are printed. All is the OR of the three buttons: 1 | 2 | 4
 * = 7.
 */
using System;

namespace EvteRio.Windows.iGridLib.Printing
{
    [Flags]
    public enum iGPrintCellControls
    {
        None = 0,
        EllipsisButton = 1,
        ComboButton = 2,
        TreeButton = 4,
        All = 7
    }
}
