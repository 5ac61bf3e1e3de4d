// Stand-in for the host application's runtime: the scalar and matrix values (namespace Mcd)
// that the host hands to the parts and takes back. Called members only.
using System;
using Mpl.Run;

namespace Mcd
{
	[Serializable]
	public struct num_val { public double rp, ip; }

	[Serializable]
	public struct mat_dims { public int m_rows, m_cols; }

	[Serializable]
	public class NumVal
	{
		public num_val Data;
		public static readonly double NaN = double.NaN;

		public NumVal() { }
		public NumVal(double re) { Data.rp = re; }
		public NumVal(double re, double im) { Data.rp = re; Data.ip = im; }
		public NumVal(num_val v) { Data = v; }

		public double Real => Data.rp;
		public double Imag => Data.ip;
		public int IsReal => Data.ip == 0.0 ? 1 : 0;
		public int IsInt => Data.ip == 0.0 && Math.Floor(Data.rp) == Data.rp ? 1 : 0;
		public double asReal() { return Data.rp; }
		public int asInt() { return (int)Data.rp; }
		public static int asInt(object v)
		{
			if (v is NumVal n) return n.asInt();
			return Convert.ToInt32(v);
		}
		public override string ToString()
		{
			if (Data.ip == 0.0) return Fmt(Data.rp);
			return Fmt(Data.rp) + (Data.ip < 0 || double.IsNaN(Data.ip) ? "-" : "+") + Fmt(Math.Abs(Data.ip)) + "i";
		}
		static string Fmt(double d) { return d.ToString("G10", System.Globalization.CultureInfo.InvariantCulture); }
	}

	// Column-major storage: cell (r, c) is at m_offset + c*Anr + r of m_rarr (real parts) and m_iarr
	// (imaginary parts, null for a real matrix). Cells may instead hold a reference (string, MatVal,
	// Function, ...), kept beside the numbers; HasPtrs tells that such cells exist.
	[Serializable]
	public class MatVal
	{
		public mat_dims Data;
		public double[] m_rarr;
		public double[] m_iarr;
		public int m_offset;
		int m_anr;
		object[] m_ptrs;

		public MatVal() : this(0, 0) { }
		public MatVal(int n) : this(n, 1) { }
		public MatVal(int rows, int cols) : this(rows, cols, false, rows) { }
		public MatVal(int rows, int cols, bool complex, int anr)
		{
			Data.m_rows = rows; Data.m_cols = cols; m_anr = anr;
			m_rarr = new double[anr * cols];
			if (complex) m_iarr = new double[anr * cols];
		}
		public MatVal(double[] v) : this(v.Length, 1) { Array.Copy(v, m_rarr, v.Length); }
		public MatVal(double[] re, double[] im, int rows, int cols) : this(re, im, rows, cols, rows) { }
		public MatVal(double[] re, double[] im, int rows, int cols, int anr)
		{
			Data.m_rows = rows; Data.m_cols = cols; m_anr = anr; m_rarr = re; m_iarr = im;
		}
		public MatVal(MatVal m) : this(m.Rows, m.Cols, m.m_iarr != null, m.Rows)
		{
			for (int c = 0; c < Cols; c++)
				for (int r = 0; r < Rows; r++)
					set(r, c, m.get(r, c));
		}

		public int Offset => m_offset;
		public int Anr => m_anr;
		public int Rows => Data.m_rows;
		public int Cols => Data.m_cols;
		public bool HasPtrs => m_ptrs != null;
		public bool HasImag
		{
			get
			{
				if (m_iarr == null) return false;
				for (int c = 0; c < Cols; c++)
					for (int r = 0; r < Rows; r++)
						if (m_iarr[Index(r, c)] != 0.0) return true;
				return false;
			}
		}
		public bool IsRealMatrix
		{
			get
			{
				if (m_ptrs != null)
					for (int c = 0; c < Cols; c++)
						for (int r = 0; r < Rows; r++)
							if (m_ptrs[Index(r, c)] != null) return false;
				return !HasImag;
			}
		}
		public bool IsRealVector => Cols == 1 && IsRealMatrix;

		int Index(int r, int c)
		{
			if (r < 0 || c < 0 || r >= Rows || c >= Cols) AppException.Raise("index out of bounds");
			return m_offset + c * m_anr + r;
		}
		int Index(int i)
		{
			if (Cols == 1) return Index(i, 0);
			if (Rows == 1) return Index(0, i);
			if (i < 0 || i >= Rows * Cols) AppException.Raise("index out of bounds");
			return Index(i % Rows, i / Rows);
		}

		object Get(int k)
		{
			object p = m_ptrs?[k];
			if (p != null) return p;
			return new NumVal(m_rarr[k], m_iarr == null ? 0.0 : m_iarr[k]);
		}
		void Set(int k, object v)
		{
			double re, im = 0.0;
			switch (v)
			{
				case NumVal n: re = n.Data.rp; im = n.Data.ip; break;
				case double d: re = d; break;
				case float f: re = f; break;
				case int i: re = i; break;
				case uint u: re = u; break;
				case long l: re = l; break;
				case short s: re = s; break;
				case byte b: re = b; break;
				case bool t: re = t ? 1 : 0; break;
				case null:
					re = 0.0;
					break;
				default:
					if (m_ptrs == null) m_ptrs = new object[m_rarr.Length];
					m_ptrs[k] = v;
					return;
			}
			if (m_ptrs != null) m_ptrs[k] = null;
			m_rarr[k] = re;
			if (im != 0.0 && m_iarr == null) m_iarr = new double[m_rarr.Length];
			if (m_iarr != null) m_iarr[k] = im;
		}

		public object get___nd4735e3a265e16eee03f5971(int r, int c) { return Get(Index(r, c)); }
		public void set___nd4735e3a265e16eee03f5971(int r, int c, object v) { Set(Index(r, c), v); }
		public object get___n6b86b273ff34fce19d6b804e(int i) { return Get(Index(i)); }
		public void set___n6b86b273ff34fce19d6b804e(int i, object v) { Set(Index(i), v); }
		public void mcd_set_1(int i, object v) { Set(Index(i), v); }
		public object get(int r, int c) { return Get(Index(r, c)); }
		public void set(int r, int c, object v) { Set(Index(r, c), v); }
		public object get(int i) { return Get(Index(i)); }
		public void set(int i, object v) { Set(Index(i), v); }
		public object this[int r, int c] { get => Get(Index(r, c)); set => Set(Index(r, c), value); }
		public object this[int i] { get => Get(Index(i)); set => Set(Index(i), value); }
		public double get_real(int r, int c) { return m_rarr[Index(r, c)]; }
		public double get_real(int i) { return m_rarr[Index(i)]; }

		public MatVal Column(int c) { return SubMatrix(0, (uint)Rows, (uint)c, (uint)c + 1); }
		public static object mcd_column(MatVal m, int c) { return m.Column(c); }

		public MatVal Transpose()
		{
			var t = new MatVal(Cols, Rows);
			for (int c = 0; c < Cols; c++)
				for (int r = 0; r < Rows; r++)
					t.set(c, r, get(r, c));
			return t;
		}

		// Rows r0 .. r1-1 and columns c0 .. c1-1.
		public MatVal SubMatrix(uint r0, uint r1, uint c0, uint c1)
		{
			if (r1 < r0 || c1 < c0 || r1 > Rows || c1 > Cols) AppException.Raise("index out of bounds");
			var s = new MatVal((int)(r1 - r0), (int)(c1 - c0));
			for (int c = 0; c < s.Cols; c++)
				for (int r = 0; r < s.Rows; r++)
					s.set(r, c, get(r + (int)r0, c + (int)c0));
			return s;
		}

		// Resizes in place, keeping the cells that still fit; new cells are zero.
		public MatVal ReAllocate(int rows, int cols)
		{
			var old = new MatVal(this);
			Data.m_rows = rows; Data.m_cols = cols; m_anr = rows; m_offset = 0;
			m_rarr = new double[rows * cols];
			m_iarr = old.m_iarr == null ? null : new double[rows * cols];
			m_ptrs = null;
			for (int c = 0; c < Math.Min(cols, old.Cols); c++)
				for (int r = 0; r < Math.Min(rows, old.Rows); r++)
					set(r, c, old.get(r, c));
			return this;
		}
	}

	// A range value a..b with its step: start, step and number of points.
	[Serializable]
	public class Range
	{
		public double Field1, Field2;
		public int Field3;
	}
}
