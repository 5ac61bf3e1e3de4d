// Native structs, start-up plumbing and kernels of the shipped mixed-mode image that no job reaches
// (C++/CLI runtime, C++ library, host array headers, PDAE and Radau5 solvers): declared in their plainest
// form, sized as the pointer code implies (x86), with no behaviour.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace CrtImplementationDetails
{
	/// <summary>
	/// Only its 4-byte size is given, and the shown code only passes its address to InitializeCore.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct LanguageSupport { }
	[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct LockHandle { }
	internal class ThisModule { }
	/// <summary>
	/// State has the single member NotStarted, whose value is 0, so a zeroed State reads as
	/// NotStarted.
	/// </summary>
	internal struct Progress { internal enum State { NotStarted } }
}

namespace std
{
	/// <summary>
	/// With no Size given, this empty struct takes one byte in managed layout, unlike the sized
	/// records around it.
	/// </summary>
	[NativeCppClass] internal struct exception { }
	/// <summary>
	/// Sixteen bytes, which is four 32-bit words on x86; its contents stay opaque to managed code.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)] internal struct DoubleVector { }
	[NativeCppClass] internal struct Allocator { }
}

namespace Elveno
{
	/// <summary>
	/// Any sizeof or pointer arithmetic on these types uses the given Size, so changing it moves
	/// every element after the first in an array of them; ImcAllocator and ElvenoCallContext each
	/// reserve 104 bytes.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 104)] internal struct ImcAllocator { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 104)] internal struct ElvenoCallContext { }
	/// <summary>
	/// array_val, aMatrix and aRealMatrix share the same 24-byte size.
	/// </summary>
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct array_val { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct aMatrix { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)] internal struct aRealMatrix { }
	[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Anyval { }
	namespace Managed { [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)] internal struct mcComplex { } }
	namespace Error
	{
		[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Limit { }
		/// <summary>
		/// Module1.TryGetMatrix reads these 8 bytes as two ints: dims at +0 (2 takes any matrix,
		/// any other value a column vector only) and real at +4 (0 takes any matrix, any other
		/// value real matrices only); for example {1, 1} accepts only a real column vector.
		/// </summary>
		[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 8)] internal struct MatrixTest { }
	}
}

/// <summary>
/// The single member __uninitialized is 0, which is the value the zero-initialized static
/// Module1.__native_startup_state holds until it is assigned.
/// </summary>
internal enum __enative_startup_state { __uninitialized }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct StringHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct DoubleBuffer { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct PointerBuffer { }
/// <summary>
/// PdaeBindingA and PdaeBindingB take 8 bytes, twice the size of the 4-byte handles beside them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PdaeBindingA { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct PdaeBindingB { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct PdaeBindingC { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct FunctionHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct CallbackHandle { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct pdeOptions { }
/// <summary>
/// These records carry no Size, so each takes one byte in managed layout and is handled by address
/// only.
/// </summary>
[NativeCppClass] internal struct holdOnToFuncWrap { }
[NativeCppClass] internal struct _EXCEPTION_POINTERS { }
[NativeCppClass] internal struct _s__ThrowInfo { }
[NativeCppClass] internal struct _RTL_CRITICAL_SECTION { }
[NativeCppClass] internal struct _MCADGetPrototypeTag { }
[NativeCppClass] internal struct PdaeSolver1d { }
[NativeCppClass] internal struct Radau5Base { }
/// <summary>
/// At 724 bytes, RadauWrapper is 20 bytes larger than this 704-byte RadauWrapperBase.
/// </summary>
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 704)] internal struct RadauWrapperBase { }
[NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 724)] internal struct RadauWrapper { }

internal partial class Module1
{
	/// <summary>
	/// Static fields start at zero, so both reasons and the exit-list size read 0 until they are
	/// set.
	/// </summary>
	internal static uint __native_dllmain_reason, __native_vcclrit_reason, __exit_list_size;
	internal static __enative_startup_state __native_startup_state;
	/// <summary>
	/// All three flags start false, and DomainCount starts at 0.
	/// </summary>
	internal static bool InitializedPerProcess, InitializedNative, InitializedNativeFromCctor;
	internal static int DomainCount;
	/// <summary>
	/// Each is a pointer into a run of parameterless static function pointers
	/// (delegate*&lt;void&gt;); both start null.
	/// </summary>
	internal static unsafe delegate*<void>* __onexitend_m, __onexitbegin_m;

	/// <summary>
	/// Unmanaged on an extern method marks its body as native code in this image. PreserveSig
	/// returns the native result unchanged, and SuppressUnmanagedCodeSecurity skips the security
	/// stack walk on each call.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern bool HasPerProcess();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern bool HasNative();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern void InitializeInDefaultDomain();
	/// <summary>
	/// The caller must pass the address of a LanguageSupport that stays in place for the call, such
	/// as a local or a fixed field.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern unsafe void InitializeCore(CrtImplementationDetails.LanguageSupport* param0);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern void UninitializeInDefaultDomain();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern void InitializeExitLock();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern bool IsExitLockInitialized();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern void OnAppDomainExit();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern void OnProcessExit();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern void _app_exit_callback();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern void _exit_callback();
	/// <summary>
	/// Both take a static function pointer with no arguments and no result, and both return an int.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern unsafe int _atexit_m(delegate*<void> param0);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern unsafe int _atexit_m_appdomain(delegate*<void> param0);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern unsafe void NativeBufferCopyTo(std.NativeBuffer* param0, std.NativeBuffer* param1);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public static extern unsafe void NativeBufferRelease(std.NativeBuffer* param0);
}

internal partial class eval_bc
{
	/// <summary>
	/// These are instance externs, so each call needs an eval_bc object as well as the solver
	/// pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public extern unsafe void eval_dirichlet_bc(PdaeSolver1d* solver);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public extern unsafe void eval_neumann_bc(PdaeSolver1d* solver);
}

internal partial class eval_rhs
{
	/// <summary>
	/// These are instance externs on eval_rhs that take the solver by pointer, because PdaeSolver1d
	/// has no managed size of its own.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public extern unsafe void eval_rhs_pdae(PdaeSolver1d* solver);
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig), SuppressUnmanagedCodeSecurity] public extern unsafe void eval_rhs_codae(PdaeSolver1d* solver);
}
