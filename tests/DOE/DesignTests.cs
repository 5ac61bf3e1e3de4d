/*
 * Holds the shared H helpers and the tests for the DOE design builders. H turns compact text into
 * MatVal host values, checks errors by message and argument position, reads columns below the
 * header, tests pairwise balance of factor columns, and wraps lambdas as Function objects; the
 * analysis fixture reuses these helpers. The tests build full and fractional factorials,
 * resolutions, alias lists, foldovers, and Box–Wilson, Plackett–Burman, Box–Behnken and Taguchi
 * designs, then randomize, block and label them. They check run counts, the column layout (Run,
 * Block, then one column per factor) and orthogonality.
 */
extern alias Doe;
using System;
using System.Linq;
using Doe::Elveno;
using Mcd;
using Mpl.Run;
using NUnit.Framework;

namespace Tests.DOE
{
	// Helpers shared by the DOE fixtures: host values from text, and the error a call raises.
	static class H
	{
		// "a,b;c,d": rows split by ';', a cell that is no number is a string.
		public static MatVal M(string s)
		{
			// Row width comes from the first row, so every later row needs at least that many
			// cells or the indexing below throws.
			string[][] rows = s.Split(';').Select(r => r.Split(',')).ToArray();
			var m = new MatVal(rows.Length, rows[0].Length);
			for (int r = 0; r < m.Rows; r++)
				for (int c = 0; c < m.Cols; c++)
				{
					string t = rows[r][c].Trim();
					// The invariant culture keeps '.' as the decimal point on any machine, and
					// Float style accepts signs, exponents and the token NaN, so "NaN" cells
					// become double.NaN. Any other text that fails to parse stays as its trimmed
					// string, as header cells do.
					m[r, c] = double.TryParse(t, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d) ? (object)d : t;
				}
			return m;
		}
		public static NumVal N(double d) { return new NumVal(d); }
		/// <summary>
		/// Both the message and e.Param, the argument position the library reports, must match
		/// exactly.
		/// </summary>
		public static void Raises(string msg, uint pos, TestDelegate call)
		{
			var e = Assert.Throws<AppException>(call);
			Assert.AreEqual(msg, e.Message);
			Assert.AreEqual(pos, e.Param);
		}
		/// <summary>
		/// Starts at row 1, skipping the header, and returns Rows − 1 values.
		/// </summary>
		public static double[] Col(MatVal m, int c) { return Enumerable.Range(1, m.Rows - 1).Select(r => m.get_real(r, c)).ToArray(); }
		// Every pair of factor columns holds every pair of its levels equally often.
		public static void Orthogonal(MatVal d)
		{
			// Columns 0 and 1 are Run and Block, so the factors start at column 2. For example,
			// two two-level columns over 8 runs must show 2 · 2 = 4 distinct pairs, each occurring
			// twice.
			for (int a = 2; a < d.Cols; a++)
				for (int b = a + 1; b < d.Cols; b++)
				{
					// Pairs are keyed as "x,y" strings and counted. The two asserts need every
					// level combination to be present and all counts to be equal.
					var n = Col(d, a).Zip(Col(d, b), (x, y) => x + "," + y).GroupBy(p => p).Select(g => g.Count()).ToArray();
					Assert.AreEqual(Col(d, a).Distinct().Count() * Col(d, b).Distinct().Count(), n.Length, "columns " + a + "," + b);
					Assert.AreEqual(1, n.Distinct().Count(), "columns " + a + "," + b);
				}
		}
		/// <summary>
		/// Wraps a lambda as a library Function. The int it is given is reported as Purity, and the
		/// tests set it to the lambda's argument count.
		/// </summary>
		public class Fn : Function
		{
			readonly int m_n; readonly Func<object[], object> m_f;
			public Fn(int n, Func<object[], object> f) { m_n = n; m_f = f; }
			public override int Purity => m_n;
			public override object Apply(object[] a) { return m_f(a); }
		}
	}

	[TestFixture]
	public class DesignTests
	{
		static readonly MatVal FF3 = Sixsigma.fullfact(H.N(3), null);

		[Test]
		public void FullfactListsEveryRunFirstFactorSlowest()
		{
			// Three two-level factors give 2³ = 8 runs, plus the header row.
			Assert.AreEqual(9, FF3.Rows);
			CollectionAssert.AreEqual(new[] { "Run", "Block", "A", "B", "C" }, Enumerable.Range(0, 5).Select(c => FF3[0, c]));
			CollectionAssert.AreEqual(new double[] { 1, 2, 3, 4, 5, 6, 7, 8 }, H.Col(FF3, 0));
			CollectionAssert.AreEqual(new double[] { -1, -1, -1, -1, 1, 1, 1, 1 }, H.Col(FF3, 2));
			CollectionAssert.AreEqual(new double[] { -1, 1, -1, 1, -1, 1, -1, 1 }, H.Col(FF3, 4));
			// Per-factor level counts give codes from 0 to levels − 1 instead of ±1, and the first
			// factor still varies slowest.
			MatVal m = Sixsigma.fullfact(H.N(2), H.M("2;3"));
			CollectionAssert.AreEqual(new double[] { 0, 0, 0, 1, 1, 1 }, H.Col(m, 2));
			CollectionAssert.AreEqual(new double[] { 0, 1, 2, 0, 1, 2 }, H.Col(m, 3));
			// Three level counts for two factors are refused at argument 2.
			H.Raises("wrong size vector", 2, () => Sixsigma.fullfact(H.N(2), H.M("2;3;4")));
			H.Raises("must be an integer or a vector", 2, () => Sixsigma.fullfact(H.N(2), "x"));
		}

		[Test]
		public void FractfactBuildsGeneratedColumns()
		{
			MatVal m = Sixsigma.fractfact("A,B,C,D=ABC", null);
			Assert.AreEqual("D=ABC", m[0, 5]);
			// Row by row, D must equal the product of the A, B and C columns.
			for (int r = 1; r < m.Rows; r++)
				Assert.AreEqual(m.get_real(r, 2) * m.get_real(r, 3) * m.get_real(r, 4), m.get_real(r, 5));
			// 5 factors with 2 generated leave 3 base factors, so 2³ = 8 runs. The default
			// generators are D=AB and E=AC.
			m = Sixsigma.fractfact(H.N(5), H.N(2));
			Assert.AreEqual(9, m.Rows);
			Assert.AreEqual("D=AB", m[0, 5]);
			Assert.AreEqual("E=AC", m[0, 6]);
			// no table default: generators made from ever shorter words of the base factors
			m = Sixsigma.fractfact(H.N(14), H.N(9));
			Assert.AreEqual(33, m.Rows);
			Assert.AreEqual("N=ABE", m[0, 15]);
			H.Orthogonal(m);
			// listing every combination leaves the object at its own k
			var cc = new Doe::DOE.Combinations("A,B,C", 2);
			cc.getAllCombinations();
			// k still holds the 2 given at construction, and enumeration restarts at the first
			// pair.
			Assert.AreEqual(2, cc.k);
			Assert.IsTrue(cc.MoveNext());
			CollectionAssert.AreEqual(new[] { "A", "B" }, (string[])cc.Current);
		}

		[Test]
		public void GeneratorStringErrors()
		{
			// Generated factors must continue the letter sequence, so E cannot follow C.
			H.Raises("generators out of order", 1, () => Sixsigma.fractfact("A,B,C,E=ABC", null));
			// 4 factors with 4 generated leave no base factor.
			H.Raises("invalid design", 2, () => Sixsigma.fractfact(H.N(4), H.N(4)));
			H.Raises("invalid design", 2, () => Sixsigma.fractfact(H.N(8), H.N(5))); // 8 runs hold 7 factors
			H.Raises("Aliased factors must be defined last", 1, () => Sixsigma.fractfact("A,D=AB,B,C", null));
			// A generator string already fixes the design, so a second argument is refused.
			H.Raises("argument not allowed", 2, () => Sixsigma.fractfact("A,B", H.N(1)));
			H.Raises("must be string", 1, () => Sixsigma.fractresoln(H.N(3)));
		}

		[Test]
		public void ResolutionAndRunsOfGenerators()
		{
			// D=ABC makes ABCD the defining word, of length 4. With D=AB and E=AC the words are
			// ABD, ACE and their product BCDE, so the shortest has length 3. A minus sign does not
			// change the length.
			Assert.AreEqual(4.0, Sixsigma.fractresoln("A,B,C,D=ABC").Real);
			Assert.AreEqual(3.0, Sixsigma.fractresoln("A,B,C,D=AB,E=AC").Real);
			Assert.AreEqual(4.0, Sixsigma.fractresoln("A,B,C,D=-ABC").Real);
			// Three base factors give 2³ = 8 runs.
			Assert.AreEqual(8.0, Sixsigma.fractruns("A,B,C,D=AB,E=AC").Real);
			var ff = new Doe::DOE.FractFact("A,B,C,D=AB,E=AC");
			ff.getDefiningRelation();
			ff.getDefiningRelation();
			// Repeated calls must return the same three words rather than accumulate them.
			CollectionAssert.AreEqual(new[] { "ABD", "ACE", "BCDE" }, ff.getDefiningRelation());
		}

		[Test]
		public void FractaliasListsAliasesByLength()
		{
			MatVal m = Sixsigma.fractalias("A,B,C,D=AB,E=AC", "A,B,AB", null);
			// Each alias is the effect times a defining word, with A² cancelling: A · ABD = BD, A
			// · ACE = CE and A · BCDE = ABCDE. The aliases are listed shortest first and joined
			// with ", ".
			CollectionAssert.AreEqual(new[] { "A", "BD, CE, ABCDE", "B", "AD, CDE, ABCE", "AB", "D, BCE, ACDE" },
				new[] { m[0, 0], m[0, 1], m[1, 0], m[1, 1], m[2, 0], m[2, 1] });
			// A length limit of 2 keeps only BD and CE.
			Assert.AreEqual("BD, CE", Sixsigma.fractalias("A,B,C,D=AB,E=AC", "A", H.N(2))[0, 1]);
			// The defining word carries the generator's sign, so A's alias is −BCD.
			Assert.AreEqual("-BCD", Sixsigma.fractalias("A,B,C,D=-ABC", "A", H.N(3))[0, 1]);
			H.Raises("invalid argument", 3, () => Sixsigma.fractalias("A,B,C,D=AB,E=AC", "A", "x"));
			H.Raises("invalid effect", 2, () => Sixsigma.fractalias("A,B,C,D=AB", "AZ", null));
		}

		[Test]
		public void FoldoverReversesAllOrListedFactors()
		{
			MatVal f = Sixsigma.fractfact("A,B,C,D=ABC", null);
			// A full foldover appends 8 mirrored runs, numbered 9 to 16, in block 2, with every
			// factor sign reversed.
			MatVal m = Sixsigma.foldover(f, null);
			Assert.AreEqual(17, m.Rows);
			for (int r = 1; r <= 8; r++)
			{
				Assert.AreEqual(r + 8, m.get_real(r + 8, 0));
				Assert.AreEqual(2, m.get_real(r + 8, 1));
				for (int c = 2; c < 6; c++)
					Assert.AreEqual(-m.get_real(r, c), m.get_real(r + 8, c));
			}
			// Folding on A reverses only column 2 and leaves B unchanged.
			m = Sixsigma.foldover(f, "A");
			Assert.AreEqual(-m.get_real(1, 2), m.get_real(9, 2));
			Assert.AreEqual(m.get_real(1, 3), m.get_real(9, 3));
			// FF3 has no generators, so it is not a fractional design that can be folded.
			H.Raises("must be a fractional factorial design", 1, () => Sixsigma.foldover(FF3, null));
			// E is not among the design's factors.
			H.Raises("invalid factor", 2, () => Sixsigma.foldover(f, "E"));
		}

		[Test]
		public void BoxWilsonStacksCoreCentreAndAxialRuns()
		{
			MatVal m = Sixsigma.BoxWilson(H.N(3), null, null);
			// With 3 factors, 8 cube runs, 6 centre runs and 6 axial runs make 20 runs, plus the
			// header.
			Assert.AreEqual(21, m.Rows);
			Assert.AreEqual(6, Enumerable.Range(9, 12).Count(r => H.Col(m, 2)[r - 1] == 0 && H.Col(m, 3)[r - 1] == 0 && H.Col(m, 4)[r - 1] == 0));
			// The axial distance is 8^(1/4), about 1.682, taken from the 8 cube runs.
			Assert.AreEqual(Math.Pow(8, 0.25), m.get_real(15, 2), 1e-12);
			Assert.AreEqual(33, Sixsigma.BoxWilson(H.N(5), null, null).Rows - 1);
			Assert.AreEqual(8 + 2 + 6 + 1, Sixsigma.BoxWilson(H.N(3), H.N(2), H.N(2)).Rows);
			H.Raises("factors are limited to 9", 1, () => Sixsigma.BoxWilson(H.N(10), null, null));
			// The pair 2, 3 is refused, and the error names position uint.MaxValue.
			H.Raises("inconsistent arguments", uint.MaxValue, () => Sixsigma.BoxWilson(H.N(2), H.N(3), null));
		}

		[Test]
		public void PlackettBurmanDesignsAreOrthogonal()
		{
			for (int n = 8; n <= 48; n += 4)
			{
				MatVal m = Sixsigma.PlackettBurman(H.N(n));
				// A design of n runs has n − 1 factor columns after Run and Block, hence n + 1
				// rows and n + 1 columns.
				Assert.AreEqual(n + 1, m.Rows);
				Assert.AreEqual(n + 1, m.Cols);
				H.Orthogonal(m);
			}
			H.Raises("number of runs must be a multiple of 4", 1, () => Sixsigma.PlackettBurman(H.N(10)));
			// 52 is a multiple of 4 but lies past the 48-run limit.
			H.Raises("number of runs must be greater than 7 and less than 49", 1, () => Sixsigma.PlackettBurman(H.N(52)));
		}

		[Test]
		public void BoxBehnkenDesignsAreBalancedAndOrthogonallyBlocked()
		{
			// Both arrays are indexed by k − 3, for k = 3 to 7 factors.
			int[] runs = { 15, 27, 46, 54, 62 }, blocks = { 1, 3, 2, 2, 2 };
			for (int k = 3; k <= 7; k++)
			{
				MatVal m = Sixsigma.BoxBehnken(H.N(k));
				Assert.AreEqual(runs[k - 3] + 1, m.Rows);
				double[] b = H.Col(m, 1);
				Assert.AreEqual(blocks[k - 3], b.Max());
				for (int i = 2; i < m.Cols; i++)
				{
					double[] x = H.Col(m, i);
					// Every factor column is coded −1, 0 or +1, sums to zero and has a zero
					// cross-product with every later column.
					Assert.IsTrue(x.All(v => v == -1 || v == 0 || v == 1));
					Assert.AreEqual(0, x.Sum());
					for (int j = i + 1; j < m.Cols; j++)
						Assert.AreEqual(0, x.Zip(H.Col(m, j), (u, v) => u * v).Sum());
					// orthogonal blocks: each block holds the same share of every factor's squares
					for (int bl = 1; bl <= b.Max(); bl++)
						Assert.AreEqual(x.Select(v => v * v).Sum() / b.Max(), x.Where((v, r) => b[r] == bl).Select(v => v * v).Sum());
				}
				Assert.AreEqual(m.Rows, Sixsigma.randomize(m).Rows); // the blocks pass verifyBlocking
			}
			// The first BB(3) run puts A and B at −1 and C at its centre, 0.
			Assert.AreEqual(new[] { -1.0, -1, 0 }, new[] { 2, 3, 4 }.Select(c => Sixsigma.BoxBehnken(H.N(3)).get_real(1, c)).ToArray());
			H.Raises("must have at least 3 factors", 1, () => Sixsigma.BoxBehnken(H.N(2)));
			H.Raises("factors are limited to 7", 1, () => Sixsigma.BoxBehnken(H.N(8)));
		}

		[Test]
		public void TaguchiArraysAreOrthogonal()
		{
			MatVal l9 = Sixsigma.Taguchi(H.N(3), H.N(4));
			Assert.AreEqual(10, l9.Rows);
			// Column 4 is the third factor of L9. Its levels 0,1,2 shift by one between successive
			// groups of three runs.
			CollectionAssert.AreEqual(new double[] { 0, 1, 2, 1, 2, 0, 2, 0, 1 }, H.Col(l9, 4));
			// Each row is levels, factors, runs. The array must have runs + 1 rows and factors + 2
			// columns.
			int[,] sizes = { { 2, 3, 4 }, { 2, 7, 8 }, { 2, 52, 64 }, { 3, 13, 27 }, { 3, 40, 81 }, { 4, 5, 16 }, { 4, 21, 64 }, { 5, 6, 25 } };
			for (int s = 0; s < sizes.GetLength(0); s++)
			{
				MatVal m = Sixsigma.Taguchi(H.N(sizes[s, 0]), H.N(sizes[s, 1]));
				Assert.AreEqual(sizes[s, 2] + 1, m.Rows);
				Assert.AreEqual(sizes[s, 1] + 2, m.Cols);
				H.Orthogonal(m);
			}
			// Two-level arrays are coded −1 and +1, not 0 and 1.
			CollectionAssert.AreEquivalent(new double[] { -1, 1 }, H.Col(Sixsigma.Taguchi(H.N(2), H.N(3)), 2).Distinct());
			foreach (int i3 in new[] { 7, 25 })
			{
				MatVal m = Sixsigma.MixedTaguchi(H.N(2), H.N(3), H.N(1), H.N(i3));
				// i3 = 7 gives 18 runs and i3 = 25 gives 54, each plus the header. The columns are
				// Run, Block and i3 + 1 factors.
				Assert.AreEqual(i3 == 7 ? 19 : 55, m.Rows);
				Assert.AreEqual(i3 + 3, m.Cols);
				H.Orthogonal(m);
			}
			H.Raises("levels must be 2, 3, 4 or 5", 1, () => Sixsigma.Taguchi(H.N(6), H.N(2)));
			// Seven five-level factors are refused at argument 2.
			H.Raises("too many factors", 2, () => Sixsigma.Taguchi(H.N(5), H.N(7)));
			H.Raises("too many factors", 4, () => Sixsigma.MixedTaguchi(H.N(2), H.N(3), H.N(1), H.N(26)));
		}

		[Test]
		public void RandomizeShufflesRunsWithinBlocks()
		{
			MatVal b = Sixsigma.Block(FF3, H.N(2));
			// randomize keeps the block column in place and shuffles rows within blocks. Each
			// row's Run number still points to its source row in b, whose block and factor values
			// must match.
			MatVal m = Sixsigma.randomize(b);
			CollectionAssert.AreEqual(H.Col(b, 1), H.Col(m, 1));
			for (int r = 1; r < m.Rows; r++)
			{
				int run = (int)m.get_real(r, 0);
				Assert.AreEqual(b.get_real(run, 1), m.get_real(r, 1));
				for (int c = 2; c < 5; c++)
					Assert.AreEqual(b.get_real(run, c), m.get_real(r, c));
			}
			H.Raises("must have at least three columns", 1, () => Sixsigma.randomize(H.M("Run,Block;1,1")));
			// A block column that runs 2 and then 1 is refused.
			H.Raises("invalid blocking", 1, () => Sixsigma.randomize(H.M("Run,Block,A;1,2,1;2,1,-1")));
		}

		[Test]
		public void BlockSplitsByConfoundedInteraction()
		{
			// Block 1 holds the four runs where ABC = −1, and block 2 the four where it is +1.
			MatVal m = Sixsigma.Block(FF3, H.N(2));
			for (int r = 1; r < m.Rows; r++)
				Assert.AreEqual(r <= 4 ? 1 : 2, m.get_real(r, 1));
			for (int r = 1; r <= 4; r++)
				Assert.AreEqual(-1, m.get_real(r, 2) * m.get_real(r, 3) * m.get_real(r, 4));
			// nine factors in 64 runs, four blocks by the table's ABF and ACI
			m = Sixsigma.Block(Sixsigma.fractfact(H.N(9), H.N(3)), H.N(4));
			for (int r = 1; r < m.Rows; r++)
			{
				Assert.AreEqual((r - 1) / 16 + 1, m.get_real(r, 1));
				int r0 = (r - 1) / 16 * 16 + 1;
				Assert.AreEqual(m.get_real(r0, 2) * m.get_real(r0, 4) * m.get_real(r0, 10), m.get_real(r, 2) * m.get_real(r, 4) * m.get_real(r, 10));
			}
			// Two confounding words give 2² = 4 blocks of two runs.
			m = Sixsigma.Block(FF3, "AB,AC");
			CollectionAssert.AreEqual(new double[] { 1, 1, 2, 2, 3, 3, 4, 4 }, H.Col(m, 1));
			// Three blocks are refused, with position uint.MaxValue.
			H.Raises("invalid number of blocks", uint.MaxValue, () => Sixsigma.Block(FF3, H.N(3)));
			// m is already blocked, so it is refused.
			H.Raises("must be unblocked 2 level coded fact/fractfact design", 1, () => Sixsigma.Block(m, H.N(2)));
		}

		[Test]
		public void DoeLabelReplacesCodedLevels()
		{
			// Each label row is name, low, high. The header takes the name, and −1 and +1 become
			// low and high.
			MatVal m = Sixsigma.DoeLabel(Sixsigma.fullfact(H.N(2), null), H.M("Temp,150,200;Time,10,20"));
			Assert.AreEqual("Temp", m[0, 2]);
			Assert.AreEqual("Time", m[0, 3]);
			CollectionAssert.AreEqual(new double[] { 150, 150, 200, 200 }, H.Col(m, 2));
			CollectionAssert.AreEqual(new double[] { 10, 20, 10, 20 }, H.Col(m, 3));
			// One label row for three factors is refused.
			H.Raises("invalid matrix size", 2, () => Sixsigma.DoeLabel(FF3, H.M("Temp,150,200")));
		}
	}
}
