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
	/// both null gives st, only right set gives ma, only left set gives mb, and both set gives mc.
	/// The other two-matrix dispatchers below follow this shape with their own routines.
	/// </summary>
	internal static Mcd.MatVal ZJnVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		// Both operands must lack pointers for the four-way split; one operand with pointers is
		// enough to send the pair to the general routine.
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? st(left, right) : ma(left, right)) : (right.m_iarr == null ? mb(left, right) : mc(left, right));
		}
		else
		{
			return ZJnVectorVectorCells(left, right);
		}
	}

	/// <summary>
	/// Dispatches a matrix and a number. A left with HasPtrs goes to EZYnVectorScalarCells with the whole NumVal.
	/// Otherwise, with a null m_iarr, ta handles the case where right.Data.ip equals 0.0 and mm
	/// handles any other ip; with m_iarr set, mn is used whatever ip holds. A Data.ip of -0.0
	/// compares equal to 0.0, so it also reaches ta.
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ta(left, ref right.Data) : mm(left, ref right.Data)) : mn(left, ref right.Data);
		}
	}

	/// <summary>
	/// Uses the same three-way split as EZYnVectorScalarDispatch, with EZYnScalarVectorCells as the pointer routine and ur, mp and mq for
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ur(left, ref right.Data) : mp(left, ref right.Data)) : mq(left, ref right.Data);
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
			return left.m_iarr == null ? (right.m_iarr == null ? sz(left, right) : ms(left, right)) : (right.m_iarr == null ? mt(left, right) : mu(left, right));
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? tc(left, ref right.Data) : mw(left, ref right.Data)) : my(left, ref right.Data);
		}
	}

	/// <summary>
	/// A NaN in right.Data.ip compares unequal to 0.0, so with a null m_iarr it is sent to na, not
	/// us.
	/// </summary>
	internal static Mcd.MatVal ZYnScalarVectorDispatch(Mcd.MatVal left, Mcd.NumVal right)

	{
		if (left.HasPtrs)
		{
			return ZYnScalarVectorCells(left, right);
		}
		else
		{
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? us(left, ref right.Data) : na(left, ref right.Data)) : nb(left, ref right.Data);
		}
	}

	/// <summary>
	/// Left is tested before right, so swapping the operands can pick a different routine: left set
	/// and right null gives ne, and the reverse gives nd.
	/// </summary>
	internal static Mcd.MatVal ZYnVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? tb(left, right) : nd(left, right)) : (right.m_iarr == null ? ne(left, right) : nf(left, right));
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? tg(left, ref right.Data) : nl(left, ref right.Data)) : nm(left, ref right.Data);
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ut(left, ref right.Data) : no(left, ref right.Data)) : np(left, ref right.Data);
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
			return left.m_iarr == null ? (right.m_iarr == null ? tf(left, right) : nr(left, right)) : (right.m_iarr == null ? ns(left, right) : nt(left, right));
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ti(left, ref right.Data) : nv(left, ref right.Data)) : nw(left, ref right.Data);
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? uu(left, ref right.Data) : ny(left, ref right.Data)) : nz(left, ref right.Data);
		}
	}

	/// <summary>
	/// The same four-way shape as ZJnVectorVectorDispatch, with ZysVectorVectorCells as the routine for pointer-bearing operands.
	/// </summary>
	internal static Mcd.MatVal ZysVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? th(left, right) : ob(left, right)) : (right.m_iarr == null ? oc(left, right) : od(left, right));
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? tm(left, ref right.Data) : oj(left, ref right.Data)) : ok(left, ref right.Data);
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? uv(left, ref right.Data) : om(left, ref right.Data)) : oo(left, ref right.Data);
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
			return left.m_iarr == null ? (right.m_iarr == null ? tl(left, right) : oq(left, right)) : (right.m_iarr == null ? os(left, right) : ot(left, right));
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? to(left, ref right.Data) : ov(left, ref right.Data)) : ow(left, ref right.Data);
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? uw(left, ref right.Data) : oy(left, ref right.Data)) : oz(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal ZInVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? tn(left, right) : pb(left, right)) : (right.m_iarr == null ? pc(left, right) : pd(left, right));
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? tu(left, ref right.Data) : pn(left, ref right.Data)) : po(left, ref right.Data);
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ux(left, ref right.Data) : pq(left, ref right.Data)) : pr(left, ref right.Data);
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
			return left.m_iarr == null ? (right.m_iarr == null ? tt(left, right) : pt(left, right)) : (right.m_iarr == null ? pu(left, right) : pv(left, right));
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? tw(left, ref right.Data) : px(left, ref right.Data)) : py(left, ref right.Data);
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? uy(left, ref right.Data) : qa(left, ref right.Data)) : qb(left, ref right.Data);
		}
	}

	/// <summary>
	/// The same four-way shape, with ZKnVectorVectorCells taking pointer-bearing operands.
	/// </summary>
	internal static Mcd.MatVal ZKnVectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? tv(left, right) : qd(left, right)) : (right.m_iarr == null ? qe(left, right) : qf(left, right));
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ua(left, ref right.Data) : ql(left, ref right.Data)) : qm(left, ref right.Data);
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? uz(left, ref right.Data) : qo(left, ref right.Data)) : qp(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal EZH1VectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? tz(left, right) : qr(left, right)) : (right.m_iarr == null ? qs(left, right) : qt(left, right));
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? uc(left, ref right.Data) : qv(left, ref right.Data)) : qw(left, ref right.Data);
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? va(left, ref right.Data) : qy(left, ref right.Data)) : qz(left, ref right.Data);
		}
	}

	/// <summary>
	/// The same four-way shape, with ZH1VectorVectorCells taking pointer-bearing operands.
	/// </summary>
	internal static Mcd.MatVal ZH1VectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? ub(left, right) : rb(left, right)) : (right.m_iarr == null ? rc(left, right) : rd(left, right));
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ue(left, ref right.Data) : rf(left, ref right.Data)) : rg(left, ref right.Data);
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? vb(left, ref right.Data) : ri(left, ref right.Data)) : rj(left, ref right.Data);
		}
	}

	internal static Mcd.MatVal EZH2VectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? ud(left, right) : rl(left, right)) : (right.m_iarr == null ? rm(left, right) : rn(left, right));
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? ug(left, ref right.Data) : rq(left, ref right.Data)) : rr(left, ref right.Data);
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
			return left.m_iarr == null ? (right.Data.ip == 0.0 ? vc(left, ref right.Data) : rt(left, ref right.Data)) : ru(left, ref right.Data);
		}
	}

	/// <summary>
	/// The last two-matrix dispatcher, with the same four-way shape and ZH2VectorVectorCells as its pointer routine.
	/// </summary>
	internal static Mcd.MatVal ZH2VectorVectorDispatch(Mcd.MatVal left, Mcd.MatVal right)

	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			return left.m_iarr == null ? (right.m_iarr == null ? uf(left, right) : rw(left, right)) : (right.m_iarr == null ? rx(left, right) : ry(left, right));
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
	/// Works like EZJnVectorScalarCells, but number pairs go to vd and matrix pairs go to vf. A numeric cell reaches
	/// wt with a right matrix only when that matrix has exactly one column. A matrix cell with a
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
						n.set___nd4735e3a265e16eee03f5971(r, c, vd(leftNumber, rightNumber));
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

						n.set___nd4735e3a265e16eee03f5971(r, c, wt(rightMatrix, leftNumber));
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
						n.set___nd4735e3a265e16eee03f5971(r, c, vf(leftMatrix, rightMatrix));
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
