using System;
using WinF = System.Windows.Forms;
using Drawing = System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Resources;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Printing;

namespace EvteRio.Windows.iGridLib.Printing
{
	/// <summary>
	/// Derives lighter and darker shades by adding a fixed amount to each RGB channel. The alpha
	/// channel is left as is.
	/// </summary>
	internal class ColorShades
	{
		/// <summary>
		/// Clamps to 0..255. Color.FromArgb throws on channel values outside that range.
		/// </summary>
		private static void __ValidateColor(ref int val)
		{
			if (val > 255)
				val = 255;
			else if (val < 0)
				val = 0;
		}

		/// <summary>
		/// A negative amount darkens and a positive one lightens. For example, (A 255, R 20, G 100,
		/// B 250) offset by -40 gives (255, 0, 60, 210), with red clamped at 0.
		/// </summary>
		public static Drawing.Color OffsetColor(Drawing.Color c, int brightnessValue)
		{
			int r = c.R + brightnessValue;
			int g = c.G + brightnessValue;
			int b = c.B + brightnessValue;

			__ValidateColor(ref r);
			__ValidateColor(ref g);
			__ValidateColor(ref b);

			return Drawing.Color.FromArgb(c.A, r, g, b);
		}

		public static Drawing.Color GetDarkColor(Drawing.Color c)
		{
			// Color equality also compares the name and known-color state. Only the
			// SystemColors.Control value itself matches here, not an ARGB color with the same
			// channels.
			if (c == Drawing.SystemColors.Control)
			{
				return Drawing.SystemColors.ControlDark;
			}
			else if (c == Drawing.SystemColors.ControlDark)
			{
				return Drawing.SystemColors.ControlDarkDark;
			}
			else
			{
				// Other colors are shifted by -40 per channel. A channel at 30 becomes 0.
				return OffsetColor(c, -40);
			}
		}

		public static Drawing.Color GetDarkerColor(Drawing.Color c)
		{
			if (c == Drawing.SystemColors.Control)
			{
				return Drawing.SystemColors.ControlDarkDark;
			}
			else
			{
				// Shifted by -80 per channel, twice the GetDarkColor step.
				return OffsetColor(c, -80);
			}
		}

		public static Drawing.Color GetLightColor(Drawing.Color c)
		{
			if (c == Drawing.SystemColors.Control)
			{
				return Drawing.SystemColors.ControlLight;
			}
			else
			{
				// Shifted by +30 per channel. A channel at 240 becomes 255.
				return OffsetColor(c, 30);
			}
		}

		public static Drawing.Color GetLighterColor(Drawing.Color c)
		{
			if (c == Drawing.SystemColors.Control)
			{
				return Drawing.SystemColors.ControlLightLight;
			}
			else
			{
				// Shifted by +60 per channel, twice the GetLightColor step. A channel at 220
				// becomes 255.
				return OffsetColor(c, 60);
			}
		}
	}

	/// <summary>
	/// Lays a grid out on pages with page and document header and footer bands, and prints it or
	/// shows it in the print preview window.
	/// </summary>
	public class iGPrintManager : Component
	{
		#region Page Setup

		/// <summary>
		/// Shows the page setup dialog for the document; the choices land in its page settings.
		/// </summary>
		internal static WinF.DialogResult ShowPageSetupDialog(PrintDocument document)
		{
			using (WinF.PageSetupDialog dlg = new WinF.PageSetupDialog())
			{
				dlg.Document = document;
				return dlg.ShowDialog();
			}
		}

		/// <summary>
		/// True when the margins reach outside the printable area, or leave no room between them.
		/// A printer that reports no printable area is taken to print the whole paper.
		/// </summary>
		internal static bool AreMarginsOutOfPrintableArea(PrintDocument document)
		{
			PageSettings settings = document.DefaultPageSettings;
			Drawing.Rectangle paper = settings.Bounds;
			Drawing.RectangleF area = settings.PrintableArea;
			if (area.Width <= 0 || area.Height <= 0)
				area = new Drawing.RectangleF(0, 0, paper.Width, paper.Height);

			Margins m = settings.Margins;
			int right = paper.Width - m.Right;
			int bottom = paper.Height - m.Bottom;
			return m.Left < area.Left || m.Top < area.Top || right > area.Right || bottom > area.Bottom ||
				m.Left >= right || m.Top >= bottom;
		}

		/// <summary>
		/// Called after the pages are counted anew: the print dialog offers pages 1 to pageCount.
		/// </summary>
		internal static void SetPaperSize(PrintDocument document, int pageCount)
		{
			PrinterSettings settings = document.PrinterSettings;
			settings.MinimumPage = 1;
			settings.MaximumPage = pageCount;
			settings.FromPage = 1;
			settings.ToPage = pageCount;
		}

		#endregion // Page Setup
	}

	[Localizable(true)]
	public sealed class iGUIStringsPrintPreview
	{
		#region Constructor & Destructor

		public iGUIStringsPrintPreview()
		{ }

		#endregion // Constructor & Destructor

		#region Public Properties

		[Localizable(true),
		DefaultValue(_LocCaption),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The text displayed in the print preview window caption.")]
		public string Caption
		{
			get { return _caption; }
			set { _caption = value; }
		}

		[Localizable(true),
		DefaultValue(_LocPrintButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Print button tooltip text.")]
		public string PrintButtonTip
		{
			get { return _printButtonTip; }
			set { _printButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocPrintDialogButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Print Dialog button tooltip text.")]
		public string PrintDialogButtonTip
		{
			get { return _printDialogButtonTip; }
			set { _printDialogButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocPageSetupButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Page Setup button tooltip text.")]
		public string PageSetupButtonTip
		{
			get { return _pageSetupButtonTip; }
			set { _pageSetupButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocZoomInButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Zoom in button tooltip text.")]
		public string ZoomInButtonTip
		{
			get { return _zoomInButtonTip; }
			set { _zoomInButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocZoomOutButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Zoom out button tooltip text.")]
		public string ZoomOutButtonTip
		{
			get { return _zoomOutButtonTip; }
			set { _zoomOutButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocZoomDropDownButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Zoom drop-down button tooltip text.")]
		public string ZoomDropDownButtonTip
		{
			get { return _zoomDropDownButtonTip; }
			set { _zoomDropDownButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocZoomAutoMenuItemText),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Zoom Auto menu item text.")]
		public string ZoomAutoMenuItemText
		{
			get { return _zoomAutoMenuItemText; }
			set { _zoomAutoMenuItemText = value; }
		}

		[Localizable(true),
		DefaultValue(_LocViewPages1ButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The View One Page button tooltip text.")]
		public string ViewPages1ButtonTip
		{
			get { return _viewPages1ButtonTip; }
			set { _viewPages1ButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocViewPages2ButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The View Two Pages button tooltip text.")]
		public string ViewPages2ButtonTip
		{
			get { return _viewPages2ButtonTip; }
			set { _viewPages2ButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocViewPages3ButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The View Three Pages button tooltip text.")]
		public string ViewPages3ButtonTip
		{
			get { return _viewPages3ButtonTip; }
			set { _viewPages3ButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocViewPages4ButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The View Four Pages button tooltip text.")]
		public string ViewPages4ButtonTip
		{
			get { return _viewPages4ButtonTip; }
			set { _viewPages4ButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocViewPages6ButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The View Six Pages button tooltip text.")]
		public string ViewPages6ButtonTip
		{
			get { return _viewPages6ButtonTip; }
			set { _viewPages6ButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocFirstPageButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The First Page button tooltip text.")]
		public string FirstPageButtonTip
		{
			get { return _firstPageButtonTip; }
			set { _firstPageButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocPreviousPageButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Previous Page button tooltip text.")]
		public string PreviousPageButtonTip
		{
			get { return _previousPageButtonTip; }
			set { _previousPageButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocNextPageButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Next Page button tooltip text.")]
		public string NextPageButtonTip
		{
			get { return _nextPageButtonTip; }
			set { _nextPageButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocLastPageButtonTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Last Page button tooltip text.")]
		public string LastPageButtonTip
		{
			get { return _lastPageButtonTip; }
			set { _lastPageButtonTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocPageLabelText),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Page label text.")]
		public string PageLabelText
		{
			get { return _pageLabelText; }
			set { _pageLabelText = value; }
		}

		[Localizable(true),
		DefaultValue(_LocCurrentPageTextBoxTip),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Current Page textbox tooltip text.")]
		public string CurrentPageTextBoxTip
		{
			get { return _currentPageTextBoxTip; }
			set { _currentPageTextBoxTip = value; }
		}

		[Localizable(true),
		DefaultValue(_LocOfPagesLabelText),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The Of Pages label text.")]
		public string OfPagesLabelText
		{
			get { return _OfPagesLabelText; }
			set { _OfPagesLabelText = value; }
		}

		#endregion // Public Properties

		#region Default Values

		/// <summary>
		/// Each field starts from the same constant its property names in DefaultValue. A new
		/// instance therefore reports no changed values. Changing a constant changes both the
		/// initial value and the default.
		/// </summary>
		private string _caption = _LocCaption;
		private string _printButtonTip = _LocPrintButtonTip;
		private string _printDialogButtonTip = _LocPrintDialogButtonTip;
		private string _pageSetupButtonTip = _LocPageSetupButtonTip;
		private string _zoomInButtonTip = _LocZoomInButtonTip;
		private string _zoomOutButtonTip = _LocZoomOutButtonTip;
		private string _zoomDropDownButtonTip = _LocZoomDropDownButtonTip;
		private string _zoomAutoMenuItemText = _LocZoomAutoMenuItemText;
		private string _viewPages1ButtonTip = _LocViewPages1ButtonTip;
		private string _viewPages2ButtonTip = _LocViewPages2ButtonTip;
		private string _viewPages3ButtonTip = _LocViewPages3ButtonTip;
		private string _viewPages4ButtonTip = _LocViewPages4ButtonTip;
		private string _viewPages6ButtonTip = _LocViewPages6ButtonTip;
		private string _firstPageButtonTip = _LocFirstPageButtonTip;
		private string _previousPageButtonTip = _LocPreviousPageButtonTip;
		private string _nextPageButtonTip = _LocNextPageButtonTip;
		private string _lastPageButtonTip = _LocLastPageButtonTip;
		private string _pageLabelText = _LocPageLabelText;
		private string _currentPageTextBoxTip = _LocCurrentPageTextBoxTip;
		private string _OfPagesLabelText = _LocOfPagesLabelText;

		#endregion // Default Values

		#region Localized Strings

		private const string _LocCaption = "Print Preview";
		private const string _LocPrintButtonTip = "Print";
		private const string _LocPrintDialogButtonTip = "Print...";
		private const string _LocPageSetupButtonTip = "Page setup...";
		private const string _LocZoomInButtonTip = "Zoom in";
		private const string _LocZoomOutButtonTip = "Zoom out";
		private const string _LocZoomDropDownButtonTip = "Zoom";
		private const string _LocZoomAutoMenuItemText = "Auto";
		private const string _LocViewPages1ButtonTip = "One page";
		private const string _LocViewPages2ButtonTip = "Two pages";
		private const string _LocViewPages3ButtonTip = "Three pages";
		private const string _LocViewPages4ButtonTip = "Four pages";
		private const string _LocViewPages6ButtonTip = "Six pages";
		private const string _LocFirstPageButtonTip = "First page";
		private const string _LocPreviousPageButtonTip = "Previous page";
		private const string _LocNextPageButtonTip = "Next page";
		private const string _LocLastPageButtonTip = "Last page";
		private const string _LocPageLabelText = "Page";
		private const string _LocCurrentPageTextBoxTip = "Current page";
		private const string _LocOfPagesLabelText = "of";

		#endregion // Localized Strings
	}

	[Localizable(true)]
	public sealed class iGUIStrings
	{
		#region Constructor & Destructor

		public iGUIStrings()
		{ }

		#endregion // Constructor & Destructor

		#region Public Properties

		[Localizable(true),
		TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Description("The strings used in the print preview window.")]
		public iGUIStringsPrintPreview PrintPreview
		{
			get { return _printPreview; }
		}

		[Localizable(true),
		TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Description("The strings used in the warnings.")]
		public iGUIStringsWarnings Warnings
		{
			get { return _warnings; }
		}

		#endregion // Public Properties

		#region Private Variables

		private iGUIStringsPrintPreview _printPreview = new iGUIStringsPrintPreview();
		private iGUIStringsWarnings _warnings = new iGUIStringsWarnings();

		#endregion // Private Variables

		#region Private Properties

		/// <summary>
		/// PrintPreview has no setter, so the designer writes its sub-properties (Content
		/// visibility). It is written only when at least one string differs from its DefaultValue.
		/// </summary>
		private bool ShouldSerializePrintPreview()
		{
			return DefaultValueHelper.HasNonDefaultValues(this.PrintPreview);
		}

		/// <summary>
		/// Resets the strings in place, because the PrintPreview instance itself cannot be
		/// replaced.
		/// </summary>
		private void ResetPrintPreview()
		{
			DefaultValueHelper.ResetProperties(this.PrintPreview);
		}

		private bool ShouldSerializeWarnings()
		{
			return DefaultValueHelper.HasNonDefaultValues(this.Warnings);
		}

		private void ResetWarnings()
		{
			DefaultValueHelper.ResetProperties(this.Warnings);
		}
		#endregion // Private Properties
	}

	[Localizable(true)]
	public sealed class iGUIStringsWarnings
	{
		#region Public Properties

		[Localizable(true),
		DefaultValue(_LocCaption),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The text displayed in the caption of all warnings.")]
		public string Caption
		{
			get { return _caption; }
			set { _caption = value; }
		}

		[Localizable(true),
		DefaultValue(_LocPageMarginsOutOfPrintableArea),
		RefreshProperties(RefreshProperties.Repaint),
		Description("The warning displayed when the page margins are out of the printable area.")]
		public string PageMarginsOutOfPrintableArea
		{
			get { return _pageMarginsOutOfPrintableArea; }
			set { _pageMarginsOutOfPrintableArea = value; }
		}

		#endregion // Public Properties

		#region Default Values

		private string _caption = _LocCaption;
		private string _pageMarginsOutOfPrintableArea = _LocPageMarginsOutOfPrintableArea;

		#endregion // Default Values

		#region Localized Strings

		private const string _LocCaption = "Print Manager";
		private const string _LocPageMarginsOutOfPrintableArea = "The page margins are out of the printable area. Print the grid anyway?";

		#endregion // Localized Strings
	}

	/// <summary>
	/// Reflection helpers behind ShouldSerialize and Reset for nested option objects. They consider
	/// only public instance properties that are not marked Browsable(false).
	/// </summary>
	internal class DefaultValueHelper
	{
		public static bool HasNonDefaultValues(object obj)
		{
			if (obj == null)
				return false;

			Type type = obj.GetType();
			PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);

			foreach (PropertyInfo property in properties)
			{
				try
				{
					// Properties hidden with Browsable(false) never count as changed and are never
					// reset.
					if (!IsBrowsable(property))
						continue;

					object[] attributesArray = property.GetCustomAttributes(typeof(DefaultValueAttribute), true);

					if (attributesArray.Length > 0)
					{
						// Only the first DefaultValueAttribute returned is used.
						DefaultValueAttribute defaultValue = attributesArray[0] as DefaultValueAttribute;

						if (defaultValue != null)
						{
							// object.Equals compares by value, so strings and boxed enums equal to
							// the default count as unchanged. A null property compared with a
							// non-null default counts as changed.
							if (!object.Equals(defaultValue.Value, property.GetValue(obj, null)))
							{
								return true;
							}
							// The DefaultValueAttribute takes precedence. A ShouldSerialize method
							// is consulted only when no such attribute is present.
							continue;	// found the DefaultValueAttribute, don't search the ShouldSerialize method
						}
					}

					// The lookup includes non-public methods, so the private ShouldSerialize
					// methods used in this file are found.
					MethodInfo methodShouldSerialize = property.DeclaringType.GetMethod("ShouldSerialize" + property.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

					// A ShouldSerialize method that does not return bool makes the cast throw. The
					// catch below then treats that property as unchanged and moves on to the next.
					if (methodShouldSerialize != null && (bool)methodShouldSerialize.Invoke(obj, null))
					{
						return true;
					}
				}
				catch (Exception) { }
			}
			// Null objects and objects with no changed browsable property report false.
			return false;
		}

		private static bool IsBrowsable(PropertyInfo property)
		{
			// Properties without a BrowsableAttribute are treated as browsable.
			object[] attributesArray = property.GetCustomAttributes(typeof(BrowsableAttribute), true);

			if (attributesArray.Length > 0)
			{
				BrowsableAttribute defaultValue = attributesArray[0] as BrowsableAttribute;

				if (defaultValue != null)
				{
					if (!defaultValue.Browsable)
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Resets a single property. A DefaultValueAttribute takes precedence, and a Reset method
		/// is tried only when there is no such attribute.
		/// </summary>
		public static void ResetProperty(object obj, PropertyInfo property)
		{
			try
			{
				if (!IsBrowsable(property))
					return;

				object[] attributesArray = property.GetCustomAttributes(typeof(DefaultValueAttribute), true);

				if (attributesArray.Length > 0)
				{
					DefaultValueAttribute defaultValue = attributesArray[0] as DefaultValueAttribute;

					if (defaultValue != null)
					{
						// If the property has no setter, SetValue throws. The catch then ends the
						// call without trying a Reset method.
						property.SetValue(obj, defaultValue.Value, null);
						return;
					}
				}

				MethodInfo methodReset = property.DeclaringType.GetMethod("Reset" + property.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

				if (methodReset != null)
				{
					methodReset.Invoke(obj, null);
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Null is ignored. Properties are reset one by one, and a failure on one does not stop the
		/// rest.
		/// </summary>
		public static void ResetProperties(object obj)
		{
			if (obj == null)
				return;

			Type type = obj.GetType();
			PropertyInfo[] properties = type.GetProperties(BindingFlags.Instance | BindingFlags.Public);

			foreach (PropertyInfo property in properties)
			{
				ResetProperty(obj, property);
			}
		}
	}

	public class iGPrintPreviewSettings
	{
		/// <summary>
		/// These constants back both the DefaultValue attributes and the Reset methods. The
		/// constructor sets the same values.
		/// </summary>
		private const WinF.FormWindowState _LocWindowState = WinF.FormWindowState.Normal;
		private const iGPrintPreviewZoom _LocZoom = iGPrintPreviewZoom.Auto;

		private WinF.FormWindowState _windowState;
		private iGPrintPreviewZoom _zoom;

		/// <summary>
		/// Internal, so only code in this assembly creates instances.
		/// </summary>
		internal iGPrintPreviewSettings()
		{
			_windowState = WinF.FormWindowState.Normal;
			_zoom = iGPrintPreviewZoom.Auto;
		}

		/// <summary>
		/// Private ShouldSerialize and Reset methods are found by name through reflection. They
		/// must match the property names exactly.
		/// </summary>
		private bool ShouldSerializeWindowState()
		{
			return (_windowState != WinF.FormWindowState.Normal);
		}

		private bool ShouldSerializeZoom()
		{
			return (_zoom != iGPrintPreviewZoom.Auto);
		}

		private void ResetWindowState()
		{
			_windowState = _LocWindowState;
		}

		private void ResetZoom()
		{
			_zoom = _LocZoom;
		}

		[DefaultValue(_LocWindowState),
		Description("Specifies the initial state of the print preview window.")]
		public WinF.FormWindowState WindowState
		{
			get { return _windowState; }
			set { _windowState = value; }
		}

		[DefaultValue(_LocZoom),
		Description("Specifies the initial zoom factor in the print preview window.")]
		public iGPrintPreviewZoom Zoom
		{
			get { return _zoom; }
			set { _zoom = value; }
		}
	}

	// To have names "Empty" instead of "Empty Color" for Color.Empty in PropertyGrid (for Print Manager)
	internal class iGColorEmptyAsEmptyConverter : Drawing.ColorConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			string stringValue = value as string;

			// The comparison ignores case, so "empty" and "EMPTY" also give Color.Empty.
			// Non-string values, including null, go to the base converter.
			if (String.Compare(stringValue, "Empty", true) == 0)
			{
				return Drawing.Color.Empty;
			}

			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(String))
			{
				// Only Color.Empty is shown as "Empty". All other colors and destination types use
				// the base converter.
				if (value is Drawing.Color && ((Drawing.Color)value).IsEmpty)
				{
					return "Empty";
				}
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	// Converts an empty string to null
	internal class iGStringConverter : StringConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			string stringValue = value as string;
			// Only a zero-length string becomes null. Whitespace and non-string values go to the
			// base converter.
			if ((stringValue != null) && (stringValue.Length == 0))
			{
				return null;
			}
			return base.ConvertFrom(context, culture, value);
		}
	}

	internal class EmptyStrings
	{
		/// <summary>
		/// Same text as the literal that iGColorEmptyAsEmptyConverter compares and returns.
		/// </summary>
		public const string EmptyText = "Empty";
	}
}
