/*
 * Page print order choices: down then right, or right then down.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    public enum iGPrintOrder
    {
        DownRight = 0,
        RightDown = 1
    }
}
