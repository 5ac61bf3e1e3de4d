using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Mpl.Run;
using Mcd;
using Cstat = Elveno.Statistics;
using Cfitt = Elveno.Fitting;
using Cmat = Elveno.Matrix;
using Cutl = Elveno.Utl;

namespace DOE
{
    /// <summary>
    /// Summary description for Polyfit.
    /// </summary>
    public class Polyfit : DoeAnlyz
    {
        public class TermInfo
        {
            public string label;
            public int hi_pwr;
            public TermInfo(string t, int n)
            {
                label = t;
                hi_pwr = n;
            }
            
        }
        public class StrngCompare: IComparer<TermInfo>
        {
	   
            public StrngCompare(){ }
	    
            public int Compare(TermInfo x_, TermInfo y_)
            {
                string lcl1 = x_.label;
                string lcl2 = y_.label;
		
                if (lcl1 == null && lcl2 == null)
                {
                    return 0;
                }
                if (lcl1 == null)
                {
                    return -1;
                }
                if (lcl2 == null)
                {
                    return 1;
                }
                if (lcl1.Equals(string.Empty) && lcl2.Equals(string.Empty))
                {
                    return 0;
                }
                if (lcl1.Equals(string.Empty))
                {
                    return -1;
                }
                if (lcl2.Equals(string.Empty))
                {
                    return -1;
                }
                if (lcl1.Equals("Intercept") && lcl2.Equals("Intercept"))
                {
                    return 0;
                }
                if (lcl1.Equals("Intercept"))
                {
                    return -1;
                }
                if (lcl2.Equals("Intercept"))
                {
                    return 1;
                }
                if (lcl1.Length > lcl2.Length)
                {
                    return 1;
                }
                if (lcl1.Length < lcl2.Length)
                {
                    return -1;
                }
                if (x_.hi_pwr < y_.hi_pwr)
                {
                    return -1;
                }
                if (x_.hi_pwr > y_.hi_pwr)
                {
                    return 1;
                }
                return string.Compare(lcl1, lcl2);
            }

        }
        public enum FitType {LS, LM};

        int m_nterms;
        int m_hpwr;
	string[] m_TermLabel;
        MatVal m_polymat;        // polynomial matrix, with terms and power
        MatVal m_RHS;            // RHS vector of length #runs
        MatVal m_LHS;            // matrix built using polymat
        MatVal m_LHS_ns;         // unscaled LHS for stats
        bool   m_IsScaleOn;      // true if scaling needs to be applied
        bool   m_ConstTerm;
        System.Array m_scale;    // contains scaling parameters
        double m_tol;            // tolerance for the fitting (only LM)
        double[] m_work;         // work buffer

        public MatVal polyMat
        {
            get
            {
                unscale_polymat();
                return m_polymat;
            }
        }

        void unscale_polymat()
        {
            // this happens only if we have scaling on (coded factors)
            if (m_IsScaleOn)
            {
                MatVal rhs = m_polymat.Column(0);
                UnScale();
                m_IsScaleOn = false; // the coefficients now take the raw factor values
                for (int n = 0; n < m_polymat.Rows; n++)
                {
                    double dbl = m_polymat.get_real(n, 0);
                    m_polymat[n, 0] = dbl;
                }
            }
        }
        public bool scaling
        {
            get { return m_IsScaleOn; }
            set
            {
                m_IsScaleOn = value;
            }
        }
        public double tol
        {
            get { return m_tol; }
            set 
            {
                m_tol = value;
                if (m_tol > 1e-5)
                    m_tol = 1e-5;
            }
        }

        void CheckDmatType(MatVal A, MatVal Y)
        { 
            // this function is called by the constructor, and will consume
            // A and Y and check the layout of the design

            // check to see if header is there
            if (A[0, 0] as string != null)
            {
                // we're using the header, if it is there
                m_nfacts = A.Cols - 2;
                m_nruns = A.Rows - 1;
                m_A = A.SubMatrix(1, (uint)A.Rows, 2, (uint)A.Cols);
            }
            else
            {
                m_nfacts = A.Cols;
                m_nruns = A.Rows;
                m_A = A;
            }

            // check to make sure runs are there
            if (m_A.Rows != Y.Rows)
                AppException.Raise("must have same number of runs", 2);

            m_Y = Y;
            bool hasNaN;

            if (!analyzeObservations(out hasNaN))
                AppException.Raise("must have at least one observation per run", 2);

            // create RHS vector from Y
            double[] avg = new double [m_nruns];

            for (int k=0;k<m_nruns;k++)
            {
                avg[k] = m_runInfo[k].m_avg;
            }
            m_RHS = new MatVal(avg);
        }

        void dofitting(FitType ftyp)
        {
            sortPolyMat(m_polymat);
            
            switch (ftyp)
            {
                case FitType.LS:
                    if (m_IsScaleOn)
                        getScaling();
                    constructLHS();
                    MatVal coef = Elveno.IntelMKL.lsolve(m_LHS, m_RHS) as MatVal;
                    // plug the results back into the polymat, some extra thing to keep
                    // the offset in mind
                    int offset = coef.m_offset;
                    for (int k=0;k<m_nterms;k++)
                    {
                        m_polymat[k, 0] = new NumVal(coef.m_rarr[k+offset]);
                    }
                    break;
                case FitType.LM:
                    break;
            }       
        }

        #region constructors

        public Polyfit(MatVal A, MatVal Y)
        {
            // is inputs, consume A and Y if A is well-formed
            CheckDmatType(A, Y);

            // for run-time
            m_work = new double [m_nfacts];
            // for the LM thing, not used yet
            m_tol = 1.0e-7;
            // scaling is switched on later when a full polynomial is fitted
            m_IsScaleOn = false;
            m_ConstTerm = true;
        }
        #endregion

        #region fitting

        public void fituser(MatVal P, FitType ftyp)
        {
            // will provide scaling if possible...
            m_polymat = P;
            m_nterms = P.Rows;
            m_ConstTerm = false;
            m_hpwr=1;
            for (int k=0;k<m_nterms;k++)
            {
                int hpwr = 0;
                for (int j=0;j<m_nfacts;j++)
                {
                    NumVal nval = m_polymat[k, j+1] as NumVal;
                    hpwr += (int)nval.Data.rp;
                }
                if (hpwr == 0)
                    m_ConstTerm = true;
                m_hpwr = Math.Max(m_hpwr, hpwr);
            }

            verify_unique_gens();

            // if the number of specified terms is equal to the full polynomial
            // then we automatically apply coded factors
            if (m_nterms == NumCumulativeMonomials(m_nfacts, m_hpwr))
                m_IsScaleOn = true;

            // do the fitting afterwards, in case we need to define a scale first
            dofitting(ftyp);
        }
        public void fituser(string polyterms, FitType ftyp)
        {
            string[] termStrs = polyterms.Split(new char[] { ' ', ',', '\t', ':', ';' }, 
                StringSplitOptions.RemoveEmptyEntries);

            // convert to upper case...
            int p = 0;
            foreach (string str in termStrs)
                termStrs[p++] = str.ToUpper();

            if (!m_utils.verifyGens(m_nfacts, termStrs))
                AppException.Raise("invalid term", 3);

            m_nterms = termStrs.Length + 1;
            m_polymat = new MatVal(m_nterms, m_nfacts + 1);
            Array.Clear(m_polymat.m_rarr, 0, m_polymat.m_rarr.Length);
            // first term, for Y intercept
            m_polymat[0, 0] = 1.0;

            // now create the polymat from the user terms
            m_hpwr = 1;
            int[] pindex;
            for (int k = 1; k < m_nterms; k++)
            {
                m_utils.getGenIndices(termStrs[k - 1], out pindex);
                
                m_hpwr = Math.Max(m_hpwr, pindex.Length);

                for (int n = 0; n < pindex.Length; n++)
                {
                    double dbl = m_polymat.get_real(k, pindex[n] + 1);
                    m_polymat[k, pindex[n] + 1] = dbl + 1;
                    m_polymat[k, 0] = 1;
                }
            }
            verify_unique_gens();

            // if the number of specified terms is equal to the full polynomial
            // then we automatically apply coded factors
            if (m_nterms == NumCumulativeMonomials(m_nfacts, m_hpwr))
                m_IsScaleOn = true;

            // do the fitting afterwards, so we can choose proper scale
            dofitting(ftyp);
        }

        void verify_unique_gens()
        {
            // make sure that the polyterms are unique...
            int[] p_user = new int [m_nfacts];
            for (int i = 0; i < m_nterms; i++)
            {
                // save off the first row
                for (int j = 0; j < m_nfacts; j++)
                {
                    p_user[j] = (int)m_polymat.m_rarr[m_polymat.m_offset + i + (j + 1) * m_polymat.Anr];
                }
                for (int r = i + 1; r < m_nterms; r++)
                {
                    // if all factors check out, it's the same term for
                    // both rows
                    int check = 0;
                    for (int s = 0; s < m_nfacts; s++)
                    {
                        if (p_user[s] == (int)m_polymat.m_rarr[m_polymat.m_offset + r + (s + 1) * m_polymat.Anr])
                        {
                            check++;
                        }
                    }
                    if (check == m_nfacts)
                        AppException.Raise("duplicate terms not allowed", 3);
                }
            }
        }


        /// <summary>
        /// construct a complete polynomial model
        /// </summary>
        /// <param name="degree">specify the highest order the p-factors can have</param>
        public void fitfull(int degree, FitType ftyp)
        {
            m_nterms = NumCumulativeMonomials(m_nfacts, degree);
            m_hpwr = degree;
            m_polymat = new MatVal(m_nterms, m_nfacts + 1);
            Array.Clear(m_polymat.m_rarr, 0, m_polymat.m_rarr.Length);

            CreateCumulativeMonomials(0, m_nfacts, degree);
            dofitting(ftyp);
        }
        int NumCumulativeMonomials(int nVars, int degree)
        {
            int k;
            double retval = 1;
            // special on order....
            if (1 == degree)
            {
                // n degrees of freedom 1st order
                return nVars + 1;
            }
            for (k = 1; k <= degree; k++)
                retval *= k;
            retval = 1.0 / retval;
            for (k = (nVars + degree - 1); k >= nVars; k--)
                retval *= k;
            retval *= (1.0 * nVars + degree) / nVars;
            return ((int)(retval + 0.5));
        }
        int CreateCumulativeMonomials(int row, int nVars, int degree)
        {
            int prevd = NumCumulativeMonomials(nVars, degree - 1);
            if (1 == nVars)
            {
                // diagonal
                for (int k = 0; k <= degree; k++)
                {
                    // shorthand for [row + col*Anr]
                    // set both left and right hand sides....
                    int i = k + row + m_polymat.m_offset + m_polymat.Anr;
                    m_polymat.m_rarr[i] += k;
                }
                return (0);
            }
            if (1 == degree)
            {
                // column = 1, first order
                for (int k = 0; k < nVars; k++)
                {
                    int i = k + row + m_polymat.m_offset + (k + 1) * m_polymat.Anr;
                    m_polymat.m_rarr[i] += 1.0;
                }
                return (0);
            }
            for (int k = 0; k < prevd; k++)
            {
                int i = k + row + m_polymat.m_offset + nVars * m_polymat.Anr;
                m_polymat.m_rarr[i] += 1.0;
            }
            CreateCumulativeMonomials(row, nVars, degree - 1);
            CreateCumulativeMonomials(row + prevd, nVars - 1, degree);
            return (0);
        }

        void constructLHS()
        {
            // createa the "C" matrix... that is, from the design
            m_LHS = new MatVal(m_nruns, m_nterms);

            // if we apply scaling, there are parts of these matrices that must
            // remain unscaled in order for the stats and such to work
            if (m_IsScaleOn)
                m_LHS_ns = new MatVal(m_nruns, m_nterms);
            else
                m_LHS_ns = m_LHS;

            double[] work = new double[m_nfacts];
            for (int row = 0; row < m_nruns; row++)
            {
                int k = 0;
                // save the design point values in the work array
                for (int m = 0; m < m_nfacts; m++)
                {
                    NumVal var = m_A[row, m] as NumVal;
                    work[k++] = var.Data.rp;
                }

                // construct each row
                for (int col = 0; col < m_nterms; col++)
                {
                    double dbl = 1.0;
                    double dbl_NS = 1.0;
                    for (int m = 0; m < m_nfacts; m++)
                    {
                        NumVal pwr = m_polymat[col, m + 1] as NumVal;
                        double p = pwr.Data.rp;
                        if (p > 0.0)
                            if (m_IsScaleOn)
                            {
                                double[] scl = m_scale.GetValue(m) as double[];
                                dbl *= Math.Pow((work[m] - scl[0]) / scl[1], p);
                                dbl_NS *= Math.Pow(work[m], p);
                            }
                            else
                                dbl *= Math.Pow(work[m], p);
                    }
                    m_LHS[row, col] = dbl;
                    // when we apply scaling, there is a part of the 
                    // matrix that must remain unscaled for the
                    // stats to work
                    if (m_IsScaleOn)
                        m_LHS_ns[row, col] = dbl_NS;
                }
            }
        }
        /// <summary>
        /// this is the important thing..., to evaluate the model after it
        /// has been created... this is the basis of using the polymat
        /// at a later time... handing it to another script
        /// </summary>
        public NumVal evalPoly(Object arg)
        {
            NumVal var = arg as NumVal;
            if (var != null)
            {
                // single value functions 
                if (m_nfacts > 1)
                    AppException.Raise("must be real vector", 1);
                m_work[0] = var.asReal();
            }
            else
            {
                // find the values of this point
                MatVal rvect = Elveno.Utl.as_rvector(arg, 1);
                if (rvect.Rows != m_nfacts)
                    AppException.Raise("wrong size vector", 1);
                for (int i = 0; i < m_nfacts; i++)
                {
                    var = rvect[i] as NumVal;
                    m_work[i] = var.Data.rp;
                }
            }

            double ret_val = 0.0;
            for (int row = 0; row < m_nterms; row++)
            {
                NumVal cf = m_polymat[row, 0] as NumVal;
                double dbl = cf.Data.rp;

                for (int fctr = 0; fctr < m_nfacts; fctr++)
                {
                    NumVal pwr = m_polymat[row, fctr + 1] as NumVal;
                    double p = pwr.Data.rp;
                    if (p > 0.0)
                        if (m_IsScaleOn)
                        {
                            double[] scl = m_scale.GetValue(fctr) as double[];
                            dbl *= Math.Pow((m_work[fctr] - scl[0]) / scl[1], p);
                        }
                        else
                            dbl *= Math.Pow(m_work[fctr], p);
                }
                ret_val += dbl;
            }
            return new NumVal(ret_val);
        }

        void getScaling()
        {
            // recentering and scale limiting is here
            m_scale = Array.CreateInstance(typeof(double[]), m_nfacts);
            NumVal[] val = new NumVal[m_nruns];
            for (int m = 0; m < m_nfacts; m++)
            {
                double mean = 0.0;
                int k;
                for (k = 0; k < m_nruns; k++)
                {
                    val[k] = m_A[k, m] as NumVal;
                    if (val[k] == null)
                        AppException.Raise("must be real matrix", 1);
                    mean += val[k].Data.rp;
                }
                double avg = mean / m_nruns;
                double var = 0.0;
                for (k = 0; k < m_nruns; k++)
                {
                    double dum = val[k].Data.rp - avg;
                    var += dum * dum;
                }
                var = Math.Sqrt(var / m_nruns);
                if (var < 0.01)
                    var = 0.01;         // this is danger if some coef is zero !!!!
                double[] dbl = { avg, var };
                m_scale.SetValue(dbl, m);
            }
        }

        int CoefIndex(int[] R, int[] S, int var_index)
        {
            // Search through the terms of this LS polynomial object and
            // find the index of the term that has:
            //
            // exponent[k] = R[k] + S[k] for k < var_index
            // exponent[k] = R[k]        for k >= var_index.
            //
            // If there's no matching term, we return -1.
            // m_polymat entries are real_axis values representing exponents.
            int term;
            for (term = 0; term < m_nterms; term++)
            {
                int k;
                for (k = 0; k < m_nfacts; k++)
                {
                    int n = m_polymat.m_offset + term + (k + 1) * m_polymat.Anr;
                    if (m_polymat.m_rarr[n] != (R[k] + ((k < var_index) ? S[k] : 0)))
                        break; // no match on this exponent
                }
                if (k == m_nfacts)
                    // found a match
                    return (term);
            }
            // did not find a match
            return (-1);
        }
        double SumTail(int[] R, int[] S, int deg_remainder, int var_index)
        {
            // The routine takes as \f(x_j' = (x_j - C_j)/ \if S_j, as arguments:
            //
            // * The power of each of the \f(x_i'~and~ \f(x_j unknowns,
            //      i.e. R[1], ..., R[var_index-1] and R[var_index+1], ..., R[nVars]
            // * The power of each of the variables X_1, ..., X_var_index-1,
            //      i.e. S[1], ..., S[var_index-1]
            // * The degree of the remaining unknowns (i.e the sum of the R's above}
            // * The index of the X_j variable we are summing over.
            //
            // The routine returns the coefficient C_n of the appropriate term, summed
            // over all combinations of powers of X_var_index, ..., X_nVars which
            // "fit": in other words the sum of all the terms of the (unscaled) polynomial
            // of C_n * PROD(j=1, nVars).
            if (deg_remainder == 0 || var_index >= m_nfacts)
            {
                int coef = CoefIndex(R, S, var_index);
                if (coef == -1)
                {
                    // should never occur....
                    AppException.Raise("internal error");
                }
                // term_val is now C_n
                double term_val = m_polymat.m_rarr[m_polymat.m_offset + coef];
                for (int k = 0; k < var_index; k++)
                {
                    // multiply in each (X_k - C_k)^(R_k + S_k) factor
                    double[] scl = m_scale.GetValue(k) as double[];
                    double dbl = -scl[0] / scl[1];
                    for (int q = 1; q <= S[k]; q++)
                    {
                        term_val *= dbl * (R[k] + q) / q;
                    }
                }
                return term_val;
            }
            else
            {
                // S is the vector of exponents that we are looking at
                double sum = 0.0;
                for (int k = 0; k <= deg_remainder; k++)
                {
                    S[var_index] = k;
                    sum += SumTail(R, S, deg_remainder - k, var_index + 1);
                }
                return sum;
            }
        }
        void UnScale()
        {
            double[] new_coef = new double[m_nterms];
            int[] exponent = new int[m_nfacts];
            int[] exponent2 = new int[m_nfacts];

            for (int k = 0; k < m_nfacts; k++)
                exponent[k] = 0;

            for (int i = 0; i < m_nterms; i++)
            {
                for (int l = 0; l < m_nfacts; l++)
                {
                    int index = m_polymat.m_offset + i + (l + 1) * m_polymat.Anr;
                    exponent2[l] = (int)m_polymat.m_rarr[index];
                }
                int deg_left = 0;
                double one_over_p_j = 1.0;
                for (int j = 0; j < m_nfacts; j++)
                {
                    double[] scl = m_scale.GetValue(j) as double[];
                    double var = 1.0 / scl[1];
                    int np = exponent2[j];
                    deg_left += np;
                    for (int k = 0; k < np; k++)
                        one_over_p_j *= var;
                }
                new_coef[i] = one_over_p_j * SumTail(exponent2, exponent, m_hpwr - deg_left, 0);
            }
            for (int i = 0; i < m_nterms; i++)
            {
                m_polymat.m_rarr[m_polymat.m_offset + i] = new_coef[i];
            }
        }
        public MatVal Multidfit(MatVal P, Mpl.Run.Function F)
        {
            MatVal x = m_A.SubMatrix(0, 1, 0, (uint)m_A.Cols);
            NumVal result = null;
            try
            {
                result = F.Call(x.Transpose(), P) as NumVal;
            }
            catch (AppException ex)
            {
                if (ex.Message.Equals("index out of bounds"))
                    AppException.Raise("wrong size vector", 3);
                else
                    throw ex;
            }
            if (result == null || result.Data.ip != 0.0)
            {
                AppException.Raise("function eval not pure real", 4);
            }
            return Elveno.Fitting.multidfit(m_tol, m_A, m_RHS, P, F);
        }

        void sortPolyMat(MatVal P)
        {
            // we need to sort the rows in order of importantly these
            // things are ruminations about ANOVA
            List<TermInfo> lst = new List<TermInfo>();
            m_TermLabel = new string[P.Rows];
            int rows = P.Rows;
            int Cols = P.Cols-1;
            for (int q = 0; q < rows; q++)
            {
                string label = "";
                int hi_pwr = 0;
                for (int r = 0; r < Cols; r++)
                {
                    int i = (P[q, r+1] as NumVal).asInt();
                    hi_pwr = Math.Max(hi_pwr, i);
                    if (i > 0)
                    {
                        string fctr = m_utils.icharMap[r];
                        for (int s = 0; s < i; s++)
                        {
                            label += fctr;
                        }
                    }
                }
                
                if (label == "")
                {
                    label = "Intercept";
                }
                            
                lst.Add(new TermInfo(label, hi_pwr));
                m_TermLabel[q] = label;
            }
            StrngCompare StrngComp = new StrngCompare();
            lst.Sort(StrngComp);
            for (int i = 0; i < rows; i++)
            {
                for (int r=i; r < rows; r++)
                {
                    // need to do this here, really
                    if((m_TermLabel[r].Equals(lst[i].label))&&(i != r))
                    {
                        string m_TermLabelTemp = m_TermLabel[r];
                        m_TermLabel[r] = m_TermLabel[i];
                        m_TermLabel[i] = m_TermLabelTemp;
                        for (int k = 0; k < P.Cols; k++)
                        {
                            Object temp = P[i, k]; 
                            P[i, k] = P[r, k];
                            P[r, k] = temp;
                        } 
                        break;
                    }
                }
            }
        }
        public MatVal getFitc(double cip, bool unscale)
        {
            // make a list of the coefficients, this does not require much...
            // the remaining statistics columns are left empty here
            if (unscale)
                unscale_polymat();
            MatVal retMat = new MatVal(m_nterms + 1, 8);
            retMat[0, 0] = "Term";
            retMat[0, 1] = "Coefficient";
            retMat[0, 2] = "Std Error";
            retMat[0, 3] = (cip*100).ToString() + "% CI Low";
            retMat[0, 4] = (cip*100).ToString() + "% CI High";
            retMat[0, 5] = "VIF";
            retMat[0, 6] = "T";
            retMat[0, 7] = "P";
            
            // this needs to come from the polyMat values
            for (int k = 0; k < m_nterms; k++)
                retMat[k + 1, 0] = string.Copy(m_TermLabel[k]);
            for (int k = 0; k < m_nterms; k++)
                retMat[k + 1, 1] = m_polymat[k, 0];
            for (int k = 0; k < m_nterms; k++)
                for (int i = 2; i < 8; i++)
                    retMat[k + 1, i] = Double.NaN;
            return retMat;
        }
        public MatVal getFitStatistics(double cip, bool coeffOnly)
        {
            if (coeffOnly)
            {
                if (m_nruns <= m_nterms)
                    return getFitc(cip, true);
            }
            else
            {
                if (m_nruns <= m_nterms)
                    AppException.Raise("too few points to compute valid stats");
            }
            
            // getFitStats is for the least squares
            double[] Y_pred = new double[m_nruns];    // expected Y from the model
            double[] residue = new double[m_nruns];   // candidate for recycling
            getResiduals(Y_pred, residue);

	    unscale_polymat();

            MatVal temp_LHS = Cmat.transpose(m_LHS_ns) as MatVal;

            MatVal XtX_inv = null;       
            try
            {
                XtX_inv = Cmat.inv(Cmat.mult(temp_LHS, m_LHS_ns) as MatVal) as MatVal;
            }
            catch (AppException)
            {
                if (coeffOnly)
                    return getFitc(cip, false);
                else
                    AppException.Raise("found singularity computing stats. try polyfitc to get coefficients");
            }

            MatVal Betahat = MatVal.mcd_column(m_polymat, 0) as MatVal;
            MatVal Betahat_T = Betahat.Transpose();
            MatVal Yt = m_RHS.Transpose();
            MatVal m_one = new MatVal(m_nruns, m_nruns);
            for (int k = 0; k < m_nruns * m_nruns; k++)
                m_one.m_rarr[k] = 1.0;

            double tk = (Cmat.mult(Cmat.mult(Betahat_T, temp_LHS), m_RHS) as NumVal).asReal();
            double dm = (Cmat.mult(Cmat.mult(Yt, m_one), m_RHS) as NumVal).asReal() / m_nruns;
            double temp_res = (Cmat.mult(Yt, m_RHS) as NumVal).asReal();
            double SSR = tk - dm;
            double SSE = temp_res - tk;
            double SST = temp_res - dm;
            int p_param = m_nterms;
            if (m_ConstTerm)
                p_param--;
            int df_r = p_param;
            int df_e = m_nruns - p_param - 1;
            int df_t = m_nruns - 1;
            double MSR = SSR / df_r;
            double MSE = SSE / df_e;
            double sigma2hat = MSE;
            
            double R2 = SSR / SST;
            double R2_adj = 1 - MSE * df_t / SST;
            if (R2 > 1.0)
                R2 = 0.0;       // added to preserve monotonicity (my opinion)
            if (R2_adj > R2)
                R2_adj = 0.0;
            if (R2_adj < 0.0)
                R2_adj = 0.0;


            MatVal coefStatMat = new MatVal(m_nterms + 1, 8);
            // add the regression stats to the matrix
            coefStatMat[0, 0] = "Term";
            coefStatMat[0, 1] = "Coefficient";
            coefStatMat[0, 2] = "Std Error";

            coefStatMat[0, 3] = (cip * 100).ToString() + "% CI Low";
            coefStatMat[0, 4] = (cip * 100).ToString() + "% CI High";
            
            coefStatMat[0, 5] = "VIF";
            coefStatMat[0, 6] = "T";
            coefStatMat[0, 7] = "P";

            for (int k = 0; k < m_nterms; k++)
                coefStatMat[k + 1, 0] = string.Copy(m_TermLabel[k]);
            for (int k = 0; k < m_nterms; k++)
                coefStatMat[k + 1, 1] = m_polymat[k, 0];

            double alpha = 1.0 - cip;
            double t_val = (Cstat.Qt(new NumVal(1.0-(alpha)/2), new NumVal(m_nruns - m_nterms)) as NumVal).asReal();

            for (int j = 0; j < m_nterms; j++)
            {
                double SE = Math.Pow(XtX_inv.get_real(j, j) * sigma2hat, 0.5);
                double tStar = Betahat.get_real(j) / SE;
                double Pval = 2 * (1.0 - (Cstat.Pt(new NumVal(Math.Abs(tStar)), new NumVal(df_e)) as NumVal).asReal()); // two-sided, as the interval
                double bj = Betahat.get_real(j);
                double var_lo = bj - t_val * SE;
                double var_hi = bj + t_val * SE;
                
                coefStatMat[j + 1, 2] = SE;
                coefStatMat[j + 1, 3] = var_lo;
                coefStatMat[j + 1, 4] = var_hi;
                coefStatMat[j + 1, 6] = tStar;
                coefStatMat[j + 1, 7] = Pval;
            }
            // add in the variance inflation factors
            MatVal reduced_Mat = null;
            for (int j = 0; j < m_nterms; j++)
            {
                if (m_ConstTerm && (j == 0))
                {
                    coefStatMat[j + 1, 5] = Double.NaN;   // no VIF for the intercept term. 
                }
                else
                {
                    if (j == 0)
                        reduced_Mat = m_LHS_ns.SubMatrix(0, (uint)m_nruns, 1, (uint)m_nterms);
                    else if (j == (m_nterms - 1))
                        reduced_Mat = m_LHS_ns.SubMatrix(0, (uint)m_nruns, 0, (uint)(m_nterms - 1));
                    else
                    {
                        MatVal J1 = m_LHS_ns.SubMatrix(0, (uint)m_nruns, 0, (uint)j);
                        MatVal J2 = m_LHS_ns.SubMatrix(0, (uint)m_nruns, (uint)(j + 1), (uint)m_nterms);
                        reduced_Mat = Cmat.augment(J1, J2) as MatVal;
                    }
                        
                    MatVal x_j = m_LHS_ns.Column(j);
                    MatVal Coef_j = Elveno.IntelMKL.lsolve(reduced_Mat, x_j) as MatVal;
                    MatVal Coef_j_T = Coef_j.Transpose();
                    MatVal x_j_T = x_j.Transpose();
                    MatVal Mat_T = Cmat.transpose(reduced_Mat) as MatVal;
                    double tmp_1 = (Cmat.mult(Cmat.mult(Coef_j_T,Mat_T),x_j) as NumVal).asReal();
                    double tmp_2 = (Cmat.mult(Cmat.mult(x_j_T, m_one), x_j) as NumVal).asReal()/m_nruns;
                    double tmp_3 = (Cmat.mult(x_j_T, x_j) as NumVal).asReal();

                    double R2_partial_reg = tmp_1 - tmp_2;
                    double df_prm = tmp_3 - tmp_2;
                    double R2_partial = R2_partial_reg / df_prm;
                    double VIF = 1 / (1 - R2_partial);
                    coefStatMat[j + 1, 5] = VIF;
                }
            } 
            if (coeffOnly)
                return coefStatMat;

            MatVal anovaMat = new MatVal(6 + (m_nterms - (m_ConstTerm ? 1 : 0)), 6);
            // add the regression stats to the matrix
            anovaMat[0, 0] = "Source";
            anovaMat[1, 0] = "Regression";
            
            if (m_ConstTerm)
            {
                for (int k = 1; k < m_nterms; k++)
                    anovaMat[k + 1, 0] = m_TermLabel[k];
            }
            else
            {
                for (int k = 0; k < m_nterms; k++)
                    anovaMat[k + 2, 0] = m_TermLabel[k];
            }
            
            anovaMat[2 + (m_nterms - (m_ConstTerm ? 1 : 0)), 0] = "Residual";
            anovaMat[3 + (m_nterms - (m_ConstTerm ? 1 : 0)), 0] = "Lack of Fit";
            anovaMat[4 + (m_nterms - (m_ConstTerm ? 1 : 0)), 0] = "Pure Error";
            anovaMat[5 + (m_nterms - (m_ConstTerm ? 1 : 0)), 0] = "Total";
            
            anovaMat[0, 1] = "SSE";
            anovaMat[0, 2] = "DF";
            anovaMat[0, 3] = "MSE";
            anovaMat[0, 4] = "F";
            anovaMat[0, 5] = "P";
            
            anovaMat[1, 1] = SSR;
            anovaMat[1, 2] = df_r;
            anovaMat[1, 3] = MSR;
            double F = MSR / MSE;
            double F_Prob = 1.0 - (Cstat.PF(new NumVal(F), new NumVal(df_r), new NumVal(df_e)) as NumVal).asReal();
            anovaMat[1, 4] = F;
            anovaMat[1, 5] = F_Prob;
            
            
            // now the terms....
            for (int k = 0; k < m_nterms; k++)
            {
                if (!m_ConstTerm || k != 0)
                {
                    MatVal Ji;
                    if (k == 0)
                        Ji = m_LHS_ns.SubMatrix(0, (uint)m_nruns, 1, (uint)m_nterms);
                    else if (k == (m_nterms - 1))
                        Ji = m_LHS_ns.SubMatrix(0, (uint)m_nruns, 0, (uint)(m_nterms - 1));
                    else
                    {
                        MatVal Ji_lo = m_LHS_ns.SubMatrix(0, (uint)m_nruns, 0, (uint)k);
                        MatVal Ji_hi = m_LHS_ns.SubMatrix(0, (uint)m_nruns, (uint)(k + 1), (uint)m_nterms);
                        Ji = Cmat.augment(Ji_lo, Ji_hi) as MatVal;
                    }
                    // compute the ANOVA row of this term from the reduced model
                    MatVal XiInv = Elveno.IntelMKL.lsolve(Ji, m_RHS) as MatVal;
                    MatVal XiInv_T = XiInv.Transpose();
                    MatVal Ji_T = Ji.Transpose();
                    double sx = (Cmat.mult(Cmat.mult(XiInv_T, Ji_T), m_RHS) as NumVal).asReal();
                    double SSEi = tk - sx;
                    double MSEi = SSEi / MSE;
                    double Pvali = 1.0 - (Cstat.PF(new NumVal(MSEi), new NumVal(1), new NumVal(df_e)) as NumVal).asReal();
                    int nn = m_ConstTerm ? k - 1 : k;
                    anovaMat[2 + nn, 1] = SSEi;
                    anovaMat[2 + nn, 2] = 1.0;
                    anovaMat[2 + nn, 3] = SSEi;
                    anovaMat[2 + nn, 4] = MSEi;
                    anovaMat[2 + nn, 5] = Pvali;
                }
            }
            anovaMat[2 + (m_nterms - (m_ConstTerm ? 1 : 0)), 1] = SSE;
            anovaMat[2 + (m_nterms - (m_ConstTerm ? 1 : 0)), 2] = df_e;
            anovaMat[2 + (m_nterms - (m_ConstTerm ? 1 : 0)), 3] = MSE;
            anovaMat[2 + (m_nterms - (m_ConstTerm ? 1 : 0)), 4] = Double.NaN;
            anovaMat[2 + (m_nterms - (m_ConstTerm ? 1 : 0)), 5] = Double.NaN;


            // lack of fit and pure error
            int dof_pe;
            double SS_PE;
            double MS_PE;
             SS_PE = get_SS_PE(out dof_pe);
            if (dof_pe > 0)
            {
                MS_PE = SS_PE / dof_pe;
            }
            else
                MS_PE = 0.0;
            double SS_LOF;
            double MS_LOF;
            int dof_lof = df_e - dof_pe;
            if (dof_lof > 0)
            {
                SS_LOF = SSE - SS_PE;
                MS_LOF = SS_LOF / dof_lof;
            }
            else
            {
                dof_lof = 0;
                SS_LOF = 0.0;
                MS_LOF = 0.0;
            }

            anovaMat[3 + (m_nterms - (m_ConstTerm ? 1 : 0)), 1] = SS_LOF;
            anovaMat[3 + (m_nterms - (m_ConstTerm ? 1 : 0)), 2] = dof_lof;
            anovaMat[3 + (m_nterms - (m_ConstTerm ? 1 : 0)), 3] = MS_LOF;
            anovaMat[3 + (m_nterms - (m_ConstTerm ? 1 : 0)), 4] = Double.NaN;
            anovaMat[3 + (m_nterms - (m_ConstTerm ? 1 : 0)), 5] = Double.NaN;

            anovaMat[4 + (m_nterms - (m_ConstTerm ? 1 : 0)), 1] = SS_PE;
            anovaMat[4 + (m_nterms - (m_ConstTerm ? 1 : 0)), 2] = dof_pe;
            anovaMat[4 + (m_nterms - (m_ConstTerm ? 1 : 0)), 3] = MS_PE;
            anovaMat[4 + (m_nterms - (m_ConstTerm ? 1 : 0)), 4] = Double.NaN;
            anovaMat[4 + (m_nterms - (m_ConstTerm ? 1 : 0)), 5] = Double.NaN;

            anovaMat[5 + (m_nterms - (m_ConstTerm ? 1 : 0)), 1] = SST;
            anovaMat[5 + (m_nterms - (m_ConstTerm ? 1 : 0)), 2] = df_t;
            anovaMat[5 + (m_nterms - (m_ConstTerm ? 1 : 0)), 3] = Double.NaN;
            anovaMat[5 + (m_nterms - (m_ConstTerm ? 1 : 0)), 4] = Double.NaN;
            anovaMat[5 + (m_nterms - (m_ConstTerm ? 1 : 0)), 5] = Double.NaN;

            // per-run diagnostics
            MatVal diagMat = new MatVal(m_nruns + 1, 9);
            diagMat[0, 0] = "Run";
            diagMat[0, 1] = "Observed";
            diagMat[0, 2] = "Predicted";
            diagMat[0, 3] = "Residual";
            diagMat[0, 4] = "Leverage";
            diagMat[0, 5] = "Studentized R.";
            diagMat[0, 6] = "R-Student";
            diagMat[0, 7] = "Cook's Dis.";
            diagMat[0, 8] = "DFFITS";

            // results portion....
            double PRESS = 0.0;                   // prediction error sum of squares
            double DW_sse = 0.0;                  // sum of sqares for durbin-watson stat
            double res_ss = 0.0;                  // sum of squared residuals
            MatVal hat = Cmat.mult(m_LHS_ns, XtX_inv) as MatVal;
            hat = Cmat.mult(hat, temp_LHS) as MatVal;
            double s_res = Math.Pow(sigma2hat, .5);
            double DW_stat = 0.0;
            double pred_R2 = 0.0;
            for (int k = 0; k < m_nruns; k++)
            {
                   double ht_item = hat.get_real(k, k);
                   double res_item = residue[k];
                   double stud_Res = residue[k] / (Math.Pow((1 - ht_item) * sigma2hat, .5));
                   double res_sq = residue[k] * residue[k];
                   double MSE_item = ((m_nruns - m_nterms) * sigma2hat - (res_sq) / (1 - ht_item)) / (m_nruns - m_nterms - 1);
                   double r_stud = residue[k] / (Math.Pow((1 - ht_item) * MSE_item, .5));
                   double resid_resid = residue[k] / (1 - ht_item);
                   PRESS += resid_resid * resid_resid;
                   
                   double cooks_item = (res_sq) * (ht_item) / (sigma2hat * m_nterms * (1 - ht_item) * (1 - ht_item));
                   double psuedo_diag = (residue[k] * Math.Pow((m_nruns - m_nterms - 1) / ((SSE) * (1 - ht_item) - (res_sq)), .5)) * (Math.Pow(ht_item / (1 - ht_item), .5));
                   
                   res_ss += res_sq;
                   if (k > 0)
                   {
                       res_item = residue[k] - residue[k - 1];
                       DW_sse += res_item * res_item;
                   }
                   diagMat[k + 1, 0] = k;
                   diagMat[k + 1, 1] = m_RHS.get_real(k);
                   diagMat[k + 1, 2] = Y_pred[k];
                   diagMat[k + 1, 3] = residue[k];
                   diagMat[k + 1, 4] = ht_item;
                   diagMat[k + 1, 5] = stud_Res;
                   diagMat[k + 1, 6] = r_stud;
                   diagMat[k + 1, 7] = cooks_item;
                   diagMat[k + 1, 8] = psuedo_diag;
            }
            DW_stat = DW_sse / res_ss;
            pred_R2 = 1 - PRESS / SST;
            if (pred_R2 < 0)
                pred_R2 = 0;
            MatVal regDiagMat = new MatVal(10, 2);
            
            regDiagMat[0, 0] = "Regression Analysis";
            regDiagMat[1, 0] = "Standard Deviation";
            regDiagMat[2, 0] = "R2";
            regDiagMat[3, 0] = "Adjusted R2";
            regDiagMat[4, 0] = "Predicted R2";
            regDiagMat[5, 0] = "PRESS";
            regDiagMat[6, 0] = "Durbin-Watson";
            regDiagMat[7, 0] = "Coefficients";
            regDiagMat[8, 0] = "ANOVA";
            regDiagMat[9, 0] = "Diagnostics";

            regDiagMat[0, 1] = "Value";
            regDiagMat[1, 1] = s_res;
            regDiagMat[2, 1] = R2;
            regDiagMat[3, 1] = R2_adj;
            regDiagMat[4, 1] = pred_R2;
            regDiagMat[5, 1] = PRESS;
            regDiagMat[6, 1] = DW_stat;
            regDiagMat[7, 1] = coefStatMat;
            regDiagMat[8, 1] = anovaMat;
            regDiagMat[9, 1] = diagMat;
            return regDiagMat;

        }
        void getResiduals(double[] y_pred, double[] res)
        {
            // pick up the predicted value and the found residual
            MatVal c = new MatVal(m_nfacts);
            for (int k = 0; k < m_nruns; k++)
            {
                for (int i = 0; i < m_nfacts; i++)
                {
                    c[i] = m_A[k, i];
                }
                y_pred[k] = evalPoly(c).asReal();
                res[k] = m_RHS.get_real(k) - y_pred[k];
            }
        }

        /// <summary>
        /// this function gets the total pure error sum of squares
        /// ande calculates the total amount about runs
        /// </summary>
        double get_SS_PE(out int dof_pe)
        {
            ArrayList lst = FindDuplicates(m_A);
            double sum_pe = 0.0;
            dof_pe = 0;
            if ((lst.Count == 0) && (m_Y.Cols == 1))
            {
                // we know the runs replication count is the same as observations
                // in this case, i.e. each run has one observation.
                return (sum_pe);
            }

            bool[] indx = new bool[m_nruns];
            for (int k = 0; k < m_nruns; k++)
                indx[k] = false;

            int repcount = 0;

            if (lst.Count > 0)
            {
                for (int i = 0; i < lst.Count; i++)
                {
                    // sort out and consider without replacement
                    //   calculate total of runs for a replication
                    List<int> run_i = lst[i] as List<int>;
                    repcount += run_i.Count;
                    double avg = 0.0;                           // for replicated data
                    foreach(int indx_i in run_i)
                    {
                        indx[indx_i] = true;
                        avg += m_RHS.get_real(indx_i);
                    }
                    avg /= run_i.Count;
                    foreach (int indx_i in run_i)
                    {
                        for (int j = 0; j < m_Y.Cols; j++)
                        {
                            double dum = m_Y.get_real(indx_i, j);
                            if (!double.IsNaN(dum))
                                sum_pe += ((dum - avg) * (dum - avg));
                        }
                    }
                }
            }
            int unrepcount = m_nruns - repcount + lst.Count;
            dof_pe = m_nobsrv - unrepcount;
            if (m_Y.Cols > 1)
            {
                // make another addition to the pure error sum of squares, don't
                // want to attack this with a tool

                for (int indx_i = 0; indx_i < m_nruns; indx_i++)
                {
                    if (!indx[indx_i])
                    {
                        for (int j = 0; j < m_Y.Cols; j++)
                        {
                            double dum = m_Y.get_real(indx_i, j);
                            if (!double.IsNaN(dum))
                            {
                                double dumavg = m_RHS.get_real(indx_i);
                                sum_pe += ((dum - dumavg) * (dum - dumavg));
                            }
                        }
                    }
                }
            }
            return sum_pe;
        }
       
  }
}
#endregion
