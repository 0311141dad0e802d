/*
 * Holds the font and text of one band section and expands page placeholders in the text for a
 * given page. Font and Text default to null, matching their DefaultValue attributes, so designer
 * serialization saves only values that were set.
 */
using System;


using System.Drawing;
using System.ComponentModel;

using EvteRio.Windows.iGridLib;




namespace EvteRio.Windows.iGridLib.Printing
{
    public class iGPageBandSection
    {
        private Font font;
        private string text;

        internal iGPageBandSection() {}

        /// <summary>
        /// Returns null, not an empty string, for null or empty text. Otherwise both tags are
        /// replaced; example: "Page %[PageNumber] of %[PageCount]" with 2 and 5 gives "Page 2 of
        /// 5".
        /// </summary>
        internal string FormatText(int pageNumber, int pageCount)
        {
            if (this.text == null || this.text.Length == 0)
                return null;

            // Replace is case-sensitive, so a tag typed in another case stays in the output as
            // typed.
            string actualText = this.text.Replace("%[PageNumber]", pageNumber.ToString());
            actualText = actualText.Replace("%[PageCount]", pageCount.ToString());

            return actualText;
        }

        [DefaultValue(null)]
        [RefreshProperties(RefreshProperties.All)]
        [Description(PropertyDescriptions.SectionFontDescription)]
        public Font Font
        {
            get
            {
                return this.font;
            }
            set
            {
                this.font = value;
            }
        }

	    [DefaultValue(null)]
        [TypeConverter(typeof(iGStringConverter))]
        [RefreshProperties(RefreshProperties.All)]
	    [Description(PropertyDescriptions.SectionTextDescription)]
        public string Text
	    {
		    get
		    {
			    return text;
		    }
		    set
		    {
			    text = value;
		    }
	    }
    }
}
