using System;
using Mpl.Run;

namespace DOE {
	public class Permutations : DoeBase, System.Collections.IEnumerator {
		/***********************************************************************
		 *                                                                     *
		 * index:      numfactors: number of factors (= length                 *
		 *                   of the permutation array)                         *
		 *             Creates a 2^(numfactors) permutation                    *
		 *  note:            2^numfactors must not result in an integer        *
		 *                   overflow. The program does not check it.          *
		 ***********************************************************************/
		public Permutations(int numfactors) {
			m_nfacts = numfactors;
			m_currentPermut = new int[m_nfacts];
			m_init = new bool[2];
			m_nruns = 1 << m_nfacts;
			m_levels = new int[m_nfacts];
			for(int f=0; f < m_nfacts; f++) {
				m_levels[f] = 2;
			}
			m_2Level = true;
			m_mixed = false;
			Reset();
		}

		/***********************************************************************
		 *                                                                     *
		 * index:      numfactors: number of factors                           *
		 *             levels: # of levels in each of the factors              *
		 *             Creates a arbitrary level permutations                  *
		 *                                                                     *
		 ***********************************************************************/
        public Permutations(int numfactors, int[] levels) : this(numfactors) {
			if (levels.Length < m_nfacts) {
				AppException.Raise("too few levels", 2);
			}
			m_2Level = true;
			m_mixed = false;
			m_nruns = 1;
			for (int f = 0; f < m_nfacts; f++) {
				if (levels[f] <= 0) {
					AppException.Raise("levels must be positive", 2);
				}
				m_nruns *= levels[f];
				if (levels[f] != 2) {
					m_2Level = false;
				}
				if (levels[f] != levels[0]) {
					m_mixed = true;
				}
			}
			m_levels = levels;
		}


		/**************************
		 * Returns the # of runs  *
		 **************************/
		public int nruns {
			get {
				return m_nruns;
			}
		}


		// Data members
		private int[] m_currentPermut;
		private bool[] m_init;
		private int[] m_levels;
		private bool m_mixed;
		private bool m_2Level;

		/**********************************************************************
		 * Returns true and calculates the next permutation or                *
		 *         false if there is no next permutation                      *
		 **********************************************************************/
		private bool nextPermutation_2() {
			int f = m_nfacts;
			// try to find the next zero
			for (int g = m_nfacts - 1; g >= 0; g--) {
				if (m_currentPermut[g] == 0) {
					f = g;
					break;
				}
			}
			if (f == m_nfacts) {
				// no more permutations
				return false;
			}
			// switch bits
			m_currentPermut[f] = 1;
			for (int i = f + 1; i < m_nfacts; i++) {
				m_currentPermut[i] = 0;
			}
			return true;
		}

		private bool nextPermutation() {
			int f = m_nfacts;
			// try to find the next position that can be incremented
			for (int g = m_nfacts - 1; g >= 0; g--) {
				if (m_currentPermut[g] < m_levels[g] - 1) {
					f = g;
					break;
				}
			}
			if (f == m_nfacts) {
				// no more permutations
				return false;
			}
			m_currentPermut[f]++;
			for (int i = f + 1; i < m_nfacts; i++) {
				m_currentPermut[i] = 0;
			}
			return true;
		}

		/**********************************************************************
		 * Resets the enumerator                                              *
		 **********************************************************************/
		public void Reset() {
			m_init[0] = false;
			m_init[1] = true;
			for (int f = 0; f < m_nfacts; f++) {
				m_currentPermut[f] = 0;
			}
		}

		/**********************************************************************
		 * Moves to the next permutation.                                     *
		 *                                                                    *
		 * Returns:	true  - successfull, false - no more permutatins.         *
		 **********************************************************************/
		public bool MoveNext() {
			if (m_init[1]) {
				m_init[1] = false;
				m_init[0] = true;
				return true;
			}
			m_init[0] = nextPermutation();
			return m_init[0];
		}

		/**********************************************************************
		 * Returns the permutation                                            *
		 **********************************************************************/
		public object Current {
			get {
				if (!m_init[0]) {
					throw new InvalidOperationException("Reset() must be called first");
				}
				return (m_currentPermut);
			}
		}

		/**********************************************************************
		 *  Returns all the permutations as a double matrix                   *
		 *  number of columns = number of factors                             *
		 *  number of rows = number of runs (permutations)                    *
		 *                                                                    *
		 **********************************************************************/
		public double[,] getAllPermutations() {
			if (m_mixed && !m_keepOldOrder) {
				return mixed_factorial_std();
			}
			double[,] m = new double[m_nruns, m_nfacts];
			// make sure the enumerator is initialized
			Reset();
			int idx = 0;
			int[] elem;
			while (MoveNext()) {
				elem = (int[])Current;
				for (int j = 0; j < m_nfacts; j++) {
					m[idx, j] = elem[j];
					if(m[idx, j] == 0 && m_2Level) {
						m[idx, j] = -1;
					}
				}
				idx++;
			}
			if (m_keepOldOrder) {
				return m;
			}
			double[,] m2 = new double[m_nruns, m_nfacts];
			for (int j = 0; j < m_nfacts; j++) {
				idx = 0;
				while ((idx < m_nruns)) {
					m2[idx, j] = m[idx, m_nfacts - 1 - j];
					idx++;
				}
			}
			return m2;
		}

		/**********************************************************************
		 *  Returns all the permutations as a double matrix                   *
		 *  number of columns = number of factors                             *
		 *  number of rows = number of runs (permutations)                    *
		 *                                                                    *
		 **********************************************************************/
		internal override double[,] getDesignMatrix() {
			return getAllPermutations();
		}

		private double[,] mixed_factorial_std() {
			double[,] m = new double[m_nruns, m_nfacts];
			for(int f=0; f < m_nfacts; f++) {
				// find out the stride
				int stride = 1;
				for (int j = 0; j < f; j++) {
					stride *= m_levels[j];
				}
				int k = 0;
				while (k < m_nruns) {
					for(int j=0; j < m_levels[f]; j++) {
						for(int s=0; s < stride; s++) {
							m[k++, f] = j;
						}
					}
				}
			}
			return m;
		}
	}

}
