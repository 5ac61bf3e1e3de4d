/*
 * Exposes a single pointer-based copy that forwards its target and source straight to a Module1
 * routine.
 */
namespace std
{
	[global::System.Runtime.CompilerServices.NativeCppClass, global::Microsoft.VisualC.MiscellaneousBits(64), global::Microsoft.VisualC.DebugInfoInPDB]
	internal struct __wstring
	{
		public static unsafe void CopyFrom(__wstring* target, __wstring* _Right)
		{
			Module1.wstring_copy_from(target, _Right);
		}
	}
}
