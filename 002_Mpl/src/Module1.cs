/*
 * Provides the module's start-up and shut-down bookkeeping, plus small pointer-level helpers used
 * around the extern numeric solver entry points. Initialize increments a shared domain count and
 * stores a failure message in a GCHandle-backed string slot, which later stages overwrite. On
 * failure it runs Cleanup, which decrements the count and tears down the default domain when the
 * count reaches zero. DomainUnload follows the same counting rule, and ExitGuard lets it act only
 * once. The remaining helpers read and write raw blocks at fixed byte offsets, check managed
 * NumVal and MatVal arguments, and lay out matrix data column by column.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Mcd;
using Mpl.Run;

internal partial class Module1
{
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// Set to 1 by the first DomainUnload call that wins its Interlocked.Exchange, so later unload
	/// notifications skip the teardown; InitExitGuard puts it back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitGuard;

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void _amsg_exit(int param0);

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State ExitProgress;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint param0);

	[FixedAddressValueType]
	internal static bool IsInitialized;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State LoadProgress;

	/// <summary>
	/// DomainUnload does nothing while this is zero; InitAppDomainHooked sets it to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int AppDomainHooked;

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowModuleLoadException(string param0, Exception param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void ThrowModuleLoadException(string param0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void AbortModuleLoad();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void ThrowNestedModuleLoadException(Exception param0, Exception param1);

	/// <summary>
	/// InitializeUninitializer hands DomainUnload to this registration.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void RegisterModuleUninitializer(EventHandler param0);

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State StartupProgress;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.Progress.State UnloadProgress;

	[FixedAddressValueType]
	internal static CrtImplementationDetails.LockHandle DefaultContext;

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void _cexit();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern void terminate();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* param0);

	/// <summary>
	/// Treats uint.MaxValue in either native reason field as unset. An unset dllmain reason gives
	/// true. Otherwise a set vcclrit reason gives true. Otherwise the result is true only when the
	/// dllmain reason is neither 0 nor 1, so a reason of 2 yields true and a reason of 1 yields
	/// false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		int num;
		if (__native_dllmain_reason == uint.MaxValue)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		if (num == 0)
		{
			return true;
		}
		int num2;
		if (__native_vcclrit_reason == uint.MaxValue)
		{
			num2 = 0;
		}
		else
		{
			num2 = 1;
		}
		if (num2 != 0)
		{
			return true;
		}
		int num3;
		// Reached only when the dllmain reason is set and the vcclrit reason is unset.
		if (__native_dllmain_reason != 1 && __native_dllmain_reason != 0)
		{
			num3 = 1;
		}
		else
		{
			num3 = 0;
		}
		return num3 != 0;
	}

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe std.NativeBuffer* NativeBufferCopy(std.NativeBuffer* param0, std.NativeBuffer* param1);

	/// <summary>
	/// Ignores the cookie and returns 0.
	/// </summary>
	internal static unsafe int DoNothing(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void NativeBufferDestroy(std.NativeBuffer* param0);

	/// <summary>
	/// True while a part still needs start-up. That is the per-process part when HasPerProcess
	/// holds and InitializedPerProcess is false, or the native part when HasNative holds,
	/// InitializedNative is false and the native startup state is still __uninitialized.
	/// UninitializeDefaultDomain clears these flags, so after it runs this can report true again.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		int num;
		if ((HasPerProcess() && !InitializedPerProcess) || (HasNative() && !InitializedNative && __native_startup_state == __enative_startup_state.__uninitialized))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	/// <summary>
	/// Each of these Init methods puts one guard or progress field back to zero, false or
	/// NotStarted.
	/// </summary>
	internal static void InitAppDomainHooked()
	{
		AppDomainHooked = 0;
	}

	internal static void InitExitGuard()
	{
		ExitGuard = 0;
	}

	internal static void InitIsInitialized()
	{
		IsInitialized = false;
	}

	internal static void InitStartupProgress()
	{
		StartupProgress = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void InitLoadProgress()
	{
		LoadProgress = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void InitUnloadProgress()
	{
		UnloadProgress = CrtImplementationDetails.Progress.State.NotStarted;
	}

	internal static void InitExitProgress()
	{
		ExitProgress = CrtImplementationDetails.Progress.State.NotStarted;
	}

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void pzextr(Elveno.ElvenoCallContext* param0, int param1, double param2, double* param3, double* param4, double* param5, int param6);

	/// <summary>
	/// Stores this stage's failure text in the slot before calling InitializeInDefaultDomain, so a
	/// failure reported afterwards through GetHandleTarget names this stage. The slot must already
	/// hold a handle from CreateLanguageSupport.
	/// </summary>
	internal static unsafe void InitializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		SetHandleTarget((StringHandle*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeInDefaultDomain();
	}

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void delete(void* param0);

	/// <summary>
	/// Stores this stage's failure text, then registers DomainUnload as the uninitializer.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void InitializeUninitializer(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		SetHandleTarget((StringHandle*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(DomainUnload);
	}

	/// <summary>
	/// Runs the per-domain exit callback; Cleanup calls this for the domain it releases.
	/// </summary>
	internal static void UninitializeAppDomain()
	{
		_app_exit_callback();
	}

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void FreeMemory(void* param0);

	/// <summary>
	/// Runs the process exit callback and clears the per-process flag. _cexit runs and the native
	/// startup state is reset only when the native part was initialized from the static
	/// constructor; otherwise only InitializedNative is cleared. The cookie is ignored and the
	/// result is 0.
	/// </summary>
	internal static unsafe int UninitializeDefaultDomain(void* cookie)
	{
		_exit_callback();
		InitializedPerProcess = false;
		if (InitializedNativeFromCctor)
		{
			_cexit();
			// Resetting the state lets NeedsInitialization see the native part as pending again.
			__native_startup_state = __enative_startup_state.__uninitialized;
			InitializedNativeFromCctor = false;
		}
		InitializedNative = false;
		return 0;
	}

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* AllocatorAlloc(Elveno.ImcAllocator* param0, uint param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void RaiseError(sbyte* param0, uint param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* AllocateMemory(uint param0);

	/// <summary>
	/// Acts at most once however many unload notifications arrive. The first caller with
	/// AppDomainHooked set swaps ExitGuard from 0 to 1 and proceeds; any later caller sees 1 and
	/// returns. It decrements DomainCount, runs the domain exit callback, and, when this was the
	/// last counted domain, also uninitializes the default domain.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (AppDomainHooked != 0 && Interlocked.Exchange(ref ExitGuard, 1) == 0)
		{
			// The decrement happens before the callback, and its result alone decides the later
			// teardown. With DomainCount at 1, the decrement yields 0 and the default-domain
			// teardown follows the callback.
			bool flag = Interlocked.Decrement(ref DomainCount) == 0;
			_app_exit_callback();
			if (flag)
			{
				UninitializeInDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Undoes the DomainCount increment made by Initialize after a failed load, tearing down the
	/// default domain when the count reaches zero. Any exception raised during that teardown goes
	/// to ThrowNestedModuleLoadException together with the original failure.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void Cleanup(CrtImplementationDetails.LanguageSupport* languageSupport, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref DomainCount) == 0;
			UninitializeAppDomain();
			if (flag)
			{
				UninitializeInDefaultDomain();
			}
		}
		catch (Exception ex)
		{
			ThrowNestedModuleLoadException(innerException, ex);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Stores a generic failure message, counts this domain, then runs InitializeCore. On any
	/// failure it undoes the count through Cleanup, but only if the increment happened. It then
	/// raises a module-load exception carrying whichever message was last stored in the slot.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void Initialize(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetHandleTarget((StringHandle*)languageSupport, "The C++ module failed to load.\n");
			// The increment and the flag assignment sit together in a finally block of a
			// constrained region. That way an asynchronous abort cannot separate them and leave
			// the count raised without the flag that tells the handlers to undo it.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref DomainCount);
				flag = true;
			}
			InitializeCore(languageSupport);
		}
		catch (Exception ex)
		{
			if (flag)
			{
				Cleanup(languageSupport, ex);
			}
			// GetHandleTarget returns the message set by the latest stage, which may differ from
			// the generic text stored above.
			ThrowModuleLoadException(GetHandleTarget((StringHandle*)languageSupport), ex);
		}
		catch
		{
			if (flag)
			{
				Cleanup(languageSupport, null);
			}
			ThrowModuleLoadException(GetHandleTarget((StringHandle*)languageSupport), (Exception)null);
		}
	}

	/// <summary>
	/// Allocates the GCHandle slot that the message helpers need; DestroyLanguageSupport releases
	/// it.
	/// </summary>
	internal static unsafe CrtImplementationDetails.LanguageSupport* CreateLanguageSupport(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		AllocHandle((StringHandle*)languageSupport);
		return languageSupport;
	}

	internal static unsafe void DestroyLanguageSupport(CrtImplementationDetails.LanguageSupport* languageSupport)
	{
		FreeHandle((StringHandle*)languageSupport);
	}

	/// <summary>
	/// Creates a normal GCHandle with no target and writes its value into the slot; SetHandleTarget
	/// and GetHandleTarget expect a slot set up this way.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe StringHandle* AllocHandle(StringHandle* slot)
	{
		IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
		*(void**)slot = intPtr.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees the handle held in the slot and writes zero into the slot.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(StringHandle* slot)
	{
		IntPtr intPtr = new IntPtr(*(int*)slot);
		((GCHandle)intPtr).Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Points the slot's handle at the string, replacing the previous message, and returns the
	/// slot.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe StringHandle* SetHandleTarget(StringHandle* slot, string target)
	{
		IntPtr intPtr = new IntPtr(*(int*)slot);
		GCHandle handle = (GCHandle)intPtr;
		handle.Target = target;
		return slot;
	}

	/// <summary>
	/// Reads back the string last stored with SetHandleTarget, or null if none was stored since
	/// AllocHandle.
	/// </summary>
	internal static unsafe string GetHandleTarget(StringHandle* slot)
	{
		IntPtr intPtr = new IntPtr(*(int*)slot);
		return (string)((GCHandle)intPtr).Target;
	}

	/// <summary>
	/// Adds OnAppDomainExit to the per-domain exit list through _atexit_m_appdomain.
	/// </summary>
	internal static unsafe void RegisterAppDomainExit()
	{
		_atexit_m_appdomain(&OnAppDomainExit);
	}

	/// <summary>
	/// Initializes the exit lock on first use and then checks again, so the result reflects the
	/// lock's actual state rather than assuming the initialization call succeeded.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureExitLockInitialized()
	{
		if (!IsExitLockInitialized())
		{
			InitializeExitLock();
		}
		return IsExitLockInitialized();
	}

	/// <summary>
	/// Sets up the process exit list as 128 bytes of unmanaged memory with a capacity of 32
	/// entries; begin and end are set equal to mark the list empty. Returns 1 on success. Returns 0
	/// when the exit lock is not initialized, and the list pointers are then left untouched.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		int result = 0;
		if (EnsureExitLockInitialized() == true)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_m = (delegate*<void>*)intPtr.ToPointer();
			__onexitend_m = __onexitbegin_m;
			__exit_list_size = 32u;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the per-domain list, but it returns 1 even when the lock is not initialized
	/// and the list is left unset.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		if (EnsureExitLockInitialized() == true)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(128);
			__onexitbegin_app_domain = (delegate*<void>*)intPtr.ToPointer();
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32u;
		}
		return 1;
	}

	/// <summary>
	/// Returns the GCHandle stored in the slot, boxed, or null when the slot holds zero.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe ValueType GetLockHandle(CrtImplementationDetails.LockHandle* slot)
	{
		uint num = (uint)(*(int*)slot);
		if (num != 0)
		{
			IntPtr intPtr = new IntPtr(num);
			return (ValueType)GCHandle.FromIntPtr(intPtr);
		}
		return null;
	}

	/// <summary>
	/// The module containing ThisModule, against which ResolveMethod resolves tokens.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetModuleHandle()
	{
		return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
	}

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void _CxxThrowException(void* param0, _s__ThrowInfo* param1);

	/// <summary>
	/// Treats the pointer value as a metadata method token, resolves it within this module, and
	/// returns the native entry point of that method.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveMethod(delegate*<void*> methodToken)
	{
		ModuleHandle mh = GetModuleHandle();
		IntPtr fp = mh.ResolveMethodHandle((int)methodToken).GetFunctionPointer();
		return (delegate*<void*>)fp.ToPointer();
	}

	/// <summary>
	/// Passes the request straight to AllocatorAlloc; the third argument is ignored.
	/// </summary>
	internal static unsafe void* AllocateFrom(uint size, Elveno.ImcAllocator* allocator, int __unnamed002)
	{
		return AllocatorAlloc(allocator, size);
	}

	/// <summary>
	/// Allocates room for n doubles at eight bytes each and writes the block pointer into the
	/// buffer's first field. Counts above 536870911 would overflow a 32-bit size, so the request is
	/// saturated to uint.MaxValue: n = 10 asks for 80 bytes, and n = 536870912 asks for
	/// uint.MaxValue.
	/// </summary>
	internal static unsafe DoubleBuffer* InitDoubleBuffer(DoubleBuffer* buffer, uint n)
	{
		uint num = ((n <= 536870911) ? (n * 8) : uint.MaxValue);
		*(void**)buffer = AllocateMemory(num);
		return buffer;
	}

	/// <summary>
	/// Releases the block allocated by InitDoubleBuffer.
	/// </summary>
	internal static unsafe void FreeDoubleBuffer(DoubleBuffer* buffer)
	{
		FreeMemory(*(void**)buffer);
	}

	internal static unsafe double* DoubleBufferData(DoubleBuffer* buffer)
	{
		return *(double**)buffer;
	}

	/// <summary>
	/// Address of element i, counted in doubles from the start of the block.
	/// </summary>
	internal static unsafe double* DoubleBufferAt(DoubleBuffer* buffer, int i)
	{
		return *(double**)buffer + i;
	}

	/// <summary>
	/// Returns the pointer whose target is smaller. On equal values, or when a NaN makes the
	/// comparison false, the left pointer is returned.
	/// </summary>
	internal static unsafe double* MinPtr(double* _Left, double* _Right)
	{
		double* result;
		if (*_Right < *_Left)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	/// <summary>
	/// Returns the pointer whose target is larger. On equal values, or when a NaN makes the
	/// comparison false, the left pointer is returned.
	/// </summary>
	internal static unsafe double* MaxPtr(double* _Left, double* _Right)
	{
		double* result;
		if (*_Left < *_Right)
		{
			result = _Right;
		}
		else
		{
			result = _Left;
		}
		return result;
	}

	/// <summary>
	/// Classifies a double for integer use. 0 means an integer within int range, 1 means NaN or not
	/// an integer, 2 means above int.MaxValue, and 3 means below int.MinValue. Values within 1E-10
	/// of an integer count as integers, so 2.9999999999999 and 2.0000000000001 both give 0, while
	/// 2.95 gives 1.
	/// </summary>
	internal static int CheckInteger(double a)
	{
		if (double.IsNaN(a))
		{
			return 1;
		}
		if (a > int.MaxValue)
		{
			return 2;
		}
		if (a < int.MinValue)
		{
			return 3;
		}
		// Non-zero values with magnitude below 1, such as 0.5 or -0.5, are rejected here; exact
		// zero passes on to the next test.
		if ((int)Math.Floor(Math.Abs(a)) == 0 && a != 0.0)
		{
			return 1;
		}
		// Floor(a + 0.1) picks the intended integer for values just below one. For 2.9999999999999
		// it gives 3 and the difference of about 1E-13 is inside the tolerance; for 2.95 it also
		// gives 3, but the difference of 0.05 fails.
		if (Math.Abs(a - Math.Floor(a + 0.1)) > 1E-10)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Succeeds only for a NumVal flagged real whose real part is not NaN. It writes asReal() into
	/// ret when ret is non-null; passing null only tests the value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TryGetReal(object v, double* ret)
	{
		NumVal numVal = v as NumVal;
		if (numVal == null)
		{
			return false;
		}
		if (numVal.IsReal == 0)
		{
			return false;
		}
		if (_isnan(numVal.Data.rp) != 0)
		{
			return false;
		}
		if (ret != null)
		{
			*ret = numVal.asReal();
		}
		return true;
	}

	internal static void RaiseError(string msg, uint param)
	{
		AppException.Raise(msg, param);
	}

	/// <summary>
	/// The real part is the first double of the block, and the imaginary part is the next double,
	/// eight bytes later.
	/// </summary>
	internal static unsafe double RealPart(Elveno.Managed.mcComplex* value)
	{
		return *(double*)value;
	}

	internal static unsafe double ImagPart(Elveno.Managed.mcComplex* value)
	{
		return *(double*)((nint)value + 8);
	}

	/// <summary>
	/// Does nothing with the block or the allocator; CreateMatrix calls it only when construction
	/// did not complete.
	/// </summary>
	internal static unsafe void ReleaseFrom(void* block, Elveno.ImcAllocator* allocator, int __unnamed002)
	{
	}

	/// <summary>
	/// Reads the row count at byte offset 8, which CreateMatrix fills with r.
	/// </summary>
	internal static unsafe int GetRows(Elveno.array_val* array)
	{
		return *(int*)((nint)array + 8);
	}

	/// <summary>
	/// Reads the real data pointer that CreateMatrix stores at byte offset 16.
	/// </summary>
	internal static unsafe double* GetRealData(Elveno.array_val* array)
	{
		return *(double**)((nint)array + 16);
	}

	/// <summary>
	/// Builds a matrix header in allocator space. The top pointer at offset 96 moves down by 24
	/// bytes, and if it falls below the limit at offset 100, AllocatorGrow is asked for 24 bytes.
	/// The header then gets the row count at offsets 0 and 8, a fixed tag at offset 4 that IsScalar
	/// checks, the column count at 12, and the real and imaginary data pointers at 16 and 20. Only
	/// the pointers are stored; the arrays are not copied.
	/// </summary>
	internal static unsafe Elveno.aMatrix* CreateMatrix(Elveno.ImcAllocator* allocator, uint r, uint c, double* rv, double* iv)
	{
		Elveno.ImcAllocator* top = (Elveno.ImcAllocator*)((nint)allocator + 96);
		*(int*)top = *(int*)top - 24;
		if ((uint)(*(int*)top) < (uint)(*(int*)((nint)allocator + 100)))
		{
			AllocatorGrow(allocator, 24u);
		}
		Elveno.array_val* block = *(Elveno.array_val**)top;
		bool constructed = false;
		Elveno.array_val* result;
		try
		{
			if (block != null)
			{
				*(int*)block = (int)r;
				*(int*)((nint)block + 4) = 2146697216;
				*(int*)((nint)block + 8) = (int)r;
				*(int*)((nint)block + 12) = (int)c;
				*(double**)((nint)block + 16) = rv;
				*(double**)((nint)block + 20) = iv;
				result = block;
			}
			else
			{
				result = null;
			}
			// Set only after the header is filled, so the finally block hands the block back only
			// when an exception interrupted construction.
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				ReleaseFrom(block, allocator, 1);
			}
		}
		return (Elveno.aMatrix*)result;
	}

	/// <summary>
	/// A real matrix is a general matrix with a null imaginary data pointer.
	/// </summary>
	internal static unsafe Elveno.aRealMatrix* CreateRealMatrix(Elveno.ImcAllocator* allocator, uint rows, uint cols, double* rp)
	{
		return (Elveno.aRealMatrix*)CreateMatrix(allocator, rows, cols, rp, null);
	}

	/// <summary>
	/// Returns 0 when the masked word at offset 4 equals the tag CreateMatrix writes there, so a
	/// header built by CreateMatrix reports 0; any other tag reports 1.
	/// </summary>
	internal static unsafe int IsScalar(Elveno.Anyval* value)
	{
		int num;
		if ((*(int*)((nint)value + 4) & 2147221504) == 2146697216)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return num;
	}

	/// <summary>
	/// The call context is used directly as an allocator, so releasing it releases its allocator
	/// space.
	/// </summary>
	internal static unsafe void ReleaseContext(Elveno.ElvenoCallContext* context)
	{
		AllocatorRelease((Elveno.ImcAllocator*)context);
	}

	/// <summary>
	/// The copy helpers call this with the destination size equal to the byte count being copied.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int memmove_s(void* param0, uint param1, void* param2, uint param3);

	/// <summary>
	/// CreateMatrix calls this with 24 when the top pointer has passed the limit.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void AllocatorGrow(Elveno.ImcAllocator* param0, uint param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void AllocatorRelease(Elveno.ImcAllocator* param0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int __CxxQueryExceptionSize();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int __CxxDetectRethrow(void* param0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void __CxxUnregisterExceptionObject(void* param0, int param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int __CxxExceptionFilter(void* param0, void* param1, int param2, void* param3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe int __CxxRegisterExceptionObject(void* param0, void* param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe std.NativeBuffer* NativeBufferCopy(std.NativeBuffer* param0, sbyte* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Elveno.aRealMatrix* relax(Elveno.ElvenoCallContext* param0, Elveno.aRealMatrix* param1, Elveno.aRealMatrix* param2, Elveno.aRealMatrix* param3, Elveno.aRealMatrix* param4, Elveno.aRealMatrix* param5, Elveno.aRealMatrix* param6, Elveno.aRealMatrix* param7, double param8);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.exception* ConstructException(std.exception* param0, std.exception* param1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.exception* ConstructException(std.exception* param0, sbyte** param1);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe std.exception* ConstructException(std.exception* param0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void* @new(uint param0);

	/// <summary>
	/// Returns v as a NumVal, raising AppException with msg and param when v is not one.
	/// </summary>
	internal static Mcd.NumVal RequireNumber(object v, uint param, string msg)
	{
		NumVal numVal = v as NumVal;
		if (numVal == null)
		{
			AppException.Raise(msg, param);
		}
		return numVal;
	}

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void DestroyException(std.exception* param0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe Elveno.aRealMatrix* multigrid(Elveno.ElvenoCallContext* param0, Elveno.aRealMatrix* param1, uint param2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe sbyte* ExceptionMessage(std.exception* param0);

	/// <summary>
	/// Accepts only a MatVal with exactly one column; a MatVal with two columns, or any value that
	/// is not a MatVal, raises AppException with msg and param.
	/// </summary>
	internal static Mcd.MatVal RequireVector(object v, uint param, string msg)
	{
		MatVal matVal = v as MatVal;
		if (matVal == null || matVal.Cols != 1)
		{
			AppException.Raise(msg, param);
		}
		return matVal;
	}

	/// <summary>
	/// Succeeds only for a NumVal whose imaginary part is exactly zero and whose real part gets 0
	/// from CheckInteger. So 4.0 and 3.9999999999999 pass, while 4.5, NaN and 3e9 do not. The value
	/// from NumVal.asInt is written only when ret is non-null.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TryGetInt(object v, int* ret)
	{
		NumVal numVal = v as NumVal;
		if (numVal == null)
		{
			return false;
		}
		if (numVal.Data.ip != 0.0)
		{
			return false;
		}
		if (CheckInteger(numVal.Data.rp) != 0)
		{
			return false;
		}
		if (ret != null)
		{
			*(int*)ret = NumVal.asInt(v);
		}
		return true;
	}

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	public static extern unsafe bool pure_real(Elveno.aMatrix* param0);

	// The C runtime's _isnan, which TryGetReal reaches.
	public static int _isnan(double param0)
	{
		return double.IsNaN(param0) ? 1 : 0;
	}

	/// <summary>
	/// Frees the handle in the slot and zeroes the slot, as FreeHandle does for string slots.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void FreeFunctionHandle(FunctionHandle* slot)
	{
		IntPtr intPtr = new IntPtr(*(int*)slot);
		((GCHandle)intPtr).Free();
		*(int*)slot = 0;
	}

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void MCADToNRdvector(double* param0, int param1, int param2, Elveno.aMatrix* param3, _MCADGetPrototypeTag* param4);

	/// <summary>
	/// Copies the range [_First, _Last) of four-byte entries to _Dest with memmove_s and returns
	/// the position just after the last copied entry. Three entries copy 12 bytes and return _Dest
	/// plus 12 bytes; an empty range copies nothing and returns _Dest.
	/// </summary>
	internal static unsafe holdOnToFuncWrap*** CopyFuncWraps(holdOnToFuncWrap*** _First, holdOnToFuncWrap*** _Last, holdOnToFuncWrap*** _Dest, std.Allocator* _Al)
	{
		uint num = (uint)(((nint)_Last - (nint)_First) >> 2);
		int num2 = (int)num * 4;
		nint num3 = num2 + (nint)_Dest;
		if (num > 0)
		{
			memmove_s(_Dest, (uint)num2, _First, (uint)num2);
		}
		return (holdOnToFuncWrap***)num3;
	}

	/// <summary>
	/// Accepts only a MatVal whose IsRealMatrix is true; anything else raises AppException with msg
	/// and param.
	/// </summary>
	internal static Mcd.MatVal RequireRealMatrix(object v, uint param, string msg)
	{
		MatVal matVal = v as MatVal;
		if (matVal == null || !matVal.IsRealMatrix)
		{
			AppException.Raise(msg, param);
		}
		return matVal;
	}

	/// <summary>
	/// Start of the per-domain exit list set up by _initatexit_app_domain. __onexitend_app_domain
	/// marks the end of the used entries, and __exit_list_size_app_domain holds the capacity, which
	/// is 32 after setup.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitbegin_app_domain;

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void NRdvectorToMCAD(double* param0, int param1, int param2, Elveno.aMatrix* param3);

	[FixedAddressValueType]
	internal static unsafe delegate*<void>* __onexitend_app_domain;

	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Writes the limit into the first four bytes and the inclusive flag into the byte after them,
	/// then returns the same pointer.
	/// </summary>
	internal static unsafe Elveno.Error.Limit* InitLimit(Elveno.Error.Limit* limit, int lim, [MarshalAs(UnmanagedType.U1)] bool incl)
	{
		*(int*)limit = lim;
		*(bool*)((nint)limit + 4) = incl;
		return limit;
	}

	/// <summary>
	/// Same sizing rule as InitDoubleBuffer with four-byte entries: counts above 1073741823 are
	/// saturated to uint.MaxValue, and n = 5 asks for 20 bytes.
	/// </summary>
	internal static unsafe PointerBuffer* InitPointerBuffer(PointerBuffer* buffer, uint n)
	{
		uint num = ((n <= 1073741823) ? (n * 4) : uint.MaxValue);
		*(void**)buffer = AllocateMemory(num);
		return buffer;
	}

	internal static unsafe void FreePointerBuffer(PointerBuffer* buffer)
	{
		FreeMemory(*(void**)buffer);
	}

	/// <summary>
	/// Stores 2 and 1 in the first two int fields; RequireMatrix passes such a test on to
	/// TryGetMatrix.
	/// </summary>
	internal static unsafe Elveno.Error.MatrixTest* InitMatrixTest(Elveno.Error.MatrixTest* test)
	{
		*(int*)test = 2;
		*(int*)((nint)test + 4) = 1;
		return test;
	}

	/// <summary>
	/// Returns the matrix found by TryGetMatrix under the given test, raising AppException with msg
	/// and param when the test fails; the result starts as null.
	/// </summary>
	internal static unsafe Mcd.MatVal RequireMatrix(object v, uint param, string msg, Elveno.Error.MatrixTest* test)
	{
		MatVal result = null;
		if (!TryGetMatrix(v, test, ref result))
		{
			AppException.Raise(msg, param);
		}
		return result;
	}

	/// <summary>
	/// Keeps the low five bits of the first option word, so a word of 0x2B yields 0x0B.
	/// </summary>
	internal static unsafe ushort GetOptionBits(pdeOptions* options)
	{
		return (ushort)(((uint)(*(int*)options) >> 0) & 0x1F);
	}

	/// <summary>
	/// Stores the solver pointer in the first field and the count four bytes later. The
	/// PdaeBindingB overload lays out the same two fields, and the PdaeBindingC overload stores
	/// only the solver.
	/// </summary>
	internal static unsafe PdaeBindingA* BindSolver(PdaeBindingA* binding, PdaeSolver1d* solver, int count)
	{
		*(PdaeSolver1d**)binding = solver;
		*(int*)((nint)binding + 4) = count;
		return binding;
	}

	internal static unsafe PdaeBindingB* BindSolver(PdaeBindingB* binding, PdaeSolver1d* solver, int count)
	{
		*(PdaeSolver1d**)binding = solver;
		*(int*)((nint)binding + 4) = count;
		return binding;
	}

	internal static unsafe PdaeBindingC* BindSolver(PdaeBindingC* binding, PdaeSolver1d* solver)
	{
		*(PdaeSolver1d**)binding = solver;
		return binding;
	}

	/// <summary>
	/// Reads in row-major order, rows by cols, one row at a time, and writes each row into one
	/// column of out, stepping by rows between entries. With rows = 2 and cols = 3, in[0..2] go to
	/// out[0], out[2] and out[4], and in[3..5] go to out[1], out[3] and out[5]. The out array must
	/// not overlap in.
	/// </summary>
	internal static unsafe double* Transpose(int rows, int cols, double* @in, double* @out)
	{
		double* source = @in;
		double* targetColumn = @out;
		for (int row = 0; row < rows; row++)
		{
			double* target = targetColumn;
			for (int col = 0; col < cols; col++)
			{
				*target = source[col];
				target += rows;
			}
			source += cols;
			targetColumn++;
		}
		return @out;
	}

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void MCADToNRdmatrix(double** param0, int param1, int param2, int param3, int param4, Elveno.aMatrix* param5, _MCADGetPrototypeTag* param6);

	/// <summary>
	/// Fills the solver's mass matrix as a square of the size stored at offset 696. Rows below the
	/// count stored at offset 700 get 1.0 on the diagonal, and every other entry gets 0.0, so size
	/// 3 with count 2 gives diag(1, 1, 0). The solver sits at offset 8 inside the wrapper.
	/// </summary>
	internal static unsafe void SetIdentityMass(RadauWrapperBase* wrapper)
	{
		int row = 0;
		int rows = *(int*)((nint)wrapper + 696);
		if (0 < rows)
		{
			int col;
			do
			{
				col = 0;
				if (0 < rows)
				{
					Radau5Base* solver = (Radau5Base*)((nint)wrapper + 8);
					do
					{
						if (row == col && row < *(int*)((nint)wrapper + 700))
						{
							RadauSetMassEntry(solver, row, col, 1.0);
						}
						else
						{
							RadauSetMassEntry(solver, row, col, 0.0);
						}
						col++;
					}
					while (col < *(int*)((nint)wrapper + 696));
				}
				row++;
				// The size is read again after each row, so the outer bound follows the wrapper's
				// current value.
				rows = *(int*)((nint)wrapper + 696);
			}
			while (row < rows);
		}
	}

	/// <summary>
	/// Reports true for every wrapper without reading it.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool HasMassMatrix(RadauWrapperBase* wrapper)
	{
		return true;
	}

	/// <summary>
	/// True when the int at offset 716 does not exceed the int at offset 720; equal values count as
	/// within the limit.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsWithinLimit(RadauWrapper* wrapper)
	{
		int num;
		if (*(int*)((nint)wrapper + 716) <= *(int*)((nint)wrapper + 720))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		return num != 0;
	}

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void PdaeGetFlags(PdaeSolver1d* param0, bool* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeGetMatrixA(PdaeSolver1d* param0, double** param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeGetMatrixB(PdaeSolver1d* param0, double** param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeGetMatrixC(PdaeSolver1d* param0, double** param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeGetMatrixD(PdaeSolver1d* param0, double** param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeGetValueA(PdaeSolver1d* param0, double* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeGetValueB(PdaeSolver1d* param0, double* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void PdaeGetCountA(PdaeSolver1d* param0, int* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void PdaeGetCountB(PdaeSolver1d* param0, int* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void PdaeGetCountC(PdaeSolver1d* param0, int* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void PdaeGetCountD(PdaeSolver1d* param0, int* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void PdaeGetCountE(PdaeSolver1d* param0, int* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeGetStatus(PdaeSolver1d* param0, int* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSolve(PdaeSolver1d* param0, double* param1, double** param2, double*** param3, int* param4, int* param5);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetIntA(PdaeSolver1d* param0, int param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetIntB(PdaeSolver1d* param0, int param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetIntC(PdaeSolver1d* param0, int param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetIntD(PdaeSolver1d* param0, int param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetPairA(PdaeSolver1d* param0, int param1, int param2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetPairB(PdaeSolver1d* param0, int param1, int param2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetIntE(PdaeSolver1d* param0, int param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetPairC(PdaeSolver1d* param0, int param1, int param2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetIndexedReal(PdaeSolver1d* param0, int param1, double param2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetRange(PdaeSolver1d* param0, int param1, int param2, int param3, int param4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetRealA(PdaeSolver1d* param0, double param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetRealB(PdaeSolver1d* param0, double param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int PdaeSetRealC(PdaeSolver1d* param0, double param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetIntF(PdaeSolver1d* param0, int param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetArrayA(PdaeSolver1d* param0, double* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetRealD(PdaeSolver1d* param0, double param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetArrayB(PdaeSolver1d* param0, double* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetArrayC(PdaeSolver1d* param0, double* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeSetArrayD(PdaeSolver1d* param0, double* param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int PdaeSetArrayE(PdaeSolver1d* param0, double* param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void PdaeSetSwitch(PdaeSolver1d* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int PdaeSetRealE(PdaeSolver1d* param0, double param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe PdaeSolver1d* PdaeConstruct(PdaeSolver1d* param0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void PdaeDestroy(PdaeSolver1d* param0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int PdaeRun(PdaeSolver1d* param0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void RadauDestroy(Radau5Base* param0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe Radau5Base* RadauConstruct(Radau5Base* param0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RadauIntegrate(Radau5Base* param0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int RadauSetSwitch(Radau5Base* param0, [MarshalAs(UnmanagedType.U1)] bool param1);

	/// <summary>
	/// SetIdentityMass writes every entry of the square matrix through this call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RadauSetMassEntry(Radau5Base* param0, int param1, int param2, double param3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int RadauSetIndexedRealA(Radau5Base* param0, int param1, double param2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int RadauSetRealA(Radau5Base* param0, double param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RadauSetRealB(Radau5Base* param0, double param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RadauSetIndexedRealB(Radau5Base* param0, int param1, double param2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RadauGetArray(Radau5Base* param0, double** param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe void RadauGetCounts(Radau5Base* param0, int* param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RadauSetArray(Radau5Base* param0, double* param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int RadauSetArrays(Radau5Base* param0, double* param1, double* param2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int RadauDenseOutput(Radau5Base* param0, double param1, double** param2);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RadauSetIntA(Radau5Base* param0, int param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int RadauSetRealC(Radau5Base* param0, double param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RadauSetIndexedRealC(Radau5Base* param0, int param1, double param2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int RadauSetIndexedRealD(Radau5Base* param0, int param1, double param2);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe int RadauSetIntB(Radau5Base* param0, int param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RadauSetIntC(Radau5Base* param0, int param1);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int RadauSetIntD(Radau5Base* param0, int param1);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern int _purecall();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* param0);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* param0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void lubksb(double** param0, int param1, int* param2, double* param3);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ludcmp(Elveno.ElvenoCallContext* param0, double** param1, int param2, int* param3, double* param4);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cblas_dgemv(int param0, int param1, int param2, int param3, double param4, double* param5, int param6, double* param7, int param8, double param9, double* param10, int param11);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* param0);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* param0);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void cblas_daxpy(int param0, double param1, double* param2, int param3, double* param4, int param5);

	/// <summary>
	/// Frees the handle in the slot and zeroes the slot, as FreeHandle does for string slots.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void FreeCallbackHandle(CallbackHandle* slot)
	{
		IntPtr intPtr = new IntPtr(*(int*)slot);
		((GCHandle)intPtr).Free();
		*(int*)slot = 0;
	}

	/// <summary>
	/// Treats the vector as three pointers at offsets 4, 8 and 12. It deletes the storage at offset
	/// 4 when that pointer is non-null, then zeroes all three, so VectorSize afterwards returns 0.
	/// </summary>
	internal static unsafe void ClearVector(std.DoubleVector* vector)
	{
		uint num = (uint)(*(int*)((nint)vector + 4));
		if (num != 0)
		{
			delete((void*)num);
		}
		*(uint*)((nint)vector + 4) = 0;
		*(uint*)((nint)vector + 8) = 0;
		*(uint*)((nint)vector + 12) = 0;
	}

	/// <summary>
	/// Element count is the byte gap between the pointers at offsets 8 and 4, divided by eight, so
	/// a 40-byte gap gives 5. A null pointer at offset 4 gives 0 whatever the other field holds.
	/// </summary>
	internal static unsafe uint VectorSize(std.DoubleVector* vector)
	{
		uint num = (uint)(*(int*)((nint)vector + 4));
		int num2;
		if (num == 0)
		{
			num2 = 0;
		}
		else
		{
			num2 = (int)(*(int*)((nint)vector + 8) - (int)num) >> 3;
		}
		return (uint)num2;
	}

	/// <summary>
	/// Writes the value at _Val into _Count consecutive doubles starting at _Ptr and returns the
	/// position just past them. A count of 0 writes nothing and returns _Ptr; the vector argument
	/// is not used.
	/// </summary>
	internal static unsafe double* FillDoubles(std.DoubleVector* vector, double* _Ptr, uint _Count, double* _Val)
	{
		uint num = _Count;
		double* ptr = _Ptr;
		if (0u < _Count)
		{
			do
			{
				*(double*)ptr = *(double*)_Val;
				num--;
				ptr++;
			}
			while (num > 0);
		}
		return (double*)((nint)_Ptr + (int)(_Count * 8u));
	}

	/// <summary>
	/// Frees the block with delete; the allocator and count arguments are ignored.
	/// </summary>
	internal static unsafe void DeallocateDoubles(std.NativeRecord* allocator, double* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Copies [_First, _Last) forward to _Ptr through memmove_s and returns the end of the
	/// destination range; five doubles copy 40 bytes and return _Ptr + 5.
	/// </summary>
	internal static unsafe double* CopyDoubles(std.DoubleVector* vector, double* _First, double* _Last, double* _Ptr)
	{
		uint num = (uint)(((nint)_Last - (nint)_First) >> 3);
		int num2 = (int)num * 8;
		nint num3 = num2 + (nint)_Ptr;
		if (num > 0)
		{
			memmove_s(_Ptr, (uint)num2, _First, (uint)num2);
		}
		return (double*)num3;
	}

	/// <summary>
	/// Copies [_First, _Last) so that the copy ends at _Dest, and returns the start of the copy;
	/// for four doubles the result is _Dest minus 32 bytes. memmove_s copes with the overlap that
	/// arises when elements shift within one array.
	/// </summary>
	internal static unsafe double* CopyDoublesBackward(double* _First, double* _Last, double* _Dest)
	{
		int num = (int)(((nint)_Last - (nint)_First) >> 3);
		int num2 = num * 8;
		double* ptr = (double*)((nint)_Dest - num2);
		if (num > 0)
		{
			memmove_s((void*)ptr, (uint)num2, (void*)_First, (uint)num2);
		}
		return ptr;
	}

	/// <summary>
	/// Adds OnProcessExit to the process exit list through _atexit_m.
	/// </summary>
	internal static unsafe void RegisterProcessExit()
	{
		_atexit_m(&OnProcessExit);
	}

	/// <summary>
	/// Returns 0 without reading or writing any argument.
	/// </summary>
	internal static unsafe int stspjac_(int* neq, double* t, double* y, int* ml, int* mu, double* pd, int* nrowpd)
	{
		return 0;
	}

	/// <summary>
	/// Column-major element address: the data pointer at offset 16, plus i, plus j times the
	/// leading dimension stored at offset 0. With a leading dimension of 3, element (1, 2) is at
	/// index 7.
	/// </summary>
	internal static unsafe double* ElementAt(Elveno.array_val* array, int i, int j)
	{
		return *(double**)((nint)array + 16) + (*(int*)array * j + i);
	}

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	public static extern unsafe double contr5_(int* param0, double* param1, double* param2, int* param3);
}
