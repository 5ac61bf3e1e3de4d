/*
 * Builds Plackett-Burman screening matrices of ±1 entries with one more run than factors. The
 * constructor only checks the run count, sets nruns - 1 factors and loads the generator vectors.
 * getDesignMatrix then picks one of three routes. For 28 runs it tiles three fixed 9×9 blocks. For
 * 40 runs it doubles the 20-run design. Every other size shifts a stored generator vector
 * cyclically, one step per column. Each route appends a final row of all -1.
 */
using System.Collections.Generic;

using Mcd;

using Mpl.Run;

namespace DOE
{
    /// <summary>
    /// This supports Plackett-Burman screening designs in 8 to 48 runs,
    /// the number of runs being a multiple of 4.
    /// </summary>
    public class PlackettBurman : DoeBase
    {
        /// <summary>
        /// Generator vectors keyed by run count. Each holds nruns - 1 entries of ±1 and becomes the
        /// first column of the cyclic design. There is no key 40, so that size must never reach the
        /// cyclic branch.
        /// </summary>
        private SortedDictionary<int, int[]> m_genvecs;
        /// <summary>
        /// Filled by special_28 on each 28-run call; holds the 28×27 result.
        /// </summary>
        private double[,] m_pb28;


        /// <summary>
        /// import the number of runs that you want to do.
        /// <para>the number of factors will be calculated for you.</para>
        /// </summary>
        /// <param name="nruns"></param>
        public PlackettBurman(int nruns)
        {
            if (nruns % 4 != 0) AppException.Raise("number of runs must be a multiple of 4", 1);
            if (nruns < 8 || nruns > 48) AppException.Raise("number of runs must be greater than 7 and less than 49", 1);
            // One factor per column, so an n-run design screens up to n - 1 factors.
            m_nfacts = nruns - 1;
            m_nruns = nruns;
            init();
        }

        /// <summary>
        /// generates the design matrix
        /// </summary>
        /// <returns></returns>
        internal override double[,] getDesignMatrix()
        {

            if (m_nruns == 28)
            {
                special_28();
                return m_pb28;
            }
            if (m_nruns == 40)
            {
                // the 20-run design doubled: [H20 H20; H20 -H20] without its constant column
                double[,] h = new PlackettBurman(20).getDesignMatrix();
                double[,] pb40 = new double[40, 39];
                for (int i = 0; i < 40; i++)
                {
                    // Column 19 takes the place of the 20-run design's column of ones: +1 for the
                    // top half, -1 for the bottom. Multiplying by it negates the copied columns
                    // 20..38 in the lower half only.
                    pb40[i, 19] = i < 20 ? 1 : -1;
                    for (int j = 0; j < 19; j++)
                    {
                        pb40[i, j] = h[i % 20, j];
                        pb40[i, j + 20] = pb40[i, 19] * h[i % 20, j];
                    }
                }
                return pb40;
            }

            // Cyclic construction: column 0 is the generator over rows 0..n-2. Each later column
            // is the previous one shifted down one row, wrapping within those n-1 rows. For 8
            // runs, a 7-entry vector fills an 8×7 matrix.
            int[] vec = m_genvecs[m_nruns];
            double[,] pb = new double[m_nruns, m_nfacts];
            for (int i = 0; i < m_nruns - 1; i++)
                pb[i, 0] = vec[i];
            pb[m_nruns - 1, 0] = -1;
            for (int j = 1; j < m_nfacts; j++)
            {
                // Wraparound: row 0 takes the value at row n-2 of the previous column, so the
                // shift stays within the first n-1 rows and skips the fixed last row.
                pb[0, j] = pb[m_nruns - 2, j - 1];
                for (int i = 1; i < m_nruns - 1; i++)
                    pb[i, j] = pb[i - 1, j - 1];
                // The last row is -1 in every column and takes no part in the shift.
                pb[m_nruns - 1, j] = -1;
            }
            return pb;
        }

        /// <summary>
        /// Rebuilds the generator table; the constructor calls it, so the table is present before
        /// getDesignMatrix reads it.
        /// </summary>
        private void init()
        {
            m_genvecs = new SortedDictionary<int, int[]>();
            int[] gvec;
            gvec = new int[] { 1, 1, 1, -1, 1, -1, -1 };
            m_genvecs.Add(8, gvec); //1

            gvec = new int[] { 1, 1, -1, 1, 1, 1, -1, -1, -1, 1, -1 };
            m_genvecs.Add(12, gvec); //2

            gvec = new int[] { 1, 1, 1, 1, -1, 1, -1, 1, 1, -1, -1, 1, -1, -1, -1 };
            m_genvecs.Add(16, gvec); //3

            gvec = new int[] { 1, 1, -1, -1, 1, 1, 1, 1, -1, 1, -1, 1, -1, -1, -1, -1, 1, 1, -1 };
            m_genvecs.Add(20, gvec); //4

            gvec = new int[] { 1, 1, 1, 1, 1, -1, 1, -1, 1, 1, -1, -1, 1, 1, -1, -1, 1, -1, 1, -1, -1, -1, -1 };
            m_genvecs.Add(24, gvec); //5

            gvec = new int[] { 1, 1, -1, -1, -1, -1, 1, 1, 1, 1, -1, 1, 1, 1, -1, 1, 1, -1, -1, -1, 1, -1, 1, -1, -1, 1, -1 };
            m_genvecs.Add(28, gvec); //6

            gvec = new int[] { -1, -1, -1, -1, 1, -1, 1, -1, 1, 1, 1, -1, 1, 1, -1, -1, -1, 1, 1, 1, 1, 1, -1, -1, 1, 1, -1, 1, -1, -1, 1 };
            m_genvecs.Add(32, gvec); //7

            gvec = new int[] { -1, 1, -1, 1, 1, 1, -1, -1, -1, 1, 1, 1, 1, 1, -1, 1, 1, 1, -1, -1, 1, -1, -1, -1, -1, 1, -1, 1, -1, 1, 1, -1, -1, 1, -1 };
            m_genvecs.Add(36, gvec); //8

            gvec = new int[] { 1, 1, -1, -1, 1, -1, 1, -1, -1, 1, 1, 1, -1, 1, 1, 1, 1, 1, -1, -1, -1, 1, -1, 1, 1, 1, -1, -1, -1, -1, -1, 1, -1, -1, -1, 1, 1, -1, 1, -1, 1, 1, -1 };
            m_genvecs.Add(44, gvec); //10

            gvec = new int[] { 1, 1, 1, 1, 1, -1, 1, 1, 1, 1, -1, -1, 1, -1, 1, -1, 1, 1, 1, -1, -1, 1, -1, -1, 1, 1, -1, 1, 1, -1, -1, -1, 1, -1, 1, -1, 1, 1, -1, -1, -1, -1, 1, -1, -1, -1, -1 };
            m_genvecs.Add(48, gvec); //11
        }


        private void special_28()
        {
            double[,] x = new double[,]{
                {1,-1,1,1,1,1,-1,-1,-1},
                {1,1,-1,1,1,1,-1,-1,-1},
                {-1,1,1,1,1,1,-1,-1,-1},
                {-1,-1,-1,1,-1,1,1,1,1},
                {-1,-1,-1,1,1,-1,1,1,1},
                {-1,-1,-1,-1,1,1,1,1,1},
                {1,1,1,-1,-1,-1,1,-1,1},
                {1,1,1,-1,-1,-1,1,1,-1},
                {1,1,1,-1,-1,-1,-1,1,1}
            };
            double[,] y = new double[,] {
                {-1,1,-1,-1,-1,1,-1,-1,1},
                {-1,-1,1,1,-1,-1,1,-1,-1},
                {1,-1,-1,-1,1,-1,-1,1,-1},
                {-1,-1,1,-1,1,-1,-1,-1,1},
                {1,-1,-1,-1,-1,1,1,-1,-1},
                {-1,1,-1,1,-1,-1,-1,1,-1},
                {-1,-1,1,-1,-1,1,-1,1,-1},
                {1,-1,-1,1,-1,-1,-1,-1,1},
                {-1,1,-1,-1,1,-1,1,-1,-1}
            };
            double[,] z = new double[,] {
                {1,1,-1,1,-1,1,1,-1,1},
                {-1,1,1,1,1,-1,1,1,-1},
                {1,-1,1,-1,1,1,-1,1,1},
                {1,-1,1,1,1,-1,1,-1,1},
                {1,1,-1,-1,1,1,1,1,-1},
                {-1,1,1,1,-1,1,-1,1,1},
                {1,-1,1,1,-1,1,1,1,-1},
                {1,1,-1,1,1,-1,-1,1,1},
                {-1,1,1,-1,1,1,1,-1,1}
            };

            // The three 9×9 blocks fill a 3×3 grid, each band of rows rotated one block to the
            // right. Rows 0-8 are x y z, rows 9-17 are z x y, and rows 18-26 are y z x. This gives
            // 27 rows by 27 columns before the final row.
            m_pb28 = new double[28, 27];
            for (int i = 0; i < 9; i++)
            {
                for (int j = 0; j < 9; j++)
                {
                    m_pb28[i, j] = x[i, j];
                    m_pb28[i, j + 9] = y[i, j];
                    m_pb28[i, j + 18] = z[i, j];
                    m_pb28[i + 9, j] = z[i, j];
                    m_pb28[i + 9, j + 9] = x[i, j];
                    m_pb28[i + 9, j + 18] = y[i, j];
                    m_pb28[i + 18, j] = y[i, j];
                    m_pb28[i + 18, j + 9] = z[i, j];
                    m_pb28[i + 18, j + 18] = x[i, j];
                }
            }
            // Row 27 is all -1, as in the cyclic designs.
            for (int j = 0; j < 27; j++)
                m_pb28[27, j] = -1;
        }
    }
}
