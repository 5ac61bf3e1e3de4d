/*
 * Exposes design-of-experiments and response-surface routines as static entry points that take
 * loosely typed arguments, validate and convert them, then hand the work to DOE classes such as
 * Permutations, FractFact, Anova, Effects and Polyfit. A design matrix has one layout throughout:
 * row 0 holds string headers, column 0 run numbers, column 1 block numbers, and columns 2 onward
 * one factor each, with data in rows 1 to Rows-1. The verify helpers check that layout before any
 * computation. verifyBlocking also requires equal, contiguous, 1-based blocks, and randomize,
 * foldover and Block address rows from its result. The Polyfit-family methods accept either that
 * layout or a header-less real matrix.
 */
using System;
using Mpl.Run;
using Mcd;
using DOE;

using vec      = Mcd.MatVal;
using rvec     = Mcd.MatVal;
using ivec     = Mcd.MatVal;

using mat      = Mcd.MatVal;
using rmat     = Mcd.MatVal;
using imat     = Mcd.MatVal;

using cvec     = Mcd.MatVal;
using cmat     = Mcd.MatVal;
using str      = System.String;

namespace Elveno
{
    /// <summary>
    /// Stateless holder of static entry points; every validation failure goes through
    /// AppException.Raise, whose second argument is the 1-based position of the argument at fault.
    /// </summary>
    public struct Sixsigma
    {
        ////////////////////////////////////////////////////////////////
        // helper methods
        public static mat verifyGeneralDMatrixFormat(object arg1)
        {
            // Accepts designs whose factor columns may hold string level names, as used by
            // Effects; run and block columns must still be numeric.
            mat A = new mat(Utl.as_matrix(arg1, 1));
            if (A.HasImag)
                AppException.Raise("must be real", 1);
            // Every header cell in row 0 must be a string, otherwise the matrix is not in design
            // format.
            for (int j = 0; j < A.Cols; ++j)
            {
                str cc = A.get(0, j) as str;
                if (cc == null)
                    AppException.Raise("matrix format error", 1);
            }
            // SubMatrix takes an exclusive end bound, so columns 0 and 1 over the data rows are
            // the run and block columns.
            rmat _A = A.SubMatrix(1, (uint)A.Rows, 0, 2);
            if (!_A.IsRealMatrix)
                AppException.Raise("run and block columns must be integers", 1);
            // Each factor column is taken one at a time: it passes if it is fully real, otherwise
            // every data cell must be a string, so a column mixing numbers and strings is
            // rejected.
            for (int j = 2; j < A.Cols; ++j)
            {
                _A = A.SubMatrix(1, (uint)A.Rows, (uint)j, (uint)(j+1));
                if (!_A.IsRealVector)
                {
                    for (int i = 1; i < A.Rows; ++i)
                    {
                        str cc = A.get(i, j) as str;
                        if (cc == null)
                            AppException.Raise("levels must be all strings or numeric", 1);
                    }
                }
            }
            return A;
        }
        /// <summary>
        /// Stricter form of the design check: after the string header row, every data cell in every
        /// column must be real.
        /// </summary>
        public static mat verifyNumericDMatrixFormat(object arg1)
        {
            mat A = new mat(Utl.as_matrix(arg1, 1));
            if (A.HasImag)
                AppException.Raise("must be real", 1);
            for (int j = 0; j < A.Cols; ++j)
            {
                str cc = A.get(0, j) as str;
                if (cc == null)
                    AppException.Raise("matrix format error", 1);
            }
            rmat _A = A.SubMatrix(1, (uint)A.Rows, 0, (uint)A.Cols);
            if (!_A.IsRealMatrix)
                AppException.Raise("must be real", 1);
            return A;
        }
        /// <summary>
        /// Adds to the numeric check that each factor value (columns 2 onward, rows 1 onward) is
        /// exactly -1.0 or +1.0; run and block columns are not restricted.
        /// </summary>
        public static mat verify2LCodedDMatrix(object arg1)
        {
            mat A = verifyNumericDMatrixFormat(arg1);
            for (int j = 2; j < A.Cols; ++j) {
                for (int i = 1; i < A.Rows; ++i) {
                    double val = A.get_real(i, j);
                    if (val != -1.0 && val != 1.0)
                        AppException.Raise("must be 2 level -1/+1 coded matrix", 1);
                }
            }
            return A;
        }
        /// <summary>
        /// Returns {number of blocks, rows per block} after checking that block ids in column 1 are
        /// positive, that the run count divides evenly by the largest id, and that the rows come in
        /// order as equal consecutive groups. Example: 8 runs with ids 1,1,1,1,2,2,2,2 give {2, 4};
        /// ids 1,2,1,2 fail because row 2 is not in block 1.
        /// </summary>
        private static int[] verifyBlocking(mat A)
        {
            rmat _A = A.SubMatrix(1, (uint)A.Rows, 1, 2);
            if (!_A.IsRealMatrix)
                AppException.Raise("invalid blocking", 1);
            int[] block = new int[A.Rows-1];
            int  nblocks = 0;
            for (int i = 1; i < A.Rows; ++i)
            {
                // Reads column 1 straight from the column-major real array, where a column starts
                // Anr elements after the previous one; the cast truncates any fractional id.
                block[i-1] = (int)A.m_rarr[A.Anr+i+A.Offset];
                if (block[i-1] <= 0)
                    AppException.Raise("invalid blocking", 1);
                nblocks = Math.Max(nblocks, block[i-1]);
            }
            int N = A.Rows - 1;
            // Largest id taken as block count: with 6 runs and a top id of 4, 6 % 4 != 0 and the
            // design is rejected.
            if (N % nblocks != 0)
                AppException.Raise("invalid blocking", 1);
            int bsize = N/nblocks;
            for (int j = 1; j <= nblocks; ++j)
                for (int i = 0; i < bsize; ++i)
                    if (block[i+(j-1)*bsize] != j)
                        AppException.Raise("invalid blocking", 1);
            return new int[2] {nblocks, bsize};
        }

        ////////////////////////////////////////////////////////////////
        // DoE 
        public static mat randomize(object arg1)
        {
            mat A = new mat(Utl.as_matrix(arg1,1));
            if (A.HasImag)
                AppException.Raise("must be real", 1);
            if (A.Cols < 3)
                AppException.Raise("must have at least three columns", 1);
            // A block layout is required here because the shuffle indexes rows as 1 + position +
            // block * block size.
            int[] block = verifyBlocking(A);//block = (nblocks, block_size)
            int nblocks = block[0];
            int nblockrows = block[1];
            Random rnd = new Random();
            for (int j = 0; j < nblocks; ++j) {
                // Fisher-Yates within one block: Next(i, nblockrows) picks k in [i, nblockrows-1],
                // and rows i and k are swapped, so every permutation of the block's rows can
                // occur.
                for (int i = 0; i < nblockrows-1; ++i) {
                    int k  = rnd.Next(i, nblockrows);
                    if (i != k) {
                        int r1 = 1 + i + j*nblockrows;
                        int r2 = 1 + k + j*nblockrows;
                        for (int p = 0; p < A.Cols; ++p) {
                            // The block column is skipped so each row keeps its block id; the run
                            // column is swapped with the rest, so each run number stays with its
                            // factor settings.
                            if (p == 1) continue;
                            object val1 = A.get(r1, p);
                            object val2 = A.get(r2, p);
                            A.set(r2, p, val1);
                            A.set(r1, p, val2);
                        }
                    }
                }
            }
            return A;
        }
        /// <summary>
        /// Generate the factorial design
        /// </summary>
        public static mat fullfact(object arg1, object arg2)
        {
            int nfactors = Utl.as_pint(arg1, 1);
            mat ff; //full fact design matrix
            if (arg2 != null)
            {
                int[] levels = new int[nfactors];
                if (arg2 is NumVal)
                {
                    int _nlevels = Utl.as_pint(arg2, 2);
                    for (int j = 0; j < nfactors; ++j)
                        levels[j] = _nlevels;
                }
                else if (arg2 is MatVal)
                {
                    ivec _levels = Utl.as_ivector(arg2, 2);
                    // The vector must hold exactly one level count per factor, e.g. 3 factors need
                    // a 3-row vector such as [2;3;2].
                    if (_levels.Rows != nfactors)
                        AppException.Raise("wrong size vector", 2);
                    for (int j = 0; j < nfactors; ++j)
                        levels[j] = (int)_levels.m_rarr[j+_levels.m_offset];
                }
                else
                    AppException.Raise("must be an integer or a vector", 2);
                Permutations p = new Permutations(nfactors, levels);
                p.getDesignMatrix(out ff);
            }
            else
            {
                Permutations p = new Permutations(nfactors);
                p.getDesignMatrix(out ff);
            }
            return ff;
        }
        /// <summary>
        /// Builds a two-level fractional factorial either from a generator string, in which case no
        /// second argument is allowed, or from a factor count and a second positive integer, both
        /// passed to FractFact.
        /// </summary>
        public static mat fractfact(object arg1, object arg2)
        {
            if (arg1 is str)
            {
                if (arg2 != null)
                    AppException.Raise("argument not allowed", 2);
                str gen_ = (arg1 as str);
                if (gen_.Equals(""))
                    AppException.Raise("invalid argument", 1);
                mat _ff; //full fact design matrix
                FractFact f = new FractFact(gen_);
                f.getDesignMatrix(out _ff);
                return _ff;
            }
            int nfactors = Utl.as_pint(arg1, 1, "must be positive integer or string");
            int q = Utl.as_pint(arg2, 2);
            FractFact _ff_ = new FractFact(nfactors, q);
            mat ff; //full fact design matrix
            _ff_.getDesignMatrix(out ff);
            return ff;
        }
        //ATTENTION: the followinf method works under usual situations where
        //  nruns = 2^(k-md), where md is a constant positive interger.
        public static mat foldover(object arg1, object arg2)
        {
            mat A = verify2LCodedDMatrix(arg1);
            int nfactors = A.Cols - 2;
            int nruns = A.Rows - 1;
            // q is log2(2^k / nruns); p1 and p2 rebuild the run count from q truncated and from q
            // rounded, so a q that is slightly off a whole number still matches. Example: k = 5
            // and 16 runs give q = 1 and p1 = 16, so the design is accepted; 32 runs give q = 0
            // and are rejected as a full factorial.
            double nfull = Math.Pow(2.0, nfactors);
            double q = (Math.Log(nfull/nruns))/(Math.Log(2.0));
            int p1 = (1 << (nfactors-((int)q)));
            int p2 = (1 << (nfactors-((int)(q+0.5))));
            if (q == 0.0 || (nruns != p1 && nruns != p2))
                AppException.Raise("must be a fractional factorial design", 1);
            int[] block = verifyBlocking(A);
            if (block[0] != 1)
                AppException.Raise("must be unblocked 2 level coded fractfact design", 1);
            // One header row plus twice the original run count.
            mat B = new mat(2*A.Rows - 1, A.Cols);
            for (int j = 0; j < A.Cols; ++j)
                B.set(0, j, A.get(0, j));
            // A sign of -1 for every factor means a full foldover, with all columns flipped in the
            // appended half.
            int[] gen = new int[A.Cols-2];
            for (int j = 0; j < A.Cols-2; ++j)
                gen[j] = -1;
            if (arg2 != null)
            {
                if (!(arg2 is str))
                    AppException.Raise("must be string", 2);
                str _arg2 = (arg2 as str);
                if (_arg2.Equals(""))
                    AppException.Raise("invalid argument", 2);
                char[] delimiters = new char[] {' ', ',', '\t', ':', ';'};
                // Factor names may be separated by spaces, commas, tabs, colons or semicolons, and
                // are upper-cased before lookup.
                str[] gen_ = _arg2.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                int j = 0;
                foreach (str gn in gen_)
                    gen_[j++] = gn.ToUpper();
                Utils u = new Utils();
                for (int i = 0; i < gen_.Length; ++i)
                {
                    int[] idx = null;
                    // Each token must resolve to a single factor index that lies inside the
                    // design's factor columns.
                    if (!u.getGenIndices(gen_[i], out idx) || idx.Length > 1 || idx[0] >= A.Cols-2)
                        AppException.Raise("invalid factor", 2);
                    gen[idx[0]] = 1;
                }
                // After marking the named factors +1, negating every sign makes the named factors
                // -1 (flipped) and all others +1 (unchanged), so only the listed factors are
                // folded.
                for (int k = 0; k < A.Cols-2; ++k)
                    gen[k] = -gen[k];
            }
            // Writes B's column-major array directly, assuming B starts at offset 0: run numbers
            // 1..2n go into column 0, block ids go one Anr further into column 1, with 1 for the
            // original half and 2 for the folded half.
            for (int i = 1; i < A.Rows; ++i)
            {
                B.m_rarr[i] = i;
                B.m_rarr[i+nruns] = i + nruns;
                B.m_rarr[i + B.Anr] = 1.0;
                B.m_rarr[i + nruns + B.Anr] = 2.0;
            }
            for (int j = 2; j < A.Cols; ++j)
            {
                for (int i = 1; i < A.Rows; ++i)
                {
                    B.m_rarr[i + j*B.Anr] = A.get_real(i, j);
                    // Folded row = sign times original row. Example: with 4 runs and a full
                    // foldover, run 1 (-1,-1,+1) becomes run 5 (+1,+1,-1).
                    B.m_rarr[i + nruns + j*B.Anr] = gen[j-2]*B.m_rarr[i + j*B.Anr];
                }
            }
            return B;
        }
        /// <summary>
        /// Returns the resolution FractFact computes for a non-empty generator string.
        /// </summary>
        public static NumVal fractresoln(object arg1)
        {
            if (!(arg1 is str))
                AppException.Raise("must be string", 1);
            str gen_ = (arg1 as str);
            if (gen_.Equals(""))
                AppException.Raise("invalid argument", 1);
            FractFact ff = new FractFact(gen_);
            return new NumVal(ff.getResolution());
        }
        /// <summary>
        /// Returns the number of runs FractFact derives from a non-empty generator string.
        /// </summary>
        public static NumVal fractruns(object arg1)
        {
            if (!(arg1 is str))
                AppException.Raise("must be string", 1);
            str gen_ = (arg1 as str);
            if (gen_.Equals(""))
                AppException.Raise("invalid argument", 1);
            FractFact ff = new FractFact(gen_);
            return new NumVal(ff.nruns);
        }
        /// <summary>
        /// Builds a two-column table with one row per requested effect: the name as typed and its
        /// alias string from FractFact.
        /// </summary>
        public static mat fractalias(object arg1, object arg2, object arg3)
        {
            if (!(arg1 is str))
                AppException.Raise("must be string", 1);
            if (!(arg2 is str))
                AppException.Raise("must be string", 2);
            int order = 0;
            // An omitted order becomes -1 and is passed on as is; a given order must be a positive
            // integer.
            if (arg3 == null)
                order = -1;
            else if (arg3 is NumVal)
                order = Utl.as_pint(arg3, 3);
            else
                AppException.Raise("invalid argument", 3);
            str gen_ = (arg1 as str);
            if (gen_.Equals(""))
                AppException.Raise("invalid argument", 1);
            FractFact ff = new FractFact(gen_);
            str glist  = (arg2 as str);
            if (glist.Equals(""))
                AppException.Raise("invalid argument", 2);
            char[] delimiters = new char[] {' ', ',', '\t', ':', ';'};
            str[] gens = glist.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            mat aliasing = new mat(gens.Length, 2);
            for (int i = 0; i < gens.Length; ++i)
            {
                // Lookup uses the upper-cased name, while column 0 keeps the caller's original
                // spelling.
                str al = ff.getAliasing(gens[i].ToUpper(), order);
                aliasing.set(i, 0, String.Copy(gens[i]));
                aliasing.set(i, 1, String.Copy(al));
            }
            return aliasing;
        }
        public static mat BoxBehnken(object arg1)
        {
            int nfactors = Utl.as_pint(arg1, 1);
            BoxBehnken bb = new BoxBehnken(nfactors);
            mat design;
            bb.getDesignMatrix(out design);
            return design;
        }
        /// <summary>
        /// Central composite designs
        /// </summary>
        /// <param name="arg1"> number of factors</param>
        /// <param name="arg2">if present, ncenter </param>
        /// <param name="arg3">if present, gamma</param>
        public static mat BoxWilson(object arg1, object arg2, object arg3)
        {
            if (!(arg1 is NumVal))
                AppException.Raise("must be positive integer", 1);
            int nfactors = Utl.as_pint(arg1, 1);
            if (nfactors < 2)
                AppException.Raise("must have at least 2 factors", 1);
            if (arg2 == null && arg3 == null) {
                BoxWilson bw = new BoxWilson(nfactors);
                mat design;
                bw.getDesignMatrix(out design);
                return design;
            }
            if (arg2 is NumVal && arg3 is NumVal) {
                int ncenter = Utl.as_pint(arg2, 2);
                double gamma = Utl.as_real(arg3, 3);
                BoxWilson bw = new BoxWilson(nfactors, ncenter, gamma);
                mat design;
                bw.getDesignMatrix(out design);
                return design;
            }
            AppException.Raise("inconsistent arguments");
            return null;
        }
        /// <summary>
        /// Plackett-Burman screening design for the requested run count; PlackettBurman handles the
        /// conversion.
        /// </summary>
        public static mat PlackettBurman(object arg1)
        {
            int nruns = Utl.as_pint(arg1, 1);
            mat design;
            PlackettBurman pb = new PlackettBurman(nruns);
            pb.getDesignMatrix(out design);
            return design;
        }
        /// <summary>
        /// Passes a real matrix to Plots.BoxPlot and returns its result; boxplotGraph does the same
        /// through GraphBoxPlot.
        /// </summary>
        public static mat boxplot(object arg1)
        {
            Plots p = new Plots();
            rmat A = Utl.as_rmatrix(arg1, 1);
            return p.BoxPlot(A);
        }
        public static mat boxplotGraph(object arg1)
        {
            rmat A = Utl.as_rmatrix(arg1, 1);
            Plots p = new Plots();
            return p.GraphBoxPlot(A);
        }
        /// <summary>
        /// Requires four columns, a string header in each, and real data in column 1 (SubMatrix end
        /// bound 2 is exclusive) before calling Plots.GraphEffects.
        /// </summary>
        public static mat effectsGraph(object arg1)
        {
            mat A = Utl.as_matrix(arg1, 1);
            if (A.Cols != 4)
                AppException.Raise("must be quicksreen output", 1);
            for (int j = 0; j < 4; ++j)
            {
                str cc = A.get(0, j) as str;
                if (cc == null)
                    AppException.Raise("must be quicksreen output", 1);
            }
            rmat _A_ = A.SubMatrix(1, (uint)A.Rows, 1, 2);
            if (!_A_.IsRealMatrix)
                AppException.Raise("must be real", 1);
            Plots p = new Plots();
            return p.GraphEffects(A);
        }
        /// <summary>
        /// Orthogonal array from two positive integers given straight to the Taguchi constructor;
        /// MixedTaguchi passes four.
        /// </summary>
        public static mat Taguchi(object arg1, object arg2)
        {
            int d = Utl.as_pint(arg1, 1);
            int i = Utl.as_pint(arg2, 2);
            Taguchi t = new Taguchi(d, i);
            mat oa;
            t.getDesignMatrix(out oa);
            return oa;
        }
        public static mat MixedTaguchi(object arg1, object arg2, object arg3, object arg4)
        {
            int d2 = Utl.as_pint(arg1, 1);
            int d3 = Utl.as_pint(arg2, 2);
            int i2 = Utl.as_pint(arg3, 3);
            int i3 = Utl.as_pint(arg4, 4);
            Taguchi t = new Taguchi(d2, d3, i2, i3);
            mat oa;
            t.getDesignMatrix(out oa);
            return oa;
        }
        /// <summary>
        /// Analysis of variance for a numeric, validly blocked design against a response matrix
        /// with one row per run and one column per replicate.
        /// </summary>
        public static mat Anova(object arg1, object arg2, object arg3)
        {
            mat A = verifyNumericDMatrixFormat(arg1);
            int[] block = verifyBlocking(A);
            A.SubMatrix(1, (uint)A.Rows, 0, (uint)A.Cols);
            rmat R = Utl.as_rmatrix(arg2, 2);
            if (R.Rows != A.Rows - 1)
                AppException.Raise("invalid matrix size", 2);
            // A single replicate leaves no within-run variation to estimate, so at least two
            // response columns are required.
            if (R.Cols < 2)
                AppException.Raise("at least 2 replicas are required to compute Anova", 2);
            Anova anova = new Anova(A, R);
            mat anovatbl = null;
            // Model selector: omitted gives -1, a positive integer selects by index, and a
            // non-empty string names the model.
            if (arg3 == null)
                anova.anovaTable(out anovatbl, -1);
            else if (arg3 is NumVal)
            {
                int modidx = Utl.as_pint(arg3, 3);
                anova.anovaTable(out anovatbl, modidx);
            }
            else if (arg3 is str)
            {
                str modstr = (arg3 as str);
                if (modstr.Equals(""))
                    AppException.Raise("invalid argument", 3);
                anova.anovaTable(out anovatbl, modstr);
            }
            else if (arg3 != null)
                AppException.Raise("invalid argument", 3);
            return anovatbl;
        }
        /// <summary>
        /// Effects table for a two-level coded design; response rows must match the run count, but
        /// unlike Anova a single response column is accepted.
        /// </summary>
        public static mat QuickScreen(object arg1, object arg2, object arg3)
        {
            mat A = verify2LCodedDMatrix(arg1);
            int[] block = verifyBlocking(A);
            rmat R = Utl.as_rmatrix(arg2, 2);
            if (R.Rows != A.Rows - 1)
                AppException.Raise("invalid matrix size", 2);
            Effects effects = new Effects(A, R);
            mat gefftbl = null;
            if (arg3 == null)
                effects.effectsTable(out gefftbl, -1);
            else if (arg3 is NumVal)
            {
                int modidx = Utl.as_pint(arg3, 3);
                effects.effectsTable(out gefftbl, modidx);
            }
            else if (arg3 is str)
            {
                str modstr = (arg3 as str);
                if (modstr.Equals(""))
                    AppException.Raise("invalid argument", 3);
                effects.effectsTable(out gefftbl, modstr);
            }
            else if (arg3 != null)
                AppException.Raise("invalid argument", 3);
            return gefftbl;
        }
        /// <summary>
        /// General effects for designs whose factor levels may be numeric or string; an omitted
        /// model selector defaults to 1, not -1 as in Anova and QuickScreen.
        /// </summary>
        public static mat Effects(object arg1, object arg2, object arg3)
        {
            mat A = verifyGeneralDMatrixFormat(arg1);
            int[] block = verifyBlocking(A);
            rmat R = Utl.as_rmatrix(arg2, 2);
            if (R.Rows != A.Rows - 1)
                AppException.Raise("invalid matrix size", 2);
            Effects effects = new Effects(A, R);
            if (arg3 == null)
                return effects.get_general_effect(1);
            else if (arg3 is NumVal)
            {
                int modidx = Utl.as_pint(arg3, 3);
                return effects.get_general_effect(modidx);
            }
            else if (arg3 is str)
            {
                str modstr = (arg3 as str);
                if (modstr.Equals(""))
                    AppException.Raise("invalid argument", 3);
                return effects.get_general_effect(modstr);
            }
            else if (arg3 != null)
                AppException.Raise("invalid argument", 3);
            return null;
        }
 
        ////////////////////////////////////////////////////////////////
        // Response surface modeling
        public static Function Polyfit(double tol, object arg1, object arg2, object arg3) 
        {
            mat A = Utl.as_matrix(arg1, 1);
            // A string at (0,0) marks a design matrix with headers, which is validated as such;
            // otherwise the input must be a plain real matrix of factor values.
            str a00 = A.get(0, 0) as str;
            if (a00 != null)
                A = verifyNumericDMatrixFormat(arg1);
            else if (!A.IsRealMatrix)
                AppException.Raise("must be real", 1);
            rmat R = Utl.as_rmatrix(arg2, 2);
            Polyfit pf = new Polyfit(A, R);
            // Scaling is switched on for every fit type here, whereas Polyfitc and PolyfitStat
            // switch it on only for full-order fits.
            pf.scaling = true;
            // A number requests a full polynomial of that order, a matrix gives user-chosen terms,
            // and a non-empty string gives a model equation; each is fitted by least squares.
            if (arg3 is NumVal)
            {
                int order = Utl.as_pint(arg3, 3);
                pf.fitfull(order, DOE.Polyfit.FitType.LS);
            }
            else if (arg3 is MatVal)
            {
                pf.fituser(arg3 as rmat, DOE.Polyfit.FitType.LS);
            }
            else if (arg3 is str)
            {
                str eqparse = arg3 as string;
                if (eqparse.Equals(""))
                    AppException.Raise("invalid argument", 3);
                pf.fituser(eqparse, DOE.Polyfit.FitType.LS);
            }
            else
                AppException.Raise("invalid argument", 3);
            polyfit_del polyfit_eval = pf.evalPoly;
            Function fcomp = new StaticFunction (polyfit_eval, 1);
            return fcomp;
        }
        /// <summary>
        /// Same fit selection as Polyfit, then returns fit statistics at the given confidence, 0.95
        /// when omitted; this variant passes true to getFitStatistics.
        /// </summary>
        public static Mcd.MatVal Polyfitc(double tol, object arg1, object arg2, object arg3, object arg4) 
        {
            mat A = Utl.as_matrix(arg1, 1);
            str a00 = A.get(0, 0) as str;
            if (a00 != null)
                A = verifyNumericDMatrixFormat(arg1);
            else if (!A.IsRealMatrix)
                AppException.Raise("must be real", 1);
            rmat R = Utl.as_rmatrix(arg2, 2);
            Polyfit pf = new Polyfit(A, R);
            if (arg3 is NumVal)
            {
                pf.scaling = true;
                int order = Utl.as_pint(arg3, 3);
                pf.fitfull(order, DOE.Polyfit.FitType.LS);
            }
            else if (arg3 is MatVal)
            {
                pf.scaling = false;
                pf.fituser(arg3 as rmat, DOE.Polyfit.FitType.LS);
            }
            else if (arg3 is str)
            {
                pf.scaling = false;
                str eqparse = arg3 as string;
                if (eqparse.Equals(""))
                    AppException.Raise("invalid argument", 3);
                pf.fituser(eqparse, DOE.Polyfit.FitType.LS);
            }
            else
                AppException.Raise("invalid argument", 3);
            double confidence = 0.95;
            if (arg4 != null)
                confidence = Utl.as_preal(arg4, 4, "this value must be a real between 0 and 1");
            return pf.getFitStatistics(confidence, true);
        }
        /// <summary>
        /// Identical to Polyfitc except that false is passed to getFitStatistics.
        /// </summary>
        public static Mcd.MatVal PolyfitStat(double tol, object arg1, object arg2, object arg3, object arg4) 
        {
            mat A = Utl.as_matrix(arg1, 1);
            str a00 = A.get(0, 0) as str;
            if (a00 != null)
                A = verifyNumericDMatrixFormat(arg1);
            else if (!A.IsRealMatrix)
                AppException.Raise("must be real", 1);
            rmat R = Utl.as_rmatrix(arg2, 2);
            Polyfit pf = new Polyfit(A, R);
            if (arg3 is NumVal)
            {
                pf.scaling = true;
                int order = Utl.as_pint(arg3, 3);
                pf.fitfull(order, DOE.Polyfit.FitType.LS);
            }
            else if (arg3 is MatVal)
            {
                pf.scaling = false;
                pf.fituser(arg3 as rmat, DOE.Polyfit.FitType.LS);
            }
            else if (arg3 is str)
            {
                pf.scaling = false;
                str eqparse = arg3 as string;
                if (eqparse.Equals(""))
                    AppException.Raise("invalid argument", 3);
                pf.fituser(eqparse, DOE.Polyfit.FitType.LS);
            }
            else
                AppException.Raise("invalid argument", 3);
            double confidence = 0.95;
            if (arg4 != null)
                confidence = Utl.as_preal(arg4, 4, "this value must be a real between 0 and 1");
            return pf.getFitStatistics(confidence, false);
        }
        /// <summary>
        /// Passes the design, responses, the third matrix and a user Function to Polyfit.Multidfit;
        /// tol is stored on the fitter before the call.
        /// </summary>
        public static Mcd.MatVal Multidfit(double tol, object arg1, object arg2, object arg3, object arg4) 
        {
            mat A = Utl.as_matrix(arg1, 1);
            str a00 = A.get(0, 0) as str;
            if (a00 != null)
                A = verifyNumericDMatrixFormat(arg1);
            else if (!A.IsRealMatrix)
                AppException.Raise("must be real", 1);
            rmat R = Utl.as_rmatrix(arg2, 2);
            rmat P = Utl.as_rmatrix(arg3, 3);
            Function fcomp = arg4 as Function;
            if (fcomp == null)
                AppException.Raise("must be function", 4);
            Polyfit pf = new Polyfit(A, R);
            pf.tol = tol;
            return pf.Multidfit(P, fcomp);
        }
        /// <summary>
        /// Signature of Polyfit.evalPoly, wrapped by the Function that Polyfit returns.
        /// </summary>
        public delegate NumVal polyfit_del(object arg);

        /// <summary>
        /// Samples a user Function over a population through MonteCarlo; bounds must be real with
        /// three columns per row.
        /// </summary>
        public static Mcd.MatVal MonteCarlo(object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            Function fcomp = arg1 as Function;
            if (fcomp == null)
                AppException.Raise("must be function", 1);
            int popsize  = Utl.as_pint(arg2, 2);
            rmat bounds = Utl.as_matrix(arg3, 3);
            if (bounds.HasImag)
                AppException.Raise("must be real", 3);
            if (bounds.Cols != 3)
                AppException.Raise("array must have three columns", 3);
            MonteCarlo mc = null;
            // The constructor overload follows the trailing arguments given: none, the fourth
            // matrix only, or the fourth matrix plus the fifth vector.
            if (arg4 == null && arg5 == null)
                mc = new MonteCarlo(fcomp, popsize, bounds);
            else if (arg5 == null)
                mc = new MonteCarlo(fcomp, popsize, bounds, Utl.as_matrix(arg4, 4));
            else
                mc = new MonteCarlo(fcomp, popsize, bounds, Utl.as_matrix(arg4, 4), Utl.as_vector(arg5, 5));
            return mc.SampleAll();
        }
        /// <summary>
        /// Assigns blocks to an unblocked two-level design by handing its factor settings to
        /// Blocking.
        /// </summary>
        public static Mcd.MatVal Block(object arg1, object arg2)
        {
            mat A = verify2LCodedDMatrix(arg1);
            int[] block = verifyBlocking(A);
            if (block[0] != 1)
                AppException.Raise("must be unblocked 2 level coded fact/fractfact design", 1);
            // Copies only the factor values into a runs-by-factors array, reading the column-major
            // storage at c*Anr + r + Offset.
            double[,] design = new double[A.Rows-1, A.Cols-2];
            for (int c = 2; c < A.Cols; ++c) {
                for (int r = 1; r < A.Rows; ++r) {
                    int idx = c * A.Anr + r + A.Offset;
                    design[r-1, c-2] = A.m_rarr[idx];
                }
            }
            // A number is passed to Blocking as an integer request; a non-empty string is passed
            // as a confounding specification.
            if (arg2 is NumVal)
            {
                int lreq = Utl.as_pint(arg2, 2);
                Blocking bl = new Blocking(design, lreq);
                mat A_;
                bl.getBlockMatrix(out A_);
                return A_;
            }
            else if (arg2 is str)
            {
                str confouding = arg2 as str;
                if (confouding.Equals(""))
                    AppException.Raise("invalid argument", 2);
                Blocking bl = new Blocking(design, confouding);
                mat A_;
                bl.getBlockMatrix(out A_);
                return A_;
            }
            AppException.Raise("invalid argument", 2);
            return null;
        }
        /// <summary>
        /// Converts coded settings to real ones through DoeLabel, which is built from the numeric
        /// design; the coding matrix needs at least one row per factor.
        /// </summary>
        public static Mcd.MatVal DoeLabel(object arg1, object arg2)
        {
            mat A = verifyNumericDMatrixFormat(arg1);
            mat codn = new mat(Utl.as_matrix(arg2, 2));
            if (codn.Rows < A.Cols-2)
                AppException.Raise("invalid matrix size", 2);
            DoeLabel dl = new DoeLabel(A);
            return dl.coded2Real(codn);
        }
        /// <summary>
        /// Requires a real two-column matrix, checks column 1 through as_rmatrix, and returns
        /// Plots.ParetoPlot's result.
        /// </summary>
        public static Mcd.MatVal Pareto(object arg1)
        {
            mat effect = new mat(Utl.as_matrix(arg1, 1));
            if (effect.HasImag)
                AppException.Raise("must be real", 1);
            if (effect.Cols != 2)
                AppException.Raise("must be matrix of 2 columns", 1);
            Utl.as_rmatrix(effect.Column(1), 1, "values in 2nd column must be positive");
            Plots plot = new Plots();
            return plot.ParetoPlot(effect);
        }

    }
}
