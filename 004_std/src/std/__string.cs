/*
 * A fixed 28-byte sequential-layout struct whose copy and destroy operations take raw pointers and
 * forward them to Module1 routines, so callers must supply valid pointers.
 */
namespace std
{
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 28), global::System.Runtime.CompilerServices.NativeCppClass, global::Microsoft.VisualC.MiscellaneousBits(64), global::Microsoft.VisualC.DebugInfoInPDB]
	internal struct __string
	{
		public static unsafe void CopyFrom(__string* target, __string* _Right)
		{
			Module1.string_copy_from(target, _Right);
		}
		
		public static unsafe void Destroy(__string* target)
		{
			Module1.string_destroy(target);
		}
	}
}
