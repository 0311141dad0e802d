/*
 * Texts are grouped by area: page order and bands, printing style, line colors, band sections,
 * column fitting, preview and UI strings. Because they are const they can be attribute arguments,
 * as in iGPageBand and iGPageBandSection.
 */
namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// Designer description strings, named in the Description attributes.
    /// </summary>
    internal class PropertyDescriptions
    {
        /// <summary>
        /// Describes the setting whose choices are the iGPrintOrder values, DownRight and
        /// RightDown.
        /// </summary>
        public const string PrintOrder = "Determines the order the pages are printed in.";

        public const string PrintHeader = "Determines the header that will be printed on all the pages.";
        public const string PrintFooter = "Determines the footer that will be printed on all the pages.";

        /// <summary>
        /// These texts place the first-page text above the grid and under the header, and the
        /// last-page text under the grid.
        /// </summary>
        public const string FirstPageText = "Determines the text to be printed on the first page above the grid and under the header.";
        public const string LastPageText = "Determines the text to be printed on the last page under the grid.";
        public const string PrintingOptions = "Determines printing options.";
        public const string PrintCellControls = "Determines whether to print particular cell controls";
        /// <summary>
        /// States that choosing a style rewrites the two flag settings, iGPrintingOptions and
        /// iGPrintCellControls. iGPrintingStyle.Custom is the third choice beside the two presets.
        /// </summary>
        public const string PrintingStyle = "Specifies how the grid should appear on paper. This property actually modifies the PrintingOptions and PrintCellControls properties.";
        public const string PrintGroupsExpanded = "Determines whether to print all the groups expanded or use their on-screen (real) state.";

        /// <summary>
        /// Both line-color texts treat Empty as "use the on-screen colors". OutlineColor below
        /// treats Empty as "draw no outline" instead.
        /// </summary>
        public const string GridLineColor = "Determines the color used to draw all the grid lines. If the value of this property is set to Empty, the grid lines will be printed using the colors iGrid uses to draw them on the screen.";
        public const string TreeLineColor = "Determines the color used to draw all the tree lines. If the value of this property is set to Empty, the tree lines will be printed using the colors iGrid uses to draw them on the screen.";
        /// <summary>
        /// The choices for this setting are the iGPrintGroupBox values: each page, first page only,
        /// or never.
        /// </summary>
        public const string GroupBoxSetting = "Determines whether to print the group box and where to print it.";
        public const string OutlineColor = "Determines the color of a one-point-width line that outlines the grid. If the value is Empty, the line is not drawn. This property is useful if the grid has only vertical or horizontal grid lines.";
        /// <summary>
        /// Related to ErrorMessages.GridNotSpecifiedMessage, which reports that no grid to print
        /// was given.
        /// </summary>
        public const string PrintGrid = "Determines the grid to be printed by the manager. You can either set up this property or each time pass the grid to the manager’s methods when needed.";

        /// <summary>
        /// iGPageBand's LeftSection, MiddleSection and RightSection name these three texts in their
        /// Description attributes. iGPageBandSection's Font and Text use the two that follow.
        /// </summary>
        public const string LeftSectionDescription = "Specifies the text that is displayed on the left side of the band.";
        public const string MiddleSectionDescription = "Specifies the text that is displayed in the centre of the band.";
        public const string RightSectionDescription = "Specifies the text that is displayed on the right side of the band.";
        public const string SectionFontDescription = "Determines the font which the text of the section is printed with.";
        public const string SectionTextDescription = "The text to be printed in the section.";
        /// <summary>
        /// Indents are in hundredths of an inch. iGPageBand.Indent's setter enforces the
        /// non-negative rule and throws ErrorMessages.IndentRangeMessage.
        /// </summary>
        public const string IndentDescription = "Determines the gaps between the band sides and page margins or other document elements. The indents are specified in display coordinates (1 display pixel = 1/100 inch).";

        public const string FitColumnsToPage = "Determines whether to scale the column widths to fit the width of a page.";
        public const string PrintRowHeader = "Determines whether to print the row header.";

        public const string PreviewSettings = "The initial stettings for the print preview window.";
        public const string PreviewInitialState = "Specifies the initial state of the print preview window.";
        /// <summary>
        /// The zoom choices are the iGPrintPreviewZoom values, Auto or fixed percentages.
        /// </summary>
        public const string PreviewInitialZoom = "Specifies the initial zoom factor in the print preview window.";

        public const string UiStrings = "Allows you to specify standard strings used in the user interface.";
    }
}
