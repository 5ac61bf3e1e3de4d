// The ODE drivers behind Elveno.DiffEq and their integrators. The shipped image's native solvers are lost; these
// are written anew: a variable-step Adams predictor-corrector (orders 1-4) and a stiffly accurate, L-stable SDIRK
// (order 2, embedded order 1) that solves A(t, y)·y' = f(t, y) by Newton iteration, singular A included.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Factorization;
using Mcd;
using Mpl.Run;

internal sealed class OdeSystem
{
	internal int n;
	internal double[] rtol, atol;
	internal Func<double, double[], double[]> f;
	internal Func<double, double[], Matrix<double>> jac, mass; // jac null: difference quotients; mass null: identity
	internal Func<double, double[], double[], Matrix<double>> jacm; // d(A·k)/dy for an A that varies, else null
	internal bool detect, stiff; // detect: switch from Adams to SDIRK once the steps are bounded by stability
	readonly List<double> ht = new List<double>();
	readonly List<double[]> hf = new List<double[]>();
	static readonly double[] Milne = { 0.5, 1 / 6.0, 0.1, 19 / 270.0 };
	const double G = 0.29289321881345248; // 1 - 1/sqrt(2)

	double Norm(double[] e, double[] y)
	{
		double s = 0;
		for (int i = 0; i < n; i++) { double q = e[i] / (atol[i] + rtol[i] * Math.Abs(y[i])); s += q * q; }
		return Math.Sqrt(s / n);
	}

	static double[] Add(double[] y, double c, double[] k)
	{
		var r = (double[])y.Clone();
		for (int i = 0; i < r.Length; i++) r[i] += c * k[i];
		return r;
	}

	internal static Matrix<double> Diff(Func<double[], double[]> g, double[] y)
	{
		double[] g0 = g(y);
		var m = Matrix<double>.Build.Dense(g0.Length, y.Length);
		for (int j = 0; j < y.Length; j++)
		{
			double d = 1.5e-8 * (1 + Math.Abs(y[j]));
			double[] g1 = g(Add(y, d, Unit(y.Length, j)));
			for (int i = 0; i < g0.Length; i++) m[i, j] = (g1[i] - g0[i]) / d;
		}
		return m;
	}

	static double[] Unit(int n, int j) { var u = new double[n]; u[j] = 1; return u; }

	static double L2(double[] a, double[] b) { double s = 0; for (int i = 0; i < a.Length; i++) s += (a[i] - b[i]) * (a[i] - b[i]); return Math.Sqrt(s); }

	// Step size of the next step from t towards tout, of magnitude h at most.
	static double Step(double t, double tout, double h)
	{
		double s = Math.Abs(tout - t) < 1.01 * h ? tout - t : Math.Sign(tout - t) * h;
		if (t + s == t) AppException.Raise("the step size became too small");
		return s;
	}

	static double Grow(double h, double err, int order)
	{
		double c = 0.9 * Math.Pow(err, -1.0 / (order + 1));
		return h * (c > 2 ? 2 : c > 0.2 ? c : 0.2);
	}

	double[] Rate(double t, double[] y) { return mass == null ? f(t, y) : mass(t, y).LU().Solve(Vector<double>.Build.Dense(f(t, y))).ToArray(); }

	// Integral over [t, t + h] of each Lagrange basis polynomial on the nodes x (Gauss-Legendre, exact to degree 5).
	static double[] Weights(double[] x, double t, double h)
	{
		var w = new double[x.Length];
		for (int g = -1; g <= 1; g++)
		{
			double s = t + h * (1 + g * Math.Sqrt(0.6)) / 2, l0 = h * (g == 0 ? 8 : 5) / 18.0;
			for (int j = 0; j < x.Length; j++)
			{
				double l = l0;
				for (int m = 0; m < x.Length; m++) if (m != j) l *= (s - x[m]) / (x[j] - x[m]);
				w[j] += l;
			}
		}
		return w;
	}

	// Advances y from t to tout: by Adams steps (PECE, Milne's error estimate) until detect finds the
	// problem stiff, then by SDIRK steps. h is the step size to try next.
	internal double[] Advance(ref double t, double[] y, double tout, ref double h)
	{
		for (int nstiff = 0; t != tout && !stiff;)
		{
			if (ht.Count == 0) { ht.Add(t); hf.Add(Rate(t, y)); }
			int k = Math.Min(4, ht.Count), m = ht.Count - k;
			double s = Step(t, tout, h);
			double[] w = Weights(ht.GetRange(m, k).ToArray(), t, s), yp = y, yc = y;
			for (int j = 0; j < k; j++) yp = Add(yp, w[j], hf[m + j]);
			double[] fp = Rate(t + s, yp);
			var x = ht.GetRange(m + 1, k - 1);
			x.Add(t + s);
			w = Weights(x.ToArray(), t, s);
			for (int j = 0; j < k - 1; j++) yc = Add(yc, w[j], hf[m + 1 + j]);
			yc = Add(yc, w[k - 1], fp);
			double err = Milne[k - 1] * Norm(Add(yc, -1, yp), yc);
			if (err <= 1)
			{
				t += s;
				y = yc;
				ht.Add(t);
				hf.Add(Rate(t, y));
				if (ht.Count > 4) { ht.RemoveAt(0); hf.RemoveAt(0); }
				nstiff = detect && Math.Abs(s) * L2(hf[hf.Count - 1], fp) > L2(yc, yp) ? nstiff + 1 : 0;
				stiff = nstiff > 15;
			}
			h = Grow(Math.Abs(s), err, k);
		}
		for (double[] k2 = new double[n]; t != tout;)
		{
			double s = Step(t, tout, h);
			Matrix<double> a = mass == null ? Matrix<double>.Build.DenseIdentity(n) : mass(t, y);
			double t0 = t;
			Matrix<double> j = jac != null ? jac(t, y) : Diff(v => f(t0, v), y);
			Matrix<double> wm = a - s * G * j;
			var w = (jacm == null ? wm : wm + s * G * jacm(t, y, k2)).LU();
			double[] k1 = Stage(t + G * s, y, k2, s, a, w), z = k1 == null ? null : Add(y, s * (1 - G), k1);
			k2 = z == null ? null : Stage(t + s, z, k1, s, a, w);
			if (k2 == null) { h = Math.Abs(s) / 4; k2 = new double[n]; continue; }
			double[] y1 = Add(z, s * G, k2);
			double err = Norm(Add(Add(new double[n], s * G, k2), -s * G, k1), y1);
			if (err <= 1) { t += s; y = y1; }
			else k2 = k1;
			h = Grow(Math.Abs(s), err, 1);
		}
		return y;
	}

	// One stage: solves A(T, Y)·k = f(T, Y), Y = z + s·G·k, by simplified Newton with the matrix w; null if it fails.
	double[] Stage(double T, double[] z, double[] k, double s, Matrix<double> a, LU<double> w)
	{
		k = (double[])k.Clone();
		for (int it = 0; it < 8; it++)
		{
			double[] Y = Add(z, s * G, k);
			var r = (jacm == null ? a : mass(T, Y)) * Vector<double>.Build.Dense(k) - Vector<double>.Build.Dense(f(T, Y));
			double[] d = w.Solve(r).ToArray();
			k = Add(k, -1, d);
			double c = Norm(Add(new double[n], s * G, d), Y);
			if (c < 0.01) return k;
			if (double.IsNaN(c) || c > 1e3) break;
		}
		return null;
	}

	// Integrates from t[0] through each later t[i]; the result has a row [t_i, y(t_i)] for each.
	internal MatVal Table(double[] t, double[] y, double h)
	{
		var r = new MatVal(t.Length, n + 1);
		double t0 = t[0];
		for (int i = 0; i < t.Length; i++)
		{
			y = Advance(ref t0, y, t[i], ref h);
			r.set(i, 0, t[i]);
			for (int j = 0; j < n; j++) r.set(i, j + 1, y[j]);
		}
		return r;
	}

	internal static unsafe double Real(object v, uint pos, string msg)
	{
		double d = 0;
		if (!Module1.TryGetReal(v, &d) || d <= 0 && msg != null) AppException.Raise(msg ?? "a real number is expected", pos);
		return d;
	}

	internal static double[] Values(MatVal m)
	{
		var v = new double[m.Rows];
		for (int i = 0; i < v.Length; i++) v[i] = m.m_rarr[m.m_offset + i];
		return v;
	}

	// A tolerance: a positive scalar, or a vector of n positive values.
	internal static double[] Tol(object v, int n, uint pos)
	{
		const string msg = "tolerances must be positive";
		double[] r = v is MatVal m && m.Cols == 1 && m.Rows == n ? Values(m) : Enumerable.Repeat(Real(v, pos, msg), n).ToArray();
		if (r.Any(d => !(d > 0))) AppException.Raise(msg, pos);
		return r;
	}

	// A host Function result as a matrix of rows × cols (cols 1: a vector; a scalar when it is 1 × 1).
	internal static Matrix<double> Result(object v, int rows, int cols, uint pos, string msg)
	{
		if (v is NumVal x && rows == 1 && cols == 1) return Matrix<double>.Build.Dense(1, 1, x.Data.rp);
		var m = v as MatVal;
		if (m == null || m.Rows != rows || m.Cols != cols || !m.IsRealMatrix) AppException.Raise(msg, pos);
		return Matrix<double>.Build.Dense(rows, cols, (i, j) => m.m_rarr[m.m_offset + j * m.Anr + i]);
	}

	// Calls fn(t, y), or w.m_jac(t, y, dydt), through the wrap's reused arguments.
	internal static object Call(ODEFuncWrap w, Function fn, double t, double[] y, double[] dydt = null)
	{
		w.m_t.Data.rp = t;
		Array.Copy(y, w.m_rarr, y.Length);
		if (dydt == null) return w.invoke(fn);
		Array.Copy(dydt, w.m_rarr2, dydt.Length);
		return w.invokeM();
	}

	internal static ODEFuncWrap Wrap(int n)
	{
		var w = new ODEFuncWrap { m_t = new NumVal(), m_y = new MatVal(n), m_dydt = new MatVal(n) };
		w.m_rarr = w.m_y.m_rarr;
		w.m_rarr2 = w.m_dydt.m_rarr;
		return w;
	}

	// y' = fcn(t, y) through DiffEqFunc, checked to return n values.
	internal static unsafe Func<double, double[], double[]> Derivs(Function fcn, int n, uint pos)
	{
		if (fcn == null) AppException.Raise("a function is expected", pos);
		DiffEqDelegate d = DiffEqFunc.Delegate(fcn, n);
		return (t, y) => { fixed (double* p = y) return Result(d(t, p), n, 1, pos, "the derivative function must return a vector of " + n).Column(0).ToArray(); };
	}

	// The matrix A of A·y' = f: a scalar (times the identity), an n × n matrix or a Function A(t, y).
	internal static Func<double, double[], Matrix<double>> Mass(object a, int n, uint pos, ODEFuncWrap w)
	{
		string msg = "a must be a scalar, a " + n + " x " + n + " matrix or a function";
		if (a is Function fa) { w.m_M = fa; return (t, y) => Result(Call(w, fa, t, y), n, n, pos, msg); }
		if (a is NumVal s) return (t, y) => s.Data.rp * Matrix<double>.Build.DenseIdentity(n);
		w.m_MM = a as MatVal;
		var m = Result(a, n, n, pos, msg);
		return (t, y) => m;
	}
}


internal partial class DiffEqFunc
{
	// Calls the Function with (x, values), through the reused NumVal and vector.
	private unsafe object Invoke(double x, double* values)
	{
		m_num.Data.rp = x;
		Marshal.Copy((IntPtr)values, m_vec, 0, m_siz / 8);
		return m_f.Call(m_num, m_mat);
	}
}

internal partial class Module1
{
	internal static unsafe bool TryGetMatrix(object v, Elveno.Error.MatrixTest* test, ref MatVal result)
	{
		// test {dims, real}: dims 2 takes any matrix, 1 a vector only; real 1 takes real matrices only.
		result = v as MatVal;
		return result != null && (*(int*)test == 2 || result.Cols == 1) && (((int*)test)[1] == 0 || result.IsRealMatrix);
	}

	// adams (kind 0, the only kind any caller passes): A·y' = derivs(t, y) by the Adams method. y: initial values
	// (vector of n); t: vector of times, t[0] the initial one; h: first step size (> 0); tol: tolerance (> 0) on
	// each step's error, relative to |y| and absolute; a: the matrix A (see OdeSystem.Mass), jacobn unused.
	// Result: one row [t_i, y(t_i)] per time. Argument positions are those of DiffEq.adams.
	internal static object SolveAdams(object y, object t, object h, object tol, Function derivs, Function jacobn, object a, int kind)
	{
		OdeSystem ode = Setup(y, t, tol, out double[] y0, out double[] ts);
		ode.f = OdeSystem.Derivs(derivs, ode.n, 5);
		ode.mass = OdeSystem.Mass(a, ode.n, 6, OdeSystem.Wrap(ode.n));
		return ode.Table(ts, y0, OdeSystem.Real(h, 3, "h must be a positive step size"));
	}

	// odepackM/odepackMJ: the stiff or implicit system A(t, y)·y' = derivs(t, y), by SDIRK. y, t, h, tol: as for
	// SolveAdams; mflag: 0 when A is constant (evaluated once), else A varies with t and y; jacobn(t, y): df/dy, n x n
	// (or n x (n + 1) with df/dt first), null: difference quotients; jacobnm(t, y, dydt): d(A·dydt)/dy, used when
	// mflag is not 0 (null: difference quotients); a: the matrix A (see OdeSystem.Mass).
	// Result: one row [t_i, y(t_i)] per time. Argument positions are those of DiffEq.odepackM/odepackMJ.
	internal static unsafe object odepackmj(object y, object t, object h, object tol, object mflag, Function derivs, Function jacobn, Function jacobnm, object a)
	{
		int mf = 0;
		if (!TryGetInt(mflag, &mf)) RaiseError("mflag must be an integer", 5);
		OdeSystem ode = Setup(y, t, tol, out double[] y0, out double[] ts);
		int n = ode.n;
		if (derivs == null) RaiseError("a function is expected", 6);
		ODEFuncWrap w = OdeSystem.Wrap(n);
		w.m_f = derivs;
		w.m_jac = jacobnm;
		string msg = "the jacobian must be a " + n + " x " + n + " matrix";
		ode.f = (s, v) => OdeSystem.Result(OdeSystem.Call(w, w.m_f, s, v), n, 1, 6, "the derivative function must return a vector of " + n).Column(0).ToArray();
		if (jacobn != null)
			ode.jac = (s, v) =>
			{
				object r = OdeSystem.Call(w, jacobn, s, v);
				int c = (r as MatVal)?.Cols == n + 1 ? 1 : 0;
				return OdeSystem.Result(r, n, n + c, 7, msg).SubMatrix(0, n, c, n);
			};
		ode.mass = OdeSystem.Mass(a, n, jacobnm == null ? 8u : 9u, w);
		if (mf == 0) { Matrix<double> a0 = ode.mass(ts[0], y0); ode.mass = (s, v) => a0; }
		else if (jacobnm != null) ode.jacm = (s, v, k) => OdeSystem.Result(OdeSystem.Call(w, null, s, v, k), n, n, 8, msg);
		else ode.jacm = (s, v, k) => OdeSystem.Diff(u => (ode.mass(s, u) * Vector<double>.Build.Dense(k)).ToArray(), v);
		ode.stiff = true;
		try { return ode.Table(ts, y0, OdeSystem.Real(h, 3, "h must be a positive step size")); }
		finally { w.reset(); }
	}

	// The checks every driver shares: y a vector of initial values, t a vector of times, tol > 0.
	static OdeSystem Setup(object y, object t, object tol, out double[] y0, out double[] ts)
	{
		y0 = OdeSystem.Values(RequireVector(y, 1, "y must be a vector of initial values"));
		ts = OdeSystem.Values(RequireVector(t, 2, "t must be a vector of times"));
		var ode = new OdeSystem { n = y0.Length, rtol = OdeSystem.Tol(tol, y0.Length, 4) };
		ode.atol = ode.rtol;
		return ode;
	}
}

namespace Elveno
{
	public partial struct DiffEq
	{
		// The LSODA-like driver: y' = fcn(t, y) from the initial values y (vector of n) at the time t (scalar) to
		// optional[0], the time tout; rtol, atol: relative and absolute tolerances, each a positive scalar or a
		// vector of n. Adams steps, switching to SDIRK when the system proves stiff. Result: y(tout), a vector.
		// Argument positions are those of _dlsoda.
		internal static object dlsoda(object y, object t, object rtol, object atol, Function fcn, object[] optional)
		{
			double[] y0 = OdeSystem.Values(Module1.RequireVector(y, 2, "y must be a vector of initial values"));
			int n = y0.Length;
			double t0 = OdeSystem.Real(t, 3, null), tout = ((NumVal)optional[0]).Data.rp;
			var ode = new OdeSystem { n = n, rtol = OdeSystem.Tol(rtol, n, 4), atol = OdeSystem.Tol(atol, n, 5), f = OdeSystem.Derivs(fcn, n, 6), detect = true };
			double h = Math.Abs(tout - t0) * 1e-4;
			return new MatVal(ode.Advance(ref t0, y0, tout, ref h));
		}
	}
}
