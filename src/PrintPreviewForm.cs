/*
 * Shows a print preview of a PrintDocument, with toolbar buttons for printing, page setup, zoom,
 * pages per view and page navigation. The document is not given to the preview control in the
 * constructor. While the control has no document, each paint, Shown or Invalidated event starts a
 * one-tick timer. The timer attaches the document, hooks PrintPage and EndPrint to count pages,
 * and saves the document's print controller. When that preview pass ends, the count goes into the
 * "of" label, the view returns to page 1, the hooks are removed and the controller is put back;
 * page setup clears the control's document so this cycle repeats.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace EvteRio.Windows.iGridLib.Printing
{
	///<summary>Print preview dialog.</summary>
	///<exclude />	
	internal class PrintPreviewForm : Form
	{
		// Fields ---------------------------------------------

		///<summary>The document to print.</summary>
		private PrintDocument fDocument;

		///<summary>Calcuates page count.</summary>
		private IntProvider fCalcPageCount;

		///<summary>The number of pages counted while the document is previewed.</summary>
		private int fPageCount;

		/// <summary>
		/// Supplies the caption, tooltips and labels in the constructor, and later the "of" text
		/// after each preview pass and the margin warning in page setup.
		/// </summary>
		private iGUIStrings fUIStrings;

		///<summary>The document's print controller, which Mono's preview control leaves replaced by its own.</summary>
		private PrintController fPrintController;

		// Designer fields ------------------------------------

		private IContainer components;
		/// <summary>
		/// Its Document stays null until the timer attaches fDocument; a null Document is what
		/// tells the paint handler that a preview pass still has to be started.
		/// </summary>
		private PrintPreviewControl fPrintPreviewControl;
		private ImageList fImageList;
		private ToolStrip fToolStrip;
		private ToolStripButton fToolStripButtonPrint;
		private ToolStripButton fToolStripButtonPrintDialog;
		private ToolStripButton fToolStripButtonPageSetup;
		private ToolStripSeparator fToolStripSeparatorZoom;
		private ToolStripButton fToolStripButtonZoomOut;
		private ToolStripButton fToolStripButtonZoomIn;
		private ToolStripDropDownButton fToolStripDropDownButtonZoom;
		private ToolStripSeparator fToolStripSeparatorViewPages;
		private ToolStripButton fToolStripButtonViewPages1;
		private ToolStripButton fToolStripButtonViewPages2;
		private ToolStripButton fToolStripButtonViewPages3;
		private ToolStripButton fToolStripButtonViewPages4;
		private ToolStripButton fToolStripButtonViewPages6;
		/// <summary>
		/// ZoomIn, ZoomOut and EnableZoomDropDownButtons step through this menu by index, so it
		/// must hold only ToolStripMenuItem entries: Auto first, then percentages from largest to
		/// smallest.
		/// </summary>
		private ContextMenuStrip fContextMenuStripZoom;
		private ToolStripMenuItem fToolStripMenuItemZoomAuto;
		private ToolStripMenuItem fToolStripMenuItemZoom500;
		private ToolStripMenuItem fToolStripMenuItemZoom200;
		private ToolStripMenuItem fToolStripMenuItemZoom100;
		private ToolStripMenuItem fToolStripMenuItemZoom150;
		private ToolStripMenuItem fToolStripMenuItemZoom75;
		private ToolStripMenuItem fToolStripMenuItemZoom50;
		private ToolStripMenuItem fToolStripMenuItemZoom25;
		private ToolStripSeparator fToolStripSeparatorNavigation;
		private ToolStripLabel fToolStripLabelPage;
		/// <summary>
		/// The text of this box is the current page: GetCurrentPage reads it back, so navigation
		/// depends on it holding a number.
		/// </summary>
		private ToolStripTextBox fToolStripTextBoxCurrentPage;
		/// <summary>
		/// Shows the "of" text plus the counted pages once a preview pass has ended.
		/// </summary>
		private ToolStripLabel fToolStripLabelOfPages;
		private ToolStripButton fToolStripButtonPageFirst;
		private ToolStripButton fToolStripButtonPagePrevious;
		private ToolStripButton fToolStripButtonPageNext;
		private ToolStripButton fToolStripButtonPageLast;

		// Constructors ---------------------------------------

		///<summary>Constructs a new Form instance with a specified values.</summary>
		///<param name="document">The document to print.</param>
		///<param name="calcPageCount">The method called to calculate page count.</param>
		///<param name="printPreviewSettings">The window state and zoom of the preview dialog when displayed.</param>
		///<param name="uiStrings">The strings for the user interface.</param>
		public PrintPreviewForm(PrintDocument document, IntProvider calcPageCount, 
			iGPrintPreviewSettings printPreviewSettings, iGUIStrings uiStrings)
		{
			if (document == null)
				throw new ArgumentNullException("document");
			if (calcPageCount == null)
				throw new ArgumentNullException("calcPageCount");
			if (printPreviewSettings == null)
				throw new ArgumentNullException("printPreviewSettings");

			this.fDocument = document;
			this.fCalcPageCount = calcPageCount;
			this.fUIStrings = uiStrings;

			// Must run before the lines below, which set properties on the controls it creates.
			this.InitializeComponent();

			// The icon is read from a resource embedded in the assembly and located relative to
			// this type's namespace.
			this.Icon = new Icon(this.GetType(), "Resources.PrintPreviewIcon.ico");
			this.WindowState = printPreviewSettings.WindowState;

			// Each listed setting checks one zoom item. A Zoom value with no case leaves every
			// item unchecked, and SetZoom then changes nothing, keeping the designer's AutoZoom of
			// false.
			switch (printPreviewSettings.Zoom)
			{
			case iGPrintPreviewZoom.Auto:
				this.fToolStripMenuItemZoomAuto.Checked = true;
				break;
			case iGPrintPreviewZoom.Percent500:
				this.fToolStripMenuItemZoom500.Checked = true;
				break;
			case iGPrintPreviewZoom.Percent200:
				this.fToolStripMenuItemZoom200.Checked = true;
				break;
			case iGPrintPreviewZoom.Percent150:
				this.fToolStripMenuItemZoom150.Checked = true;
				break;
			case iGPrintPreviewZoom.Percent100:
				this.fToolStripMenuItemZoom100.Checked = true;
				break;
			case iGPrintPreviewZoom.Percent75:
				this.fToolStripMenuItemZoom75.Checked = true;
				break;
			case iGPrintPreviewZoom.Percent50:
				this.fToolStripMenuItemZoom50.Checked = true;
				break;
			case iGPrintPreviewZoom.Percent25:
				this.fToolStripMenuItemZoom25.Checked = true;
				break;
			}
			// SetZoom has to follow the checking because it reads the checked item.
			// EnableZoomDropDownButtons then disables Zoom in at 500% or Zoom out at 25%.
			this.SetZoom();
			this.EnableZoomDropDownButtons();

			// Localised strings replace the designer's English texts; the "of" text is also reused
			// by OnDocumentEndPrint.
			iGUIStringsPrintPreview s = uiStrings.PrintPreview;
			this.Text = s.Caption;
			this.fToolStripButtonPrint.ToolTipText = s.PrintButtonTip;
			this.fToolStripButtonPrintDialog.ToolTipText = s.PrintDialogButtonTip;
			this.fToolStripButtonPageSetup.ToolTipText = s.PageSetupButtonTip;
			this.fToolStripButtonZoomIn.ToolTipText = s.ZoomInButtonTip;
			this.fToolStripButtonZoomOut.ToolTipText = s.ZoomOutButtonTip;
			this.fToolStripDropDownButtonZoom.ToolTipText = s.ZoomDropDownButtonTip;
			this.fToolStripMenuItemZoomAuto.Text = s.ZoomAutoMenuItemText;

			this.fToolStripButtonViewPages1.ToolTipText = s.ViewPages1ButtonTip;
			this.fToolStripButtonViewPages2.ToolTipText = s.ViewPages2ButtonTip;
			this.fToolStripButtonViewPages3.ToolTipText = s.ViewPages3ButtonTip;
			this.fToolStripButtonViewPages4.ToolTipText = s.ViewPages4ButtonTip;
			this.fToolStripButtonViewPages6.ToolTipText = s.ViewPages6ButtonTip;

			this.fToolStripButtonPageFirst.ToolTipText = s.FirstPageButtonTip;
			this.fToolStripButtonPagePrevious.ToolTipText = s.PreviousPageButtonTip;
			this.fToolStripButtonPageNext.ToolTipText = s.NextPageButtonTip;
			this.fToolStripButtonPageLast.ToolTipText = s.LastPageButtonTip;
			this.fToolStripLabelPage.Text = s.PageLabelText;
			this.fToolStripTextBoxCurrentPage.ToolTipText = s.CurrentPageTextBoxTip;
			this.fToolStripLabelOfPages.Text = s.OfPagesLabelText;
		}

		// Methods --------------------------------------------

		// event handlers
		private void OnFPrintPreviewControlPaint(object sender, EventArgs e)
		{
			///<devdoc>
			/// Timer is used to fix problems with setting Document to the pper control.
			/// When the code is in the Form constructor, then there are sometimes problems: scrollbars are missing etc.
			///</devdoc>
			if (this.fPrintPreviewControl.Document == null)
			{
				// Attaching the document is deferred to a timer tick outside the paint. Paint can
				// fire again before the tick, so more than one timer may start. The null check in
				// OnTimerTick makes only the first tick attach the document; each timer ends on its
				// first tick.
				Timer t = new Timer();
				// A Windows Forms timer ticks on the UI thread, so OnTimerTick can touch the
				// controls directly; the 1 ms interval only makes it run after the current message
				// has been handled.
				t.Interval = 1;
				t.Tick += new EventHandler(OnTimerTick);
				t.Start();
			}
		}

		// event handlers
		private void OnTimerTick(object sender, EventArgs e)
		{
			// A later tick finds the document already attached and only stops its timer.
			if (this.fPrintPreviewControl.Document == null)
			{
				// Counting restarts at zero for each pass, since the preview control raises
				// PrintPage once for each page it renders.
				this.fPageCount = 0;

				// These handlers are added here and removed in OnDocumentEndPrint, so each pass
				// has one subscription; a pass restarted by page setup subscribes again without
				// doubling them.
				this.fDocument.PrintPage += this.OnDocumentPrintPage;
				this.fDocument.EndPrint += this.OnDocumentEndPrint;
				// Saved before the control gets the document, so that OnDocumentEndPrint can put
				// it back.
				this.fPrintController = this.fDocument.PrintController;
				// Assigning the document lets the control render it, and InvalidatePreview makes
				// it regenerate the pages rather than reuse earlier ones.
				this.fPrintPreviewControl.Document = this.fDocument;
				this.fPrintPreviewControl.InvalidatePreview();
			}

			// Disposing the timer also stops it, so each timer ticks at most once.
			Timer t = sender as Timer;
			t.Dispose();
		}

		// event handlers
		private void OnDocumentPrintPage(object sender, PrintPageEventArgs e)
		{
			// Called once for each page rendered during the preview pass; the hook is removed
			// before later prints, so printing does not change this count.
			this.fPageCount++;
		}

		// event handlers
		private void OnDocumentEndPrint(object sender, PrintEventArgs e)
		{
			// For example, five rendered pages and an "of" text of "of" give the label "of 5".
			this.fToolStripLabelOfPages.Text = this.fUIStrings.PrintPreview.OfPagesLabelText + " " + this.fPageCount;
			// Each finished pass, including one restarted by page setup, returns the view to page
			// 1 and checks the navigation buttons against the new count.
			this.SetCurrentPage(1);

			// Unsubscribing here keeps prints started from the toolbar from counting pages or
			// resetting the view. BeginInvoke below queues the controller restore on the form's
			// message loop, so it runs after this handler has returned.
			this.fDocument.EndPrint -= this.OnDocumentEndPrint;
			this.fDocument.PrintPage -= this.OnDocumentPrintPage;
			// The controller is put back once the preview's pass has ended, so that printing
			// goes to the printer.
			this.BeginInvoke(new MethodInvoker(delegate { this.fDocument.PrintController = this.fPrintController; }));
		}

		///<summary>Verifies if key pressed is digit or BackSpace.</summary>
		///<remarks>Is hooked to fToolStripTextBoxCurrentPage.KeyPress event.</remarks>
		private void OnFToolStripTextBoxCurrentPageKeyPress(object sender, KeyPressEventArgs e)
		{
			///<devdoc>
			///'\r' is Enter.
			///'\b' is BackSpace.
			///</devdoc>
			if (e.KeyChar == '\r')
			{
				// Enter commits the typed page: empty text means page 1, and any other number is
				// clamped to 1..fPageCount, so with 5 pages typing 9 shows page 5 and typing 0
				// shows page 1. Digits and BackSpace reach the box, and any other character is
				// swallowed by setting Handled.
				int n;
				if (string.IsNullOrEmpty(this.fToolStripTextBoxCurrentPage.Text)) 
					n = 1;
				else
				{
					// GetCurrentPage also yields 1 when the text does not parse, such as a number
					// too large for int.
					n = this.GetCurrentPage();
					if (n < 1)
						n = 1;
					else if (n > this.fPageCount)
						n = this.fPageCount;
				}
				// SetCurrentPage rewrites the box, so the clamped value replaces what was typed.
				this.SetCurrentPage(n);
			} 
			else if (Char.IsDigit(e.KeyChar) || e.KeyChar == '\b')
			{ // do nothing
			} 
			else
				e.Handled = true;
		}

		// miscelaneous
		private void EnableNavigationDropDownButtons()
		{
			// The buttons are compared with the ends by equality, not by range. On page 1 of 5,
			// First and Previous are off; on page 5, Next and Last are off; pages in between
			// enable all four.
			int n = this.GetCurrentPage();
			this.fToolStripButtonPageFirst.Enabled = this.fToolStripButtonPagePrevious.Enabled = (n != 1);
			this.fToolStripButtonPageLast.Enabled = this.fToolStripButtonPageNext.Enabled = (n != this.fPageCount);
		}

		// miscelaneous
		private void SetCurrentPage(int pageNumber)
		{
			// The text is written first because EnableNavigationDropDownButtons reads the page
			// back from the box. StartPage is zero-based, so page 1 maps to 0.
			this.fToolStripTextBoxCurrentPage.Text = pageNumber.ToString();
			this.EnableNavigationDropDownButtons();
			this.fPrintPreviewControl.StartPage = pageNumber - 1;
		}

		// miscelaneous
		private int GetCurrentPage()
		{
			int n;
			// Any text that does not parse as int, empty text included, counts as page 1.
			return int.TryParse(this.fToolStripTextBoxCurrentPage.Text, out n) ? n : 1;
		}

		// miscelaneous
		private void SetChecked(ToolStripMenuItem menuItem)
		{
			// Clearing every item first leaves a single check, which SetZoom and the button
			// enabling rely on.
			this.ResetChecked();
			menuItem.Checked = true;
			this.SetZoom();
			this.EnableZoomDropDownButtons();
		}

		// miscelaneous
		private void ZoomOut()
		{
			// From Auto, Zoom out goes to 100%; otherwise it moves one item down to the next
			// smaller percentage. For example, 150% at index 3 becomes 100% at index 4, and at
			// 25%, index 7 of 8, nothing changes.
			if (this.fToolStripMenuItemZoomAuto.Checked)
			{
				this.ResetChecked();
				this.fToolStripMenuItemZoom100.Checked = true;
			}
			else
			{
				int i = this.GetChecked();
				// With no item checked, 100% is checked without clearing first, since there is
				// nothing to clear.
				if (i < 0)
					this.fToolStripMenuItemZoom100.Checked = true;
				else if (i < this.fContextMenuStripZoom.Items.Count - 1)
				{
					this.ResetChecked();
					((ToolStripMenuItem)this.fContextMenuStripZoom.Items[i+1]).Checked = true;
				}
			}
			// SetZoom and the button enabling run on every path, even when the checked item stays
			// the same.
			this.SetZoom();
			this.EnableZoomDropDownButtons();
		}

		// miscelaneous
		private void ZoomIn()
		{
			// From Auto, Zoom in also goes to 100%; otherwise it moves one item up and stops at
			// 500% (index 1), so stepping never reaches Auto at index 0. For example, 100% at
			// index 4 becomes 150% at index 3.
			if (this.fToolStripMenuItemZoomAuto.Checked)
			{
				this.ResetChecked();
				this.fToolStripMenuItemZoom100.Checked = true;
			}
			else
			{
				int i = this.GetChecked();
				if (i < 0)
					this.fToolStripMenuItemZoom100.Checked = true;
				else if (i > 1)
				{
					this.ResetChecked();
					((ToolStripMenuItem)this.fContextMenuStripZoom.Items[i-1]).Checked = true;
				}
			}
			this.SetZoom();
			this.EnableZoomDropDownButtons();
		}

		// miscelaneous
		private int GetChecked()
		{
			// Returns the index of the first checked menu item, or -1 when none is checked; every
			// item is cast, so a non-menu item in the list would throw InvalidCastException.
			for (int i = 0; i < this.fContextMenuStripZoom.Items.Count; i++)
			{
				if (((ToolStripMenuItem)this.fContextMenuStripZoom.Items[i]).Checked)
					return i;
			}
			return -1;
		}

		// miscelaneous
		private void ResetChecked()
		{
			foreach (ToolStripMenuItem i in this.fContextMenuStripZoom.Items)
			{
				i.Checked = false;
			}
		}

		// miscelaneous
		private void SetZoom()
		{
			// The first checked item in this chain wins. Auto switches on AutoZoom, and each
			// percentage sets Zoom as a scale factor, so 75% gives 0.75; with no checked item the
			// control is left unchanged.
			if (this.fToolStripMenuItemZoomAuto.Checked)
				this.fPrintPreviewControl.AutoZoom = true;
			else if (this.fToolStripMenuItemZoom500.Checked)
				this.fPrintPreviewControl.Zoom = 5.0;
			else if (this.fToolStripMenuItemZoom200.Checked)
				this.fPrintPreviewControl.Zoom = 2.0;
			else if (this.fToolStripMenuItemZoom150.Checked)
				this.fPrintPreviewControl.Zoom = 1.5;
			else if (this.fToolStripMenuItemZoom100.Checked)
				this.fPrintPreviewControl.Zoom = 1.0;
			else if (this.fToolStripMenuItemZoom75.Checked)
				this.fPrintPreviewControl.Zoom = 0.75;
			else if (this.fToolStripMenuItemZoom50.Checked)
				this.fPrintPreviewControl.Zoom = 0.5;
			else if (this.fToolStripMenuItemZoom25.Checked)
				this.fPrintPreviewControl.Zoom = 0.25;
		}

		// miscelaneous
		private void EnableZoomDropDownButtons()
		{
			// Index 1 is 500% and the last index is 25%, the two ends of the range; Auto at index
			// 0, or no check at -1, leaves both buttons enabled.
			int i = this.GetChecked();
			this.fToolStripButtonZoomIn.Enabled = i != 1;
			this.fToolStripButtonZoomOut.Enabled = i != (this.fContextMenuStripZoom.Items.Count - 1);
		}

		// miscelaneous
		private void SetViewPages(int rowsColumns)
		{
			///<devdoc>
			/// Note: rowsCoumns is the number of pages (rows column).
			///</devdoc>
			this.fToolStripButtonViewPages1.Checked = rowsColumns == 1;
			this.fToolStripButtonViewPages2.Checked = rowsColumns == 2;
			this.fToolStripButtonViewPages3.Checked = rowsColumns == 3;
			this.fToolStripButtonViewPages4.Checked = rowsColumns == 4;
			this.fToolStripButtonViewPages6.Checked = rowsColumns == 6;
			// A value outside 1, 2, 3, 4 and 6 unchecks every button above and, matching no case,
			// leaves Rows and Columns as they were. Four pages map to a 2 by 2 grid, and six to 2
			// rows of 3.
			switch (rowsColumns)
			{
			case 1:
				this.fPrintPreviewControl.Rows = 1;
				this.fPrintPreviewControl.Columns = 1;
				break;
			case 2:
			   this.fPrintPreviewControl.Rows = 1;
			   this.fPrintPreviewControl.Columns = 2;
			   break;
			case 3:
				this.fPrintPreviewControl.Rows = 1;
				this.fPrintPreviewControl.Columns = 3;
				break;
			case 4:
				this.fPrintPreviewControl.Rows = 2;
				this.fPrintPreviewControl.Columns = 2;
				break;
			case 6:
				this.fPrintPreviewControl.Rows = 2;
				this.fPrintPreviewControl.Columns = 3;
				break;
			}
		}

		// event handlers
		///<summary>Prints without showing prit dialog.</summary>
		private void OnFToolStripButtonPrintClick(object sender, EventArgs e)
		{
			// The current range is saved, the print is forced to all pages, and the saved range is
			// restored in finally. That way a range left in the document's settings does not apply
			// here, and it survives even when Print throws.
			PrintRange printRange = this.fDocument.PrinterSettings.PrintRange;
			this.fDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
			try
			{
				this.fDocument.Print();
			}
			finally
			{
				this.fDocument.PrinterSettings.PrintRange = printRange;
			}
		}

		// event handlers
		///<summary>Shows print dialog.</summary>
		private void OnFToolStripButtonPrintDialogClick(object sender, EventArgs e)
		{
			// The dialog edits the document's PrinterSettings directly; AllowSomePages enables the
			// page-range choice, and UseEXDialog selects the newer dialog style on Windows.
			PrintDialog dlg = new PrintDialog();
			dlg.Document = this.fDocument;
			dlg.UseEXDialog = true;
			dlg.AllowSomePages = true;

			PrintRange printRange = this.fDocument.PrinterSettings.PrintRange;
			// Mono's dialog leaves its own controller on the document, which would send the next
			// preview pass to the printer.
			PrintController printController = this.fDocument.PrintController;
			// The dialog opens with All pages selected whatever range was left from before. The
			// caller's range and controller are restored afterwards, whether the dialog is
			// cancelled, accepted or throws.
			this.fDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
			try
			{
				// Print runs only on OK, using whatever range the user chose; cancelling prints
				// nothing.
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					this.fDocument.Print();
				}
			}
			finally
			{
				this.fDocument.PrinterSettings.PrintRange = printRange;
				this.fDocument.PrintController = printController;
			}
		}

		// event handlers
		///<summary>Shows page setup dialog.</summary>
		private void OnFToolStripButtonPageSetupClick(object sender, EventArgs e)
		{
			// The dialog is shown again while the margins fall outside the printable area and the
			// user answers No. Yes keeps the margins, and a dialog result other than OK ends the
			// loop with nothing to refresh.
			DialogResult result;
			do 
			{
				result = iGPrintManager.ShowPageSetupDialog(fDocument);
				if (result != DialogResult.OK)
					break;
				if (!iGPrintManager.AreMarginsOutOfPrintableArea(fDocument))
					break;
				DialogResult r = MessageBox.Show(this, fUIStrings.Warnings.PageMarginsOutOfPrintableArea,
					fUIStrings.Warnings.Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				if (r == DialogResult.Yes)
					break;
				// Cancel on the warning leaves without the page count and preview refresh below.
				if (r == DialogResult.Cancel)
					return;
			}
			while (true);

			if (result == DialogResult.OK)
			{
				// Clearing Document makes the next Paint or Invalidated event start a new attach,
				// which counts the pages again under the new settings.
				this.fPrintPreviewControl.Document = null; // recalculate page count
				// The page count is taken from the caller's provider here and used for the print
				// dialog's page range. fPageCount is refreshed separately by the preview pass.
				int pgcount = this.fCalcPageCount();
				iGPrintManager.SetPageRange(fDocument, pgcount);
				// Invalidate both repaints the control and raises Invalidated, so the new attach
				// starts without waiting for some other paint.
				this.fPrintPreviewControl.Invalidate(); // ensure repaint
			}
		}

		// event handlers
		///<summary>Zooms out.</summary>
		private void OnFToolStripButtonZoomOutClick(object sender, EventArgs e)
		{
			this.ZoomOut();
		}

		// event handlers
		///<summary>Zooms in.</summary>
		private void OnFToolStripButtonZoomInClick(object sender, EventArgs e)
		{
			this.ZoomIn();
		}

		// event handlers
		///<summary>Shows the dialog with 1 page.</summary>
		private void OnFToolStripButtonViewPages1Click(object sender, EventArgs e)
		{
			this.SetViewPages(1);
		}

		// event handlers
		///<summary>Shows the dialog with 2 page.</summary>
		private void OnFToolStripButtonViewPages2Click(object sender, EventArgs e)
		{
			this.SetViewPages(2);
		}

		// event handlers
		///<summary>Shows the dialog with 3 page.</summary>
		private void OnFToolStripButtonViewPages3Click(object sender, EventArgs e)
		{
			this.SetViewPages(3);
		}

		// event handlers
		///<summary>Shows the dialog with 4 page.</summary>
		private void OnFToolStripButtonViewPages4Click(object sender, EventArgs e)
		{
			this.SetViewPages(4);
		}

		// event handlers
		///<summary>Shows the dialog with 6 page.</summary>
		private void OnFToolStripButtonViewPages6Click(object sender, EventArgs e)
		{
			this.SetViewPages(6);
		}

		// event handlers
		///<summary>Sets the current page number to the first page.</summary>
		private void OnFToolStripButtonPageFirstClick(object sender, EventArgs e)
		{
			this.SetCurrentPage(1);
		}

		// event handlers
		///<summary>Sets the current page number to the previous page.</summary>
		private void OnFToolStripButtonPagePreviousClick(object sender, EventArgs e)
		{
			// Steps from the value in the page box; the buttons are disabled at page 1 and at the
			// last page, which keeps the steps in range.
			this.SetCurrentPage(this.GetCurrentPage() - 1);
		}

		// event handlers
		///<summary>Sets the current page number to the next page.</summary>
		private void OnFToolStripButtonPageNextClick(object sender, EventArgs e)
		{
			this.SetCurrentPage(this.GetCurrentPage() + 1);
		}

		// event handlers
		///<summary>Sets the current page number to the lat page.</summary>
		private void OnFToolStripButtonPageLastClick(object sender, EventArgs e)
		{
			// Goes to fPageCount, the count from the latest finished preview pass.
			this.SetCurrentPage(this.fPageCount);
		}
		// event handlers
		///<summary>Sets the current zoom to the clicked menu item.</summary>
		private void OnFContextMenuStripMenuItemsClick(object sender, EventArgs e)
		{
			// Every zoom menu item shares this handler, so sender is the item that was clicked.
			this.SetChecked(sender as ToolStripMenuItem);
		}

		// designer
		protected override void Dispose(bool disposing)
		{
			// components owns the image list and the zoom menu, which InitializeComponent created
			// with it; the controls on the form are disposed by the base Form.
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		// designer
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintPreviewForm));
			this.fPrintPreviewControl = new PrintPreviewControl();
			this.fImageList = new ImageList(this.components);
			this.fToolStrip = new ToolStrip();
			this.fToolStripButtonPrint = new ToolStripButton();
			this.fToolStripButtonPrintDialog = new ToolStripButton();
			this.fToolStripButtonPageSetup = new ToolStripButton();
			this.fToolStripSeparatorZoom = new ToolStripSeparator();
			this.fToolStripButtonZoomIn = new ToolStripButton();
			this.fToolStripButtonZoomOut = new ToolStripButton();
			this.fToolStripDropDownButtonZoom = new ToolStripDropDownButton();
			this.fContextMenuStripZoom = new ContextMenuStrip(this.components);
			this.fToolStripMenuItemZoomAuto = new ToolStripMenuItem();
			this.fToolStripMenuItemZoom500 = new ToolStripMenuItem();
			this.fToolStripMenuItemZoom200 = new ToolStripMenuItem();
			this.fToolStripMenuItemZoom150 = new ToolStripMenuItem();
			this.fToolStripMenuItemZoom100 = new ToolStripMenuItem();
			this.fToolStripMenuItemZoom75 = new ToolStripMenuItem();
			this.fToolStripMenuItemZoom50 = new ToolStripMenuItem();
			this.fToolStripMenuItemZoom25 = new ToolStripMenuItem();
			this.fToolStripSeparatorViewPages = new ToolStripSeparator();
			this.fToolStripButtonViewPages1 = new ToolStripButton();
			this.fToolStripButtonViewPages2 = new ToolStripButton();
			this.fToolStripButtonViewPages3 = new ToolStripButton();
			this.fToolStripButtonViewPages4 = new ToolStripButton();
			this.fToolStripButtonViewPages6 = new ToolStripButton();
			this.fToolStripSeparatorNavigation = new ToolStripSeparator();
			this.fToolStripButtonPageFirst = new ToolStripButton();
			this.fToolStripButtonPagePrevious = new ToolStripButton();
			this.fToolStripLabelPage = new ToolStripLabel();
			this.fToolStripTextBoxCurrentPage = new ToolStripTextBox();
			this.fToolStripLabelOfPages = new ToolStripLabel();
			this.fToolStripButtonPageNext = new ToolStripButton();
			this.fToolStripButtonPageLast = new ToolStripButton();
			this.fToolStrip.SuspendLayout();
			this.fContextMenuStripZoom.SuspendLayout();
			this.SuspendLayout();
			// 
			// fPrintPreviewControl
			// 
			this.fPrintPreviewControl.AutoZoom = false;
			this.fPrintPreviewControl.Dock = DockStyle.Fill;
			this.fPrintPreviewControl.Location = new Point(0, 25);
			this.fPrintPreviewControl.Name = "fPrintPreviewControl";
			this.fPrintPreviewControl.Size = new Size(592, 428);
			this.fPrintPreviewControl.TabIndex = 0;
			this.fPrintPreviewControl.Paint += new PaintEventHandler(this.OnFPrintPreviewControlPaint);
			// Mono's PrintPreviewControl raises no Paint event: the form's Shown and the control's
			// Invalidated start the same deferred attach there.
			this.fPrintPreviewControl.Invalidated += new InvalidateEventHandler(this.OnFPrintPreviewControlPaint);
			this.Shown += new EventHandler(this.OnFPrintPreviewControlPaint);
			// 
			// fImageList
			// 
			this.fImageList.ImageStream = (ImageListStreamer)resources.GetObject("fImageList.ImageStream");
			this.fImageList.TransparentColor = Color.Transparent;
			this.fImageList.Images.SetKeyName(0, "Print");
			this.fImageList.Images.SetKeyName(1, "PrintDialog");
			this.fImageList.Images.SetKeyName(2, "PageSetup");
			this.fImageList.Images.SetKeyName(3, "ZoomOut");
			this.fImageList.Images.SetKeyName(4, "ZoomIn");
			this.fImageList.Images.SetKeyName(5, "Zoom");
			this.fImageList.Images.SetKeyName(6, "ViewPages1");
			this.fImageList.Images.SetKeyName(7, "ViewPages2");
			this.fImageList.Images.SetKeyName(8, "ViewPages3");
			this.fImageList.Images.SetKeyName(9, "ViewPages4");
			this.fImageList.Images.SetKeyName(10, "ViewPages6");
			// 
			// fToolStrip
			// 
			this.fToolStrip.Items.AddRange(new ToolStripItem[] {
				this.fToolStripButtonPrint,
				this.fToolStripButtonPrintDialog,
				this.fToolStripButtonPageSetup,
				this.fToolStripSeparatorZoom,
				this.fToolStripButtonZoomIn,
				this.fToolStripButtonZoomOut,
				this.fToolStripDropDownButtonZoom,
				this.fToolStripSeparatorViewPages,
				this.fToolStripButtonViewPages1,
				this.fToolStripButtonViewPages2,
				this.fToolStripButtonViewPages3,
				this.fToolStripButtonViewPages4,
				this.fToolStripButtonViewPages6,
				this.fToolStripSeparatorNavigation,
				this.fToolStripButtonPageFirst,
				this.fToolStripButtonPagePrevious,
				this.fToolStripLabelPage,
				this.fToolStripTextBoxCurrentPage,
				this.fToolStripLabelOfPages,
				this.fToolStripButtonPageNext,
				this.fToolStripButtonPageLast});
			this.fToolStrip.Location = new Point(0, 0);
			this.fToolStrip.Name = "fToolStrip";
			this.fToolStrip.RenderMode = ToolStripRenderMode.Professional;
			this.fToolStrip.Size = new Size(592, 25);
			this.fToolStrip.TabIndex = 1;
			this.fToolStrip.Text = "toolStrip1";
			// 
			// fToolStripButtonPrint
			// 
			this.fToolStripButtonPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonPrint.Image = (Image)resources.GetObject("fToolStripButtonPrint.Image");
			this.fToolStripButtonPrint.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonPrint.Name = "fToolStripButtonPrint";
			this.fToolStripButtonPrint.Size = new Size(23, 22);
			this.fToolStripButtonPrint.Text = "toolStripButton1";
			this.fToolStripButtonPrint.ToolTipText = "Print";
			this.fToolStripButtonPrint.Click += new EventHandler(this.OnFToolStripButtonPrintClick);
			// 
			// fToolStripButtonPrintDialog
			// 
			this.fToolStripButtonPrintDialog.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonPrintDialog.Image = (Image)resources.GetObject("fToolStripButtonPrintDialog.Image");
			this.fToolStripButtonPrintDialog.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonPrintDialog.Name = "fToolStripButtonPrintDialog";
			this.fToolStripButtonPrintDialog.Size = new Size(23, 22);
			this.fToolStripButtonPrintDialog.Text = "fToolStripButtonPrintDialog";
			this.fToolStripButtonPrintDialog.ToolTipText = "Print...";
			this.fToolStripButtonPrintDialog.Click += new EventHandler(this.OnFToolStripButtonPrintDialogClick);
			// 
			// fToolStripButtonPageSetup
			// 
			this.fToolStripButtonPageSetup.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonPageSetup.Image = (Image)resources.GetObject("fToolStripButtonPageSetup.Image");
			this.fToolStripButtonPageSetup.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonPageSetup.Name = "fToolStripButtonPageSetup";
			this.fToolStripButtonPageSetup.Size = new Size(23, 22);
			this.fToolStripButtonPageSetup.Text = "fToolStripButtonPageSetup";
			this.fToolStripButtonPageSetup.ToolTipText = "Page setup...";
			this.fToolStripButtonPageSetup.Click += new EventHandler(this.OnFToolStripButtonPageSetupClick);
			// 
			// fToolStripSeparatorZoom
			// 
			this.fToolStripSeparatorZoom.Name = "fToolStripSeparatorZoom";
			this.fToolStripSeparatorZoom.Size = new Size(6, 25);
			// 
			// fToolStripButtonZoomIn
			// 
			this.fToolStripButtonZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonZoomIn.Image = (Image)resources.GetObject("fToolStripButtonZoomIn.Image");
			this.fToolStripButtonZoomIn.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonZoomIn.Name = "fToolStripButtonZoomIn";
			this.fToolStripButtonZoomIn.Size = new Size(23, 22);
			this.fToolStripButtonZoomIn.Text = "Zoom in";
			this.fToolStripButtonZoomIn.Click += new EventHandler(this.OnFToolStripButtonZoomInClick);
			// 
			// fToolStripButtonZoomOut
			// 
			this.fToolStripButtonZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonZoomOut.Image = (Image)resources.GetObject("fToolStripButtonZoomOut.Image");
			this.fToolStripButtonZoomOut.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonZoomOut.Name = "fToolStripButtonZoomOut";
			this.fToolStripButtonZoomOut.Size = new Size(23, 22);
			this.fToolStripButtonZoomOut.Text = "Zoom out";
			this.fToolStripButtonZoomOut.Click += new EventHandler(this.OnFToolStripButtonZoomOutClick);
			// 
			// fToolStripDropDownButtonZoom
			// 
			this.fToolStripDropDownButtonZoom.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripDropDownButtonZoom.DropDown = this.fContextMenuStripZoom;
			this.fToolStripDropDownButtonZoom.Image = (Image)resources.GetObject("fToolStripDropDownButtonZoom.Image");
			this.fToolStripDropDownButtonZoom.ImageTransparentColor = Color.Magenta;
			this.fToolStripDropDownButtonZoom.Name = "fToolStripDropDownButtonZoom";
			this.fToolStripDropDownButtonZoom.Size = new Size(29, 22);
			this.fToolStripDropDownButtonZoom.Text = "fToolStripDropDownButtonZoom";
			this.fToolStripDropDownButtonZoom.ToolTipText = "Zoom";
			// 
			// fContextMenuStripZoom
			// 
			this.fContextMenuStripZoom.Items.AddRange(new ToolStripItem[] {
				this.fToolStripMenuItemZoomAuto,
				this.fToolStripMenuItemZoom500,
				this.fToolStripMenuItemZoom200,
				this.fToolStripMenuItemZoom150,
				this.fToolStripMenuItemZoom100,
				this.fToolStripMenuItemZoom75,
				this.fToolStripMenuItemZoom50,
				this.fToolStripMenuItemZoom25});
			this.fContextMenuStripZoom.Name = "fContextMenuStripZoom";
			this.fContextMenuStripZoom.OwnerItem = this.fToolStripDropDownButtonZoom;
			this.fContextMenuStripZoom.Size = new Size(103, 180);
			// 
			// fToolStripMenuItemZoomAuto
			// 
			this.fToolStripMenuItemZoomAuto.Name = "fToolStripMenuItemZoomAuto";
			this.fToolStripMenuItemZoomAuto.Size = new Size(102, 22);
			this.fToolStripMenuItemZoomAuto.Text = "Auto";
			this.fToolStripMenuItemZoomAuto.Click += new EventHandler(this.OnFContextMenuStripMenuItemsClick);
			// 
			// fToolStripMenuItemZoom500
			// 
			this.fToolStripMenuItemZoom500.Name = "fToolStripMenuItemZoom500";
			this.fToolStripMenuItemZoom500.Size = new Size(102, 22);
			this.fToolStripMenuItemZoom500.Text = "500%";
			this.fToolStripMenuItemZoom500.Click += new EventHandler(this.OnFContextMenuStripMenuItemsClick);
			// 
			// fToolStripMenuItemZoom200
			// 
			this.fToolStripMenuItemZoom200.Name = "fToolStripMenuItemZoom200";
			this.fToolStripMenuItemZoom200.Size = new Size(102, 22);
			this.fToolStripMenuItemZoom200.Text = "200%";
			this.fToolStripMenuItemZoom200.Click += new EventHandler(this.OnFContextMenuStripMenuItemsClick);
			// 
			// fToolStripMenuItemZoom150
			// 
			this.fToolStripMenuItemZoom150.Name = "fToolStripMenuItemZoom150";
			this.fToolStripMenuItemZoom150.Size = new Size(102, 22);
			this.fToolStripMenuItemZoom150.Text = "150%";
			this.fToolStripMenuItemZoom150.Click += new EventHandler(this.OnFContextMenuStripMenuItemsClick);
			// 
			// fToolStripMenuItemZoom100
			// 
			this.fToolStripMenuItemZoom100.Name = "fToolStripMenuItemZoom100";
			this.fToolStripMenuItemZoom100.Size = new Size(102, 22);
			this.fToolStripMenuItemZoom100.Text = "100%";
			this.fToolStripMenuItemZoom100.Click += new EventHandler(this.OnFContextMenuStripMenuItemsClick);
			// 
			// fToolStripMenuItemZoom75
			// 
			this.fToolStripMenuItemZoom75.Name = "fToolStripMenuItemZoom75";
			this.fToolStripMenuItemZoom75.Size = new Size(102, 22);
			this.fToolStripMenuItemZoom75.Text = "75%";
			this.fToolStripMenuItemZoom75.Click += new EventHandler(this.OnFContextMenuStripMenuItemsClick);
			// 
			// fToolStripMenuItemZoom50
			// 
			this.fToolStripMenuItemZoom50.Name = "fToolStripMenuItemZoom50";
			this.fToolStripMenuItemZoom50.Size = new Size(102, 22);
			this.fToolStripMenuItemZoom50.Text = "50%";
			this.fToolStripMenuItemZoom50.Click += new EventHandler(this.OnFContextMenuStripMenuItemsClick);
			// 
			// fToolStripMenuItemZoom25
			// 
			this.fToolStripMenuItemZoom25.Name = "fToolStripMenuItemZoom25";
			this.fToolStripMenuItemZoom25.Size = new Size(102, 22);
			this.fToolStripMenuItemZoom25.Text = "25%";
			this.fToolStripMenuItemZoom25.Click += new EventHandler(this.OnFContextMenuStripMenuItemsClick);
			// 
			// fToolStripSeparatorViewPages
			// 
			this.fToolStripSeparatorViewPages.Name = "fToolStripSeparatorViewPages";
			this.fToolStripSeparatorViewPages.Size = new Size(6, 25);
			// 
			// fToolStripButtonViewPages1
			// 
			this.fToolStripButtonViewPages1.Checked = true;
			this.fToolStripButtonViewPages1.CheckState = CheckState.Checked;
			this.fToolStripButtonViewPages1.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonViewPages1.Image = (Image)resources.GetObject("fToolStripButtonViewPages1.Image");
			this.fToolStripButtonViewPages1.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonViewPages1.Name = "fToolStripButtonViewPages1";
			this.fToolStripButtonViewPages1.Size = new Size(23, 22);
			this.fToolStripButtonViewPages1.Text = "fToolStripButtonViewPages1";
			this.fToolStripButtonViewPages1.ToolTipText = "One page";
			this.fToolStripButtonViewPages1.Click += new EventHandler(this.OnFToolStripButtonViewPages1Click);
			// 
			// fToolStripButtonViewPages2
			// 
			this.fToolStripButtonViewPages2.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonViewPages2.Image = (Image)resources.GetObject("fToolStripButtonViewPages2.Image");
			this.fToolStripButtonViewPages2.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonViewPages2.Name = "fToolStripButtonViewPages2";
			this.fToolStripButtonViewPages2.Size = new Size(23, 22);
			this.fToolStripButtonViewPages2.Text = "fToolStripButtonViewPages2";
			this.fToolStripButtonViewPages2.ToolTipText = "Two pages";
			this.fToolStripButtonViewPages2.Click += new EventHandler(this.OnFToolStripButtonViewPages2Click);
			// 
			// fToolStripButtonViewPages3
			// 
			this.fToolStripButtonViewPages3.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonViewPages3.Image = (Image)resources.GetObject("fToolStripButtonViewPages3.Image");
			this.fToolStripButtonViewPages3.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonViewPages3.Name = "fToolStripButtonViewPages3";
			this.fToolStripButtonViewPages3.Size = new Size(23, 22);
			this.fToolStripButtonViewPages3.Text = "fToolStripButtonViewPages3";
			this.fToolStripButtonViewPages3.ToolTipText = "Three pages";
			this.fToolStripButtonViewPages3.Click += new EventHandler(this.OnFToolStripButtonViewPages3Click);
			// 
			// fToolStripButtonViewPages4
			// 
			this.fToolStripButtonViewPages4.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonViewPages4.Image = (Image)resources.GetObject("fToolStripButtonViewPages4.Image");
			this.fToolStripButtonViewPages4.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonViewPages4.Name = "fToolStripButtonViewPages4";
			this.fToolStripButtonViewPages4.Size = new Size(23, 22);
			this.fToolStripButtonViewPages4.Text = "fToolStripButtonViewPages4";
			this.fToolStripButtonViewPages4.ToolTipText = "Four pages";
			this.fToolStripButtonViewPages4.Click += new EventHandler(this.OnFToolStripButtonViewPages4Click);
			// 
			// fToolStripButtonViewPages6
			// 
			this.fToolStripButtonViewPages6.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonViewPages6.Image = (Image)resources.GetObject("fToolStripButtonViewPages6.Image");
			this.fToolStripButtonViewPages6.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonViewPages6.Name = "fToolStripButtonViewPages6";
			this.fToolStripButtonViewPages6.Size = new Size(23, 22);
			this.fToolStripButtonViewPages6.Text = "fToolStripButtonViewPages6";
			this.fToolStripButtonViewPages6.ToolTipText = "Six pages";
			this.fToolStripButtonViewPages6.Click += new EventHandler(this.OnFToolStripButtonViewPages6Click);
			// 
			// fToolStripSeparatorNavigation
			// 
			this.fToolStripSeparatorNavigation.Name = "fToolStripSeparatorNavigation";
			this.fToolStripSeparatorNavigation.Size = new Size(6, 25);
			// 
			// fToolStripButtonPageFirst
			// 
			this.fToolStripButtonPageFirst.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonPageFirst.Image = (Image)resources.GetObject("fToolStripButtonPageFirst.Image");
			this.fToolStripButtonPageFirst.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonPageFirst.Name = "fToolStripButtonPageFirst";
			this.fToolStripButtonPageFirst.Size = new Size(23, 22);
			this.fToolStripButtonPageFirst.Text = "toolStripButton1";
			this.fToolStripButtonPageFirst.ToolTipText = "First page";
			this.fToolStripButtonPageFirst.Click += new EventHandler(this.OnFToolStripButtonPageFirstClick);
			// 
			// fToolStripButtonPagePrevious
			// 
			this.fToolStripButtonPagePrevious.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonPagePrevious.Image = (Image)resources.GetObject("fToolStripButtonPagePrevious.Image");
			this.fToolStripButtonPagePrevious.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonPagePrevious.Name = "fToolStripButtonPagePrevious";
			this.fToolStripButtonPagePrevious.Size = new Size(23, 22);
			this.fToolStripButtonPagePrevious.Text = "toolStripButton1";
			this.fToolStripButtonPagePrevious.ToolTipText = "Previous page";
			this.fToolStripButtonPagePrevious.Click += new EventHandler(this.OnFToolStripButtonPagePreviousClick);
			// 
			// fToolStripLabelPage
			// 
			this.fToolStripLabelPage.Name = "fToolStripLabelPage";
			this.fToolStripLabelPage.Size = new Size(33, 22);
			this.fToolStripLabelPage.Text = "Page";
			// 
			// fToolStripTextBoxCurrentPage
			// 
			this.fToolStripTextBoxCurrentPage.Name = "fToolStripTextBoxCurrentPage";
			this.fToolStripTextBoxCurrentPage.Size = new Size(40, 25);
			this.fToolStripTextBoxCurrentPage.Text = "1";
			this.fToolStripTextBoxCurrentPage.ToolTipText = "Current page";
			this.fToolStripTextBoxCurrentPage.KeyPress += new KeyPressEventHandler(this.OnFToolStripTextBoxCurrentPageKeyPress);
			// 
			// fToolStripLabelOfPages
			// 
			this.fToolStripLabelOfPages.Name = "fToolStripLabelOfPages";
			this.fToolStripLabelOfPages.Size = new Size(18, 22);
			this.fToolStripLabelOfPages.Text = "of";
			// 
			// fToolStripButtonPageNext
			// 
			this.fToolStripButtonPageNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonPageNext.Image = (Image)resources.GetObject("fToolStripButtonPageNext.Image");
			this.fToolStripButtonPageNext.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonPageNext.Name = "fToolStripButtonPageNext";
			this.fToolStripButtonPageNext.Size = new Size(23, 22);
			this.fToolStripButtonPageNext.Text = "toolStripButton1";
			this.fToolStripButtonPageNext.ToolTipText = "Next page";
			this.fToolStripButtonPageNext.Click += new EventHandler(this.OnFToolStripButtonPageNextClick);
			// 
			// fToolStripButtonPageLast
			// 
			this.fToolStripButtonPageLast.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.fToolStripButtonPageLast.Image = (Image)resources.GetObject("fToolStripButtonPageLast.Image");
			this.fToolStripButtonPageLast.ImageTransparentColor = Color.Magenta;
			this.fToolStripButtonPageLast.Name = "fToolStripButtonPageLast";
			this.fToolStripButtonPageLast.Size = new Size(23, 22);
			this.fToolStripButtonPageLast.Text = "toolStripButton1";
			this.fToolStripButtonPageLast.ToolTipText = "Last page";
			this.fToolStripButtonPageLast.Click += new EventHandler(this.OnFToolStripButtonPageLastClick);
			// 
			// PrintPreviewForm
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(592, 453);
			this.Controls.Add(this.fPrintPreviewControl);
			this.Controls.Add(this.fToolStrip);
			this.Name = "iGPrintPreviewDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Print Preview";
			this.fToolStrip.ResumeLayout(false);
			this.fToolStrip.PerformLayout();
			this.fContextMenuStripZoom.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
