/*
 * Builds a central composite test plan in coded units. It stacks, in this order, a two-level
 * factorial core (full, or a half or quarter fraction taken from FractFact), a group of centre
 * runs at zero, and one pair of axial runs at plus and minus alpha for each factor. The
 * single-argument constructor picks the fraction and derives the centre count and alpha. The other
 * constructors override those values and recompute the run total.
 */
using System;
using Mcd;
using Mpl.Run;

namespace DOE {
    public class BoxWilson:DoeBase {
        private int m_nc;          //Number of central NC trials
        private int m_nf;          //Number of factorial NF trials
        private int m_fract;
        private double m_alpha;
        public BoxWilson (int nfacts) {
            // Up to 4 factors use the full factorial, 5 to 7 a half fraction and 8 or 9 a quarter
            // fraction; any other count is reported through AppException.Raise.
            switch (nfacts) {
                case 2:
                case 3:
                case 4:
                    m_fract = 0;
                    break;
                case 5:
                case 6:
                case 7:
                    m_fract = 1;
                    break;
                case 8:
                case 9:
                    m_fract = 2;
                    break;
                default:
                    AppException.Raise("factors are limited to 9", 1u);
                    break;
            }
            m_nfacts = nfacts;
            m_nf = 1 << (nfacts - m_fract);
            // For 3 factors: m_nf = 8, m_nc = ceil(4 * sqrt(9)) - 6 = 6, m_nruns = 8 + 6 + 6 = 20
            // and alpha = 8^0.25, about 1.68. For 5 factors: m_nf = 16, m_nc = 17 - 10 = 7, 33
            // runs and alpha 2.
            m_nc = (int)Math.Ceiling(4*Math.Sqrt(m_nf+1))-2*m_nfacts;
            m_nruns = m_nf + m_nc + 2 * m_nfacts;
            m_alpha = Math.Pow( m_nf, 0.25);
        }
        public BoxWilson (int nfacts, int nc, double alpha)
            : this (nfacts) {
            // The caller's centre count and alpha replace the derived ones, which changes the run
            // total, so m_nruns is computed again.
            m_nc = nc;
            m_alpha = alpha;
            m_nruns = m_nf + m_nc + 2 * m_nfacts;
                
        }
        public BoxWilson (int nfacts, int fract, int nc, double alpha) {
            if (nfacts < 2 || nfacts > 9)
                AppException.Raise ("factors are limited to 9", 1u);
            // Only 0, 1 and 2 are accepted; a half fraction needs at least 5 factors and a quarter
            // fraction at least 8.
            switch (fract) {
                case 1:
                    if (nfacts < 5)
                        AppException.Raise ("impractical design", 2u);
                    break;
                case 2:
                    if (nfacts < 8)
                        AppException.Raise ("impractical design", 2u);
                    break;
                case 0:
                break;
                default:
                    AppException.Raise ("invalid fraction power. allowed values 0, 1 or 2");
                    break;
            }
            m_nf = 1 << (nfacts - fract);
            m_nfacts = nfacts;
            m_fract = fract;
            m_nc = nc;
            m_alpha = alpha;
            m_nruns = m_nf + m_nc + 2 * m_nfacts;
        }

        void setNc () {
            m_nc = (int)Math.Ceiling(4*(Math.Sqrt(m_nf)+1)) - 2 * m_nfacts;
            m_nc = (int)Math.Ceiling(4*Math.Sqrt(m_nf+1))-2*m_nfacts;
        }
        void setAlpha () {
            m_alpha = Math.Sqrt ((Math.Sqrt (m_nf * (m_nf + 2 * m_nfacts + m_nc)) - m_nf) * 0.5);
            m_alpha = Math.Pow( m_nf, 0.25);
        }

        internal override double[,] getDesignMatrix () {
            double[,] x = new double[m_nruns, m_nfacts];
            if (m_fract == 0) {
                Permutations p = new Permutations (m_nfacts);
                double [,] allperms = p.getAllPermutations ();
                for (int i = 0; i < m_nf; i++) {
                    for (int j = 0; j < m_nfacts; j++)
                        x[i, j] = allperms[i, j];
                }
                
            } else {
                FractFact ff = new FractFact (m_nfacts, m_fract);
                double[,] ffbasecoded = ff.getDesignMatrix ();
                for (int i = 0; i < m_nf; i++)
                    for (int j = 0; j < m_nfacts; j++)
                        x[i, j] = ffbasecoded[i, j];
            }

            // Rows from m_nf onward start at the centre point; the loop covers the centre rows and
            // the axial rows alike.
            for (int i = 0; i < (m_nc+2*m_nfacts); i++){
                for (int j = 0; j < m_nfacts; j++)
                    x[i + m_nf, j] = 0;
            }

            // Each step of two rows sets one factor: rows m_nf + m_nc + 2k and the next get +alpha
            // and -alpha on factor k. With 3 factors that is rows 14/15, 16/17 and 18/19.
            for (int i = 0; i < 2 * m_nfacts; i = i + 2) {
               x[i + m_nf + m_nc, i/2] = +m_alpha;
               x[i + m_nf + m_nc + 1, i/2] = -m_alpha;
            }

            return x;
        }
    }
}
