using System.Text;

namespace Mpl
{
	/// <summary>
	/// Mpl Globals
	/// </summary>
	internal struct Global
	{
		/// <summary>
		/// The Encoding I/O encoding pages.
		/// </summary>
		public static Encoding	Utf8Encoding = new UTF8Encoding();

		public static Encoding current;
	}

}
