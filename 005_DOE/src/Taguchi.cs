/*
 * Taguchi orthogonal arrays. Taguchi(d, i): i factors at d levels (d = 2, 3, 4 or 5) in the
 * smallest array L(d^n) with at least i columns and at most 81 runs, up to 52 factors (L4, L8,
 * L16, L32, L64, L9, L27, L81, L16(4^5), L64(4^21), L25). Column c of L(d^n) holds the sum over GF(d) of c_k * x_k,
 * where x is the run in base d (first digit slowest) and c a non-zero vector whose last non-zero
 * entry is 1, so the first columns are the base factors and their interactions in standard order.
 * Taguchi(d2, d3, i2, i3): i2 factors at d2 levels and i3 at d3 levels; the mixed arrays are
 * L18(2^1 3^7) and L54(2^1 3^25), developed from the difference scheme D(6,6,3) (and its sum with
 * the GF(3) multiplication table for 54 runs). Only the first i (1 + i3) columns are returned.
 * Levels are coded -1/+1 when every factor has two levels, 0 .. d-1 otherwise; one block.
 */
using System;
using Mpl.Run;

namespace DOE
{
    public class Taguchi : DoeBase
    {
        static readonly string[] s_d6 = { "000000", "001122", "010212", "022110", "012021", "021201" };
        private int[][] m_oa;
        private bool m_2Level;

        public Taguchi(int d, int i)
        {
            if (d < 2 || d > 5)
                AppException.Raise("levels must be 2, 3, 4 or 5", 1);
            int n = 2;
            while (((int)Math.Pow(d, n) - 1) / (d - 1) < i)
                n++;
            if (Math.Pow(d, n) > 81 || i > 52)
                AppException.Raise("too many factors", 2);
            m_nruns = (int)Math.Pow(d, n);
            m_nfacts = i;
            m_2Level = d == 2;
            m_oa = new int[m_nruns][];
            for (int r = 0; r < m_nruns; r++)
            {
                m_oa[r] = new int[m_nruns];
                int col = 0;
                for (int c = 1; c < m_nruns && col < i; c++)
                {
                    int v = 0, top = 0;
                    for (int k = 0, ck = c; k < n; k++, ck /= d)
                    {
                        if (ck % d != 0)
                            top = ck % d;
                        v = add(d, v, mul(d, ck % d, r / (int)Math.Pow(d, n - 1 - k) % d));
                    }
                    if (top == 1)
                        m_oa[r][col++] = v;
                }
            }
        }

        public Taguchi(int d2, int d3, int i2, int i3)
        {
            if (d2 != 2 || d3 != 3)
                AppException.Raise("mixed arrays have 2 and 3 levels", 1);
            if (i2 > 1)
                AppException.Raise("too many factors", 3);
            if (i3 > 25)
                AppException.Raise("too many factors", 4);
            m_oa = mixed(i3 > 7 ? 54 : 18);
            m_nruns = m_oa.Length;
            m_nfacts = 1 + i3;
        }

        static int add(int d, int a, int b) { return d == 4 ? a ^ b : (a + b) % d; }
        static int mul(int d, int a, int b) { return d != 4 ? a * b % d : a == 0 || b == 0 ? 0 : (a + b - 2) % 3 + 1; }

        // Run (g, t) holds D[g][j] + t in column j, after the columns of the array that gives
        // the group g (the 2x3 factorial for L18, L18 itself for L54).
        static int[][] mixed(int nruns)
        {
            int ng = nruns / 3;
            int[][] pre = nruns == 18 ? null : mixed(18);
            int npre = nruns == 18 ? 2 : 8;
            int[][] oa = new int[nruns][];
            for (int r = 0; r < nruns; r++)
            {
                int g = r / 3, t = r % 3;
                oa[r] = new int[npre + ng];
                for (int j = 0; j < npre; j++)
                    oa[r][j] = pre == null ? (j == 0 ? g / 3 : g % 3) : pre[g][j];
                for (int j = 0; j < ng; j++)
                {
                    int dg = nruns == 18 ? s_d6[g][j] - '0' : s_d6[g / 3][j / 3] - '0' + g % 3 * (j % 3);
                    oa[r][npre + j] = (dg + t) % 3;
                }
            }
            return oa;
        }

        internal override double[,] getDesignMatrix()
        {
            double[,] x = new double[m_nruns, m_nfacts + 1];
            for (int r = 0; r < m_nruns; r++)
            {
                x[r, 0] = 1;
                for (int j = 0; j < m_nfacts; j++)
                    x[r, j + 1] = m_2Level ? 2 * m_oa[r][j] - 1 : m_oa[r][j];
            }
            return x;
        }
    }
}
