/*
 * Computes box-plot statistics and Pareto cumulative percentages, and turns them into x/y
 * coordinate vectors for line plotting. Inside those vectors a NaN point breaks the line, so
 * separate segments can share one pair of vectors. GraphBoxPlot calls BoxPlot for per-column
 * statistics, then calls its private overload once per column to write a fixed-size slot of
 * points. The extra last column holds four frame points that set the plot extents. GraphEffects
 * draws one two-point segment per row of effects, and ParetoPlot appends a cumulative percentage
 * column to sorted data.
 */
using System;
using Mcd;
using Mpl.Run;
using Elveno;

namespace DOE {
    public class Plots {

        /// <summary>
        /// For each column, keeps only non-NaN numbers, takes quartiles with the library
        /// percentile, flags points beyond 1.5·IQR from the quartiles as outliers, and sets
        /// whiskers to the extremes of the remaining points.
        /// </summary>
        public MatVal BoxPlot(MatVal data) {
            Array columns = Array.CreateInstance(typeof(double[]), data.Cols);
            for (int col = 0; col < data.Cols; ++col) {
                MatVal vec = data.Column(col);
                vec = stripVector(vec);
                double q1 = ((NumVal)Elveno.Data.percentile(vec, new NumVal(0.25))).asReal();
                double median = ((NumVal)Elveno.Data.percentile(vec, new NumVal(0.5))).asReal();
                double q3 = ((NumVal)Elveno.Data.percentile(vec, new NumVal(0.75))).asReal();
                // Example: with q1 = 2 and q3 = 4, the IQR is 2, so the fences are -1 and 7, and a
                // value of 100 becomes an outlier.
                double iqr = q3 - q1;
                double lowerFence = q1 - 1.5 * iqr;
                double upperFence = q3 + 1.5 * iqr;
                int[] index = new int[vec.Rows];
                double[] outliers = new double[vec.Rows];
                int nOutliers = 0;
                int i;
                for (i = 0; i < vec.Rows; ++i) {
                    index[i] = i;
                    // index is set to -1 for an outlier, which excludes it from the whisker search
                    // below; outliers are collected in input order, then sorted.
                    if ((vec.m_rarr[vec.m_offset + i] > upperFence) || (vec.m_rarr[vec.m_offset + i] < lowerFence)) {
                        index[i] = -1;
                        outliers[nOutliers++] = vec.m_rarr[vec.m_offset + i];
                    }
                }
                System.Array.Sort(outliers, 0, nOutliers);
                int pos = -1;
                double whiskerLow = 0;
                double whiskerHigh = 0;
                // pos == -1 means no inlier has been seen yet, so the first inlier sets both
                // whiskers before later ones widen them.
                for (int j = 0; j < vec.Rows; ++j) {
                    if (index[j] != -1) {
                        if (pos == -1) {
                            pos = vec.m_offset + j;
                            whiskerLow = vec.m_rarr[pos];
                            whiskerHigh = vec.m_rarr[pos];
                        }
                        else {
                            pos = vec.m_offset + j;
                            whiskerLow = System.Math.Min(vec.m_rarr[pos], whiskerLow);
                            whiskerHigh = System.Math.Max(vec.m_rarr[pos], whiskerHigh);
                        }
                    }
                }
                // Column layout: q1, median, q3, low whisker, high whisker, then the outliers in
                // ascending order, so the length varies by column.
                double[] stats = new double[5 + nOutliers];
                stats[0] = q1;
                stats[1] = median;
                stats[2] = q3;
                stats[3] = whiskerLow;
                stats[4] = whiskerHigh;
                for (int j = 0; j < nOutliers; ++j) {
                    stats[j + 5] = outliers[j];
                }
                columns.SetValue(stats, col);
            }
            return stackColumns(columns);
        }

        /// <summary>
        /// Pads every column with NaN to the longest length. After BoxPlot, stats.Rows - 5 is
        /// therefore the largest outlier count, and the shorter columns carry trailing NaN
        /// outliers.
        /// </summary>
        MatVal stackColumns(Array rvecs) {
            int maxLen = 0;
            for (int i = 0; i < rvecs.Length; ++i) {
                maxLen = System.Math.Max(maxLen, (rvecs.GetValue(i) as double[]).Length);
            }
            MatVal result = new MatVal(maxLen, rvecs.Length);
            for (int col = 0; col < rvecs.Length; ++col) {
                double[] vec = (rvecs.GetValue(col) as double[]);
                for (int row = 0; row < vec.Length; ++row) {
                    result.set(row, col, vec[row]);
                }
                for (int row = vec.Length; row < maxLen; ++row) {
                    result.set(row, col, double.NaN);
                }
            }
            return result;
        }

        MatVal stripVector(MatVal v) {
            // Keeps numeric non-NaN entries in order, silently skips string cells, and raises on
            // any other kind of item.
            MatVal result = new MatVal(v.Rows, 1, false, v.Rows);
            int count = 0;
            for (int i = 0; i < v.Rows; i++) {
                object item = v.get(i);
                if (item is NumVal) {
                    NumVal num = (item as NumVal);
                    if (!double.IsNaN(num.Data.rp)) result.set(count++, v.get_real(i));
                }
                else if (!(item is string)) AppException.Raise("invalid argument", 1);
            }
            // A column with no usable numbers is rejected rather than producing empty statistics.
            if (count == 0) AppException.Raise("invalid argument", 1);
            // Shrinks the reported row count to the kept entries; the buffer was sized for the
            // full input.
            result.Data.m_rows = count;
            return result;
        }

        public MatVal ParetoPlot(MatVal data) {
            // The data is sorted, then reversed, and widened by one column. Column 1 must hold
            // positive values, and column 2 receives the running share of their total in percent.
            MatVal sorted = Elveno.Matrix.reverse(Elveno.Matrix.csort(0, data, new NumVal(1)) as MatVal) as MatVal;
            sorted = sorted.ReAllocate(sorted.Rows, sorted.Cols + 1);
            sorted.Column(1);
            double total = 0;
            int i;
            for (i = 0; i < sorted.Rows; i++) {
                if (!Elveno.Utl.is_preal(sorted.get(i, 1))) AppException.Raise("values in 2nd column must be positive", 1);
                double value = sorted.get_real(i, 1);
                total += value;
            }
            double cumulative = 0;
            for (int j = 0; j < sorted.Rows; j++) {
                // Example: values 50, 30 and 20 give a total of 100 and cumulative entries of 50,
                // 80 and 100. The positive check keeps total from being zero.
                cumulative += 100 * sorted.get_real(j, 1) / total;
                sorted.set(j, 2, cumulative);
            }
            return sorted;
        }

        public MatVal GraphEffects(MatVal Data) {
            MatVal effects = Data.SubMatrix(1, (uint)(Data.Rows), 1, 3);
            int n = effects.Rows * 3;
            double[] xv = new double[n];
            double[] yv = new double[n];
            int shift = 0;
            n = 0;
            // Each row of effects becomes a segment from x = 1 + shift to 3 + shift, joining its
            // first and second values, followed by a NaN break. Rows sit 6 units apart on x.
            for (int i = 0; i < effects.Rows; ++i) {
                xv[n] = 1 + shift;
                yv[n++] = effects.get_real(i, 0);
                xv[n] = 3 + shift;
                yv[n++] = effects.get_real(i, 1);
                xv[n] = double.NaN;
                yv[n++] = double.NaN;
                shift += 6;
            }
            MatVal result = new MatVal(2);
            result.set(0, new MatVal(xv, (double[])null, 3, effects.Rows));
            result.set(1, new MatVal(yv, (double[])null, 3, effects.Rows));
            return result;
        }

        public MatVal GraphBoxPlot(MatVal Data) {
            MatVal stats = BoxPlot(Data);
            // Points per slot: the lower whisker takes 6, the box outline 8, the median line with
            // its two breaks 4, and the upper whisker 6, for 24. Each outlier row adds 6 more.
            // Every column gets the same size, so padded NaN outliers just add invisible points.
            int colLen = 24 + (stats.Rows - 5) * 6;
            int total = (stats.Cols + 1) * colLen;
            double[] xv = new double[total];
            double[] yv = new double[total];
            object[] maxArgs = new object[1] { Data };
            double maxVal = ((Elveno.Utl.as_real(Elveno.Matrix.max(maxArgs))));
            object[] minArgs = new object[1] { Data };
            double minVal = ((Elveno.Utl.as_real(Elveno.Matrix.min(minArgs))));
            double range = maxVal - minVal;
            double width = stats.Cols * 2;
            int xshift = 0;
            int n = 0;
            for (int col = 0; col < stats.Cols; ++col) {
                xshift = col * 2;
                n = col * colLen;
                // Boxes sit 2 x-units apart. The scale is the data range per x-unit, which sizes
                // the outlier markers.
                GraphBoxPlot(stats.Column(col), ref xv, ref yv, ref n, xshift, range / width);
                while (n < (col + 1) * colLen) {
                    xv[n] = double.NaN;
                    yv[n++] = double.NaN;
                }
            }
            xshift += 2;
            // The frame goes 10% of the range beyond the data, rounded outward. For min 2 and max
            // 12, the range is 10, the top is 13 and the bottom is 1.
            double top = System.Math.Ceiling(maxVal + (range / 10));
            double bottom = System.Math.Floor(minVal - (range / 10));
            // Four isolated corner points, each followed by a break, at x = 0 and x = 2·columns +
            // 1. They set the plot extents without drawing lines, and the 8 points written here
            // match the loop start below.
            xv[n] = 0;
            yv[n++] = bottom;
            xv[n] = double.NaN;
            yv[n++] = double.NaN;
            xv[n] = xshift + 1;
            yv[n++] = bottom;
            xv[n] = double.NaN;
            yv[n++] = double.NaN;
            xv[n] = xshift + 1;
            yv[n++] = top;
            xv[n] = double.NaN;
            yv[n++] = double.NaN;
            xv[n] = 0;
            yv[n++] = top;
            xv[n] = double.NaN;
            yv[n++] = double.NaN;
            // Pads the frame slot to colLen so all columns of the result matrices have equal
            // length.
            for (int i = 8; i < colLen; ++i) {
                xv[n] = double.NaN;
                yv[n++] = double.NaN;
            }
            MatVal result = new MatVal(2);
            result.set(0, new MatVal(xv, (double[])null, colLen, stats.Cols + 1));
            result.set(1, new MatVal(yv, (double[])null, colLen, stats.Cols + 1));
            return result;
        }

        /// <summary>
        /// Appends exactly 24 + 6·(rows - 5) points at n and advances n. Box edges are at x = 1 and
        /// 2 plus xshift, and whiskers are centred at 1.5.
        /// </summary>
        void GraphBoxPlot(MatVal data, ref double[] xv, ref double[] yv, ref int n, int xshift, double scale) {
            double q1 = data.get_real(0);
            double median = data.get_real(1);
            double q3 = data.get_real(2);
            double iqr = q3 - q1;
            double whiskerLow = data.get_real(3);
            double whiskerHigh = data.get_real(4);
            // When no inlier lies below q1, the points are still written but with NaN y-values.
            // This keeps the slot size fixed while drawing nothing.
            if (whiskerLow >= q1) {
                xv[n] = 1.25 + xshift;
                yv[n++] = double.NaN;
                xv[n] = 1.75 + xshift;
                yv[n++] = double.NaN;
                xv[n] = double.NaN;
                yv[n++] = double.NaN;
                xv[n] = 1.5 + xshift;
                yv[n++] = double.NaN;
                xv[n] = 1.5 + xshift;
                yv[n++] = double.NaN;
                xv[n] = double.NaN;
                yv[n++] = double.NaN;
            }
            else {
                xv[n] = 1.25 + xshift;
                yv[n++] = whiskerLow;
                xv[n] = 1.75 + xshift;
                yv[n++] = whiskerLow;
                xv[n] = double.NaN;
                yv[n++] = double.NaN;
                xv[n] = 1.5 + xshift;
                yv[n++] = whiskerLow;
                xv[n] = 1.5 + xshift;
                yv[n++] = q1;
                xv[n] = double.NaN;
                yv[n++] = double.NaN;
            }
            xv[n] = 1 + xshift;
            yv[n++] = q1;
            xv[n] = 2 + xshift;
            yv[n++] = q1;
            xv[n] = 2 + xshift;
            yv[n++] = q1;
            xv[n] = 2 + xshift;
            yv[n++] = q3;
            xv[n] = 2 + xshift;
            yv[n++] = q3;
            xv[n] = 1 + xshift;
            yv[n++] = q3;
            xv[n] = 1 + xshift;
            yv[n++] = q3;
            xv[n] = 1 + xshift;
            yv[n++] = q1;
            xv[n] = double.NaN;
            yv[n++] = double.NaN;
            xv[n] = 1 + xshift;
            yv[n++] = median;
            xv[n] = 2 + xshift;
            yv[n++] = median;
            xv[n] = double.NaN;
            yv[n++] = double.NaN;
            if (whiskerHigh <= q3) {
                xv[n] = 1.5 + xshift;
                yv[n++] = double.NaN;
                xv[n] = 1.5 + xshift;
                yv[n++] = double.NaN;
                xv[n] = double.NaN;
                yv[n++] = double.NaN;
                xv[n] = 1.25 + xshift;
                yv[n++] = double.NaN;
                xv[n] = 1.75 + xshift;
                yv[n++] = double.NaN;
                xv[n] = double.NaN;
                yv[n++] = double.NaN;
            }
            else {
                xv[n] = 1.5 + xshift;
                yv[n++] = q3;
                xv[n] = 1.5 + xshift;
                yv[n++] = whiskerHigh;
                xv[n] = double.NaN;
                yv[n++] = double.NaN;
                xv[n] = 1.25 + xshift;
                yv[n++] = whiskerHigh;
                xv[n] = 1.75 + xshift;
                yv[n++] = whiskerHigh;
                xv[n] = double.NaN;
                yv[n++] = double.NaN;
            }
            double nOutliers = data.Rows - 5;
            double halfWidth = 0.05;
            // Each outlier is drawn as a cross. Its vertical arm is scaled by the data range per
            // x-unit, so it stays in proportion to the 0.1-wide horizontal arm.
            double halfHeight = halfWidth * 1.25 * scale;
            for (int i = 0; i < nOutliers; ++i) {
                double outlier = data.get_real(i + 5);
                xv[n] = 1.5 + halfWidth + xshift;
                yv[n++] = outlier;
                xv[n] = 1.5 - halfWidth + xshift;
                yv[n++] = outlier;
                xv[n] = double.NaN;
                yv[n++] = double.NaN;
                xv[n] = 1.5 + xshift;
                yv[n++] = outlier - halfHeight;
                xv[n] = 1.5 + xshift;
                yv[n++] = outlier + halfHeight;
                xv[n] = double.NaN;
                yv[n++] = double.NaN;
            }
        }
    }
}
