/*
 * Reads Lisp-style data from a PushbackReader one object at a time. read skips whitespace and ';'
 * comments, then hands off to string reading, to a reader macro registered for the character, or
 * to token reading. Token reading yields an int or whatever the intern function returns for the
 * text. Lists come from the built-in '(' macro, which calls read recursively until ')'.
 * Terminating macro characters also end a token, so "a)" reads a and leaves the ')'.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Engine {
    public delegate object ReadFunction(Reader r, PushbackReader t, int ch);
    public delegate object InternFunction(string s);

    [System.Serializable]
    public class Reader : System.IDisposable {
        InternFunction m_intern_func;
        int[] m_macro_places;
        Hashtable m_macro_table;
        object read_symbol_or_number(PushbackReader t) {
            string str = get_str(t);
            int len = str.Length;
            
            // Only tokens of 1 to 10 characters that start with a digit, sign or dot and end in a
            // digit or dot are tried as integers. Integer style rejects a decimal point, so "1."
            // becomes a symbol. A value like 9999999999 parses but overflows ToInt32, is caught,
            // and is interned instead.
            if (len > 0 && len <= 10) {
                char ch = str[0];
                char lc = str[len - 1];
                
                if (char.IsDigit(ch) || "-.+".IndexOf(ch) != -1) {
                    if (lc == '.' || char.IsDigit(lc)) {
                        try {
                            double dv;
                            if (double.TryParse(str, System.Globalization.
                                                NumberStyles.Integer,
                                                System.Globalization.
                                                NumberFormatInfo.
                                                InvariantInfo, out dv)) {
                                return System.Convert.ToInt32(str);
                            }
                        } catch (System.Exception) { }
                    }
                }
            }
            return m_intern_func.Invoke(str);
        }

        /// <summary>
        /// Called after the opening quote is consumed. A backslash is kept in the text together
        /// with the character after it, so escapes are not decoded, only kept from ending the
        /// string.
        /// </summary>
        object read_string(PushbackReader t) {
            var sb = new System.Text.StringBuilder();
            int ch = t.Read();
            for (; ; ch = t.Read()) {
                if (ch == -1)
                    throw new System.Exception("unterminated string");
                if (ch == '"')
                    break;
                if (ch == '\\') {
                    sb.Append('\\');
                    ch = t.Read();
                    if (ch == -1)
                        throw new System.Exception("unterminated string");
                }
                sb.Append((char)ch);
            }
            ch = t.Read();
            // A colon right after the closing quote joins the quoted string and the following
            // token into one interned name.
            if (ch == ':') {
                object o = read_symbol_or_number(t);
                return m_intern_func.Invoke(string.Format("\"{0}\"", sb) +
                                            ':' + o);
            }
            else
                t.Unread(ch);
            return sb.ToString();
        }

        string get_str(PushbackReader t) {
            var sb = new System.Text.StringBuilder();
            int i = t.Read();
            var ch = (char) i;
            if (!char.IsWhiteSpace(ch)) {
                // Casting -1 gives a non-whitespace char, so end of input needs its own check. A
                // terminating macro character is pushed back for the next read, while
                // non-terminating ones become part of the token.
                for (; !char.IsWhiteSpace(ch); i = t.Read(), ch = (char)i) {
                    if (i == -1) break;
                    if (i < 256 && m_macro_places[i] != 0) {
                        var m = m_macro_table[i] as ReaderMacro;
                        if (m != null && m.is_terminating) {
                            t.Unread(i);
                            break;
                        }
                    }
                    sb.Append(ch);
                }
            }
            return sb.ToString();
        }
        
        public Reader(InternFunction f) {
            m_intern_func = f;
            m_macro_places = new int[256];
            m_macro_table = new Hashtable();
            { var m = new ReaderMacro(read_list, true);
                m_macro_places['('] = 1;
                m_macro_table.Add((int)'(', m); }
            { var m = new ReaderMacro((r, t, ch) => throw new System.Exception("unexpected )"), true);
                m_macro_places[')'] = 1;
                m_macro_table.Add((int)')', m); }
        }

        void b()  {}

        public void
        add_reader_macro(int ch, ReadFunction f,
                         [MarshalAs(UnmanagedType.U1)] bool is_terminating) {
            add_reader_macro(ch, new ReaderMacro(f, is_terminating));
        }

        public void add_reader_macro(int ch, ReaderMacro m) {
            // Hashtable.Add throws on a character already registered, including the built-in
            // parentheses.
            if (ch < 0 || ch > 255)
                throw new System.Exception("bad reader macro index");
            m_macro_places[ch] = 1;
            m_macro_table.Add(ch, m);
        }
        
        public object read(PushbackReader t) {
            // End of input gives null. The quote check comes before macro lookup, and a macro
            // receives its character already consumed; anything else is pushed back so the token
            // starts from it.
            int ch = eat_white(t);
            if (ch == -1) return null;
            if (ch == '"') return read_string(t);
            if (ch < 256 && m_macro_places[ch] != 0) {
                var m = m_macro_table[ch] as ReaderMacro;
                if (m != null)
                    return m.function.Invoke(this, t, ch);
            }
            t.Unread(ch);
            return read_symbol_or_number(t);
        }

        public int eat_white(PushbackReader t)  {
            int ch = t.Read();
            // A ';' comment runs to the end of the line, and the newline is then skipped as
            // whitespace. The first significant character is consumed and returned, or -1 at end
            // of input.
            for (; char.IsWhiteSpace((char) ch) || ch == ';'; ch = t.Read()) {
                if (ch == ';')
                    for (; (ch = t.Read()) != '\n' && ch != -1; ) ;
            }
            return ch;
        }

        /// <summary>
        /// Elements are prepended as read and then reversed, so "(a b)" collects (b a) and returns
        /// (a b). "()" gives null, and input that ends before ')' throws.
        /// </summary>
        public object read_list(Reader r, PushbackReader t, int ch) {
            PCons l = null;
            ch = r.eat_white(t);
            if (ch != ')') {
                for (; ch != ')'; ch = r.eat_white(t)) {
                    if (ch == -1)
                        throw new System.Exception("unterminated list");
                    t.Unread(ch);
                    l = new PCons(r.read(t), l);
                }
            }
            return PCons.reverse(l);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
    
    [System.Serializable]
    public class ReaderMacro {
        public ReadFunction function;
        public bool is_terminating;
        public ReaderMacro(ReadFunction f,
                           [MarshalAs(UnmanagedType.U1)] bool t) {
            function = f; is_terminating = t;
        }
    }
}
