/*
 * Checks the DOE analysis routines against hand-worked numbers: ANOVA, quick-screen and effects
 * tables, polynomial and non-linear fits, Monte Carlo sampling, boxplot statistics and the effects
 * and Pareto charts. Fixed designs and responses are built once as static fields with the H
 * helpers of the design fixture and passed to the Sixsigma entry points. Results come back as
 * MatVal tables, read cell by cell or through H.Col, which skips the header row. Each test also
 * feeds bad input and uses H.Raises to check both the message and the argument position the error
 * names.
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
	[TestFixture]
	public class AnalysisTests
	{
		// 2^2 textbook case, three replicates; rows (-,-), (-,+), (+,-), (+,+)
		static readonly MatVal FF2 = H.M("Run,Block,A,B;1,1,-1,-1;2,1,-1,1;3,1,1,-1;4,1,1,1");
		/// <summary>
		/// Each row holds the three replicate responses of the matching FF2 run. Row sums of 80,
		/// 60, 100 and 90 give A means of 140/6 = 23.333 (low) and 190/6 = 31.667 (high), and a
		/// grand mean of 27.5.
		/// </summary>
		static readonly MatVal Y2 = H.M("28,25,27;18,19,23;36,32,32;31,30,29");
		// square plus three centre runs, and the same points in raw units
		static readonly MatVal X = H.M("-1,-1;-1,1;1,-1;1,1;0,0;0,0;0,0"), X2 = H.M("10,100;10,200;20,100;20,200;15,150;15,150;15,150");
		/// <summary>
		/// Y is linear in the coded square, whose corners average 1.025. The centre runs 1.1, 0.9
		/// and 1.0 give the pure-error replicates that PolyfitStat uses.
		/// </summary>
		static readonly MatVal Y = H.M("-4.1;2.2;0.1;5.9;1.1;0.9;1.0");

		/// <summary>
		/// Reads cells c0 up to, but not including, c1 of row r as reals.
		/// </summary>
		static double[] Row(MatVal m, int r, int c0, int c1) { return Enumerable.Range(c0, c1 - c0).Select(c => m.get_real(r, c)).ToArray(); }
		/// <summary>
		/// The length check comes first, so the loop never indexes past the end of got.
		/// </summary>
		static void Near(double[] want, double[] got, double tol = 1e-3)
		{
			Assert.AreEqual(want.Length, got.Length);
			for (int i = 0; i < want.Length; i++) Assert.AreEqual(want[i], got[i], tol, "item " + i);
		}

		[Test]
		public void AnovaOfTwoByTwoTextbookCase()
		{
			MatVal t = Sixsigma.Anova(FF2, Y2, H.N(2));
			CollectionAssert.AreEqual(new[] { "A", "B", "AB", "Error", "Total" }, Enumerable.Range(1, 5).Select(r => t[r, 0]));
			// Sums of squares are effect² · N / 4 with N = 12: A is 8.333² · 3 = 208.333, B is 5²
			// · 3 = 75 and AB is 1.667² · 3 = 8.333. The error is the within-run scatter, 31.333,
			// for a total of 323.
			Near(new[] { 208.333, 75, 8.333, 31.333, 323 }, H.Col(t, 1));
			Near(new double[] { 1, 1, 1, 8, 11 }, H.Col(t, 2));
			// F for A is 208.333 over the error mean square 31.333 / 8 = 3.917, which gives 53.19.
			Assert.AreEqual(53.19, t.get_real(1, 4), 0.01);
			Assert.AreEqual(8.44e-5, t.get_real(1, 5), 1e-7);
			// the same table whatever two numbers label each factor's levels
			MatVal l = Sixsigma.Anova(Sixsigma.DoeLabel(FF2, H.M("T,150,200;P,10,20")), Y2, "A B AB");
			Near(H.Col(t, 1), H.Col(l, 1));
			Near(H.Col(t, 4).Take(3).ToArray(), H.Col(l, 4).Take(3).ToArray());
			// With null terms, row 3 holds the error line. AB's 8.333 and its one degree of
			// freedom are pooled into it: 31.333 + 8.333 = 39.667 on 8 + 1 = 9 df.
			t = Sixsigma.Anova(FF2, Y2, null);
			Assert.AreEqual(39.667, t.get_real(3, 1), 1e-3);
			Assert.AreEqual(9, t.get_real(3, 2));
			// A single response column has no replicate scatter, so no error term can be formed.
			H.Raises("at least 2 replicas are required to compute Anova", 2, () => Sixsigma.Anova(FF2, H.M("1;2;3;4"), null));
			// Two response rows cannot match the four design runs.
			H.Raises("invalid matrix size", 2, () => Sixsigma.Anova(FF2, H.M("1,2;3,4"), null));
		}

		[Test]
		public void AnovaOfMultiLevelFactorialAndBlocks()
		{
			// 2 x 3 levels, two replicates: hand two-way ANOVA
			MatVal t = Sixsigma.Anova(Sixsigma.fullfact(H.N(2), H.M("2;3")), H.M("1,2;3,4;5,7;2,2;4,3;6,9"), H.N(2));
			Near(new[] { 1.333, 51.5, 1.167, 8, 62 }, H.Col(t, 1));
			// two blocks of a 2^3, three replicates: 12 observations a block times the squared
			// deviations of the block means (2, 4) from the grand mean; no F or P
			MatVal b = Sixsigma.Block(Sixsigma.fullfact(H.N(3), null), H.N(2));
			t = Sixsigma.Anova(b, H.M("1,2,3;1,2,3;1,2,3;1,2,3;3,4,5;3,4,5;3,4,5;3,4,5"), null);
			Assert.AreEqual("Blocks", t[4, 0]);
			Assert.AreEqual(24, t.get_real(4, 1), 1e-9);
			Assert.IsNaN(t.get_real(4, 4));
			Assert.IsNaN(t.get_real(4, 5));
		}

		[Test]
		public void QuickScreenTabulatesTwoLevelEffects()
		{
			// Columns 1 to 3 of each row hold the (−) average, the (+) average and their
			// difference. For B, the low runs sum to 80 + 100 = 180 over 6 values, which gives 30.
			MatVal t = Sixsigma.QuickScreen(FF2, Y2, H.N(2));
			Near(new[] { 23.333, 31.667, 8.333 }, Row(t, 1, 1, 4));
			Near(new[] { 30, 25, -5.0 }, Row(t, 2, 1, 4));
			Near(new[] { 26.667, 28.333, 1.667 }, Row(t, 3, 1, 4));
			// runs 4 and 5 are one treatment: their responses are pooled
			t = Sixsigma.QuickScreen(H.M("Run,Block,A,B;1,1,-1,-1;2,1,-1,1;3,1,1,-1;4,1,1,1;5,1,1,1"), H.M("10;4;14;13;11"), null);
			// Treatment means come first. Runs 4 and 5 become (13 + 11) / 2 = 12, so A(+) = (14 +
			// 12) / 2 = 13 rather than (14 + 13 + 11) / 3.
			Near(new[] { 7, 13, 6.0 }, Row(t, 1, 1, 4), 1e-12);
			// ABC is +1 on every run of C=AB: no (-) average
			t = Sixsigma.QuickScreen(Sixsigma.fractfact("A,B,C=AB", null), H.M("1;2;3;4"), "ABC");
			Assert.IsNaN(t.get_real(1, 1));
			// Every run is on the (+) side, so column 2 is the mean of all four responses: (1 + 2
			// + 3 + 4) / 4 = 2.5.
			Assert.AreEqual(2.5, t.get_real(1, 2));
			// 15 factors: all 105 two-factor interactions
			MatVal pb = Sixsigma.PlackettBurman(H.N(16));
			// A 16-run Plackett–Burman design has 15 factor columns. The header, 15 main effects
			// and C(15,2) = 105 pairs give 121 rows.
			Assert.AreEqual(1 + 15 + 105, Sixsigma.QuickScreen(pb, new MatVal(Enumerable.Range(0, 16).Select(i => (double)i).ToArray()), H.N(2)).Rows);
			// AC names a factor C that the two-factor FF2 does not have, so the error blames
			// argument 3.
			H.Raises("invalid effect", 3, () => Sixsigma.QuickScreen(FF2, Y2, "AC"));
			// fullfact with 3 levels codes them 0, 1, 2, which are not the ±1 codes QuickScreen
			// needs.
			H.Raises("must be 2 level -1/+1 coded matrix", 1, () => Sixsigma.QuickScreen(Sixsigma.fullfact(H.N(2), H.N(3)), Y2, null));
		}

		[Test]
		public void EffectsGivesLevelMeansLessGrandMean()
		{
			MatVal t = Sixsigma.Effects(FF2, Y2, null);
			Assert.AreEqual("A", t[1, 0]);
			// Each effects cell is a small MatVal of each level and its mean minus the grand mean
			// 27.5. For A this is 23.333 − 27.5 = −4.1667 at −1 and +4.1667 at +1.
			MatVal a = (MatVal)t[1, 1], b = (MatVal)t[2, 1];
			Near(new[] { -1, -4.1667, 1, 4.1667 }, new[] { a.get_real(1, 0), a.get_real(1, 1), a.get_real(2, 0), a.get_real(2, 1) });
			Near(new[] { 2.5, -2.5 }, new[] { b.get_real(1, 1), b.get_real(2, 1) });
			// Naming A twice is refused at argument 3.
			H.Raises("invalid or non unique effect", 3, () => Sixsigma.Effects(FF2, Y2, "A A"));
			// the design stacked twice, run numbers repeated: each treatment pools all its values
			MatVal twice = H.M("Run,Block,A,B;1,1,-1,-1;2,1,-1,1;3,1,1,-1;4,1,1,1;1,1,-1,-1;2,1,-1,1;3,1,1,-1;4,1,1,1");
			// The NaN drops out of run 1, leaving 10, 11 and 11 with a mean of 32/3, and the other
			// treatments average 4.5, 14.5 and 12.5. The grand mean is the mean of these four
			// treatment means, 10.5417. So A(−) = (32/3 + 4.5) / 2 − 10.5417 = −71/24.
			a = (MatVal)Sixsigma.Effects(twice, H.M("10,NaN;4,4;14,14;13,13;11,11;5,5;15,15;12,12"), null)[1, 1];
			Near(new[] { -71 / 24.0, 71 / 24.0 }, new[] { a.get_real(1, 1), a.get_real(2, 1) }, 1e-12);
		}

		[Test]
		public void PolyfitReturnsTheFittedFunction()
		{
			// Polyfit returns a callable model in raw units. The fitted plane passes through the
			// data mean, 7.1 / 7 = 1.0142857, at the centre point (15, 150).
			Function f = Sixsigma.Polyfit(1e-6, X2, Y, H.N(1));
			Assert.AreEqual(1.0142857, ((NumVal)f.Apply1(H.M("15;150"))).Real, 1e-6);
			// At (10, 100) both factors are at their low code: 1.0142857 − 1.975 − 3.025 =
			// −3.9857143.
			Assert.AreEqual(-3.9857143, ((NumVal)f.Apply1(H.M("10;100"))).Real, 1e-6);
			// The model takes a column vector with exactly one value per factor.
			H.Raises("wrong size vector", 1, () => f.Apply1(H.M("1;2;3")));
			H.Raises("must be real vector", 1, () => f.Apply1(H.N(1)));
		}

		[Test]
		public void PolyfitcCoefficientsAndStandardErrors()
		{
			MatVal t = Sixsigma.Polyfitc(1e-6, X, Y, H.N(1), null);
			// With coded ±1 corners and 0 centres the columns are orthogonal. The intercept is
			// then the mean of all seven responses, and A = (0.1 + 5.9 + 4.1 − 2.2) / 4 = 1.975.
			Near(new[] { 1.014286, 1.975, 3.025 }, H.Col(t, 1), 1e-6);
			// Each standard error is sqrt(MSE / Σx²), with MSE = 0.083571 / 4 residual df =
			// 0.02089. That gives sqrt(0.02089 / 7) = 0.05463 for the intercept and sqrt(0.02089 /
			// 4) = 0.07227 for each slope.
			Near(new[] { 0.05463, 0.07227, 0.07227 }, H.Col(t, 2), 1e-5);
			// The raw-unit coefficients are the coded ones divided by the half ranges 5 and 50,
			// giving 0.395 and 0.0605. The intercept is 1.0142857 − 0.395·15 − 0.0605·150 =
			// −13.9857.
			Near(new[] { -13.9857, 0.395, 0.0605 }, H.Col(Sixsigma.Polyfitc(1e-6, X2, Y, H.N(1), null), 1), 1e-4);
			// unscaled once: asked for again, and the model evaluated after, they hold
			var pf = new Doe::DOE.Polyfit(X2, Y);
			pf.scaling = true;
			pf.fitfull(1, Doe::DOE.Polyfit.FitType.LS);
			pf.getFitStatistics(0.95, true);
			Near(new[] { -13.9857, 0.395, 0.0605 }, H.Col(pf.getFitStatistics(0.95, true), 1), 1e-4);
			Assert.AreEqual(1.0142857, pf.evalPoly(H.M("15;150")).Real, 1e-6);
			// slope 0.27, t = 3 on 3 df: two-sided P 0.0577, as the 95% interval holds 0
			t = Sixsigma.Polyfitc(1e-6, H.M("0;1;2;3;4"), H.M("1;1.2;1.9;1.5;2.2"), H.N(1), null);
			Assert.AreEqual(0.0576689, t.get_real(2, 7), 1e-6);
			// The data follow y = x² + 1 exactly, so a degree-2 fit gives intercept 1, linear 0
			// and square 1 with no residual.
			Near(new[] { 1, 0, 1.0 }, H.Col(Sixsigma.Polyfitc(1e-6, H.M("0;1;2;3;4"), H.M("1;2;5;10;17"), H.N(2), null), 1), 1e-9);
			// a user model: the same coefficients from the term string and from the power matrix
			Near(new[] { 1, 1.0 }, H.Col(Sixsigma.Polyfitc(1e-6, H.M("0;1;2;3;4"), H.M("1;2;5;10;17"), "AA", null), 1), 1e-9);
			Near(new[] { 1, 1.0 }, H.Col(Sixsigma.Polyfitc(1e-6, H.M("0;1;2;3;4"), H.M("1;2;5;10;17"), H.M("1,0;1,2"), null), 1), 1e-9);
			// AA and BB alike: the normal matrix is singular, so only the coefficients are given
			t = Sixsigma.Polyfitc(1e-6, X, Y, H.N(2), null);
			// The intercept takes the centre mean of 1.0, and AB = (−4.1 − 2.2 − 0.1 + 5.9) / 4 =
			// −0.125. The corner excess over the centre, 1.025 − 1.0 = 0.025, is split evenly
			// between AA and BB at 0.0125 each.
			Near(new[] { 1, 1.975, 3.025, -0.125, 0.0125, 0.0125 }, H.Col(t, 1), 1e-9);
			// Column 2 holds the standard errors, which stay NaN here.
			Assert.IsNaN(t.get_real(2, 2));
			// With two factors, the terms may use only A and B.
			H.Raises("invalid term", 3, () => Sixsigma.Polyfitc(1e-6, X, Y, "AC", null));
			// Two responses cannot match seven runs.
			H.Raises("must have same number of runs", 2, () => Sixsigma.Polyfitc(1e-6, X, H.M("1;2"), H.N(1), null));
		}

		[Test]
		public void PolyfitStatSplitsResidualIntoLackOfFitAndPureError()
		{
			MatVal t = Sixsigma.PolyfitStat(1e-6, X, Y, H.N(1), null);
			// Row 2 holds 1 − SSres / SStotal = 1 − 0.083571 / 52.288571 = 0.998402.
			Assert.AreEqual(0.998402, t.get_real(2, 1), 1e-6);
			MatVal a = (MatVal)t[8, 1];
			CollectionAssert.AreEqual(new[] { "Residual", "Lack of Fit", "Pure Error", "Total" }, Enumerable.Range(4, 4).Select(r => a[r, 0]));
			// Pure error is the scatter of the centre replicates about their mean 1.0: 0.01 + 0.01
			// + 0 = 0.02 on 2 df. Lack of fit takes the rest of the residual, 0.083571 − 0.02 =
			// 0.063571 on 4 − 2 = 2 df.
			Near(new[] { 0.083571, 0.063571, 0.02, 52.288571 }, Enumerable.Range(4, 4).Select(r => a.get_real(r, 1)).ToArray(), 1e-6);
			Near(new double[] { 4, 2, 2, 6 }, Enumerable.Range(4, 4).Select(r => a.get_real(r, 2)).ToArray());
			// The singular degree-2 model, which Polyfitc still fits, yields no statistics here,
			// and the error names position uint.MaxValue.
			H.Raises("found singularity computing stats. try polyfitc to get coefficients", uint.MaxValue, () => Sixsigma.PolyfitStat(1e-6, X, Y, H.N(2), null));
		}

		[Test]
		public void MultidfitFitsNonLinearModel()
		{
			// The model is p0 · e^(p1 · x), where argument 0 is the x vector and argument 1 is the
			// parameter vector.
			var f = new H.Fn(2, a => new NumVal(((MatVal)a[1]).get_real(0) * Math.Exp(((MatVal)a[1]).get_real(1) * ((MatVal)a[0]).get_real(0))));
			MatVal y = new MatVal(Enumerable.Range(0, 5).Select(i => 2 * Math.Exp(0.5 * i)).ToArray());
			// The data are noise-free, generated from p = (2, 0.5), and the fit starts at (1,
			// 0.1). It must recover p to within 1e-6.
			MatVal p = Sixsigma.Multidfit(1e-10, H.M("0;1;2;3;4"), y, H.M("1;0.1"), f);
			Near(new[] { 2, 0.5 }, new[] { p.get_real(0), p.get_real(1) }, 1e-6);
			// A number in the slot for the model function is refused, and the error names position
			// 4.
			H.Raises("must be function", 4, () => Sixsigma.Multidfit(1e-10, H.M("0;1;2;3;4"), y, H.M("1;0.1"), H.N(1)));
		}

		[Test]
		public void MonteCarloSamplesWithinLimitsAndDrawFunctions()
		{
			var sum = new H.Fn(1, a => new NumVal(((MatVal)a[0]).get_real(0) + ((MatVal)a[0]).get_real(1)));
			// Each spec row is name, mean, stdev. With zero stdev every sample equals its mean, so
			// every Output is 10 + 5 = 15.
			MatVal t = Sixsigma.MonteCarlo(sum, H.N(5), H.M("x,10,0;y,5,0"), null, null);
			CollectionAssert.AreEqual(new[] { "x", "y", "Output" }, new[] { t[0, 0], t[0, 1], t[0, 2] });
			CollectionAssert.AreEqual(Enumerable.Repeat(15.0, 5), H.Col(t, 2));
			// The limit rows are lower and upper bounds per variable. A NaN leaves that side open,
			// so y is only capped above, at 5.2.
			t = Sixsigma.MonteCarlo(sum, H.N(200), H.M("x,10,1;y,5,1"), H.M("9.5,10.5;NaN,5.2"), null);
			Assert.IsTrue(H.Col(t, 0).All(v => v >= 9.5 && v <= 10.5) && H.Col(t, 1).All(v => v <= 5.2));
			var one = new H.Fn(1, a => new NumVal(1));
			var draws = new MatVal(2, 1);
			draws[0] = one;
			draws[1] = one;
			// Each draw function returns 1, and the samples come out as mean + stdev · draw: x =
			// 10 + 1·1 = 11 and y = 5 + 2·1 = 7, for an Output of 18. The NaN limits clip nothing.
			t = Sixsigma.MonteCarlo(sum, H.N(3), H.M("x,10,1;y,5,2"), H.M("NaN,NaN;NaN,NaN"), draws);
			CollectionAssert.AreEqual(new[] { 11.0, 7, 18 }, Row(t, 1, 0, 3));
			// A lower limit of 11, above the mean of 10, is refused at position 4.
			H.Raises("lower limit must be smaller than mean", 4, () => Sixsigma.MonteCarlo(sum, H.N(5), H.M("x,10,1;y,5,1"), H.M("11,12;NaN,NaN"), null));
			H.Raises("stdev must be non-negative", 3, () => Sixsigma.MonteCarlo(sum, H.N(5), H.M("x,10,-1;y,5,1"), null, null));
		}

		[Test]
		public void BoxplotStatisticsAndDrawing()
		{
			MatVal d = H.M("1;2;3;NaN;4;5;6;7;8;9;10;100");
			MatVal s = Sixsigma.boxplot(d);
			// The NaN is skipped, leaving 11 values. Rows 0 to 5 hold 3.5, 6 and 8.5, then the
			// whisker ends 1 and 10, then the value 100, which lies outside the upper whisker.
			Near(new[] { 3.5, 6, 8.5, 1, 10, 100 }, Enumerable.Range(0, 6).Select(r => s.get_real(r, 0)).ToArray(), 1e-12);
			MatVal g = Sixsigma.boxplotGraph(d), x = (MatVal)g[0], y = (MatVal)g[1];
			// The drawing's y coordinates reach −9 and 110, outside the data range of 1 to 100.
			Assert.AreEqual(30, y.Rows);
			CollectionAssert.Contains(H.Col(y, 1), -9.0);
			CollectionAssert.Contains(H.Col(y, 1), 110.0);
			// When every value is NaN there is nothing to summarise.
			H.Raises("invalid argument", 1, () => Sixsigma.boxplot(H.M("NaN;NaN")));
		}

		[Test]
		public void EffectsGraphAndParetoTables()
		{
			MatVal g = Sixsigma.effectsGraph(Sixsigma.QuickScreen(FF2, Y2, null));
			MatVal x = (MatVal)g[0], y = (MatVal)g[1];
			// The effect lines run from x = 1 to 3 for A and from 7 to 9 for B, each from its (−)
			// average to its (+) average.
			Near(new[] { 1, 3, 7, 9.0 }, new[] { x.get_real(0, 0), x.get_real(1, 0), x.get_real(0, 1), x.get_real(1, 1) });
			Near(new[] { 23.333, 31.667, 30, 25 }, new[] { y.get_real(0, 0), y.get_real(1, 0), y.get_real(0, 1), y.get_real(1, 1) });
			H.Raises("must be quicksreen output", 1, () => Sixsigma.effectsGraph(H.M("a,b,c;1,2,3")));
			MatVal p = Sixsigma.Pareto(H.M("A,8.33;B,5;AB,1.67;C,3"));
			CollectionAssert.AreEqual(new[] { "A", "B", "C", "AB" }, Enumerable.Range(0, 4).Select(r => p[r, 0]));
			// Pareto sorts the rows by value, largest first. Column 2 is the running percentage of
			// the total 18: 8.33 / 18 = 46.278, then 13.33 / 18 = 74.056, then 16.33 / 18 =
			// 90.722.
			Near(new[] { 46.278, 74.056, 90.722, 100 }, Enumerable.Range(0, 4).Select(r => p.get_real(r, 2)).ToArray());
			// Negative values are refused.
			H.Raises("values in 2nd column must be positive", 1, () => Sixsigma.Pareto(H.M("A,8;B,-1")));
			H.Raises("must be matrix of 2 columns", 1, () => Sixsigma.Pareto(H.M("A,8,1")));
		}
	}
}
