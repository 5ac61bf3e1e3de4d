/*
 * Maps each coded factor level of an existing design to a value the user supplies. The constructor
 * reads the design, whose row 0 holds labels and whose first two columns hold run and block, and
 * builds the level data without response statistics. coded2Real then copies the design and
 * replaces each factor label and each coded value with entries from Vals. Row i of Vals belongs to
 * factor i: column 0 is its new label, and columns 1 onward give the values for its levels in
 * ascending coded order. With coded levels -1 and 1, a row "Temp" 150 200 turns -1 into 150 and 1
 * into 200.
 */
using System;
using Mpl.Run;
using Mcd;
namespace DOE {
    /// Maps the coded levels of a design to user supplied level values

    internal class DoeLabel:DoeAnlyz {
        public DoeLabel (MatVal A) {
            m_A = A;
            m_nfacts = A.Cols - 2;
            m_nruns = A.Rows - 1;
            setupMainFactors(false);
        }

        public MatVal coded2Real (MatVal Vals) {
            check_vals(Vals);
            // Works on a new matrix built from m_A, so m_A keeps the coded values.
            MatVal A = new MatVal(m_A);
            if (m_nfacts > Vals.Rows)
                AppException.Raise("missing factor label", 2u);
            for (int i = 0; i < m_nfacts; i++) {
                FactorInfo fi = (FactorInfo)m_factorInfo.GetValue(i);
                string str = Vals.get___nd4735e3a265e16eee03f5971(i, 0) as string;
                if (str == null)
                    AppException.Raise("factor label must be a string", 2u);
                
                A.set___nd4735e3a265e16eee03f5971(0, i+2, str);
                
                for (int j = 0; j < m_nruns; j++) {
                    int lev = fi.m_runlev[j];
                    if (lev+1 >= Vals.Cols)
                        AppException.Raise("missing level value", 2u);
                    object obj = Vals.get___nd4735e3a265e16eee03f5971(i, lev + 1);
                    NumVal tmp = obj as NumVal;
                    if (tmp != null) {
                        // A number with NaN in either part is rejected here; check_vals only
                        // checks types.
                        if (double.IsNaN(tmp.Data.rp) || double.IsNaN(tmp.Data.ip)) {
                            AppException.Raise("missing or invalid level value", 2u);
                        }
                    } else if (!(obj is String)) {
                        AppException.Raise("invalid level value", 2u);
                    }
                    A.set___nd4735e3a265e16eee03f5971(j+1, i+2, obj);
                    
                }
            }
            return A;

        }
        void check_vals (MatVal Vals) {
            if (m_nfacts > Vals.Rows)
                AppException.Raise("missing factor label", 2u);
            for (int i = 0; i < m_nfacts; i++) {
                FactorInfo fi = (FactorInfo)m_factorInfo.GetValue(i);
                // Each factor row needs one column for the label plus one per level, so a factor
                // with 3 levels needs at least 4 columns.
                if (Vals.Cols <= fi.m_nlevels)
                    AppException.Raise("missing level value", 2u);
                for (int j = 0; j < fi.m_nlevels; j++) {
                    object obj = Vals.get___nd4735e3a265e16eee03f5971(i, j + 1);
                    if (!(obj is String) && !(obj is NumVal)) {
                        AppException.Raise("invalid level value", 2u);
                    }
                }
            }
        }
    }
}
