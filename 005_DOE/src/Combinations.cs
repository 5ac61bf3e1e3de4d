using System;
using System.Collections;

namespace DOE
{
public class Combinations: IEnumerator
{
	///use iterator to facilitate indexing for combination of an user-specified product
	private string[]	m_factors, m_currentComb;
	private int[]		m_curCmbIndices;
	private int			m_k;
	private int			m_n;
	private bool[]		m_init;

	public Combinations (string factors)
	{
		string[] f = factors.Split(new char[] {' ',',', '\t', ':',';'}, StringSplitOptions.RemoveEmptyEntries);
		initN(f.GetEnumerator());
		m_k = 0;
	}
	public Combinations (string factors, int k)
	{
		string[] f = factors.Split(new char[] {' ',',', '\t', ':',';'}, StringSplitOptions.RemoveEmptyEntries);
		initN(f.GetEnumerator());
		m_k = k;
		initK();
	}
	public Combinations (IEnumerator factors)
	{
		initN(factors);
		m_k = 0;
	}
	public Combinations (IEnumerator factors, int k)
	{
		initN(factors);
		m_k = k;
		initK();
	}
	public int k
	{	get { return m_k; }
		set
		{	if(value <= 0 || value > m_n) Mpl.Run.AppException.Raise("invalid design", 1);
			m_k = value;
			initK();
		}
	}
	void initK()
	{
		m_curCmbIndices = new int[m_k];
		m_currentComb = new string[m_k];
		Reset();
	}
	void initN(IEnumerator factors)
	{	factors.Reset();
		int i = 0;
		while(factors.MoveNext()) i++;
		m_n = i;
		m_factors = new string[i];
		m_init = new bool[2];
		i = 0;
		factors.Reset();
		while(factors.MoveNext())
		{
			if(factors.Current is char) m_factors[i++] = ((char)factors.Current).ToString();
			else m_factors[i++] = (string)factors.Current;
		}
	}

	bool nextCombination()
	{
		int s = m_k;
		for (int i=m_k-1; i >= 0; i--)
		{
			if(m_curCmbIndices[i] < m_n-m_k+i)
			{
				s = i;
				break;
			}
		}
		if(s == m_k) return false;
		m_curCmbIndices[s]++;
		for(int j = s+1; j < m_k; j++) m_curCmbIndices[j] = m_curCmbIndices[j-1]+1;
		return true;
	}
#region IEnumberator interface
	public void Reset()
	{
		m_init[0] = false;
		m_init[1] = true;
		for (int i = 0; i < m_k; i++)
		{
			m_curCmbIndices[i] = i;
		}
	}
	public bool MoveNext()
	{
		if(m_init[1])
		{
			m_init[1] = false;
			m_init[0] = true;
			return true;
		}
		m_init[0] = nextCombination();
		return m_init[0];
	}
    public object Current
    {
        get
        {
			if(!m_init[0]) throw new InvalidOperationException("Reset() must be called first");
			for(int i = 0; i < m_k; i++)
			{
				m_currentComb[i] = m_factors[m_curCmbIndices[i]];
			}
			return m_currentComb;
        }
    }
#endregion
	///Forward Iterations to get All Combinations for exhaustive search, which can be used in the design space.
	public Array getAllCombinations()
	{
		Array ret = Array.CreateInstance(typeof(Array), m_n);
		int keep = m_k;
		for(m_k = 1; m_k <= m_n; m_k++)
		{
			initK();
			int size = Utils.combination(m_n, m_k);
			///Ck is an array containg all (n,k) combinations, which is an element(k-1) of ret
			Array Ck = Array.CreateInstance(typeof(string[]), size);
			int j = 0;
			while(MoveNext())
			{
				string[] s = (string[])Current;
				string[] r = new string[m_k];
				s.CopyTo(r, 0);	//this is critical since, without r, array s will be the same for all
				Ck.SetValue(r, j++);
			}
			ret.SetValue(Ck, m_k-1);
		}
		m_k = keep; // back to the caller's k, at its first combination
		initK();
		return ret;
	}
}
}
