/*
 * Description text constants for the printing events. Being const, they can be passed as attribute
 * arguments.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    internal class EventDescriptions
    {
        /// <summary>
        /// Each band has a bounds-requested text and a before-draw text. The bounds texts go with
        /// iGCustomDrawPageBandGetBoundsEventArgs, whose Bounds field is writable. The draw texts
        /// go with iGCustomDrawPageBandEventArgs and its DoDefault flag.
        /// </summary>
        public const string PageHeaderBandBoundsRequested = "Occurs when PrintManager requests the page header band bounds.";
        public const string BeforeDrawPageHeader = "Occurs before PrintManager draws the page header band.";
        public const string PageFooterBandBoundsRequested = "Occurs when PrintManager requests the page footer band bounds.";
        public const string BeforeDrawPageFooter = "Occurs before PrintManager draws the page footer band.";
        public const string DocumentHeaderBandBoundsRequested = "Occurs when PrintManager requests the document header band bounds.";
        public const string BeforeDrawDocumentHeader = "Occurs before PrintManager draws the document header band.";
        public const string DocumentFooterBandBoundsRequested = "Occurs when PrintManager requests the document footer band bounds.";
        public const string BeforeDrawDocumentFooter = "Occurs before PrintManager draws the document footer band.";
        /// <summary>
        /// The last three describe per-column and per-row hooks. Their argument classes carry the
        /// PrintCol, PrintRow and PrintRowOnNextPage flags.
        /// </summary>
        public const string BeforeColumnPrint = "Occurs before a column is printed and allows you to exclude it from printing.";
        public const string BeforeRowPrint = "Occurs before a row is printed and allows you to exclude it from printing.";
        public const string BeforeRowPageBreak = "Occurs before a row is printed and allows you to break a page and continue printing from the next page.";
    }
}
