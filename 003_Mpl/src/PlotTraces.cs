/*
 * Holds the traces of a plot and counts their points. Each subclass returns itself from its own
 * castTo method and null from the other two, so callers pick the kind with a null check.
 * VectorTrace counts the elements of the matrix in slot 1, RangeTrace the points of the range grid
 * in slot 1, and QuickTrace a fixed 1001; PlotInfo builds one trace per input and totals them.
 */
using System;
using System.Text;
using Microsoft.VisualC;
using Mcd;
using Mpl;
using Mpl.Run;
abstract internal partial class TraceInfo {
    public abstract VectorTrace castToVector();
    public abstract RangeTrace castToRange();
    public abstract QuickTrace castToQuick();
    protected Object[] theinfo;
    protected uint count;
    protected Function lambdaX;
    protected Function lambdaY;
    protected int tagX;
    protected int tagY;
    public uint size() { return count; }
    public Function LambdaX() { return lambdaX; }
    public Function LambdaY() { return lambdaY; }
    public int TagX() { return tagX; }
    public int TagY() { return tagY; }
    public static NumVal vNegMarker = new NumVal(-2e307);
}
internal class VectorTrace : TraceInfo {
    public override VectorTrace castToVector() { return this; }
    public override RangeTrace castToRange() { return null; }
    public override QuickTrace castToQuick() { return null; }
    /// <summary>
    /// Rows times columns, so a 3x4 matrix gives 12 points whatever its shape.
    /// </summary>
    public VectorTrace(Object[] v) : base(v) { MatVal data = (MatVal)v[1]; count = (uint)(data.Rows * data.Cols); }
    public Object  GetArgument() { return theinfo[1]; }
}
internal class RangeTrace : TraceInfo {
    /// <summary>
    /// Walks the cartesian product of several ranges like an odometer: the last range moves fastest
    /// and, when it runs out, resets and carries one step into the range before it.
    /// </summary>
    public class MultiRangeIter{
        private class RangeIter {
            public Range range;
            public int step;
            public RangeIter(Range r)
            {
                range = r;
                step = 0;
            }
            /// <summary>
            /// After the last value it returns false with step equal to Field3, so reset() must run
            /// before value() is read again.
            /// </summary>
            public bool next()
            {
                step = step + 1;
                return step < range.Field3;
            }
            public void reset()
            {
                step = 0;
            }
            public int size()
            {
                return range.Field3;
            }
            public double value()
            {
                // For Field1 = 0, Field2 = 0.5 and Field3 = 3, the steps 0, 1 and 2 give 0, 0.5
                // and 1.0.
                return step * range.Field2 + range.Field1;
            }
        }
        private RangeIter[] ranges;
        public MultiRangeIter(Object[]  ranges){
            this.ranges = new RangeIter[ranges.Length];
            if (0 < this.ranges.Length)
            {
                int index;
                index = 0;
                do
                {
                    this.ranges[index] = new RangeIter(ranges[index] as Range);
                    index = index + 1;
                }
                while (index < this.ranges.Length);
            }
        }

        /// <summary>
        /// The starting point is valid before any call, so read value() and then call next(). With
        /// sizes 2 and 3 the steps run (0,0), (0,1), (0,2), (1,0) and on to (1,2); the call after
        /// that resets every range and returns false, leaving the iterator back at the start.
        /// </summary>
        public Boolean next ( )
            {
            for (int index = ranges.Length - 1;
                index >= 0; index = index - 1)
            {
                if (ranges[index].next() == true)
                    return true;
                ranges[index].reset();
            }
            return false;
        }

        public void reset( )
            {
            int index;
            index = 0;
            if (0 < ranges.Length)
            {
                do
                {
                    ranges[index].reset();
                    index = index + 1;
                }
                while (index < ranges.Length);
            }
        }

        /// <summary>
        /// Product of the range lengths, 6 in that example; no ranges give 1 and a range of length
        /// 0 gives 0.
        /// </summary>
        public int size( )
            {
            int total, index;
            total = 1;
            index = 0;
            while (0 < ranges.Length)
            {
                total = ranges[index].size() * total;
                index = index + 1;
                if (index >= ranges.Length)
                    break;
            }
            return total;
        }

        public Object[]  value( )
            {
            Object[]  values;
            int index;
            values= new Object[ranges.Length];
            index = 0;
            if (0 < ranges.Length)
            {
                do
                {
                    values[index] = new NumVal(ranges[index].value());
                    index = index + 1;
                }
                while (index < ranges.Length);
            }
            return values;
        }
    }
    protected MultiRangeIter iter;

    public RangeTrace(Object[] v
    ) : base(v) { iter = new MultiRangeIter(v[1] as Object[]); count = (uint)iter.size(); }

    public override VectorTrace castToVector() { return null; }

    public override RangeTrace castToRange() { return this; }

    public override QuickTrace castToQuick() { return null; }

    public MultiRangeIter iterator() { return iter; }

}
internal class QuickTrace : TraceInfo {
    public const uint QUICK_PLOT_POINTS = 1001;

    public QuickTrace(Object[] v
    ) : base(v) { count = QUICK_PLOT_POINTS; }

    /// <summary>
    /// Null when slot 1 holds anything but a string.
    /// </summary>
    public String Name() { return theinfo[1] as String; }

    public override QuickTrace castToQuick() { return this; }

    public override VectorTrace castToVector() { return null; }

    public override RangeTrace castToRange() { return null; }

}
internal partial class  PlotInfo {
    public const uint MAX_PLOT_POINTS = 500000;
    public TraceInfo[] traces;
    public unsafe PlotInfo( Object[]  traces, PlotOptions * options) {
        uint index, total;
        total= (uint)traces.Length;
        this.traces= new TraceInfo[total];	index = 0;
        if (0 < total)
        {
            do
            {
                this.traces[index] = MakeTrace(traces[index], options);
                index = index + 1;
            }
            while (index < total);
        }
        
    }

    public  uint NumTraces( ) { return (uint)traces.Length; }

    /// <summary>
    /// Null slots are skipped. The cap is tested before each addition, so the total can pass
    /// MAX_PLOT_POINTS by one trace: sizes 400000, 200000 and 100000 give 600000, and the third is
    /// never added.
    /// </summary>
    public  uint NumPoints( ) { uint index; uint points; points = 0;  index = 0;  while (index < traces.Length) { if (points > MAX_PLOT_POINTS) break;  if (traces[index] != null) points += traces[index].size();  index = index + 1;  if (index >= traces.Length) break; } return points; }

}
