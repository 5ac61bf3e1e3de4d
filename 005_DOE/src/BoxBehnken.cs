/*
 * Box-Behnken response surface design for 3 to 7 factors. Each group of factors runs through its
 * full two-level factorial (first factor slowest) with the other factors at the centre, and every
 * block ends with its centre runs. 3 factors: the three pairs, 15 runs. 4 factors: the six pairs
 * in three orthogonal blocks of two disjoint pairs, 27 runs. 5 factors: the ten pairs in two
 * blocks (a five-cycle and its complement), 46 runs. 6 and 7 factors: the balanced triples,
 * split into two blocks by the sign of the product of each triple, 54 and 62 runs.
 */
using System;
using Mpl.Run;

namespace DOE
{
    public class BoxBehnken : DoeBase
    {
        static readonly string[][] s_groups = {
            new string[] { "AB AC BC" },
            new string[] { "AB CD", "AD BC", "AC BD" },
            new string[] { "AB BC CD DE AE", "AC CE BE BD AD" },
            new string[] { "ABD BCE CDF ADE BEF ACF" },
            new string[] { "DEF AFG BEG ABD CDG ACE BCF" } };
        static readonly int[] s_center = { 3, 1, 3, 3, 3 };
        private double[,] m_design;

        public BoxBehnken(int nfacts)
        {
            if (nfacts < 3)
                AppException.Raise("must have at least 3 factors", 1);
            if (nfacts > 7)
                AppException.Raise("factors are limited to 7", 1);
            m_nfacts = nfacts;
            string[] blocks = s_groups[nfacts - 3];
            m_nblocks = nfacts > 5 ? 2 : blocks.Length;
            int nc = s_center[nfacts - 3];
            var runs = new System.Collections.Generic.List<double[]>();
            for (int b = 0; b < m_nblocks; b++)
            {
                foreach (string g in blocks[Math.Min(b, blocks.Length - 1)].Split(' '))
                {
                    for (int s = 0; s < 1 << g.Length; s++)
                    {
                        double[] run = new double[m_nfacts + 1];
                        int sign = 1;
                        run[0] = b + 1;
                        for (int k = 0; k < g.Length; k++)
                        {
                            run[g[k] - 'A' + 1] = ((s >> (g.Length - 1 - k)) & 1) == 0 ? -1 : 1;
                            sign *= (int)run[g[k] - 'A' + 1];
                        }
                        if (nfacts < 6 || sign == 1 - 2 * b)
                            runs.Add(run);
                    }
                }
                for (int c = 0; c < nc; c++)
                {
                    double[] run = new double[m_nfacts + 1];
                    run[0] = b + 1;
                    runs.Add(run);
                }
            }
            m_nruns = runs.Count;
            m_blocksz = m_nruns / m_nblocks;
            m_design = new double[m_nruns, m_nfacts + 1];
            for (int i = 0; i < m_nruns; i++)
                for (int j = 0; j <= m_nfacts; j++)
                    m_design[i, j] = runs[i][j];
        }

        internal override double[,] getDesignMatrix()
        {
            return m_design;
        }
    }
}
