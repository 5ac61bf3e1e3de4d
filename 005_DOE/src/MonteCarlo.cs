/*
 * Runs random sampling of a library Function. Each input variable gets a mean and a spread from a
 * table, and optionally lower and upper bounds and its own draw function. Each sample sets a
 * variable to mean + sigma * draw and draws again while the value falls outside its bounds. It
 * then evaluates the function on all inputs and stores the inputs and the result as one row of a
 * results table whose first row holds the variable labels and "Output". The constructors chain,
 * each adding one layer of settings. A lone input variable is probed at construction to decide
 * whether the function takes a scalar or a one-element vector.
 */
using System;
using Mcd;
using Mpl.Run;
using Elveno;

namespace DOE
{
    /// <summary>
    /// Class for running sampling iterations of a function based on normal 
    /// distributions of its arguments
    /// </summary>
    public class MonteCarlo
    {
        //Function to run Monte Carlo sampling on
        Function m_G;
        //total number of variables in the function plus one because we add the
        //function output to the input variables
        private int m_nvars;
        private int m_nsamples;

        /// <summary>
        /// True when the function is to be called with a NumVal scalar instead of a MatVal vector;
        /// only set1DFnArgType, used for a single input variable, can make it true.
        /// </summary>
        bool m_G_num;
        /// <summary>
        /// Mean of each input variable, taken from column 1 of the values table; the bounds are
        /// also checked against it.
        /// </summary>
        private double[] m_nomvalsd;
        
        //clipping support
        bool m_clip;
        /// <summary>
        /// Lower and upper bound per variable, used only when m_clip is set; a NaN bound leaves
        /// that side open.
        /// </summary>
        private double[] m_lo;
        private double[] m_hi;
        //user defined distribution functions
        bool m_udist;
        /// <summary>
        /// Standard deviation per variable. Every draw is scaled by it and added to the mean, so
        /// zero pins the variable at its mean.
        /// </summary>
        double[] m_sigma; //the default 
        /// <summary>
        /// Draw function per variable; a null entry means the normal draw is used for that
        /// variable.
        /// </summary>
        Function[] m_distfn;
        /// <summary>
        /// Results table of m_nsamples + 1 rows and m_nvars + 1 columns; it is created once here
        /// and refilled and returned by every sampling call.
        /// </summary>
        MatVal m_T;
        /// <summary>
        /// Init Monta Carlo sampling.
        /// </summary>
        /// <param name="G">Function to run Monte Carlo sampling on</param>
        /// <param name="nsamples">number of sampling iterations</param>
        /// <param name="vals">nomvalsdmatrix 
        /// "var1" 15 0.01;
        /// "var2" 5  0.003;
        /// "var3"  10 0.009
        /// </param>
        public MonteCarlo(Function G, int nsamples, MatVal vals)
        {
            m_clip = false;
            m_udist = false;
            m_G = G;
            m_nvars = vals.Rows;
            m_nsamples = nsamples;
            // The function must report Purity 1, the same condition readDists applies to the draw
            // functions.
            if (G.Purity != 1)
                AppException.Raise("Wrong number of Arguments", 1u);
            m_nomvalsd = new double[m_nvars];
            m_sigma = new double[m_nvars];
            for (int i = 0; i < m_nvars; i++)
            {
                // The label in column 0 may be a string or a number whose IsInt is nonzero;
                // anything else is rejected.
                if (!(vals.get___nd4735e3a265e16eee03f5971(i, 0) is String))
                {
                    NumVal nv = vals.get___nd4735e3a265e16eee03f5971(i, 0) 
                        as NumVal;
                    if (nv == null || nv.IsInt == 0)
                        AppException.Raise("invalid label", 3u);
                }
                NumVal num = vals.get___nd4735e3a265e16eee03f5971(i,1) as NumVal;
                // Mean and standard deviation must have a zero imaginary part; a negative spread
                // is rejected, while zero is allowed.
                if (num == null || num.Data.ip != 0)
                    AppException.Raise("mean must be real", 3u);
                m_nomvalsd[i] = num.Data.rp;
                num = vals.get___nd4735e3a265e16eee03f5971(i, 2) as NumVal; 
                if (num == null || num.Data.ip != 0)
                    AppException.Raise("stdev must be real", 3u);
                if (num.Data.rp < 0)
                    AppException.Raise("stdev must be non-negative", 3u);
                m_sigma[i] = num.Data.rp;
            }
            //SET UP THE OUTPUT DATA MATRIX
            m_T = new MatVal(m_nsamples + 1, m_nvars + 1);
            for (int j = 0; j < m_nvars; j++)
            {
                m_T.set___nd4735e3a265e16eee03f5971(0, j, 
                    vals.get___nd4735e3a265e16eee03f5971(j, 0));
            }
            // The output column sits at index m_nvars, after the input columns in their table
            // order.
            m_T.set___nd4735e3a265e16eee03f5971(0, m_nvars, "Output");

            // With one input, the function may expect either a scalar or a one-element vector, so
            // it is probed now; with several inputs a vector is always passed.
            if (m_nvars == 1)
            { //special case of one input var
                set1DFnArgType();
            }
            else
            {
                m_G_num = false;
            }
                        
        }

        /// <summary>
        /// Set up normally distributed variables. Default distribution
        /// </summary>
        /// <param name="G">Function to run Monte Carlo sampling on</param>
        /// <param name="nsamples">number of sampling iterations</param>
        /// <param name="vals">nomvalsd matrix
        /// "var1" 15 0.01;
        /// "var2" 5  0.003;
        /// "var3" 10 0.009
        /// </param>
        /// <param name="limits">limits matrix
        /// -3 5;
        /// NaN 8;
        /// nan 12
        /// </param>
        public MonteCarlo(Function G, int nsamples, MatVal vals, MatVal limits)
            : this(G, nsamples, vals)
        {
            // The limits table needs one row per variable and exactly two columns, lower then
            // upper.
            if (limits.Rows != m_nvars)
                AppException.Raise("argument dimension mismatch", 4u);
            if (limits.Cols != 2)
                AppException.Raise("invalid argument", 4u);
            readLimits(limits);
        }
        /// <summary>
        /// Set up variables distributed according to arbitraty functions
        /// </summary>
        /// <param name="G">Function to run Monte Carlo sampling on</param>
        /// <param name="nsamples">number of sampling iterations</param>
        /// <param name="vals">nomvalsd matrix
        /// "var1" 15 0.01;
        /// "var2" 5  0.003;
        /// "var3" 10 0.009
        /// </param>
        /// <param name="limits">limits matrix
        /// -3 5;
        /// NaN 8;
        /// nan 12
        /// </param>
        /// <param name="dists">function matrix
        /// \( _ ).NormalCDF;
        /// NaN 8;
        /// nan 12
        /// </param>
        public MonteCarlo(Function G, int nsamples, MatVal vals, MatVal limits, MatVal dists)
            : this(G, nsamples, vals, limits)
        {
            if (dists.Rows != m_nvars)
                AppException.Raise("argument dimension mismatch", 5u);
            readDists(dists);
        }
        void readLimits(MatVal limits) {
            m_clip = true;
            m_hi = new double[m_nvars];
            m_lo = new double[m_nvars];
            NumVal V = null;
            for (int i = 0; i < m_nvars; i++) {
                V = limits.get___nd4735e3a265e16eee03f5971(i, 0) as NumVal;
                if (V == null)
                    AppException.Raise("must be real matrix", 4u);
                if (!(double.IsNaN(V.Data.rp))) {
                    // The bound must be strictly below the mean: with mean 15 a lower bound of 14
                    // is accepted and 15 is rejected. This keeps the mean itself inside the
                    // allowed range.
                    if (V.Data.rp >= m_nomvalsd[i])
                        AppException.Raise("lower limit must be smaller"
                            + " than mean", 4u);
                }
                m_lo[i] = V.Data.rp;
                V = limits.get___nd4735e3a265e16eee03f5971(i, 1) as NumVal;
                if (V == null)
                    AppException.Raise("must be real matrix", 4u);
                if (!(double.IsNaN(V.Data.rp))) {
                    if (V.Data.rp <= m_nomvalsd[i])
                        AppException.Raise("upper limit must be greater than mean", 4u);
                }
                m_hi[i] = V.Data.rp;
            }
        }
        
        /// <summary>
        /// Read distribution functions
        /// </summary>
        /// <param name="D"></param>
        /// \( _ ).NormalCDF;
        /// NaN 8;
        /// nan 12
        void readDists(MatVal D) {
            m_udist = true;
            m_distfn = new Function[m_nvars];
            
            for (int i = 0; i < m_nvars; i++){
                // An entry that is not a Function is allowed only when column 0 of that row holds
                // NaN, which leaves the slot null so sample falls back to the normal draw.
                m_distfn[i] = D.get___n6b86b273ff34fce19d6b804e(i) as Function;
                //we allow distribution to be specified as NaN in which case
                //normal is used
                if (m_distfn[i] == null) {
                    NumVal N = D.get___nd4735e3a265e16eee03f5971(i, 0) as NumVal;
                    if (N == null || (!double.IsNaN(N.Data.rp)))
                        AppException.Raise("must be vector of functions", 5u);
                }
                else if (m_distfn[i].Purity != 1)
                            AppException.Raise
                                ("function must take one argument only", 5u);
            }
        }

        /// <summary>
        /// Returns true when a candidate value must be redrawn, that is, when it is below a lower
        /// bound or above an upper bound; NaN bounds are ignored. With bounds 14 and NaN, 13.9 is
        /// rejected and any value from 14 up is kept.
        /// </summary>
        bool clip(int vidx, double rval)
        {
            if (!m_clip)
                return false;
            if (!double.IsNaN(m_lo[vidx]) && rval < m_lo[vidx])
                return true;
            if (!double.IsNaN(m_hi[vidx]) && rval > m_hi[vidx])
                return true;
            return false;
        }

        /// <summary>
        /// Returns the unscaled draw for one variable. The caller multiplies it by sigma and adds
        /// the mean, so a user draw function's result plays the same role as the normal draw: mean
        /// 10, sigma 0.5 and a draw of 2 give 11.
        /// </summary>
        double sample(int vidx)
        {
            if (m_udist)
            {
                if (m_distfn[vidx] == null)
                {
                    return StatisticsExports.normal();
                }
                else
                {
                    // The draw function is always called with the number 1 and must return a real
                    // number.
                    NumVal rv = m_distfn[vidx].Apply1(new NumVal(1)) as NumVal;
                    if (rv == null || rv.Data.ip != 0)
                        AppException.Raise("function eval not pure real", 5u);
                    return rv.Data.rp;

                }
            }
            else
            {
                return StatisticsExports.normal();
            }
        }
        public MatVal SampleAll()
        {
            if (m_G_num)
                return SampleAllScalar();

            // One vector is allocated and passed in args to every call; its entries are
            // overwritten in place before each evaluation.
            MatVal A = new MatVal(m_nvars);
            object[] args = { A };
            //do the actual Monte Carlo sampling
            int n, i;
            double tmp;
            NumVal rv;
            for (n = 0; n < m_nsamples; n++)
            {
                //generate the sample
                //clip the sample if needed
                for (i = 0; i < m_nvars; i++)
                {
                    // Redraws until the value lies within the bounds; without bounds the first
                    // draw is kept.
                    do
                    {
                        tmp = m_nomvalsd[i]+m_sigma[i]*sample(i);
                    } while (clip(i, tmp));
                    A.m_rarr[i] = tmp;
                    // Sample n goes to row n + 1 because row 0 of the results table holds the
                    // labels.
                    m_T.set___nd4735e3a265e16eee03f5971(n + 1, i, tmp);
                }
               //evaluate function
                try
                {
                    rv = m_G.Apply(args) as NumVal;
                    if (rv == null || rv.Data.ip != 0)
                        AppException.Raise("function eval not pure real", 1u);
                    m_T.set___nd4735e3a265e16eee03f5971(n + 1, m_nvars, rv);
                }
                catch (AppException)
                {

                    // Any AppException caught from the evaluation or the realness check is
                    // reported again as a function error.
                    AppException.Raise("function error", 1u);
                }
            }
            return m_T;
        }

        /// <summary>
        /// Same loop as SampleAll, but the single input variable is passed as a scalar: one NumVal is
        /// reused and its real part is overwritten before each call.
        /// </summary>
        public MatVal SampleAllScalar()
        {
            NumVal A = new NumVal();
            double tmp;
            object[] args = { A };
            NumVal rv;
            for (int i = 0; i < m_nsamples; i++)
            {
                do
                {
                    tmp = m_nomvalsd[0] + m_sigma[0] * sample(0);
                } while (clip(0, tmp));
                A.Data.rp = tmp;
                m_T.set___nd4735e3a265e16eee03f5971(i + 1, 0, tmp);
                try
                {
                    rv = m_G.Apply(args) as NumVal;
                    if (rv == null || rv.Data.ip != 0)
                        AppException.Raise("function eval not pure real", 1u);
                    m_T.set___nd4735e3a265e16eee03f5971(i + 1, m_nvars, rv);
                }
                catch (AppException)
                {
                    AppException.Raise("function error", 1u);
                }
            }
            return m_T;
        }

        /// <summary>
        /// Evaluates the function at the mean, once with a one-element vector and once with a
        /// scalar. The flag ends up true only when the vector call fails or returns a non-number
        /// and the scalar call returns a number. A failing scalar call clears the flag, so the
        /// vector form is used.
        /// </summary>
        private void set1DFnArgType()
        {
            MatVal A;
            object[] args1;
            NumVal rv;
            object[] args2;

            try
            {
                A = new MatVal(1);
                A.m_rarr[0] = m_nomvalsd[0];
                args1 = new object[] { A };
                rv = m_G.Apply(args1) as NumVal;
                if (rv == null)
                    m_G_num = true;
            }
            catch (AppException)
            {
                m_G_num = true;
            }
            try 
            {
                NumVal B = new NumVal(m_nomvalsd[0]);
                args2 = new object[] { B };
                rv = m_G.Apply(args2) as NumVal;
                if (rv == null)
                    m_G_num = false;
            }
            catch (AppException)
            {
                m_G_num = false;
            }
        }

    }
}
