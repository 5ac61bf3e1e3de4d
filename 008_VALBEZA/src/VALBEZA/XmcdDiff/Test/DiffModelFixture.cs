/*
 * Checks that XmcdDiffModel.Compare on the asset files throws FileNotFoundException; the test
 * passes only if that exception escapes Compare.
 */
using NUnit.Framework;

namespace VALBEZA.XmcdDiff.Test
{
	[TestFixture]
	public class DiffModelFixture : XmcdDiffTestBase
	{
		[ExpectedException(typeof(System.IO.FileNotFoundException))]
		[Test]
		public void LoadTemplateFails()
		{
			XmcdDiffModel model = new XmcdDiffModel();
			model.LeftFilePath = this.MakeAssetPath(@"Test\TestFiles\left.xmcd");
			model.RightFilePath = this.MakeAssetPath(@"Test\TestFiles\right.xmcd");
			model.Compare();
		}
	}
}
