using System;
using System.Collections.Generic;

using Mcd;
using Mpl.Run;
using Elveno;


namespace DOE
{
    /// <summary>
    /// Assigns the runs of a design matrix to blocks, using block generators.
    /// </summary>
    public class Blocking : DoeBase
    {
        private string[] m_bgens;
        private double[,] m_dmat;

        //imports:
        //  dmat        - design matrix
        //  nblocks     - number of blocks
        public Blocking(double[,] dmat, int nblocks)
        {
            var bdefs = m_utils.blockDefaults;
            int nfacts = dmat.GetLength(1);
            int nrows = dmat.GetLength(0);
            SortedDictionary<int, SortedDictionary<int, Utils.Gens_level2>> sd1;
            if (bdefs.TryGetValue(nfacts, out sd1))
            {
                SortedDictionary<int, Utils.Gens_level2> sd2;
                if (sd1.TryGetValue(nrows, out sd2))
                {
                    Utils.Gens_level2 gens;
                    if (sd2.TryGetValue(nblocks, out gens))
                    {
                        m_bgens = new string[gens.m_gens.Length];
                        gens.m_gens.CopyTo(m_bgens, 0);
                        m_nblocks = nblocks;
                        m_dmat = dmat;
                    }
                    else
                        AppException.Raise("invalid number of blocks");
                }
                else
                {
                    AppException.Raise("Blocking not available");
                }
            }
            else
            {
                AppException.Raise("defaults not available");
            }
            init();
        }


        //imports:
        //  dmat        - design matrix
        //  bgens       - comma separated list of block generator factors
        public Blocking(double[,] dmat, string bgens)
        {
            m_dmat = dmat;
            m_bgens = bgens.Split(new char[] { ' ', ',', '\t', ':', ';' }, StringSplitOptions.RemoveEmptyEntries);
            int i = 0;
            foreach (string bg in m_bgens)
                m_bgens[i++] = bg.ToUpper();
            m_nblocks = 1 << m_bgens.Length;
            init();
            if (!m_utils.verifyGens(m_nfacts, m_bgens))
                AppException.Raise("invalid block generators", 2);
        }


        //initialize
        private void init()
        {
            m_nfacts = m_dmat.GetLength(1);
            m_nruns = m_dmat.GetLength(0);
            m_blocksz = m_nruns / m_nblocks;
        }




        /// <summary>
        /// get the number of blocks which will be used.
        /// </summary>
        public int noBlocks
        {
            get { return m_nblocks; }
        }


        /// <summary>
        /// get the blocking attributable to the block generators
        /// </summary>
        /// <returns></returns>
        public int[] getBlocking()
        {
            Permutations pm = new Permutations(m_bgens.Length);
            double[,] bperm = pm.getAllPermutations();  //block permutations

            int[] blocking = new int[m_dmat.GetLength(0)];
            for (int i = 0; i < m_dmat.GetLength(0); i++)
            {
                int[] bvals = new int[m_bgens.Length];
                for (int j = 0; j < m_bgens.Length; j++)
                {
                    int[] indices;
                    m_utils.getGenIndices(m_bgens[j], out indices);
                    int prod = 1;
                    for (int k = 0; k < indices.Length; k++)
                        prod *= (int)m_dmat[i, indices[k]];
                    bvals[j] = prod;
                }

                //match block to bvals
                for (int k = 0; k < bperm.GetLength(0); k++)
                {
                    int flag = 1;
                    for (int j = 0; j < bperm.GetLength(1); j++)
                    {
                        if (bperm[k, j] != bvals[j])
                        {
                            flag = 0;
                            break;
                        }
                    }
                    if (flag == 1)
                        blocking[i] = k;
                }
            }

            return blocking;
        }

        internal override double[,] getDesignMatrix()
        {
            return m_dmat;
        }


        /// <summary>
        /// exports a blocking design configuration.
        /// </summary>
        /// <param name="dmat">blocking design matrix.  The first row
        /// contains the column names.  The first column is the run number.
        /// The second column is the block.  The remaining columns are the
        /// factors, in their designated order.</param>
        public void getBlockMatrix(out MatVal dmat)
        {
            int[] blocking = getBlocking();
            int[] blockCounter = new int[m_nblocks];

            dmat = new MatVal(m_nruns + 1, m_nfacts + 2);
            dmat.set(0, 0, "Run");
            dmat.set(0, 1, "Block");
            for (int i = 0; i < m_nfacts; i++)
                dmat.set(0, i + 2, m_utils.icharMap[i]);
            for (int i = 0; i < m_nblocks; i++)
                blockCounter[i] = 0;
            for (int i = 0; i < m_nruns; i++)    //iterate the rows
            {
                int blockStart = m_blocksz * blocking[i];
                int j = blockCounter[blocking[i]]++;
                int id = blockStart + j;
                dmat.m_rarr[dmat.Anr + id + 1 + dmat.m_offset] = blocking[i] + 1;

                for (int k = 0; k < m_nfacts; k++)    //iterate the factors
                {
                    dmat.m_rarr[i + 1 + dmat.Offset] = i + 1;
                    dmat.m_rarr[dmat.Anr * (k + 2) + id + 1 + dmat.Offset] = m_dmat[i, k];
                }

            }

        }



    }
}
