/*
 * Keeps a duplicate-free list of window handles to notify and records the managed id of the
 * creating thread.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Engine
{
    public class Notify : FunctionBase
    {
        private ArrayList m_hwnds = new ArrayList();
        private uint m_threadId = (uint)System.Environment.CurrentManagedThreadId;

        public Notify()
        {
        }

        // add window to notification list
        public void Add(int hwnd)
        {
            // Boxed ints compare by value, so a repeated handle is skipped.
            if (!m_hwnds.Contains(hwnd))
            {
                m_hwnds.Add(hwnd);
            }
        }

        // remove window from notification list
        public void Remove(int hwnd)
        {
            if (m_hwnds.Contains(hwnd)) m_hwnds.Remove(hwnd);
        }
    }
}
