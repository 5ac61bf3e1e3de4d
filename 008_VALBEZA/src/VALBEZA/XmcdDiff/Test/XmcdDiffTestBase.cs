/*
 * Resolves test asset paths against the folder holding the test assembly, not the working
 * directory.
 */
using System.IO;
using System.Reflection;

namespace VALBEZA.XmcdDiff.Test
{
	public class XmcdDiffTestBase
	{
		public string MakeAssetPath(string relativePath)
		{
			string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			return Path.Combine(path, relativePath);
		}
	}
}
