/*
 * Tests the Bessel-family functions of the assembly aliased Elveno against reference values,
 * passing numbers as NumVal and column vectors as MatVal. Each numeric check passes when both real
 * and imaginary parts lie within 1e-12 times the larger of 1 and |expected|. Beyond single values,
 * the tests check three things: one-argument functions map a vector cell by cell; two-argument
 * functions pair scalars and vectors in either order and recurse into nested cells; and errors
 * name the argument at fault.
 */
extern alias Elveno;
using System;
using System.Numerics;
using Mcd;
using Mpl.Run;
using NUnit.Framework;
using B = Elveno::Elveno.Bessel;

namespace Tests.Bessel
{
	// Reference values: tabulated ones, closed forms of the half-integer orders, and 30-digit
	// mpmath values for the rest.
	[TestFixture]
	public class BesselTests
	{
		/// <summary>
		/// Z = 1+2i is the complex test point; its imaginary part 2 gives the factor e^-2 seen in
		/// the scaled J checks.
		/// </summary>
		static readonly Complex I = Complex.ImaginaryOne, Z = new Complex(1, 2);

		/// <summary>
		/// Doubles and ints reach this through Complex's implicit conversion, so N(1) is the real
		/// number 1.
		/// </summary>
		static NumVal N(Complex c) => new NumVal(c.Real, c.Imaginary);

		// A column vector; a double or Complex cell becomes a number, any other is kept as it is.
		static MatVal V(params object[] cells)
		{
			var m = new MatVal(cells.Length, 1);
			// A MatVal cell is kept as a reference, which is how V(1.0, V(...)) builds a nested
			// vector.
			for (int i = 0; i < cells.Length; i++) m[i, 0] = cells[i] is double d ? N(d) : cells[i] is Complex c ? N(c) : cells[i];
			return m;
		}

		// A column vector stored as complex whose imaginary parts are zero (an order must be real).
		static MatVal C(params double[] re) => new MatVal(re, new double[re.Length], re.Length, 1);

		/// <summary>
		/// Each index descends one level into column 0: At(m, 1, 0) is cell 0 of the vector held in
		/// cell 1. An intermediate cell that is not a MatVal fails the cast.
		/// </summary>
		static object At(object m, params int[] path)
		{
			foreach (int i in path) m = ((MatVal)m)[i, 0];
			return m;
		}

		static void Near(Complex expected, object actual)
		{
			var n = (NumVal)actual;
			// For expected 1.2660658777520083 the tolerance is about 1.27e-12; for any |expected|
			// up to 1 it is 1e-12 absolute.
			double tol = 1e-12 * Math.Max(1, Complex.Abs(expected));
			Assert.AreEqual(expected.Real, n.Data.rp, tol);
			Assert.AreEqual(expected.Imaginary, n.Data.ip, tol);
		}

		static void Raises(string message, uint param, TestDelegate call)
		{
			var e = Assert.Throws<AppException>(call);
			Assert.AreEqual(message, e.Message);
			Assert.AreEqual(param, e.Param);
		}

		/// <summary>
		/// This is the factor sqrt(2/(πz)) of the half-order closed forms: J½ = Sq·sin z, Y½ =
		/// −Sq·cos z, I½ = Sq·sinh z and K½ = (π/2)·Sq·e^−z.
		/// </summary>
		static Complex Sq(Complex z) => Complex.Sqrt(2 / (Math.PI * z));

		[Test]
		public void BesselJ()
		{
			Near(0.7651976865579666, B.ZJ0(N(1)));
			Near(0.44005058574493352, B.ZJ1(N(1)));
			// Two-argument functions take the order first and then the argument.
			Near(0.11490348493190048, B.ZJn(N(2), N(1)));
			// J0(i) equals I0(1), and the scaled form multiplies it by e^−|Im z|, here e^−1.
			Near(Math.Exp(-1) * 1.2660658777520083, B.EZJ0(N(I)));
			Near(new Complex(0.22593696080110363, 0.13428630725682219), B.EZJ1(N(1 + I)));
			Near(Math.Exp(-2) * Sq(Z) * Complex.Sin(Z), B.EZJn(N(0.5), N(Z)));
		}

		[Test]
		public void BesselY()
		{
			Near(0.08825696421567696, B.ZY0(N(1)));
			Near(-0.78121282130028872, B.ZY1(N(1)));
			Near(-Sq(Z) * Complex.Cos(Z), B.ZYn(N(0.5), N(Z)));
			Near(new Complex(-0.098603639706458361, 0.46575960759364044), B.EZY0(N(I)));
			Near(new Complex(-0.24195229821485537, 0.23169084139811562), B.EZY1(N(1 + I)));
			Near(new Complex(-0.17414236286266125, -0.21239039732233324), B.EZYn(N(2), N(1 - I)));
		}

		[Test]
		public void ModifiedI()
		{
			Near(1.2660658777520083, B.ZI0(N(1)));
			Near(0.56515910399248503, B.ZI1(N(1)));
			Near(Sq(Z) * Complex.Sinh(Z), B.ZIn(N(0.5), N(Z)));
			Near(Math.Exp(-1) * 1.2660658777520083, B.EZI0(N(-1)));
			Near(new Complex(-0.029405594861769262, 0.29085409182962509), B.EZI1(N(Z)));
			Near(0.07538109249292411, B.EZIn(N(2), N(-1.5)));
		}

		[Test]
		public void ModifiedK()
		{
			Near(0.42102443824070833, B.ZK0(N(1)));
			Near(0.60190723019723457, B.ZK1(N(1)));
			Near(new Complex(-0.3549534413309312, -0.84156523861025996), B.ZKn(N(2), N(1 + I)));
			Near(Math.E * 0.42102443824070833, B.EZK0(N(1)));
			Near(1.0334768470686886, B.EZK1(N(2)));
			Near(Math.PI / 2 * Sq(Z), B.EZKn(N(0.5), N(Z)));
			// On the negative real axis the principal K0(−1) is K0(1) − iπ·I0(1); π·1.26607 ≈
			// 3.97746 gives the imaginary part.
			Near(new Complex(0.42102443824070833, -3.9774632605064226), B.ZK0(N(-1)));
		}

		[Test]
		public void Hankel()
		{
			Near(-I * Sq(Z) * Complex.Exp(I * Z), B.ZH1(N(0.5), N(Z)));
			Near(I * Sq(Z) * Complex.Exp(-I * Z), B.ZH2(N(0.5), N(Z)));
			// The scaled Hankel forms drop the factor e^{±iz}, leaving ∓i·Sq(z).
			Near(-I * Sq(Z), B.EZH1(N(0.5), N(Z)));
			Near(I * Sq(Z), B.EZH2(N(0.5), N(Z)));
		}

		[Test]
		public void Airy()
		{
			Near(0.3550280538878172, B.ZAi(N(0)));
			Near(-0.2588194037928068, B.ZdAi(N(0)));
			Near(0.6149266274460007, B.ZBi(N(0)));
			Near(0.44828835735382636, B.ZdBi(N(0)));
			// Ai(1) ≈ 0.13529 times e^(2/3) ≈ 1.9477 gives 0.26351; the scaled Bi divides by that
			// same factor.
			Near(0.26351364474914007, B.EZAi(N(1)));
			Near(-0.30997688896051485, B.EZdAi(N(1)));
			Near(0.61991194357267849, B.EZBi(N(1)));
			Near(0.47872857060498474, B.EZdBi(N(1)));
			Near(0.22740742820168558, B.ZAi(N(-2)));
			// The principal (−2)^(3/2) is −2.828i, so the scaling factor e^(−1.8856i) makes a real
			// argument give a complex result: 0.22741·(−0.3099 − 0.9508i).
			Near(new Complex(-0.070416026307648982, -0.2162307139153577), B.EZAi(N(-2)));
		}

		[Test]
		public void Spherical()
		{
			Near(Complex.Sin(Z) / Z, B.Zjs(N(0), N(Z)));
			Near(-Complex.Cos(Z) / Z, B.Zys(N(0), N(Z)));
			// This is j1(x) = sin x/x² − cos x/x at x = −2.
			Near(Math.Sin(-2) / 4 - Math.Cos(-2) / -2, B.Zjs(N(1), N(-2)));
		}

		[Test]
		public void OneArgumentVectorsMapEachCellAndKeepRealResultsReal()
		{
			var real = (MatVal)B.ZJ0(V(-3.0, 1.0));
			// A real vector whose results are all real comes back without an imaginary array.
			Assert.IsNull(real.m_iarr);
			Near(-0.26005195490193343, At(real, 0));
			Near(new Complex(0.51037567264974512, 0.44778155828247134), At(B.ZY0(V(-2.0, 2.0)), 0));
			var complex = B.ZJ0(V(I, 1.0));
			Near(1.2660658777520083, At(complex, 0));
			Near(0.7651976865579666, At(complex, 1));
			// I0(i) = J0(1); the nested cell maps to I0(1) and I0(0) = 1.
			var nested = B.ZI0(V(I, V(1.0, Complex.Zero)));
			Near(0.7651976865579666, At(nested, 0));
			Near(1.2660658777520083, At(nested, 1, 0));
			Near(1, At(nested, 1, 1));
		}

		[Test]
		public void TwoArgumentsPairScalarsAndVectorsEitherWay()
		{
			double j0 = 0.7651976865579666, j1 = 0.44005058574493352, j2 = 0.11490348493190048;
			var vs = B.ZJn(V(0.0, 1.0, 2.0), N(1));
			Near(j0, At(vs, 0)); Near(j1, At(vs, 1)); Near(j2, At(vs, 2));
			Near(Sq(Z) * Complex.Sin(Z), At(B.ZJn(V(1.0, 0.5), N(Z)), 1));
			// An order stored as complex with zero imaginary part is accepted like a real one.
			Near(Sq(Z) * Complex.Sin(Z), At(B.ZJn(C(0.5), N(Z)), 0));
			var sv = B.ZJn(N(0.5), V(1.0, Z));
			Near(Sq(1) * Math.Sin(1), At(sv, 0)); Near(Sq(Z) * Complex.Sin(Z), At(sv, 1));
			Near(j2, At(B.ZJn(N(2), V(1.0)), 0));
			var vv = B.ZJn(V(2.0, 0.5), V(1.0, Z));
			Near(j2, At(vv, 0)); Near(Sq(Z) * Complex.Sin(Z), At(vv, 1));
			Near(j1, At(B.ZJn(V(1.0), V(1.0)), 0));
			Near(Sq(Z) * Complex.Sin(Z), At(B.ZJn(C(0.5), V(Z)), 0));
			Near(j1, At(B.ZJn(C(1), V(1.0)), 0));
		}

		[Test]
		public void TwoArgumentsRecurseIntoNestedCells()
		{
			double k = 0.60190723019723457;
			Near(k, At(B.ZKn(V(V(0.0, 1.0)), N(1)), 0, 1));
			var sv = B.ZKn(N(1), V(2.0, V(3.0)));
			Near(0.1398658818165224, At(sv, 0));
			Near(0.04015643112819418, At(sv, 1, 0));
			// Cells pair by position: K1(0.5); K½(1) nested; K1(3) nested; and K1(1) at nested
			// cell 1.
			var vv = B.ZKn(V(1.0, V(0.5), 1.0, V(0.0, 1.0)), V(0.5, 1.0, V(3.0, 1.0), V(1.0, 1.0)));
			Near(1.6564411200033009, At(vv, 0));
			Near(Math.PI / 2 * Sq(1) * Math.Exp(-1), At(vv, 1, 0));
			Near(0.04015643112819418, At(vv, 2, 0));
			Near(k, At(vv, 3, 1));
		}

		[Test]
		public void ErrorsNameTheArgumentAtFault()
		{
			// A 1×2 matrix is a row, not a column, so it fails the vector check.
			var row = new MatVal(1, 2);
			Raises("must be vector", 1, () => B.EZK1(row));
			Raises("must be vector", 1, () => B.ZJn(row, N(1)));
			Raises("must be vector", 2, () => B.ZJn(N(1), row));
			Raises("must be vector", 1, () => B.ZJn(row, V(1.0)));
			Raises("must be vector", 2, () => B.ZJn(V(1.0, 2.0), row));
			// Neither argument alone is at fault when the lengths 1 and 2 differ.
			Raises("array size mismatch", uint.MaxValue, () => B.ZJn(V(1.0), V(1.0, 2.0)));
			Raises("must be a scalar or a vector", 1, () => B.ZAi("x"));
			Raises("must be a scalar or a vector", 2, () => B.ZJn(N(1), "x"));
			Raises("must be a scalar or a vector", 1, () => B.ZJn("x", N(1)));
			// A string inside a vector cell is charged to the vector's own argument position.
			Raises("must be a scalar or a vector", 1, () => B.ZJ0(V(1.0, "x")));
			Raises("must be a scalar or a vector", 2, () => B.ZJn(V(1.0), V("x")));
		}
	}
}
