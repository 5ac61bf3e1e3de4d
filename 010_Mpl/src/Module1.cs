/*
 * Turns surface inputs into packed coordinate grids. ProcessSurfaceList sends each input through
 * ProcessSurface, which reads every grid point as a 3-vector, optionally passes it through the
 * Function chosen by Fmap, and packs the X, Y and Z results with Pack3Array. TryGetReal reads
 * numeric cells. TryGetInt and ClassifyDouble test for whole numbers within int range.
 */
using Mcd;
using Mpl.Run;
using System;
using System.Collections;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Wraps the three rows-by-cols arrays as matrices with leading dimension rows, in a 3-element
	/// value nested inside a one-element value.
	/// </summary>
	internal static MatVal Pack3Array(double[] X, double[] Y, double[] Z, int rows, int cols)
	{
		MatVal xMatrix = new MatVal(X, null, rows, cols, rows);
		MatVal yMatrix = new MatVal(Y, null, rows, cols, rows);
		MatVal zMatrix = new MatVal(Z, null, rows, cols, rows);
		MatVal xyz = new MatVal(3);
		xyz.set___n6b86b273ff34fce19d6b804e(0, xMatrix);
		xyz.set___n6b86b273ff34fce19d6b804e(1, yMatrix);
		xyz.set___n6b86b273ff34fce19d6b804e(2, zMatrix);
		MatVal packed = new MatVal(1);
		packed.mcd_set_1(0, xyz);
		return packed;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryGetInt(object v, int* ret)
	{
		NumVal numVal = v as NumVal;
		if (numVal == null)
		{
			return false;
		}
		if (numVal.Data.ip != 0.0)
		{
			return false;
		}
		// Only code 0, a whole number in int range, is accepted.
		if (ClassifyDouble(numVal.Data.rp) != 0)
		{
			return false;
		}
		if (ret != null)
		{
			*ret = NumVal.asInt(v);
		}
		return true;
	}

	internal static int ClassifyDouble(double v)
	{
		if (double.IsNaN(v))
		{
			return 1;
		}
		if (v > 2147483647.0)
		{
			return 2;
		}
		if (v < -2147483648.0)
		{
			return 3;
		}
		// Nonzero magnitudes below 1, such as 0.5, are rejected as non-integers.
		if ((int)Math.Floor(Math.Abs(v)) == 0 && v != 0.0)
		{
			return 1;
		}
		// Compares v with floor(v+0.1): 3.0 differs by 0 and passes, while 2.5 differs by 0.5 and
		// returns 1.
		if (Math.Abs(v - Math.Floor(v + 0.1)) > 1E-10)
		{
			return 1;
		}
		return 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool TryGetReal(object v, double* ret)
	{
		NumVal numVal = v as NumVal;
		if (numVal == null)
		{
			return false;
		}
		// Values flagged as not real are rejected, and so are NaN real parts.
		if (numVal.IsReal == 0)
		{
			return false;
		}
		if (double.IsNaN(numVal.Data.rp))
		{
			return false;
		}
		if (ret != null)
		{
			*ret = numVal.asReal();
		}
		return true;
	}

	internal static Function Fmap(short fmap)
	{
		switch (fmap)
		{
		// Codes 1 and 2 pick stored maps; other codes, or an unset slot, give null and leave
		// points unmapped.
		case 1:
			return ElvenoGraphicsLoader.SphereToXyz;
		case 2:
			return ElvenoGraphicsLoader.CylinderToXyz;
		default:
			return null;
		}
	}

	internal unsafe static object[] ProcessSurfaceList(object executive, object[] inputs, short* surface)
	{
		int i;
		ArrayList arrayList = new ArrayList(inputs.Length);
		for (i = 0; i < inputs.Length; i = i + 1)
		{
			ProcessSurface(executive, inputs[i], surface, arrayList);
		}
		return arrayList.ToArray();
	}

	// One surface: a matrix of heights Z over its row and column numbers, or a nested {X, Y, Z} of
	// same-sized matrices. Each point (a 3-vector) goes through the coordinate map *surface selects, if
	// any; the packed grids join the list.
	internal unsafe static void ProcessSurface(object executive, object input, short* surface, ArrayList list)
	{
		MatVal m = (MatVal)input;
		MatVal[] xyz = m.get(0) is MatVal ? new[] { (MatVal)m.get(0), (MatVal)m.get(1), (MatVal)m.get(2) } : new[] { null, null, m };
		int rows = xyz[2].Rows, cols = xyz[2].Cols;
		double[][] grid = { new double[rows * cols], new double[rows * cols], new double[rows * cols] };
		Function map = Fmap(*surface);
		for (int k = 0; k < rows * cols; k++)
		{
			// The default point is (row, column, NaN) with k running column-major, so with rows=3,
			// k=4 gives row 1, column 1.
			double[] p = { k % rows, k / rows, double.NaN };
			for (int i = 0; i < 3; i++)
			{
				double v = double.NaN;
				// Unreadable or non-real cells become NaN instead of failing.
				if (xyz[i] != null) p[i] = TryGetReal(xyz[i].get(k % rows, k / rows), &v) ? v : double.NaN;
			}
			if (map != null)
			{
				MatVal q = (MatVal)map.Apply1(new MatVal(p));
				p = new[] { q.get_real(0), q.get_real(1), q.get_real(2) };
			}
			for (int i = 0; i < 3; i++) grid[i][k] = p[i];
		}
		list.Add(Pack3Array(grid[0], grid[1], grid[2], rows, cols));
	}
}
