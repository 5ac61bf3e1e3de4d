/*
 * Base for the design generators. Each subclass sets the factor and run counts and returns its
 * coded levels from the internal getDesignMatrix. The public overload wraps those values in a
 * MatVal that has one label row on top, a run-number column, a block column and one column per
 * factor. FractFact designs take their column labels from their generator string, and other
 * designs take them from the Utils icharMap. BoxBehnken and Taguchi put block numbers in their
 * first coded column, so their factor values are read one column to the right.
 */
using System;
using Mcd;
using Mpl.Run;
namespace DOE
{
    /// <summary>
    /// Abstract Base Class for all Design Classes
    /// </summary>
    public abstract class DoeBase
    {
        protected int m_nfacts;  //Number of Factors
        protected int m_nruns;   //Number of Runs
        protected int m_nblocks; //Number of Blocks
        protected int m_blocksz; //Block size
        
        /// <summary>
        /// Shared Utils instance; its icharMap supplies the default factor column labels, one per
        /// factor index.
        /// </summary>
        protected Utils m_utils;
        public bool m_keepOldOrder;
        /// <summary>
        /// DoeBase contructor
        /// </summary>
        protected DoeBase()
        {
            m_utils = new Utils();
            m_keepOldOrder = true;
        }
        /// <summary>
        /// Abstract method. All derived classes should override this method
        /// to initialize the matrix containing the design factors
        /// </summary>
        /// <returns>An array containing the coded values of the design</returns>
        abstract internal double[,] getDesignMatrix();
        /// <summary>
        /// Builds the matrix containing all the design information
        /// </summary>
        /// <param name="dmat"></param>
        public virtual void getDesignMatrix(out MatVal dmat)
        {
            //dmat is (m_nruns+1)x(m_nfacts+2) matrix
            //the first row should contain strings that are labels for
            //the columns. First two columns should be Standard order label and
            //block information
            double[,] coded_vals = getDesignMatrix();
            // One extra row holds the labels and two extra columns hold run number and block, so a
            // 3-factor, 20-run design gives a 21 x 5 matrix.
            dmat = new MatVal(m_nruns+1, m_nfacts+2);
            dmat.set___nd4735e3a265e16eee03f5971(0, 0, "Run");
            dmat.set___nd4735e3a265e16eee03f5971(0, 1, "Block");
            if (this is FractFact)
            {
                FractFact ff = this as FractFact;
                // Generators must split into at least m_nfacts comma-separated entries, one label
                // per factor column, with blanks inside each entry removed.
                string[] gens = ff.Generators.Split(new char[] {','},StringSplitOptions.RemoveEmptyEntries);
                for (int i=0; i< m_nfacts; i++)
                {
                    dmat.set___nd4735e3a265e16eee03f5971(
                        0, i+2, gens[i].Replace(" ",""));
                }
            }
            else
            {

                for (int i = 0; i < m_nfacts; i++)
                {
                    dmat.set___nd4735e3a265e16eee03f5971(0, i + 2, 
                        string.Copy(m_utils.icharMap[i]));
                }
            }
            for (int i = 0; i < m_nruns; i++)
            {
                // m_rarr is laid out column by column: column c, row r sits at c * Anr + r +
                // Offset, and the +1 skips the label row.
                dmat.m_rarr[i + 1 + dmat.Offset] = i + 1;
                // BoxBehnken and Taguchi return their block number in column 0 of the coded
                // values; every other design is written as the single block 1.
                if (this is BoxBehnken || this is Taguchi)
                {
                    dmat.m_rarr[dmat.Anr + i + 1 + dmat.Offset] = coded_vals[i, 0];
                }
                else
                {
                    dmat.m_rarr[dmat.Anr + i + 1 + dmat.Offset] = 1;
                }
            }
            for (int j = 0; j < m_nfacts; j++)
            {
                for (int i = 0; i < m_nruns; i++)
                {
                    // The same shift applies here: for those two designs coded factor j lives in
                    // column j + 1.
                    if (this is BoxBehnken || this is Taguchi)
                    {
                        dmat.m_rarr[(j + 2) * dmat.Anr + i + 1 + dmat.Offset] =
                            coded_vals[i, j + 1];
                    }
                    else
                    {
                        dmat.m_rarr[(j + 2) * dmat.Anr + i + 1 + dmat.Offset] =
                            coded_vals[i, j];
                    }
                }
            }
        }
    }
}
