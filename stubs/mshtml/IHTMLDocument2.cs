/*
 * Stand-in for the one member of Microsoft's mshtml interop assembly that the comparison view
 * calls. Bound as a dispatch interface by the document interface's IID and close's dispatch id, so
 * on Windows the call reaches the browser document's own close; only that member is declared.
 */
using System.Runtime.InteropServices;

namespace mshtml
{
	[ComImport, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IHTMLDocument2
	{
		[DispId(1057)]
		void close();
	}
}
