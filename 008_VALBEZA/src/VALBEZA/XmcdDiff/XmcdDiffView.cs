/*
 * Hosts the comparison window: left and right browse buttons, a Compare button and an embedded
 * browser showing the generated HTML. User actions only raise events, and the presenter answers
 * through the IDiffView methods to enable the button, show errors, write the page and fill its
 * divs by element id. The browser first loads a blank page so that Document exists for those
 * calls, and that load raises Initialized. A lazily created progress dialog is shown and hidden
 * around each comparison.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mshtml;
using VALBEZA.XmcdDiff;

namespace VALBEZA.XmcdDiff
{
	public class XmcdDiffView : Form, IDiffView
	{
		
		#region Public Interface

		public XmcdDiffView(System.Globalization.CultureInfo uiCulture)
		{
			_uiCulture = uiCulture;
			// Set before InitializeComponent so that ApplyResources and the Properties.Resources
			// lookups below use this culture rather than the thread's previous one.
			System.Threading.Thread.CurrentThread.CurrentUICulture = _uiCulture;
			this.InitializeComponent();
			// The blank page gives the browser the Document that DisplayDiff and the div setters
			// use, and its completed load raises Initialized.
			_webBrowser.Navigate("about:blank");
			_browseLeft.Text = Properties.Resources.BrowseLeft;
			_browseRight.Text = Properties.Resources.BrowseRight;
			_btnDoDiff.Text = Properties.Resources.Compare;
		}

		/// <summary>
		/// The client has selected a file to compare
		/// </summary>
		public event DiffViewFileSelectedHandler LeftFileSelected;

		/// <summary>
		/// The client has selected a file
		/// </summary>
		public event DiffViewFileSelectedHandler RightFileSelected;

		/// <summary>
		/// The client button has been clicked
		/// </summary>
		public event NoArgsEventHandler RequestDisplayDiff;

		/// <summary>
		/// The user canceled the "Signal comparison in progress" dialog
		/// </summary>
		public event NoArgsEventHandler DiffProgressDlgClosing;

		/// <summary>
		/// The client was initialized
		/// </summary>
		public event NoArgsEventHandler Initialized;

		/// <summary>
		/// Enables or disables the Diff button
		/// </summary>
		/// <param name="readyToDiff"></param>
		public void OnDiffReady(bool readyToDiff)
		{
			// Control may not be instantiated 
			if (_btnDoDiff != null)
				_btnDoDiff.Enabled = readyToDiff;
		}

		/// <summary>
		///  The client has an error to display
		/// </summary>
		/// <param name="errorText"></param>
		public void DisplayError(string errorText)
		{
			MessageBox.Show(errorText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Displays the HTML in the browser
		/// </summary>
		/// <param name="html"></param>
		public void DisplayDiff(string html)
		{
			// Opening a new document discards the previous page, so every element set later must
			// come from this HTML; the DOM close ends the write so the page finishes loading.
			this._webBrowser.Document.OpenNew(false);
			this._webBrowser.Document.Write(html);
			IHTMLDocument2 doc = (IHTMLDocument2)_webBrowser.Document.DomDocument;
			doc.close();
		}

		/// <summary>
		/// Sets the inner HTML of the given DIV
		/// </summary>
		/// <param name="divName"></param>
		/// <param name="contents"></param>
		public void SetDivContents(string divName, string contents)
		{
			// Looks up the id in the page currently written; an unknown id is ignored, and
			// contents are parsed as HTML markup, not shown as plain text.
			HtmlElement div = _webBrowser.Document.GetElementById(divName);
			if (div != null)
				div.InnerHtml = contents;
		}
		/// <summary>
		/// Sets the tooltip text (full pathname) for the given DIV
		/// </summary>
		/// <param name="divName"></param>
		/// <param name="text"></param>
		public void SetDivTooltipText(string divName, string text)
		{
			// The title attribute shows as the hover tooltip, here the full path behind a
			// shortened title.
			HtmlElement div = _webBrowser.Document.GetElementById(divName);
			if (div != null)
				div.SetAttribute("title", text);
		}

		/// <summary>
		/// Passes the browser's height to the document
		/// </summary>
		public void AdjustVericalSize()
		{
			SetVerticalSizeInDocument();
		}

		#endregion

		#region Progress Dialog

		/// <summary>
		/// Shows the "Comparison in progress..." dialog
		/// </summary>
		public void ShowDiffProgress()
		{
			// Created once and reused; passing the event's delegate copies its current
			// subscribers, so handlers added to DiffProgressDlgClosing later are not called.
			if (_dlg == null)
				_dlg = new DiffProgressDlg(this.DiffProgressDlgClosing);
			if (!_dlg.Visible)
				_dlg.ShowWindow(this);
		}

		/// <summary>
		/// Hides the "Comparison in progress..." dialog
		/// </summary>
		public void HideDiffProgress()
		{
			if (_dlg != null)
				_dlg.Hide();
		}

		#endregion

		#region Remove controls

		public void RemoveInteractiveControls()
		{
			// Move the browser control down to take over the spot where the browse buttons were
			if (_browseLeft != null)
			{
				// Example: browser top 40 and button top 8 give delta 32; the browser moves up to
				// 8 and grows by 32, so its bottom edge stays put. Once the buttons are gone
				// _browseLeft is null and this is skipped.
				int delta = _webBrowser.Top - _browseLeft.Top;
				_webBrowser.Top = _browseLeft.Top;
				_webBrowser.Height += delta;
			}

			this.RemoveControl<Button>(ref _browseLeft);
			this.RemoveControl<Button>(ref _browseRight);
			this.RemoveControl<Button>(ref _btnDoDiff);
		}

		/// <summary>
		/// Takes the field by reference so it can be nulled after disposal; a second call finds the
		/// null field absent from Controls and does nothing, which is why OnDiffReady checks for
		/// null.
		/// </summary>
		private void RemoveControl<T>(ref T childCtrl) where T : Control
		{
			if (this.Controls.Contains(childCtrl))
			{
				this.Controls.Remove(childCtrl);
				childCtrl.Dispose();
				childCtrl = null;
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Left title (outer legend)
		/// </summary>
		public string LeftTitle { get { return ""; } set { } }

		/// <summary>
		/// Right title (outer legend)
		/// </summary>
		public string RightTitle { get { return ""; } set { } }

		/// <summary>
		/// The client's background color in the form "#rrggbb"
		/// </summary>
		public string backgroundColorAsString
		{
			get
			{
				// Two lowercase hex digits per channel, alpha ignored; R=240, G=240, B=240 gives
				// "#f0f0f0", which the presenter puts in the page as its background.
				return string.Format("#{0}{1}{2}",
					BackColor.R.ToString("x2"),
					BackColor.G.ToString("x2"),
					BackColor.B.ToString("x2"));
			}
		}

		/// <summary>
		/// UI culture used for display
		/// </summary>
		public System.Globalization.CultureInfo UICulture
		{
			get { return _uiCulture; }
		} System.Globalization.CultureInfo _uiCulture;

		#endregion

		#region Event Handling

		/// <summary>
		/// Event handler function called when the left "Browse" button is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _browseLeft_Click(object sender, EventArgs e)
		{
			PickFile(this.LeftFileSelected);
		}

		/// <summary>
		/// Event handler function called when the right "Browse" button is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _browseRight_Click(object sender, EventArgs e)
		{
			PickFile(RightFileSelected);
		}

		private void PickFile(DiffViewFileSelectedHandler fileSelected)
		{
			// The selection event is raised only when the user confirms the dialog; cancelling
			// keeps the current path.
			if (_openFileDialog.ShowDialog(this) == DialogResult.OK)
				fileSelected(_openFileDialog.FileName);
		}

		/// <summary>
		/// Event handler function called when the "Diff" button is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _btnDoDiff_Click(object sender, EventArgs e)
		{
			this.RequestDisplayDiff();
		}

		/// <summary>
		/// Event handler function called when the frame region is resized.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void _onResize(object sender, EventArgs e)
		{
			// Wired to both the form's Resize and the browser's ClientSizeChanged, so the page
			// learns the new height either way.
			SetVerticalSizeInDocument();
		}

		/// <summary>
		/// Called when the browser has completed loading the document
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void _onDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			if (Initialized != null)
				Initialized();
		}

		#endregion

		#region Private Stuff

		private DiffProgressDlg _dlg = null;
		private string _html;

		private void SetVerticalSizeInDocument()
		{
			HtmlElement div = _webBrowser.Document.GetElementById("paneHeight");
			if (div != null)
			{
				// The page reads its pane height from the value attribute of the paneHeight
				// element; a client height of 600 is written as "595". Pages without that element,
				// such as the blank start page, are skipped.
				int height = _webBrowser.ClientSize.Height - 5;
				div.SetAttribute("value", height.ToString());
			}
		}

		#endregion

		#region Generated Designer Code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmcdDiffView));
			this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this._webBrowser = new System.Windows.Forms.WebBrowser();
			this._browseLeft = new System.Windows.Forms.Button();
			this._browseRight = new System.Windows.Forms.Button();
			this._btnDoDiff = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _openFileDialog
			// 
			resources.ApplyResources(this._openFileDialog, "_openFileDialog");
			// 
			// _webBrowser
			// 
			this._webBrowser.AllowWebBrowserDrop = false;
			resources.ApplyResources(this._webBrowser, "_webBrowser");
			this._webBrowser.CausesValidation = false;
			this._webBrowser.IsWebBrowserContextMenuEnabled = false;
			this._webBrowser.Name = "_webBrowser";
			this._webBrowser.ScriptErrorsSuppressed = true;
			this._webBrowser.ScrollBarsEnabled = false;
			this._webBrowser.Url = new System.Uri("about:blank", System.UriKind.Absolute);
			this._webBrowser.ClientSizeChanged += new System.EventHandler(this._onResize);
			this._webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this._onDocumentCompleted);
			// 
			// _browseLeft
			// 
			resources.ApplyResources(this._browseLeft, "_browseLeft");
			this._browseLeft.Name = "_browseLeft";
			this._browseLeft.UseVisualStyleBackColor = true;
			this._browseLeft.Click += new System.EventHandler(this._browseLeft_Click);
			// 
			// _browseRight
			// 
			resources.ApplyResources(this._browseRight, "_browseRight");
			this._browseRight.Name = "_browseRight";
			this._browseRight.UseVisualStyleBackColor = true;
			this._browseRight.Click += new System.EventHandler(this._browseRight_Click);
			// 
			// _btnDoDiff
			// 
			resources.ApplyResources(this._btnDoDiff, "_btnDoDiff");
			this._btnDoDiff.Name = "_btnDoDiff";
			this._btnDoDiff.UseVisualStyleBackColor = true;
			this._btnDoDiff.Click += new System.EventHandler(this._btnDoDiff_Click);
			// 
			// XmcdDiffView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._btnDoDiff);
			this.Controls.Add(this._browseRight);
			this.Controls.Add(this._browseLeft);
			this.Controls.Add(this._webBrowser);
			this.Name = "XmcdDiffView";
			this.Resize += new System.EventHandler(this._onResize);
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private OpenFileDialog _openFileDialog;
		private WebBrowser _webBrowser;
		private Button _browseLeft;
		private Button _browseRight;
		private Button _btnDoDiff;
	}
}
