using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Mpl.Run;
// The plot engine's native records, laid out as Module1's pointer offsets read them (32-bit image).
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct PlotPoint { }     // +0 x, +8 y
[StructLayout(LayoutKind.Sequential, Size = 44)] internal struct TraceData { }     // +0 points, +16 name
[StructLayout(LayoutKind.Sequential, Size = 80)] internal struct AxisStats { }     // +0/+8 limits, +32/+40 min/max, +48/+56 of trace 0
[StructLayout(LayoutKind.Sequential, Size = 144)] internal struct YAxisStats { }   // AxisStats, +128/+136 trace-0 extreme indices
[StructLayout(LayoutKind.Sequential, Size = 248)] internal struct PlotData { }     // x, y stats, +224/+228 AxisOptions, +232 traces
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct AxisOptions { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct PlotOptions { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct NativeBuffer { }
[StructLayout(LayoutKind.Sequential, Size = 4)] internal struct OwnedBuffer { }
namespace std {
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct basic_string { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct PointVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct TraceVector { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct PointIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct NativeComparable { }
    internal struct TraceAllocator { }
    internal struct PointAllocator { }
    internal struct _Nonscalar_ptr_iterator_tag { }
}
namespace Elveno {
    internal static class CoreExports {
        internal static void mcabs(ref Mcd.num_val result, ref Mcd.num_val z) {
            result.rp = System.Numerics.Complex.Abs(new System.Numerics.Complex(z.rp, z.ip));
            result.ip = 0d;
        }
    }
}
abstract internal partial class TraceInfo {
    protected TraceInfo(Object[] v) { theinfo = v; lambdaX = v[2] as Function; lambdaY = v[3] as Function; tagX = (int)v[4]; tagY = (int)v[5]; }
}
internal partial class PlotInfo {
    // maketrace's kind: 1 a range trace (argument: the Range values), 2 a quick plot (argument: a name),
    // any other a vector trace (argument: the data matrix).
    static unsafe TraceInfo MakeTrace(Object trace, PlotOptions* options) {
        Object[] v = (Object[])trace;
        return (int)v[0] switch { 1 => new RangeTrace(v), 2 => new QuickTrace(v), _ => new VectorTrace(v) };
    }
}
internal partial class Module1 {
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity] public static extern void ThrowPointVectorTooLong();
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity] public static extern unsafe PlotPoint* AllocatePoints(std.PointAllocator* allocator, uint count);
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity] public static extern unsafe void ClearPoints(std.PointVector* vector);
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity] public static extern unsafe PlotPoint* CopyPoints(PlotPoint* first, PlotPoint* last, PlotPoint* dest);
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity] public static extern unsafe PlotPoint* UninitializedCopyPointRange(std.PointVector* vector, PlotPoint* first, PlotPoint* last, PlotPoint* dest);
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity] public static extern unsafe void DestroyTraceRange(TraceData* first, TraceData* last, std.TraceAllocator* allocator, std._Nonscalar_ptr_iterator_tag tag);
    [MethodImpl(MethodImplOptions.Unmanaged), SuppressUnmanagedCodeSecurity] public static extern unsafe PlotPoint* UninitializedCopyIteratorRange(std.PointIterator first, std.PointIterator last, PlotPoint* dest, std.PointAllocator* allocator);
    internal static bool ISFINITE(double value) {
        return !double.IsNaN(value) && !double.IsInfinity(value);
    }
    // The function's value at arg; null when it raises an error.
    internal static object Evaluate(Function lambda, object arg) {
        try {
            return lambda.Apply1(arg);
        } catch (AppException) {
            return null;
        }
    }
    // A trace-0 extreme (point index at +208/+216) lying further beyond all other points than ten times
    // their y span is a spike: the y range (+112/+120) drops it, keeping the full limit in *bottom or *top,
    // and *count counts the spikes dropped.
    internal static unsafe void FixYOutliers(PlotData* data, double* bottom, double* top, double* count) {
        std.TraceVector* traces = (std.TraceVector*)((nint)data + 232);
        double lo = 1e+307, hi = -1e+307;
        for (uint t = 0; t < GetTraceCount(traces); t++) {
            std.PointVector* points = (std.PointVector*)GetTraceAt(traces, t);
            for (uint i = 0; i < GetPointVectorCount(points); i++) {
                PlotPoint* point = GetPointAt(points, i);
                double y = *(double*)((nint)point + 8);
                if (*(double*)point == -2e+307 || y == -2e+307 || t == 0u && (i == (uint)*(double*)((nint)data + 208) || i == (uint)*(double*)((nint)data + 216))) {
                    continue;
                }
                lo = Math.Min(lo, y);
                hi = Math.Max(hi, y);
            }
        }
        double* yMin = (double*)((nint)data + 112), yMax = (double*)((nint)data + 120);
        if (hi > lo && *yMin < lo - 10d * (hi - lo)) {
            *bottom = *yMin;
            *yMin = lo;
            *count += 1d;
        }
        if (hi > lo && *yMax > hi + 10d * (hi - lo)) {
            *top = *yMax;
            *yMax = hi;
            *count += 1d;
        }
    }
    // One axis: a fixed end takes its computed value, an auto end the data's (+32/+40); a zero-width range
    // is widened; auto ends snap outward to whole steps of the range's decade, or to whole decades on a log
    // axis; a square axis crossing zero gets limits symmetric about it. The limits go to +0/+8; returns
    // whether they changed.
    internal static unsafe bool scaleAxis(bool topFixed, double computedTop, bool bottomFixed, double computedBottom, AxisStats* stats, bool log, bool square) {
        double bottom = bottomFixed ? computedBottom : *(double*)((nint)stats + 32);
        double top = topFixed ? computedTop : *(double*)((nint)stats + 40);
        if (bottom == top) {
            adjustPlotLimits(!bottomFixed, !topFixed, &bottom, &top);
        }
        double step = Math.Pow(10d, Math.Floor(Math.Log10(top - bottom)));
        if (!bottomFixed) {
            bottom = log ? Math.Pow(10d, Math.Floor(Round(Math.Log10(bottom), 1e-06))) : Math.Floor(Round(bottom / step, 1e-06)) * step;
        }
        if (!topFixed) {
            top = log ? Math.Pow(10d, Math.Ceiling(Round(Math.Log10(top), 1e-06))) : Math.Ceiling(Round(top / step, 1e-06)) * step;
        }
        if (square && !HaveSameSign(bottom, top)) {
            top = Math.Max(top, -bottom);
            bottom = -top;
        }
        bool changed = bottom != *(double*)stats || top != *(double*)((nint)stats + 8);
        *(double*)stats = bottom;
        *(double*)((nint)stats + 8) = top;
        return changed;
    }
}
