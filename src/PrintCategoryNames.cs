/*
 * Category name constants for printing-specific property groups.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    internal class PrintCategoryNames
    {
        public const string CustomDrawing = "Custom Drawing";
        public const string DataPlacement = "Data Placement";
    }
}
