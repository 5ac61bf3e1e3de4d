/*
 * Builds analysis-of-variance tables for designed experiments. The constructor reads a design
 * matrix whose row 0 holds factor names and whose factor columns start at column 2, plus a
 * response matrix with one column per repeated observation of each run. It rejects designs that
 * are neither full factorial nor a two-level 2^(n-k) fraction. A public anovaTable overload then
 * calls anovaMain for the total and main-factor sums of squares, and adds interaction rows, either
 * up to a given order or for a named list of effects. It finishes with Blocks, Error and Total
 * rows. Two-level designs get interaction SS from ±1 contrast columns, while other full factorials
 * subtract cached lower-order SS from cell subtotals. Every result goes into the shared matrix
 * m_T.
 */
using System;
using System.Collections.Generic;
using Mpl.Run;
using Mcd;
namespace DOE
{
    public class Anova : DoeAnlyz
    {
        private int m_blocks_df;
        private double m_blocks_ssb;
        private double m_blocks_msb;
        private int m_dfe;
        private double m_sse;
        private double m_mse;
        private int m_dft;
        private double m_sst;
        /// <summary>
        /// Output table being filled; doERROR reads back the SS and df cells written earlier in the
        /// same call, so it is assigned before any row writer runs.
        /// </summary>
        private MatVal m_T;
        /// <summary>
        /// Number of effect rows sitting between the header (plus main-factor rows, if present) and
        /// the Blocks row; anovaTable(int) uses it to place the closing rows.
        /// </summary>
        private int m_neffects;
        private int m_nYdups;
        private bool m_is_2level;
        private bool m_is_fullfact;
        /// <summary>
        /// Cache of effect sums of squares keyed by factor-index arrays; anovaMain resets it and
        /// seeds it with the main factors.
        /// </summary>
        private Dictionary<int[], double> m_effectSS;
        /// <summary>
        /// Per-factor data from FactorInfo plus the factor's own degrees of freedom, sum of squares
        /// and mean square.
        /// </summary>
        private class FactorAnova : FactorInfo
        {
            public int m_df;
            public double m_msb;
            public double m_ssb;
        }
        /// <summary>
        /// Compares index arrays by content and position, so {0,1} and {1,0} are different keys and
        /// effects must keep one order to hit the cache. Hash example: {1,2} gives 1·1+2·2=5, and
        /// equal arrays always hash equally.
        /// </summary>
        public class vectorComparer : IEqualityComparer<int[]>
        {
            public bool Equals(int[] x, int[] y)
            {
                if (x.Length != y.Length)
                    return false;
                for (int i = 0; i < x.Length; i++)
                {
                    if (x[i] - y[i] != 0)
                        return false;
                }
                return true;
            }

            public int GetHashCode(int[] x)
            {
                int cont = 0;
                for (int i = 0; i < x.Length; i++)
                {
                    cont += (i + 1) * x[i];
                }
                return cont;
            }
        }
        protected Anova()
        { }
        /// <summary>
        /// Row 0 of A holds names and columns 0 and 1 are not factors, hence the -1 and -2. Missing
        /// observations are refused first, and factor data must exist before analyzeDesignMatrix
        /// inspects levels.
        /// </summary>
        public Anova(MatVal A, MatVal Y)
        {
            m_A = A;
            m_Y = Y;
            m_nfacts = A.Cols - 2;
            m_nruns = A.Rows - 1;
            bool missing;
            analyzeObservations(out missing);
            if (missing)
            { AppException.Raise("missing observations not supported", (uint)SERROR.Unknown); }
            setupMainFactors(true);
            analyzeDesignMatrix();
            BlocksInfo();

        }
        protected override void setupMainFactors(bool doYstats)
        {
            // One vec buffer is refilled from rows 1..m_nruns of column i+2 for each factor before
            // setupFactor sees it.
            m_factorInfo = Array.CreateInstance(typeof(FactorAnova), m_nfacts);
            double[] vec = new double[m_nruns];
            for (int i = 0; i < m_nfacts; i++)
            {
                FactorAnova factorData = new FactorAnova();
                factorData.m_name = m_A[0, i + 2] as string;
                for (int j = 0; j < m_nruns; j++)
                { vec[j] = m_A.get_real(j + 1, i + 2); }
                setupFactor(vec, factorData, doYstats);
                m_factorInfo.SetValue(factorData, i);
            }
        }
        /// <summary>
        /// m_is_2level stays set only if no factor exceeds two levels. m_is_fullfact stays set only
        /// if the product of level counts equals the run count, e.g. 2×3×3 levels need 18 runs.
        /// </summary>
        private void analyzeDesignMatrix()
        {
            m_is_2level = true;
            m_is_fullfact = true;
            int nruns = 1;
            for (int i = 0; i < m_nfacts; i++)
            {
                FactorAnova factorData = m_factorInfo.GetValue(i) as FactorAnova;
                if (factorData.m_nlevels > 2)
                    m_is_2level = false;
                nruns *= factorData.m_nlevels;
            }
            if (m_nruns != nruns)
            {
                m_is_fullfact = false;
                if (!m_is_2level)
                {
                    AppException.Raise("unsupported design. must be full factorial with more than 2 levels", (uint)SERROR.InvalidWithMessage);
                    return;
                }

                // A non-full two-level design must have 2^(n-k) runs. Example: 5 factors, 8 runs
                // gives d=4, p=2, down=up=1<<3=8, accepted. 4 factors, 6 runs gives p≈1.415,
                // down=up=8, rejected.
                double d = Math.Pow(2, m_nfacts) / m_nruns;
                double p = Math.Log(d) / Math.Log(2);
                int down = 1 << (m_nfacts - (int)p);
                int up = 1 << (int)(m_nfacts - (int)(p + 0.5));
                if (m_nruns != down && m_nruns != up)
                {
                    AppException.Raise("unsupported design. must be full or fractional factorial", (uint)SERROR.InvalidWithMessage);
                }
            }
        }
        /// <summary>
        /// Key -1 writes the header and -2 the main-factor rows 1..m_nfacts. Any other key writes
        /// the closing rows: 0 when the table has no main-factor rows, 1 when they occupy m_nfacts
        /// rows.
        /// </summary>
        private void anovaTable(int key)
        {
            if (key == -1)
            {
                m_T[0, 0] = "Source"; m_T[0, 1] = "SSE"; m_T[0, 2] = "DF"; m_T[0, 3] = "MSE"; m_T[0, 4] = "F"; m_T[0, 5] = "P";
                return;
            }
            if (key == -2)
            {
                for (int i = 1; i <= m_nfacts; i++)
                {
                    FactorAnova factorData = m_factorInfo.GetValue(i - 1) as FactorAnova;
                    m_T[i, 0] = string.Copy(factorData.m_name);
                    m_T[i, 1] = factorData.m_ssb;
                    m_T[i, 2] = (double)factorData.m_df;
                    m_T[i, 3] = factorData.m_msb;
                }
                return;
            }
            int irow = m_neffects + m_nfacts * key + 1;

            // Blocks is written before doERROR so the block SS and df are subtracted from the
            // residual along with the effects.
            doBLOCKS(); // blocks
            if (m_nblocks > 1)
            {
                m_T[irow, 0] = "Blocks"; m_T[irow, 1] = m_blocks_ssb; m_T[irow, 2] = (double)m_blocks_df; m_T[irow, 3] = m_blocks_msb;
                m_T[irow, 4] = Double.NaN; m_T[irow, 5] = Double.NaN;
                irow++;
            }

            doERROR(); // error
            m_T[irow, 0] = "Error"; m_T[irow, 1] = m_sse; m_T[irow, 2] = (double)m_dfe; m_T[irow, 3] = m_mse;
            m_T[irow, 4] = Double.NaN; m_T[irow, 5] = Double.NaN;
            irow++;

            // total
            m_T[irow, 0] = "Total"; m_T[irow, 1] = m_sst; m_T[irow, 2] = (double)m_dft;
            m_T[irow, 3] = Double.NaN; m_T[irow, 4] = Double.NaN; m_T[irow, 5] = Double.NaN;
        }
        /// <summary>
        /// Residual is total minus every row between the header and the Error row (effects, main
        /// factors and Blocks), and likewise for df. Example: SST 50, rows summing to 42 with 5 of
        /// 7 df gives SSE 8, dfe 2, MSE 4.
        /// </summary>
        private void doERROR()
        {
            m_sse = 0;
            m_dfe = m_dft;
            for (int i = 1; i < m_T.Rows - 2; i++)
            {
                m_sse += (m_T[i, 1] as NumVal).Data.rp;
                m_dfe -= (int)(m_T[i, 2] as NumVal).Data.rp;
            }
            m_sse = m_sst - m_sse;
            m_mse = m_sse / m_dfe;
            if (m_sse < 0)
                AppException.Raise("Anova can not be computed. Unsupported design or insufficient resolution", (uint)SERROR.CalculationNotPossible);

            // F and P are filled only for effect rows; the bound stops before Blocks when it is
            // present, so its NaN cells remain.
            for (int i = 1; i < m_T.Rows - (m_nblocks > 1 ? 3 : 2); i++)
            {
                double msbi = (m_T[i, 3] as NumVal).Data.rp;
                double dfi = (m_T[i, 2] as NumVal).Data.rp;
                if (dfi <= 0)
                {
                    AppException.Raise("Anova can not be computed. Unsupported design or insufficient resolution", (uint)SERROR.CalculationNotPossible);
                }
                double f = msbi / m_mse;
                // P is one minus the value PF returns for f with the effect's and the error's
                // degrees of freedom.
                double p = 1.0 - (Elveno.Statistics.PF(new NumVal(f), new NumVal(dfi), new NumVal(m_dfe)) as NumVal).asReal();
                m_T[i, 4] = f;
                m_T[i, 5] = p;
            }
        }
        /// <summary>
        /// Names are split on spaces, commas, tabs, colons or semicolons and upper-cased, e.g. "ab,
        /// ac" becomes AB and AC. The table has no main-factor rows unless single letters are
        /// listed.
        /// </summary>
        public bool anovaTable(out MatVal table, string effects)
        {
            if (!m_is_2level && (!m_is_fullfact))
            {
                AppException.Raise("interactions can not be computed", (uint)SERROR.CalculationNotPossible);
            }
            string[] parts = effects.Split(new char[] { ' ', ',', '\t', ':', ';' }, StringSplitOptions.RemoveEmptyEntries);
            int cont = 0;
            foreach (string gen in parts)
            {
                parts[cont++] = gen.ToUpper();
            }
            if (!m_utils.verifyUniqueGens(m_nfacts, parts))
            {
                AppException.Raise("invalid or non unique effect", (uint)SERROR.CalculationNotPossible);
            }
            anovaMain();
            m_neffects = parts.Length;
            // Header, Error and Total add three rows to the effect rows, plus one for Blocks.
            int nrows = m_neffects + 3 + (m_nblocks > 1 ? 1 : 0);
            table = new MatVal(nrows, 6);
            m_T = table;
            anovaTable(-1);

            // anova effects;
            anova_interactions(parts);
            anovaTable(0);
            return true;
        }
        /// <summary>
        /// Lists every main factor, then all interactions of order 2 through order. Example: 3
        /// factors, order 2 gives C(3,2)=3 pairs and 3+3+3=9 rows, with Error at row 7 and Total at
        /// row 8.
        /// </summary>
        public bool anovaTable(out MatVal table, int order)
        {
            if (order > m_nfacts)
            {
                AppException.Raise("invalid interaction order", (uint)SERROR.CalculationNotPossible);
            }
            if (order >= 2 && (!m_is_2level && (!m_is_fullfact)))
            {
                AppException.Raise("interactions can not be computed", (uint)SERROR.CalculationNotPossible);
            }
            m_neffects = 0;
            for (int i = 2; i <= order; i++)
            {
                m_neffects += Utils.combination(m_nfacts, i);
            }
            anovaMain();
            int nrows = m_nfacts + m_neffects + 3 + (m_nblocks > 1 ? 1 : 0);
            table = new MatVal(nrows, 6);
            m_T = table;
            anovaTable(-1);
            anovaTable(-2);
            anova_interactions(order);
            anovaTable(1);


            return true;
        }
        /// <summary>
        /// Must run before the row writers: it sets m_nYdups, SST with N−1 degrees of freedom over
        /// all m_nruns×m_nYdups observations, and rebuilds the SS cache.
        /// </summary>
        protected void anovaMain()
        {
            m_nYdups = m_Y.Cols;
            // grand sum of squares
            m_sst = 0;
            m_dft = m_nYdups * m_nruns - 1;
            for (int i = 0; i < m_nruns; i++)
            {
                for (int j = 0; j < m_nYdups; j++)
                {
                    double yval = m_Y.get_real(i, j);
                    m_sst += (yval - m_gavg) * (yval - m_gavg);
                }
            }

            // anova per factor
            m_effectSS = new Dictionary<int[], double>(new vectorComparer());
            for (int i = 0; i < m_nfacts; i++)
            {
                FactorAnova factorData = m_factorInfo.GetValue(i) as FactorAnova;
                calcFactorAnova(factorData);
                // Main factors are cached under single-index keys so effect_ssb can subtract them.
                m_effectSS.Add(new int[] { i }, factorData.m_ssb);
            }
        }

        /// <summary>
        /// Computes (L·ΣS_j² − G²)/N, which equals ΣS_j²/(N/L) − G²/N, so each level is taken to
        /// hold N/L observations. Example: L=2, N=8, level sums 10 and 14: (2·296 − 576)/8 = 2, df
        /// 1, mean square 2.
        /// </summary>
        private void calcFactorAnova(FactorAnova effect)
        {
            effect.m_df = effect.m_nlevels - 1;
            // anova
            effect.m_ssb = 0;
            for (int j = 0; j < effect.m_nlevels; j++)
                effect.m_ssb += effect.m_sumRlev[j] * effect.m_sumRlev[j];
            effect.m_ssb *= effect.m_nlevels;
            effect.m_ssb -= m_gsum * m_gsum;
            effect.m_ssb /= ((double)m_nYdups * (double)m_nruns);
            effect.m_msb = effect.m_ssb / effect.m_df;
        }
        /// <summary>
        /// Returns, in run order, the runs whose level equals ilevels[k] for every factor
        /// ifacts[k], or null when none match.
        /// </summary>
        private int[] l2rmap(int[] ifacts, int[] ilevels)
        {
            int[] lruns = new int[m_nruns];
            int cont = 0; // runs with matching level
            for (int i = 0; i < m_nruns; i++) // each run
            {
                int cont2 = 0; // matching levels for run i
                for (int k = 0; k < ifacts.Length; k++)
                {
                    FactorAnova factorData = m_factorInfo.GetValue(ifacts[k]) as FactorAnova;
                    if (factorData.m_runlev[i] != ilevels[k])
                        break;
                    cont2++;
                }
                if (cont2 == ifacts.Length)
                    lruns[cont++] = i;
            }
            if (cont == 0) return null;
            int[] copy = new int[cont];
            Array.Copy(lruns, copy, cont);
            return copy;
        }
        /// <summary>
        /// Cell SS of the effect's factors, lower-order effects included: Σ(cell
        /// total)²/(m_nYdups·runs per cell) − G²/N. Runs per cell is the product of the other
        /// factors' levels. Each cell must hold exactly m_nruns divided by the number of cells,
        /// else the design is rejected.
        /// </summary>
        private double effect_ssb_subtotal(int[] effect)
        {
            int[] unused = new int[m_nfacts];
            int[] rlevels = new int[effect.Length];
            for (int k = 0; k < m_nfacts; k++)
            {
                unused[k] = 0;
            }
            for (int k = 0; k < effect.Length; k++)
            {
                unused[effect[k]] = 1;
                FactorAnova factorData = m_factorInfo.GetValue(effect[k]) as FactorAnova;
                rlevels[k] = factorData.m_nlevels;
            }
            int nruns = 1;
            for (int i = 0; i < m_nfacts; i++)
            {
                if (unused[i] == 0) // no en el efecto
                {
                    FactorAnova factorData = m_factorInfo.GetValue(i) as FactorAnova;
                    nruns *= factorData.m_nlevels;
                }
            }
            Permutations perms = new Permutations(effect.Length, rlevels);
            double[,] allp = perms.getAllPermutations();
            double size = 0;
            for (int j = 0; j < allp.GetLength(0); j++)
            {
                for (int k = 0; k < effect.Length; k++) // each fact of the effect
                {
                    // A -1 entry from a permutation row is read as level 0.
                    rlevels[k] = (int)allp[j, k] == -1 ? 0 : (int)allp[j, k];
                }
                int[] lruns = l2rmap(effect, rlevels);
                if (lruns == null || lruns.Length != m_nruns / allp.GetLength(0))
                {
                    AppException.Raise("Anova can not be computed. Unsupported design or insufficient resolution", (uint)SERROR.CalculationNotPossible);
                }
                double sked = m_runInfo[lruns[0]].m_sum;
                for (int k = 1; k < lruns.Length; k++)
                {
                    sked += m_runInfo[lruns[k]].m_sum;
                }
                size += sked * sked;
            }
            size /= (m_nYdups*nruns);
            size -= m_gsum * m_gsum / (m_nYdups * m_nruns);
            return size;
        }
        /// <summary>
        /// Interaction SS is the cell SS minus the SS of every proper sub-effect, taken from the
        /// cache or computed recursively, which also caches it. Example for ABC: cells(ABC) − A − B
        /// − C − AB − AC − BC. A negative result means the design cannot separate the effect.
        /// </summary>
        private double effect_ssb(int[] effect)
        {
            double size = effect_ssb_subtotal(effect);
            string gens;
            m_utils.getGenName(effect, out gens);
            Combinations combinations = new Combinations(gens.GetEnumerator());
            System.Array all = combinations.getAllCombinations();
            // The last combination group is the full effect itself, so it is not subtracted.
            for (int k1 = 0; k1 < all.Length - 1; k1++) // n - 1
            {
                System.Array group = all.GetValue(k1) as System.Array;
                foreach (string[] gcomb in group)
                {
                    int[] icomb;
                    m_utils.getGenIndices(gcomb, out icomb);

                    double sk;
                    if (!m_effectSS.TryGetValue(icomb, out sk))
                    {
                        sk = effect_ssb(icomb);
                    }
                    size -= sk;
                }
            }
            if (size < 0)
            {
                AppException.Raise("Anova can not be computed. Unsupported design or insufficient resolution", (uint)SERROR.CalculationNotPossible);
            }
            if (!m_effectSS.ContainsKey(effect))
                m_effectSS.Add(effect, size);
            return size;
        }
        /// <summary>
        /// Degrees of freedom are the product of (levels − 1), e.g. 3 and 4 levels give 2·3=6.
        /// </summary>
        private double[] anovaEffectGeneral(int[] effect) // given effect is ascending
        {
            int df = 1;
            for (int k = 0; k < effect.Length; k++)
            {
                FactorAnova factorData = m_factorInfo.GetValue(effect[k]) as FactorAnova;
                df *= factorData.m_nlevels - 1;
            }
            double ssb = effect_ssb(effect);
            double msb = ssb / df;
            return new double[] { ssb, df, msb };
        }
        /// <summary>
        /// Takes levels to be 0 and 1: each run's value is the product of 2·level−1 over the
        /// effect's factors, e.g. A at 1 and B at 0 gives −1. That column goes through setupFactor
        /// like a factor column, so calcFactorAnova applies the main-factor formula to it.
        /// </summary>
        private double[] anovaEffect2Level(int[] effect) // given effect is ascending
        {
            FactorAnova effactor = new FactorAnova();

            double[] y = new double[m_nruns];
            for (int i = 0; i < m_nruns; i++)
            {
                y[i] = 1.0;
                for (int k = 0; k < effect.Length; k++)
                {
                    FactorAnova factorData = m_factorInfo.GetValue(effect[k]) as FactorAnova;
                    y[i] *= 2 * factorData.m_runlev[i] - 1; // -1/+1 contrast of the level
                }
            }
            effactor.m_name = "";
            for (int k = 0; k < effect.Length; k++)
            {
                FactorAnova f = m_factorInfo.GetValue(effect[k]) as FactorAnova;
                effactor.m_name += f.m_name;
            }
            setupFactor(y, effactor, true);
            calcFactorAnova(effactor);
            return new double[] { effactor.m_ssb, effactor.m_df, effactor.m_msb };
        }
        /// <summary>
        /// Builds the generator name of all factors and enumerates its combinations. Groups 1 to
        /// order−1 (pairs up to order-way sets) are written after the main-factor rows, and the
        /// next free row is returned.
        /// </summary>
        private int anova_interactions(int order)
        {
            if (order < 2) return 0;
            int[] irow = new int[m_nfacts];
            for (int k = 0; k < m_nfacts; k++) irow[k] = k;
            string name = "";
            m_utils.getGenName(irow, out name);

            Combinations combinations = new Combinations(name.GetEnumerator());
            System.Array all = combinations.getAllCombinations();
            int jrow = m_nfacts + 1;
            for (int k = 1; k < order; k++)
            {
                System.Array group = all.GetValue(k) as System.Array;
                foreach (string[] gcomb in group)
                {
                    string gname = m_utils.getName(gcomb);
                    m_utils.getGenIndices(gname, out irow);
                    double[] v = null;
                    if (m_is_2level)
                    {
                        v = anovaEffect2Level(irow);
                    }
                    else
                    {
                        v = anovaEffectGeneral(irow);
                    }
                    m_T[jrow, 0] = string.Copy(gname);
                    m_T[jrow, 1] = v[0]; m_T[jrow, 2] = v[1]; m_T[jrow, 3] = v[2];
                    jrow++;
                }
            }
            return jrow;
        }
        /// <summary>
        /// Writes the named effects from row 1 in the given order and returns the next free row.
        /// </summary>
        private int anova_interactions(string[] effects)
        {
            if (effects.Length == 0) return 0;
            int jrow = 1;
            foreach (string ename in effects)
            {
                int[] irow;
                m_utils.getGenIndices(ename, out irow);
                double[] v = null;
                if (m_is_2level)
                {
                    v = anovaEffect2Level(irow);
                }
                else
                {
                    v = anovaEffectGeneral(irow);
                }
                m_T[jrow, 0] = string.Copy(ename);
                m_T[jrow, 1] = v[0]; m_T[jrow, 2] = v[1]; m_T[jrow, 3] = v[2];
                jrow++;
            }
            return jrow;
        }
        /// <summary>
        /// Block SS is observations per block × Σ(block mean − grand mean)². Example: two blocks of
        /// 4 runs, one observation each, means 10 and 12, grand mean 11: 4·(1+1)=8, df 1, mean
        /// square 8.
        /// </summary>
        private bool doBLOCKS()
        {
            m_blocks_df = m_nblocks - 1;
            if (m_nblocks == 1)
            {
                m_blocks_ssb = 0;
                m_blocks_msb = 0;
                return false;
            }
            // blocks anova
            m_blocks_ssb = m_blocksz * m_nYdups; // observations in a block
            double sum = 0;
            for (int i = 0; i < m_nblocks; i++)
            {
                sum += (m_blockmean[i] - m_gavg) * (m_blockmean[i] - m_gavg);
            }
            m_blocks_ssb *= sum;
            m_blocks_msb = m_blocks_ssb / m_blocks_df;
            return true;
        }
        /// <summary>
        /// Unweighted mean of the runs' averages; runs must contain at least one index.
        /// </summary>
        private double runsmean(int[] runs)
        {
            double cont = m_runInfo[runs[0]].m_avg;
            for (int i = 1; i < runs.Length; i++)
            {
                cont += m_runInfo[runs[i]].m_avg;
            }
            return cont / runs.Length;
        }
        /// <summary>
        /// Estimate for one level combination. For a single factor it is level mean minus grand
        /// mean. Otherwise it is cell mean minus grand mean, minus recursive estimates for
        /// generator strings of smaller combinations.
        /// </summary>
        private double anova_effectn(int[] ifacts, int[] ilevels) // computes n-1 order effect
        {
            if (ifacts.Length == 1)
            {
                FactorAnova factorData = m_factorInfo.GetValue(ifacts[0]) as FactorAnova;
                return factorData.m_avgRlev[ilevels[0]] - m_gavg;
            }

            int[] lruns = l2rmap(ifacts, ilevels);
            if (lruns == null)
            {
                AppException.Raise("Anova can not be computed. Unsupported design or insufficient resolution", (uint)SERROR.CalculationNotPossible);
            }
            double size = runsmean(lruns) - m_gavg;
            // grecid maps a factor index to its position in ifacts, so sub-effect factors pick up
            // this cell's levels.
            int[] grecid = new int[m_nfacts];
            for (int k = 0; k < ifacts.Length; k++)
            {
                grecid[ifacts[k]] = k;
            }
            String gens;
            m_utils.getGenName(ifacts, out gens);
            Combinations combinations = new Combinations(gens.GetEnumerator());
            System.Array all = combinations.getAllCombinations();
            for (int k1 = 0; k1 < all.Length - 1; k1++) // n - 1
            {
                System.Array group = all.GetValue(k1) as System.Array;
                foreach (string[] gcomb in group)
                {
                    for (int k2 = 0; k2 <= k1; k2++) // each combination
                    {
                        int[] vecicomb;
                        m_utils.getGenIndices(gcomb[k2], out vecicomb);
                        int[] veclcomb = new int[vecicomb.Length];
                        for (int k3 = 0; k3 < vecicomb.Length; k3++)
                        {
                            veclcomb[k3] = ilevels[grecid[vecicomb[k3]]];
                        }
                        size -= anova_effectn(vecicomb, veclcomb);
                    }
                }
            }
            return size;
        }

        /// <summary>
        /// SS from squared cell estimates: Σ(estimate)² × observations per cell, which is the
        /// product of the other factors' levels × m_nYdups. Returns SS, df, mean square and two
        /// zeros.
        /// </summary>
        private double[] anovaEffectFromEstimates(int[] effect)
        {
            int[] rlevels = new int[effect.Length];
            int df = 1;
            for (int k = 0; k < effect.Length; k++)
            {
                FactorAnova factorData = m_factorInfo.GetValue(effect[k]) as FactorAnova;
                rlevels[k] = factorData.m_nlevels;
                df *= factorData.m_nlevels - 1;
            }
            Permutations perms = new Permutations(effect.Length, rlevels);
            double[,] allp = perms.getAllPermutations();
            double size = 0;
            for (int j = 0; j < allp.GetLength(0); j++)
            {
                for (int k = 0; k < effect.Length; k++) // each fact of the effect
                {
                    rlevels[k] = (int)allp[j, k] == -1 ? 0 : (int)allp[j, k];
                }
                double sk = anova_effectn(effect, rlevels);
                size += sk * sk;
            }
            int[] unused = new int[m_nfacts];
            int k1;
            for (k1 = 0; k1 < m_nfacts; k1++)
            {
                unused[k1] = 0;
            }
            for (k1 = 0; k1 < effect.Length; k1++)
            {
                unused[effect[k1]] = 1;
            }
            int nruns = 1;
            for (k1 = 0; k1 < m_nfacts; k1++)
            {
                if (unused[k1] == 0) // no en el efecto
                {
                    FactorAnova factorData = m_factorInfo.GetValue(k1) as FactorAnova;
                    nruns *= factorData.m_nlevels;
                }
            }
            size *= nruns * m_nYdups;
            double msb = size / df;
            return new double[] { size, df, msb, 0.0, 0.0 };
        }
    }
}
