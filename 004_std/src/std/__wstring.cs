namespace std
{
	[global::System.Runtime.CompilerServices.NativeCppClass, global::Microsoft.VisualC.MiscellaneousBits(64), global::Microsoft.VisualC.DebugInfoInPDB]
	internal struct __wstring
	{
		public static unsafe void CopyFrom(__wstring* __return_storage_ptr__, __wstring* _Right)
		{
			Module1.wstring_copy_from(__return_storage_ptr__, _Right);
		}
	}
}
