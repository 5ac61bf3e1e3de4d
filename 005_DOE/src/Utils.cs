/*
 * Holds fixed lookup tables of default generator strings and small helpers that convert generator
 * text to factor indices and back. The constructor fills all four tables once. One pair of maps
 * links 52 labels to the indices 0 to 51 in both directions. One table is keyed by factor count
 * and then run count, and the block table adds a third key under the run count. Callers read the
 * tables through the properties and pass generator strings through getGenIndices, which verifyGens
 * and verifyUniqueGens use to check letters against a factor count. The static factorial and
 * combination helpers share no state with the rest.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DOE
{
    public class Utils
    {
        /// <summary>
        /// Builds every table in a fixed order, and nothing else writes to them afterwards. The
        /// default tables use Add, which throws on a repeated key, so a new entry must not reuse a
        /// key already present at the same level.
        /// </summary>
        public Utils()
        {
            // The two maps are filled in lock step so that charMap[label] == i exactly when
            // icharMap[i] == label; any new label must be added to both.
            m_alphbetMap = new SortedDictionary<string, int>();
            m_ialphbetMap = new SortedDictionary<int, string>();

            // Single letters take indices 0 to 25, so "C" maps to 2 and 2 maps back to "C".
            m_alphbetMap["A"] = 0; m_ialphbetMap[0] = "A";
            m_alphbetMap["B"] = 1; m_ialphbetMap[1] = "B";
            m_alphbetMap["C"] = 2; m_ialphbetMap[2] = "C";
            m_alphbetMap["D"] = 3; m_ialphbetMap[3] = "D";
            m_alphbetMap["E"] = 4; m_ialphbetMap[4] = "E";
            m_alphbetMap["F"] = 5; m_ialphbetMap[5] = "F";
            m_alphbetMap["G"] = 6; m_ialphbetMap[6] = "G";
            m_alphbetMap["H"] = 7; m_ialphbetMap[7] = "H";
            m_alphbetMap["I"] = 8; m_ialphbetMap[8] = "I";
            m_alphbetMap["J"] = 9; m_ialphbetMap[9] = "J";
            m_alphbetMap["K"] = 10; m_ialphbetMap[10] = "K";
            m_alphbetMap["L"] = 11; m_ialphbetMap[11] = "L";
            m_alphbetMap["M"] = 12; m_ialphbetMap[12] = "M";
            m_alphbetMap["N"] = 13; m_ialphbetMap[13] = "N";
            m_alphbetMap["O"] = 14; m_ialphbetMap[14] = "O";
            m_alphbetMap["P"] = 15; m_ialphbetMap[15] = "P";
            m_alphbetMap["Q"] = 16; m_ialphbetMap[16] = "Q";
            m_alphbetMap["R"] = 17; m_ialphbetMap[17] = "R";
            m_alphbetMap["S"] = 18; m_ialphbetMap[18] = "S";
            m_alphbetMap["T"] = 19; m_ialphbetMap[19] = "T";
            m_alphbetMap["U"] = 20; m_ialphbetMap[20] = "U";
            m_alphbetMap["V"] = 21; m_ialphbetMap[21] = "V";
            m_alphbetMap["W"] = 22; m_ialphbetMap[22] = "W";
            m_alphbetMap["X"] = 23; m_ialphbetMap[23] = "X";
            m_alphbetMap["Y"] = 24; m_ialphbetMap[24] = "Y";
            m_alphbetMap["Z"] = 25; m_ialphbetMap[25] = "Z";
            // The two-character labels continue the numbering from 26. Only the string[] overload
            // of getGenIndices can find them, because the string overload looks up one character
            // at a time.
            m_alphbetMap["A1"] = 26; m_ialphbetMap[26] = "A1";
            m_alphbetMap["B1"] = 27; m_ialphbetMap[27] = "B1";
            m_alphbetMap["C1"] = 28; m_ialphbetMap[28] = "C1";
            m_alphbetMap["D1"] = 29; m_ialphbetMap[29] = "D1";
            m_alphbetMap["E1"] = 30; m_ialphbetMap[30] = "E1";
            m_alphbetMap["F1"] = 31; m_ialphbetMap[31] = "F1";
            m_alphbetMap["G1"] = 32; m_ialphbetMap[32] = "G1";
            m_alphbetMap["H1"] = 33; m_ialphbetMap[33] = "H1";
            m_alphbetMap["I1"] = 34; m_ialphbetMap[34] = "I1";
            m_alphbetMap["J1"] = 35; m_ialphbetMap[35] = "J1";
            m_alphbetMap["K1"] = 36; m_ialphbetMap[36] = "K1";
            m_alphbetMap["L1"] = 37; m_ialphbetMap[37] = "L1";
            m_alphbetMap["M1"] = 38; m_ialphbetMap[38] = "M1";
            m_alphbetMap["N1"] = 39; m_ialphbetMap[39] = "N1";
            m_alphbetMap["O1"] = 40; m_ialphbetMap[40] = "O1";
            m_alphbetMap["P1"] = 41; m_ialphbetMap[41] = "P1";
            m_alphbetMap["Q1"] = 42; m_ialphbetMap[42] = "Q1";
            m_alphbetMap["R1"] = 43; m_ialphbetMap[43] = "R1";
            m_alphbetMap["S1"] = 44; m_ialphbetMap[44] = "S1";
            m_alphbetMap["T1"] = 45; m_ialphbetMap[45] = "T1";
            m_alphbetMap["U1"] = 46; m_ialphbetMap[46] = "U1";
            m_alphbetMap["V1"] = 47; m_ialphbetMap[47] = "V1";
            m_alphbetMap["W1"] = 48; m_ialphbetMap[48] = "W1";
            m_alphbetMap["X1"] = 49; m_ialphbetMap[49] = "X1";
            m_alphbetMap["Y1"] = 50; m_ialphbetMap[50] = "Y1";
            m_alphbetMap["Z1"] = 51; m_ialphbetMap[51] = "Z1";


            // Outer key is the factor count (3 to 12), inner key the run count, value the
            // generators plus resolution. In every entry the generator count equals the factor
            // count minus log2 of the run count. For example, 5 factors at 8 runs gives 5 - 3 = 2
            // generators, "AB" and "AC". Each generator uses only letters among the first
            // log2(runs) factors.
            m_fractDefaults = new SortedDictionary<int, SortedDictionary<int, Gens_level2>>();
            SortedDictionary<int, Gens_level2> f;
            SortedDictionary<int, Gens_level2> k;
            SortedDictionary<int, SortedDictionary<int, Gens_level2>> l;

            // Three factors at 4 runs needs 3 - 2 = 1 generator, so the array holds the single
            // entry "AB".
            f = new SortedDictionary<int, Gens_level2>(); f.Add(4, new Gens_level2(new string[] { "AB" }, 3));
            m_fractDefaults.Add(3, f);

            f = new SortedDictionary<int, Gens_level2>(); f.Add(8, new Gens_level2(new string[] { "ABC" }, 4));
            m_fractDefaults.Add(4, f);

            f = new SortedDictionary<int, Gens_level2>(); f.Add(16, new Gens_level2(new string[] { "ABCD" }, 5));
            f.Add(8, new Gens_level2(new string[] { "AB", "AC" }, 3));
            m_fractDefaults.Add(5, f);

            f = new SortedDictionary<int, Gens_level2>(); f.Add(32, new Gens_level2(new string[] { "ABCDE" }, 6));
            f.Add(16, new Gens_level2(new string[] { "ABC", "BCD" }, 4));
            f.Add(8, new Gens_level2(new string[] { "AB", "AC", "BC" }, 3));
            m_fractDefaults.Add(6, f);

            f = new SortedDictionary<int, Gens_level2>(); f.Add(64, new Gens_level2(new string[] { "ABCDEF" }, 7));
            f.Add(32, new Gens_level2(new string[] { "ABCD", "ABDE" }, 4));
            f.Add(16, new Gens_level2(new string[] { "ABC", "BCD", "ACD" }, 4));
            f.Add(8, new Gens_level2(new string[] { "AB", "AC", "BC", "ABC" }, 3));
            m_fractDefaults.Add(7, f);

            f = new SortedDictionary<int, Gens_level2>(); f.Add(128, new Gens_level2(new string[] { "ABCDEFG" }, 8));
            f.Add(64, new Gens_level2(new string[] { "ABCD", "ABEF" }, 5));
            f.Add(32, new Gens_level2(new string[] { "ABC", "ABD", "BCDE" }, 4));
            f.Add(16, new Gens_level2(new string[] { "BCD", "ACD", "ABC", "ABD" }, 4));
            m_fractDefaults.Add(8, f);

            // Nine factors at 128 runs needs 9 - 7 = 2 generators, and both may use letters up to
            // G, the seventh factor.
            f = new SortedDictionary<int, Gens_level2>(); f.Add(128, new Gens_level2(new string[] { "ACDFG", "BCEFG" }, 6));
            f.Add(64, new Gens_level2(new string[] { "ABCD", "ACEF", "CDEF" }, 4));
            f.Add(32, new Gens_level2(new string[] { "BCDE", "ACDE", "ABDE", "ABCE" }, 4));
            f.Add(16, new Gens_level2(new string[] { "ABC", "BCD", "ACD", "ABD", "ABCD" }, 3));
            m_fractDefaults.Add(9, f);

            f = new SortedDictionary<int, Gens_level2>(); f.Add(128, new Gens_level2(new string[] { "ABCG", "BCDE", "ACDF" }, 5));
            f.Add(64, new Gens_level2(new string[] { "BCDF", "ACDF", "ABDE", "ABCE" }, 4));
            f.Add(32, new Gens_level2(new string[] { "ABCD", "ABCE", "ABDE", "ACDE", "BCDE" }, 4));
            f.Add(16, new Gens_level2(new string[] { "ABC", "BCD", "ACD", "ABD", "ABCD", "AB" }, 3));
            m_fractDefaults.Add(10, f);

            f = new SortedDictionary<int, Gens_level2>(); f.Add(128, new Gens_level2(new string[] { "ABCG", "BCDE", "ACDF", "ABCDEFG" }, 5));
            f.Add(64, new Gens_level2(new string[] { "CDE", "ABCD", "ABF", "BDEF", "ADEF" }, 4));
            f.Add(32, new Gens_level2(new string[] { "ABC", "BCD", "CDE", "ACD", "ADE", "BDE" }, 4));
            f.Add(16, new Gens_level2(new string[] { "ABC", "BCD", "ACD", "ABD", "ABCD", "AB", "AC" }, 3));
            m_fractDefaults.Add(11, f);

            f = new SortedDictionary<int, Gens_level2>(); f.Add(128, new Gens_level2(new string[] { "ACDG", "ABCD", "BCFG", "ABDEFG", "CDEF" }, 4));
            f.Add(64, new Gens_level2(new string[] { "DEF", "ABC", "BCDE", "BCDF", "ABEF", "ACEF" }, 4));
            f.Add(32, new Gens_level2(new string[] { "ACE", "ACD", "ABD", "ABE", "CDE", "ABCDE", "ADE" }, 4));
            f.Add(16, new Gens_level2(new string[] { "ABC", "ABD", "ACD", "BCD", "ABCD", "AB", "AC", "AD" }, 3));
            m_fractDefaults.Add(12, f);

            // Keyed by factor count (2 to 12), then run count, then a block key of 2, 4, 8 and so
            // on. In every entry the number of generators equals log2 of the block key. For
            // example, 4 factors, 16 runs and key 8 gives the three generators "AB", "BC" and
            // "CD".
            m_blockDefaults = new SortedDictionary<int, SortedDictionary<int, SortedDictionary<int, Gens_level2>>>();

            // The l and k locals are reassigned before each entry, so every run-count and
            // block-key dictionary is a separate object.
            l = new SortedDictionary<int, SortedDictionary<int, Gens_level2>>();
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "AB" }, 3));
            l.Add(4, k);
            m_blockDefaults.Add(2, l);

            l = new SortedDictionary<int, SortedDictionary<int, Gens_level2>>();
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ABC" }, 4));
            k.Add(4, new Gens_level2(new string[] { "AB", "AC" }, 3));
            l.Add(8, k);
            m_blockDefaults.Add(3, l);

            l = new SortedDictionary<int, SortedDictionary<int, Gens_level2>>();
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ABCD" }, 5));
            k.Add(4, new Gens_level2(new string[] { "ABD", "ACD" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AB", "BC", "CD" }, 3));
            l.Add(16, k);
            // Four factors also have an 8-run table next to the 16-run one, so the same factor
            // count can hold several run-count dictionaries.
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "AB" }, 3));
            k.Add(4, new Gens_level2(new string[] { "AB", "AC" }, 3));
            l.Add(8, k);
            m_blockDefaults.Add(4, l);

            l = new SortedDictionary<int, SortedDictionary<int, Gens_level2>>();
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ABCDE" }, 6));
            k.Add(4, new Gens_level2(new string[] { "ABC", "CDE" }, 4));
            k.Add(8, new Gens_level2(new string[] { "ABE", "BCE", "CDE" }, 3));
            k.Add(16, new Gens_level2(new string[] { "AB", "AC", "CD", "DE" }, 3));
            l.Add(32, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "AB" }, 3));
            k.Add(4, new Gens_level2(new string[] { "AB", "AC" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AB", "AC", "AD" }, 3));
            l.Add(16, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "BC" }, 3));
            l.Add(8, k);
            m_blockDefaults.Add(5, l);

            l = new SortedDictionary<int, SortedDictionary<int, Gens_level2>>();
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ABCDEF" }, 7));
            k.Add(4, new Gens_level2(new string[] { "ABCF", "CDEF" }, 5));
            k.Add(8, new Gens_level2(new string[] { "ACE", "ABEF", "ABCD" }, 4));
            k.Add(16, new Gens_level2(new string[] { "ABF", "ACF", "CDF", "DEF" }, 3));
            k.Add(32, new Gens_level2(new string[] { "AB", "BC", "CD", "DE", "EF" }, 3));
            l.Add(64, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ABF" }, 4));
            k.Add(4, new Gens_level2(new string[] { "BC", "ABF" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AD", "BC", "ABF" }, 3));
            k.Add(16, new Gens_level2(new string[] { "AB", "BC", "CD", "DE" }, 3));
            l.Add(32, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ACD" }, 4));
            k.Add(4, new Gens_level2(new string[] { "AE", "ACD" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AB", "BC", "BF" }, 3));
            l.Add(16, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "BE" }, 3));
            l.Add(8, k);
            m_blockDefaults.Add(6, l);

            l = new SortedDictionary<int, SortedDictionary<int, Gens_level2>>();
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ABCDEFG" }, 8));
            k.Add(4, new Gens_level2(new string[] { "ABCFG", "CDEFG" }, 5));
            k.Add(8, new Gens_level2(new string[] { "ABC", "DEF", "AFG" }, 4));
            k.Add(16, new Gens_level2(new string[] { "ABCD", "EFG", "CDE", "ADG" }, 4));
            k.Add(32, new Gens_level2(new string[] { "ABG", "BCG", "CDG", "DEG", "EFG" }, 3));
            k.Add(64, new Gens_level2(new string[] { "AB", "BC", "CD", "DE", "EF", "FG" }, 3));
            l.Add(128, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "CDE" }, 4));
            k.Add(4, new Gens_level2(new string[] { "ACF", "CDE" }, 4));
            k.Add(8, new Gens_level2(new string[] { "ACF", "ADG", "CDE" }, 4));
            k.Add(16, new Gens_level2(new string[] { "AB", "AC", "EF", "EG" }, 3));
            l.Add(64, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "CDE" }, 4));
            k.Add(4, new Gens_level2(new string[] { "CF", "CDE" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AB", "AD", "CG" }, 3));
            l.Add(32, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ABD" }, 4));
            k.Add(4, new Gens_level2(new string[] { "AB", "AC" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AB", "AC", "AD" }, 3));
            l.Add(16, k);
            m_blockDefaults.Add(7, l);

            l = new SortedDictionary<int, SortedDictionary<int, Gens_level2>>();
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ABCD" }, 5));
            k.Add(4, new Gens_level2(new string[] { "ABCD", "ABEF" }, 5));
            k.Add(8, new Gens_level2(new string[] { "ABCD", "ABEF", "BCEG" }, 5));
            k.Add(16, new Gens_level2(new string[] { "BF", "DE", "ABG", "AEH" }, 3));
            k.Add(32, new Gens_level2(new string[] { "AC", "BD", "BF", "DE", "AEH" }, 3));
            l.Add(128, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ACE" }, 4));
            k.Add(4, new Gens_level2(new string[] { "ACE", "BDF" }, 4));
            k.Add(8, new Gens_level2(new string[] { "BC", "FH", "BDF" }, 3));
            k.Add(16, new Gens_level2(new string[] { "BC", "DE", "FH", "BDF" }, 3));
            l.Add(64, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ABE" }, 4));
            k.Add(4, new Gens_level2(new string[] { "EH", "ABE" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AB", "AC", "BD" }, 3));
            l.Add(32, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "AB" }, 3));
            k.Add(4, new Gens_level2(new string[] { "AB", "AC" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AB", "AC", "AD" }, 3));
            l.Add(16, k);
            m_blockDefaults.Add(8, l);

            l = new SortedDictionary<int, SortedDictionary<int, Gens_level2>>();
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "CDEI" }, 5));
            k.Add(4, new Gens_level2(new string[] { "ABFI", "CDEI" }, 5));
            k.Add(8, new Gens_level2(new string[] { "ACF", "AHI", "BCI" }, 4));
            k.Add(16, new Gens_level2(new string[] { "AE", "CG", "BCI", "BDE" }, 3));
            l.Add(128, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "BCE" }, 4));
            k.Add(4, new Gens_level2(new string[] { "ABF", "ACI" }, 4));
            k.Add(8, new Gens_level2(new string[] { "AD", "AH", "BDE" }, 3));
            k.Add(16, new Gens_level2(new string[] { "AC", "AD", "AI", "BF" }, 3));
            l.Add(64, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "AEF" }, 4));
            k.Add(4, new Gens_level2(new string[] { "AB", "CD" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AB", "AC", "CD" }, 3));
            l.Add(32, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "AB" }, 3));
            k.Add(4, new Gens_level2(new string[] { "AB", "AC" }, 3));
            l.Add(16, k);
            m_blockDefaults.Add(9, l);

            l = new SortedDictionary<int, SortedDictionary<int, Gens_level2>>();
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ADG" }, 4));
            k.Add(4, new Gens_level2(new string[] { "ADG", "BDF" }, 4));
            k.Add(8, new Gens_level2(new string[] { "AEH", "AGJ", "CDH" }, 4));
            k.Add(16, new Gens_level2(new string[] { "BH", "EG", "IJ", "ADG" }, 3));
            l.Add(128, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "AGI" }, 4));
            k.Add(4, new Gens_level2(new string[] { "CD", "AGI" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AG", "CI", "CJ" }, 3));
            k.Add(16, new Gens_level2(new string[] { "AC", "AG", "CI", "CJ" }, 3));
            l.Add(64, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "AB" }, 3));
            k.Add(4, new Gens_level2(new string[] { "AB", "BC" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AB", "AC", "AH" }, 3));
            l.Add(32, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "AC" }, 3));
            k.Add(4, new Gens_level2(new string[] { "AD", "AG" }, 3));
            l.Add(16, k);
            m_blockDefaults.Add(10, l);

            l = new SortedDictionary<int, SortedDictionary<int, Gens_level2>>();
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ADI" }, 4));
            k.Add(4, new Gens_level2(new string[] { "ADI", "BFH" }, 4));
            k.Add(8, new Gens_level2(new string[] { "ADI", "AHK", "BFH" }, 4));
            k.Add(16, new Gens_level2(new string[] { "BC", "DF", "GK", "BFH" }, 3));
            l.Add(128, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "AHI" }, 4));
            k.Add(4, new Gens_level2(new string[] { "FK", "AHI" }, 3));
            k.Add(8, new Gens_level2(new string[] { "CD", "CE", "DK" }, 3));
            k.Add(16, new Gens_level2(new string[] { "AB", "AC", "AE", "AF" }, 3));
            l.Add(64, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ABD" }, 4));
            k.Add(4, new Gens_level2(new string[] { "AJ", "ABD" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AB", "AC", "AD" }, 3));
            l.Add(32, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "AD" }, 3));
            k.Add(4, new Gens_level2(new string[] { "AE", "AH" }, 3));
            l.Add(16, k);
            m_blockDefaults.Add(11, l);

            l = new SortedDictionary<int, SortedDictionary<int, Gens_level2>>();
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ACF" }, 4));
            k.Add(4, new Gens_level2(new string[] { "BG", "BI" }, 3));
            k.Add(8, new Gens_level2(new string[] { "BG", "BI", "AGL" }, 3));
            k.Add(16, new Gens_level2(new string[] { "BG", "BI", "FL", "AGL" }, 3));
            l.Add(128, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ABL" }, 4));
            k.Add(4, new Gens_level2(new string[] { "AB", "AC" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AB", "AC", "BL" }, 3));
            k.Add(16, new Gens_level2(new string[] { "AB", "AD", "BE", "BL" }, 3));
            l.Add(64, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "ABC" }, 4));
            k.Add(4, new Gens_level2(new string[] { "DG", "DH" }, 3));
            k.Add(8, new Gens_level2(new string[] { "AB", "AC", "AD" }, 3));
            l.Add(32, k);
            k = new SortedDictionary<int, Gens_level2>(); k.Add(2, new Gens_level2(new string[] { "AG" }, 3));
            k.Add(4, new Gens_level2(new string[] { "AF", "AG" }, 3));
            l.Add(16, k);
            m_blockDefaults.Add(12, l);
        }

        /// <summary>
        /// Each property returns the internal dictionary itself, so a change made by a caller is
        /// seen by every later lookup and by the helper methods on this instance.
        /// </summary>
        public SortedDictionary<string, int> charMap { get { return m_alphbetMap; } }
        public SortedDictionary<int, string> icharMap { get { return m_ialphbetMap; } }
        public SortedDictionary<int, SortedDictionary<int, Gens_level2>> fractDefaults { get { return m_fractDefaults; } }
        public SortedDictionary<int, SortedDictionary<int, SortedDictionary<int, Gens_level2>>> blockDefaults { get { return m_blockDefaults; } }

        /// <summary>
        /// Pairs a generator array with its resolution. The constructor stores the caller's array
        /// reference rather than a copy, and both fields are public and writable.
        /// </summary>
        public class Gens_level2
        {
            public Gens_level2(string[] gens, int resl)
            {
                m_gens = gens;
                m_resl = resl;
            }

            public string[] m_gens;
            public int m_resl;
        }

        /// <summary>
        /// Orders strings by null first, then empty, then shorter length, and only breaks ties
        /// between equal lengths with string.Compare. Under this order "Z" sorts before "AB".
        /// Inside Utils this nested name hides System.StringComparer.
        /// </summary>
        public class StringComparer : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                // The null checks must come before any member access, because Equals and Length
                // would throw on a null reference.
                if (x == null && y == null) return 0;
                else if (x == null) return -1;
                else if (y == null) return 1;
                else if (x.Equals(string.Empty) == true && y.Equals(string.Empty) == true) return 0;
                else if (x.Equals(string.Empty) == true) return -1;
                else if (y.Equals(string.Empty) == true) return 1;
                else if (x.Length > y.Length) return 1;
                else if (x.Length < y.Length) return -1;
                // This line is reached only for two non-empty strings of equal length;
                // string.Compare uses the current culture here.
                return string.Compare(x, y);
            }
        }

        #region Useful support routines

        // Recursive main underlying recursive product
        private static int recProduct(int n, int len)
        {
            // Multiplies the run n, n+1, ..., n+len-1 by splitting it into two halves. For
            // example, recProduct(1, 5) splits into recProduct(1, 2) * recProduct(3, 3) = 2 * 60 =
            // 120.
            if (len > 1)
            {
                // The first half takes floor(len/2) terms, and the second half starts where the
                // first ends and takes the remaining terms, so no term is skipped or counted
                // twice.
                int half = (len >> 1);
                return (recProduct(n, half) * recProduct((n + half), (len - half)));
            }
            // A length of 1 yields n itself. A length of zero or less also falls through to here
            // and yields n.
            return n;
        }

        // Underlying factorial using the recursive mult product
        // Restrictions : none
        public static int factorial(int n)
        {
            // The n == 0 case is handled separately to return 1. A negative n reaches recProduct
            // with a length below 1 and also gets 1. 12! is the largest factorial that fits in
            // int.
            return ((n == 0) ? 1 : recProduct(1, n));
        }

        // combination equation :  n! / (n-k)!k!, built up one factor at a time
        // Restrictions : n > 0 and k <= n
        public static int combination(int n, int k)
        {
            // Because k must be at least 1 and at most n, n is at least 1 whenever the loop runs.
            // k = 0 throws instead of returning 1.
            if (k <= 0 || k > n) throw new ArgumentOutOfRangeException("k");
            long c = 1;
            // After step i, c equals C(n-k+i, i), so each division is exact. For C(5, 2): i=1
            // gives 1*4/1 = 4, then i=2 gives 4*5/2 = 10. The long keeps the intermediate product
            // from overflowing before the division.
            for (int i = 1; i <= k; i++) c = c * (n - k + i) / i;
            // The final cast to int keeps only the low 32 bits if the result exceeds int range.
            return (int)c;
        }

        // gets the indices out of the gen. Basically we go from string to character and then map the characters to integers.
        public bool getGenIndices(string gen, out int[] findx)
        {
            // Each character of the string is looked up as a one-letter key, so "BA" gives {1, 0}.
            // A lowercase letter, a digit, or any other character outside A to Z makes the lookup
            // fail.
            IEnumerator ie = gen.GetEnumerator();

            int i = 0;
            // The array is sized to the full string length before any lookup. On failure the
            // caller gets it back filled only up to the failing character, with zeros after it.
            findx = new int[gen.Length];

            ie.Reset();
            while (ie.MoveNext())
            {
                string sitem = ((char)ie.Current).ToString();
                // The i++ inside the out argument writes slot i and then advances, which keeps the
                // slots in character order.
                if (m_alphbetMap.TryGetValue(sitem, out findx[i++]) == false)
                {
                    return false;
                }
            }

            // An empty string yields an empty array and true.
            return true;
        }

        // gets the indices out of the gen. Basically we do string to number.
        public bool getGenIndices(string[] gen, out int[] findx)
        {
            // Unlike the string overload, each array element is looked up whole, so labels such as
            // "A1" resolve to 26 here.
            IEnumerator ie = gen.GetEnumerator();

            int i = 0;
            findx = new int[gen.Length];

            ie.Reset();
            while (ie.MoveNext())
            {
                // The cast assumes every element is a string. The partial-fill behaviour on
                // failure is the same as in the string overload.
                if (m_alphbetMap.TryGetValue(((string)ie.Current), out findx[i++]) == false)
                {
                    return false;
                }
            }

            return true;
        }

        // Simply maps the numbers to the characters or strings. Since this is by definition a string array we do not need to worry about anything else.
        public bool getGenName(int[] findx, out string gen)
        {
            // Starts empty so that an empty index array yields "" and true.
            gen = "";
            for (int i = 0; i < findx.Length; i++)
            {
                string item;
                // An index outside 0 to 51 stops the loop, and gen keeps the labels appended so
                // far.
                if (m_ialphbetMap.TryGetValue(findx[i], out item) == false)
                {
                    return false;
                }
                // Labels are joined without a separator, so {0, 26} gives "AA1". Text built this
                // way can only be split again by the string[] overload if the caller keeps the
                // pieces.
                gen += item;
            }

            return true;
        }

        // Gets the name based on a string array.
        public string getName(string[] gen)
        {
            // Joins the elements in order with no separator, so {"AB", "C"} gives "ABC" and an
            // empty array gives "".
            IEnumerator ie = gen.GetEnumerator();

            string name = "";
            ie.Reset();
            while (ie.MoveNext())
            {
                name += ((string)ie.Current);
            }
            return name;
        }

        // Verifies the generators, basically just verifies the indices, which gets the indices out and validates them against the factors for each generator in the list.
        public bool verifyGens(int nfacts, string[] gens)
        {
            // Checks the generators one by one and returns at the first bad one. An empty gens
            // array passes.
            for (int i = 0; i < gens.Length; i++)
            {
                int[] gns;
                if (getGenIndices(gens[i], out gns) == false)
                {
                    return false;
                }

                for (int j = 0; j < gns.Length; j++)
                {
                    // Only the first nfacts letters are allowed. With nfacts = 3, "AD" fails
                    // because D maps to 3.
                    if (gns[j] >= nfacts) return false;
                }
            }

            return true;
        }

        // Verifies the generators, basically just verifies the indices, HOWEVER,we also sort and then ALSO ensure the arrays don't match.
        // This is because A*B + C == C*B + A == B*A and B*C + A is the same as well.
        // Thus any string that is identitical in terms of its index array is thus, identitical.
        public bool verifyUniqueGens(int nfacts, string[] gens)
        {
            // Holds one sorted index array per generator at the same position as in gens, for the
            // pairwise comparison below.
            Array name_arrays = Array.CreateInstance(typeof(int[]), gens.Length);
            for (int i = 0; i < gens.Length; i++)
            {
                int[] gns;
                if (getGenIndices(gens[i], out gns) == false)
                {
                    return false;
                }

                for (int j = 0; j < gns.Length; j++)
                {
                    if (gns[j] >= nfacts) return false;
                }

                // Sorting makes the comparison ignore letter order, so "CAB" and "ABC" both become
                // {0, 1, 2}.
                Array.Sort<int>(gns);
                name_arrays.SetValue(gns, i);
            }

            // Compares every pair i < j once, which is n(n-1)/2 comparisons for n generators.
            for (int i = 0; i < gens.Length - 1; i++)
            {
                int[] gns_i = (name_arrays.GetValue(i)) as int[];
                for (int j = (i + 1); j < gens.Length; j++)
                {
                    int[] gns_j = (name_arrays.GetValue(j)) as int[];

                    // Arrays of different lengths are never equal, so the element-by-element check
                    // runs only on equal lengths. A repeated letter counts toward the length, so
                    // "AAB" and "AB" are not treated as the same.
                    if (gns_i.Length == gns_j.Length)
                    {
                        bool found = true;
                        for (int k = 0; k < gns_i.Length; k++)
                        {
                            if (gns_i[k] != gns_j[k])
                            {
                                found = false;
                                break;
                            }
                        }

                        // One matching pair is enough to reject the whole list.
                        if (found == true) return false;
                    }

                }
            }

            // Reached only when every generator uses letters within nfacts and no two generators
            // share the same sorted letters.
            return true;
        }
        #endregion

        #region Private variables
        // map to hold the mapping of the alphabet from characters to their integer value of where they reside in the alphabet
        private SortedDictionary<string, int> m_alphbetMap;

        // map to hold the mapping of the integers to their characters.
        private SortedDictionary<int, string> m_ialphbetMap;

        // map to hold the default generators and associated resolution for that option fractional number of runs (i.e. number of the composite number options with MAX_NUM_RUNS (i.e. MAX_NUM_RUNS / n))
        private SortedDictionary<int, SortedDictionary<int, Gens_level2>> m_fractDefaults;

        // map to hold the default generators and associated resolution for that option fractional block size (i.e. fractional block size composite 2*n)
        private SortedDictionary<int, SortedDictionary<int, SortedDictionary<int, Gens_level2>>> m_blockDefaults;

        #endregion
    }
}
