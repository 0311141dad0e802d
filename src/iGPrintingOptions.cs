/*
 * Flag set of printing appearance options, one bit per option. All equals 255, the OR of all eight
 * flags from 1 through 128.
 */
using System;

namespace EvteRio.Windows.iGridLib.Printing
{
    [Flags]
    public enum iGPrintingOptions
    {
        None = 0,
        DrawSystemStyledHeader = 1,
        FillColHdrBackground = 2,
        FillCellBackground = 4,
        FillGroupRowBackground = 8,
        SystemCheckBox = 16,
        SystemSortInfo = 32,
        FillRowHdrBackground = 64,
        DrawSystemStyledRowHeader = 128,
        All = 255
    }
}
