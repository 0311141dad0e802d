/*
 * Describes one page band: left, middle and right text sections plus an indent from the page
 * margins. The sections are created with the band and exposed get-only, so they are edited in
 * place. The private ShouldSerialize and Reset methods follow the .NET designer naming convention.
 * Through DefaultValueHelper and the indent given at construction, they decide what is saved and
 * how each property returns to its default. HasPageCountTag reports whether any section text uses
 * the page-count placeholder that iGPageBandSection.FormatText replaces.
 */
using System;
using System.ComponentModel;

using EvteRio.Windows.iGridLib;

namespace EvteRio.Windows.iGridLib.Printing
{
    public class iGPageBand
    {
        /// <summary>
        /// These tags must match the literals iGPageBandSection.FormatText replaces. The strings
        /// are repeated there, not shared, so changing one side alone breaks detection or
        /// substitution.
        /// </summary>
        private const string pageCountTag = "%[PageCount]";
        private const string pageNumberTag = "%[PageNumber]";

        private iGIndent indent;
        /// <summary>
        /// Kept so ShouldSerializeIndent and ResetIndent can compare with, and restore, the indent
        /// the band was created with.
        /// </summary>
        private readonly iGIndent defaultIndent;

        private iGPageBandSection leftSection = new iGPageBandSection();
        private iGPageBandSection middleSection = new iGPageBandSection();
        private iGPageBandSection rightSection = new iGPageBandSection();

        /// <summary>
        /// Internal, so bands are built only inside the library. The caller's indent becomes both
        /// the starting value and the default.
        /// </summary>
        internal iGPageBand(iGIndent defaultIndent)
        {
            this.indent = defaultIndent;
            this.defaultIndent = defaultIndent;
        }

        /// <summary>
        /// Found by the designer through its name. The section is saved only when
        /// DefaultValueHelper reports some property differing from its default.
        /// </summary>
        private bool ShouldSerializeLeftSection()
        {
            return DefaultValueHelper.HasNonDefaultValues(this.LeftSection);
        }

        private bool ShouldSerializeMiddleSection()
        {
            return DefaultValueHelper.HasNonDefaultValues(this.MiddleSection);
        }

        private bool ShouldSerializeRightSection()
        {
            return DefaultValueHelper.HasNonDefaultValues(this.RightSection);
        }

        /// <summary>
        /// Uses Equals, so the indent is saved whenever any side differs from the construction-time
        /// default.
        /// </summary>
        private bool ShouldSerializeIndent()
        {
            return !this.indent.Equals(this.defaultIndent);
        }

        /// <summary>
        /// Resets the section's properties in place, because the section property is get-only and
        /// the object itself is never replaced.
        /// </summary>
        private void ResetLeftSection()
        {
            DefaultValueHelper.ResetProperties(this.LeftSection);
        }

        private void ResetMiddleSection()
        {
            DefaultValueHelper.ResetProperties(this.MiddleSection);
        }

        private void ResetRightSection()
        {
            DefaultValueHelper.ResetProperties(this.RightSection);
        }

        private void ResetIndent()
        {
            this.indent = this.defaultIndent;
        }

        [Description(PropertyDescriptions.LeftSectionDescription)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design")]
        public iGPageBandSection LeftSection
        {
            get
	        {
                return leftSection;
            }
        }

        [Description(PropertyDescriptions.MiddleSectionDescription)]
        [RefreshProperties(RefreshProperties.All)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public iGPageBandSection MiddleSection
        {
            get
            {
                return middleSection;
            }
        }

        [Description(PropertyDescriptions.RightSectionDescription)]
        [TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design")]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public iGPageBandSection RightSection
        {
            get
            {
                return rightSection;
            }
        }

        [Description(PropertyDescriptions.IndentDescription)]
        [RefreshProperties(RefreshProperties.All)]
        public iGIndent Indent
	    {
		    get
		    {
			    return this.indent;
		    }
		    set
		    {
                // Every side is checked before assigning, so a rejected value leaves the old
                // indent; zero is allowed. Example: Left = -1 with the other sides 0 throws
                // ArgumentOutOfRangeException and changes nothing.
                if (value.Left < 0 || value.Right < 0 || value.Top < 0 || value.Bottom < 0)
                    throw new ArgumentOutOfRangeException("Indent", ErrorMessages.IndentRangeMessage);

			    this.indent = value;
		    }
	    }

        /// <summary>
        /// True when any section text contains the page-count tag; null texts are skipped. Example:
        /// middle text "Page %[PageNumber] of %[PageCount]" gives true, while "Page %[PageNumber]"
        /// alone gives false.
        /// </summary>
        internal bool HasPageCountTag
        {
            get
            {
                return ((this.leftSection.Text != null && this.leftSection.Text.IndexOf(pageCountTag) >= 0) ||
                    (this.middleSection.Text != null && this.middleSection.Text.IndexOf(pageCountTag) >= 0) ||
                    (this.rightSection.Text != null && this.rightSection.Text.IndexOf(pageCountTag) >= 0));
            }
        }

    }
}
