/*
 * Shared property category name constants, so each reference uses one spelling.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    internal class CategoryNames
    {
        public const string Appearance = "Appearance";
        public const string Misc = "Misc";
    }
}
