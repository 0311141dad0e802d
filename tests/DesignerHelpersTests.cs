/*
 * Checks the design-time side of the print settings, printing nothing: which properties the
 * Properties window would serialize or reset, how bands expand into their sections, the band
 * indent check, page tag substitution, two type converters, and the static page-setup helpers. The
 * assembly attribute makes xUnit run every test class in this assembly one at a time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Printing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvteRio.Windows.iGridLib.Printing.Tests
{
	public class DesignerHelpersTests
	{
		[Fact]
		public void UIStringsAreSerializedOnlyWhenChangedAndResetInPlace()
		{
			iGUIStrings strings = new iGUIStrings();
			// Going through TypeDescriptor makes ShouldSerializeValue and ResetValue answer as the
			// designer would, not by direct field access.
			PropertyDescriptor prop = TypeDescriptor.GetProperties(strings)["PrintPreview"];
			Assert.False(prop.ShouldSerializeValue(strings));

			strings.PrintPreview.Caption = "Preview";
			Assert.True(prop.ShouldSerializeValue(strings));

			// Resetting brings back the default caption, after which the property counts as
			// unchanged again.
			prop.ResetValue(strings);
			Assert.Equal("Print Preview", strings.PrintPreview.Caption);
			Assert.False(prop.ShouldSerializeValue(strings));
		}

		[Fact]
		public void BandSectionsAreSerializedOnlyWhenChangedAndReset()
		{
			// The indent given to the constructor is the band's default: a bottom of 10 is
			// unchanged, 20 is serialized, and a reset returns to 10.
			iGPageBand band = new iGPageBand(new iGIndent(0, 0, 0, 10));
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(band);
			Assert.False(props["MiddleSection"].ShouldSerializeValue(band));
			Assert.False(props["Indent"].ShouldSerializeValue(band));

			band.MiddleSection.Text = "Title";
			band.Indent = new iGIndent(0, 0, 0, 20);
			Assert.True(props["MiddleSection"].ShouldSerializeValue(band));
			Assert.True(props["Indent"].ShouldSerializeValue(band));

			props["MiddleSection"].ResetValue(band);
			props["Indent"].ResetValue(band);
			// A reset section has a null text, not an empty one.
			Assert.Null(band.MiddleSection.Text);
			Assert.Equal(new iGIndent(0, 0, 0, 10), band.Indent);
		}

		[Fact]
		public void BandsExpandInThePropertiesWindowToTheirSectionTexts()
		{
			iGPrintManager manager = new iGPrintManager();
			PropertyDescriptor header = TypeDescriptor.GetProperties(manager)["PageHeader"];
			// The band property's converter yields the band's sections as nested properties, which
			// is what lets the band expand in the grid of properties.
			PropertyDescriptorCollection sections = header.Converter.GetProperties(manager.PageHeader);
			Assert.NotNull(sections["MiddleSection"]);
			Assert.NotNull(sections["RightSection"]);

			PropertyDescriptor left = sections["LeftSection"];
			// The value set through the nested descriptor must reach the section object the band
			// holds.
			left.Converter.GetProperties(manager.PageHeader.LeftSection)["Text"].SetValue(manager.PageHeader.LeftSection, "Left head");
			Assert.Equal("Left head", manager.PageHeader.LeftSection.Text);
		}

		[Fact]
		public void IndentRefusesANegativeSide()
		{
			iGPageBand band = new iGPageBand(new iGIndent(0, 0, 0, 0));
			// A negative right side throws, and the next assert shows the earlier indent stays in
			// place.
			Assert.Throws<ArgumentOutOfRangeException>(() => band.Indent = new iGIndent(0, 0, -1, 0));
			Assert.Equal(new iGIndent(0, 0, 0, 0), band.Indent);
		}

		[Fact]
		public void FormatTextReplacesBothTags()
		{
			iGPageBand band = new iGPageBand(new iGIndent(0, 0, 0, 0));
			band.RightSection.Text = "Page %[PageNumber] of %[PageCount]";
			// Both tags are replaced in one text: page 2 of 5 gives "Page 2 of 5".
			Assert.Equal("Page 2 of 5", band.RightSection.FormatText(2, 5));
			// A section with no text formats to null.
			Assert.Null(band.LeftSection.FormatText(2, 5));
		}

		[Fact]
		public void ColorConverterNamesEmptyAndStringConverterNullsEmpty()
		{
			iGColorEmptyAsEmptyConverter colors = new iGColorEmptyAsEmptyConverter();
			// Color.Empty is named "Empty" and parsed back without regard to case, while other
			// names such as "Red" convert as ordinary colours.
			Assert.Equal("Empty", colors.ConvertTo(null, null, Color.Empty, typeof(string)));
			Assert.Equal(Color.Empty, colors.ConvertFrom(null, null, "empty"));
			Assert.Equal(Color.Red, colors.ConvertFrom(null, null, "Red"));

			iGStringConverter strings = new iGStringConverter();
			// Only a fully empty string becomes null; a single space is kept.
			Assert.Null(strings.ConvertFrom(null, null, ""));
			Assert.Equal(" ", strings.ConvertFrom(null, null, " "));
		}
	}

	public class PageSetupTests
	{
		[Theory]
		[InlineData(100, 100, false)]
		[InlineData(210, 210, false)]
		[InlineData(900, 100, true)]
		[InlineData(500, 400, true)]
		public void MarginsOutOfPrintableArea(int left, int right, bool outside)
		{
			// Only the left and right margins vary; in hundredths of an inch the pairs total 200,
			// 420, 1000 and 900, and the last two are expected to leave the printable area.
			PrintDocument document = new PrintDocument();
			document.DefaultPageSettings.Margins = new Margins(left, right, 100, 100);
			Assert.Equal(outside, iGPrintManager.AreMarginsOutOfPrintableArea(document));
		}

		[Fact]
		public void SetPageRangeOffersEveryPage()
		{
			PrintDocument document = new PrintDocument();
			// For seven pages the minimum and from page are 1 and the maximum and to page are 7.
			iGPrintManager.SetPageRange(document, 7);
			PrinterSettings s = document.PrinterSettings;
			Assert.Equal(new[] { 1, 7, 1, 7 }, new[] { s.MinimumPage, s.MaximumPage, s.FromPage, s.ToPage });
		}
	}
}
