/*
 * Printing style choices; the PrintingStyle description says choosing one changes PrintingOptions
 * and PrintCellControls.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    public enum iGPrintingStyle
    {
        PlainView = 0,
        ScreenView = 1,
        Custom = 2
    }
}
