// The leaves of the Bessel-family kernels: each function of Elveno.Bessel computed by
// MathNet.Numerics for a complex argument z and a real order n (argument 1), and the element-wise
// shapes that apply it to a scalar, a column vector, a vector and a scalar, or two vectors. Where
// the inputs are real and the function is real there, the value comes back real.
using System;
using System.Numerics;
using SF = MathNet.Numerics.SpecialFunctions;

internal partial class Module1
{
	/// <summary>
	/// Turns a scalar into a Complex, with rp as the real part and ip as the imaginary part. The
	/// scalar shapes reach it through NumVal.Data, and the vector-scalar shapes pass the scalar
	/// side in directly.
	/// </summary>
	static Complex ValueOf(Mcd.num_val v) { return new Complex(v.rp, v.ip); }
	/// <summary>
	/// Reads entry i counted from m_offset. When m_iarr is null the entry is taken as purely real
	/// with a zero imaginary part, so later realness checks see a real z. The Apply helpers pass
	/// the row index here and read only the first m_rows entries from the offset.
	/// </summary>
	static Complex ValueOf(Mcd.MatVal a, int i) { return new Complex(a.m_rarr[a.m_offset + i], a.m_iarr == null ? 0.0 : a.m_iarr[a.m_offset + i]); }

	/// <summary>
	/// Checks that an order value is real and converts it to the double order that the library
	/// calls take. Every shape that has an order routes it through here before the kernel runs.
	/// </summary>
	static double RealOrder(Complex n)
	{
		// The test is exact. For example, 2+0i passes and gives order 2, while 2+1e-300i is
		// rejected. A negative zero imaginary part also passes, because -0.0 == 0.0.
		if (n.Imaginary != 0.0)
		{
			// Reports the complex order through the application exception mechanism, with the
			// message and the value 1u. This happens before the real part below is read.
			Mpl.Run.AppException.Raise("must be real", 1u);
		}
		// Only the real part leaves this method, so callers always hand the kernel a plain double
		// order.
		return n.Real;
	}

	/// <summary>
	/// Collapses a kernel result to its real part when z lies on the real axis and the caller's
	/// flag says the function is real there. For example, z=2+0i with the flag true turns
	/// w=0.22+3e-17i into 0.22+0i, dropping any tiny imaginary residue. With z=2+1i, or with the
	/// flag false, w comes back unchanged.
	/// </summary>
	static Complex RealWhereReal(Complex z, Complex w, bool real) { return z.Imaginary == 0.0 && real ? w.Real : w; }
	/// <summary>
	/// Packs a Complex into the host's number type, real part first and imaginary part second.
	/// Every Apply helper passes its results through here.
	/// </summary>
	static Mcd.NumVal ToNumVal(Complex w) { return new Mcd.NumVal(w.Real, w.Imaginary); }

	/// <summary>
	/// Builds an m-by-1 result by calling f once for each row index, in order from 0 to m-1. With
	/// m=0 it returns an empty column and f is never called. If f raises partway, for example on a
	/// complex order, the remaining rows are not computed.
	/// </summary>
	static Mcd.MatVal ColumnVector(int m, Func<int, Complex> f)
	{
		// The result is always a single column, whatever shape the inputs had.
		Mcd.MatVal r = new Mcd.MatVal(m, 1);
		// Rows are filled strictly in ascending order. This is also the order in which the Apply
		// helpers' lambdas read their inputs.
		for (int i = 0; i < m; i++)
		{
			// Each value goes into column 0 of row i after conversion by ToNumVal.
			r.set___nd4735e3a265e16eee03f5971(i, 0, ToNumVal(f(i)));
		}
		return r;
	}

	/// <summary>
	/// One-argument scalar shape: reads the scalar as z, applies f, and wraps the result.
	/// </summary>
	static Mcd.NumVal ApplyScalar(Mcd.NumVal a, Func<Complex, Complex> f) { return ToNumVal(f(ValueOf(a.Data))); }
	/// <summary>
	/// Two-argument scalar shape: a holds the order and b holds z. C# evaluates arguments left to
	/// right, so the order is checked before z is read, and f runs only if the check passes. For
	/// example, a=0.5 and b=3 gives f(0.5, 3+0i).
	/// </summary>
	static Mcd.NumVal ApplyScalarScalar(Mcd.NumVal a, Mcd.NumVal b, Func<double, Complex, Complex> f) { return ToNumVal(f(RealOrder(ValueOf(a.Data)), ValueOf(b.Data))); }
	/// <summary>
	/// Element-wise one-argument shape. The result length is a's row count, and row i holds f
	/// applied to entry i of a.
	/// </summary>
	static Mcd.MatVal ApplyVector(Mcd.MatVal a, Func<Complex, Complex> f) { return ColumnVector(a.Data.m_rows, i => f(ValueOf(a, i))); }
	/// <summary>
	/// Vector of orders against one z. Each row's order is checked on its own, so the first complex
	/// entry stops the build at that row. The scalar b is read again for every row. The result
	/// length follows a.
	/// </summary>
	static Mcd.MatVal ApplyVectorScalar(Mcd.MatVal a, Mcd.num_val b, Func<double, Complex, Complex> f) { return ColumnVector(a.Data.m_rows, i => f(RealOrder(ValueOf(a, i)), ValueOf(b))); }
	/// <summary>
	/// One order against a vector of z values. Here the vector a carries the arguments and the
	/// scalar b carries the order. The order check runs inside the per-row lambda, so when a has
	/// zero rows the order is never checked and an empty column comes back.
	/// </summary>
	static Mcd.MatVal ApplyScalarVector(Mcd.MatVal a, Mcd.num_val b, Func<double, Complex, Complex> f) { return ColumnVector(a.Data.m_rows, i => f(RealOrder(ValueOf(b)), ValueOf(a, i))); }
	/// <summary>
	/// Pairs the orders in a with the z values in b row by row. The result length comes from a
	/// alone and b is read at the same index, so b needs at least as many entries as a. For
	/// example, orders {0,1} with z values {2,3} give rows f(0,2) and f(1,3).
	/// </summary>
	static Mcd.MatVal ApplyVectorVector(Mcd.MatVal a, Mcd.MatVal b, Func<double, Complex, Complex> f) { return ColumnVector(a.Data.m_rows, i => f(RealOrder(ValueOf(a, i)), ValueOf(b, i))); }

	/// <summary>
	/// Scaled J of order n. On the real axis the result is made real when z&gt;=0 or n is an
	/// integer. n % 1 == 0 catches integers of either sign: -3 % 1 is -0, which equals 0. For 2.5,
	/// n % 1 is 0.5, and NaN or infinite n gives NaN. So z=-2 with n=0.5 keeps a complex result,
	/// while z=-2 with n=1 is collapsed.
	/// </summary>
	static Complex EZJn(double n, Complex z) { return RealWhereReal(z, SF.BesselJScaled(n, z), z.Real >= 0 || n % 1 == 0); }
	/// <summary>
	/// Unscaled J of order n, with the same realness rule as the scaled form.
	/// </summary>
	static Complex ZJn(double n, Complex z) { return RealWhereReal(z, SF.BesselJ(n, z), z.Real >= 0 || n % 1 == 0); }
	/// <summary>
	/// Scaled Y of order n. Only z&gt;=0 counts as real here: an integer order does not help. So
	/// z=-1 with n=0 keeps its imaginary part, and z=0 still passes the z.Real&gt;=0 test.
	/// </summary>
	static Complex EZYn(double n, Complex z) { return RealWhereReal(z, SF.BesselYScaled(n, z), z.Real >= 0); }
	/// <summary>
	/// Unscaled Y of order n, with the same z&gt;=0-only rule as the scaled form.
	/// </summary>
	static Complex ZYn(double n, Complex z) { return RealWhereReal(z, SF.BesselY(n, z), z.Real >= 0); }
	/// <summary>
	/// Spherical j of order n. It uses the same rule as cylindrical J: real on the real axis when
	/// z&gt;=0 or n is an integer.
	/// </summary>
	static Complex Zjs(double n, Complex z) { return RealWhereReal(z, SF.SphericalBesselJ(n, z), z.Real >= 0 || n % 1 == 0); }
	/// <summary>
	/// Spherical y of order n. Unlike cylindrical Y, an integer order also triggers the real
	/// collapse here, so z=-2 with n=1 comes back real.
	/// </summary>
	static Complex Zys(double n, Complex z) { return RealWhereReal(z, SF.SphericalBesselY(n, z), z.Real >= 0 || n % 1 == 0); }
	static Complex EZIn(double n, Complex z) { return RealWhereReal(z, SF.BesselIScaled(n, z), z.Real >= 0 || n % 1 == 0); }
	static Complex ZIn(double n, Complex z) { return RealWhereReal(z, SF.BesselI(n, z), z.Real >= 0 || n % 1 == 0); }
	/// <summary>
	/// Scaled K of order n, collapsed only for real z&gt;=0, whatever the order.
	/// </summary>
	static Complex EZKn(double n, Complex z) { return RealWhereReal(z, SF.BesselKScaled(n, z), z.Real >= 0); }
	/// <summary>
	/// Unscaled K of order n, with the same z&gt;=0-only rule.
	/// </summary>
	static Complex ZKn(double n, Complex z) { return RealWhereReal(z, SF.BesselK(n, z), z.Real >= 0); }
	/// <summary>
	/// Scaled first Hankel function. Its result skips RealWhereReal, so it stays fully complex even
	/// for real z and a real order.
	/// </summary>
	static Complex EZH1(double n, Complex z) { return SF.HankelH1Scaled(n, z); }
	/// <summary>
	/// Unscaled first Hankel function, also returned with both parts untouched.
	/// </summary>
	static Complex ZH1(double n, Complex z) { return SF.HankelH1(n, z); }
	/// <summary>
	/// Second Hankel function in scaled and unscaled form. Neither is collapsed to real.
	/// </summary>
	static Complex EZH2(double n, Complex z) { return SF.HankelH2Scaled(n, z); }
	static Complex ZH2(double n, Complex z) { return SF.HankelH2(n, z); }
	/// <summary>
	/// The fixed-order forms delegate to the order-n kernels with order 0 or 1. Both are integers,
	/// so J0 and J1 here come back real anywhere on the real axis, negative z included.
	/// </summary>
	static Complex EZJ0(Complex z) { return EZJn(0, z); }
	static Complex EZJ1(Complex z) { return EZJn(1, z); }
	/// <summary>
	/// Unscaled J0 and J1. As with the scaled pair, the integer order makes any real z produce a
	/// real result.
	/// </summary>
	static Complex ZJ0(Complex z) { return ZJn(0, z); }
	static Complex ZJ1(Complex z) { return ZJn(1, z); }
	/// <summary>
	/// Y0 and Y1 inherit the z&gt;=0-only rule, so a fixed integer order does not make a negative
	/// real z give a real result.
	/// </summary>
	static Complex EZY0(Complex z) { return EZYn(0, z); }
	static Complex EZY1(Complex z) { return EZYn(1, z); }
	/// <summary>
	/// Unscaled Y0 and Y1, which follow the same z&gt;=0 rule as the scaled pair above.
	/// </summary>
	static Complex ZY0(Complex z) { return ZYn(0, z); }
	static Complex ZY1(Complex z) { return ZYn(1, z); }
	/// <summary>
	/// I0 and I1 use the integer-order branch, so they are real everywhere on the real axis, in
	/// scaled and unscaled form.
	/// </summary>
	static Complex EZI0(Complex z) { return EZIn(0, z); }
	static Complex EZI1(Complex z) { return EZIn(1, z); }
	static Complex ZI0(Complex z) { return ZIn(0, z); }
	static Complex ZI1(Complex z) { return ZIn(1, z); }
	/// <summary>
	/// K0 and K1 keep the z&gt;=0-only rule of the K kernels, so negative real z stays complex.
	/// </summary>
	static Complex EZK0(Complex z) { return EZKn(0, z); }
	static Complex EZK1(Complex z) { return EZKn(1, z); }
	static Complex ZK0(Complex z) { return ZKn(0, z); }
	static Complex ZK1(Complex z) { return ZKn(1, z); }
	/// <summary>
	/// Ai and its derivative pass true as the flag, so any real z, negative or positive, yields a
	/// real result.
	/// </summary>
	static Complex ZAi(Complex z) { return RealWhereReal(z, SF.AiryAi(z), true); }
	static Complex ZdAi(Complex z) { return RealWhereReal(z, SF.AiryAiPrime(z), true); }
	/// <summary>
	/// Scaled Ai and its scaled derivative are collapsed only for real z&gt;=0. For example, z=-1
	/// keeps the library's full complex value.
	/// </summary>
	static Complex EZAi(Complex z) { return RealWhereReal(z, SF.AiryAiScaled(z), z.Real >= 0); }
	static Complex EZdAi(Complex z) { return RealWhereReal(z, SF.AiryAiPrimeScaled(z), z.Real >= 0); }
	/// <summary>
	/// Bi and its derivative are collapsed on the whole real axis, like Ai.
	/// </summary>
	static Complex ZBi(Complex z) { return RealWhereReal(z, SF.AiryBi(z), true); }
	static Complex ZdBi(Complex z) { return RealWhereReal(z, SF.AiryBiPrime(z), true); }
	/// <summary>
	/// Scaled Bi and its scaled derivative also pass true, unlike scaled Ai. Any real z therefore
	/// comes back real here.
	/// </summary>
	static Complex EZBi(Complex z) { return RealWhereReal(z, SF.AiryBiScaled(z), true); }
	static Complex EZdBi(Complex z) { return RealWhereReal(z, SF.AiryBiPrimeScaled(z), true); }

	/// <summary>
	/// Scalar entry points for the fixed-order kernels go through ApplyScalar, so no order check is
	/// involved and the single argument is z.
	/// </summary>
	internal static Mcd.NumVal EZJ0Scalar(Mcd.NumVal a) { return ApplyScalar(a, EZJ0); }
	internal static Mcd.NumVal EZJ1Scalar(Mcd.NumVal a) { return ApplyScalar(a, EZJ1); }
	/// <summary>
	/// Two-scalar entry points pass a as the order and b as z. A complex a is rejected by RealOrder
	/// before the kernel is called.
	/// </summary>
	internal static Mcd.NumVal EZJnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, EZJn); }
	internal static Mcd.NumVal ZJnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, ZJn); }
	/// <summary>
	/// Unscaled J0 and J1 for one scalar argument.
	/// </summary>
	internal static Mcd.NumVal ZJ0Scalar(Mcd.NumVal a) { return ApplyScalar(a, ZJ0); }
	internal static Mcd.NumVal ZJ1Scalar(Mcd.NumVal a) { return ApplyScalar(a, ZJ1); }
	/// <summary>
	/// Scaled Y entry points: fixed orders take one scalar, and order n takes two with a as the
	/// order.
	/// </summary>
	internal static Mcd.NumVal EZY0Scalar(Mcd.NumVal a) { return ApplyScalar(a, EZY0); }
	internal static Mcd.NumVal EZY1Scalar(Mcd.NumVal a) { return ApplyScalar(a, EZY1); }
	internal static Mcd.NumVal EZYnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, EZYn); }
	internal static Mcd.NumVal ZYnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, ZYn); }
	/// <summary>
	/// Unscaled Y0 and Y1 for one scalar argument.
	/// </summary>
	internal static Mcd.NumVal ZY0Scalar(Mcd.NumVal a) { return ApplyScalar(a, ZY0); }
	internal static Mcd.NumVal ZY1Scalar(Mcd.NumVal a) { return ApplyScalar(a, ZY1); }
	/// <summary>
	/// Spherical kernels only come in the order-n form, so both take the two-scalar shape.
	/// </summary>
	internal static Mcd.NumVal ZjsScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, Zjs); }
	internal static Mcd.NumVal ZysScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, Zys); }
	internal static Mcd.NumVal EZI0Scalar(Mcd.NumVal a) { return ApplyScalar(a, EZI0); }
	internal static Mcd.NumVal EZI1Scalar(Mcd.NumVal a) { return ApplyScalar(a, EZI1); }
	internal static Mcd.NumVal EZInScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, EZIn); }
	internal static Mcd.NumVal ZInScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, ZIn); }
	/// <summary>
	/// Unscaled I0 and I1 for one scalar argument.
	/// </summary>
	internal static Mcd.NumVal ZI0Scalar(Mcd.NumVal a) { return ApplyScalar(a, ZI0); }
	internal static Mcd.NumVal ZI1Scalar(Mcd.NumVal a) { return ApplyScalar(a, ZI1); }
	/// <summary>
	/// K entry points follow the same split: one scalar for fixed orders, and two scalars with a as
	/// the order otherwise.
	/// </summary>
	internal static Mcd.NumVal EZK0Scalar(Mcd.NumVal a) { return ApplyScalar(a, EZK0); }
	internal static Mcd.NumVal EZK1Scalar(Mcd.NumVal a) { return ApplyScalar(a, EZK1); }
	internal static Mcd.NumVal EZKnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, EZKn); }
	internal static Mcd.NumVal ZKnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, ZKn); }
	internal static Mcd.NumVal ZK0Scalar(Mcd.NumVal a) { return ApplyScalar(a, ZK0); }
	internal static Mcd.NumVal ZK1Scalar(Mcd.NumVal a) { return ApplyScalar(a, ZK1); }
	/// <summary>
	/// Hankel entry points still require a real order through RealOrder, even though their results
	/// are never collapsed to real.
	/// </summary>
	internal static Mcd.NumVal EZH1ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, EZH1); }
	internal static Mcd.NumVal ZH1ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, ZH1); }
	internal static Mcd.NumVal EZH2ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, EZH2); }
	internal static Mcd.NumVal ZH2ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, ZH2); }
	/// <summary>
	/// Airy entry points take a single scalar z and no order.
	/// </summary>
	internal static Mcd.NumVal ZAiScalar(Mcd.NumVal a) { return ApplyScalar(a, ZAi); }
	internal static Mcd.NumVal ZdAiScalar(Mcd.NumVal a) { return ApplyScalar(a, ZdAi); }
	internal static Mcd.NumVal EZAiScalar(Mcd.NumVal a) { return ApplyScalar(a, EZAi); }
	internal static Mcd.NumVal EZdAiScalar(Mcd.NumVal a) { return ApplyScalar(a, EZdAi); }
	internal static Mcd.NumVal ZBiScalar(Mcd.NumVal a) { return ApplyScalar(a, ZBi); }
	internal static Mcd.NumVal ZdBiScalar(Mcd.NumVal a) { return ApplyScalar(a, ZdBi); }
	internal static Mcd.NumVal EZBiScalar(Mcd.NumVal a) { return ApplyScalar(a, EZBi); }
	internal static Mcd.NumVal EZdBiScalar(Mcd.NumVal a) { return ApplyScalar(a, EZdBi); }
	/// <summary>
	/// Vector entry points for one-argument kernels. The Complex suffix does not choose a different
	/// path: the same ApplyVector is used as for the Real-suffixed forms further down. Any real or
	/// complex difference comes from m_iarr and RealWhereReal.
	/// </summary>
	internal static Mcd.MatVal EZJ0VectorComplex(Mcd.MatVal a) { return ApplyVector(a, EZJ0); }
	internal static Mcd.MatVal EZJ1VectorComplex(Mcd.MatVal a) { return ApplyVector(a, EZJ1); }
	/// <summary>
	/// Vector-scalar form: a supplies one order per row and b is the single z. b is only read here,
	/// never assigned. The RealComplex and Complex forms make identical calls.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZJn); }
	internal static Mcd.MatVal EZJnVectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZJn); }
	/// <summary>
	/// Scalar-vector form: the vector a holds the z values and b holds the one order. The vector
	/// parameter comes first even though it carries the arguments.
	/// </summary>
	internal static Mcd.MatVal EZJnScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZJn); }
	internal static Mcd.MatVal EZJnScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZJn); }
	/// <summary>
	/// Vector-vector forms take orders from a and z values from b, row by row. The three type
	/// suffixes all make the same call, and the row count of a fixes the result length.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZJn); }
	internal static Mcd.MatVal EZJnVectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZJn); }
	internal static Mcd.MatVal EZJnVectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZJn); }
	/// <summary>
	/// Unscaled J order-n vector entry points, in the same four shapes as the scaled ones above.
	/// </summary>
	internal static Mcd.MatVal ZJnVectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZJn); }
	internal static Mcd.MatVal ZJnVectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZJn); }
	internal static Mcd.MatVal ZJnScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZJn); }
	internal static Mcd.MatVal ZJnScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZJn); }
	internal static Mcd.MatVal ZJnVectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZJn); }
	internal static Mcd.MatVal ZJnVectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZJn); }
	internal static Mcd.MatVal ZJnVectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZJn); }
	/// <summary>
	/// Unscaled J0 and J1 applied to each entry of a vector.
	/// </summary>
	internal static Mcd.MatVal ZJ0VectorComplex(Mcd.MatVal a) { return ApplyVector(a, ZJ0); }
	internal static Mcd.MatVal ZJ1VectorComplex(Mcd.MatVal a) { return ApplyVector(a, ZJ1); }
	/// <summary>
	/// Scaled Y vector entry points. Negative real entries keep complex values, because the Y
	/// kernels collapse only for z&gt;=0.
	/// </summary>
	internal static Mcd.MatVal EZY0VectorComplex(Mcd.MatVal a) { return ApplyVector(a, EZY0); }
	internal static Mcd.MatVal EZY1VectorComplex(Mcd.MatVal a) { return ApplyVector(a, EZY1); }
	internal static Mcd.MatVal EZYnVectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZYn); }
	internal static Mcd.MatVal EZYnVectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZYn); }
	internal static Mcd.MatVal EZYnScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZYn); }
	internal static Mcd.MatVal EZYnScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZYn); }
	internal static Mcd.MatVal EZYnVectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZYn); }
	internal static Mcd.MatVal EZYnVectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZYn); }
	internal static Mcd.MatVal EZYnVectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZYn); }
	/// <summary>
	/// Unscaled Y order-n vector entry points. The shapes mirror the scaled group, with a as orders
	/// in the vector-scalar form and as arguments in the scalar-vector form.
	/// </summary>
	internal static Mcd.MatVal ZYnVectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZYn); }
	internal static Mcd.MatVal ZYnVectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZYn); }
	internal static Mcd.MatVal ZYnScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZYn); }
	internal static Mcd.MatVal ZYnScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZYn); }
	internal static Mcd.MatVal ZYnVectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZYn); }
	internal static Mcd.MatVal ZYnVectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZYn); }
	internal static Mcd.MatVal ZYnVectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZYn); }
	/// <summary>
	/// Unscaled Y0 and Y1 applied to each entry of a vector.
	/// </summary>
	internal static Mcd.MatVal ZY0VectorComplex(Mcd.MatVal a) { return ApplyVector(a, ZY0); }
	internal static Mcd.MatVal ZY1VectorComplex(Mcd.MatVal a) { return ApplyVector(a, ZY1); }
	/// <summary>
	/// Spherical j vector entry points. Each row's order passes through RealOrder, so one complex
	/// order entry stops the whole column.
	/// </summary>
	internal static Mcd.MatVal ZjsVectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, Zjs); }
	internal static Mcd.MatVal ZjsVectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, Zjs); }
	internal static Mcd.MatVal ZjsScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, Zjs); }
	internal static Mcd.MatVal ZjsScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, Zjs); }
	internal static Mcd.MatVal ZjsVectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zjs); }
	internal static Mcd.MatVal ZjsVectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zjs); }
	internal static Mcd.MatVal ZjsVectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zjs); }
	/// <summary>
	/// Spherical y vector entry points, with the same shapes and checks as the spherical j group.
	/// </summary>
	internal static Mcd.MatVal ZysVectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, Zys); }
	internal static Mcd.MatVal ZysVectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, Zys); }
	internal static Mcd.MatVal ZysScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, Zys); }
	internal static Mcd.MatVal ZysScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, Zys); }
	internal static Mcd.MatVal ZysVectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zys); }
	internal static Mcd.MatVal ZysVectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zys); }
	internal static Mcd.MatVal ZysVectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zys); }
	internal static Mcd.MatVal EZI0VectorComplex(Mcd.MatVal a) { return ApplyVector(a, EZI0); }
	internal static Mcd.MatVal EZI1VectorComplex(Mcd.MatVal a) { return ApplyVector(a, EZI1); }
	internal static Mcd.MatVal EZInVectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZIn); }
	internal static Mcd.MatVal EZInVectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZIn); }
	internal static Mcd.MatVal EZInScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZIn); }
	internal static Mcd.MatVal EZInScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZIn); }
	internal static Mcd.MatVal EZInVectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZIn); }
	internal static Mcd.MatVal EZInVectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZIn); }
	internal static Mcd.MatVal EZInVectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZIn); }
	internal static Mcd.MatVal ZInVectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZIn); }
	internal static Mcd.MatVal ZInVectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZIn); }
	internal static Mcd.MatVal ZInScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZIn); }
	internal static Mcd.MatVal ZInScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZIn); }
	internal static Mcd.MatVal ZInVectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZIn); }
	internal static Mcd.MatVal ZInVectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZIn); }
	internal static Mcd.MatVal ZInVectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZIn); }
	/// <summary>
	/// Unscaled I0 and I1 applied to each entry of a vector.
	/// </summary>
	internal static Mcd.MatVal ZI0VectorComplex(Mcd.MatVal a) { return ApplyVector(a, ZI0); }
	internal static Mcd.MatVal ZI1VectorComplex(Mcd.MatVal a) { return ApplyVector(a, ZI1); }
	/// <summary>
	/// Scaled K vector entry points, which collapse to real only for entries with z&gt;=0.
	/// </summary>
	internal static Mcd.MatVal EZK0VectorComplex(Mcd.MatVal a) { return ApplyVector(a, EZK0); }
	internal static Mcd.MatVal EZK1VectorComplex(Mcd.MatVal a) { return ApplyVector(a, EZK1); }
	internal static Mcd.MatVal EZKnVectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZKn); }
	internal static Mcd.MatVal EZKnVectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZKn); }
	internal static Mcd.MatVal EZKnScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZKn); }
	internal static Mcd.MatVal EZKnScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZKn); }
	internal static Mcd.MatVal EZKnVectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZKn); }
	internal static Mcd.MatVal EZKnVectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZKn); }
	internal static Mcd.MatVal EZKnVectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZKn); }
	/// <summary>
	/// Unscaled K order-n vector entry points.
	/// </summary>
	internal static Mcd.MatVal ZKnVectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZKn); }
	internal static Mcd.MatVal ZKnVectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZKn); }
	internal static Mcd.MatVal ZKnScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZKn); }
	internal static Mcd.MatVal ZKnScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZKn); }
	internal static Mcd.MatVal ZKnVectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZKn); }
	internal static Mcd.MatVal ZKnVectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZKn); }
	internal static Mcd.MatVal ZKnVectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZKn); }
	/// <summary>
	/// Unscaled K0 and K1 applied to each entry of a vector.
	/// </summary>
	internal static Mcd.MatVal ZK0VectorComplex(Mcd.MatVal a) { return ApplyVector(a, ZK0); }
	internal static Mcd.MatVal ZK1VectorComplex(Mcd.MatVal a) { return ApplyVector(a, ZK1); }
	/// <summary>
	/// Scaled first Hankel vector entry points. Every row keeps both parts of the library result.
	/// </summary>
	internal static Mcd.MatVal EZH1VectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZH1); }
	internal static Mcd.MatVal EZH1VectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZH1); }
	internal static Mcd.MatVal EZH1ScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZH1); }
	internal static Mcd.MatVal EZH1ScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZH1); }
	internal static Mcd.MatVal EZH1VectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH1); }
	internal static Mcd.MatVal EZH1VectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH1); }
	internal static Mcd.MatVal EZH1VectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH1); }
	/// <summary>
	/// Unscaled first Hankel vector entry points, in the same four shapes.
	/// </summary>
	internal static Mcd.MatVal ZH1VectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZH1); }
	internal static Mcd.MatVal ZH1VectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZH1); }
	internal static Mcd.MatVal ZH1ScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZH1); }
	internal static Mcd.MatVal ZH1ScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZH1); }
	internal static Mcd.MatVal ZH1VectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH1); }
	internal static Mcd.MatVal ZH1VectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH1); }
	internal static Mcd.MatVal ZH1VectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH1); }
	/// <summary>
	/// Scaled second Hankel vector entry points.
	/// </summary>
	internal static Mcd.MatVal EZH2VectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZH2); }
	internal static Mcd.MatVal EZH2VectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZH2); }
	internal static Mcd.MatVal EZH2ScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZH2); }
	internal static Mcd.MatVal EZH2ScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZH2); }
	internal static Mcd.MatVal EZH2VectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH2); }
	internal static Mcd.MatVal EZH2VectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH2); }
	internal static Mcd.MatVal EZH2VectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH2); }
	/// <summary>
	/// Unscaled second Hankel vector entry points.
	/// </summary>
	internal static Mcd.MatVal ZH2VectorScalarRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZH2); }
	internal static Mcd.MatVal ZH2VectorScalarComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZH2); }
	internal static Mcd.MatVal ZH2ScalarVectorRealComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZH2); }
	internal static Mcd.MatVal ZH2ScalarVectorComplex(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZH2); }
	internal static Mcd.MatVal ZH2VectorVectorRealComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH2); }
	internal static Mcd.MatVal ZH2VectorVectorComplexReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH2); }
	internal static Mcd.MatVal ZH2VectorVectorComplexComplex(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH2); }
	/// <summary>
	/// Airy vector entry points, one kernel call per row with no order.
	/// </summary>
	internal static Mcd.MatVal ZAiVectorComplex(Mcd.MatVal a) { return ApplyVector(a, ZAi); }
	internal static Mcd.MatVal ZdAiVectorComplex(Mcd.MatVal a) { return ApplyVector(a, ZdAi); }
	internal static Mcd.MatVal EZAiVectorComplex(Mcd.MatVal a) { return ApplyVector(a, EZAi); }
	internal static Mcd.MatVal EZdAiVectorComplex(Mcd.MatVal a) { return ApplyVector(a, EZdAi); }
	internal static Mcd.MatVal ZBiVectorComplex(Mcd.MatVal a) { return ApplyVector(a, ZBi); }
	internal static Mcd.MatVal ZdBiVectorComplex(Mcd.MatVal a) { return ApplyVector(a, ZdBi); }
	internal static Mcd.MatVal EZBiVectorComplex(Mcd.MatVal a) { return ApplyVector(a, EZBi); }
	internal static Mcd.MatVal EZdBiVectorComplex(Mcd.MatVal a) { return ApplyVector(a, EZdBi); }
	/// <summary>
	/// Real-suffixed vector entry points call the same helpers as the Complex ones. For a real
	/// vector, a null m_iarr makes each z have a zero imaginary part, which lets RealWhereReal drop
	/// the imaginary residue where the kernel's flag allows.
	/// </summary>
	internal static Mcd.MatVal EZJ0VectorReal(Mcd.MatVal a) { return ApplyVector(a, EZJ0); }
	internal static Mcd.MatVal EZJ1VectorReal(Mcd.MatVal a) { return ApplyVector(a, EZJ1); }
	/// <summary>
	/// RealReal vector-vector and vector-scalar shapes for scaled J. The orders come from a in
	/// both.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZJn); }
	internal static Mcd.MatVal EZJnVectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZJn); }
	/// <summary>
	/// Unscaled J RealReal shapes: a carries the orders and the second input carries z.
	/// </summary>
	internal static Mcd.MatVal ZJnVectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZJn); }
	internal static Mcd.MatVal ZJnVectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZJn); }
	/// <summary>
	/// Real-vector J0 and J1, real on every real entry because the order is an integer.
	/// </summary>
	internal static Mcd.MatVal ZJ0VectorReal(Mcd.MatVal a) { return ApplyVector(a, ZJ0); }
	internal static Mcd.MatVal ZJ1VectorReal(Mcd.MatVal a) { return ApplyVector(a, ZJ1); }
	/// <summary>
	/// Real-vector Y0 and Y1. Negative entries still come back complex.
	/// </summary>
	internal static Mcd.MatVal EZY0VectorReal(Mcd.MatVal a) { return ApplyVector(a, EZY0); }
	internal static Mcd.MatVal EZY1VectorReal(Mcd.MatVal a) { return ApplyVector(a, EZY1); }
	/// <summary>
	/// Y order-n RealReal shapes, scaled and unscaled.
	/// </summary>
	internal static Mcd.MatVal EZYnVectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZYn); }
	internal static Mcd.MatVal EZYnVectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZYn); }
	internal static Mcd.MatVal ZYnVectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZYn); }
	internal static Mcd.MatVal ZYnVectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZYn); }
	/// <summary>
	/// Unscaled Y0 and Y1 on a real vector.
	/// </summary>
	internal static Mcd.MatVal ZY0VectorReal(Mcd.MatVal a) { return ApplyVector(a, ZY0); }
	internal static Mcd.MatVal ZY1VectorReal(Mcd.MatVal a) { return ApplyVector(a, ZY1); }
	/// <summary>
	/// Spherical RealReal shapes. With real inputs, integer orders or z&gt;=0 give real rows.
	/// </summary>
	internal static Mcd.MatVal ZjsVectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zjs); }
	internal static Mcd.MatVal ZjsVectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, Zjs); }
	internal static Mcd.MatVal ZysVectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zys); }
	internal static Mcd.MatVal ZysVectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, Zys); }
	/// <summary>
	/// I-family Real shapes: fixed orders first, then order-n pairs with a as the orders.
	/// </summary>
	internal static Mcd.MatVal EZI0VectorReal(Mcd.MatVal a) { return ApplyVector(a, EZI0); }
	internal static Mcd.MatVal EZI1VectorReal(Mcd.MatVal a) { return ApplyVector(a, EZI1); }
	internal static Mcd.MatVal EZInVectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZIn); }
	internal static Mcd.MatVal EZInVectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZIn); }
	internal static Mcd.MatVal ZInVectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZIn); }
	internal static Mcd.MatVal ZInVectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZIn); }
	/// <summary>
	/// Unscaled I0 and I1 on a real vector.
	/// </summary>
	internal static Mcd.MatVal ZI0VectorReal(Mcd.MatVal a) { return ApplyVector(a, ZI0); }
	internal static Mcd.MatVal ZI1VectorReal(Mcd.MatVal a) { return ApplyVector(a, ZI1); }
	/// <summary>
	/// K-family Real shapes, collapsed only where the entry is z&gt;=0.
	/// </summary>
	internal static Mcd.MatVal EZK0VectorReal(Mcd.MatVal a) { return ApplyVector(a, EZK0); }
	internal static Mcd.MatVal EZK1VectorReal(Mcd.MatVal a) { return ApplyVector(a, EZK1); }
	internal static Mcd.MatVal EZKnVectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZKn); }
	internal static Mcd.MatVal EZKnVectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZKn); }
	/// <summary>
	/// Unscaled K order-n RealReal shapes.
	/// </summary>
	internal static Mcd.MatVal ZKnVectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZKn); }
	internal static Mcd.MatVal ZKnVectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZKn); }
	/// <summary>
	/// Unscaled K0 and K1 on a real vector.
	/// </summary>
	internal static Mcd.MatVal ZK0VectorReal(Mcd.MatVal a) { return ApplyVector(a, ZK0); }
	internal static Mcd.MatVal ZK1VectorReal(Mcd.MatVal a) { return ApplyVector(a, ZK1); }
	/// <summary>
	/// Hankel RealReal shapes return complex rows even for real inputs, because those kernels never
	/// call RealWhereReal.
	/// </summary>
	internal static Mcd.MatVal EZH1VectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH1); }
	internal static Mcd.MatVal EZH1VectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZH1); }
	internal static Mcd.MatVal ZH1VectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH1); }
	internal static Mcd.MatVal ZH1VectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZH1); }
	/// <summary>
	/// Second Hankel RealReal shapes, also left fully complex.
	/// </summary>
	internal static Mcd.MatVal EZH2VectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH2); }
	internal static Mcd.MatVal EZH2VectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZH2); }
	internal static Mcd.MatVal ZH2VectorVectorRealReal(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH2); }
	internal static Mcd.MatVal ZH2VectorScalarRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZH2); }
	/// <summary>
	/// Airy Real shapes. Ai, Bi and their unscaled derivatives are real for any real entry, while
	/// scaled Ai needs z&gt;=0.
	/// </summary>
	internal static Mcd.MatVal ZAiVectorReal(Mcd.MatVal a) { return ApplyVector(a, ZAi); }
	internal static Mcd.MatVal ZdAiVectorReal(Mcd.MatVal a) { return ApplyVector(a, ZdAi); }
	/// <summary>
	/// Scaled Ai and its derivative on a real vector. Negative entries stay complex.
	/// </summary>
	internal static Mcd.MatVal EZAiVectorReal(Mcd.MatVal a) { return ApplyVector(a, EZAi); }
	internal static Mcd.MatVal EZdAiVectorReal(Mcd.MatVal a) { return ApplyVector(a, EZdAi); }
	/// <summary>
	/// Bi forms on a real vector, real everywhere including the scaled ones.
	/// </summary>
	internal static Mcd.MatVal ZBiVectorReal(Mcd.MatVal a) { return ApplyVector(a, ZBi); }
	internal static Mcd.MatVal ZdBiVectorReal(Mcd.MatVal a) { return ApplyVector(a, ZdBi); }
	internal static Mcd.MatVal EZBiVectorReal(Mcd.MatVal a) { return ApplyVector(a, EZBi); }
	internal static Mcd.MatVal EZdBiVectorReal(Mcd.MatVal a) { return ApplyVector(a, EZdBi); }
	/// <summary>
	/// RealReal scalar-vector forms: a is the vector of z values and b the single order, checked
	/// once for each row.
	/// </summary>
	internal static Mcd.MatVal EZJnScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZJn); }
	internal static Mcd.MatVal ZJnScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZJn); }
	/// <summary>
	/// Y scalar-vector RealReal forms, same layout with a as arguments and b as the order.
	/// </summary>
	internal static Mcd.MatVal EZYnScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZYn); }
	internal static Mcd.MatVal ZYnScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZYn); }
	/// <summary>
	/// Spherical scalar-vector RealReal forms.
	/// </summary>
	internal static Mcd.MatVal ZjsScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, Zjs); }
	internal static Mcd.MatVal ZysScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, Zys); }
	internal static Mcd.MatVal EZInScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZIn); }
	internal static Mcd.MatVal ZInScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZIn); }
	internal static Mcd.MatVal EZKnScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZKn); }
	internal static Mcd.MatVal ZKnScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZKn); }
	/// <summary>
	/// Hankel scalar-vector RealReal forms, left fully complex.
	/// </summary>
	internal static Mcd.MatVal EZH1ScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZH1); }
	internal static Mcd.MatVal ZH1ScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZH1); }
	internal static Mcd.MatVal EZH2ScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, EZH2); }
	internal static Mcd.MatVal ZH2ScalarVectorRealReal(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyScalarVector(a, b, ZH2); }
	/// <summary>
	/// Swapped scalar forms pass b as the order and a as z. For example, a=3 and b=0.5 computes the
	/// kernel at order 0.5 and z=3, and a complex b is what gets rejected.
	/// </summary>
	internal static Mcd.NumVal EZJnScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, EZJn); }
	internal static Mcd.NumVal ZJnScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, ZJn); }
	/// <summary>
	/// Swapped Y forms, with b as the order.
	/// </summary>
	internal static Mcd.NumVal EZYnScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, EZYn); }
	internal static Mcd.NumVal ZYnScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, ZYn); }
	/// <summary>
	/// Swapped spherical forms, with b as the order.
	/// </summary>
	internal static Mcd.NumVal ZjsScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, Zjs); }
	internal static Mcd.NumVal ZysScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, Zys); }
	internal static Mcd.NumVal EZInScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, EZIn); }
	internal static Mcd.NumVal ZInScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, ZIn); }
	internal static Mcd.NumVal EZKnScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, EZKn); }
	internal static Mcd.NumVal ZKnScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, ZKn); }
	/// <summary>
	/// Swapped Hankel forms. b's order is still checked real, and the result is not collapsed.
	/// </summary>
	internal static Mcd.NumVal EZH1ScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, EZH1); }
	internal static Mcd.NumVal ZH1ScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, ZH1); }
	internal static Mcd.NumVal EZH2ScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, EZH2); }
	internal static Mcd.NumVal ZH2ScalarScalarSwapped(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(b, a, ZH2); }
	/// <summary>
	/// Copy in these names changes nothing on the path: each makes the same call with the same
	/// arguments as the entry point without Copy, with a as the orders and b as z.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZJn); }
	internal static Mcd.MatVal EZJnVectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZJn); }
	/// <summary>
	/// Swapped vector-vector Copy forms hand (b, a) to ApplyVectorVector. So b supplies the orders
	/// and the row count, and a supplies the z values and needs at least as many entries as b.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZJn); }
	internal static Mcd.MatVal EZJnVectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZJn); }
	internal static Mcd.MatVal EZJnVectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZJn); }
	/// <summary>
	/// Unscaled J Copy forms: vector-scalar with a as orders, and swapped vector-vector with b as
	/// orders.
	/// </summary>
	internal static Mcd.MatVal ZJnVectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZJn); }
	internal static Mcd.MatVal ZJnVectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZJn); }
	internal static Mcd.MatVal ZJnVectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZJn); }
	internal static Mcd.MatVal ZJnVectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZJn); }
	internal static Mcd.MatVal ZJnVectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZJn); }
	/// <summary>
	/// Scaled Y Copy forms, with the same argument roles as the J Copy group.
	/// </summary>
	internal static Mcd.MatVal EZYnVectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZYn); }
	internal static Mcd.MatVal EZYnVectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZYn); }
	internal static Mcd.MatVal EZYnVectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZYn); }
	internal static Mcd.MatVal EZYnVectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZYn); }
	internal static Mcd.MatVal EZYnVectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZYn); }
	/// <summary>
	/// Unscaled Y Copy forms.
	/// </summary>
	internal static Mcd.MatVal ZYnVectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZYn); }
	internal static Mcd.MatVal ZYnVectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZYn); }
	internal static Mcd.MatVal ZYnVectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZYn); }
	internal static Mcd.MatVal ZYnVectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZYn); }
	internal static Mcd.MatVal ZYnVectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZYn); }
	/// <summary>
	/// Spherical j Copy forms.
	/// </summary>
	internal static Mcd.MatVal ZjsVectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, Zjs); }
	internal static Mcd.MatVal ZjsVectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, Zjs); }
	internal static Mcd.MatVal ZjsVectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, Zjs); }
	internal static Mcd.MatVal ZjsVectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, Zjs); }
	internal static Mcd.MatVal ZjsVectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, Zjs); }
	/// <summary>
	/// Spherical y Copy forms.
	/// </summary>
	internal static Mcd.MatVal ZysVectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, Zys); }
	internal static Mcd.MatVal ZysVectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, Zys); }
	internal static Mcd.MatVal ZysVectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, Zys); }
	internal static Mcd.MatVal ZysVectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, Zys); }
	internal static Mcd.MatVal ZysVectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, Zys); }
	/// <summary>
	/// Scaled I Copy forms. The swapped ones read orders from b and take their length from b.
	/// </summary>
	internal static Mcd.MatVal EZInVectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZIn); }
	internal static Mcd.MatVal EZInVectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZIn); }
	internal static Mcd.MatVal EZInVectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZIn); }
	internal static Mcd.MatVal EZInVectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZIn); }
	internal static Mcd.MatVal EZInVectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZIn); }
	/// <summary>
	/// Unscaled I Copy forms.
	/// </summary>
	internal static Mcd.MatVal ZInVectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZIn); }
	internal static Mcd.MatVal ZInVectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZIn); }
	internal static Mcd.MatVal ZInVectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZIn); }
	internal static Mcd.MatVal ZInVectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZIn); }
	internal static Mcd.MatVal ZInVectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZIn); }
	/// <summary>
	/// Scaled K Copy forms.
	/// </summary>
	internal static Mcd.MatVal EZKnVectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZKn); }
	internal static Mcd.MatVal EZKnVectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZKn); }
	internal static Mcd.MatVal EZKnVectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZKn); }
	internal static Mcd.MatVal EZKnVectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZKn); }
	internal static Mcd.MatVal EZKnVectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZKn); }
	/// <summary>
	/// Unscaled K Copy forms.
	/// </summary>
	internal static Mcd.MatVal ZKnVectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZKn); }
	internal static Mcd.MatVal ZKnVectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZKn); }
	internal static Mcd.MatVal ZKnVectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZKn); }
	internal static Mcd.MatVal ZKnVectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZKn); }
	internal static Mcd.MatVal ZKnVectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZKn); }
	/// <summary>
	/// Scaled first Hankel Copy forms, fully complex like the others in that family.
	/// </summary>
	internal static Mcd.MatVal EZH1VectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZH1); }
	internal static Mcd.MatVal EZH1VectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZH1); }
	internal static Mcd.MatVal EZH1VectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZH1); }
	internal static Mcd.MatVal EZH1VectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZH1); }
	internal static Mcd.MatVal EZH1VectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZH1); }
	/// <summary>
	/// Unscaled first Hankel Copy forms.
	/// </summary>
	internal static Mcd.MatVal ZH1VectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZH1); }
	internal static Mcd.MatVal ZH1VectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZH1); }
	internal static Mcd.MatVal ZH1VectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZH1); }
	internal static Mcd.MatVal ZH1VectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZH1); }
	internal static Mcd.MatVal ZH1VectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZH1); }
	/// <summary>
	/// Scaled second Hankel Copy forms.
	/// </summary>
	internal static Mcd.MatVal EZH2VectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZH2); }
	internal static Mcd.MatVal EZH2VectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, EZH2); }
	internal static Mcd.MatVal EZH2VectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZH2); }
	internal static Mcd.MatVal EZH2VectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZH2); }
	internal static Mcd.MatVal EZH2VectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZH2); }
	/// <summary>
	/// Unscaled second Hankel Copy forms.
	/// </summary>
	internal static Mcd.MatVal ZH2VectorScalarRealComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZH2); }
	internal static Mcd.MatVal ZH2VectorScalarComplexCopy(Mcd.MatVal a, ref Mcd.num_val b) { return ApplyVectorScalar(a, b, ZH2); }
	internal static Mcd.MatVal ZH2VectorVectorSwappedRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZH2); }
	internal static Mcd.MatVal ZH2VectorVectorSwappedComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZH2); }
	internal static Mcd.MatVal ZH2VectorVectorSwappedComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZH2); }
	/// <summary>
	/// Swapped RealReal Copy forms: b gives the orders and fixes the result length, and a gives the
	/// z values at the same row indices.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZJn); }
	internal static Mcd.MatVal ZJnVectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZJn); }
	internal static Mcd.MatVal EZYnVectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZYn); }
	internal static Mcd.MatVal ZYnVectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZYn); }
	internal static Mcd.MatVal ZjsVectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, Zjs); }
	internal static Mcd.MatVal ZysVectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, Zys); }
	internal static Mcd.MatVal EZInVectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZIn); }
	internal static Mcd.MatVal ZInVectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZIn); }
	internal static Mcd.MatVal EZKnVectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZKn); }
	internal static Mcd.MatVal ZKnVectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZKn); }
	/// <summary>
	/// Swapped RealReal Copy forms for both Hankel functions, returned with both parts intact.
	/// </summary>
	internal static Mcd.MatVal EZH1VectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZH1); }
	internal static Mcd.MatVal ZH1VectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZH1); }
	internal static Mcd.MatVal EZH2VectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, EZH2); }
	internal static Mcd.MatVal ZH2VectorVectorSwappedRealRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(b, a, ZH2); }
	/// <summary>
	/// Scalar-scalar Copy forms are unswapped: a is the order and b is z, exactly as in the forms
	/// without Copy.
	/// </summary>
	internal static Mcd.NumVal EZJnScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, EZJn); }
	internal static Mcd.NumVal ZJnScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, ZJn); }
	internal static Mcd.NumVal EZYnScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, EZYn); }
	internal static Mcd.NumVal ZYnScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, ZYn); }
	/// <summary>
	/// Spherical and I/K scalar-scalar Copy forms, with a as the order.
	/// </summary>
	internal static Mcd.NumVal ZjsScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, Zjs); }
	internal static Mcd.NumVal ZysScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, Zys); }
	internal static Mcd.NumVal EZInScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, EZIn); }
	internal static Mcd.NumVal ZInScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, ZIn); }
	internal static Mcd.NumVal EZKnScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, EZKn); }
	internal static Mcd.NumVal ZKnScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, ZKn); }
	/// <summary>
	/// Hankel scalar-scalar Copy forms, which check the order and return the complex result
	/// untouched.
	/// </summary>
	internal static Mcd.NumVal EZH1ScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, EZH1); }
	internal static Mcd.NumVal ZH1ScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, ZH1); }
	internal static Mcd.NumVal EZH2ScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, EZH2); }
	internal static Mcd.NumVal ZH2ScalarScalarCopy(Mcd.NumVal a, Mcd.NumVal b) { return ApplyScalarScalar(a, b, ZH2); }
	/// <summary>
	/// Unswapped vector-vector Copy forms: orders come from a and z values from b, with the length
	/// taken from a.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZJn); }
	internal static Mcd.MatVal EZJnVectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZJn); }
	internal static Mcd.MatVal EZJnVectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZJn); }
	internal static Mcd.MatVal ZJnVectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZJn); }
	internal static Mcd.MatVal ZJnVectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZJn); }
	internal static Mcd.MatVal ZJnVectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZJn); }
	/// <summary>
	/// Y vector-vector Copy forms, a as orders.
	/// </summary>
	internal static Mcd.MatVal EZYnVectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZYn); }
	internal static Mcd.MatVal EZYnVectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZYn); }
	internal static Mcd.MatVal EZYnVectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZYn); }
	internal static Mcd.MatVal ZYnVectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZYn); }
	internal static Mcd.MatVal ZYnVectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZYn); }
	internal static Mcd.MatVal ZYnVectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZYn); }
	/// <summary>
	/// Spherical vector-vector Copy forms, a as orders.
	/// </summary>
	internal static Mcd.MatVal ZjsVectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zjs); }
	internal static Mcd.MatVal ZjsVectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zjs); }
	internal static Mcd.MatVal ZjsVectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zjs); }
	internal static Mcd.MatVal ZysVectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zys); }
	internal static Mcd.MatVal ZysVectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zys); }
	internal static Mcd.MatVal ZysVectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, Zys); }
	internal static Mcd.MatVal EZInVectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZIn); }
	internal static Mcd.MatVal EZInVectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZIn); }
	internal static Mcd.MatVal EZInVectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZIn); }
	internal static Mcd.MatVal ZInVectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZIn); }
	internal static Mcd.MatVal ZInVectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZIn); }
	internal static Mcd.MatVal ZInVectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZIn); }
	internal static Mcd.MatVal EZKnVectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZKn); }
	internal static Mcd.MatVal EZKnVectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZKn); }
	internal static Mcd.MatVal EZKnVectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZKn); }
	internal static Mcd.MatVal ZKnVectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZKn); }
	internal static Mcd.MatVal ZKnVectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZKn); }
	internal static Mcd.MatVal ZKnVectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZKn); }
	/// <summary>
	/// Hankel vector-vector Copy forms. Every row keeps the library's complex value.
	/// </summary>
	internal static Mcd.MatVal EZH1VectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH1); }
	internal static Mcd.MatVal EZH1VectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH1); }
	internal static Mcd.MatVal EZH1VectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH1); }
	internal static Mcd.MatVal ZH1VectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH1); }
	internal static Mcd.MatVal ZH1VectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH1); }
	internal static Mcd.MatVal ZH1VectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH1); }
	/// <summary>
	/// Second Hankel vector-vector Copy forms, a as orders and b as z values.
	/// </summary>
	internal static Mcd.MatVal EZH2VectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH2); }
	internal static Mcd.MatVal EZH2VectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH2); }
	internal static Mcd.MatVal EZH2VectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, EZH2); }
	internal static Mcd.MatVal ZH2VectorVectorRealComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH2); }
	internal static Mcd.MatVal ZH2VectorVectorComplexRealCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH2); }
	internal static Mcd.MatVal ZH2VectorVectorComplexComplexCopy(Mcd.MatVal a, Mcd.MatVal b) { return ApplyVectorVector(a, b, ZH2); }
}
