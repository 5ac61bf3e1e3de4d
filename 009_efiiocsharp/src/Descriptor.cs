/*
 * Parses spreadsheet location text, optionally prefixed by a sheet name and '!', into inclusive
 * row and column bounds where column A and row 1 count as 1, together with a fill value that
 * defaults to NaN. Every constructor funnels into the string constructor. It splits off the sheet
 * name and hands the rest to the Dimension setter. The setter tries the A1 range, R1C1 range, A1
 * cell and R1C1 cell patterns inherited from ExcelSupport, normalizes the corners, and recomputes
 * Width and Height. The matrix-size constructors then create, check or expand that dimension
 * against a given row and column count. A1ref and R1C1ref render the normalized bounds back to
 * text and cache it until the dimension changes.
 */
using System;
using Mcd;
using System.Text.RegularExpressions;

namespace efiio_csharp
{
    public class Descriptor: ExcelSupport
    {
        /// <summary>
        /// The Dimension setter keeps these with Left &lt;= Right and Top &lt;= Bottom, and both
        /// ends are inclusive.
        /// </summary>
        protected int m_Left, m_Top, m_Right, m_Bottom;
        /// <summary>
        /// Never null once constructed, since both the constructor and the Fill setter substitute a
        /// NaN NumVal.
        /// </summary>
        protected object m_Fill;
        private int m_Width, m_Height;
        /// <summary>
        /// True when the last parsed dimension text contained ':', so "B2:B2" counts as a range
        /// even though it covers one cell.
        /// </summary>
        private bool m_IsRange;
        /// <summary>
        /// Text before the last '!', or null when there was no '!'.
        /// </summary>
        protected string m_SheetName;
        /// <summary>
        /// Dimension text exactly as accepted, with its case kept; stays null until a non-empty
        /// text parses.
        /// </summary>
        protected string m_Dimension;
        /// <summary>
        /// Lazy caches for A1ref and R1C1ref; the Dimension setter resets both to null so they are
        /// rebuilt from the new bounds.
        /// </summary>
        private string m_A1ref;
        private string m_R1C1ref;

        public int Left { get { return m_Left; } }
        public int Top { get { return m_Top; } }
        public int Right { get { return m_Right; } }
        public int Bottom { get { return m_Bottom; } }
        public object Fill
        {
            get { return m_Fill; }
            set
            {
                m_Fill = (value == null) ? new NumVal(NumVal.NaN) : value;
            }
        }

        /// <summary>
        /// The Dimension setter recomputes Width and Height, but setting them here does not move
        /// Right or Bottom.
        /// </summary>
        public int Width { get {return m_Width ;} set { m_Width  = value; } }
        public int Height { get {return m_Height;} set { m_Height = value; } }
        public bool IsRange { get {return m_IsRange;} set { m_IsRange = value; } }

        public string SheetName { get { return m_SheetName; } }
        public bool HasSheetName { get { return m_SheetName != null; } }

        public bool HasDimension { get { return m_Dimension != null; } }

        public string A1ref
        {
            get
            {
                if (m_A1ref == null)
                {
                    // Built from the normalized bounds rather than from m_Dimension, so "r2c2"
                    // yields "B2" and "C3:A1" yields "A1:C3"; a single cell collapses to one
                    // reference instead of "B2:B2".
                    string topLeft = Descriptor.MakeA1Reference(m_Top, m_Left);
                    string bottomRight = Descriptor.MakeA1Reference(m_Bottom, m_Right);
                    m_A1ref = (topLeft == bottomRight) ? topLeft :
                                string.Format("{0}:{1}", topLeft, bottomRight);
                }
                return m_A1ref;
            }
        }

        public string R1C1ref
        {
            get
            {
                if (m_R1C1ref == null)
                {
                    // Same scheme in R1C1 form: top 1, left 1, bottom 3, right 2 give "R1C1:R3C2".
                    string topLeft = Descriptor.MakeR1C1Reference(m_Top, m_Left);
                    string bottomRight = Descriptor.MakeR1C1Reference(m_Bottom, m_Right);
                    m_R1C1ref = (topLeft == bottomRight) ? topLeft :
                                string.Format("{0}:{1}", topLeft, bottomRight);
                }
                return m_R1C1ref;
            }
        }

        public Descriptor(string descriptor)
        {
            // Set before the early return so that an object built from an empty string still has a
            // fill.
            m_Fill = new NumVal(NumVal.NaN);

            if (string.IsNullOrEmpty(descriptor))
            {
                // Just make sure the fields have meaningful values.  This catches
                // the case where only a fill factor are specified.  
                return;
            }

            // Split off the sheet name, if any.
            int bang = descriptor.LastIndexOf('!');
            // Splitting at the last '!' keeps earlier ones in the sheet name: "a!b!C3" gives sheet
            // "a!b" and dimension "C3". A trailing '!' leaves an empty dimension, which the setter
            // ignores.
            if (bang >= 0)
            {
                m_SheetName = descriptor.Substring(0, bang);
                descriptor = descriptor.Substring(bang + 1);
            }
            else
            {
                m_SheetName = null;
            }

            // Goes through the setter, which raises an application error when no pattern matches.
            Dimension = descriptor;
        }

        public Descriptor(string descriptor, object fill)
            : this(descriptor)
        {
            // Applied after parsing and through the setter, so a null fill still ends up as NaN.
            Fill = fill;
        }

        public Descriptor(string descriptor, int matrix_rows, int matrix_cols, object fill)
            : this(descriptor, matrix_rows, matrix_cols)
        {
            Fill = fill;
        }

        public Descriptor(string descriptor, int matrix_rows, int matrix_cols)
            : this(descriptor)
        {
            // No dimension came from the text (empty, or a sheet name only), so one anchored at A1
            // is made: 3 rows and 2 columns give "A1:B3".
            if (m_Dimension == null)
            {
                Dimension = string.Format("A1:{0}{1}",
                    ExcelSupport.intToCol(matrix_cols), matrix_rows);
            }

            else if (IsRange)
            {
                // An explicit range must match the requested size exactly; a mismatch raises error
                // code 3 with a tab-separated message holding the dimension text and both counts.
                if (matrix_rows != m_Height || matrix_cols != m_Width)
                {
                    Mpl.Run.AppException.Raise(
                        string.Format("specified_dimension\t{0}\t{1}\t{2}", m_Dimension, matrix_rows, matrix_cols), 3);
                }
            }
            else
            {
                // A single cell is taken as the top-left corner and expanded: "C4" with 2 rows and
                // 3 columns gives "C4:E5".
                Dimension = string.Format("{0}{1}:{2}{3}",
                            ExcelSupport.intToCol(Left), Top,
                            ExcelSupport.intToCol(Left + matrix_cols - 1), (Top + matrix_rows - 1));
            }
        }

        public Descriptor(int r, int c, int matrix_rows, int matrix_cols, object fill)
            : this(r, c, matrix_rows, matrix_cols)
        {
            Fill = fill;
        }

        /// <summary>
        /// Chaining to the empty-string constructor sets the NaN fill and leaves the sheet name
        /// null.
        /// </summary>
        public Descriptor(int r, int c, int matrix_rows, int matrix_cols)
            : this("")
        {
            // r=2, c=3 with 2 rows and 2 columns gives "C2:D3".
            Dimension =
                string.Format("{0}{1}:{2}{3}",
                    intToCol(c), r,
                    intToCol(c + matrix_cols - 1), r + matrix_rows - 1);
        }

        public string Dimension
        {
            get { return m_Dimension; }
            set
            {
                string d = value;

                // Null or empty text keeps the previous bounds, dimension text and caches.
                if (d == null || d == string.Empty)
                {
                    // Leave the rest of the object alone.
                }
                else
                {
                    // A range like A1:B2 rather than just a reference like A1
                    m_IsRange = d.IndexOf(':') >= 0;

                    string left;
                    string top;
                    string right;
                    string bottom;

                    System.Text.RegularExpressions.Match m;
                    // The A1 patterns need non-digits followed by digits only, so R1C1 text such
                    // as "R2C5" fails them and reaches the R1C1 patterns further down.
                    if ((m = s_A1DimensionRegex.Match(d)).Success)
                    {
                        // Column text is uppercased and passed to colToInt, which raises an error
                        // for any non-letter that the \D+ group let through.
                        left = m.Result("${left}").ToUpperInvariant();
                        top = m.Result("${top}");
                        right = m.Result("${right}").ToUpperInvariant();
                        bottom = m.Result("${bottom}");
                        m_Left = ExcelSupport.colToInt(left);
                        m_Top = int.Parse(top);
                        m_Right = ExcelSupport.colToInt(right);
                        m_Bottom = int.Parse(bottom);
                    }
                    else if ((m = s_R1C1DimensionRegex.Match(d)).Success)
                    {
                        // The number after R is the row and the one after C is the column:
                        // "R2C5:R4C7" gives Top 2, Left 5, Bottom 4, Right 7.
                        left = m.Result("${leftnum}");
                        top = m.Result("${topnum}");
                        right = m.Result("${rightnum}");
                        bottom = m.Result("${bottomnum}");
                        m_Left = int.Parse(left);
                        m_Top = int.Parse(top);
                        m_Right = int.Parse(right);
                        m_Bottom = int.Parse(bottom);
                    }
                    else if ((m = s_A1ReferenceRegex.Match(d)).Success)
                    {
                        // One cell gives equal corners, so Width and Height both come out as 1.
                        left = m.Result("${col}").ToUpperInvariant();
                        top = m.Result("${row}");
                        right = left;
                        bottom = top;
                        m_Left = ExcelSupport.colToInt(left);
                        m_Top = int.Parse(top);
                        m_Right = m_Left;
                        m_Bottom = m_Top;
                    }
                    else if ((m = s_R1C1ReferenceRegex.Match(d)).Success)
                    {
                        left = m.Result("${colnum}");
                        top = m.Result("${rownum}");
                        right = left;
                        bottom = top;
                        m_Left = int.Parse(left);
                        m_Top = int.Parse(top);
                        m_Right = m_Left;
                        m_Bottom = m_Top;
                    }
                    else
                    {
                        // The return skips storing the text and computing bounds.
                        Mpl.Run.AppException.Raise(string.Format("Bad dimension: {0}", d));
                        return;
                    }

                    // The stored text keeps the caller's case and corner order; only the numeric
                    // bounds are normalized below.
                    m_Dimension = d;
                    m_A1ref = m_R1C1ref = null;

                    // Reversed corners are swapped: "C5:A2" becomes Left 1, Right 3, Top 2, Bottom
                    // 5.
                    if (m_Left > m_Right)
                    {
                        this.swap<int>(ref m_Right, ref m_Left);
                        this.swap<string>(ref left, ref right);
                    }

                    if (m_Top > m_Bottom)
                    {
                        this.swap<int>(ref m_Top, ref m_Bottom);
                        this.swap<string>(ref top, ref bottom);
                    }

                    // Bounds are inclusive, hence the +1: "B2:D3" gives Width 3 and Height 2.
                    m_Width = m_Right - m_Left + 1;
                    m_Height = m_Bottom - m_Top + 1;
                }
            }
        }

        /// <summary>
        /// Row comes first, then column: (3, 28) gives "AB3".
        /// </summary>
        public static string MakeA1Reference(int row, int col)
        {
            return string.Format("{0}{1}", ExcelSupport.intToCol(col), row);
        }

        public static string MakeR1C1Reference(int row, int col)
        {
            return string.Format("R{0}C{1}", row, col);
        }

        /// <summary>
        /// Corners are written as given, without reordering: (1, 1, 3, 2) gives "A1:B3".
        /// </summary>
        public static string MakeA1Dimension(int top, int left, int bottom, int right)
        {
            return string.Format("{0}{1}:{2}{3}",
                        ExcelSupport.intToCol(left), top,
                        ExcelSupport.intToCol(right), bottom);
        }

        /// <summary>
        /// Same argument order as MakeA1Dimension: (1, 1, 3, 2) gives "R1C1:R3C2".
        /// </summary>
        public static string MakeR1C1Dimension(int top, int left, int bottom, int right)
        {
            return string.Format("R{0}C{1}:R{2}C{3}", top, left, bottom, right);
        }
    }
}
