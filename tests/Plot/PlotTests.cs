/*
 * Checks Elveno.Plot helpers: maketrace packs its six arguments into an object array in order, and
 * scale_factor and scale_factors turn unit signatures into multipliers.
 */
using System;
using Mcd;
using Mpl.Run;
using NUnit.Framework;

namespace Tests.Plot
{
	[TestFixture]
	public class PlotTests
	{
		[Test]
		public void MakeTraceHoldsItsSixSlots()
		{
			var data = new MatVal(new[] { 1.0, 2.0 });
			Function fx = new StaticFunction(new Func<object, object>(x => x), 1), fy = new StaticFunction(new Func<object, object>(y => y), 1);
			var trace = (object[])Elveno.Plot.maketrace(1, data, fx, fy, 2, 3);
			Assert.AreEqual(new object[] { 1, data, fx, fy, 2, 3 }, trace);
		}

		/// <summary>
		/// km/h gives 1000 / 3600, that is 1 / 3.6.
		/// </summary>
		[TestCase("km/h", 1 / 3.6)]
		[TestCase("m/km", 1.0)]
		public void ScaleFactorOfDimensionedAndDimensionless(string signature, double factor)
		{
			Assert.AreEqual(factor, Elveno.Plot.scale_factor(signature), 1e-12);
		}

		[Test]
		public void ScaleFactorsOfAnXYPair()
		{
			Assert.AreEqual(new[] { 1e3, 1.0 }, Elveno.Plot.scale_factors("xy(km, rad)"));
		}

		[Test]
		public void ScaleFactorsNeedsAPair()
		{
			// A signature not in the xy pair form fails with NullReferenceException.
			Assert.Throws<NullReferenceException>(() => Elveno.Plot.scale_factors("km"));
		}
	}
}
