/*
 * Tests the ODE, DAE and PDE-grid entry points of the DiffEq module on problems with closed-form
 * answers. Right-hand sides are C# methods or lambdas wrapped by F, F3 and Fn as StaticFunction
 * objects, which convert between the host NumVal and MatVal values and doubles. adams and the
 * odepack calls return one row per requested time, t first and then the state, while _dlsoda
 * returns the state at its end time. The last test checks the argument position that each kind of
 * bad argument is reported at.
 */
using System;
using System.Linq;
using Elveno;
using Mcd;
using Mpl.Run;
using NUnit.Framework;

namespace Tests.DiffEq
{
	// Right-hand sides with closed-form solutions; public so that the example runner can name them too.
	public static class Rhs
	{
		// y0' = y1, y1' = -y0: y = [sin t, cos t] from [0, 1].
		public static MatVal Oscillator(NumVal t, MatVal y) { return new MatVal(new[] { y.get_real(1), -y.get_real(0) }); }
		// y' = -1000 (y - cos t), stiff.
		public static MatVal Stiff(NumVal t, MatVal y) { return new MatVal(new[] { -1000 * (y.get_real(0) - Math.Cos(t.Real)) }); }
	}

	[TestFixture]
	public class DiffEqTests
	{
		static Function F(Func<double, double[], double[]> g, int nargs = 2)
		{
			// Converts t to a double and y to an array of its Rows elements, then wraps g's result
			// as a column MatVal.
			Func<object, object, object> d = (t, y) => new MatVal(g(((NumVal)t).Real, Enumerable.Range(0, ((MatVal)y).Rows).Select(i => ((MatVal)y).get_real(i)).ToArray()));
			return new StaticFunction(d, 2);
		}

		static Function F3(Func<double, double, double, object> g)
		{
			// For three-argument callbacks, g sees the first element of y and of k, and its result
			// is returned unchanged.
			return new StaticFunction(new Func<object, object, object, object>((t, y, k) => g(((NumVal)t).Real, ((MatVal)y).get_real(0), ((MatVal)k).get_real(0))), 3);
		}

		static Function Fn(Func<NumVal, MatVal, MatVal> g) { return new StaticFunction(g, 2); }

		static MatVal V(params double[] v) { return new MatVal(v); }

		static NumVal N(double v) { return new NumVal(v); }

		// y(t) of y' = -1000 (y - cos t), y(0) = y0.
		static double StiffExact(double t, double y0)
		{
			// The particular solution a cos t + b sin t satisfies b = 1000 (1 − a) and a = 1000 b.
			// The transient (y0 − a) e^(−1000 t) makes y(0) = y0.
			double a = 1e6 / (1e6 + 1), b = 1e3 / (1e6 + 1);
			return a * Math.Cos(t) + b * Math.Sin(t) + (y0 - a) * Math.Exp(-1000 * t);
		}

		[Test]
		public void AdamsFollowsTheOscillator()
		{
			// Times 0, 1 and π give one row each. The scalar 1 passed as the mass leaves y' = f.
			var r = (MatVal)Elveno.DiffEq.adams(V(0, 1), V(0, 1, Math.PI), N(0.01), N(1e-8), Fn(Rhs.Oscillator), N(1));
			Assert.AreEqual(3, r.Rows);
			for (int i = 0; i < 3; i++)
			{
				double t = r.get_real(i, 0);
				Assert.AreEqual(Math.Sin(t), r.get_real(i, 1), 1e-6);
				Assert.AreEqual(Math.Cos(t), r.get_real(i, 2), 1e-6);
			}
		}

		[Test]
		public void AdamsSolvesForTheMassMatrix()
		{
			// [[2, 0], [0, 4]] y' = [-2 y0, 4 t]: y = [e^-t, t^2 / 2].
			var r = (MatVal)Elveno.DiffEq.adams(V(1, 0), V(0, 2), N(0.01), N(1e-8), F((t, y) => new[] { -2 * y[0], 4 * t }), new MatVal(new double[] { 2, 0, 0, 4 }, null, 2, 2));
			Assert.AreEqual(Math.Exp(-2), r.get_real(1, 1), 1e-6);
			Assert.AreEqual(2, r.get_real(1, 2), 1e-6);
		}

		[Test]
		public void DlsodaMeetsTheToleranceStiffOrNot()
		{
			// The first argument is the end time and the third is the start. Starting from y(0) =
			// 1 with y' = −y, the solver must reach e^−2 at t = 2.
			var r = (MatVal)Elveno.DiffEq._dlsoda(2, V(1), N(0), N(1e-8), N(1e-10), F((t, y) => new[] { -y[0] }));
			Assert.AreEqual(Math.Exp(-2), r.get_real(0), 1e-7);
			// A one-element tolerance vector is accepted here. The stiff problem, started from
			// y(0) = 0, must match StiffExact at t = 1.
			r = (MatVal)Elveno.DiffEq._dlsoda(1, V(0), N(0), V(1e-6), N(1e-8), Fn(Rhs.Stiff));
			Assert.AreEqual(StiffExact(1, 0), r.get_real(0), 1e-5);
		}

		[Test]
		public void OdepackMSolvesAStiffDae()
		{
			// y0' = -1000 (y0 - cos t), 0 = y0 - y1 (singular mass matrix), with the Jacobian given.
			var mass = new MatVal(new double[] { 1, 0, 0, 0 }, null, 2, 2);
			var jac = Fn((t, y) => new MatVal(new double[] { -1000, 1, 0, -1 }, null, 2, 2));
			// The zero second row of the mass makes y1 = y0 an algebraic constraint. Both
			// equations are checked at t = 0.5 and 1, with y0 compared against StiffExact.
			var r = (MatVal)Elveno.DiffEq.odepackM(V(0, 0), V(0, 0.5, 1), N(1e-3), N(1e-6), N(0), F((t, y) => new[] { -1000 * (y[0] - Math.Cos(t)), y[0] - y[1] }), jac, mass);
			for (int i = 1; i < 3; i++)
			{
				Assert.AreEqual(StiffExact(r.get_real(i, 0), 0), r.get_real(i, 1), 1e-5);
				Assert.AreEqual(r.get_real(i, 1), r.get_real(i, 2), 1e-5);
			}
		}

		[Test]
		public void OdepackMJTakesAStateDependentMass()
		{
			// y y' = -1: y = sqrt(y0^2 - 2t); d(A dydt)/dy = dydt.
			var r = (MatVal)Elveno.DiffEq.odepackMJ(V(2), V(0, 1), N(1e-3), N(1e-7), N(1), F((t, y) => new[] { -1.0 }),
				F((t, y) => new[] { 0.0 }), F3((t, y, k) => V(k)), F((t, y) => y));
			// Starting from y(0) = 2, y is sqrt(4 − 2·1) = sqrt 2 at t = 1.
			Assert.AreEqual(Math.Sqrt(2), r.get_real(1, 1), 1e-5);
		}

		[Test]
		public void PdeinterpIsExactOnALinearGrid()
		{
			// u = 3x + 2y + 1 on x in [0, 2] (3 rows), y in [1, 4] (4 columns).
			var g = new MatVal(3, 4);
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 4; j++) g.set(i, j, 3 * i + 2 * (1 + j) + 1.0);
			// The grid spacing is 1 in both directions, and a linear u must be reproduced exactly
			// at (0.7, 2.2), inside the grid.
			Assert.AreEqual(3 * 0.7 + 2 * 2.2 + 1, ((NumVal)Elveno.DiffEq.pdeinterp(N(0), N(2), N(1), N(4), g, N(0.7), N(2.2))).Real, 1e-12);
			// (2.5, 0.5) lies outside both ranges, and the linear value must still come back
			// exactly.
			Assert.AreEqual(3 * 2.5 + 2 * 0.5 + 1, ((NumVal)Elveno.DiffEq.pdeinterp(N(0), N(2), N(1), N(4), g, N(2.5), N(0.5))).Real, 1e-12);
		}

		/// <summary>
		/// Returns the argument position that the library names in its error.
		/// </summary>
		static uint Fault(TestDelegate d) { return Assert.Throws<AppException>(d).Param; }

		[Test]
		public void BadArgumentsNameTheirPosition()
		{
			Function osc = Fn(Rhs.Oscillator), one = F((t, y) => new[] { 1.0 });
			MatVal t = V(0, 1), y = V(0, 1);
			// A scalar in the slot for the initial state vector is refused at position 1.
			Assert.AreEqual(1, Fault(() => Elveno.DiffEq.adams(N(1), t, N(0.1), N(1e-6), osc, N(1))));
			// A 1×2 row in the slot for the column state is refused at position 2.
			Assert.AreEqual(2, Fault(() => Elveno.DiffEq._dlsoda(1, new MatVal(1, 2), N(0), N(1e-6), N(1e-6), osc)));
			Assert.AreEqual(4, Fault(() => Elveno.DiffEq._dlsoda(1, y, N(0), V(1e-6, 0), N(1e-6), osc)));
			Assert.AreEqual(5, Fault(() => Elveno.DiffEq._dlsoda(1, y, N(0), N(1e-6), N(-1), osc)));
			Assert.AreEqual(6, Fault(() => Elveno.DiffEq._dlsoda(1, y, N(0), N(1e-6), N(1e-6), null)));
			Assert.AreEqual(4, Fault(() => Elveno.DiffEq.adams(y, t, N(0.1), N(0), osc, N(1))));
			Assert.AreEqual(3, Fault(() => Elveno.DiffEq.adams(y, t, N(-0.1), N(1e-6), osc, N(1))));
			// one returns a single value for a two-element state, which is refused at position 5.
			Assert.AreEqual(5, Fault(() => Elveno.DiffEq.adams(y, t, N(0.1), N(1e-6), one, N(1))));
			// A 3×3 mass for two equations is refused at position 6.
			Assert.AreEqual(6, Fault(() => Elveno.DiffEq.adams(y, t, N(0.1), N(1e-6), osc, new MatVal(3, 3))));
			// 0.5 and NaN are refused in the fifth slot, while 0 is accepted there, as in the call
			// above.
			Assert.AreEqual(5, Fault(() => Elveno.DiffEq.odepackM(y, t, N(0.1), N(1e-6), N(0.5), osc, null, N(1))));
			Assert.AreEqual(5, Fault(() => Elveno.DiffEq.odepackM(y, t, N(0.1), N(1e-6), N(double.NaN), osc, null, N(1))));
			Assert.AreEqual(6, Fault(() => Elveno.DiffEq.odepackM(y, t, N(0.1), N(1e-6), N(0), null, null, N(1))));
			// osc passed in the Jacobian slot is refused at position 7.
			Assert.AreEqual(7, Fault(() => Elveno.DiffEq.odepackM(y, t, N(0.1), N(1e-6), N(0), osc, osc, N(1))));
			// A string in the slot for the ninth argument, which takes a function above, is
			// refused at position 9.
			Assert.AreEqual(9, Fault(() => Elveno.DiffEq.odepackMJ(y, t, N(0.1), N(1e-6), N(1), osc, null, osc, "A")));
		}
	}
}
