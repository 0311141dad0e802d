/*
 * Where the group box is printed: on every page, on the first page only, or never.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    public enum iGPrintGroupBox
    {
        OnEachPage = 0,
        OnFirstPage = 1,
        Never = 2
    }
}
