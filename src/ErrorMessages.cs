/*
 * Exception message constants; the iGPageBand Indent setter throws IndentRangeMessage when any
 * indent side is negative.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    internal class ErrorMessages
    {
        public const string IndentRangeMessage = "All the fields of the indent should be specified and should be greater than or equal to zero";
        public const string GridNotSpecifiedMessage = "The grid to be printed is not specified.";
    }
}
