// The Elveno support members that the DOE code calls (argument converters, percentile, F and t
// distributions, matrix helpers, least squares and non-linear fitting). Only the called members;
// the numeric work is handed to MathNet.Numerics.
using System;
using System.Linq;
using Mcd;
using Mpl.Run;
using MathNet.Numerics.Distributions;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.Optimization;
using Dense = MathNet.Numerics.LinearAlgebra.Double.DenseMatrix;

namespace Elveno
{
    public static class Utl
    {
        // A matrix argument; a single number is taken as a 1x1 matrix.
        public static MatVal as_matrix(object a, int pos)
        {
            if (a is NumVal n) { var m = new MatVal(1, 1); m.set(0, n); return m; }
            if (!(a is MatVal)) AppException.Raise("must be matrix", (uint)pos);
            return (MatVal)a;
        }
        public static MatVal as_rmatrix(object a, int pos, string msg = "must be real matrix")
        {
            MatVal m = a is MatVal || a is NumVal ? as_matrix(a, pos) : null;
            if (m == null || !m.IsRealMatrix) AppException.Raise(msg, (uint)pos);
            return m;
        }
        public static MatVal as_vector(object a, int pos)
        {
            MatVal m = as_matrix(a, pos);
            if (m.Cols != 1) AppException.Raise("must be vector", (uint)pos);
            return m;
        }
        public static MatVal as_rvector(object a, int pos)
        {
            MatVal m = as_rmatrix(a, pos, "must be real vector");
            if (m.Cols != 1) AppException.Raise("must be real vector", (uint)pos);
            return m;
        }
        public static MatVal as_ivector(object a, int pos)
        {
            MatVal m = as_rvector(a, pos);
            for (int i = 0; i < m.Rows; i++)
                if (Math.Floor(m.get_real(i)) != m.get_real(i)) AppException.Raise("must be integer vector", (uint)pos);
            return m;
        }
        public static double as_real(object a, int pos = 0)
        {
            NumVal n = a as NumVal;
            if (n == null || n.Data.ip != 0.0) AppException.Raise("must be real", pos == 0 ? uint.MaxValue : (uint)pos);
            return n.Data.rp;
        }
        public static bool is_preal(object a) { return a is NumVal n && n.Data.ip == 0.0 && n.Data.rp > 0.0; }
        public static double as_preal(object a, int pos, string msg = "must be positive real")
        {
            if (!is_preal(a)) AppException.Raise(msg, (uint)pos);
            return ((NumVal)a).Data.rp;
        }
        public static int as_pint(object a, int pos, string msg = "must be positive integer")
        {
            if (!is_preal(a) || ((NumVal)a).IsInt == 0 || ((NumVal)a).Data.rp > int.MaxValue) AppException.Raise(msg, (uint)pos);
            return (int)((NumVal)a).Data.rp;
        }
        internal static double[] values(MatVal m)
        {
            var v = new double[m.Rows * m.Cols];
            for (int i = 0; i < v.Length; i++) v[i] = m.get_real(i % m.Rows, i / m.Rows);
            return v;
        }
        internal static Matrix<double> dense(object a, int pos = 1)
        {
            MatVal m = as_rmatrix(a, pos);
            return Dense.OfColumnMajor(m.Rows, m.Cols, values(m));
        }
        // A MathNet result as a host value: a 1x1 result is a number.
        internal static object value(Matrix<double> r)
        {
            if (r.RowCount == 1 && r.ColumnCount == 1) return new NumVal(r[0, 0]);
            return new MatVal(r.ToColumnMajorArray(), null, r.RowCount, r.ColumnCount);
        }
    }

    public static class Data
    {
        // Quantile at the fraction p by linear interpolation between order statistics.
        public static object percentile(object v, object p)
        {
            double[] x = Utl.values(Utl.as_rmatrix(v, 1));
            return new NumVal(MathNet.Numerics.Statistics.Statistics.QuantileCustom(x, Utl.as_real(p, 2), MathNet.Numerics.Statistics.QuantileDefinition.R7));
        }
    }

    public static class Statistics
    {
        public static object PF(object x, object d1, object d2) { return new NumVal(FisherSnedecor.CDF(Utl.as_real(d1, 2), Utl.as_real(d2, 3), Utl.as_real(x, 1))); }
        public static object Pt(object x, object df) { return new NumVal(StudentT.CDF(0, 1, Utl.as_real(df, 2), Utl.as_real(x, 1))); }
        public static object Qt(object p, object df)
        {
            double q = Utl.as_real(p, 1);
            if (!(q > 0 && q < 1)) AppException.Raise("must be between 0 and 1", 1);
            return new NumVal(StudentT.InvCDF(0, 1, Utl.as_real(df, 2), q));
        }
    }

    public static class StatisticsExports
    {
        static readonly Random s_rng = new Random();
        public static double normal() { return Normal.Sample(s_rng, 0, 1); }
    }

    public static class Matrix
    {
        public static object mult(object a, object b)
        {
            Matrix<double> x = Utl.dense(a, 1), y = Utl.dense(b, 2);
            if (x.ColumnCount != y.RowCount) AppException.Raise("dimension mismatch", 2);
            return Utl.value(x * y);
        }
        public static object transpose(MatVal a) { return a.Transpose(); }
        public static object inv(MatVal a)
        {
            var m = Utl.dense(a);
            if (m.RowCount != m.ColumnCount || m.Rank() < m.RowCount) AppException.Raise("singular matrix", 1);
            return Utl.value(m.Inverse());
        }
        public static object augment(MatVal a, MatVal b)
        {
            if (a.Rows != b.Rows) AppException.Raise("dimension mismatch", 2);
            var r = new MatVal(a.Rows, a.Cols + b.Cols);
            for (int i = 0; i < a.Rows; i++)
                for (int j = 0; j < r.Cols; j++) r.set(i, j, j < a.Cols ? a.get(i, j) : b.get(i, j - a.Cols));
            return r;
        }
        // Rows of m in ascending order of column col; other cells, text included, move with them.
        public static object csort(int ctx, MatVal m, object col)
        {
            int c = (int)Utl.as_real(col, 2);
            if (c < 0 || c >= m.Cols) AppException.Raise("index out of bounds", 2);
            return rows(m, Enumerable.Range(0, m.Rows).OrderBy(i => m.get_real(i, c)).ToArray());
        }
        public static object reverse(object a)
        {
            MatVal m = Utl.as_matrix(a, 1);
            return rows(m, Enumerable.Range(0, m.Rows).Reverse().ToArray());
        }
        static MatVal rows(MatVal m, int[] order)
        {
            var r = new MatVal(m.Rows, m.Cols);
            for (int i = 0; i < m.Rows; i++)
                for (int j = 0; j < m.Cols; j++) r.set(i, j, m.get(order[i], j));
            return r;
        }
        // Largest and smallest element of all the arguments; NaN (missing data) is passed over.
        static double[] all(object[] a) { return a.SelectMany(x => Utl.values(Utl.as_rmatrix(x, 1))).Where(v => !double.IsNaN(v)).ToArray(); }
        public static object max(params object[] a) { return new NumVal(all(a).Max()); }
        public static object min(params object[] a) { return new NumVal(all(a).Min()); }
    }

    public static class IntelMKL
    {
        // Least-squares solution of A x = b, the shortest one when A is rank deficient.
        public static object lsolve(object A, MatVal b)
        {
            var x = Utl.dense(A).PseudoInverse() * Utl.dense(b, 2);
            return new MatVal(x.ToColumnMajorArray(), null, x.RowCount, x.ColumnCount);
        }
    }

    public static class Fitting
    {
        // Parameters P minimising the sum over the rows x_i of X of (Y_i - F(x_i, P))^2,
        // by Levenberg-Marquardt from the start values P.
        public static MatVal multidfit(double tol, MatVal X, MatVal Y, MatVal P, Function F)
        {
            Func<Vector<double>, Vector<double>, Vector<double>> model = (p, idx) =>
            {
                var pv = new MatVal(p.ToArray());
                return Vector<double>.Build.Dense(idx.Count, i =>
                    Utl.as_real(F.Call(X.SubMatrix((uint)idx[i], (uint)idx[i] + 1, 0, (uint)X.Cols).Transpose(), pv), 4));
            };
            var idxs = Vector<double>.Build.Dense(X.Rows, i => i);
            var obj = ObjectiveFunction.NonlinearModel(model, idxs, Vector<double>.Build.Dense(Utl.values(Y)));
            var res = new LevenbergMarquardtMinimizer(gradientTolerance: tol, stepTolerance: tol, functionTolerance: tol)
                .FindMinimum(obj, Vector<double>.Build.Dense(Utl.values(P)));
            return new MatVal(res.MinimizingPoint.ToArray());
        }
    }
}
