// The leaves of the Bessel-family kernels: each function of Elveno.Bessel computed by
// MathNet.Numerics for a complex argument z and a real order n (argument 1), and the element-wise
// shapes that apply it to a scalar, a column vector, a vector and a scalar, or two vectors. Where
// the inputs are real and the function is real there, the value comes back real.
using System;
using System.Numerics;
using SF = MathNet.Numerics.SpecialFunctions;

internal partial class Module1
{
	static Complex Z(Mcd.num_val v) { return new Complex(v.rp, v.ip); }
	static Complex Z(Mcd.MatVal a, int i) { return new Complex(a.m_rarr[a.m_offset + i], a.m_iarr == null ? 0.0 : a.m_iarr[a.m_offset + i]); }

	static double N(Complex n)
	{
		if (n.Imaginary != 0.0)
		{
			Mpl.Run.AppException.Raise("must be real", 1u);
		}
		return n.Real;
	}

	static Complex R(Complex z, Complex w, bool real) { return z.Imaginary == 0.0 && real ? w.Real : w; }
	static Mcd.NumVal W(Complex w) { return new Mcd.NumVal(w.Real, w.Imaginary); }

	static Mcd.MatVal L(int m, Func<int, Complex> f)
	{
		Mcd.MatVal r = new Mcd.MatVal(m, 1);
		for (int i = 0; i < m; i++)
		{
			r.set___nd4735e3a265e16eee03f5971(i, 0, W(f(i)));
		}
		return r;
	}

	static Mcd.NumVal S(Mcd.NumVal a, Func<Complex, Complex> f) { return W(f(Z(a.Data))); }
	static Mcd.NumVal S(Mcd.NumVal a, Mcd.NumVal b, Func<double, Complex, Complex> f) { return W(f(N(Z(a.Data)), Z(b.Data))); }
	static Mcd.MatVal V(Mcd.MatVal a, Func<Complex, Complex> f) { return L(a.Data.m_rows, i => f(Z(a, i))); }
	static Mcd.MatVal VS(Mcd.MatVal a, Mcd.num_val b, Func<double, Complex, Complex> f) { return L(a.Data.m_rows, i => f(N(Z(a, i)), Z(b))); }
	static Mcd.MatVal SV(Mcd.MatVal a, Mcd.num_val b, Func<double, Complex, Complex> f) { return L(a.Data.m_rows, i => f(N(Z(b)), Z(a, i))); }
	static Mcd.MatVal VV(Mcd.MatVal a, Mcd.MatVal b, Func<double, Complex, Complex> f) { return L(a.Data.m_rows, i => f(N(Z(a, i)), Z(b, i))); }

	static Complex EZJn(double n, Complex z) { return R(z, SF.BesselJScaled(n, z), z.Real >= 0 || n % 1 == 0); }
	static Complex ZJn(double n, Complex z) { return R(z, SF.BesselJ(n, z), z.Real >= 0 || n % 1 == 0); }
	static Complex EZYn(double n, Complex z) { return R(z, SF.BesselYScaled(n, z), z.Real >= 0); }
	static Complex ZYn(double n, Complex z) { return R(z, SF.BesselY(n, z), z.Real >= 0); }
	static Complex Zjs(double n, Complex z) { return R(z, SF.SphericalBesselJ(n, z), z.Real >= 0 || n % 1 == 0); }
	static Complex Zys(double n, Complex z) { return R(z, SF.SphericalBesselY(n, z), z.Real >= 0 || n % 1 == 0); }
	static Complex EZIn(double n, Complex z) { return R(z, SF.BesselIScaled(n, z), z.Real >= 0 || n % 1 == 0); }
	static Complex ZIn(double n, Complex z) { return R(z, SF.BesselI(n, z), z.Real >= 0 || n % 1 == 0); }
	static Complex EZKn(double n, Complex z) { return R(z, SF.BesselKScaled(n, z), z.Real >= 0); }
	static Complex ZKn(double n, Complex z) { return R(z, SF.BesselK(n, z), z.Real >= 0); }
	static Complex EZH1(double n, Complex z) { return SF.HankelH1Scaled(n, z); }
	static Complex ZH1(double n, Complex z) { return SF.HankelH1(n, z); }
	static Complex EZH2(double n, Complex z) { return SF.HankelH2Scaled(n, z); }
	static Complex ZH2(double n, Complex z) { return SF.HankelH2(n, z); }
	static Complex EZJ0(Complex z) { return EZJn(0, z); }
	static Complex EZJ1(Complex z) { return EZJn(1, z); }
	static Complex ZJ0(Complex z) { return ZJn(0, z); }
	static Complex ZJ1(Complex z) { return ZJn(1, z); }
	static Complex EZY0(Complex z) { return EZYn(0, z); }
	static Complex EZY1(Complex z) { return EZYn(1, z); }
	static Complex ZY0(Complex z) { return ZYn(0, z); }
	static Complex ZY1(Complex z) { return ZYn(1, z); }
	static Complex EZI0(Complex z) { return EZIn(0, z); }
	static Complex EZI1(Complex z) { return EZIn(1, z); }
	static Complex ZI0(Complex z) { return ZIn(0, z); }
	static Complex ZI1(Complex z) { return ZIn(1, z); }
	static Complex EZK0(Complex z) { return EZKn(0, z); }
	static Complex EZK1(Complex z) { return EZKn(1, z); }
	static Complex ZK0(Complex z) { return ZKn(0, z); }
	static Complex ZK1(Complex z) { return ZKn(1, z); }
	static Complex ZAi(Complex z) { return R(z, SF.AiryAi(z), true); }
	static Complex ZdAi(Complex z) { return R(z, SF.AiryAiPrime(z), true); }
	static Complex EZAi(Complex z) { return R(z, SF.AiryAiScaled(z), z.Real >= 0); }
	static Complex EZdAi(Complex z) { return R(z, SF.AiryAiPrimeScaled(z), z.Real >= 0); }
	static Complex ZBi(Complex z) { return R(z, SF.AiryBi(z), true); }
	static Complex ZdBi(Complex z) { return R(z, SF.AiryBiPrime(z), true); }
	static Complex EZBi(Complex z) { return R(z, SF.AiryBiScaled(z), true); }
	static Complex EZdBi(Complex z) { return R(z, SF.AiryBiPrimeScaled(z), true); }

	internal static Mcd.NumVal EZJ0Scalar(Mcd.NumVal a) { return S(a, EZJ0); }
	internal static Mcd.NumVal EZJ1Scalar(Mcd.NumVal a) { return S(a, EZJ1); }
	internal static Mcd.NumVal EZJnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, EZJn); }
	internal static Mcd.NumVal ZJnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, ZJn); }
	internal static Mcd.NumVal ZJ0Scalar(Mcd.NumVal a) { return S(a, ZJ0); }
	internal static Mcd.NumVal ZJ1Scalar(Mcd.NumVal a) { return S(a, ZJ1); }
	internal static Mcd.NumVal EZY0Scalar(Mcd.NumVal a) { return S(a, EZY0); }
	internal static Mcd.NumVal EZY1Scalar(Mcd.NumVal a) { return S(a, EZY1); }
	internal static Mcd.NumVal EZYnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, EZYn); }
	internal static Mcd.NumVal ZYnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, ZYn); }
	internal static Mcd.NumVal ZY0Scalar(Mcd.NumVal a) { return S(a, ZY0); }
	internal static Mcd.NumVal ZY1Scalar(Mcd.NumVal a) { return S(a, ZY1); }
	internal static Mcd.NumVal ZjsScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, Zjs); }
	internal static Mcd.NumVal ZysScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, Zys); }
	internal static Mcd.NumVal EZI0Scalar(Mcd.NumVal a) { return S(a, EZI0); }
	internal static Mcd.NumVal EZI1Scalar(Mcd.NumVal a) { return S(a, EZI1); }
	internal static Mcd.NumVal EZInScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, EZIn); }
	internal static Mcd.NumVal ZInScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, ZIn); }
	internal static Mcd.NumVal ZI0Scalar(Mcd.NumVal a) { return S(a, ZI0); }
	internal static Mcd.NumVal ZI1Scalar(Mcd.NumVal a) { return S(a, ZI1); }
	internal static Mcd.NumVal EZK0Scalar(Mcd.NumVal a) { return S(a, EZK0); }
	internal static Mcd.NumVal EZK1Scalar(Mcd.NumVal a) { return S(a, EZK1); }
	internal static Mcd.NumVal EZKnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, EZKn); }
	internal static Mcd.NumVal ZKnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, ZKn); }
	internal static Mcd.NumVal ZK0Scalar(Mcd.NumVal a) { return S(a, ZK0); }
	internal static Mcd.NumVal ZK1Scalar(Mcd.NumVal a) { return S(a, ZK1); }
	internal static Mcd.NumVal EZH1ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, EZH1); }
	internal static Mcd.NumVal ZH1ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, ZH1); }
	internal static Mcd.NumVal EZH2ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, EZH2); }
	internal static Mcd.NumVal ZH2ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, ZH2); }
	internal static Mcd.NumVal ZAiScalar(Mcd.NumVal a) { return S(a, ZAi); }
	internal static Mcd.NumVal ZdAiScalar(Mcd.NumVal a) { return S(a, ZdAi); }
	internal static Mcd.NumVal EZAiScalar(Mcd.NumVal a) { return S(a, EZAi); }
	internal static Mcd.NumVal EZdAiScalar(Mcd.NumVal a) { return S(a, EZdAi); }
	internal static Mcd.NumVal ZBiScalar(Mcd.NumVal a) { return S(a, ZBi); }
	internal static Mcd.NumVal ZdBiScalar(Mcd.NumVal a) { return S(a, ZdBi); }
	internal static Mcd.NumVal EZBiScalar(Mcd.NumVal a) { return S(a, EZBi); }
	internal static Mcd.NumVal EZdBiScalar(Mcd.NumVal a) { return S(a, EZdBi); }
	internal static Mcd.MatVal lg(Mcd.MatVal a) { return V(a, EZJ0); }
	internal static Mcd.MatVal li(Mcd.MatVal a) { return V(a, EZJ1); }
	internal static Mcd.MatVal lk(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZJn); }
	internal static Mcd.MatVal ll(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZJn); }
	internal static Mcd.MatVal ln(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZJn); }
	internal static Mcd.MatVal lo(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZJn); }
	internal static Mcd.MatVal lq(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZJn); }
	internal static Mcd.MatVal lr(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZJn); }
	internal static Mcd.MatVal ls(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZJn); }
	internal static Mcd.MatVal lu(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZJn); }
	internal static Mcd.MatVal lv(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZJn); }
	internal static Mcd.MatVal lx(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZJn); }
	internal static Mcd.MatVal ly(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZJn); }
	internal static Mcd.MatVal ma(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZJn); }
	internal static Mcd.MatVal mb(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZJn); }
	internal static Mcd.MatVal mc(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZJn); }
	internal static Mcd.MatVal me(Mcd.MatVal a) { return V(a, ZJ0); }
	internal static Mcd.MatVal mg(Mcd.MatVal a) { return V(a, ZJ1); }
	internal static Mcd.MatVal mi(Mcd.MatVal a) { return V(a, EZY0); }
	internal static Mcd.MatVal mk(Mcd.MatVal a) { return V(a, EZY1); }
	internal static Mcd.MatVal mm(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZYn); }
	internal static Mcd.MatVal mn(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZYn); }
	internal static Mcd.MatVal mp(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZYn); }
	internal static Mcd.MatVal mq(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZYn); }
	internal static Mcd.MatVal ms(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZYn); }
	internal static Mcd.MatVal mt(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZYn); }
	internal static Mcd.MatVal mu(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZYn); }
	internal static Mcd.MatVal mw(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZYn); }
	internal static Mcd.MatVal my(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZYn); }
	internal static Mcd.MatVal na(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZYn); }
	internal static Mcd.MatVal nb(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZYn); }
	internal static Mcd.MatVal nd(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZYn); }
	internal static Mcd.MatVal ne(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZYn); }
	internal static Mcd.MatVal nf(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZYn); }
	internal static Mcd.MatVal nh(Mcd.MatVal a) { return V(a, ZY0); }
	internal static Mcd.MatVal nj(Mcd.MatVal a) { return V(a, ZY1); }
	internal static Mcd.MatVal nl(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, Zjs); }
	internal static Mcd.MatVal nm(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, Zjs); }
	internal static Mcd.MatVal no(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, Zjs); }
	internal static Mcd.MatVal np(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, Zjs); }
	internal static Mcd.MatVal nr(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zjs); }
	internal static Mcd.MatVal ns(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zjs); }
	internal static Mcd.MatVal nt(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zjs); }
	internal static Mcd.MatVal nv(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, Zys); }
	internal static Mcd.MatVal nw(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, Zys); }
	internal static Mcd.MatVal ny(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, Zys); }
	internal static Mcd.MatVal nz(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, Zys); }
	internal static Mcd.MatVal ob(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zys); }
	internal static Mcd.MatVal oc(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zys); }
	internal static Mcd.MatVal od(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zys); }
	internal static Mcd.MatVal of(Mcd.MatVal a) { return V(a, EZI0); }
	internal static Mcd.MatVal oh(Mcd.MatVal a) { return V(a, EZI1); }
	internal static Mcd.MatVal oj(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZIn); }
	internal static Mcd.MatVal ok(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZIn); }
	internal static Mcd.MatVal om(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZIn); }
	internal static Mcd.MatVal oo(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZIn); }
	internal static Mcd.MatVal oq(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZIn); }
	internal static Mcd.MatVal os(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZIn); }
	internal static Mcd.MatVal ot(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZIn); }
	internal static Mcd.MatVal ov(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZIn); }
	internal static Mcd.MatVal ow(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZIn); }
	internal static Mcd.MatVal oy(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZIn); }
	internal static Mcd.MatVal oz(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZIn); }
	internal static Mcd.MatVal pb(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZIn); }
	internal static Mcd.MatVal pc(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZIn); }
	internal static Mcd.MatVal pd(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZIn); }
	internal static Mcd.MatVal pf(Mcd.MatVal a) { return V(a, ZI0); }
	internal static Mcd.MatVal ph(Mcd.MatVal a) { return V(a, ZI1); }
	internal static Mcd.MatVal pj(Mcd.MatVal a) { return V(a, EZK0); }
	internal static Mcd.MatVal pl(Mcd.MatVal a) { return V(a, EZK1); }
	internal static Mcd.MatVal pn(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZKn); }
	internal static Mcd.MatVal po(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZKn); }
	internal static Mcd.MatVal pq(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZKn); }
	internal static Mcd.MatVal pr(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZKn); }
	internal static Mcd.MatVal pt(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZKn); }
	internal static Mcd.MatVal pu(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZKn); }
	internal static Mcd.MatVal pv(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZKn); }
	internal static Mcd.MatVal px(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZKn); }
	internal static Mcd.MatVal py(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZKn); }
	internal static Mcd.MatVal qa(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZKn); }
	internal static Mcd.MatVal qb(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZKn); }
	internal static Mcd.MatVal qd(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZKn); }
	internal static Mcd.MatVal qe(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZKn); }
	internal static Mcd.MatVal qf(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZKn); }
	internal static Mcd.MatVal qh(Mcd.MatVal a) { return V(a, ZK0); }
	internal static Mcd.MatVal qj(Mcd.MatVal a) { return V(a, ZK1); }
	internal static Mcd.MatVal ql(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZH1); }
	internal static Mcd.MatVal qm(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZH1); }
	internal static Mcd.MatVal qo(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZH1); }
	internal static Mcd.MatVal qp(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZH1); }
	internal static Mcd.MatVal qr(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH1); }
	internal static Mcd.MatVal qs(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH1); }
	internal static Mcd.MatVal qt(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH1); }
	internal static Mcd.MatVal qv(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZH1); }
	internal static Mcd.MatVal qw(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZH1); }
	internal static Mcd.MatVal qy(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZH1); }
	internal static Mcd.MatVal qz(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZH1); }
	internal static Mcd.MatVal rb(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH1); }
	internal static Mcd.MatVal rc(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH1); }
	internal static Mcd.MatVal rd(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH1); }
	internal static Mcd.MatVal rf(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZH2); }
	internal static Mcd.MatVal rg(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZH2); }
	internal static Mcd.MatVal ri(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZH2); }
	internal static Mcd.MatVal rj(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZH2); }
	internal static Mcd.MatVal rl(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH2); }
	internal static Mcd.MatVal rm(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH2); }
	internal static Mcd.MatVal rn(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH2); }
	internal static Mcd.MatVal rq(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZH2); }
	internal static Mcd.MatVal rr(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZH2); }
	internal static Mcd.MatVal rt(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZH2); }
	internal static Mcd.MatVal ru(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZH2); }
	internal static Mcd.MatVal rw(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH2); }
	internal static Mcd.MatVal rx(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH2); }
	internal static Mcd.MatVal ry(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH2); }
	internal static Mcd.MatVal sa(Mcd.MatVal a) { return V(a, ZAi); }
	internal static Mcd.MatVal sc(Mcd.MatVal a) { return V(a, ZdAi); }
	internal static Mcd.MatVal se(Mcd.MatVal a) { return V(a, EZAi); }
	internal static Mcd.MatVal sg(Mcd.MatVal a) { return V(a, EZdAi); }
	internal static Mcd.MatVal si(Mcd.MatVal a) { return V(a, ZBi); }
	internal static Mcd.MatVal sk(Mcd.MatVal a) { return V(a, ZdBi); }
	internal static Mcd.MatVal sm(Mcd.MatVal a) { return V(a, EZBi); }
	internal static Mcd.MatVal so(Mcd.MatVal a) { return V(a, EZdBi); }
	internal static Mcd.MatVal sp(Mcd.MatVal a) { return V(a, EZJ0); }
	internal static Mcd.MatVal sq(Mcd.MatVal a) { return V(a, EZJ1); }
	internal static Mcd.MatVal sr(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZJn); }
	internal static Mcd.MatVal ss(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZJn); }
	internal static Mcd.MatVal st(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZJn); }
	internal static Mcd.MatVal su(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZJn); }
	internal static Mcd.MatVal sv(Mcd.MatVal a) { return V(a, ZJ0); }
	internal static Mcd.MatVal sw(Mcd.MatVal a) { return V(a, ZJ1); }
	internal static Mcd.MatVal sx(Mcd.MatVal a) { return V(a, EZY0); }
	internal static Mcd.MatVal sy(Mcd.MatVal a) { return V(a, EZY1); }
	internal static Mcd.MatVal sz(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZYn); }
	internal static Mcd.MatVal ta(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZYn); }
	internal static Mcd.MatVal tb(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZYn); }
	internal static Mcd.MatVal tc(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZYn); }
	internal static Mcd.MatVal td(Mcd.MatVal a) { return V(a, ZY0); }
	internal static Mcd.MatVal te(Mcd.MatVal a) { return V(a, ZY1); }
	internal static Mcd.MatVal tf(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zjs); }
	internal static Mcd.MatVal tg(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, Zjs); }
	internal static Mcd.MatVal th(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zys); }
	internal static Mcd.MatVal ti(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, Zys); }
	internal static Mcd.MatVal tj(Mcd.MatVal a) { return V(a, EZI0); }
	internal static Mcd.MatVal tk(Mcd.MatVal a) { return V(a, EZI1); }
	internal static Mcd.MatVal tl(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZIn); }
	internal static Mcd.MatVal tm(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZIn); }
	internal static Mcd.MatVal tn(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZIn); }
	internal static Mcd.MatVal to(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZIn); }
	internal static Mcd.MatVal tp(Mcd.MatVal a) { return V(a, ZI0); }
	internal static Mcd.MatVal tq(Mcd.MatVal a) { return V(a, ZI1); }
	internal static Mcd.MatVal tr(Mcd.MatVal a) { return V(a, EZK0); }
	internal static Mcd.MatVal ts(Mcd.MatVal a) { return V(a, EZK1); }
	internal static Mcd.MatVal tt(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZKn); }
	internal static Mcd.MatVal tu(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZKn); }
	internal static Mcd.MatVal tv(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZKn); }
	internal static Mcd.MatVal tw(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZKn); }
	internal static Mcd.MatVal tx(Mcd.MatVal a) { return V(a, ZK0); }
	internal static Mcd.MatVal ty(Mcd.MatVal a) { return V(a, ZK1); }
	internal static Mcd.MatVal tz(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH1); }
	internal static Mcd.MatVal ua(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZH1); }
	internal static Mcd.MatVal ub(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH1); }
	internal static Mcd.MatVal uc(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZH1); }
	internal static Mcd.MatVal ud(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH2); }
	internal static Mcd.MatVal ue(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZH2); }
	internal static Mcd.MatVal uf(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH2); }
	internal static Mcd.MatVal ug(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZH2); }
	internal static Mcd.MatVal uh(Mcd.MatVal a) { return V(a, ZAi); }
	internal static Mcd.MatVal ui(Mcd.MatVal a) { return V(a, ZdAi); }
	internal static Mcd.MatVal uj(Mcd.MatVal a) { return V(a, EZAi); }
	internal static Mcd.MatVal uk(Mcd.MatVal a) { return V(a, EZdAi); }
	internal static Mcd.MatVal ul(Mcd.MatVal a) { return V(a, ZBi); }
	internal static Mcd.MatVal um(Mcd.MatVal a) { return V(a, ZdBi); }
	internal static Mcd.MatVal un(Mcd.MatVal a) { return V(a, EZBi); }
	internal static Mcd.MatVal uo(Mcd.MatVal a) { return V(a, EZdBi); }
	internal static Mcd.MatVal up(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZJn); }
	internal static Mcd.MatVal uq(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZJn); }
	internal static Mcd.MatVal ur(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZYn); }
	internal static Mcd.MatVal us(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZYn); }
	internal static Mcd.MatVal ut(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, Zjs); }
	internal static Mcd.MatVal uu(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, Zys); }
	internal static Mcd.MatVal uv(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZIn); }
	internal static Mcd.MatVal uw(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZIn); }
	internal static Mcd.MatVal ux(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZKn); }
	internal static Mcd.MatVal uy(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZKn); }
	internal static Mcd.MatVal uz(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZH1); }
	internal static Mcd.MatVal va(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZH1); }
	internal static Mcd.MatVal vb(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, EZH2); }
	internal static Mcd.MatVal vc(Mcd.MatVal a, ref Mcd.num_val b) { return SV(a, b, ZH2); }
	internal static Mcd.NumVal vd(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, EZJn); }
	internal static Mcd.NumVal vg(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, ZJn); }
	internal static Mcd.NumVal vj(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, EZYn); }
	internal static Mcd.NumVal vm(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, ZYn); }
	internal static Mcd.NumVal vp(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, Zjs); }
	internal static Mcd.NumVal vs(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, Zys); }
	internal static Mcd.NumVal vv(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, EZIn); }
	internal static Mcd.NumVal vy(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, ZIn); }
	internal static Mcd.NumVal wb(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, EZKn); }
	internal static Mcd.NumVal we(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, ZKn); }
	internal static Mcd.NumVal wh(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, EZH1); }
	internal static Mcd.NumVal wk(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, ZH1); }
	internal static Mcd.NumVal wn(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, EZH2); }
	internal static Mcd.NumVal wq(Mcd.NumVal a, Mcd.NumVal b) { return S(b, a, ZH2); }
	internal static Mcd.MatVal xw(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZJn); }
	internal static Mcd.MatVal xx(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZJn); }
	internal static Mcd.MatVal xz(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZJn); }
	internal static Mcd.MatVal ya(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZJn); }
	internal static Mcd.MatVal yb(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZJn); }
	internal static Mcd.MatVal yd(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZJn); }
	internal static Mcd.MatVal ye(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZJn); }
	internal static Mcd.MatVal yg(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZJn); }
	internal static Mcd.MatVal yh(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZJn); }
	internal static Mcd.MatVal yi(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZJn); }
	internal static Mcd.MatVal yk(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZYn); }
	internal static Mcd.MatVal yl(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZYn); }
	internal static Mcd.MatVal yn(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZYn); }
	internal static Mcd.MatVal yo(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZYn); }
	internal static Mcd.MatVal yp(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZYn); }
	internal static Mcd.MatVal yr(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZYn); }
	internal static Mcd.MatVal ys(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZYn); }
	internal static Mcd.MatVal yu(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZYn); }
	internal static Mcd.MatVal yv(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZYn); }
	internal static Mcd.MatVal yw(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZYn); }
	internal static Mcd.MatVal yy(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, Zjs); }
	internal static Mcd.MatVal yz(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, Zjs); }
	internal static Mcd.MatVal zb(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, Zjs); }
	internal static Mcd.MatVal zc(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, Zjs); }
	internal static Mcd.MatVal zd(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, Zjs); }
	internal static Mcd.MatVal zf(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, Zys); }
	internal static Mcd.MatVal zg(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, Zys); }
	internal static Mcd.MatVal zi(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, Zys); }
	internal static Mcd.MatVal zj(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, Zys); }
	internal static Mcd.MatVal zk(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, Zys); }
	internal static Mcd.MatVal zm(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZIn); }
	internal static Mcd.MatVal zn(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZIn); }
	internal static Mcd.MatVal zp(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZIn); }
	internal static Mcd.MatVal zq(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZIn); }
	internal static Mcd.MatVal zr(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZIn); }
	internal static Mcd.MatVal zt(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZIn); }
	internal static Mcd.MatVal zu(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZIn); }
	internal static Mcd.MatVal zw(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZIn); }
	internal static Mcd.MatVal zx(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZIn); }
	internal static Mcd.MatVal zy(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZIn); }
	internal static Mcd.MatVal aaa(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZKn); }
	internal static Mcd.MatVal aab(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZKn); }
	internal static Mcd.MatVal aad(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZKn); }
	internal static Mcd.MatVal aae(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZKn); }
	internal static Mcd.MatVal aaf(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZKn); }
	internal static Mcd.MatVal aah(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZKn); }
	internal static Mcd.MatVal aai(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZKn); }
	internal static Mcd.MatVal aak(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZKn); }
	internal static Mcd.MatVal aal(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZKn); }
	internal static Mcd.MatVal aam(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZKn); }
	internal static Mcd.MatVal aao(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZH1); }
	internal static Mcd.MatVal aap(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZH1); }
	internal static Mcd.MatVal aar(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZH1); }
	internal static Mcd.MatVal aas(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZH1); }
	internal static Mcd.MatVal aat(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZH1); }
	internal static Mcd.MatVal aav(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZH1); }
	internal static Mcd.MatVal aaw(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZH1); }
	internal static Mcd.MatVal aay(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZH1); }
	internal static Mcd.MatVal aaz(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZH1); }
	internal static Mcd.MatVal aba(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZH1); }
	internal static Mcd.MatVal abc(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZH2); }
	internal static Mcd.MatVal abd(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, EZH2); }
	internal static Mcd.MatVal abf(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZH2); }
	internal static Mcd.MatVal abg(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZH2); }
	internal static Mcd.MatVal abh(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZH2); }
	internal static Mcd.MatVal abj(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZH2); }
	internal static Mcd.MatVal abk(Mcd.MatVal a, ref Mcd.num_val b) { return VS(a, b, ZH2); }
	internal static Mcd.MatVal abm(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZH2); }
	internal static Mcd.MatVal abn(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZH2); }
	internal static Mcd.MatVal abo(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZH2); }
	internal static Mcd.MatVal abp(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZJn); }
	internal static Mcd.MatVal abq(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZJn); }
	internal static Mcd.MatVal abr(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZYn); }
	internal static Mcd.MatVal abs(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZYn); }
	internal static Mcd.MatVal abt(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, Zjs); }
	internal static Mcd.MatVal abu(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, Zys); }
	internal static Mcd.MatVal abv(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZIn); }
	internal static Mcd.MatVal abw(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZIn); }
	internal static Mcd.MatVal abx(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZKn); }
	internal static Mcd.MatVal aby(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZKn); }
	internal static Mcd.MatVal abz(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZH1); }
	internal static Mcd.MatVal aca(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZH1); }
	internal static Mcd.MatVal acb(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, EZH2); }
	internal static Mcd.MatVal acc(Mcd.MatVal a, Mcd.MatVal b) { return VV(b, a, ZH2); }
	internal static Mcd.NumVal acd(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, EZJn); }
	internal static Mcd.NumVal acf(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, ZJn); }
	internal static Mcd.NumVal ach(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, EZYn); }
	internal static Mcd.NumVal acj(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, ZYn); }
	internal static Mcd.NumVal acl(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, Zjs); }
	internal static Mcd.NumVal acn(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, Zys); }
	internal static Mcd.NumVal acp(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, EZIn); }
	internal static Mcd.NumVal acr(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, ZIn); }
	internal static Mcd.NumVal act(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, EZKn); }
	internal static Mcd.NumVal acv(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, ZKn); }
	internal static Mcd.NumVal acx(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, EZH1); }
	internal static Mcd.NumVal acz(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, ZH1); }
	internal static Mcd.NumVal adb(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, EZH2); }
	internal static Mcd.NumVal ade(Mcd.NumVal a, Mcd.NumVal b) { return S(a, b, ZH2); }
	internal static Mcd.MatVal adv(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZJn); }
	internal static Mcd.MatVal adw(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZJn); }
	internal static Mcd.MatVal adx(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZJn); }
	internal static Mcd.MatVal adz(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZJn); }
	internal static Mcd.MatVal aea(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZJn); }
	internal static Mcd.MatVal aeb(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZJn); }
	internal static Mcd.MatVal aed(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZYn); }
	internal static Mcd.MatVal aee(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZYn); }
	internal static Mcd.MatVal aef(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZYn); }
	internal static Mcd.MatVal aeh(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZYn); }
	internal static Mcd.MatVal aei(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZYn); }
	internal static Mcd.MatVal aej(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZYn); }
	internal static Mcd.MatVal ael(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zjs); }
	internal static Mcd.MatVal aem(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zjs); }
	internal static Mcd.MatVal aen(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zjs); }
	internal static Mcd.MatVal aep(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zys); }
	internal static Mcd.MatVal aeq(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zys); }
	internal static Mcd.MatVal aer(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, Zys); }
	internal static Mcd.MatVal aet(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZIn); }
	internal static Mcd.MatVal aeu(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZIn); }
	internal static Mcd.MatVal aev(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZIn); }
	internal static Mcd.MatVal aex(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZIn); }
	internal static Mcd.MatVal aey(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZIn); }
	internal static Mcd.MatVal aez(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZIn); }
	internal static Mcd.MatVal afb(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZKn); }
	internal static Mcd.MatVal afc(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZKn); }
	internal static Mcd.MatVal afd(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZKn); }
	internal static Mcd.MatVal aff(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZKn); }
	internal static Mcd.MatVal afg(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZKn); }
	internal static Mcd.MatVal afh(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZKn); }
	internal static Mcd.MatVal afj(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH1); }
	internal static Mcd.MatVal afk(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH1); }
	internal static Mcd.MatVal afl(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH1); }
	internal static Mcd.MatVal afn(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH1); }
	internal static Mcd.MatVal afo(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH1); }
	internal static Mcd.MatVal afp(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH1); }
	internal static Mcd.MatVal afr(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH2); }
	internal static Mcd.MatVal afs(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH2); }
	internal static Mcd.MatVal aft(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, EZH2); }
	internal static Mcd.MatVal afv(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH2); }
	internal static Mcd.MatVal afw(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH2); }
	internal static Mcd.MatVal afx(Mcd.MatVal a, Mcd.MatVal b) { return VV(a, b, ZH2); }
}
