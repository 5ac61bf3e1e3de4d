/*
 * Holds a treatment matrix whose row 0 holds labels and whose columns are run, block and factors.
 * It also holds an observation matrix with one row per run and one column per replicate. When
 * response statistics are wanted, analyzeObservations must run first: it fills per-run sums and
 * averages and the grand totals, which setupFactor and BlocksInfo then read. setupMainFactors
 * turns each factor column into sorted level values and a level index per run, mapping string
 * levels to integers first. The duplicate helpers group identical rows, drop all but the first row
 * of each group and average the grouped observations, giving results that line up row for row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mpl.Run;
using Mcd;
namespace DOE
{
    public class DoeAnlyz:DoeBase
    {
        /// <summary>
        /// Level data for one factor: sorted distinct values, the level index of each run, run
        /// counts per level and, when requested, response sums and averages per level.
        /// </summary>
        public class FactorInfo
        {
            public string m_name;         //name of the factors as given to DOE
            public bool m_strlvls;        //false of factor lables are numbers
            public int m_nlevels;         //number of levels of the factor
            public int[] m_nrpl;          //number of replications for each level
            public int[] m_runlev;         //factor level for each run
            public double[] m_levels;      //values of the levels
            public double[] m_avgRlev;     //average observation for each level
            public double[] m_sumRlev;    //sum of observations at each level
            //next two fields are of no use if m_strlvls == false
            public Dictionary<string, int> m_str2idx;
            public string[] m_idx2str;
            public FactorInfo()
            {
                m_str2idx = null;
                m_idx2str = null;
            }
        }
        /// <summary>
        /// Observation data for one run: the count of non-NaN observations, their sum and their
        /// average.
        /// </summary>
        public class RunInfo
        {
            public int m_ndups;
            public double m_sum;
            public double m_avg;
            public RunInfo()
            {
                m_ndups = 0;
                m_sum = 0;
                m_avg = 0;
            }
        }
        protected MatVal m_A;            //store DOE treatment structure i.e.
                                         //the runs and their coded or label
                                         //factor values. This would be the 
                                         //value returned to the user with
                                         //columns set appropriately
        protected MatVal m_Y;            //store the observations
        /**************************************************************
         * m_factorInfo[i] stores information about the ith factor
         * m_nlevels stores the numer of levels
         * m_runlev stores the level of the factor for each run 
         * m_levels stores the actual levels.
         */
        protected Array m_factorInfo; //type FactorInfo
        /// <summary>
        /// Indexed by run from 0; run i is row i of m_Y and row i + 1 of m_A.
        /// </summary>
        protected  RunInfo[] m_runInfo;
        protected int m_nobsrv;      // Number of observations
        protected double m_gsum;      // The sum of the observations
        protected double m_gavg;      // Global average

        /// <summary>
        /// One mean per block: the plain average of the run averages in that block.
        /// </summary>
        protected double[] m_blockmean;
        protected virtual void setupMainFactors(bool doYstats)
        {
            // fvals is reused for every factor; each pass overwrites all m_nruns entries before
            // setupFactor copies them.
            m_factorInfo = Array.CreateInstance(typeof(FactorInfo), m_nfacts);
            double[] fvals = new double[m_nruns];
            for (int i = 0; i < m_nfacts; i++)
            {
                FactorInfo effect = new FactorInfo();
                effect.m_name = m_A.get___nd4735e3a265e16eee03f5971(0, i + 2) as string;
                //CHECK IF FACTORS ARE NUMERIC OR STRING BASED
                if (m_A.get___nd4735e3a265e16eee03f5971(1, i + 2) is string)
                {
                    // Set when the first run's cell is a string; that one cell decides how the
                    // whole column is read.
                    effect.m_strlvls = true;
                    effect.m_str2idx = new Dictionary<string, int>(m_nruns);
                    // String levels become integers in the order they are first seen: runs "lo",
                    // "hi", "lo" give 0, 1, 0. setupFactor then sees plain numbers whose sorted
                    // values equal their own indices.
                    int levelidx = 0;
                    for (int j = 0; j < m_nruns; j++)
                    {
                        string str = m_A.get___nd4735e3a265e16eee03f5971(j + 1, 
                            i + 2)  as string;
                        if (effect.m_str2idx.ContainsKey(str))
                        {
                            fvals[j] = effect.m_str2idx[str];
                        }
                        else
                        {
                            //str does not exist so add it as a  new level
                            fvals[j] = levelidx;
                            effect.m_str2idx.Add(str, levelidx++);
                        }
                    }
                    effect.m_idx2str = new string[levelidx];
                    effect.m_str2idx.Keys.CopyTo(effect.m_idx2str, 0);
                }
                else
                {
                    effect.m_strlvls = false;
                    for (int j = 0; j < m_nruns; j++)
                    {
                        fvals[j] = m_A.get_real(j + 1, i + 2);
                    }
                }
                setupFactor(fvals, effect, doYstats);
                m_factorInfo.SetValue(effect, i);
            }
        }
        /// <summary>
        /// Works on a sorted copy so that the run order in runs is kept. Distinct values are found
        /// in two passes over the sorted copy: the first numbers them in a dictionary keyed by
        /// their text form, and the second stores them in ascending order. Each run is then mapped
        /// to its level through that dictionary. Runs 1, -1, 1, 0 give levels -1, 0, 1, run levels
        /// 2, 0, 2, 1 and counts 1, 1, 2. At least one run is needed, since the first sorted value
        /// is read unconditionally.
        /// </summary>
        protected virtual void setupFactor(double[] runs, FactorInfo effect, 
            bool doYstats)
        {
            double[] factorvals = new double[m_nruns];
            Array.Copy(runs, factorvals, m_nruns);
            Array.Sort(factorvals);

            int idx = 0;
            double tmp = factorvals[0];

            Dictionary<string, int> dict = new Dictionary<string, int>();
            dict.Add(tmp.ToString(), 0);
            //determine unique levels
            for (int i = 1; i < m_nruns; i++)
            {
                if (factorvals[i] != tmp)
                {
                    tmp = factorvals[i];
                    dict.Add(tmp.ToString(), ++idx);
                }
            }


            effect.m_nlevels = idx + 1;
            effect.m_levels = new double[idx + 1];
            tmp = factorvals[0];
            idx = 0;
            effect.m_levels[0] = tmp;
            for (int i = 1; i < m_nruns; i++)
            {
                if (factorvals[i] != tmp)
                {
                    tmp = factorvals[i];
                    effect.m_levels[++idx] = tmp;
                }
            }
            effect.m_runlev = new int[m_nruns];
            for (int i = 0; i < m_nruns; i++)
            {
                tmp = runs[i];
                idx = dict[tmp.ToString()];
                effect.m_runlev[i] = idx;
            }
            effect.m_nrpl = new int[effect.m_nlevels];
            for (int i = 0; i < effect.m_nlevels; i++)
                effect.m_nrpl[i] = 0;
            for (int i = 0; i < m_nruns; i++)
                effect.m_nrpl[effect.m_runlev[i]]++;

            // Needs m_runInfo from analyzeObservations. The per-level average is the unweighted
            // mean of run averages, not of raw observations. Two runs at one level, with averages
            // 4 (2 observations summing to 8) and 6 (1 observation), give a sum of 14 and an
            // average of 5.
            if (doYstats)
            {
                effect.m_avgRlev = new double[effect.m_nlevels];
                effect.m_sumRlev = new double[effect.m_nlevels];
                for (int i = 0; i < effect.m_nlevels; i++)
                {
                    effect.m_avgRlev[i] = 0;
                    effect.m_sumRlev[i] = 0;
                }
                //cal sums & averages for each level
                for (int i = 0; i < m_nruns; i++)
                {
                    effect.m_sumRlev[effect.m_runlev[i]] += m_runInfo[i].m_sum;
                    effect.m_avgRlev[effect.m_runlev[i]] += m_runInfo[i].m_avg;
                }

                for (int i = 0; i < effect.m_nlevels; i++)
                {
                    // Every level occurs in at least one run, so the count is never zero here.
                    effect.m_avgRlev[i] /= effect.m_nrpl[i];
                }
            }
        }

        
        /// <summary>
        /// compute averages and sums of true observations per run again should
        /// be in design_response..
        /// </summary>
        //average obs values for each run and 
        //sum of all observation for all runs
        //m_runavg, m_runsum, m_gsum, m_gavg
        protected virtual bool analyzeObservations (out bool hasNaN) {
            // The totals are reset so that a repeated call starts over.
            m_gavg = 0.0;
            m_gsum = 0.0;
            m_nobsrv = 0;
            hasNaN = false;
              
            m_runInfo = new RunInfo[m_nruns];
            for (int i = 0; i < m_nruns; i++)
            {
                m_runInfo[i] = new RunInfo();
                
                // NaN cells count as missing: they are skipped and only set hasNaN.
                for (int j = 0; j < m_Y.Cols; j++)
                {
                    double obs = m_Y.get_real(i, j);
                    if (!double.IsNaN(obs))
                    {
                        m_runInfo[i].m_ndups++;
                        m_runInfo[i].m_sum += obs;
                    }
                    else
                    {
                        hasNaN = true;
                    }
                       
                }
                // A run without any valid observation ends the call at once with false, leaving
                // later runs without RunInfo and the totals partial.
                if (m_runInfo[i].m_ndups == 0)
                    return false;
                m_runInfo[i].m_avg = m_runInfo[i].m_sum / m_runInfo[i].m_ndups;
                m_nobsrv += m_runInfo[i].m_ndups;
                m_gsum += m_runInfo[i].m_sum;
            }
            // The grand average weights every observation equally. Runs {2, 4} and {6, NaN} give
            // run averages 3 and 6 but a grand average of 12 / 3 = 4.
            m_gavg = m_gsum / m_nobsrv;
            return true;

        }
        protected void BlocksInfo()
        {
            int[] blocks = new int[m_nruns];
            for (int i = 0; i < m_nruns; i++)
            {
                // Block numbers come from column 1 of the treatment rows and are expected to start
                // at 1, since the largest one is taken as the block count.
                blocks[i] = (int)m_A.get_real(i + 1, 1);
            }
            Array.Sort(blocks);
            m_nblocks = blocks[blocks.Length-1];
            // Blocks are taken as equal, consecutive groups of runs in run order. With 12 runs and
            // 3 blocks the size is 4, and block index 1 covers runs 4 to 7. Runs left over by the
            // integer division belong to no block.
            m_blocksz = m_nruns / m_nblocks;
            m_blockmean = new double[m_nblocks];
            //compute block means
            if (m_nblocks == 1) {
                // With a single block, the grand average, weighted by observation count, is used
                // instead of the mean of run averages.
                m_blockmean[0] = m_gavg;
                return;
            }
            for (int i = 0; i < m_nblocks; i++)
            {
                m_blockmean[i] = 0;
                for (int j = 0; j < m_blocksz; j++)
                {
                    m_blockmean[i] += m_runInfo[j+i*m_blocksz].m_avg;
                }
                m_blockmean[i] /= m_blocksz;
            }
        }

        /// <summary>
        /// Find all duplicates in the treatment structure
        /// </summary>
        /// <param name="A"></param>
        /// <returns>list of all duplicate runs</returns>
        public ArrayList FindDuplicates(MatVal A) {
            // Each entry is a List<int> of row indices: the first row of a group followed by every
            // later identical row, in ascending order. Rows 0, 2 and 5 alike and rows 1 and 3
            // alike give [[0, 2, 5], [1, 3]]. Rows with no twin appear in no entry. All columns of
            // A take part, so the caller decides which columns are compared.
            ArrayList dups = new ArrayList();
            //remember if we have found  a given run in a previous duplicate
            //note that the list will contain all duplicates of a run and not only
            //adjacenct pairs because for the sake of averaging it will be easier
            //to add up the observations for a given run for the entiri list and divide
            //by the total number of runs. if only adajenct pairs are considered, we will have
            //to do more error prone indexing to calculate proper averages
            bool[] usedrun = new bool[A.Rows];
            for (int i = 0; i < A.Rows; i++)
            {
                usedrun[i] = false;
            }
            // Rows already placed in a group are skipped both as a start and as a partner, so each
            // row belongs to at most one group.
            for (int i = 0; i < A.Rows; i++)
            {
                List<int> duplist = new List<int>();
                if (!usedrun[i])
                {
                    for (int j = i + 1; j < A.Rows; j++)
                    {
                        if (!usedrun[j]) //skip previous duplicates
                        {
                            bool sofar = true; //assume they are dups
                            for (int k = 0; k < A.Cols; k++)
                            {
                                //variables can be string or numbers
                                string s1 = A.get___nd4735e3a265e16eee03f5971(i, k) as string;
                                // A string cell matches only an equal string; a string against a
                                // number counts as a mismatch.
                                if (s1 != null)
                                {
                                    string s2 = A.get___nd4735e3a265e16eee03f5971(j, k) as string;
                                    if (s2 != null)
                                    {
                                        if (!string.Equals(s1, s2))
                                        {
                                            sofar = false;
                                            break;
                                        }
                                        //else not done, continue testing
                                    }
                                    else
                                    {
                                        sofar = false; break;
                                    }
                                }
                                else
                                {
                                    double r = A.get_real(i, k);
                                    double r1 = A.get_real(j, k);
                                    // Numbers are compared exactly, and a NaN cell never equals
                                    // anything, so a row containing NaN is never grouped.
                                    if (r != r1)
                                    {
                                        sofar = false; break;
                                    }
                                    
                                }
                            }
                            //if sofar is still true, then we have duplicate runs
                            if (sofar)
                            {
                                // Row i is added only once, when its first partner is found.
                                if (!usedrun[i])
                                    duplist.Add(i);
                                duplist.Add(j);
                                usedrun[i] = true;
                                usedrun[j] = true;
                            }
                        }
                    }//exterior if
                    if (duplist.Count > 0)
                    {
                        dups.Add(duplist);
                    }
                }
            }//end for
            return dups;
        }

        //remove the rows from A corresponding to the duplicate runs, keeping
        //only the first instance of each dup run. A matrix with
        //A.Rows - (number of removed dups) rows and A.Cols columns is
        //returned. Note that user can still access all duplicate
        //run info by examining dups

        public MatVal removeDuplicateRuns(MatVal A, ArrayList dups) {
            // With no groups, the same A object is returned rather than a copy.
            if (dups.Count == 0)
                return A;

            bool[] crossed = new bool[A.Rows];
            int idx;
            for (idx = 0; idx < A.Rows; idx++)
            {
                crossed[idx] = false;
            }
            //cal total number of dups and mark them 
            idx = 0;
            for (int i = 0; i < dups.Count; i++)
            {
                List<int> duplist = dups[i] as List<int>;
                idx += duplist.Count;
                // Starting at 1 keeps the first row of each group and marks the rest for removal.
                for (int j = 1; j < duplist.Count; j++)
                {
                    crossed[duplist[j]] = true;
                }
            }
            // Rows kept = all rows minus grouped rows plus one per group. With 6 rows and groups
            // [0, 2, 5] and [1, 3] that is 6 - 5 + 2 = 3, namely rows 0, 1 and 4 in their original
            // order.
            int nkept = A.Rows - idx + dups.Count;
            MatVal ret = new MatVal(nkept, A.Cols);
            int c = 0;
            for (int i = 0; i < A.Rows; i++)
            {
                if (!crossed[i])
                {
                    for (int j = 0; j < A.Cols; j++)
                        ret.set___nd4735e3a265e16eee03f5971(c, j, 
                            A.get___nd4735e3a265e16eee03f5971(i, j));
                    c++;
                }
            }
            return ret;
        }
        //Average of the set of data for each dup = Sum of Set/ (# of data points)
        public MatVal averageDuplicateRuns(MatVal Yij, ArrayList dups, out int ndata) {
            // Marks and counts rows exactly as removeDuplicateRuns does, so the returned averages
            // line up with the rows that method keeps, provided dups was found on rows in the same
            // order as Yij.
            bool[] crossed = new bool[Yij.Rows];
            int idx;
            for (idx = 0; idx < Yij.Rows; idx++)
            {
                crossed[idx] = false;
            }
            //cal total number of dups and mark them 
            idx = 0;
            for (int i = 0; i < dups.Count; i++)
            {
                List<int> duplist = dups[i] as List<int>;
                idx += duplist.Count;
                for (int j = 1; j < duplist.Count; j++)
                {
                    crossed[duplist[j]] = true;
                }
            }
            int nkept = Yij.Rows - idx + dups.Count;
            MatVal ret = new MatVal(nkept);
            int[] xlate = new int[Yij.Rows];
            //xlate is the mapping from old to new indexes to be used in looking up
            //after new averages have been calculated. Note that xlate for 
            //the dups i.e. crossed[i] = true will have undefined values based
            //on formula in for loop below
            idx = 0;
            for (int i = 0; i < Yij.Rows; i++)
            {
                if (!crossed[i])
                {
                    // Kept rows get consecutive new indices; each group's average is stored at the
                    // new index of its first row.
                    xlate[i] = idx++;
                }
            }

            ndata = 0;
            //find the average for each duplicate run
            for (int i = 0; i < dups.Count; i++)
            {
                List<int> duplist = dups[i] as List<int>;
                int ndp = 0;
                double avg = 0; double tmpval;
                // A group pools every non-NaN value of all its rows: rows with values {3, 5} and
                // {4, NaN} average 12 / 3 = 4. ndata counts every value used, across all groups
                // and single rows.
                foreach (int j in duplist)
                {
                    for (int k = 0; k < Yij.Cols; k++)
                    {
                        tmpval = Yij.get_real(j, k);
                        if (!double.IsNaN(tmpval))
                        {
                            ndp++;
                            avg += tmpval;
                            ++ndata;
                        }
                    }
                }
                // A group or single row with no valid value at all is reported as an error.
                if (ndp == 0)
                {
                    AppException.Raise("nan", 2u);
                }
                avg = avg / ndp;
                ret.set___n6b86b273ff34fce19d6b804e(xlate[duplist[0]], avg);
                crossed[duplist[0]] = true;
            }
            for (int i = 0; i < Yij.Rows; i++)
            {
                if (!crossed[i])
                {
                    int ndp = 0;
                    double tmpval, avg = 0;
                    for (int j = 0; j < Yij.Cols; j++)
                    {
                        tmpval = Yij.get_real(i, j);
                        if (!double.IsNaN(tmpval))
                        {
                            ndp++;
                            avg += tmpval;
                            ++ndata;
                        }
                    }
                    if (ndp == 0)
                    {
                        AppException.Raise("nan", 2u);
                    }
                    avg = avg / ndp;
                    ret.set___n6b86b273ff34fce19d6b804e(xlate[i], avg);
                }
            }

            return ret;
        }

        /// <summary>
        /// Has no coded design of its own and returns null.
        /// </summary>
        internal override double[,] getDesignMatrix()
        {
            return null;
        }
    }
}
