/*
 * Wraps user-supplied Function objects so differential-equation solvers can call them through
 * delegates, and gives a few public solver entry points. DiffEqBase keeps six functions; assigning
 * one of its dimension properties rebuilds the matching delegates through DiffEqFunc.Delegate,
 * sized to that count. ODEFuncWrap bundles a time, a state and a derivative for direct Function
 * calls. The DiffEq methods forward to Module1 solvers or, in pdeinterp, interpolate on a grid.
 * eval_bc and eval_rhs hand out PdaeDelegate values bound to a fresh instance each time.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.VisualC;
using Mpl;
using Mpl.Run;
using Mcd;

#nullable disable
namespace Mpl
  {
    /// <summary>
    /// Holds two static encodings shared across the Mpl namespace.
    /// </summary>
    internal struct Global
    {
      public static Encoding current;
      public static Encoding utf8 = new UTF8Encoding();
    }
  }

internal class DiffEqBase
  {
    public enum FuncEnum
    {
      SHOOTF = 5,
      SHOOT = 4,
      RKQS = 3,
      BSSTEP = 2,
      STIFBS = 1,
      STIFF = 0,
    }

    private Function m_DerivsFunction;
    private Function m_JacobnFunction;
    private Function m_LoadFunction;
    private Function m_Load1Function;
    private Function m_Load2Function;
    private Function m_ScoreFunction;
    private DiffEqDelegate m_DerivsDelegate;
    private DiffEqDelegate m_JacobnDelegate;
    private DiffEqDelegate m_LoadDelegate;
    private DiffEqDelegate m_Load1Delegate;
    private DiffEqDelegate m_Load2Delegate;
    private DiffEqDelegate m_ScoreDelegate;
    /// <summary>
    /// These backing fields hold -1 from the constructor until a dimension property assigns them.
    /// </summary>
    private int mm_NvarDims;
    private int mm_N1Dims;
    private int mm_N2Dims;
    private int m_ScoreReturnDims;
    private int m_nvar;
    private double m_x1;
    private double m_x2;
    public int error_param_no;

    private int m_NvarDims
    {
      get
      {
        return this.mm_NvarDims;
      }
      // The value is stored first, then the derivs, jacobn and score delegates are rebuilt for
      // each function that is non-null, all sized to the same count; a null function leaves its
      // delegate unchanged.
      set
      {
        this.mm_NvarDims = value;
        Function scoreFunction;
        Function derivsFunction = this.m_DerivsFunction;
        if (derivsFunction != null)
          this.m_DerivsDelegate = DiffEqFunc.Delegate(derivsFunction, value);
        Function jacobnFunction = this.m_JacobnFunction;
        if (jacobnFunction != null)
          this.m_JacobnDelegate = DiffEqFunc.Delegate(jacobnFunction, value);
        scoreFunction = this.m_ScoreFunction;
        if (scoreFunction == null)
          return;
        this.m_ScoreDelegate = DiffEqFunc.Delegate(scoreFunction, value);
      }
    }

    private int m_N1Dims
    {
      get
      {
        return this.mm_N1Dims;
      }
      // Only the Load2 delegate follows this count.
      set
      {
        this.mm_N1Dims = value;
        Function load2Function = this.m_Load2Function;
        if (load2Function == null)
          return;
        this.m_Load2Delegate = DiffEqFunc.Delegate(load2Function, value);
      }
    }

    private int m_N2Dims
    {
      get
      {
        return this.mm_N2Dims;
      }
      // This count drives the Load and Load1 delegates.
      set
      {
        this.mm_N2Dims = value;
        Function load1Function;
        Function loadFunction = this.m_LoadFunction;
        if (loadFunction != null)
          this.m_LoadDelegate = DiffEqFunc.Delegate(loadFunction, value);
        load1Function = this.m_Load1Function;
        if (load1Function == null)
          return;
        this.m_Load1Delegate = DiffEqFunc.Delegate(load1Function, value);
      }
    }

    public DiffEqBase(
      Function DerivsFunction,
      Function JacobnFunction,
      Function LoadFunction,
      Function Load1Function,
      Function Load2Function,
      Function ScoreFunction)
    {
      this.m_DerivsFunction = DerivsFunction;
      this.m_JacobnFunction = JacobnFunction;
      this.m_LoadFunction = LoadFunction;
      this.m_Load1Function = Load1Function;
      this.m_Load2Function = Load2Function;
      this.m_ScoreFunction = ScoreFunction;
      this.mm_NvarDims = -1;
      this.mm_N1Dims = -1;
      this.mm_N2Dims = -1;
      this.m_ScoreReturnDims = -1;
      this.m_nvar = -1;
      this.m_x1 = -1.0;
      this.m_x2 = -1.0;
      this.error_param_no = 0;
    }
  }

  internal class ODEFuncWrap
  {
    public Function m_M;
    public Function m_f;
    public Function m_jac;
    public NumVal m_t;
    public double[] m_rarr;
    public double[] m_rarr2;
    public MatVal m_y;
    public MatVal m_dydt;
    public MatVal m_MM;

    /// <summary>
    /// The state is passed as the current m_t and m_y, so both must be set before the call.
    /// </summary>
    public object invoke(Function func)
    {
      return func.Call(this.m_t, this.m_y);
    }

    /// <summary>
    /// Needs m_jac, m_t, m_y and m_dydt all set, since all four are read here.
    /// </summary>
    public object invokeM()
    {
      return this.m_jac.Call(this.m_t, this.m_y, this.m_dydt);
    }

    /// <summary>
    /// Drops every reference the wrapper holds.
    /// </summary>
    public void reset()
    {
      this.m_M = null;
      this.m_f = null;
      this.m_jac = null;
      this.m_t = null;
      this.m_rarr = null;
      this.m_rarr2 = null;
      this.m_y = null;
      this.m_dydt = null;
      this.m_MM = null;
    }
  }

  namespace Elveno
  {
    public partial struct DiffEq
    {
      public static object _dlsoda(
        double tout,
        object y,
        object t,
        object rtol,
        object atol,
        Function fcn)
      {
        // tout becomes the single optional argument, wrapped as a NumVal.
        object[] optional = new object[1]
        {
          new NumVal(tout)
        };
        return dlsoda(y, t, rtol, atol, fcn, optional);
      }

      public static object adams(
        object y,
        object t,
        object h,
        object tol,
        Function derivs,
        object a)
      {
        return Module1.SolveAdams(y, t, h, tol, derivs, null, a, 0);
      }

      public static object odepackM(
        object y,
        object t,
        object h,
        object tol,
        object mflag,
        Function derivs,
        Function jacobn,
        object a)
      {
        // Same call as odepackMJ with no jacobnm function.
        return Module1.odepackmj(y, t, h, tol, mflag, derivs, jacobn, null, a);
      }

      public static object odepackMJ(
        object y,
        object t,
        object h,
        object tol,
        object mflag,
        Function derivs,
        Function jacobn,
        Function jacobnm,
        object a)
      {
        return Module1.odepackmj(y, t, h, tol, mflag, derivs, jacobn, jacobnm, a);
      }

      public static object pdeinterp(object x1, object x2, object y1, object y2, object grid, object x, object y)
      {
        double xValue = ((NumVal) x).Data.rp;
        double yValue = ((NumVal) y).Data.rp;
        double x1Value = ((NumVal) x1).Data.rp;
        double x2Value = ((NumVal) x2).Data.rp;
        double y2Value = ((NumVal) y2).Data.rp;
        double y1Value = ((NumVal) y1).Data.rp;
        MatVal matVal = (MatVal) grid;
        int xIntervals = matVal.Rows - 1;
        int yIntervals = matVal.Cols - 1;
        double dx = (x2Value - x1Value) / xIntervals;
        double dy = (y2Value - y1Value) / yIntervals;
        double xPos = (xValue - x1Value) / dx;
        // The cast truncates toward zero, so xPos -0.5 gives cell 0, not -1.
        int xCell = (int) xPos;
        int lastXCell = xIntervals - 1;
        int row;
        // Cells are clamped to [0, intervals-1] while the fraction is left as is, so a point
        // outside the grid extrapolates from the edge cell. With x1=0, x2=2 and 3 rows, dx is 1;
        // x=1.5 gives row 1 and xFrac 0.5, while x=3 clamps to row 1 with xFrac 2.
        if (xCell < 0)
        {
          row = 0;
        }
        else
        {
          if (xCell > lastXCell)
            xCell = lastXCell;
          row = xCell;
        }
        double yPos = (yValue - y1Value) / dy;
        int yCell = (int) yPos;
        int lastYCell = yIntervals - 1;
        int col;
        if (yCell < 0)
        {
          col = 0;
        }
        else
        {
          if (yCell > lastYCell)
            yCell = lastYCell;
          col = yCell;
        }
        int nextRow = row + 1;
        int nextCol = col + 1;
        double xFrac = xPos - row;
        double yFrac = yPos - col;
        double yRest = 1.0 - yFrac;
        double xRest = 1.0 - xFrac;
        // The grid is read column-major, with Anr as the column stride and m_offset as the start.
        // With xFrac 0.5 and yFrac 0.25 the corner weights are 0.375, 0.375, 0.125 and 0.125,
        // summing to 1.
        return new NumVal(matVal.m_rarr[matVal.Anr * nextCol + matVal.m_offset + row] * (xRest * yFrac) + (matVal.m_rarr[matVal.Anr * nextCol + matVal.m_offset + nextRow] * (yFrac * xFrac) + (matVal.m_rarr[matVal.Anr * col + matVal.m_offset + nextRow] * (yRest * xFrac) + matVal.m_rarr[matVal.Anr * col + matVal.m_offset + row] * (xRest * yRest))));
      }
    }
  }

  internal partial class DiffEqFunc
  {
    private Function m_f;
    private MatVal m_mat;
    private double[] m_vec;
    private NumVal m_num;
    private int m_siz;

    private unsafe DiffEqFunc(Function f, int vcount)
    {
      this.m_f = f;
      // Byte size of vcount doubles; 3 values give 24.
      this.m_siz = vcount * 8;
      MatVal matVal = new MatVal(vcount);
      this.m_mat = matVal;
      // m_vec is the backing array of m_mat, so writes through either one reach the same storage.
      this.m_vec = matVal.m_rarr;
      this.m_num = new NumVal();
    }

    public static unsafe DiffEqDelegate Delegate(Function f, int vcount)
    {
      // Each call builds a new instance, so every delegate owns its own buffers.
      return new DiffEqFunc(f, vcount).Invoke;
    }
  }

  internal partial class eval_bc
  {
    private Function m_bfunc_left;
    private Function m_bfunc_right;
    private NumVal m_arg1;
    private MatVal m_arg2;
    private double[] m_vec;
    private int m_len;

    private unsafe eval_bc(Function left, Function right)
    {
      this.m_bfunc_left = left;
      this.m_bfunc_right = right;
      // m_len starts at -1, and m_arg2 and m_vec stay null after construction.
      this.m_len = -1;
      this.m_arg1 = new NumVal();
    }

    public static unsafe PdaeDelegate dirichlet(Function left, Function right)
    {
      // dirichlet and neumann differ only in which instance method the delegate binds.
      return new eval_bc(left, right).eval_dirichlet_bc;
    }

    public static unsafe PdaeDelegate neumann(Function left, Function right)
    {
      return new eval_bc(left, right).eval_neumann_bc;
    }
  }

  internal partial class eval_rhs
  {
    private Function m_func;
    private bool m_2ndOrderExists;
    private NumVal m_arg0;
    private NumVal m_arg1;
    private MatVal m_arg2;
    private double[] m_vec2;
    private MatVal m_arg3;
    private double[] m_vec3;
    private MatVal m_arg4;
    private double[] m_vec4;
    private MatVal m_arg5;
    private double[] m_vec5;
    private int m_npdae;
    private int m_ncodae;

    private unsafe eval_rhs(Function pfunc, [MarshalAs(UnmanagedType.U1)] bool exists_2_order)
    {
      this.m_func = pfunc;
      this.m_2ndOrderExists = exists_2_order;
      this.m_arg0 = new NumVal();
      this.m_arg1 = new NumVal();
      // Both counts start at -1, and m_arg2 through m_arg5 and their arrays stay null after
      // construction.
      this.m_npdae = -1;
      this.m_ncodae = -1;
    }

    public static unsafe PdaeDelegate pdae(
      Function func,
      [MarshalAs(UnmanagedType.U1)] bool exists_2_order)
    {
      // A new instance per call, so pdae and codae delegates share no state.
      return new eval_rhs(func, exists_2_order).eval_rhs_pdae;
    }

    public static unsafe PdaeDelegate codae(
      Function func,
      [MarshalAs(UnmanagedType.U1)] bool exists_2_order)
    {
      return new eval_rhs(func, exists_2_order).eval_rhs_codae;
    }
  }

namespace std
{
  /// <summary>
  /// The sequential layout fixes the struct at 28 bytes; its two methods pass their pointers
  /// straight to Module1.
  /// </summary>
  [NativeCppClass]
  [DebugInfoInPDB]
  [MiscellaneousBits(64)]
  [StructLayout(LayoutKind.Sequential, Size = 28)]
  internal struct NativeBuffer
  {
    [SpecialName]
    public static unsafe void CopyTo(NativeBuffer* source, NativeBuffer* destination)
    {
      Module1.NativeBufferCopyTo(source, destination);
    }

    [SpecialName]
    public static unsafe void Release(NativeBuffer* buffer)
    {
      Module1.NativeBufferRelease(buffer);
    }
  }
}

namespace std
{
  [NativeCppClass]
  [DebugInfoInPDB]
  [MiscellaneousBits(64)]
  internal struct NativeRecord
  {
    /// <summary>
    /// The body is empty, so the call moves or changes nothing.
    /// </summary>
    [SpecialName]
    public static unsafe void Relocate(NativeRecord* source, NativeRecord* destination)
    {
    }
  }
}

/// <summary>
/// Receives the independent variable and a pointer to the current values.
/// </summary>
internal unsafe delegate object DiffEqDelegate(double x, double* values);

internal unsafe delegate void PdaeDelegate(PdaeSolver1d* solver);
