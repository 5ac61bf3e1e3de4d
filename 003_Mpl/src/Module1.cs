internal partial class Module1 {
    /// <summary>
    /// Native string assignment used by the trace copy routines to copy a trace's name field from
    /// one trace to another.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.basic_string* AssignString(std.basic_string* target, std.basic_string* source);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern int _isnan(double value);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* pointer);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void FreeBlock(void* block);
    /// <summary>
    /// Clears both 8-byte doubles of a 16-byte point in place and returns the same pointer so that
    /// it can be chained.
    /// </summary>
    internal static unsafe PlotPoint* ZeroPlotPoint(PlotPoint* point) {
        *(double*)point = 0d;
        *(double*)((nint)point + 8) = 0d;
        return point;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAxisBit1Set(AxisOptions* options) {
        // Each axis flag test reads the first 32-bit word of the options block, shifts the wanted
        // bit down to position 0 and masks it.
        return (byte)(*(int*)options >>> 1 & 1) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAxisBit2Set(AxisOptions* options) {
        return (byte)(*(int*)options >>> 2 & 1) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAxisBit3Set(AxisOptions* options) {
        return (byte)(*(int*)options >>> 3 & 1) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAxisBit4Set(AxisOptions* options) {
        return (byte)(*(int*)options >>> 4 & 1) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsAxisBit5Set(AxisOptions* options) {
        return (byte)(*(int*)options >>> 5 & 1) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPlotBit0Set(PlotOptions* options) {
        return (byte)(*(int*)options & 1) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPlotBit1Set(PlotOptions* options) {
        return (byte)(*(int*)options >>> 1 & 1) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsBadValue(double real, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool log) {
        if (log && real <= 0d) {
            return true;
        }
        return real == -2e+307 || !ISFINITE(real);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cpoint(double x, double y, PlotData* data, TraceData* trace, uint nTrace, uint nPoint, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bIsPolar) {
        // Stores one sample as point nPoint of the given trace: the trace's point array starts at
        // the pointer held at offset 4, and each point is 16 bytes, so point 3 lives 48 bytes in.
        // Bit 5 of the flag words at offsets 224 and 228 selects log handling for x and y.
        PlotPoint* point = (PlotPoint*)((int)(nPoint * 16u) + *(int*)((nint)trace + 4));
        bool xBad = IsBadValue(x, (*(int*)((nint)data + 224) >>> 5 & 1) != 0);
        bool yBad = IsBadValue(y, (*(int*)((nint)data + 228) >>> 5 & 1) != 0);
        bool skipped = xBad || yBad;
        // A bad coordinate is still written, replaced by -2e+307, so the point keeps its slot and
        // later code can recognise and skip it; the range statistics below are left untouched for
        // it.
        double px = xBad ? -2e+307 : x;
        *(double*)point = px;
        double py = yBad ? -2e+307 : y;
        *(double*)((nint)point + 8) = py;
        if (skipped) {
            return false;
        }
        // Offsets 32/40 hold the running x minimum and maximum and 112/120 the y minimum and
        // maximum over all traces; scalePlot reads these same slots.
        if (px < *(double*)((nint)data + 32)) {
            *(double*)((nint)data + 32) = px;
        }
        if (*(double*)point > *(double*)((nint)data + 40)) {
            *(double*)((nint)data + 40) = *(double*)point;
        }
        if (*(double*)((nint)point + 8) < *(double*)((nint)data + 112)) {
            *(double*)((nint)data + 112) = *(double*)((nint)point + 8);
        }
        if (*(double*)((nint)point + 8) > *(double*)((nint)data + 120)) {
            *(double*)((nint)data + 120) = *(double*)((nint)point + 8);
        }
        // Only the first trace also feeds a second set of extremes (x at 48/56, y at 128/136), and
        // for y it records at 208 and 216, as doubles, the index of the point that set the current
        // minimum or maximum.
        if (nTrace == 0u) {
            if (*(double*)point < *(double*)((nint)data + 48)) {
                *(double*)((nint)data + 48) = *(double*)point;
            }
            if (*(double*)point > *(double*)((nint)data + 56)) {
                *(double*)((nint)data + 56) = *(double*)point;
            }
            if (*(double*)((nint)point + 8) < *(double*)((nint)data + 128)) {
                *(double*)((nint)data + 128) = *(double*)((nint)point + 8);
                *(double*)((nint)data + 208) = nPoint;
            }
            if (*(double*)((nint)point + 8) > *(double*)((nint)data + 136)) {
                *(double*)((nint)data + 136) = *(double*)((nint)point + 8);
                *(double*)((nint)data + 216) = nPoint;
            }
        }
        return true;
    }
    internal static unsafe void ClearTraceVector(PlotData* data) {
        // The trace vector sits at offset 232 of the plot data and uses three pointers: first at
        // +4, last at +8 and end of capacity at +12.
        std.TraceVector* traces = (std.TraceVector*)((nint)data + 232);
        TraceData* first = (TraceData*)*(int*)((nint)traces + 4);
        if (first != null) {
            // Elements are destroyed before the block is freed because each trace owns its own
            // point vector and name string.
            DestroyTraceRange(first, (TraceData*)*(int*)((nint)traces + 8), (std.TraceAllocator*)traces, default(std._Nonscalar_ptr_iterator_tag));
            delete((void*)*(int*)((nint)traces + 4));
        }
        *(int*)((nint)traces + 4) = 0;
        *(int*)((nint)traces + 8) = 0;
        *(int*)((nint)traces + 12) = 0;
    }
    internal static unsafe std.PointIterator* GetPointIterator(std.PointVector* vector, std.PointIterator* iterator) {
        *(int*)iterator = *(int*)((nint)vector + 4);
        return iterator;
    }
    internal static unsafe uint GetPointVectorCount(std.PointVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            // Points are 16 bytes, so the byte distance from first to last shifted right by 4
            // gives the count; for example 80 bytes gives 5 points. A null first pointer means an
            // unallocated vector and counts as empty.
            count = *(int*)((nint)vector + 8) - (int)first >> 4;
        }
        return (uint)count;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsPointVectorEmpty(std.PointVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        return first == 0u || *(int*)((nint)vector + 8) - (int)first >> 4 == 0;
    }
    internal static unsafe PlotPoint* GetPointAt(std.PointVector* vector, uint _Pos) {
        // No bounds check: _Pos must be below GetPointVectorCount, or the pointer lands past the
        // stored points.
        return (PlotPoint*)((int)(_Pos * 16u) + *(int*)((nint)vector + 4));
    }
    /// <summary>
    /// Does the same work as ClearTraceVector, but takes the vector directly instead of locating it
    /// inside the plot data.
    /// </summary>
    internal static unsafe void ClearTraces(std.TraceVector* traces) {
        TraceData* first = (TraceData*)*(int*)((nint)traces + 4);
        if (first != null) {
            DestroyTraceRange(first, (TraceData*)*(int*)((nint)traces + 8), (std.TraceAllocator*)traces, default(std._Nonscalar_ptr_iterator_tag));
            delete((void*)*(int*)((nint)traces + 4));
        }
        *(int*)((nint)traces + 4) = 0;
        *(int*)((nint)traces + 8) = 0;
        *(int*)((nint)traces + 12) = 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTraceVectorEmpty(std.TraceVector* traces) {
        uint first = (uint)(*(int*)((nint)traces + 4));
        // Trace records are 44 bytes each, so the byte span is divided by 44 rather than shifted.
        return first == 0u || (*(int*)((nint)traces + 8) - (int)first) / 44 == 0;
    }
    internal static unsafe TraceData* GetTraceAt(std.TraceVector* traces, uint _Pos) {
        // No bounds check: _Pos must be below GetTraceCount.
        return (TraceData*)((int)(_Pos * 44u) + *(int*)((nint)traces + 4));
    }
    internal static unsafe void FreeNativeBuffer(NativeBuffer* buffer) {
        // Frees the block whose address is stored in the buffer's first field; the buffer struct
        // itself is not released.
        FreeBlock((void*)*(int*)buffer);
    }
    internal static unsafe PlotPoint* GetPointFirst(std.PointIterator* iterator) {
        return (PlotPoint*)*(int*)iterator;
    }
    internal static unsafe void DeallocatePoint(std.PointAllocator* allocator, PlotPoint* _Ptr, uint count) {
        // The count is ignored because the whole block was allocated as one unit and is released
        // with a single delete.
        delete((void*)_Ptr);
    }
    internal static unsafe uint GetTraceCount(std.TraceVector* traces) {
        uint first = (uint)(*(int*)((nint)traces + 4));
        int count;
        if (first == 0u) {
            count = 0;
        } else {
            count = (*(int*)((nint)traces + 8) - (int)first) / 44;
        }
        return (uint)count;
    }
    internal static unsafe void DestroyTraces(std.TraceVector* traces, TraceData* _First, TraceData* _Last) {
        DestroyTraceRange(_First, _Last, (std.TraceAllocator*)traces, default(std._Nonscalar_ptr_iterator_tag));
    }
    internal static unsafe void DeallocateTrace(std.TraceAllocator* allocator, TraceData* _Ptr, uint count) {
        delete((void*)_Ptr);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AreNotEqualIterators(std.NativeComparable* left, std.NativeComparable* _Right) {
        // Iterators are compared only by the address held in their first word.
        return *(int*)left != *(int*)_Right;
    }
    internal static unsafe PlotPoint* UninitializedCopyPoints(std.PointVector* vector, std.PointIterator _First, std.PointIterator _Last, PlotPoint* _Ptr) {
        return UninitializedCopyIteratorRange(_First, _Last, _Ptr, (std.PointAllocator*)vector);
    }
    internal static unsafe void ResetPointVector(std.PointVector* vector) {
        // Points hold only doubles, so the storage is freed without destroying individual elements
        // before the pointers are reset to empty.
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }
    internal static unsafe void ResetPointVectorStorage(std.PointVector* vector) {
        uint first = (uint)(*(int*)((nint)vector + 4));
        if (first != 0u) {
            delete((void*)first);
        }
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
    }
    /// <summary>
    /// Returns 0 only for a whole number that fits in a 32-bit int; it returns 1 for NaN or a
    /// non-integer, 2 above int.MaxValue and 3 below int.MinValue.
    /// </summary>
    internal static int ClassifyDouble(double value) {
        if (double.IsNaN(value)) {
            return 1;
        }
        if (value > 2.147483647e+09) {
            return 2;
        }
        if (value < -2.147483648e+09) {
            return 3;
        }
        // Catches nonzero values strictly between -1 and 1, such as 0.3 or -0.5, whose floored
        // magnitude is 0 but which are not whole numbers.
        if ((int)System.Math.Floor(System.Math.Abs(value)) == 0 && value != 0d) {
            return 1;
        }
        // Adding 0.1 before flooring tolerates tiny error on either side: 2.99999999999 floors to
        // 3 and 3.00000000001 floors to 3, both within 1e-10, while 2.5 floors to 2 and differs by
        // 0.5, so it is rejected.
        if (System.Math.Abs(value - System.Math.Floor(value + 0.1)) > 1e-10) {
            return 1;
        }
        return 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryGetReal(object v, double* ret) {
        // Accepts only a NumVal flagged as real whose real part is not NaN; a null ret lets
        // callers test the value without reading it.
        Mcd.NumVal num = v as Mcd.NumVal;
        if ((object)num == null) {
            return false;
        }
        if (num.IsReal == 0) {
            return false;
        }
        if (_isnan(num.Data.rp) != 0) {
            return false;
        }
        if (ret != null) {
            *ret = num.asReal();
        }
        return true;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryGetInt(object v, int* ret) {
        Mcd.NumVal num = v as Mcd.NumVal;
        if ((object)num == null) {
            return false;
        }
        // Any nonzero imaginary part rejects the value before the real part is checked for being a
        // whole number in int range.
        if (num.Data.ip != 0d) {
            return false;
        }
        if (ClassifyDouble(num.Data.rp) != 0) {
            return false;
        }
        if (ret != null) {
            *ret = Mcd.NumVal.asInt(v);
        }
        return true;
    }
    /// <summary>
    /// Every minimum slot starts at 1e+307 and every maximum slot at -1e+307, so the first real
    /// value replaces both; scalePlot tests for exactly this pair to detect an axis that received
    /// no valid points.
    /// </summary>
    internal static unsafe YAxisStats* InitYAxisStats(YAxisStats* stats) {
        *(double*)stats = 0d;
        *(double*)((nint)stats + 8) = 0d;
        *(double*)((nint)stats + 16) = 0d;
        *(double*)((nint)stats + 24) = 0d;
        *(double*)((nint)stats + 32) = 1e+307;
        *(double*)((nint)stats + 40) = -1e+307;
        *(double*)((nint)stats + 48) = 1e+307;
        *(double*)((nint)stats + 56) = -1e+307;
        *(double*)((nint)stats + 64) = 2e+307;
        *(double*)((nint)stats + 72) = 2e+307;
        *(double*)((nint)stats + 80) = 0d;
        *(double*)((nint)stats + 88) = 2e+307;
        *(double*)((nint)stats + 96) = 2e+307;
        *(double*)((nint)stats + 104) = 0d;
        *(double*)((nint)stats + 112) = 2e+307;
        *(double*)((nint)stats + 120) = 2e+307;
        *(double*)((nint)stats + 128) = 0d;
        *(double*)((nint)stats + 136) = 0d;
        return stats;
    }
    internal static double Evaluate(Mpl.Run.Function lambda, double arg) {
        // Wraps the argument as a NumVal, evaluates the function, and maps a null result, a
        // non-numeric result or a result with a significant imaginary part to 2e+307.
        object result = Evaluate(lambda, (object)new Mcd.NumVal(arg));
        if (result == null) {
            return 2e+307;
        }
        Mcd.NumVal num = result as Mcd.NumVal;
        if ((object)num != null && IsPureReal(num)) {
            return num.Real;
        }
        return 2e+307;
    }
    /// <summary>
    /// Snaps val to the nearest integer when it lies within half of delta of it. For example, with
    /// val 2.97 and delta 0.1, 0.97 is not below 0.05, but 3 - 2.97 = 0.03 is, so the result is 3;
    /// val 2.5 is returned unchanged.
    /// </summary>
    internal static double Round(double val, double delta) {
        double whole = System.Math.Floor(val);
        if (val != whole) {
            double halfDelta = delta * 0.5;
            if (val - whole < halfDelta) {
                return whole;
            }
            whole = whole + 1d;
            if (whole - val < halfDelta) {
                return whole;
            }
        }
        return val;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsPureReal(Mcd.NumVal num) {
        // A complex value still counts as real when the ratio of its imaginary part to its
        // magnitude is at most 1e-10; for example, imaginary 1e-12 on a magnitude of 5 passes.
        double imag = num.Imag;
        if (imag == 0d) {
            return true;
        }
        Mcd.num_val magnitude = default(Mcd.num_val);
        Elveno.CoreExports.mcabs(ref magnitude, ref num.Data);
        return System.Math.Abs(imag) / magnitude.rp <= 1e-10;
    }
    internal static unsafe void adjustPlotLimits([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bottomIsAuto, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool topIsAuto, double* minV, double* maxV) {
        // Pulls apart the limits of an axis whose computed range has collapsed, changing only the
        // ends marked automatic. With both automatic and min 5, max 10, the result is 4.995 and
        // 10.01; a zero min gives -1 and 1.
        if (bottomIsAuto) {
            if (topIsAuto) {
                if (*minV == 0d) {
                    *minV = -1d;
                    *maxV = 1d;
                } else if (*minV < 0d) {
                    *minV = *minV * 1.001;
                    *maxV = *maxV * 0.999;
                } else {
                    *minV = *minV * 0.999;
                    *maxV = *maxV * 1.001;
                }
            } else if (*maxV == 0d) {
                *minV = -1d;
            } else {
                // With only the bottom automatic, min drops by 0.1 percent of |max|: max 20 moves
                // min down by 0.02, and a zero max sets min to -1.
                double magnitude = *maxV < 0d ? -*maxV : *maxV;
                *minV = *minV - magnitude * 0.001;
            }
        } else if (topIsAuto) {
            if (*minV == 0d) {
                *maxV = 1d;
            } else {
                // With only the top automatic, max rises by 0.1 percent of |min|: min -50 raises
                // max by 0.05, and a zero min sets max to 1.
                double magnitude = *minV < 0d ? -*minV : *minV;
                *maxV = magnitude * 0.001 + *maxV;
            }
        }
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool scalePlot(PlotData* data, double xcomputedBottom, double xcomputedTop, double ycomputedBottom, double ycomputedTop, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool polar, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool square) {
        // Fails early when either axis's extremes still hold the 1e+307/-1e+307 starting values,
        // meaning cpoint accepted no point for that axis.
        if (*(double*)((nint)data + 32) == 1e+307 && *(double*)((nint)data + 40) == -1e+307) {
            return false;
        }
        if (*(double*)((nint)data + 112) == 1e+307 && *(double*)((nint)data + 120) == -1e+307) {
            return false;
        }
        // FixYOutliers may move the y extremes, so the min-above-max checks come after it.
        FixYOutliers(data, (double*)((nint)data + 192), (double*)((nint)data + 200), (double*)((nint)data + 184));
        if (*(double*)((nint)data + 32) > *(double*)((nint)data + 40)) {
            return false;
        }
        if (*(double*)((nint)data + 112) > *(double*)((nint)data + 120)) {
            return false;
        }
        bool changed = false;
        // Polar plots skip the x axis. In square mode the x result is returned directly and the y
        // axis is not scaled by this call.
        if (!polar) {
            uint xFlags = (uint)(*(int*)((nint)data + 224));
            // The x statistics start at offset 0 of the plot data and the y statistics at offset
            // 80; bits 0, 1 and 5 of each axis flag word go to scaleAxis.
            changed = scaleAxis((xFlags & 1u) != 0, xcomputedTop, (xFlags >> 1 & 1u) != 0, xcomputedBottom, (AxisStats*)data, (xFlags >> 5 & 1u) != 0, false);
            if (square) {
                return changed;
            }
        }
        uint yFlags = (uint)(*(int*)((nint)data + 228));
        // The non-short-circuit | makes scaleAxis run for y even when x already reported a change.
        changed = scaleAxis((yFlags & 1u) != 0, ycomputedTop, (yFlags >> 1 & 1u) != 0, ycomputedBottom, (AxisStats*)((nint)data + 80), (yFlags >> 5 & 1u) != 0, square) | changed;
        return changed;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HaveSameSign(double first, double second) {
        // Zero counts as matching either sign, so (0, -4) and (3, 0) both return true.
        if (first == 0d || second == 0d) {
            return true;
        }
        if (first > 0d && second > 0d) {
            return true;
        }
        return first < 0d && second < 0d;
    }
    internal static unsafe void FreeOwnedBuffer(OwnedBuffer* buffer) {
        FreeBlock((void*)*(int*)buffer);
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ReservePoints(std.PointVector* vector, uint _Capacity) {
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
        *(int*)((nint)vector + 12) = 0;
        if (_Capacity == 0u) {
            return false;
        }
        // 268435455 is the largest count whose 16-byte total still fits in 32 bits (268435455 * 16
        // = 4294967280).
        if (268435455u < _Capacity) {
            ThrowPointVectorTooLong();
        }
        PlotPoint* storage = AllocatePoints((std.PointAllocator*)vector, _Capacity);
        *(int*)((nint)vector + 4) = (int)storage;
        *(int*)((nint)vector + 8) = (int)storage;
        *(int*)((nint)vector + 12) = (int)((int)_Capacity * 16 + (nint)storage);
        return true;
    }
    internal static unsafe TraceData* CopyTraceRange(TraceData* _First, TraceData* _Last, TraceData* _Dest) {
        TraceData* target = _Dest;
        TraceData* source = _First;
        if ((nint)_First != (nint)_Last) {
            // Source and destination advance in step, so target plus this fixed byte offset always
            // addresses the current source record, whose name string sits at +16.
            int offset = (int)((nint)_First - (nint)_Dest);
            do {
                AssignPointVector((std.PointVector*)target, (std.PointVector*)source);
                AssignString((std.basic_string*)((nint)target + 16), (std.basic_string*)((nint)target + offset + 16));
                // Each trace record is 44 bytes: a point vector at offset 0 and a name string at
                // offset 16.
                target = (TraceData*)((nint)target + 44);
                source = (TraceData*)((nint)source + 44);
            } while ((nint)source != (nint)_Last);
        }
        return target;
    }
    /// <summary>
    /// Assigns the point vector and name of _Val into every record from _First up to _Last,
    /// overwriting records that already exist.
    /// </summary>
    internal static unsafe void FillTraceRange(TraceData* _First, TraceData* _Last, TraceData* _Val) {
        TraceData* target = _First;
        if ((nint)_First != (nint)_Last) {
            std.basic_string* name = (std.basic_string*)((nint)_Val + 16);
            do {
                AssignPointVector((std.PointVector*)target, (std.PointVector*)_Val);
                AssignString((std.basic_string*)((nint)target + 16), name);
                target = (TraceData*)((nint)target + 44);
            } while ((nint)target != (nint)_Last);
        }
    }
    /// <summary>
    /// Copies from the end toward the start, stepping both pointers back 44 bytes before each copy,
    /// so an overlapping range shifted to higher addresses is not overwritten before it is read; it
    /// returns the lowest record written.
    /// </summary>
    internal static unsafe TraceData* CopyTraceRangeBackward(TraceData* _First, TraceData* _Last, TraceData* _Dest) {
        TraceData* target = _Dest;
        TraceData* source = _Last;
        if ((nint)_First != (nint)_Last) {
            // Because both pointers step back together, target plus Last minus Dest always equals
            // the current source.
            int offset = (int)((nint)_Last - (nint)_Dest);
            do {
                source = (TraceData*)((nint)source - 44);
                target = (TraceData*)((nint)target - 44);
                AssignPointVector((std.PointVector*)target, (std.PointVector*)source);
                AssignString((std.basic_string*)((nint)target + 16), (std.basic_string*)((nint)target + offset + 16));
            } while ((nint)source != (nint)_First);
        }
        return target;
    }
    internal static unsafe std.PointVector* AssignPointVector(std.PointVector* vector, std.PointVector* _Right) {
        // Self-assignment returns at once; otherwise clearing or freeing below would destroy the
        // source.
        if ((nint)vector == (nint)_Right) {
            return vector;
        }
        PlotPoint* sourceFirst = (PlotPoint*)*(int*)((nint)_Right + 4);
        PlotPoint* sourceLast = null;
        int count = 0;
        if (sourceFirst != null) {
            sourceLast = (PlotPoint*)*(int*)((nint)_Right + 8);
            count = (int)sourceLast - (int)sourceFirst >> 4;
        }
        // An empty or unallocated source only clears this vector and keeps its storage.
        if (count == 0) {
            ClearPoints(vector);
            return vector;
        }
        PlotPoint* ownFirst = (PlotPoint*)*(int*)((nint)vector + 4);
        int size;
        if (ownFirst == null) {
            size = 0;
        } else {
            size = *(int*)((nint)vector + 8) - (int)ownFirst >> 4;
        }
        // The source fits within the current size, so it overwrites the existing points and then
        // moves last to first plus count * 16.
        if ((uint)count <= (uint)size) {
            CopyPoints(sourceFirst, sourceLast, ownFirst);
            uint rightFirst = (uint)(*(int*)((nint)_Right + 4));
            int copied;
            if (rightFirst == 0u) {
                copied = 0;
            } else {
                copied = *(int*)((nint)_Right + 8) - (int)rightFirst >> 4;
            }
            *(int*)((nint)vector + 8) = copied * 16 + *(int*)((nint)vector + 4);
        } else {
            int capacity;
            if (ownFirst == null) {
                capacity = 0;
            } else {
                capacity = *(int*)((nint)vector + 12) - (int)ownFirst >> 4;
            }
            // The source fits in capacity but not in size. For example, with size 3, capacity 8
            // and 5 source points, 3 points are copied over the live ones, and 2 are built in the
            // unused tail after last.
            if ((uint)count <= (uint)capacity) {
                // middle is the source point at index size, where the overwritten part of the
                // source ends and the part written into unused capacity begins.
                PlotPoint* middle = (PlotPoint*)(GetPointVectorCount(vector) * 16u + (uint)sourceFirst);
                CopyPoints(sourceFirst, middle, ownFirst);
                *(int*)((nint)vector + 8) = (int)UninitializedCopyPointRange(vector, middle, (PlotPoint*)*(int*)((nint)_Right + 8), (PlotPoint*)*(int*)((nint)vector + 8));
            } else {
                if (ownFirst != null) {
                    // Too small: the old block is freed and exactly the source count is reserved;
                    // ReservePoints only returns false for a zero count, which was already ruled
                    // out above.
                    delete((void*)ownFirst);
                }
                if (ReservePoints(vector, GetPointVectorCount(_Right))) {
                    *(int*)((nint)vector + 8) = (int)UninitializedCopyPointRange(vector, (PlotPoint*)*(int*)((nint)_Right + 4), (PlotPoint*)*(int*)((nint)_Right + 8), (PlotPoint*)*(int*)((nint)vector + 4));
                }
            }
        }
        return vector;
    }
}
