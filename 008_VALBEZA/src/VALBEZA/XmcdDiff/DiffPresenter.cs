/*
 * Mediates between the comparison window and the comparison model. Choosing a file stores its path
 * in the model and enables Compare once both paths are set; Compare shows the progress dialog,
 * disables the button and runs the model's comparison on a BackgroundWorker. The worker fills the
 * tokens of an embedded HTML template and inlines script files, leaving that page or an error page
 * in _compareXhtml for the completion handler to write to the view with shortened titles and
 * full-path tooltips.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.ComponentModel;
using System.Text;
using System.Threading;
using VALBEZA.XmcdDiff.Properties;

namespace VALBEZA.XmcdDiff
{
	internal class DiffPresenter
	{
		#region Public Interface

		public DiffPresenter(IDiffView view, IDiffModel model)
		{
			string exeLocation = Assembly.GetExecutingAssembly().Location;
			// This forward-slash form replaces [[CurrentDirectory]] in the page and is also the
			// base for the script file reads below.
			_applicationDirectory = Path.GetDirectoryName(exeLocation).Replace('\\', '/');

			_view = view;
			_view.LeftFileSelected += View_OnLeftFileSelected;
			_view.RightFileSelected += View_OnRightFileSelected;
			_view.RequestDisplayDiff += View_OnDisplayDiff;
			_view.DiffProgressDlgClosing += View_DiffProgressDlgClosing;
			_backgroundWorker = new BackgroundWorker();
			_backgroundWorker.WorkerSupportsCancellation = true;
			_backgroundWorker.DoWork += this.BackgroundCompare;
			_backgroundWorker.RunWorkerCompleted += this.CompareCompleted;

			// Must be set before OnViewInitialized, which reads the model's paths.
			_model = model;

			// The page calls need the browser's Document, which exists once the view's blank
			// page has loaded and the view raises Initialized.
			_view.Initialized += OnViewInitialized;
		}

		/// <summary>
		/// With both paths already set the comparison starts at once; otherwise the template is
		/// rendered with the model's empty content.
		/// </summary>
		void OnViewInitialized()
		{
			// in the ctools environment, the user may have preselected one or two files
			// to diff before the dialog was opened.

			if (EnableDisableReady())
				View_OnDisplayDiff();		// perform the compare
			else
				ShowDefaultView();		// Give the HTML view something to show
		}

		private void ShowDefaultView()
		{
			// Runs on the UI thread when the view is initialized, so a missing script file throws
			// here instead of becoming an error page.
			_view.DisplayDiff(GetTransformedText());
			
			// Don't want the default view to look like we're still waiting on a signal ...
			this._view.SetDivContents("title_source", "No file selected");
			// Both titles are set after DisplayDiff, since writing a page replaces the title divs.
			this._view.SetDivContents("title_target", "No file selected");
		}

		void View_DiffProgressDlgClosing()
		{
			_backgroundWorker.CancelAsync();
		}

		void View_OnDisplayDiff()
		{
			try
			{
				// The progress dialog appears only when both paths are set, but the worker starts
				// either way; RunWorkerAsync throws InvalidOperationException while a comparison
				// is still running, and that is reported through DisplayError.
				if (EnableDisableReady())
					_view.ShowDiffProgress();
				// The button stays disabled until CompareCompleted calls EnableDisableReady.
				_view.OnDiffReady(false);
				_backgroundWorker.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				_view.DisplayError(ex.Message);
			}
		}

		/// <summary>
		/// File paths sometimes get REAL long, chop it off at the front
		/// </summary>
		/// <param name="longPath"></param>
		/// <returns></returns>
		private string ChopFilePath(string longPath)
		{
			const int MAX_PATH_CHARS = 45;
			string newPath = longPath;
			if (longPath.Length > MAX_PATH_CHARS)
			{
				// Example: a 60-character path keeps its last 45 characters and becomes 49 long
				// with the "... " prefix; 45 or fewer are returned unchanged.
				newPath = longPath.Substring(longPath.Length - MAX_PATH_CHARS);
				newPath = "... " + newPath;
			}
			return newPath;
		}

		void CompareCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// _compareXhtml holds the comparison page or the error page, since BackgroundCompare
			// catches its own exceptions; the page is written before the title divs it contains
			// are filled.
			_view.DisplayDiff(_compareXhtml);
			string leftFileTitle = ChopFilePath(_model.LeftFilePath);
			string rightFileTitle = ChopFilePath(_model.RightFilePath);
			this._view.SetDivContents("title_source", leftFileTitle);
			this._view.SetDivContents("title_target", rightFileTitle);
			this._view.SetDivTooltipText("title_source", _model.LeftFilePath);
			this._view.SetDivTooltipText("title_target", _model.RightFilePath);
			_view.AdjustVericalSize();      // the frame loaded event isn't reliably called.
			this._view.HideDiffProgress();
			this.EnableDisableReady();
		}

		private void BackgroundCompare(object sender, DoWorkEventArgs e)
		{
			try
			{
				// The worker thread does not take the view's culture, so it is set here for the
				// localized strings that GetTransformedText and the error page use.
				Thread.CurrentThread.CurrentUICulture = _view.UICulture;
				this._model.Compare();			// do the comparison, update the model
				_compareXhtml = GetTransformedText();
			}
			catch (Exception ex)
			{
				// Braces in the style block are doubled because the text goes through
				// string.Format; {0} gets the localized generic message, while {1} and {2}, the
				// exception message and stack trace, go in a list the style hides.
				string errorTemplate =
					"<html>\r\n" +
					"\t\t\t\t\t\t\t\t\t\t     <head>\r\n" +
					"\t\t\t\t\t\t\t\t\t\t        <title>Comparison Error</title>\r\n" +
					"\t\t\t\t\t\t\t\t\t\t\t\t  <style type=\"text/css\">\r\n" +
					"\t\t\t\t\t\t\t\t\t\t\t\t\t  p.error {{ color:red; }}\r\n" +
					"\t\t\t\t\t\t\t\t\t\t\t\t\t  dl.info {{ display:none; }}\r\n" +
					"\t\t\t\t\t\t\t\t\t\t\t\t  </style>\r\n" +
					"\t\t\t\t\t\t\t\t\t\t     </head>\r\n" +
					"\t\t\t\t\t\t\t\t\t\t     <body>\r\n" +
					"\t\t\t\t\t\t\t\t\t\t        <p class=\"error\">{0}</p>\r\n" +
					"\t\t\t\t\t\t\t\t\t\t        <dl class=\"info\"><dt>Message</dt><dd>{1}</dd><dt>Stack Trace</dt><dd><pre>{2}</pre></dd></dl>\r\n" +
					"\t\t\t\t\t\t\t\t\t\t     </body>\r\n" +
					"\t\t\t\t\t\t\t\t\t\t  </html>";
				_compareXhtml = string.Format(errorTemplate, Resources.Error_GenericProblem, ex.Message, ex.StackTrace);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Given the template and our working data, produce a dynamically-filled out definition of a web page
		/// </summary>
		/// <returns></returns>
		private string GetTransformedText()
		{
			string html = GetTemplate();

			// Replace strings
			html = html.Replace("[[CurrentDirectory]]", _applicationDirectory);
			html = html.Replace("[[RegionListArray]]", _model.RegionListArray);

			// Stays empty when SourceXhtml is empty, so [[DiffLegend]] is simply removed; with
			// counts 3, 1 and 2 it shows three boxes reading Changed: 3, Removed: 1 and Added: 2
			// in the localized words.
			string diffLegend = "";

			// Only want to show number of changes if this is actually a diff, not just a file read
			if (_model.SourceXhtml != "")
			{
				diffLegend =
					"\r\n\t\t\t\t\t<div class=\"DiffChanged\" style=\"float:left;\"><div class=\"DiffLegend\">{0}: {1}</div></div>\r\n" +
					"\t\t\t\t\t<div class=\"DiffRemoved\" style=\"float:left;\"><div class=\"DiffLegend\">{2}: {3}</div></div>\r\n" +
					"\t\t\t\t\t<div class=\"DiffAdded\" style=\"float:left;\"><div class=\"DiffLegend\">{4}: {5}</div></div>\r\n\t\t\t\t\t";
				diffLegend = string.Format(diffLegend,
				   Resources.Changed, _model.DiffResults.ChangeCount,
				   Resources.Removed, _model.DiffResults.RemoveCount,
				   Resources.Added, _model.DiffResults.AddCount);
			}

			html = html.Replace("[[source_output]]", _model.SourceXhtml);
			html = html.Replace("[[target_output]]", _model.TargetXhtml);
			html = html.Replace("[[DiffLegend]]", diffLegend);

			html = html.Replace("[[NextText]]", Resources.Next);
			html = html.Replace("[[PreviousText]]", Resources.Previous);
			html = html.Replace("[[Zoom]]", Resources.Zoom);

			html = html.Replace("[[BackgroundColor]]", _view.backgroundColorAsString);

			// Javascript: can't find any other way to do this that omits linefeeds ...
			StreamReader sr = new StreamReader(_applicationDirectory + "\\Scripts\\ClientScripts.js");
			using (sr)
			{
				html = html.Replace("[[ClientScripts]]", sr.ReadToEnd());
			}
			sr = new StreamReader(_applicationDirectory + "\\Scripts\\XmcdDiff.js");
			using(sr)
			{
				html = html.Replace("[[XmcdDiff]]", sr.ReadToEnd());
			}
			sr = new StreamReader(_applicationDirectory + "\\Scripts\\slider\\js\\range.js");
			using (sr)
			{
				html = html.Replace("[[Range]]", sr.ReadToEnd());
			}
			sr = new StreamReader(_applicationDirectory + "\\Scripts\\slider\\js\\timer.js");
			using (sr)
			{
				html = html.Replace("[[Timer]]", sr.ReadToEnd());
			}
			sr = new StreamReader(_applicationDirectory + "\\Scripts\\slider\\js\\slider.js");
			using (sr)
			{
				html = html.Replace("[[Slider]]", sr.ReadToEnd());
			}

			return html;
		}

		/// <summary>
		/// Read our HTML template from our assembly
		/// </summary>
		/// <returns></returns>
		private string GetTemplate()
		{
			Assembly thisAssembly;
			Stream myStream;
			thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();

			// The manifest name is the default namespace plus folder and file name; if it does not
			// match, the stream is null and the StreamReader constructor throws.
			myStream = thisAssembly.GetManifestResourceStream("VALBEZA.XmcdDiff.Resources.XmcdDiffTemplate.html");
			using (StreamReader sr = new StreamReader(myStream, Encoding.UTF8))
				return sr.ReadToEnd();
		}

		/// <summary>
		/// Client notifies us of a new file pathname
		/// </summary>
		/// <param name="path"></param>
		void View_OnRightFileSelected(string path)
		{
			try
			{
				// The target pane is blanked only when a different file, compared
				// case-insensitively, replaces a previous one, so re-picking the same file keeps
				// the shown result.
				if (!File.Exists(path))
					throw new FileNotFoundException(string.Format("File not found: {0}", path), path);
				if (this._model.RightFilePath != null)
					if (!_model.RightFilePath.Equals(path, StringComparison.CurrentCultureIgnoreCase))
						this._view.SetDivContents("diff_target", "");   // different file: blank the div

				this._model.RightFilePath = path;
				// The full path is shown here; it is shortened only after a comparison.
				this._view.SetDivContents("title_target", path);
				this.EnableDisableReady();
			}
			catch (Exception e)
			{
				_view.DisplayError(e.Message);
			}
		}

		/// <summary>
		/// Client notifies us of a new file pathname
		/// </summary>
		/// <param name="path"></param>
		void View_OnLeftFileSelected(string path)
		{
			try
			{
				if (!File.Exists(path))
					throw new FileNotFoundException(string.Format("File not found: {0}", path), path);
				if (this._model.LeftFilePath != null)
					if (!_model.LeftFilePath.Equals(path, StringComparison.CurrentCultureIgnoreCase))
						this._view.SetDivContents("diff_source", "");	// different file: blank the div

				_model.LeftFilePath = path;
				this._view.SetDivContents("title_source", path);
				this.EnableDisableReady();
			}
			catch (Exception e)
			{
				_view.DisplayError(e.Message);
			}
		}

		/// <summary>
		/// Ensure that the view knows if we're ready to compare.
		/// </summary>
		/// <returns></returns>
		bool EnableDisableReady()
		{
			// Only null counts as unset, so an empty path still enables Compare.
			bool readyToDiff = _model.LeftFilePath != null && _model.RightFilePath != null;
			_view.OnDiffReady(readyToDiff);
			return readyToDiff;
		}
		#endregion

		#region Private

		private IDiffView _view;
		private IDiffModel _model;
		/// <summary>
		/// Written by the worker and read in CompareCompleted, which BackgroundWorker raises only
		/// after DoWork returns.
		/// </summary>
		private string _compareXhtml;
		private BackgroundWorker _backgroundWorker;

		private string _applicationDirectory;

		#endregion
	}
}
