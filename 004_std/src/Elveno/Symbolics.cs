/*
 * Static helpers for expression handling. They check whether a string looks numeric, derive a
 * thread number, and forward interrupt requests. Non-ASCII names are hex-mangled through UTF-8
 * bytes so they survive as plain identifiers, and _unmangle_hex reverses _mangle_hex. Strings can
 * be escaped, and matrices can be grown while keeping existing cells and filling new ones with a
 * default.
 */
using System;
using Mpl;

namespace Elveno {
public struct Symbolics {

	public static string s_regkey_productname;

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public static bool is_number(string s) {
		// Trim strips these characters from both ends, so the result is empty only when every
		// character is a digit, '.', '+', '-' or 'e'; their order is not checked.
		return s.Trim("0123456789.+-e".ToCharArray()).Length == 0;
	}

	public static int current_thread_id() {
		int tid = System.Threading.Thread.CurrentThread.ManagedThreadId;
		// Shifts the id one step away from zero: 5 gives 6, -3 gives -4, and 0 gives 1.
		return (tid < 0) ? tid - 1 : tid + 1;
	}

	public static void RequestInterrupt(int threadID) {
		Module1._Thread_interruptRequest(threadID); 
	}

	public static void UnRequestInterrupt(int threadID) {
		Module1._Thread_unInterruptRequest(threadID); 
	}


	public static string _mangle_hex(string s) {
		var bytes = Global.utf8.GetBytes(s);
		for (int i=0, n=bytes.Length; i<n; i++) {
			// A single byte above 127 marks a non-ASCII character; pure-ASCII strings come back
			// unchanged. For example, "é" encodes as C3 A9 and becomes "_hex_C3A9".
			if (bytes[i] > 127) {
				return "_hex_" + to_hex(bytes);
			}
		}
		return s;
	}

	public static string _unmangle_hex(string s) {
		if (s.StartsWith("_hex_")) {
			// Skips the five-character "_hex_" prefix before decoding.
			return Global.utf8.GetString(from_hex(s.Substring(5)));
		} else {
			return s;
		}
	}

	public static string to_hex(byte[] b) {
		var sb = new System.Text.StringBuilder(b.Length<<1);
		for (int i=0, n=b.Length; i<n; i++) {
			// Writes the high nibble and then the low nibble in uppercase, so byte 0x3F gives
			// "3F".
			byte b0 = (byte)(b[i] >> 4);
			sb.Append(
				((b0 < 10) ? (char)('0'+b0) : (char)('A'-10+b0))
			);
			byte b1 = (byte)(b[i] % 16);
			sb.Append(
				((b1 < 10) ? (char)('0'+b1) : (char)('A'-10+b1))
			);
		}
		return sb.ToString();
	}

	public static byte[] from_hex(string s) {
		// Reads two characters per byte and ignores an odd trailing character. Digits must be 0-9
		// or uppercase A-F, as to_hex writes them.
		int n = s.Length/2;
		var ret = new byte[n];
		for (int i=0; i<n; i++) {
			int c0 = s[i<<1];
			byte b0 = (byte)((c0 >= '0' && c0 <= '9') ? c0-'0' : c0-'A'+10);
			int c1 = s[(i<<1) + 1];
			byte b1 = (byte)((c1 >= '0' && c1 <= '9') ? c1-'0' : c1-'A'+10);
			ret[i] = (byte) ( (b0 << 4) + b1 );
		}
		return ret;
	}

	public static byte hexdig(int hd) {
		// Turns one digit character into its value, and dighex does the reverse: 'B' gives 11, and
		// 11 gives 'B'.
		return (byte)((hd - ((hd>='0' && hd<='9')?'0':'A'-10)));
	}

	public static int dighex(byte dh) {
		return (dh + (dh<10?'0':'A'-10));
	}
	
	public static string _mupad_escape(string s) {
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		for (int i=0; i<s.Length; i++) {
			int c = s[i];
			// Puts a backslash before backslashes and double quotes, so a"b becomes a\"b.
			if (c == '\\' || c == '"') {
				sb.Append('\\');
			}
			sb.Append((char)c);
		}
		return sb.ToString();
	}

	public static Mcd.MatVal _sym_ensure_size(Mcd.MatVal m, int r, int c, 
			object _default) {
		int rr = m.Rows, cc = m.Cols;
		// Returns the same matrix when it is already large enough; it never shrinks.
		return (r<=rr && c<=cc) ? m : _sym_realloc(m, r, c, _default);
	}

	public static Mcd.MatVal _sym_realloc(Mcd.MatVal m, int r, int c, 
			object _default) {
		int rr = m.Rows, cc = m.Cols, 
			r2=(r>rr?r:rr), c2=(c>cc?c:cc);
		Mcd.MatVal ret = new Mcd.MatVal(r2, c2);
		for (int i=0; i<r2; i++) {
			for (int j=0; j<c2; j++) {
				ret[i,j] = (i<rr && j<cc) ? m[i,j] : _default;
			}
		}
		return ret;
	}

	public static Mcd.MatVal _sym_new_matrix(int r, int c) {
		return new Mcd.MatVal(r, c);
	}

	public static object _dbg(object o) {
		return o;
	}

}
}
