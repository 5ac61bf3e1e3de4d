/*
 * Routes element-wise operations to the routine that fits how the operands are stored, and applies
 * scalar or matrix routines to every cell of a matrix whose cells can be numbers or nested
 * matrices. Each dispatcher checks HasPtrs first. Operands with it set go to one general routine.
 * The rest are split by whether m_iarr is null and, when one operand is a NumVal, by whether its
 * Data.ip is exactly zero. The cell-mapping methods build a result the size of the left operand
 * and walk it column by column. Each cell goes to a routine chosen by its runtime type, and an
 * error naming the operand index is raised when a cell is neither a number nor a matrix. No state
 * is kept between calls.
 */
using Mpl.Run;

internal partial class Module1
{

	/// <summary>
	/// Chooses one of five routines. If either operand has HasPtrs set, ZJnVectorVectorCells takes the pair.
	/// Otherwise the outer test on left.m_iarr and the inner test on right.m_iarr pick the routine:
	/// both null gives ZJnVectorVectorRealReal, only right set gives ZJnVectorVectorRealComplex, only left set gives ZJnVectorVectorComplexReal, and both set gives ZJnVectorVectorComplexComplex.
	/// The other two-matrix dispatchers below follow this shape with their own routines.
	/// </summary>
	internal static Mcd.MatVal ZJnVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		// Both operands must lack pointers for the four-way split; one operand with pointers is
		// enough to send the pair to the general routine.
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? ZJnVectorVectorRealReal(left, right) : ZJnVectorVectorRealComplex(left, right)) : (right.m_iarr == null ? ZJnVectorVectorComplexReal(left, right) : ZJnVectorVectorComplexComplex(left, right));
		}
		else
		{
			return ZJnVectorVectorCells(left, right);
		}
	}

	/// <summary>
	/// Dispatches a matrix and a number. A left with HasPtrs goes to EZYnVectorScalarCells with the whole NumVal.
	/// Otherwise, with a null m_iarr, EZYnVectorScalarRealReal handles the case where right.Data.ip equals 0.0 and EZYnVectorScalarRealComplex
	/// handles any other ip; with m_iarr set, EZYnVectorScalarComplex is used whatever ip holds. A Data.ip of -0.0
	/// compares equal to 0.0, so it also reaches EZYnVectorScalarRealReal.
	/// </summary>
	internal static Mcd.MatVal EZYnVectorScalarDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return EZYnVectorScalarCells(left, right);
		}
		else
		{
			// Data is passed by ref, so the callee works on right's own Data field and any write
			// it makes lands in right.
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? EZYnVectorScalarRealReal(left, ref right.Data) : EZYnVectorScalarRealComplex(left, ref right.Data)) : EZYnVectorScalarComplex(left, ref right.Data);
		}
	}

	/// <summary>
	/// Uses the same three-way split as EZYnVectorScalarDispatch, with EZYnScalarVectorCells as the pointer routine and EZYnScalarVectorRealReal, EZYnScalarVectorRealComplex and EZYnScalarVectorComplex for
	/// the other cases.
	/// </summary>
	internal static Mcd.MatVal EZYnScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return EZYnScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? EZYnScalarVectorRealReal(left, ref right.Data) : EZYnScalarVectorRealComplex(left, ref right.Data)) : EZYnScalarVectorComplex(left, ref right.Data);
		}
	}

	/// <summary>
	/// Dispatches two matrices with the same shape as ZJnVectorVectorDispatch: EZYnVectorVectorCells takes pointer-bearing operands, and
	/// the m_iarr state of each side picks among the other four.
	/// </summary>
	internal static Mcd.MatVal EZYnVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? EZYnVectorVectorRealReal(left, right) : EZYnVectorVectorRealComplex(left, right)) : (right.m_iarr == null ? EZYnVectorVectorComplexReal(left, right) : EZYnVectorVectorComplexComplex(left, right));
		}
		else
		{
			return EZYnVectorVectorCells(left, right);
		}
	}

	/// <summary>
	/// HasPtrs is tested before m_iarr, so a left with pointers goes to ZYnVectorScalarCells even when m_iarr is
	/// null, and right is then passed whole rather than as its Data.
	/// </summary>
	internal static Mcd.MatVal ZYnVectorScalarDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZYnVectorScalarCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZYnVectorScalarRealReal(left, ref right.Data) : ZYnVectorScalarRealComplex(left, ref right.Data)) : ZYnVectorScalarComplex(left, ref right.Data);
		}
	}

	/// <summary>
	/// A NaN in right.Data.ip compares unequal to 0.0, so with a null m_iarr it is sent to ZYnScalarVectorRealComplex, not
	/// ZYnScalarVectorRealReal.
	/// </summary>
	internal static Mcd.MatVal ZYnScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZYnScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZYnScalarVectorRealReal(left, ref right.Data) : ZYnScalarVectorRealComplex(left, ref right.Data)) : ZYnScalarVectorComplex(left, ref right.Data);
		}
	}

	/// <summary>
	/// Left is tested before right, so swapping the operands can pick a different routine: left set
	/// and right null gives ZYnVectorVectorComplexReal, and the reverse gives ZYnVectorVectorRealComplex.
	/// </summary>
	internal static Mcd.MatVal ZYnVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? ZYnVectorVectorRealReal(left, right) : ZYnVectorVectorRealComplex(left, right)) : (right.m_iarr == null ? ZYnVectorVectorComplexReal(left, right) : ZYnVectorVectorComplexComplex(left, right));
		}
		else
		{
			return ZYnVectorVectorCells(left, right);
		}
	}

	/// <summary>
	/// right.Data.ip is read only when left has no pointers and a null m_iarr; otherwise it plays
	/// no part in the choice.
	/// </summary>
	internal static Mcd.MatVal ZjsVectorScalarDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZjsVectorScalarCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZjsVectorScalarRealReal(left, ref right.Data) : ZjsVectorScalarRealComplex(left, ref right.Data)) : ZjsVectorScalarComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal ZjsScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZjsScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZjsScalarVectorRealReal(left, ref right.Data) : ZjsScalarVectorRealComplex(left, ref right.Data)) : ZjsScalarVectorComplex(left, ref right.Data);
		}
	}

	/// <summary>
	/// An operand pair with mixed pointer state, one with HasPtrs and one without, still goes to
	/// ZjsVectorVectorCells, because the four-way split needs both operands free of pointers.
	/// </summary>
	internal static Mcd.MatVal ZjsVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? ZjsVectorVectorRealReal(left, right) : ZjsVectorVectorRealComplex(left, right)) : (right.m_iarr == null ? ZjsVectorVectorComplexReal(left, right) : ZjsVectorVectorComplexComplex(left, right));
		}
		else
		{
			return ZjsVectorVectorCells(left, right);
		}
	}

	internal static Mcd.MatVal ZysVectorScalarDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZysVectorScalarCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZysVectorScalarRealReal(left, ref right.Data) : ZysVectorScalarRealComplex(left, ref right.Data)) : ZysVectorScalarComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal ZysScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZysScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZysScalarVectorRealReal(left, ref right.Data) : ZysScalarVectorRealComplex(left, ref right.Data)) : ZysScalarVectorComplex(left, ref right.Data);
		}
	}

	/// <summary>
	/// The same four-way shape as ZJnVectorVectorDispatch, with ZysVectorVectorCells as the routine for pointer-bearing operands.
	/// </summary>
	internal static Mcd.MatVal ZysVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? ZysVectorVectorRealReal(left, right) : ZysVectorVectorRealComplex(left, right)) : (right.m_iarr == null ? ZysVectorVectorComplexReal(left, right) : ZysVectorVectorComplexComplex(left, right));
		}
		else
		{
			return ZysVectorVectorCells(left, right);
		}
	}

	internal static Mcd.MatVal EZInVectorScalarDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return EZInVectorScalarCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? EZInVectorScalarRealReal(left, ref right.Data) : EZInVectorScalarRealComplex(left, ref right.Data)) : EZInVectorScalarComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal EZInScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return EZInScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? EZInScalarVectorRealReal(left, ref right.Data) : EZInScalarVectorRealComplex(left, ref right.Data)) : EZInScalarVectorComplex(left, ref right.Data);
		}
	}

	/// <summary>
	/// Routine EZInVectorVectorCells handles any pair where either side has pointers; the other four are chosen only
	/// from m_iarr.
	/// </summary>
	internal static Mcd.MatVal EZInVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? EZInVectorVectorRealReal(left, right) : EZInVectorVectorRealComplex(left, right)) : (right.m_iarr == null ? EZInVectorVectorComplexReal(left, right) : EZInVectorVectorComplexComplex(left, right));
		}
		else
		{
			return EZInVectorVectorCells(left, right);
		}
	}

	internal static Mcd.MatVal ZInVectorScalarDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZInVectorScalarCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZInVectorScalarRealReal(left, ref right.Data) : ZInVectorScalarRealComplex(left, ref right.Data)) : ZInVectorScalarComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal ZInScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZInScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZInScalarVectorRealReal(left, ref right.Data) : ZInScalarVectorRealComplex(left, ref right.Data)) : ZInScalarVectorComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal ZInVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? ZInVectorVectorRealReal(left, right) : ZInVectorVectorRealComplex(left, right)) : (right.m_iarr == null ? ZInVectorVectorComplexReal(left, right) : ZInVectorVectorComplexComplex(left, right));
		}
		else
		{
			return ZInVectorVectorCells(left, right);
		}
	}

	internal static Mcd.MatVal EZKnVectorScalarDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return EZKnVectorScalarCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? EZKnVectorScalarRealReal(left, ref right.Data) : EZKnVectorScalarRealComplex(left, ref right.Data)) : EZKnVectorScalarComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal EZKnScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return EZKnScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? EZKnScalarVectorRealReal(left, ref right.Data) : EZKnScalarVectorRealComplex(left, ref right.Data)) : EZKnScalarVectorComplex(left, ref right.Data);
		}
	}

	/// <summary>
	/// As in ZJnVectorVectorDispatch, both m_iarr tests are plain null checks, so an empty but allocated m_iarr still
	/// counts as set.
	/// </summary>
	internal static Mcd.MatVal EZKnVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? EZKnVectorVectorRealReal(left, right) : EZKnVectorVectorRealComplex(left, right)) : (right.m_iarr == null ? EZKnVectorVectorComplexReal(left, right) : EZKnVectorVectorComplexComplex(left, right));
		}
		else
		{
			return EZKnVectorVectorCells(left, right);
		}
	}

	internal static Mcd.MatVal ZKnVectorScalarDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZKnVectorScalarCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZKnVectorScalarRealReal(left, ref right.Data) : ZKnVectorScalarRealComplex(left, ref right.Data)) : ZKnVectorScalarComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal ZKnScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZKnScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZKnScalarVectorRealReal(left, ref right.Data) : ZKnScalarVectorRealComplex(left, ref right.Data)) : ZKnScalarVectorComplex(left, ref right.Data);
		}
	}

	/// <summary>
	/// The same four-way shape, with ZKnVectorVectorCells taking pointer-bearing operands.
	/// </summary>
	internal static Mcd.MatVal ZKnVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? ZKnVectorVectorRealReal(left, right) : ZKnVectorVectorRealComplex(left, right)) : (right.m_iarr == null ? ZKnVectorVectorComplexReal(left, right) : ZKnVectorVectorComplexComplex(left, right));
		}
		else
		{
			return ZKnVectorVectorCells(left, right);
		}
	}

	internal static Mcd.MatVal EZH1VectorScalarDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return EZH1VectorScalarCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? EZH1VectorScalarRealReal(left, ref right.Data) : EZH1VectorScalarRealComplex(left, ref right.Data)) : EZH1VectorScalarComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal EZH1ScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return EZH1ScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? EZH1ScalarVectorRealReal(left, ref right.Data) : EZH1ScalarVectorRealComplex(left, ref right.Data)) : EZH1ScalarVectorComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal EZH1VectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? EZH1VectorVectorRealReal(left, right) : EZH1VectorVectorRealComplex(left, right)) : (right.m_iarr == null ? EZH1VectorVectorComplexReal(left, right) : EZH1VectorVectorComplexComplex(left, right));
		}
		else
		{
			return EZH1VectorVectorCells(left, right);
		}
	}

	internal static Mcd.MatVal ZH1VectorScalarDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZH1VectorScalarCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZH1VectorScalarRealReal(left, ref right.Data) : ZH1VectorScalarRealComplex(left, ref right.Data)) : ZH1VectorScalarComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal ZH1ScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZH1ScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZH1ScalarVectorRealReal(left, ref right.Data) : ZH1ScalarVectorRealComplex(left, ref right.Data)) : ZH1ScalarVectorComplex(left, ref right.Data);
		}
	}

	/// <summary>
	/// The same four-way shape, with ZH1VectorVectorCells taking pointer-bearing operands.
	/// </summary>
	internal static Mcd.MatVal ZH1VectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? ZH1VectorVectorRealReal(left, right) : ZH1VectorVectorRealComplex(left, right)) : (right.m_iarr == null ? ZH1VectorVectorComplexReal(left, right) : ZH1VectorVectorComplexComplex(left, right));
		}
		else
		{
			return ZH1VectorVectorCells(left, right);
		}
	}

	internal static Mcd.MatVal EZH2VectorScalarDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return EZH2VectorScalarCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? EZH2VectorScalarRealReal(left, ref right.Data) : EZH2VectorScalarRealComplex(left, ref right.Data)) : EZH2VectorScalarComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal EZH2ScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return EZH2ScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? EZH2ScalarVectorRealReal(left, ref right.Data) : EZH2ScalarVectorRealComplex(left, ref right.Data)) : EZH2ScalarVectorComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal EZH2VectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? EZH2VectorVectorRealReal(left, right) : EZH2VectorVectorRealComplex(left, right)) : (right.m_iarr == null ? EZH2VectorVectorComplexReal(left, right) : EZH2VectorVectorComplexComplex(left, right));
		}
		else
		{
			return EZH2VectorVectorCells(left, right);
		}
	}

	internal static Mcd.MatVal ZH2VectorScalarDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZH2VectorScalarCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZH2VectorScalarRealReal(left, ref right.Data) : ZH2VectorScalarRealComplex(left, ref right.Data)) : ZH2VectorScalarComplex(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal ZH2ScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZH2ScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ZH2ScalarVectorRealReal(left, ref right.Data) : ZH2ScalarVectorRealComplex(left, ref right.Data)) : ZH2ScalarVectorComplex(left, ref right.Data);
		}
	}

	/// <summary>
	/// The last two-matrix dispatcher, with the same four-way shape and ZH2VectorVectorCells as its pointer routine.
	/// </summary>
	internal static Mcd.MatVal ZH2VectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? ZH2VectorVectorRealReal(left, right) : ZH2VectorVectorRealComplex(left, right)) : (right.m_iarr == null ? ZH2VectorVectorComplexReal(left, right) : ZH2VectorVectorComplexComplex(left, right));
		}
		else
		{
			return ZH2VectorVectorCells(left, right);
		}
	}

	/// <summary>
	/// Applies EZJ0Scalar to each numeric cell of x and EZJ0Vector to each matrix cell, and returns a new matrix of
	/// the same size. Cells are visited column by column, so for a 2x2 x the order is (0,0), (1,0),
	/// (0,1), (1,1). A cell of any other type raises an error for argument 1. The result is then
	/// returned filled only up to that cell.
	/// </summary>
	internal static Mcd.MatVal EZJ0VectorCells(Mcd.MatVal x)

	{
		Mcd.MatVal matrix;
		Mcd.NumVal number;
		object element;
		Mcd.MatVal n;

		int numRows = x.Data.m_rows;
		int numCols = x.Data.m_cols;
		int c;
		int r;

		// The result is sized from x's Data before any cell is read, so an x with zero rows or
		// columns skips both loops and comes back empty.
		n = new Mcd.MatVal(numRows, numCols);

		for (c = 0; c < numCols; c++)
		{
			for (r = 0; r < numRows; r++)
			{
				element = x.get___nd4735e3a265e16eee03f5971(r, c);
				// The number test runs before the matrix test; a null cell fails both and reaches
				// the error.
				if ((number = element as Mcd.NumVal) != null)
				{
					n.set___nd4735e3a265e16eee03f5971(r, c, EZJ0Scalar(number));
				}
				else if ((matrix = element as Mcd.MatVal) != null)
				{
					n.set___nd4735e3a265e16eee03f5971(r, c, EZJ0Vector(matrix));
				}
				else
				{
					// The return stops the walk if Raise comes back instead of throwing.
					AppException.Raise("must be a scalar or a vector", 1);
					return n;
				}
			}
		}

		return n;
	}

	/// <summary>
	/// Walks cells the same way as EZJ0VectorCells, using EZJ1Scalar for numeric cells and EZJ1Vector for matrix cells, with the
	/// same error for argument 1.
	/// </summary>
	internal static Mcd.MatVal EZJ1VectorCells(Mcd.MatVal x)

	{
		Mcd.MatVal matrix;
		Mcd.NumVal number;
		object element;
		Mcd.MatVal n;

		int numRows = x.Data.m_rows;
		int numCols = x.Data.m_cols;
		int c;
		int r;

		n = new Mcd.MatVal(numRows, numCols);

		for (c = 0; c < numCols; c++)
		{
			for (r = 0; r < numRows; r++)
			{
				element = x.get___nd4735e3a265e16eee03f5971(r, c);
				if ((number = element as Mcd.NumVal) != null)
				{
					n.set___nd4735e3a265e16eee03f5971(r, c, EZJ1Scalar(number));
				}
				else if ((matrix = element as Mcd.MatVal) != null)
				{
					n.set___nd4735e3a265e16eee03f5971(r, c, EZJ1Vector(matrix));
				}
				else
				{
					AppException.Raise("must be a scalar or a vector", 1);
					return n;
				}
			}
		}

		return n;
	}

	/// <summary>
	/// Combines each cell of left with the one right value shared by every cell. A numeric cell
	/// with a numeric right goes to EZJnScalarScalar, and a matrix cell with a numeric right goes to EZJnVectorScalar. In the
	/// branches where right is a matrix, EZJnScalarVector gets the right matrix first and the cell second, and EZJnVectorVector
	/// gets the two matrices. Index 2 marks a failed right-side test, and index 1 marks a cell that
	/// is neither a number nor a matrix. For a 3x1 left of numbers and a numeric right, EZJnScalarScalar runs
	/// three times with the same right.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorScalarCells(Mcd.MatVal left, Mcd.NumVal right)

	{
		Mcd.NumVal leftNumber;
		Mcd.MatVal leftMatrix;
		Mcd.NumVal rightNumber;
		Mcd.MatVal rightMatrix;
		object element;
		Mcd.MatVal n;

		int numRows = left.Data.m_rows;
		int numCols = left.Data.m_cols;
		int c;
		int r;

		n = new Mcd.MatVal(numRows, numCols);

		for (c = 0; c < numCols; c++)
		{
			for (r = 0; r < numRows; r++)
			{
				element = left.get___nd4735e3a265e16eee03f5971(r, c);
				if ((leftNumber = element as Mcd.NumVal) != null)
				{
					// Right is tested again for every cell, so a null right reports its error only
					// at the first number or matrix cell, and not at all when left has no cells.
					if ((rightNumber = right as Mcd.NumVal) != null)
					{
						n.set___nd4735e3a265e16eee03f5971(r, c, EZJnScalarScalar(leftNumber, rightNumber));
					}
					else if ((rightMatrix = (object)right as Mcd.MatVal) != null)
					{
						n.set___nd4735e3a265e16eee03f5971(r, c, EZJnScalarVector(rightMatrix, leftNumber));
					}
					else
					{
						AppException.Raise("must be a scalar or a vector", 2);
						return n;
					}
				}
				else if ((leftMatrix = element as Mcd.MatVal) != null)
				{
					if ((rightNumber = right as Mcd.NumVal) != null)
					{
						n.set___nd4735e3a265e16eee03f5971(r, c, EZJnVectorScalar(leftMatrix, rightNumber));
					}
					else if ((rightMatrix = (object)right as Mcd.MatVal) != null)
					{
						n.set___nd4735e3a265e16eee03f5971(r, c, EZJnVectorVector(leftMatrix, rightMatrix));
					}
					else
					{
						AppException.Raise("must be a scalar or a vector", 2);
						return n;
					}
				}
				else
				{
					AppException.Raise("must be a scalar or a vector", 1);
					return n;
				}
			}
		}

		return n;
	}

	/// <summary>
	/// Works like EZJnVectorScalarCells, but number pairs go to EZJnScalarScalarSwapped and matrix pairs go to EZJnVectorVectorSwappedCopy. A numeric cell reaches
	/// EZJnVectorScalarDispatchCopy with a right matrix only when that matrix has exactly one column. A matrix cell with a
	/// numeric right goes to EZJnScalarVector with the cell first. The error indices differ from EZJnVectorScalarCells: a failed
	/// right test reports 1, and a cell of the wrong type reports 2.
	/// </summary>
	internal static Mcd.MatVal EZJnScalarVectorCells(Mcd.MatVal left, Mcd.NumVal right)

	{
		Mcd.NumVal leftNumber;
		Mcd.MatVal leftMatrix;
		Mcd.NumVal rightNumber;
		Mcd.MatVal rightMatrix;
		object element;
		Mcd.MatVal n;

		int numRows = left.Data.m_rows;
		int numCols = left.Data.m_cols;
		int c;
		int r;

		n = new Mcd.MatVal(numRows, numCols);

		for (c = 0; c < numCols; c++)
		{
			for (r = 0; r < numRows; r++)
			{
				element = left.get___nd4735e3a265e16eee03f5971(r, c);
				if ((leftNumber = element as Mcd.NumVal) != null)
				{
					if ((rightNumber = right as Mcd.NumVal) != null)
					{
						n.set___nd4735e3a265e16eee03f5971(r, c, EZJnScalarScalarSwapped(leftNumber, rightNumber));
					}
					else if ((rightMatrix = (object)right as Mcd.MatVal) != null)
					{
						// A right matrix must be a single column: a 3x1 matrix passes, while a 1x3
						// matrix raises "must be vector" for argument 2. The check runs on each
						// numeric cell, so it fires at the first one.
						if (rightMatrix.Data.m_cols != 1)
						{
							AppException.Raise("must be vector", 2);
							return n;
						}

						n.set___nd4735e3a265e16eee03f5971(r, c, EZJnVectorScalarDispatchCopy(rightMatrix, leftNumber));
					}
					else
					{
						AppException.Raise("must be a scalar or a vector", 1);
						return n;
					}
				}
				else if ((leftMatrix = element as Mcd.MatVal) != null)
				{
					if ((rightNumber = right as Mcd.NumVal) != null)
					{
						n.set___nd4735e3a265e16eee03f5971(r, c, EZJnScalarVector(leftMatrix, rightNumber));
					}
					else if ((rightMatrix = (object)right as Mcd.MatVal) != null)
					{
						n.set___nd4735e3a265e16eee03f5971(r, c, EZJnVectorVectorSwappedCopy(leftMatrix, rightMatrix));
					}
					else
					{
						AppException.Raise("must be a scalar or a vector", 1);
						return n;
					}
				}
				else
				{
					AppException.Raise("must be a scalar or a vector", 2);
					return n;
				}
			}
		}

		return n;
	}

	/// <summary>
	/// Pairs the cells at the same (r, c) in left and right. The result is sized from left alone,
	/// and right is read at every position within left's size. Number pairs go to EZJnScalarScalar and matrix
	/// pairs go to EZJnVectorVector, as in EZJnVectorScalarCells. Mixed pairs need the matrix side to be a single column. A numeric
	/// left with a column right goes to EZJnScalarVectorDispatch with the matrix first, and a matrix left with a numeric
	/// right goes to EZJnVectorScalarDispatch. A wider matrix raises "must be vector" with the index of the side that
	/// failed.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorVectorCells(Mcd.MatVal left, Mcd.MatVal right)

	{
		Mcd.NumVal leftNumber;
		Mcd.MatVal leftMatrix;
		Mcd.NumVal rightNumber;
		Mcd.MatVal rightMatrix;
		object leftElement;
		object rightElement;
		Mcd.MatVal n;

		int numRows = left.Data.m_rows;
		int numCols = left.Data.m_cols;
		int c;
		int r;

		n = new Mcd.MatVal(numRows, numCols);

		for (c = 0; c < numCols; c++)
		{
			for (r = 0; r < numRows; r++)
			{
				// Both cells are read before either is tested, with right read first, so an error
				// about the left cell comes only after both reads.
				rightElement = right.get___nd4735e3a265e16eee03f5971(r, c);
				leftElement = left.get___nd4735e3a265e16eee03f5971(r, c);
				if ((leftNumber = leftElement as Mcd.NumVal) != null)
				{
					if ((rightNumber = rightElement as Mcd.NumVal) != null)
					{
						n.set___nd4735e3a265e16eee03f5971(r, c, EZJnScalarScalar(leftNumber, rightNumber));
					}
					else if ((rightMatrix = rightElement as Mcd.MatVal) != null)
					{
						if (rightMatrix.Data.m_cols != 1)
						{
							AppException.Raise("must be vector", 2);
							return n;
						}

						n.set___nd4735e3a265e16eee03f5971(r, c, EZJnScalarVectorDispatch(rightMatrix, leftNumber));
					}
					else
					{
						AppException.Raise("must be a scalar or a vector", 2);
						return n;
					}
				}
				else if ((leftMatrix = leftElement as Mcd.MatVal) != null)
				{
					if ((rightNumber = rightElement as Mcd.NumVal) != null)
					{
						// Here the left cell is the matrix, so the single-column rule applies to
						// it and the error names argument 1. A 2x2 cell paired with a number stops
						// the walk at that position.
						if (leftMatrix.Data.m_cols != 1)
						{
							AppException.Raise("must be vector", 1);
							return n;
						}

						n.set___nd4735e3a265e16eee03f5971(r, c, EZJnVectorScalarDispatch(leftMatrix, rightNumber));
					}
					else if ((rightMatrix = rightElement as Mcd.MatVal) != null)
					{
						// Two matrix cells go to EZJnVectorVector with no shape check here, unlike the mixed
						// cases above.
						n.set___nd4735e3a265e16eee03f5971(r, c, EZJnVectorVector(leftMatrix, rightMatrix));
					}
					else
					{
						AppException.Raise("must be a scalar or a vector", 2);
						return n;
					}
				}
				else
				{
					AppException.Raise("must be a scalar or a vector", 1);
					return n;
				}
			}
		}

		return n;
	}

	/// <summary>
	/// Has the same shape and error indices as EZJnVectorScalarCells. Number pairs go to ZJnScalarScalar, and a matrix cell with a
	/// numeric right goes to ZJnVectorScalar. A numeric cell with a matrix right goes to ZJnScalarVector, with the matrix
	/// passed first, and two matrices go to ZJnVectorVector.
	/// </summary>
	internal static Mcd.MatVal ZJnVectorScalarCells(Mcd.MatVal left, Mcd.NumVal right)

	{
		Mcd.NumVal leftNumber;
		Mcd.MatVal leftMatrix;
		Mcd.NumVal rightNumber;
		Mcd.MatVal rightMatrix;
		object element;
		Mcd.MatVal n;

		int numRows = left.Data.m_rows;
		int numCols = left.Data.m_cols;
		int c;
		int r;

		n = new Mcd.MatVal(numRows, numCols);

		for (c = 0; c < numCols; c++)
		{
			for (r = 0; r < numRows; r++)
			{
				element = left.get___nd4735e3a265e16eee03f5971(r, c);
				if ((leftNumber = element as Mcd.NumVal) != null)
				{
					if ((rightNumber = right as Mcd.NumVal) != null)
					{
						n.set___nd4735e3a265e16eee03f5971(r, c, ZJnScalarScalar(leftNumber, rightNumber));
					}
					else if ((rightMatrix = (object)right as Mcd.MatVal) != null)
					{
						n.set___nd4735e3a265e16eee03f5971(r, c, ZJnScalarVector(rightMatrix, leftNumber));
					}
					else
					{
						AppException.Raise("must be a scalar or a vector", 2);
						return n;
					}
				}
				else if ((leftMatrix = element as Mcd.MatVal) != null)
				{
					if ((rightNumber = right as Mcd.NumVal) != null)
					{
						n.set___nd4735e3a265e16eee03f5971(r, c, ZJnVectorScalar(leftMatrix, rightNumber));
					}
					else if ((rightMatrix = (object)right as Mcd.MatVal) != null)
					{
						n.set___nd4735e3a265e16eee03f5971(r, c, ZJnVectorVector(leftMatrix, rightMatrix));
					}
					else
					{
						AppException.Raise("must be a scalar or a vector", 2);
						return n;
					}
				}
				else
				{
					// A cell that is neither a number nor a matrix ends the walk here, and the
					// partly filled result is returned.
					AppException.Raise("must be a scalar or a vector", 1);
					return n;
				}
			}
		}

		return n;
	}
}
