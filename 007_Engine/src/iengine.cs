/*
 * Declares COM interfaces: one to get, set and unset named variables, and one to manage
 * expressions by handle, read their values, control a worker, register notification windows and
 * set options. A private extension adds initialization from an application data path.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Engine
{
    /// <summary>
    /// IUnknown-based interfaces bind by vtable slot, so reordering or inserting methods breaks
    /// existing COM callers.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("C21BBA9D-4305-42b4-82E5-C604B75CAEB0")]
    public interface IBuiltin
    {
        object GetVariable(string nm);
        void SetVariable(string nm, object value);
        void UnsetVariable(string nm);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("C583C507-BC6D-431d-9C33-135C36E4D4B0")]
    public interface IEngine
    {
        int AddAfter(int h, string expr, int lazy);
        int AddBefore(int h, string expr, int lazy);
        void Remove(int h);
        void Update(int h, string expr, int lazy);
        IDictionary GetValueAsync(int h);
        void WaitValue(int h);
        IDictionary GetValueAt(int h, string nm);
        IDictionary GetLastAvailable(string nm);
        int IsBoundAt(int h, string nm);
        /// <summary>
        /// Marshals the flag as a single byte rather than the default four-byte Windows BOOL.
        /// </summary>
        void EnableThreading([MarshalAs(UnmanagedType.U1)] bool enable);
        int StopWorker();
        void StartWorker();
        int ResumeWorker();
        void SuspendWorker();
        void WaitEmpty();
        void Unload();
        void AddNotify(int hwnd);
        void RemoveNotify(int hwnd);
        void SetOption(string name, object value);
        object GetOption(string name);
        void RequestEcho(int h, int mode);
        void LoadMplFileRec(string path);
        string GetMplModuleName(string path);
    }

    public interface IEnginePriv : IEngine
    {
        void Initialize(string appData);
    }
}
