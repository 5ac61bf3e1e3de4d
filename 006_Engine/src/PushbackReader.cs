namespace Engine {
    // Character source of Reader: Read() gives the next char or -1 at the end;
    // Unread(ch) pushes one char back (Unread(-1) leaves the reader at the end).
    public class PushbackReader {
        System.IO.TextReader m_in;
        int m_back = -1;
        public PushbackReader(System.IO.TextReader r)  { m_in = r; }

        public int Read() {
            int ch = m_back;
            m_back = -1;
            return ch != -1 ? ch : m_in.Read();
        }

        public void Unread(int ch)  { m_back = ch; }
    }
}
