/*
 * Computes tables of factor effects from a design matrix A and its responses Y. The constructor
 * averages the responses of duplicate runs, drops the duplicate rows from A, sets the run and
 * factor counts, and then calls setupMainFactors. The other methods read the per-factor and
 * per-run data held in the DoeAnlyz fields. The effectsTable overloads fill a four-column table of
 * (-) average, (+) average and their difference through the shared field m_T, so m_T must be set
 * before the private helpers run. The get_general_effect overloads instead report each level, or
 * level combination, as a deviation from the grand average, nested as sub-tables.
 */
using System;
using Mpl.Run;

namespace DOE {
	public class Effects : DoeAnlyz {
		public Effects() {
		}
		/*******************************************************************
		 *                                                                 *
		 *       replicates by calling the DoeAnlyz class                  *
		 *******************************************************************/
		public Effects(Mcd.MatVal A, Mcd.MatVal Y) {
			// dList holds lists of run indices, used first to merge responses and then to drop
			// rows of A.
			System.Collections.ArrayList dList = FindDuplicates(A.SubMatrix(1, (uint)A.Rows, 2, (uint)A.Cols));
			m_Y = averageDuplicateRuns(Y, dList, out m_nobsrv);
			// The indices are shifted in place, so the order of calls matters:
			// averageDuplicateRuns above must see them as run indices and removeDuplicateRuns
			// below as row indices of A.
			foreach (System.Collections.Generic.List<int> d in dList) {
				for (int k = 0; k < d.Count; k++) {
					d[k]++; // run k is row k + 1 of A, below the labels
				}
			}
			m_A = removeDuplicateRuns(A, dList);
			m_nfacts = A.Cols - 2;
			// One row of m_A is the label row, so it is not counted as a run.
			m_nruns = m_A.Rows - 1;
			if (! analyzeObservations(out _)) {
				AppException.Raise("must have at least one observation per run", 2);
			}

			//  create some lists and models of internaly used variables
			setupMainFactors(true);
		}

		/*******************************************************************
		 * Effects tables for main and interaction effects                 *
		 *******************************************************************/
		private Mcd.MatVal m_T;
		/// <summary>
		/// Builds the table for the listed effects only, with no main-effect rows unless single
		/// letters are listed. Example: "AB, CD blocks" with two blocks gives four rows: header,
		/// AB, CD, Blocks.
		/// </summary>
		public bool effectsTable(out Mcd.MatVal table, string effects) {
			effects = effects.ToUpper();
			int bexp = 0;
			// With one block the keyword is removed and no row is added; only a two-block design
			// gets the extra contrast row.
			if (effects.Contains("BLOCKS")) {
				BlocksInfo();
				if (m_nblocks > 2) {
					AppException.Raise("this function supports at most 2 blocks", 1);
				}
				if (m_nblocks == 2) { //One block expressed as a contrast
					bexp = 1;
				}
				effects = effects.Replace("BLOCKS", "");
			}
			// Effects may be separated by spaces, commas, tabs, colons or semicolons; empty pieces
			// are dropped.
			string[] sg = effects.Split(new char[] { ' ', ',', '\t', ':', ';' }, System.StringSplitOptions.RemoveEmptyEntries);
			int idx = 0;
			foreach (string f in sg) {
				sg[idx++] = f.ToUpper();
			}
			if (!m_utils.verifyGens(m_nfacts, sg)) {
				AppException.Raise("invalid effect", 3);
			}
			if (!m_utils.verifyUniqueGens(m_nfacts, sg)) {
				AppException.Raise("invalid or non unique effect", 3);
			}
			// One row per effect, plus the header, plus the optional Blocks row; the helpers write
			// only through m_T, so it is set first.
			table = new Mcd.MatVal(sg.Length + 1 + bexp, 4);
			m_T = table;
			// Only the header is written, because rows from 1 on belong to the listed effects.
			effectsTable(false);
			// The returned index is the first row after the effects, where the Blocks row goes.
			int itrn_last = interactionsEffects(sg);
			if(bexp == 1) {
				addBlocksRow(itrn_last);
			}
			return true;
		}

		/// <summary>
		/// Builds main effects plus every interaction of 2 up to order factors. Example: 4 factors
		/// and order 3 give 4 + 6 + 4 effect rows, plus the header, plus a Blocks row when there
		/// are two blocks. An order of 1 or less yields main effects only.
		/// </summary>
		public bool effectsTable(out Mcd.MatVal table, int order) {
			if (order > m_nfacts) {
				AppException.Raise("invalid interaction order", 3);
			}
			int nintrn = 0;
			for (int u = 2; u <= order; u++) {
				nintrn += Utils.combination(m_nfacts, u);
			}
			// Unlike the string overload, blocks are always checked here, so a three-block design
			// is rejected even when no block row was asked for.
			BlocksInfo();
			if (m_nblocks > 2) {
				AppException.Raise("this function supports at most 2 blocks", 1);
			}
			int bexp = 0;
			if (m_nblocks == 2) {
				bexp = 1;
			}
			table = new Mcd.MatVal(m_nfacts + nintrn + 1 + bexp, 4);
			m_T = table;
			effectsTable(true);
			int itrn_last = interactionsEffects(order);
			if (bexp == 1) {
				addBlocksRow(itrn_last);
			}
			return true;
		}
		/// <summary>
		/// Puts block 1's mean in the (-) column and block 2's in the (+) column, with block 2
		/// minus block 1 as the contrast.
		/// </summary>
		private void addBlocksRow(int idx) {
			m_T[idx, 0] = "Blocks";
			m_T[idx, 1] = m_blockmean[0];
			m_T[idx, 2] = m_blockmean[1];
			m_T[idx, 3] = m_blockmean[1] - m_blockmean[0];
		}

		/// <summary>
		/// Row 0 holds the column labels; with doMain, row ff holds factor ff - 1, with the average
		/// response at its first and second level and their difference.
		/// </summary>
		private void effectsTable(bool doMain) {
			m_T[0, 0] = "Factor";
			m_T[0, 1] = "(-) Avg";
			m_T[0, 2] = "(+) Avg";
			m_T[0, 3] = "(+) - (-)";
			if (doMain) {
				for (int ff = 1; ff <= m_nfacts; ff++) {
					FactorInfo fi = (FactorInfo)m_factorInfo.GetValue(ff - 1);
					m_T[ff, 0] = string.Copy(fi.m_name);
					m_T[ff, 1] = fi.m_avgRlev[0];
					m_T[ff, 2] = fi.m_avgRlev[1];
					m_T[ff, 3] = fi.m_avgRlev[1] - fi.m_avgRlev[0];
				}
			}
		}

		/***************************************************************
		 * computes the effect of an interaction              *
		 * index:                                             *
		 *	effect: an array of indices of the factor corres- *
		 *         -ponding to the effects                   *
		 **********************************************************/
		private double[] interactionEffect(int[] effect) {
			// The interaction is treated as a pseudo-factor whose column is the per-run product of
			// its factors' level values. With -1/+1 coding, AB is +1 wherever A and B agree.
			FactorInfo fi = new FactorInfo();
			double[] v = new double[m_nruns];
			for (int j = 0; j < m_nruns; j++) {
				v[j] = 1;
				for (int k = 0; k < effect.Length; k++) {
					FactorInfo fif = (FactorInfo)m_factorInfo.GetValue(effect[k]);
					v[j] *= fif.m_levels[fif.m_runlev[j]];
				}
			}
			fi.m_name = "";
			for (int k = 0; k < effect.Length; k++) {
				FactorInfo fif = (FactorInfo)m_factorInfo.GetValue(effect[k]);
				fi.m_name += fif.m_name;
			}
			// setupFactor fills fi's levels and level averages from this column; the first level
			// is then read as the (-) side and the last as the (+) side.
			setupFactor(v, fi, true);
			double[] r = new double[3];
			// an interaction aliased with the mean takes one sign only: the other has no runs
			r[0] = fi.m_levels[0] < 0 ? fi.m_avgRlev[0] : Double.NaN;
			r[1] = fi.m_levels[fi.m_nlevels - 1] > 0 ? fi.m_avgRlev[fi.m_nlevels - 1] : Double.NaN;
			// A NaN from a missing side carries into the difference, so an interaction aliased
			// with the mean shows NaN as its effect.
			r[2] = r[1] - r[0];
			return r;
		}

		/***************************************************************
		 * computes effects on the main effects                        *
		 *                                                             *
		 * index:                                                      *
		 *	order: compute all effects up to this interaction order     *
		 *                                                             *
		 * returns the index of the export table for blocks            *
		 ***************************************************************/
		private int interactionsEffects(int order) {
			System.Array lc2;
			// Order 0 or 1 adds no interactions, and a Blocks row then follows the main effects
			// directly.
			if (order < 2) {
				return m_nfacts + 1;
			}
			int[] vals = new int[m_nfacts];
			for (int f = 0; f < m_nfacts; f++) {
				vals[f] = f;
			}
			string allFactors = "";
			m_utils.getGenName(vals, out allFactors);
			Combinations cc = new Combinations(allFactors.GetEnumerator());
			Array c2 = cc.getAllCombinations();
			int ref_t = m_nfacts + 1;
			// Entry i of the combination array is read as the combinations of i + 1 factors,
			// matching the table size set by the caller. Starting at 1 skips single factors, which
			// are already written as main effects.
			for (int i = 1; i < order; i++) {
				lc2 = (Array)c2.GetValue(i);
				var cce2 = lc2.GetEnumerator();
				while (cce2.MoveNext()) {
					string[] lcc2 = (string[])cce2.Current;
					string name = m_utils.getName(lcc2);
					m_utils.getGenIndices(name, out vals);
					double[] e2 = interactionEffect(vals);
					m_T[ref_t, 0] = string.Copy(name);
					m_T[ref_t, 1] = e2[0];
					m_T[ref_t, 2] = e2[1];
					m_T[ref_t, 3] = e2[2];
					ref_t++;
				}
			}
			return ref_t;
		}
		private int interactionsEffects(string[] effects) {
			// effects are an array of strings like {AB CD BDE ABCD}
			if (effects.Length == 0) {
				return 1;
			}
			// Rows start at 1 because this overload writes no main-effect rows.
			int ref_t = 1;
			foreach (string s in effects) {
				m_utils.getGenIndices(s, out var vals);
				double[] e2 = interactionEffect(vals);
				m_T[ref_t, 0] = string.Copy(s);
				m_T[ref_t, 1] = e2[0];
				m_T[ref_t, 2] = e2[1];
				m_T[ref_t, 3] = e2[2];
				ref_t++;
			}
			return ref_t;
		}
		/**
		 * find the label of a main factor
		 */
		private string FactorLabel(int f) {
			// Example: a name "D = ABC" becomes "D", since everything from "=" on is dropped and
			// then the spaces.
			string l = ((FactorInfo)m_factorInfo.GetValue(f)).m_name;
			if (l.Contains("=")) {
				l = l.Substring(0, l.IndexOf("="));
			}
			return l.Replace(" ", "");
		}
		/**
		 * find the label of an interaction
		 */
		private string FactorLabel(int[] f) {
			// lb starts null; appending strings to null gives the strings alone, and an empty
			// array returns null. Example: factors named A and C give "A.C".
			string lb = null;
			for (int i = 0; i < f.Length; i++) {
				lb += FactorLabel(f[i]);
				if (i < f.Length - 1) {
					lb += ".";
				}
			}
			return lb;
		}
		private string FactorLabel(string factor) {
			m_utils.getGenIndices(factor, out var vals);
			return FactorLabel(vals);
		}

		/********************************************
		* Computes the block effects                *
		*         returns: the block effect matrix  *
		********************************************/
		private Mcd.MatVal general_block_effect() {
			// One row per block, numbered from 1, holding that block's mean minus the grand
			// average.
			BlocksInfo();
			Mcd.MatVal rm = new Mcd.MatVal(m_nblocks + 1, 2);
			rm[0, 0] = "Block";
			rm[0, 1] = "Effect";
			for (int i = 0; i < m_nblocks; i++) {
				rm[i + 1, 0] = (double)(i + 1);
				rm[i + 1, 1] = m_blockmean[i] - m_gavg;
			}
			return rm;
		}

		/**************************************************************************
		 *  Computes the effect of the main factor, returns the effect table      *
		 **************************************************************************/
		private Mcd.MatVal general_main_effect(string factor) {
			// factor must be a single letter known to charMap; its index selects that factor's
			// stored info.
			int fref = m_utils.charMap[factor];
			FactorInfo fi = (FactorInfo)m_factorInfo.GetValue(fref);
			Mcd.MatVal me = new Mcd.MatVal(fi.m_nlevels + 1, 2);
			me[0, 0] = "Level of " + fi.m_name;
			me[0, 1] = "Effect of " + fi.m_name;
			// Each level's effect is its average response minus m_gavg; text levels are shown by
			// their strings instead of their numeric codes.
			for (int c = 0; c < fi.m_nlevels; c++) {
				if (fi.m_strlvls) {
					me[c + 1, 0] = string.Copy(fi.m_idx2str[c]);
				}
				else {
					me[c + 1, 0] = fi.m_levels[c];
				}
				me[c + 1, 1] = fi.m_avgRlev[c] - m_gavg;
			}
			return me;
		}

		/**************************************************************************
		 *  Computes the effect of the interaction, returns the effect table  *
		 *         effects: a sting with all effects of the labels                  *
		 **************************************************************************/
		private Mcd.MatVal general_interaction_effect(string factor) {
			if (factor.Length == 1) {
				return general_main_effect(factor);
			}
			m_utils.getGenIndices(factor, out var vals);
			int[] llevels = new int[vals.Length];
			for (int f = 0; f < vals.Length; f++) {
				llevels[f] = ((FactorInfo)m_factorInfo.GetValue(vals[f])).m_nlevels;
			}
			// Enumerates every combination of level indices of the involved factors, one candidate
			// row each.
			Permutations pm = new Permutations(vals.Length, llevels);
			double[,] perm = pm.getAllPermutations();
			int remov = 0;
			Mcd.MatVal me = new Mcd.MatVal(perm.GetLength(0) + 1, vals.Length + 1);
			for (int f = 0; f < vals.Length; f++) {
				me[0, f] = "Level of " + FactorLabel(vals[f]);
			}
			me[0, vals.Length] = "Effect of " + FactorLabel(vals);
			// compute the average response at that level from the 
			// replicated runs
			int[] var = new int[vals.Length];
			for (int i = 0; i < perm.GetLength(0); i++) {
				double yy = 0;
				double avg = 0;
				int avg_n = 0;
				// Averages the run means of the runs that match this combination on every factor;
				// each run counts once, whatever its number of replicates.
				for (int j = 0; j < m_nruns; j++) {
					bool found = true;
					for (int k = 0; k < vals.Length; k++) {
						FactorInfo fif = (FactorInfo)m_factorInfo.GetValue(vals[k]);
						double lvl = fif.m_levels[fif.m_runlev[j]];
						// For all-two-level factors, getAllPermutations codes index 0 as -1, so it
						// is mapped back to level index 0 here.
						var[k] = ((perm[i, k] == -1) ? 0 : (int)perm[i, k]);
						double lvl2 = fif.m_levels[var[k]];
						if (lvl2 != lvl) {
							found = false;
							break;
						}
					}
					if (found) {
						avg_n++;
						avg += m_runInfo[j].m_avg;
					}
				}
				// A combination that no run uses gets no row, and later rows move up by the number
				// skipped so far.
				if (avg_n == 0) {
					remov++;
					continue;
				}
				else {
					avg /= avg_n;
				}
				double effects_avg = 0;
				for (int k = 0; k < vals.Length; k++) {
					FactorInfo fif = (FactorInfo)m_factorInfo.GetValue(vals[k]);
					effects_avg += fif.m_avgRlev[var[k]] - m_gavg;
				}
				// The interaction effect is what remains after removing the grand average and each
				// main effect. Example: grand average 10, cell average 14 and main effects +2 and
				// +1 give 14 - 10 - 3 = 1.
				yy = avg - m_gavg - effects_avg;
				me[i + 1 - remov, vals.Length] = yy;
				for (int k = 0; k < vals.Length; k++) {
					FactorInfo fi = (FactorInfo)m_factorInfo.GetValue(vals[k]);

					if (fi.m_strlvls) {
						me[i + 1 - remov, k] = string.Copy(fi.m_idx2str[var[k]]);
					}
					else {
						me[i + 1 - remov, k] = fi.m_levels[var[k]];
					}
				}
			}
			// Trims the reported rows to those filled; a table left with only its header is
			// dropped by the callers, which test Rows != 1.
			me.Data.m_rows = me.Rows - remov;
			return me;
		}


		/// <summary>
		/// Returns a single effect table directly when only one effect, or only BLOCKS, is asked
		/// for. Otherwise it returns a two-column table whose second cell in each row is a whole
		/// effect table, with Blocks first. The block count is not limited here.
		/// </summary>
		public Mcd.MatVal get_general_effect(string factor) {
			factor = factor.ToUpper();
			int bexp = 0;
			// Check for keyword block
			if (factor.Contains("BLOCKS")) {
				bexp = 1;
				factor = factor.Replace("BLOCKS", "");
			}
			// Split the factor labels
			string[] sg = factor.Split(new char[] { ' ', ',', '\t', ':', ';' }, System.StringSplitOptions.RemoveEmptyEntries);
			if (!m_utils.verifyUniqueGens(m_nfacts, sg)) {
				AppException.Raise("invalid or non unique effect", 3);
			}
			if (sg.Length == 0 && bexp == 1) {
				return general_block_effect();
			} else if (sg.Length == 1 && bexp == 0) {
				return general_interaction_effect(sg[0]);
			}
			Mcd.MatVal me = new Mcd.MatVal(sg.Length + bexp + 1, 2);
			int eref = 0;
			me[eref, 0] = "Factor";
			me[eref, 1] = "Effects";

			Mcd.MatVal lme = null;
			//  add the block first
			if (bexp == 1) {
				lme = general_block_effect();
				eref = 1;
				me[eref, 0] = "Blocks";
				me[eref, 1] = lme;
			}
			// Effects start at row 1, or at row 2 after Blocks.
			++eref;
			foreach (string s in sg) {
				lme = general_interaction_effect(s);
				if (lme.Rows != 1) {
					me[eref, 0] = string.Copy(FactorLabel(s));
					me[eref, 1] = lme;
					eref++;
				}
			}
			// The row count is cut to the rows filled, so skipped effects leave no gap.
			me.Data.m_rows = eref;
			return me;
		}

		/// <summary>
		/// Returns one nested table per main effect and per interaction of up to order factors.
		/// Example: 3 factors and order 2 give 3 + 3 = 6 entries after the header.
		/// </summary>
		public Mcd.MatVal get_general_effect(int order) {
			if (order < 1 || order > m_nfacts) {
				AppException.Raise("invalid interaction order", 3);
			}
			int[] vals = new int[m_nfacts];
			for (int f = 0; f < m_nfacts; f++) {
				vals[f] = f;
			}
			string allFactors = "";
			m_utils.getGenName(vals, out allFactors);
			Combinations cc = new Combinations(allFactors.GetEnumerator());
			Array c2 = cc.getAllCombinations();
			int ncellsselected = 0;
			for (int f = 1; f <= order; f++) {
				ncellsselected += Utils.combination(m_nfacts, f);
			}
			Mcd.MatVal mb = new Mcd.MatVal(ncellsselected + 1, 2);
			mb[0, 0] = "Factor";
			mb[0, 1] = "Effects";
			int c_ref = 1;
			Mcd.MatVal lme = null;
			// Starting at i = 0 includes single factors; general_interaction_effect passes
			// one-letter names on to the main-effect table.
			for (int i = 0; i < order; i++) {
				Array lc2 = (Array)c2.GetValue(i);
				var cce2 = lc2.GetEnumerator();
				while (cce2.MoveNext()) {
					string[] lcc2 = (string[])cce2.Current;
					string name = m_utils.getName(lcc2);
					lme = general_interaction_effect(name);
					if (lme.Rows != 1) {
						mb[c_ref, 0] = string.Copy(FactorLabel(name));
						mb[c_ref, 1] = lme;
						c_ref++;
					}
				}
			}
			mb.Data.m_rows = c_ref;
			return mb;
		}
	}
}
