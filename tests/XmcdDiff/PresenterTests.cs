// The comparison tool's window jobs, run through DiffPresenter with a view that records what it gets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using PublicDomain.Utility;
using VALBEZA.XmcdDiff;

namespace Tests.XmcdDiff
{
	/// <summary>
	/// A fake IDiffView that keeps every page, error, div text and tooltip it is given, and whose
	/// Init, PickLeft, PickRight and CloseProgress raise the events a window would, so tests can
	/// drive DiffPresenter without a form.
	/// </summary>
	class RecordingView : IDiffView
	{
		public event DiffViewFileSelectedHandler LeftFileSelected, RightFileSelected;
		public event NoArgsEventHandler RequestDisplayDiff, DiffProgressDlgClosing, Initialized;
		public List<string> Pages = new List<string>(), Errors = new List<string>();
		public Dictionary<string, string> Divs = new Dictionary<string, string>(), Tooltips = new Dictionary<string, string>();
		public bool Ready, ProgressShown;
		/// <summary>
		/// Set when HideDiffProgress is called, which lets a test wait for a comparison running on
		/// another thread.
		/// </summary>
		public ManualResetEvent Completed = new ManualResetEvent(false);

		public void OnDiffReady(bool ready) { Ready = ready; }
		public void DisplayError(string errorText) { Errors.Add(errorText); }
		public void DisplayDiff(string html) { Pages.Add(html); }
		public string LeftTitle { get; set; }
		public string RightTitle { get; set; }
		/// <summary>
		/// A fixed colour lets the tests find it in the generated page.
		/// </summary>
		public string backgroundColorAsString { get { return "#123456"; } }
		public CultureInfo UICulture { get { return CultureInfo.InvariantCulture; } }
		public void SetDivContents(string divName, string contents) { Divs[divName] = contents; }
		public void SetDivTooltipText(string divName, string text) { Tooltips[divName] = text; }
		public void AdjustVericalSize() { }
		public void ShowDiffProgress() { ProgressShown = true; }
		public void HideDiffProgress() { Completed.Set(); }
		/// <summary>
		/// Raising an event with no subscriber throws NullReferenceException, so these helpers work
		/// only once DiffPresenter has subscribed.
		/// </summary>
		public void Init() { Initialized(); }
		public void PickLeft(string path) { LeftFileSelected(path); }
		public void PickRight(string path) { RightFileSelected(path); }
		public void CloseProgress() { DiffProgressDlgClosing(); }
	}

	[TestFixture]
	public class PresenterTests
	{
		string dir;

		[SetUp]
		public void MakeFolder()
		{
			// A unique folder per test, deleted with everything in it in TearDown.
			dir = Path.Combine(Path.GetTempPath(), "xmcddiff-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
		}

		[TearDown]
		public void RemoveFolder() { Directory.Delete(dir, true); }

		string MakeFile(string name)
		{
			string path = Path.Combine(dir, name);
			File.WriteAllText(path, "<worksheet/>");
			return path;
		}

		[Test]
		public void DefaultPageIsShownOnceTheViewIsInitialized()
		{
			RecordingView view = new RecordingView();
			new DiffPresenter(view, new XmcdDiffModel());
			Assert.AreEqual(0, view.Pages.Count);		// nothing is written before the browser has its page
			view.Init();

			string page = view.Pages[0];
			StringAssert.DoesNotContain("[[", page);
			// The page must carry each element that is later filled by id.
			foreach (string id in new[] { "title_source", "title_target", "diff_source", "diff_target", "paneHeight" })
				StringAssert.Contains("id=\"" + id + "\"", page);
			StringAssert.Contains("var regionList = new Array();", page);
			StringAssert.Contains("background-color:#123456", page);
			StringAssert.Contains("function XmcdDiffInit()", page);
			StringAssert.Contains("function Slider(", page);
			// No legend appears before a comparison has run.
			StringAssert.DoesNotContain("class=\"DiffLegend\"", page);
			Assert.AreEqual("No file selected", view.Divs["title_source"]);
			Assert.AreEqual("No file selected", view.Divs["title_target"]);
			Assert.IsFalse(view.Ready);
		}

		[Test]
		public void PickingBothFilesEnablesCompare()
		{
			RecordingView view = new RecordingView();
			XmcdDiffModel model = new XmcdDiffModel();
			new DiffPresenter(view, model);
			string left = MakeFile("a.xmcd"), right = MakeFile("b.xmcd"), other = MakeFile("c.xmcd");

			view.PickLeft(left);
			Assert.IsFalse(view.Ready);
			Assert.AreEqual(left, view.Divs["title_source"]);
			view.PickRight(right);
			Assert.IsTrue(view.Ready);
			Assert.AreEqual(right, model.RightFilePath);
			// Picking both files only enables comparing; nothing is written to the diff panes yet.
			Assert.IsFalse(view.Divs.ContainsKey("diff_source"));

			view.PickLeft(other);				// another file blanks the old result
			Assert.AreEqual("", view.Divs["diff_source"]);
			// A path that does not exist is reported through DisplayError and leaves the model's
			// right path as it was.
			view.PickRight(Path.Combine(dir, "missing.xmcd"));
			Assert.AreEqual(1, view.Errors.Count);
			StringAssert.Contains("missing.xmcd", view.Errors[0]);
			Assert.AreEqual(right, model.RightFilePath);
		}

		[Test]
		public void FailedCompareShowsTheErrorPage()
		{
			RecordingView view = new RecordingView();
			XmcdDiffModel model = new XmcdDiffModel();
			// The .txt extension makes the comparison fail, and the long left name lets the title
			// be shortened.
			model.LeftFilePath = MakeFile("left-worksheet-with-a-long-name.txt");
			model.RightFilePath = MakeFile("right.txt");
			new DiffPresenter(view, model);
			view.Init();						// both paths given: the comparison starts at once
			view.CloseProgress();				// a cancel request while it runs
			// HideDiffProgress sets Completed, so a signal means the worker is done; the 10 second
			// wait bounds a hang.
			Assert.IsTrue(view.Completed.WaitOne(10000));

			Assert.IsTrue(view.ProgressShown);
			string page = view.Pages[0];
			StringAssert.Contains("<p class=\"error\">The worksheets could not be compared.</p>", page);
			StringAssert.Contains("Unsupported file extension", page);
			Assert.AreEqual(0, view.Errors.Count);
			// A long path shows as "... " and its last 45 characters, while the tooltip keeps the
			// full path.
			Assert.AreEqual("... " + model.LeftFilePath.Substring(model.LeftFilePath.Length - 45), view.Divs["title_source"]);
			Assert.AreEqual(model.LeftFilePath, view.Tooltips["title_source"]);
			Assert.AreEqual(model.RightFilePath, view.Tooltips["title_target"]);
		}

		[Test]
		public void CancelButtonOfTheProgressDialogCallsBack()
		{
			int cancels = 0;
			SynchronizationContext context = SynchronizationContext.Current;
			using (Form owner = new Form())
			using (DiffProgressDlg dlg = new DiffProgressDlg(() => cancels++))
			{
				owner.Show();
				dlg.ShowWindow(owner);
				foreach (Control c in dlg.Controls)
					if (c is Button) ((Button)c).PerformClick();
			}
			SynchronizationContext.SetSynchronizationContext(context);	// the forms put in their own
			Assert.AreEqual(1, cancels);
		}

		[Test]
		public void CommandLineSwitchesAndPaths()
		{
			CommandLineArguments args = new CommandLineArguments(
				new[] { "-Locale", "zh-Hans", "left.xmcd", "right.xmcd", "--nochangefiles" });
			Assert.AreEqual("zh-Hans", args["locale"]);
			Assert.AreEqual("true", args["NoChangeFiles"]);
			Assert.AreEqual(2, args.PositionalArgCount);
			Assert.AreEqual("left.xmcd", args[0]);
			Assert.AreEqual("right.xmcd", args[1]);
			// A missing position or name gives null rather than throwing.
			Assert.IsNull(args[2]);
			Assert.IsNull(args["missing"]);

			// The /name:value and -name=value forms take the text after the separator.
			args = new CommandLineArguments(new[] { "/locale:de-DE", "-nochangefiles=1", "only.xmcd" });
			Assert.AreEqual("de-DE", args["locale"]);
			Assert.AreEqual("1", args["nochangefiles"]);
			Assert.AreEqual(1, args.PositionalArgCount);

			// A value given as its own argument is taken whole, even with : and = inside.
			Assert.AreEqual("C:\\a=b.xmcd", new CommandLineArguments(new[] { "-in", "C:\\a=b.xmcd" })["in"]);
		}
	}
}
