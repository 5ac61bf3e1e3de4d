using System;
using System.Collections.Generic;
using Mpl.Run;

namespace DOE {
	public  class FractFact : DoeBase {

		/************************************************************************
		 * Creates a 2 level fractional factorial design                        *
		 *                                                                      *
		 * index:   nfacts: number of factors { <= 17}                          *
		 *          q: the number of factors not belonging to                   *
		 *          the minimum spanning set                                    *
         *                                                                      *
         * example:  sixfact_16 = FractFact(6, 2)   // 1/4  fraction           *
         *                                                                      *
         ***********************************************************************/
		public FractFact(int nfacts, int q) {
			if(nfacts > 26) {
				AppException.Raise("maximum allowed number of factors is 26", 1);
			}
			if (q >= nfacts) {
				AppException.Raise("invalid design", 2);
			}
			if(q == 0) {
				AppException.Raise("use fullfact for complete factorial", 2);
			}

			m_nfacts = nfacts;
			m_nruns = 1 << (nfacts - q);
			if(m_nruns <= nfacts) {
				AppException.Raise("invalid design", 2);
			}
			m_q = q;
			m_gens = new string[q];
			m_gens_sgn = new int[q];
			for(int f=0; f < q; f++) {
				m_gens_sgn[f] = 1;
			}

			init();
			if (!lookupDefaultGens()) {
				if(m_nfacts - m_q - 1 == 0) {
					AppException.Raise("invalid design", 2);
				}
				defineDefaultGens();
			}
		}


		/*******************************************************************
		 * Creates a 2 level fractional factorial design                   *
		 *                                                                 *
		 * example:    fourfact = FractFact("A, B, C, D=ABC")              *
		 *                                                                 *
		 *******************************************************************/
		public FractFact(string gens) {
			string[] sg = gens.Split(new char[] { ' ', ',', '\t', ':', ';' }, StringSplitOptions.RemoveEmptyEntries);
			m_nfacts = sg.Length;
			if (m_nfacts > 26) {
				AppException.Raise("maximum allowed number of factors is 26", 1);
			}
			m_q = 0;
			foreach (string f in sg) {
				if(f.Length > 1) {
					m_q++;
				}
			}
			m_gens = new string[m_q];
			m_gens_sgn = new int[m_q];
			for (int f=0; f < m_q; f++) {
				m_gens_sgn[f] = 1;
			}
			int idx = m_nfacts - m_q;
			m_q = 0;
			string lu;
			int idxg;
			foreach(string f in sg) {
				lu = f.ToUpper();
				if(f.Length > 1) {
					if (!(lu.Substring(1, 1).Equals("="))) {
						AppException.Raise("invalid generator format", 1);
					}
					if (m_utils.charMap[lu.Substring(0, 1)] != idx + m_q) {
						AppException.Raise("generators out of order", 1);
					}
					idxg = 0;
					if (lu.Substring(2, 1).Equals("+")) {
						idxg = 1;
					}
					if (lu.Substring(2, 1).Equals("-")) {
						idxg = 1;
						m_gens_sgn[m_q] = -1;
					}
					m_gens[m_q++] =  lu.Substring(2 + idxg);
				} else if(f.Length == 1 && m_q > 0) {
					AppException.Raise("Aliased factors must be defined last", 1);
				}
				else if (! m_utils.charMap.ContainsKey(lu)) {
					AppException.Raise("invalid generators", 1);
				}
			}
			m_nruns = 1 << (m_nfacts - m_gens.Length);
			init();
			if (! m_utils.verifyGens(m_nfacts - m_q, m_gens)) {
				AppException.Raise("invalid generators", 1);
			}
		}


		/******************************************************************
		 *                                                                *
		 * Returns the generators used to construct the design            *
		 *                                                                *
		 ******************************************************************/
		public string Generators {
			get {
				string gs = "";
				int idx = m_nfacts - m_q;
				for (int f = 0; f < idx; f++) {
					gs += m_utils.icharMap[f];
					gs += ", ";
				}
				int idxg = 0;
				foreach(string f in m_gens) {
					gs += m_utils.icharMap[idx++];
					gs += "=";
					if (m_gens_sgn[idxg++] == -1) {
						gs += "-";
					}
					gs += f;
					gs += ", ";
				}
				gs = gs.Remove(gs.Length-2);
				return gs;
			}
		}


		public int nfactors {
			get {
				return m_nfacts;
			}
		}

		public int nruns {
			get {
				return m_nruns;
			}
		}


		// Data members

		private string[] m_gens;
		private int[] m_gens_sgn;
		private int m_q;
		SortedDictionary<int, SortedDictionary<int, Utils.Gens_level2>> m_fractDefaults;
		SortedDictionary<int, List<String>> m_sdefRel;
		List<String> m_defRel;

		/******************************************************************
		 * Computes some defaults                                         *
		 ******************************************************************/
		private void init() {
			m_defRel = new List<String>();
			m_sdefRel = new SortedDictionary<int, List<string>>();
			m_fractDefaults = m_utils.fractDefaults;
		}


		/*****************************************************************************
		 * Upon construction, looks up the table of suggested 2 factor                *
		 *          fractional factorial designs                                      *
		 *          Returns:	true  :	the combinations of factors & runs was found  *
		 *                       	false otherwise	                                  *
		 *****************************************************************************/
		private bool lookupDefaultGens() {
			if(m_fractDefaults.TryGetValue(m_nfacts, out SortedDictionary<int, Utils.Gens_level2> nruns)) {
				if(nruns.TryGetValue(m_nruns, out Utils.Gens_level2 values)) {
							//copy values to generators
							values.m_gens.CopyTo(m_gens, 0);

				} else {
					return false; //no default generators found
				}
			} else {
				return false; //no default generators found
			}
			return true;
		}


		/*****************************************************************************
		 * Computes default generators. Suggested in:                                *
		 *                                                                           *
		 *    Box, Hunter & Hunter "Statistics for Experimenters", Wiley 1978        *
		 *                                                                           *
		 *****************************************************************************/
		private void defineDefaultGens() {
			string[] bf = new string[m_nfacts - m_q];
			// Box, Hunter & Hunter's convention only works when the number
			// of factorial runs is a (integer) power of 2. Otherwise bizarre
			// things may happen.
			// Box, Hunter & Hunter: "Statistics for ...", p410
			for (int f = 0; f < (m_nfacts - m_q); f++) {
				m_gens[0] += m_utils.icharMap[f];
				bf[f] = m_utils.icharMap[f];
			}
			Combinations cc = new Combinations(bf.GetEnumerator());
			int idxh = 1, round = 0;
			string[] vcc;
			while (idxh < m_q) {
				cc.k = m_nfacts - m_q - ++round;
				cc.Reset();
				while (cc.MoveNext() && (idxh < m_q)) {
					vcc = (string[])cc.Current;
					m_gens[idxh] = String.Concat(vcc);
					idxh++;
				}
			}
		}
		/*************************************************************************
		 *                                                                       *
		 * Returns the full design matrix implied by the generators.             *
		 *************************************************************************/
		internal override double[,] getDesignMatrix() {
			double[,] dsolh = new double[m_nruns, m_nfacts];
			Permutations ps = new Permutations(m_nfacts - m_gens.Length);
			double[,] pm = ps.getAllPermutations();
			//copy the part of dsolh corresponding to the complete factorial
			for (int i = 0; i < pm.GetLength(0); i++) {
				for (int j = 0; j < pm.GetLength(1); j++) {
					dsolh[i, j] = pm[i, j];
				}
			}

			int idxcc = m_nfacts - m_gens.Length;
			int idxh = 0;
			int[] gi;
			foreach (string s in m_gens) {
				m_utils.getGenIndices(s, out gi);
				for (int j = 0; j < m_nruns; j++) {
					int v = 1;
					for (int k = 0; k < gi.Length; k++) {
						v *= (int)dsolh[j, gi[k]];
					}
					dsolh[j, idxcc] = (m_gens_sgn[idxh] *v);
				}
				idxh++;
				idxcc++;
			}
			return dsolh;
		}

		/********************************************************
		 * returns the the list of sortedly defining            *
		 *         relations implied by the generators          *
		 *                                                      *
		 *      returns string[t][s], s-th generator            *
		 *      corresponding to the t-th defining              *
		 *                       relation                       *
		 ********************************************************/
		public SortedDictionary<int, List<string>> getSortedDefRelation() {
			if(m_sdefRel.Count != 0) {
				return m_sdefRel; //definig relations already computed
			}
			if(m_defRel.Count==0) {
				m_defRel = getDefiningRelation();
			}
			int maxlen = 0;
			foreach(string defrel in m_defRel) {
				int len = defrel.TrimStart('-').Length;
				maxlen = Math.Max(maxlen, len);
				if (m_sdefRel.ContainsKey(len)) {
					List<string> lsc = m_sdefRel[len];
					lsc.Add(defrel);
				} else {
					List<string> lsc = new List<string>();
					lsc.Add(defrel);
					m_sdefRel[len] = lsc;
				}
			}
			for (int f = 2; f <= maxlen; f++) {
				if (m_sdefRel.ContainsKey(f)) {
					List<string> ndefrel = m_sdefRel[f];
					Utils.StringComparer stringComparison = new Utils.StringComparer();
					ndefrel.Sort(stringComparison);
				}
				else {
					m_sdefRel[f] = new List<string>();
				}
			}
			return m_sdefRel;
		}

		/********************************************************
		 * returns a list of defining relations implied by      *
		 *         the generators                               *
		 *                                                      *
		 *      returns string[t][s], s-th generator            *
		 *      corresponding to the t-th defining              *
		 *                       relation                       *
		 ********************************************************/
		public List<string> getDefiningRelation() {
			// need to compute and store all defining relations
			// there will be 2^m_gens.Length - 1 if the generators are
			// independent (otherwise less)
			int count = 1 + m_gens.Length;
			for (int k = 2; k < m_gens.Length; k++) {
				count += Utils.combination(m_gens.Length, k);
			}
			m_defRel.Clear();
			m_defRel.Capacity = count;
			for (int f = 0; f < m_gens.Length; f++) {
					int gidx = m_nfacts - m_gens.Length + f;
					string gdr = ((m_gens_sgn[f] == -1) ? "-" : "") + m_gens[f] + m_utils.icharMap[gidx];
					m_defRel.Add(gdr);
			}

			string[] combs = new string[m_gens.Length];
			m_defRel.CopyTo(0, combs, 0, m_gens.Length);
			Combinations cc = new Combinations(combs.GetEnumerator());
			Array c2 = cc.getAllCombinations();
			for(int f=1; f<c2.Length; f++) {
				Array lc = (Array)c2.GetValue(f);
				var cce= lc.GetEnumerator();
				while(cce.MoveNext()) {
					string[] lcc = (string[])cce.Current;
					m_defRel.Add(getDefWord(lcc));
				}
			}
			return m_defRel;
		}


		/**************************************************
		 *  returns the sign implied by the particular    *
		 *      combination of generators                 *
		 *                                                *
		 *  Note: will change the combination passed      *
		 *      removing all negative signs               *
		 **************************************************/
		private int getDefWordSgn(string[] combs) {
			int val = 1;
			for (int u = 0; u < combs.Length; u++) {
				if (combs[u].Substring(0, 1).Equals("-")) {
					val *= -1;
					combs[u] = combs[u].Remove(0,1);
				}

			}
			return val;
		}



		/****************************************
		 *   return the aliased letters         *
		 ****************************************/
		private string getDefWord(string[] combs) {
			int val = getDefWordSgn(combs);
			string lref = "";
			int[] idx = new int[26];
			for (int f = 0; f < idx.Length; f++) {
				idx[f] = 0;
			}
			foreach (string s in combs) {
				int[] gi;
				m_utils.getGenIndices(s, out gi);
				for (int j = 0; j < s.Length; j++) {
					idx[gi[j]]++;
				}
			}
			for (int f = 0; f < idx.Length; f++) {
				if (idx[f] % 2 != 0) {
					lref += m_utils.icharMap[f];
				}
			}

			if(val == -1) {
				lref = lref.Insert(0, "-");
			}
			return lref;
		}


		/*****************************************************************************
		 * returns the design resolution                                             *
		 *****************************************************************************/
		public int getResolution() {
			//calculate the defining relation
			if (m_sdefRel.Count == 0) {
				getSortedDefRelation();
			}
			int min_res = 0;
			foreach (KeyValuePair<int, List<string>> e in m_sdefRel) {
				if (e.Value.Count > 0) {
					min_res = e.Key;
					break;
				}
			}
			return min_res;
		}


		/*****************************************************************************
		 * Finds and returns all the terms aliased with the                          *
		 *                                      effect passed in                     *
		 * If order == 0 includes the effect itself                                  *
		 *                                                                           *
		 *****************************************************************************/
		public string getAliasing(string effect, int order) {
			// check if effect is valid
			string[] eff = new string[] { effect };
			if (!m_utils.verifyGens(m_nfacts, eff)) {
				AppException.Raise("invalid effect", 2);
			}
			//calculate the defining relation
			if (m_defRel.Count == 0) {
				m_defRel = getDefiningRelation();
			}
			List<string> aliases = new List<string>();
			string[] effaux = new string[2];
			effaux[0] = effect;
			for(int f=0; f < m_defRel.Count; f++) {
				effaux[1] = m_defRel[f];
				string aw = getDefWord(effaux);
				if(aw != "") {
					if(order > 0) {
						// check multiplicity of the aliased effect
						if (aw.TrimStart('-').Length != order) {
							continue;
						} else {
							if (aliases.Contains(aw)) {
								continue;
							}
							else {
								aliases.Add(aw);
							}
						}
					}
					else if (!aliases.Contains(aw)) {
						aliases.Add(aw);
					}
				}
			}
			Utils.StringComparer stringComparison = new Utils.StringComparer();
			aliases.Sort(stringComparison);
			string alist = "";
			foreach(string s in aliases) {
				alist += s;
				alist += ", ";
			}
			if(alist.Length > 0) {
				alist = alist.Remove(alist.Length - 2);
			}
			return alist;
		}
	}
}
