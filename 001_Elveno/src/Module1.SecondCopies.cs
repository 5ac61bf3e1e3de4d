/*
 * Element-wise binary operations on Mcd.MatVal values whose cells may be plain numbers (NumVal) or
 * nested matrices. Each operation named by a prefix such as ZJn or EZH1 is reached through a
 * validator (…VectorVectorCopy) that accepts only two single-column inputs of equal length. The
 * validator passes them to a dispatcher (…VectorVectorDispatchCopy), which picks one of four
 * kernels by whether each input's m_iarr is null, or falls back to a cell walker (…CellsCopy) when
 * either input has HasPtrs set. A cell walker visits every cell and calls the matching
 * scalar/scalar, scalar/vector or vector/scalar routine; for two nested matrices it re-enters the
 * validator, so nesting is handled recursively. The two ZH2 walkers at the top follow the same
 * per-cell pattern, one for a matrix against a scalar and one with the argument order swapped.
 */
using Mpl;

internal partial class Module1
{
	/// <summary>
	/// Builds a new matrix with the input's shape, where each cell is the ZH2 result of that input
	/// cell against the scalar. Number cells go to ZH2ScalarScalarCopy and nested-matrix cells go
	/// to ZH2VectorScalarCopy, so nested matrices are handled at any depth. The input matrix is
	/// only read, through its cell getter, and every result cell is written once at the same row
	/// and column.
	/// </summary>
	internal static Mcd.MatVal ZH2VectorScalarCellsCopy(Mcd.MatVal matrix, Mcd.NumVal scalar)
	{
		int row;
		int col;
		object cellResult;
		Mcd.MatVal cellMatrix;
		Mcd.NumVal cellNumber;
		int cols;
		// The shape comes from the matrix alone; the scalar adds no size constraint, so a 3x2
		// input always yields a 3x2 result.
		int rows = matrix.Data.m_rows;
		cols = matrix.Data.m_cols;
		// The scalar is held as object so it can be tested against NumVal and MatVal with the same
		// as-casts used on the cells.
		object operand = scalar;
		Mcd.MatVal vectorOperand;
		Mcd.NumVal scalarOperand;
		Mcd.MatVal matrixOperand;
		Mcd.NumVal numberOperand;
		object cell;
		// The result is allocated before the loops and is also the value handed back on the early
		// returns after Raise, so a caller may receive it partly filled.
		Mcd.MatVal result = new global::Mcd.MatVal(rows, cols);
		col = 0;
		// The if guards make the do-while loops safe for empty shapes: with zero columns or zero
		// rows no cell is read and the empty rows-by-cols result is returned.
		if (0 < cols)
		{
			do
			{
				// Row is reset for each column, so the walk is column-major: for a 3x2 input the
				// order is (0,0), (1,0), (2,0), (0,1), (1,1), (2,1).
				row = 0;
				if (0 < rows)
				{
					do
					{
						// The cell arrives as object, and its runtime type decides the branch:
						// NumVal, MatVal, or anything else, which raises with code 2u.
						cell = matrix.get___nd4735e3a265e16eee03f5971(row, col);
						cellNumber = cell as global::Mcd.NumVal;
						if (cellNumber != null)
						{
							numberOperand = operand as global::Mcd.NumVal;
							if (numberOperand != null)
							{
								// Plain number in both places: the cell is passed first, the
								// scalar second.
								cellResult = Module1.ZH2ScalarScalarCopy(cellNumber, numberOperand);
							}
							else
							{
								// The operand is not a number; only a MatVal operand is accepted
								// here, and anything else raises with code 1u, while a bad cell
								// uses 2u.
								matrixOperand = operand as global::Mcd.MatVal;
								if (matrixOperand == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								// The argument order is the matrix operand first and the cell
								// number second, the reverse of the number/number call above.
								cellResult = Module1.ZH2ScalarVector(matrixOperand, cellNumber);
							}
						}
						else
						{
							// A cell that is neither NumVal nor MatVal stops the walk and returns
							// the result with only the cells visited so far set by this loop.
							cellMatrix = cell as global::Mcd.MatVal;
							if (cellMatrix == null)
							{
								global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
								return result;
							}
							scalarOperand = operand as global::Mcd.NumVal;
							if (scalarOperand != null)
							{
								// A nested matrix cell against the scalar goes back through
								// ZH2VectorScalarCopy, so deeper nesting repeats this same
								// per-cell treatment.
								cellResult = Module1.ZH2VectorScalarCopy(cellMatrix, scalarOperand);
							}
							else
							{
								vectorOperand = operand as global::Mcd.MatVal;
								if (vectorOperand == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								// Both cell and operand are matrices, so the pair goes to
								// ZH2VectorVectorCopy, which requires both to be single columns of
								// equal length.
								cellResult = Module1.ZH2VectorVectorCopy(cellMatrix, vectorOperand);
							}
						}
						// Each result is stored at the same (row, col) it was read from, so the
						// output layout mirrors the input.
						result.set___nd4735e3a265e16eee03f5971(row, col, cellResult);
						row = row + 1;
					}
					while (row < rows);
				}
				col = col + 1;
			}
			while (col < cols);
		}
		// Reached after every cell has been filled, or at once for an empty matrix.
		return result;
	}

	/// <summary>
	/// Pairs cells of left and right at the same position and builds a result with left's shape,
	/// using the Swapped ZH2 routines or routing a mixed pair with its arguments reordered. Right
	/// is read at left's indices, so it is expected to have at least left's rows and columns.
	/// </summary>
	internal static Mcd.MatVal ZH2VectorVectorSwappedCellsCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		int row;
		int col;
		object cellResult;
		object rightCell;
		Mcd.MatVal leftMatrix;
		Mcd.NumVal leftNumber;
		int cols;
		// Only left's dimensions drive the loops, so for a 2x1 left only right's (0,0) and (1,0)
		// cells are ever read.
		int rows = left.Data.m_rows;
		cols = left.Data.m_cols;
		Mcd.MatVal rightVector;
		Mcd.NumVal rightScalar;
		Mcd.MatVal rightMatrix;
		Mcd.NumVal rightNumber;
		object leftCell;
		// Allocated up front; the early returns after Raise hand back this partly filled matrix.
		Mcd.MatVal result = new global::Mcd.MatVal(rows, cols);
		col = 0;
		if (0 < cols)
		{
			do
			{
				row = 0;
				if (0 < rows)
				{
					do
					{
						// Both cells are fetched before any type test, right first and then left.
						rightCell = right.get___nd4735e3a265e16eee03f5971(row, col);
						leftCell = left.get___nd4735e3a265e16eee03f5971(row, col);
						leftNumber = leftCell as global::Mcd.NumVal;
						if (leftNumber != null)
						{
							rightNumber = rightCell as global::Mcd.NumVal;
							if (rightNumber != null)
							{
								// Two numbers go to ZH2ScalarScalarSwapped in left, right order.
								cellResult = Module1.ZH2ScalarScalarSwapped(leftNumber, rightNumber);
							}
							else
							{
								// A right cell that is not a number must be a MatVal; otherwise
								// Raise is called with code 1u.
								rightMatrix = rightCell as global::Mcd.MatVal;
								if (rightMatrix == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								// Left number with right matrix: the matrix is passed first and
								// the number second to ZH2VectorScalarCopy.
								cellResult = Module1.ZH2VectorScalarCopy(rightMatrix, leftNumber);
							}
						}
						else
						{
							leftMatrix = leftCell as global::Mcd.MatVal;
							if (leftMatrix == null)
							{
								// A left cell that is neither NumVal nor MatVal raises with code
								// 2u and ends the walk.
								global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
								return result;
							}
							rightScalar = rightCell as global::Mcd.NumVal;
							if (rightScalar != null)
							{
								// Left matrix with right number: ZH2ScalarVector takes the matrix
								// first and the number second.
								cellResult = Module1.ZH2ScalarVector(leftMatrix, rightScalar);
							}
							else
							{
								rightVector = rightCell as global::Mcd.MatVal;
								if (rightVector == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								// Two nested matrices go to ZH2VectorVectorSwappedCopy, which
								// applies the swapped handling to the nested level.
								cellResult = Module1.ZH2VectorVectorSwappedCopy(leftMatrix, rightVector);
							}
						}
						// Each pair's result lands at the shared (row, col) position.
						result.set___nd4735e3a265e16eee03f5971(row, col, cellResult);
						row = row + 1;
					}
					while (row < rows);
				}
				col = col + 1;
			}
			while (col < cols);
		}
		return result;
	}

	/// <summary>
	/// Entry for EZJn on two vectors: both must have exactly one column and the same row count
	/// before EZJnVectorVectorDispatchCopy is called. The checks run in order left columns, right
	/// columns, row counts; each Raise passes a code, 1u for left, 2u for right and uint.MaxValue
	/// for the size mismatch.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		// A 3x2 left fails here with code 1u, before right is examined.
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		// Both inputs passed the one-column checks, so comparing m_rows compares vector lengths: a
		// 3x1 left against a 4x1 right raises "array size mismatch".
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		// The dispatcher relies on the single-column, equal-length shape confirmed above.
		return Module1.EZJnVectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// Same three checks as the EZJn entry, then ZJnVectorVectorDispatchCopy; a 5x1 and a 5x1 input
	/// pass, while a 5x1 and a 1x5 input fail on the right column check.
	/// </summary>
	internal static Mcd.MatVal ZJnVectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.ZJnVectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// Validates two equal-length single-column inputs for EZYn and forwards them to
	/// EZYnVectorVectorDispatchCopy.
	/// </summary>
	internal static Mcd.MatVal EZYnVectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.EZYnVectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// ZYn entry: left must be one column (code 1u), right must be one column (code 2u), and
	/// lengths must match (uint.MaxValue) before ZYnVectorVectorDispatchCopy runs.
	/// </summary>
	internal static Mcd.MatVal ZYnVectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.ZYnVectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// Zjs entry with the same vector checks; ZjsVectorVectorCellsCopy calls back into this method
	/// for nested matrix pairs, so each nested level is checked here too.
	/// </summary>
	internal static Mcd.MatVal ZjsVectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.ZjsVectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// Zys entry: the same column and length checks, then ZysVectorVectorDispatchCopy.
	/// </summary>
	internal static Mcd.MatVal ZysVectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.ZysVectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// EZIn entry: ensures both inputs are column vectors of equal length before
	/// EZInVectorVectorDispatchCopy.
	/// </summary>
	internal static Mcd.MatVal EZInVectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.EZInVectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// ZIn entry with the same checks; two 0x1 vectors pass, because only the column count and the
	/// equality of row counts are tested.
	/// </summary>
	internal static Mcd.MatVal ZInVectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.ZInVectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// EZKn entry: single-column, equal-length check, then EZKnVectorVectorDispatchCopy.
	/// </summary>
	internal static Mcd.MatVal EZKnVectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.EZKnVectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// ZKn entry; the shape rules match the other entries and the work is done by
	/// ZKnVectorVectorDispatchCopy.
	/// </summary>
	internal static Mcd.MatVal ZKnVectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.ZKnVectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// EZH1 entry: both column vectors, same length, then EZH1VectorVectorDispatchCopy.
	/// </summary>
	internal static Mcd.MatVal EZH1VectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.EZH1VectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// ZH1 entry using the same three checks in the same order, forwarding to
	/// ZH1VectorVectorDispatchCopy.
	/// </summary>
	internal static Mcd.MatVal ZH1VectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.ZH1VectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// EZH2 entry: validates vector shape and matching length, then EZH2VectorVectorDispatchCopy.
	/// </summary>
	internal static Mcd.MatVal EZH2VectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.EZH2VectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// ZH2 entry with the standard vector checks before ZH2VectorVectorDispatchCopy;
	/// ZH2VectorScalarCellsCopy reaches this method when a matrix cell meets a matrix operand.
	/// </summary>
	internal static Mcd.MatVal ZH2VectorVectorCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (left.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 1u);
		}
		if (right.Data.m_cols != 1)
		{
			global::Mpl.Run.AppException.Raise("must be vector", 2u);
		}
		if (left.Data.m_rows != right.Data.m_rows)
		{
			global::Mpl.Run.AppException.Raise("array size mismatch", 4294967295u);
		}
		return Module1.ZH2VectorVectorDispatchCopy(left, right);
	}

	/// <summary>
	/// Chooses how EZJn is computed for two vectors. When neither input has HasPtrs, one of four
	/// kernels is picked from whether each side's m_iarr is null; otherwise the pair goes to
	/// EZJnVectorVectorCellsCopy, which works cell by cell. For example, a left with null m_iarr
	/// and a right with non-null m_iarr selects EZJnVectorVectorRealComplexCopy.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		// HasPtrs on either side is enough to skip every kernel below and use the cell walker.
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			// The left side's m_iarr picks the outer branch and the right side's picks the inner
			// one, giving four combinations.
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.EZJnVectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.EZJnVectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					// Non-null m_iarr on the left with null on the right selects the ComplexReal
					// kernel.
					complexResult = Module1.EZJnVectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.EZJnVectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		// Reached only when at least one input has HasPtrs set.
		return Module1.EZJnVectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// ZJn dispatcher: kernels by m_iarr null-ness when no input has HasPtrs, otherwise
	/// ZJnVectorVectorCellsCopy; both m_iarr null selects ZJnVectorVectorRealReal.
	/// </summary>
	internal static Mcd.MatVal ZJnVectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.ZJnVectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.ZJnVectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.ZJnVectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.ZJnVectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.ZJnVectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// EZYn dispatcher with the same four-way choice on m_iarr; non-null on both sides selects
	/// EZYnVectorVectorComplexComplexCopy.
	/// </summary>
	internal static Mcd.MatVal EZYnVectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.EZYnVectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.EZYnVectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.EZYnVectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.EZYnVectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.EZYnVectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// ZYn dispatcher: HasPtrs on either input routes to ZYnVectorVectorCellsCopy, otherwise the
	/// m_iarr pattern picks the kernel.
	/// </summary>
	internal static Mcd.MatVal ZYnVectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.ZYnVectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.ZYnVectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.ZYnVectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.ZYnVectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.ZYnVectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// Zjs dispatcher; the cell path ZjsVectorVectorCellsCopy can re-enter ZjsVectorVectorCopy for
	/// nested pairs, which leads back here.
	/// </summary>
	internal static Mcd.MatVal ZjsVectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.ZjsVectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.ZjsVectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.ZjsVectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.ZjsVectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.ZjsVectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// Zys dispatcher using the same HasPtrs test and m_iarr-based kernel choice.
	/// </summary>
	internal static Mcd.MatVal ZysVectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.ZysVectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.ZysVectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.ZysVectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.ZysVectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.ZysVectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// EZIn dispatcher: null left m_iarr with non-null right m_iarr selects
	/// EZInVectorVectorRealComplexCopy.
	/// </summary>
	internal static Mcd.MatVal EZInVectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.EZInVectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.EZInVectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.EZInVectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.EZInVectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.EZInVectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// ZIn dispatcher following the same pattern, with ZInVectorVectorCellsCopy for inputs that
	/// have HasPtrs.
	/// </summary>
	internal static Mcd.MatVal ZInVectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.ZInVectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.ZInVectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.ZInVectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.ZInVectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.ZInVectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// EZKn dispatcher: four kernels by m_iarr, or the cell walker when either input has HasPtrs.
	/// </summary>
	internal static Mcd.MatVal EZKnVectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.EZKnVectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.EZKnVectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.EZKnVectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.EZKnVectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.EZKnVectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// ZKn dispatcher; non-null left m_iarr with null right m_iarr selects
	/// ZKnVectorVectorComplexRealCopy.
	/// </summary>
	internal static Mcd.MatVal ZKnVectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.ZKnVectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.ZKnVectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.ZKnVectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.ZKnVectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.ZKnVectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// EZH1 dispatcher with the same HasPtrs check and four-way m_iarr choice.
	/// </summary>
	internal static Mcd.MatVal EZH1VectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.EZH1VectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.EZH1VectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.EZH1VectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.EZH1VectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.EZH1VectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// ZH1 dispatcher: HasPtrs sends the pair to ZH1VectorVectorCellsCopy, otherwise a kernel is
	/// picked by m_iarr.
	/// </summary>
	internal static Mcd.MatVal ZH1VectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.ZH1VectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.ZH1VectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.ZH1VectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.ZH1VectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.ZH1VectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// EZH2 dispatcher using the same selection rules as the others.
	/// </summary>
	internal static Mcd.MatVal EZH2VectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.EZH2VectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.EZH2VectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.EZH2VectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.EZH2VectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.EZH2VectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// ZH2 dispatcher: both m_iarr null selects ZH2VectorVectorRealReal, and HasPtrs on either side
	/// selects ZH2VectorVectorCellsCopy.
	/// </summary>
	internal static Mcd.MatVal ZH2VectorVectorDispatchCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		if (!left.HasPtrs && !right.HasPtrs)
		{
			Mcd.MatVal result;
			if (left.m_iarr == null)
			{
				Mcd.MatVal realResult;
				if (right.m_iarr == null)
				{
					realResult = Module1.ZH2VectorVectorRealReal(left, right);
				}
				else
				{
					realResult = Module1.ZH2VectorVectorRealComplexCopy(left, right);
				}
				result = realResult;
			}
			else
			{
				Mcd.MatVal complexResult;
				if (right.m_iarr == null)
				{
					complexResult = Module1.ZH2VectorVectorComplexRealCopy(left, right);
				}
				else
				{
					complexResult = Module1.ZH2VectorVectorComplexComplexCopy(left, right);
				}
				result = complexResult;
			}
			return result;
		}
		return Module1.ZH2VectorVectorCellsCopy(left, right);
	}

	/// <summary>
	/// Cell-by-cell EZJn for two vectors where at least one input has HasPtrs set. Each pair is
	/// sent by cell type: number/number to EZJnScalarScalarCopy, number/matrix to
	/// EZJnScalarVectorDispatch, matrix/number to EZJnVectorScalarDispatchCopy, and matrix/matrix
	/// back to EZJnVectorVectorCopy. A nested matrix used with a number must itself be a single
	/// column.
	/// </summary>
	internal static Mcd.MatVal EZJnVectorVectorCellsCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		int row;
		int col;
		Mcd.MatVal leftMatrix;
		object cellResult;
		object rightCell;
		Mcd.MatVal rightMatrix;
		Mcd.NumVal leftNumber;
		int cols;
		// Left's shape sets the loop bounds; the validator has already made both inputs single
		// columns of equal length, so right is read at valid indices.
		int rows = left.Data.m_rows;
		cols = left.Data.m_cols;
		Mcd.MatVal rightVector;
		Mcd.NumVal rightScalar;
		Mcd.NumVal rightNumber;
		object leftCell;
		Mcd.MatVal result = new global::Mcd.MatVal(rows, cols);
		col = 0;
		if (0 < cols)
		{
			do
			{
				row = 0;
				if (0 < rows)
				{
					do
					{
						// Both cells are fetched before either is tested.
						rightCell = right.get___nd4735e3a265e16eee03f5971(row, col);
						leftCell = left.get___nd4735e3a265e16eee03f5971(row, col);
						leftNumber = leftCell as global::Mcd.NumVal;
						if (leftNumber != null)
						{
							rightNumber = rightCell as global::Mcd.NumVal;
							if (rightNumber != null)
							{
								cellResult = Module1.EZJnScalarScalarCopy(leftNumber, rightNumber);
							}
							else
							{
								rightMatrix = rightCell as global::Mcd.MatVal;
								if (rightMatrix == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								// A nested right matrix paired with a number must be a single
								// column; a 2x2 nested cell raises "must be vector" with code 2u.
								if (rightMatrix.Data.m_cols != 1)
								{
									global::Mpl.Run.AppException.Raise("must be vector", 2u);
									return result;
								}
								// The vector is passed first and the number second, the reverse of
								// their positions in the inputs.
								cellResult = Module1.EZJnScalarVectorDispatch(rightMatrix, leftNumber);
							}
						}
						else
						{
							leftMatrix = leftCell as global::Mcd.MatVal;
							if (leftMatrix == null)
							{
								// A left cell of any other type raises with code 2u and returns
								// the partly filled result.
								global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
								return result;
							}
							rightScalar = rightCell as global::Mcd.NumVal;
							if (rightScalar != null)
							{
								// The same one-column rule applies to a nested left matrix before
								// EZJnVectorScalarDispatchCopy.
								if (leftMatrix.Data.m_cols != 1)
								{
									global::Mpl.Run.AppException.Raise("must be vector", 2u);
									return result;
								}
								cellResult = Module1.EZJnVectorScalarDispatchCopy(leftMatrix, rightScalar);
							}
							else
							{
								rightVector = rightCell as global::Mcd.MatVal;
								if (rightVector == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								// Two nested matrices re-enter the validator, which rechecks their
								// columns and lengths, so recursion goes only as deep as the
								// nesting.
								cellResult = Module1.EZJnVectorVectorCopy(leftMatrix, rightVector);
							}
						}
						// Each result is stored at the position it came from, keeping the output a
						// column vector of the same length.
						result.set___nd4735e3a265e16eee03f5971(row, col, cellResult);
						row = row + 1;
					}
					while (row < rows);
				}
				col = col + 1;
			}
			while (col < cols);
		}
		return result;
	}

	/// <summary>
	/// ZJn counterpart of the EZJn cell walker, with the same branch structure and shape checks,
	/// calling the ZJn routines.
	/// </summary>
	internal static Mcd.MatVal ZJnVectorVectorCellsCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		int row;
		int col;
		Mcd.MatVal leftMatrix;
		object cellResult;
		object rightCell;
		Mcd.MatVal rightMatrix;
		Mcd.NumVal leftNumber;
		int cols;
		int rows = left.Data.m_rows;
		cols = left.Data.m_cols;
		Mcd.MatVal rightVector;
		Mcd.NumVal rightScalar;
		Mcd.NumVal rightNumber;
		object leftCell;
		Mcd.MatVal result = new global::Mcd.MatVal(rows, cols);
		col = 0;
		if (0 < cols)
		{
			do
			{
				row = 0;
				if (0 < rows)
				{
					do
					{
						rightCell = right.get___nd4735e3a265e16eee03f5971(row, col);
						leftCell = left.get___nd4735e3a265e16eee03f5971(row, col);
						leftNumber = leftCell as global::Mcd.NumVal;
						if (leftNumber != null)
						{
							rightNumber = rightCell as global::Mcd.NumVal;
							if (rightNumber != null)
							{
								// Number with number: ZJnScalarScalarCopy in left, right order.
								cellResult = Module1.ZJnScalarScalarCopy(leftNumber, rightNumber);
							}
							else
							{
								rightMatrix = rightCell as global::Mcd.MatVal;
								if (rightMatrix == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								// A nested right matrix must be one column before
								// ZJnScalarVectorDispatch, which takes the vector first.
								if (rightMatrix.Data.m_cols != 1)
								{
									global::Mpl.Run.AppException.Raise("must be vector", 2u);
									return result;
								}
								cellResult = Module1.ZJnScalarVectorDispatch(rightMatrix, leftNumber);
							}
						}
						else
						{
							leftMatrix = leftCell as global::Mcd.MatVal;
							if (leftMatrix == null)
							{
								global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
								return result;
							}
							rightScalar = rightCell as global::Mcd.NumVal;
							if (rightScalar != null)
							{
								// A nested left matrix paired with a number must be one column, or
								// Raise is called with code 2u.
								if (leftMatrix.Data.m_cols != 1)
								{
									global::Mpl.Run.AppException.Raise("must be vector", 2u);
									return result;
								}
								cellResult = Module1.ZJnVectorScalarDispatchCopy(leftMatrix, rightScalar);
							}
							else
							{
								rightVector = rightCell as global::Mcd.MatVal;
								if (rightVector == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								// A nested pair goes through ZJnVectorVectorCopy, so its
								// equal-length rule applies at every level.
								cellResult = Module1.ZJnVectorVectorCopy(leftMatrix, rightVector);
							}
						}
						result.set___nd4735e3a265e16eee03f5971(row, col, cellResult);
						row = row + 1;
					}
					while (row < rows);
				}
				col = col + 1;
			}
			while (col < cols);
		}
		return result;
	}

	/// <summary>
	/// EZYn cell walker: same traversal and type branches, dispatching to the EZYn scalar and
	/// vector routines.
	/// </summary>
	internal static Mcd.MatVal EZYnVectorVectorCellsCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		int row;
		int col;
		Mcd.MatVal leftMatrix;
		object cellResult;
		object rightCell;
		Mcd.MatVal rightMatrix;
		Mcd.NumVal leftNumber;
		int cols;
		int rows = left.Data.m_rows;
		cols = left.Data.m_cols;
		Mcd.MatVal rightVector;
		Mcd.NumVal rightScalar;
		Mcd.NumVal rightNumber;
		object leftCell;
		Mcd.MatVal result = new global::Mcd.MatVal(rows, cols);
		col = 0;
		// An empty left produces an empty result with no cell reads.
		if (0 < cols)
		{
			do
			{
				row = 0;
				if (0 < rows)
				{
					do
					{
						rightCell = right.get___nd4735e3a265e16eee03f5971(row, col);
						leftCell = left.get___nd4735e3a265e16eee03f5971(row, col);
						leftNumber = leftCell as global::Mcd.NumVal;
						if (leftNumber != null)
						{
							rightNumber = rightCell as global::Mcd.NumVal;
							if (rightNumber != null)
							{
								cellResult = Module1.EZYnScalarScalarCopy(leftNumber, rightNumber);
							}
							else
							{
								rightMatrix = rightCell as global::Mcd.MatVal;
								if (rightMatrix == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								if (rightMatrix.Data.m_cols != 1)
								{
									global::Mpl.Run.AppException.Raise("must be vector", 2u);
									return result;
								}
								// Vector first, number second, after the nested right matrix
								// passes the one-column check.
								cellResult = Module1.EZYnScalarVectorDispatch(rightMatrix, leftNumber);
							}
						}
						else
						{
							leftMatrix = leftCell as global::Mcd.MatVal;
							if (leftMatrix == null)
							{
								global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
								return result;
							}
							rightScalar = rightCell as global::Mcd.NumVal;
							if (rightScalar != null)
							{
								if (leftMatrix.Data.m_cols != 1)
								{
									global::Mpl.Run.AppException.Raise("must be vector", 2u);
									return result;
								}
								// A single-column nested left with a number goes to
								// EZYnVectorScalarDispatchCopy.
								cellResult = Module1.EZYnVectorScalarDispatchCopy(leftMatrix, rightScalar);
							}
							else
							{
								rightVector = rightCell as global::Mcd.MatVal;
								if (rightVector == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								// Nested matrix pairs re-enter EZYnVectorVectorCopy for validation
								// and dispatch.
								cellResult = Module1.EZYnVectorVectorCopy(leftMatrix, rightVector);
							}
						}
						result.set___nd4735e3a265e16eee03f5971(row, col, cellResult);
						row = row + 1;
					}
					while (row < rows);
				}
				col = col + 1;
			}
			while (col < cols);
		}
		return result;
	}

	/// <summary>
	/// ZYn cell walker, built like the others: reads left and right at each index and routes by
	/// whether each cell is a NumVal or a MatVal.
	/// </summary>
	internal static Mcd.MatVal ZYnVectorVectorCellsCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		int row;
		int col;
		Mcd.MatVal leftMatrix;
		object cellResult;
		object rightCell;
		Mcd.MatVal rightMatrix;
		Mcd.NumVal leftNumber;
		int cols;
		int rows = left.Data.m_rows;
		cols = left.Data.m_cols;
		Mcd.MatVal rightVector;
		Mcd.NumVal rightScalar;
		Mcd.NumVal rightNumber;
		object leftCell;
		Mcd.MatVal result = new global::Mcd.MatVal(rows, cols);
		col = 0;
		if (0 < cols)
		{
			do
			{
				row = 0;
				if (0 < rows)
				{
					do
					{
						rightCell = right.get___nd4735e3a265e16eee03f5971(row, col);
						leftCell = left.get___nd4735e3a265e16eee03f5971(row, col);
						leftNumber = leftCell as global::Mcd.NumVal;
						if (leftNumber != null)
						{
							rightNumber = rightCell as global::Mcd.NumVal;
							if (rightNumber != null)
							{
								// Two numbers go to ZYnScalarScalarCopy.
								cellResult = Module1.ZYnScalarScalarCopy(leftNumber, rightNumber);
							}
							else
							{
								rightMatrix = rightCell as global::Mcd.MatVal;
								if (rightMatrix == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								if (rightMatrix.Data.m_cols != 1)
								{
									global::Mpl.Run.AppException.Raise("must be vector", 2u);
									return result;
								}
								// After the one-column check, the nested right vector is passed
								// first to ZYnScalarVectorDispatch.
								cellResult = Module1.ZYnScalarVectorDispatch(rightMatrix, leftNumber);
							}
						}
						else
						{
							leftMatrix = leftCell as global::Mcd.MatVal;
							if (leftMatrix == null)
							{
								global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
								return result;
							}
							rightScalar = rightCell as global::Mcd.NumVal;
							if (rightScalar != null)
							{
								if (leftMatrix.Data.m_cols != 1)
								{
									global::Mpl.Run.AppException.Raise("must be vector", 2u);
									return result;
								}
								// A nested left vector with a right number uses
								// ZYnVectorScalarDispatchCopy.
								cellResult = Module1.ZYnVectorScalarDispatchCopy(leftMatrix, rightScalar);
							}
							else
							{
								rightVector = rightCell as global::Mcd.MatVal;
								if (rightVector == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								// ZYnVectorVectorCopy checks the nested pair's shapes before any
								// computation.
								cellResult = Module1.ZYnVectorVectorCopy(leftMatrix, rightVector);
							}
						}
						result.set___nd4735e3a265e16eee03f5971(row, col, cellResult);
						row = row + 1;
					}
					while (row < rows);
				}
				col = col + 1;
			}
			while (col < cols);
		}
		return result;
	}

	/// <summary>
	/// Zjs cell walker: per-cell routing to the Zjs scalar, scalar/vector and vector/scalar
	/// routines, with nested matrix pairs sent back through ZjsVectorVectorCopy.
	/// </summary>
	internal static Mcd.MatVal ZjsVectorVectorCellsCopy(Mcd.MatVal left, Mcd.MatVal right)
	{
		int row;
		int col;
		Mcd.MatVal leftMatrix;
		object cellResult;
		object rightCell;
		Mcd.MatVal rightMatrix;
		Mcd.NumVal leftNumber;
		int cols;
		int rows = left.Data.m_rows;
		cols = left.Data.m_cols;
		Mcd.MatVal rightVector;
		Mcd.NumVal rightScalar;
		Mcd.NumVal rightNumber;
		object leftCell;
		Mcd.MatVal result = new global::Mcd.MatVal(rows, cols);
		col = 0;
		if (0 < cols)
		{
			do
			{
				row = 0;
				if (0 < rows)
				{
					do
					{
						rightCell = right.get___nd4735e3a265e16eee03f5971(row, col);
						leftCell = left.get___nd4735e3a265e16eee03f5971(row, col);
						leftNumber = leftCell as global::Mcd.NumVal;
						if (leftNumber != null)
						{
							rightNumber = rightCell as global::Mcd.NumVal;
							if (rightNumber != null)
							{
								// Number pairs are computed by ZjsScalarScalarCopy.
								cellResult = Module1.ZjsScalarScalarCopy(leftNumber, rightNumber);
							}
							else
							{
								rightMatrix = rightCell as global::Mcd.MatVal;
								if (rightMatrix == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								if (rightMatrix.Data.m_cols != 1)
								{
									global::Mpl.Run.AppException.Raise("must be vector", 2u);
									return result;
								}
								// The nested right matrix, already confirmed as one column, comes
								// first in the call.
								cellResult = Module1.ZjsScalarVectorDispatch(rightMatrix, leftNumber);
							}
						}
						else
						{
							leftMatrix = leftCell as global::Mcd.MatVal;
							if (leftMatrix == null)
							{
								global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
								return result;
							}
							rightScalar = rightCell as global::Mcd.NumVal;
							if (rightScalar != null)
							{
								if (leftMatrix.Data.m_cols != 1)
								{
									global::Mpl.Run.AppException.Raise("must be vector", 2u);
									return result;
								}
								// A nested left matrix, already confirmed as one column, is paired
								// with the right number in that order.
								cellResult = Module1.ZjsVectorScalarDispatchCopy(leftMatrix, rightScalar);
							}
							else
							{
								rightVector = rightCell as global::Mcd.MatVal;
								if (rightVector == null)
								{
									global::Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
									return result;
								}
								// Recursion point: nested vectors re-enter the Zjs validator and
								// dispatcher.
								cellResult = Module1.ZjsVectorVectorCopy(leftMatrix, rightVector);
							}
						}
						result.set___nd4735e3a265e16eee03f5971(row, col, cellResult);
						row = row + 1;
					}
					while (row < rows);
				}
				col = col + 1;
			}
			while (col < cols);
		}
		// Every cell is set once the loops finish, or the result is empty for an empty left.
		return result;
	}
}
