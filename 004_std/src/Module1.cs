/*
 * Keeps a lock-guarded set of thread ids that have been asked to stop, which a computation polls
 * by its own id, and declares native string copy and destroy routines.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
	// Thread ids whose computation has been asked to stop; the running computation polls
	// _Thread_interruptRequested with its own id.
	static readonly HashSet<int> s_interruptRequests = new HashSet<int>();

	internal static void _Thread_interruptRequest(int threadID)
	{
		// Adding an id that is already present changes nothing, so repeated requests need only one
		// un-request.
		lock (s_interruptRequests) s_interruptRequests.Add(threadID);
	}

	internal static void _Thread_unInterruptRequest(int threadID)
	{
		// Removing an absent id is a no-op.
		lock (s_interruptRequests) s_interruptRequests.Remove(threadID);
	}

	internal static bool _Thread_interruptRequested(int threadID)
	{
		lock (s_interruptRequests) return s_interruptRequests.Contains(threadID);
	}

	/// <summary>
	/// The body lives in unmanaged code; PreserveSig keeps the signature as declared.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void string_copy_from(std.__string* target, std.__string* _Right);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void string_destroy(std.__string* target);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void wstring_copy_from(std.__wstring* target, std.__wstring* _Right);
}
