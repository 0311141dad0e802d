/*
 * Initial preview zoom choices: Auto, then fixed percentages numbered from largest to smallest, so
 * values rise as zoom falls.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    public enum iGPrintPreviewZoom
    {
        Auto = 0,
        Percent500 = 1,
        Percent200 = 2,
        Percent150 = 3,
        Percent100 = 4,
        Percent75 = 5,
        Percent50 = 6,
        Percent25 = 7
    }
}
