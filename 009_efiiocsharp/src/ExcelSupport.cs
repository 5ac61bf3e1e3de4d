/*
 * Serves as Descriptor's base class. It converts column letters to column numbers and back in
 * bijective base 26 (A=1, Z=26, AA=27), provides a generic swap, and holds the four regular
 * expressions that Descriptor's Dimension setter uses to split A1 and R1C1 text. Because it
 * derives from MarshalByRefObject, callers in another application domain reach instances by
 * reference through a proxy.
 */
using System;
using System.Text;

namespace efiio_csharp
{
    public class ExcelSupport : MarshalByRefObject
    {
        /// <summary>
        /// Open XML relationship types and the SpreadsheetML namespace; the shared-string and
        /// worksheet schema constants hold the same namespace string.
        /// </summary>
        protected const string s_DocumentRelationshipType =
            "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument";

        protected const string s_SharedStringsRelationshipType =
            "http://schemas.openxmlformats.org/officeDocument/2006/relationships/sharedStrings";

        protected const string s_SharedStringSchema =
            "http://schemas.openxmlformats.org/spreadsheetml/2006/main";

        protected const string s_WorksheetSchema =
            "http://schemas.openxmlformats.org/spreadsheetml/2006/main";

        /// <summary>
        /// The Dimension setter uses this to put reversed corners in order.
        /// </summary>
        protected void swap<T>(ref T var1, ref T var2)
        {
            T tmp = var1;
            var1 = var2;
            var2 = tmp;
        }

        /// <summary>
        /// Works by a round trip through the column number: "Z" gives "AA". prevCol("A") gives an
        /// empty string, because intToCol returns "" for 0.
        /// </summary>
        public static string nextCol(string col)
        {
            return intToCol(colToInt(col) + 1);
        }
        public static string prevCol(string col)
        {
            return intToCol(colToInt(col) - 1);
        }

        // Convert a base26 column reference such as AA (27) into an integer.
        public static Int32 colToInt(string col)
        {
            return colToInt(col, 0, col.Length);
        }

        /// <summary>
        /// Reads characters from end-1 down to start, so end is exclusive. Digits run from A=1
        /// rather than 0, so there is no zero digit: "AB" is 2 + 1*26 = 28.
        /// </summary>
        public static Int32 colToInt(string column_ref, int start, int end)
        {
            if (string.IsNullOrEmpty(column_ref))
            {
                Mpl.Run.AppException.Raise("Null or empty row identifier");
            }

            int multiplier = 1;
            int result = 0;

            for (int pos = end - 1; pos >= start; pos--)
            {
                // Case is ignored, so "ab" and "AB" both give 28.
                char c = char.ToUpperInvariant(column_ref[pos]);

                if (!char.IsLetter(c))
                {
                    Mpl.Run.AppException.Raise("Invalid char");
                }

                int delta = (c - 'A') + 1;
                result += (delta) * multiplier;

                // 1 -> 1, 2 -> 26, 3 -> 676, 4 -> 17576 (i.e. 26^(pos-1));
                multiplier *= 26;
            }

            return result;
        }

        /// <summary>
        /// Inverse of colToInt; any number of 0 or less yields an empty string.
        /// </summary>
        public static string intToCol(int num)
        {
            StringBuilder outp = new StringBuilder();
            //The letter A is at 65
            while (num > 0)
            {
                int quotient = num / 26;
                int remainder = num % 26;

                // Since there is no zero digit, an exact multiple of 26 becomes Z and borrows one
                // from the quotient: 52 gives remainder 26 ('Z') and quotient 1 ('A'), so "AZ".
                if (remainder == 0)
                {
                    remainder = 26;
                    quotient = quotient - 1;
                }

                // Letters are produced least significant first, hence the reverse below.
                outp.Append((char)(64 + remainder));

                num = quotient;
            }
            return ExcelSupport.reverse(outp).ToString();
        }

        /// <summary>
        /// Swaps from both ends toward the middle in place and returns the same builder; for an odd
        /// length the middle character stays put.
        /// </summary>
        public static StringBuilder reverse(StringBuilder sb)
        {
            int mid = sb.Length / 2;
            int left = sb.Length;
            for (int i = 0; i < mid; i++)
            {
                char ch = sb[i];
                sb[i] = sb[--left];
                sb[left] = ch;
            }
            return sb;

        }

        // This is here primarily for debugging... Call with:
        // testColumns(nn) - test from [A..Z] to a col that's nn deep.
        public static object testColumns() { return testColumns(1000000); }
        /// <summary>
        /// Checks that intToCol and colToInt round-trip for each number from 1 to z. Any exception,
        /// including errors raised in the loop, becomes a "Failed" message. On success it reports z
        /// and the last column text.
        /// </summary>
        public static object testColumns(int z)
        {
            string col = null;
            try
            {
                for (int i = 1; i <= z; i++)
                {
                    string j = intToCol(i);
                    col = j;
                    int k = colToInt(j);
                    if (k != i)
                    {
                        Mpl.Run.AppException.Raise(string.Format("Lose: {0} {1} {2}", i, j, k));
                    }
                }
            }
            catch (Exception e)
            {
                return string.Format("Failed: {0}", e.Message);
            }
            return string.Format("PASSED: {0} = {1}", z, col);
        }
        /// <summary>
        /// The named groups are read by Descriptor.Dimension, and all four patterns are anchored,
        /// so the whole text must match. \D+ accepts any non-digit text and leaves the letter check
        /// to colToInt, while R and C match in either case.
        /// </summary>
        protected static System.Text.RegularExpressions.Regex s_A1DimensionRegex =
                    new System.Text.RegularExpressions.Regex("^(?<left>\\D+)(?<top>\\d+):(?<right>\\D+)(?<bottom>\\d+)$");

        protected static System.Text.RegularExpressions.Regex s_R1C1DimensionRegex =
            new System.Text.RegularExpressions.Regex("^[Rr](?<topnum>\\d+)[Cc](?<leftnum>\\d+):[Rr](?<bottomnum>\\d+)[Cc](?<rightnum>\\d+)$");

        protected static System.Text.RegularExpressions.Regex s_A1ReferenceRegex =
            new System.Text.RegularExpressions.Regex("^(?<col>\\D+)(?<row>\\d+)$");

        protected static System.Text.RegularExpressions.Regex s_R1C1ReferenceRegex =
            new System.Text.RegularExpressions.Regex("^[Rr](?<rownum>\\d+)[Cc](?<colnum>\\d+)$");
    }
}
