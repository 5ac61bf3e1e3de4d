/*
 * Drives the presenter through mock view events. One view, model and presenter are created lazily
 * and kept in static fields, so every test shares them and state left by one test, such as error
 * text or selected paths, carries into the next. Each property getter calls CreateMVP, so tests
 * work whether or not fixture setup ran first.
 */
using NUnit.Framework;

namespace VALBEZA.XmcdDiff.Test
{
	[TestFixture]
	public class TestDiff : XmcdDiffTestBase
	{
		#region Private Stuff

		private static MockDiffView _view;
		private static MockDiffModel _model;
		private static DiffPresenter _presenter;

		private MockDiffView View
		{
			get { CreateMVP(); return _view; }
		}
		private MockDiffModel Model
		{
			get { CreateMVP(); return _model; }
		}
		private DiffPresenter Presenter
		{
			get { CreateMVP(); return _presenter; }
		}

		/// <summary>
		/// Test fixture setup: create one MVP group for use across all test functions
		/// </summary>
		[TestFixtureSetUp]
		public void CreateMVP()
		{
			if (_view == null)
			{
				_view = new MockDiffView();
				_model = new MockDiffModel();
				_presenter = new DiffPresenter(_view, _model);
			}
		}
		#endregion

		#region Compare tests

		[Test]
		public void TestDiffFiles()
		{
			View.FireLeftFileSelected(MakeAssetPath(@"Test\TestFiles\left.xmcd"));
			View.FireRightFileSelected(MakeAssetPath(@"Test\TestFiles\right.xmcd"));
			View.FireDisplayDiff();
			Assert.IsTrue(View._errorText == null || View._errorText.Length == 0);
		}

		[Test]
		public void TestFileNotFound()
		{
			// Relies on no earlier test having left error text on the shared mock view.
			Assert.IsTrue(View._errorText == null || View._errorText.Length == 0);
			View.FireLeftFileSelected(MakeAssetPath(@"Test\TestFiles\doesnotexist.xmcd"));
			View.FireRightFileSelected(MakeAssetPath(@"Test\TestFiles\right.xmcd"));
			View.FireDisplayDiff();
			Assert.IsTrue(View._errorText.Length > 0);
		}
		#endregion
	}
}
