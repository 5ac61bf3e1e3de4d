/*
 * Applies Module1's ZH2-, Ai- and Bi-named routines across matrices whose cells may themselves
 * hold scalars or matrices, and checks vector arguments before routing them to typed variants. The
 * ...Cells methods build a result shaped like their first matrix and walk it column by column. For
 * each cell they choose the scalar or vector routine by the cell's runtime type and store the
 * outcome at the same position. The ...Copy methods require single-column vectors (with equal row
 * counts when there are two) and then call a ...DispatchCopy method. Those dispatchers pick a
 * cell, real or complex variant from HasPtrs, m_iarr and the scalar's ip.
 */
using Mpl.Run;
using Mcd;
internal partial class Module1
{
	/// <summary>
	/// Applies ZH2 element by element when the first argument is a matrix of cells and the second
	/// is a scalar. Each cell's result may be a NumVal or a MatVal, which is why the result is
	/// built as a cell matrix.
	/// </summary>
	internal static MatVal ZH2VectorScalarCells(MatVal left, NumVal right)
	{
		int cols;
		// The result takes its shape from left. A 2x3 left gives a 2x3 result whatever each cell
		// evaluates to.
		int rows = left.Data.m_rows;
		cols = left.Data.m_cols;
		MatVal result;
		result = new MatVal(rows, cols);
		int col;
		col = 0;
		// The do/while pairs act as ordinary for loops: the guards skip them entirely when cols or
		// rows is 0, so an empty left gives an empty result of the same shape.
		if (0 < cols)
		{
			do
			{
				int row;
				row = 0;
				if (0 < rows)
				{
					do
					{
						object cell;
						// The cell is read as object because a cell can hold either a NumVal or a
						// MatVal. The type tests below decide which routine applies.
						cell = left.get___nd4735e3a265e16eee03f5971(row,col);
						object value;
						NumVal numCell;
						numCell = cell as NumVal;
						if (numCell!=null)
						{
							NumVal numArg;
							// right already has static type NumVal, so this test fails only when
							// right is null. In that case the MatVal test below fails too and the
							// error is reported against argument 2.
							numArg = right as NumVal;
							if (numArg!=null)
							{
								// A scalar cell with a scalar argument gives a scalar result for
								// this position.
								value = ZH2ScalarScalar(numCell,numArg);
							}
							else
							{
								MatVal matArg;
								matArg = (object)right as MatVal;
								if (matArg==null)
								{
									AppException.Raise("must be a scalar or a vector",2);
									return result;
								}
								value = ZH2ScalarVector(matArg,numCell);
							}
						}
						else
						{
							MatVal matCell;
							matCell = cell as MatVal;
							// Any other cell type, and a null cell, lands here and is reported
							// against argument 1. If Raise returns, the method stops at this cell
							// and returns the partly filled result.
							if (matCell==null)
							{
								AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
							NumVal numArg;
							numArg = right as NumVal;
							if (numArg!=null)
							{
								// A matrix cell is handed whole to the vector routine, so this
								// position of the result holds a MatVal rather than a NumVal.
								value = ZH2VectorScalar(matCell,numArg);
							}
							else
							{
								MatVal matArg;
								matArg = (object)right as MatVal;
								if (matArg==null)
								{
									AppException.Raise("must be a scalar or a vector",2);
									return result;
								}
								value = ZH2VectorVector(matCell,matArg);
							}
						}
						// The result is filled in column-major order. For a 2x2 left the positions
						// are (0,0), (1,0), (0,1), (1,1).
						result.set___nd4735e3a265e16eee03f5971(row,col,value);
						row = row+1;
					}
					while (!(row>=rows));
				}
				col = col+1;
			}
			while (!(col>=cols));
		}
		return result;
	}
	/// <summary>
	/// Same cell walk as ZH2VectorScalarCells, but the scalar right is the first logical argument
	/// and the cells of left are the second. Errors about a cell therefore name argument 2, and
	/// errors about right name argument 1.
	/// </summary>
	internal static MatVal ZH2ScalarVectorCells(MatVal left, NumVal right)
	{
		int cols;
		int rows = left.Data.m_rows;
		cols = left.Data.m_cols;
		MatVal result;
		result = new MatVal(rows, cols);
		int col;
		col = 0;
		if (0 < cols)
		{
			do
			{
				int row;
				row = 0;
				if (0 < rows)
				{
					do
					{
						object cell;
						cell = left.get___nd4735e3a265e16eee03f5971(row,col);
						object value;
						NumVal numCell;
						numCell = cell as NumVal;
						if (numCell!=null)
						{
							NumVal numArg;
							numArg = right as NumVal;
							if (numArg!=null)
							{
								// Both sides are scalars, so ZH2ScalarScalarSwapped handles this
								// case and receives the cell first and right second.
								value = ZH2ScalarScalarSwapped(numCell,numArg);
							}
							else
							{
								MatVal matArg;
								matArg = (object)right as MatVal;
								if (matArg==null)
								{
									AppException.Raise("must be a scalar or a vector",1);
									return result;
								}
								// The vector form accepts only a single column. A 3x2 matrix is
								// rejected here, while a 3x1 matrix passes.
								if (matArg.Data.m_cols!=1)
								{
									AppException.Raise("must be vector",2);
									return result;
								}
								value = ZH2VectorScalarDispatchCopy(matArg,numCell);
							}
						}
						else
						{
							MatVal matCell;
							matCell = cell as MatVal;
							if (matCell==null)
							{
								// A cell that is neither NumVal nor MatVal, or is null, is
								// reported as argument 2, the cells' position in this method.
								AppException.Raise("must be a scalar or a vector",2);
								return result;
							}
							NumVal numArg;
							numArg = right as NumVal;
							if (numArg!=null)
							{
								// A matrix cell goes to ZH2ScalarVector with the vector first, the
								// same order BesselKernels uses when it calls
								// Module1.ZH2ScalarVector(b, a).
								value = ZH2ScalarVector(matCell,numArg);
							}
							else
							{
								MatVal matArg;
								matArg = (object)right as MatVal;
								if (matArg==null)
								{
									AppException.Raise("must be a scalar or a vector",1);
									return result;
								}
								value = ZH2VectorVectorSwappedCopy(matCell,matArg);
							}
						}
						// The result is stored at the same (row, col) as the cell, so it keeps
						// left's layout.
						result.set___nd4735e3a265e16eee03f5971(row,col,value);
						row = row+1;
					}
					while (!(row>=rows));
				}
				col = col+1;
			}
			while (!(col>=cols));
		}
		return result;
	}
	/// <summary>
	/// Pairs the cells of two matrices position by position and applies ZH2 to each pair. The
	/// result shape comes from left only, and right is indexed at the same (row, col), so right is
	/// expected to cover at least left's rows and columns.
	/// </summary>
	internal static MatVal ZH2VectorVectorCells(MatVal left, MatVal right)
	{
		int rows;
		rows = left.Data.m_rows;
		int cols = left.Data.m_cols;
		MatVal result;
		result = new MatVal(rows, cols);
		int col;
		col = 0;
		if (0 < cols)
		{
			do
			{
				int row;
				row = 0;
				if (0 < rows)
				{
					do
					{
						object rightCell, leftCell, value;
						// Both cells are read before any type test. Their kinds (scalar or matrix
						// on each side) choose one of four routines.
						rightCell = right.get___nd4735e3a265e16eee03f5971(row,col);
						leftCell = left.get___nd4735e3a265e16eee03f5971(row,col);
						NumVal numLeft;
						numLeft = leftCell as NumVal;
						if (numLeft!=null)
						{
							NumVal numRight;
							numRight = rightCell as NumVal;
							if (numRight!=null)
							{
								// A scalar cell on both sides gives a scalar at this position.
								value = ZH2ScalarScalar(numLeft,numRight);
							}
							else
							{
								MatVal matRight;
								matRight = rightCell as MatVal;
								if (matRight==null)
								{
									AppException.Raise("must be a scalar or a vector",2);
									return result;
								}
								// A matrix cell on the right must be a single column before it
								// reaches the scalar/vector dispatch; a wider matrix is reported
								// against argument 2.
								if (matRight.Data.m_cols!=1)
								{
									AppException.Raise("must be vector",2);
									return result;
								}
								// ZH2ScalarVectorDispatch receives the vector first and the scalar
								// second, matching the order used by the other ScalarVector
								// routines.
								value = ZH2ScalarVectorDispatch(matRight,numLeft);
							}
						}
						else
						{
							MatVal matLeft;
							matLeft = leftCell as MatVal;
							// A left cell that is neither NumVal nor MatVal, or is null, is
							// reported against argument 1.
							if (matLeft==null)
							{
								AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
							NumVal numRight;
							numRight = rightCell as NumVal;
							if (numRight!=null)
							{
								// A matrix cell on the left paired with a scalar on the right must
								// also be a single column, and a wider one is reported against
								// argument 1.
								if (matLeft.Data.m_cols!=1)
								{
									AppException.Raise("must be vector",1);
									return result;
								}
								value = ZH2VectorScalarDispatch(matLeft,numRight);
							}
							else
							{
								MatVal matRight;
								matRight = rightCell as MatVal;
								if (matRight==null)
								{
									AppException.Raise("must be a scalar or a vector",2);
									return result;
								}
								// When both cells are matrices, no column check is made here
								// before calling ZH2VectorVector.
								value = ZH2VectorVector(matLeft,matRight);
							}
						}
						result.set___nd4735e3a265e16eee03f5971(row,col,value);
						row = row+1;
					}
					while (!(row>=rows));
				}
				col = col+1;
			}
			while (!(col>=cols));
		}
		return result;
	}
	/// <summary>
	/// Applies ZAi to every cell of arg: scalar cells go to ZAiScalar and matrix cells to
	/// ZAiVector. The result has arg's shape, so a 3x1 arg whose cells are all scalars yields three
	/// scalar results. The seven methods that follow use the same walk with different routine
	/// pairs.
	/// </summary>
	internal static MatVal ZAiVectorCells(MatVal arg)
	{
		int cols;
		int rows = arg.Data.m_rows;
		cols = arg.Data.m_cols;
		MatVal result;
		result = new MatVal(rows, cols);
		int col;
		col = 0;
		if (0 < cols)
		{
			do
			{
				int row;
				row = 0;
				if (0 < rows)
				{
					do
					{
						object cell, value;
						cell = arg.get___nd4735e3a265e16eee03f5971(row,col);
						NumVal numCell;
						numCell = cell as NumVal;
						if (numCell!=null)
						{
							value = ZAiScalar(numCell);
						}
						else
						{
							MatVal matCell;
							matCell = cell as MatVal;
							// Only NumVal and MatVal cells are accepted. Any other cell, including
							// null, is reported against argument 1, the only argument.
							if (matCell==null)
							{
								AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
							value = ZAiVector(matCell);
						}
						// Each result is stored at the cell's own position, so mixed scalar and
						// matrix cells keep their places.
						result.set___nd4735e3a265e16eee03f5971(row,col,value);
						row = row+1;
					}
					while (!(row>=rows));
				}
				col = col+1;
			}
			while (!(col>=cols));
		}
		return result;
	}
	/// <summary>
	/// Same walk as ZAiVectorCells, using ZdAiScalar and ZdAiVector.
	/// </summary>
	internal static MatVal ZdAiVectorCells(MatVal arg)
	{
		int cols;
		int rows = arg.Data.m_rows;
		cols = arg.Data.m_cols;
		MatVal result;
		result = new MatVal(rows, cols);
		int col;
		col = 0;
		if (0 < cols)
		{
			do
			{
				int row;
				row = 0;
				if (0 < rows)
				{
					do
					{
						object cell, value;
						cell = arg.get___nd4735e3a265e16eee03f5971(row,col);
						NumVal numCell;
						numCell = cell as NumVal;
						if (numCell!=null)
						{
							value = ZdAiScalar(numCell);
						}
						else
						{
							MatVal matCell;
							matCell = cell as MatVal;
							if (matCell==null)
							{
								AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
							value = ZdAiVector(matCell);
						}
						result.set___nd4735e3a265e16eee03f5971(row,col,value);
						row = row+1;
					}
					while (!(row>=rows));
				}
				col = col+1;
			}
			while (!(col>=cols));
		}
		return result;
	}
	/// <summary>
	/// Same walk as ZAiVectorCells, using EZAiScalar and EZAiVector.
	/// </summary>
	internal static MatVal EZAiVectorCells(MatVal arg)
	{
		int cols;
		int rows = arg.Data.m_rows;
		cols = arg.Data.m_cols;
		MatVal result;
		result = new MatVal(rows, cols);
		int col;
		col = 0;
		if (0 < cols)
		{
			do
			{
				int row;
				row = 0;
				if (0 < rows)
				{
					do
					{
						object cell, value;
						cell = arg.get___nd4735e3a265e16eee03f5971(row,col);
						NumVal numCell;
						numCell = cell as NumVal;
						if (numCell!=null)
						{
							value = EZAiScalar(numCell);
						}
						else
						{
							MatVal matCell;
							matCell = cell as MatVal;
							if (matCell==null)
							{
								AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
							value = EZAiVector(matCell);
						}
						result.set___nd4735e3a265e16eee03f5971(row,col,value);
						row = row+1;
					}
					while (!(row>=rows));
				}
				col = col+1;
			}
			while (!(col>=cols));
		}
		return result;
	}
	/// <summary>
	/// Same walk as ZAiVectorCells, using EZdAiScalar and EZdAiVector.
	/// </summary>
	internal static MatVal EZdAiVectorCells(MatVal arg)
	{
		int cols;
		int rows = arg.Data.m_rows;
		cols = arg.Data.m_cols;
		MatVal result;
		result = new MatVal(rows, cols);
		int col;
		col = 0;
		if (0 < cols)
		{
			do
			{
				int row;
				row = 0;
				if (0 < rows)
				{
					do
					{
						object cell, value;
						cell = arg.get___nd4735e3a265e16eee03f5971(row,col);
						NumVal numCell;
						numCell = cell as NumVal;
						if (numCell!=null)
						{
							value = EZdAiScalar(numCell);
						}
						else
						{
							MatVal matCell;
							matCell = cell as MatVal;
							if (matCell==null)
							{
								AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
							value = EZdAiVector(matCell);
						}
						result.set___nd4735e3a265e16eee03f5971(row,col,value);
						row = row+1;
					}
					while (!(row>=rows));
				}
				col = col+1;
			}
			while (!(col>=cols));
		}
		return result;
	}
	/// <summary>
	/// Same walk as ZAiVectorCells, using ZBiScalar and ZBiVector.
	/// </summary>
	internal static MatVal ZBiVectorCells(MatVal arg)
	{
		int cols;
		int rows = arg.Data.m_rows;
		cols = arg.Data.m_cols;
		MatVal result;
		result = new MatVal(rows, cols);
		int col;
		col = 0;
		if (0 < cols)
		{
			do
			{
				int row;
				row = 0;
				if (0 < rows)
				{
					do
					{
						object cell, value;
						cell = arg.get___nd4735e3a265e16eee03f5971(row,col);
						NumVal numCell;
						numCell = cell as NumVal;
						if (numCell!=null)
						{
							value = ZBiScalar(numCell);
						}
						else
						{
							MatVal matCell;
							matCell = cell as MatVal;
							if (matCell==null)
							{
								AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
							value = ZBiVector(matCell);
						}
						result.set___nd4735e3a265e16eee03f5971(row,col,value);
						row = row+1;
					}
					while (!(row>=rows));
				}
				col = col+1;
			}
			while (!(col>=cols));
		}
		return result;
	}
	/// <summary>
	/// Same walk as ZAiVectorCells, using ZdBiScalar and ZdBiVector.
	/// </summary>
	internal static MatVal ZdBiVectorCells(MatVal arg)
	{
		int cols;
		int rows = arg.Data.m_rows;
		cols = arg.Data.m_cols;
		MatVal result;
		result = new MatVal(rows, cols);
		int col;
		col = 0;
		if (0 < cols)
		{
			do
			{
				int row;
				row = 0;
				if (0 < rows)
				{
					do
					{
						object cell, value;
						cell = arg.get___nd4735e3a265e16eee03f5971(row,col);
						NumVal numCell;
						numCell = cell as NumVal;
						if (numCell!=null)
						{
							value = ZdBiScalar(numCell);
						}
						else
						{
							MatVal matCell;
							matCell = cell as MatVal;
							if (matCell==null)
							{
								AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
							value = ZdBiVector(matCell);
						}
						result.set___nd4735e3a265e16eee03f5971(row,col,value);
						row = row+1;
					}
					while (!(row>=rows));
				}
				col = col+1;
			}
			while (!(col>=cols));
		}
		return result;
	}
	/// <summary>
	/// Same walk as ZAiVectorCells, using EZBiScalar and EZBiVector.
	/// </summary>
	internal static MatVal EZBiVectorCells(MatVal arg)
	{
		int cols;
		int rows = arg.Data.m_rows;
		cols = arg.Data.m_cols;
		MatVal result;
		result = new MatVal(rows, cols);
		int col;
		col = 0;
		if (0 < cols)
		{
			do
			{
				int row;
				row = 0;
				if (0 < rows)
				{
					do
					{
						object cell, value;
						cell = arg.get___nd4735e3a265e16eee03f5971(row,col);
						NumVal numCell;
						numCell = cell as NumVal;
						if (numCell!=null)
						{
							value = EZBiScalar(numCell);
						}
						else
						{
							MatVal matCell;
							matCell = cell as MatVal;
							if (matCell==null)
							{
								AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
							value = EZBiVector(matCell);
						}
						result.set___nd4735e3a265e16eee03f5971(row,col,value);
						row = row+1;
					}
					while (!(row>=rows));
				}
				col = col+1;
			}
			while (!(col>=cols));
		}
		return result;
	}
	/// <summary>
	/// Same walk as ZAiVectorCells, using EZdBiScalar and EZdBiVector.
	/// </summary>
	internal static MatVal EZdBiVectorCells(MatVal arg)
	{
		int cols;
		int rows = arg.Data.m_rows;
		cols = arg.Data.m_cols;
		MatVal result;
		result = new MatVal(rows, cols);
		int col;
		col = 0;
		if (0 < cols)
		{
			do
			{
				int row;
				row = 0;
				if (0 < rows)
				{
					do
					{
						object cell, value;
						cell = arg.get___nd4735e3a265e16eee03f5971(row,col);
						NumVal numCell;
						numCell = cell as NumVal;
						if (numCell!=null)
						{
							value = EZdBiScalar(numCell);
						}
						else
						{
							MatVal matCell;
							matCell = cell as MatVal;
							if (matCell==null)
							{
								AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
							value = EZdBiVector(matCell);
						}
						result.set___nd4735e3a265e16eee03f5971(row,col,value);
						row = row+1;
					}
					while (!(row>=rows));
				}
				col = col+1;
			}
			while (!(col>=cols));
		}
		return result;
	}
	/// <summary>
	/// Checks that left is a single column and then leaves the choice of cell, real or complex
	/// variant to EZJnVectorScalarDispatchCopy. The vector is reported as argument 2, the same
	/// position that the ScalarVector routines give the vector.
	/// </summary>
	internal static MatVal EZJnVectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = EZJnVectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Both vectors must be single columns and must have the same number of rows. For example, 3x1
	/// with 3x1 passes, 3x1 with 4x1 raises "array size mismatch", and 3x2 with 3x1 raises "must be
	/// vector" for argument 1. The order of these checks decides which error is raised first when
	/// several apply.
	/// </summary>
	internal static MatVal EZJnVectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = EZJnVectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Same single-column check as EZJnVectorScalarCopy, for the ZJn routines.
	/// </summary>
	internal static MatVal ZJnVectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = ZJnVectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Same column and row-count checks as EZJnVectorVectorSwappedCopy, for the ZJn routines.
	/// </summary>
	internal static MatVal ZJnVectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = ZJnVectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Single-column check on left, then EZYn dispatch.
	/// </summary>
	internal static MatVal EZYnVectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = EZYnVectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Column and row-count checks, then EZYn dispatch.
	/// </summary>
	internal static MatVal EZYnVectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = EZYnVectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Single-column check on left, then ZYn dispatch.
	/// </summary>
	internal static MatVal ZYnVectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = ZYnVectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Column and row-count checks, then ZYn dispatch.
	/// </summary>
	internal static MatVal ZYnVectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = ZYnVectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Single-column check on left, then Zjs dispatch.
	/// </summary>
	internal static MatVal ZjsVectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = ZjsVectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Column and row-count checks, then Zjs dispatch.
	/// </summary>
	internal static MatVal ZjsVectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = ZjsVectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Single-column check on left, then Zys dispatch.
	/// </summary>
	internal static MatVal ZysVectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = ZysVectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Column and row-count checks, then Zys dispatch.
	/// </summary>
	internal static MatVal ZysVectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = ZysVectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Single-column check on left, then EZIn dispatch.
	/// </summary>
	internal static MatVal EZInVectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = EZInVectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Column and row-count checks, then EZIn dispatch.
	/// </summary>
	internal static MatVal EZInVectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = EZInVectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Single-column check on left, then ZIn dispatch.
	/// </summary>
	internal static MatVal ZInVectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = ZInVectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Column and row-count checks, then ZIn dispatch.
	/// </summary>
	internal static MatVal ZInVectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = ZInVectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Single-column check on left, then EZKn dispatch.
	/// </summary>
	internal static MatVal EZKnVectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = EZKnVectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Column and row-count checks, then EZKn dispatch.
	/// </summary>
	internal static MatVal EZKnVectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = EZKnVectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Single-column check on left, then ZKn dispatch.
	/// </summary>
	internal static MatVal ZKnVectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = ZKnVectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Column and row-count checks, then ZKn dispatch.
	/// </summary>
	internal static MatVal ZKnVectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = ZKnVectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Single-column check on left, then EZH1 dispatch.
	/// </summary>
	internal static MatVal EZH1VectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = EZH1VectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Column and row-count checks, then EZH1 dispatch.
	/// </summary>
	internal static MatVal EZH1VectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = EZH1VectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Single-column check on left, then ZH1 dispatch.
	/// </summary>
	internal static MatVal ZH1VectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = ZH1VectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Column and row-count checks, then ZH1 dispatch.
	/// </summary>
	internal static MatVal ZH1VectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = ZH1VectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Single-column check on left, then EZH2 dispatch.
	/// </summary>
	internal static MatVal EZH2VectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = EZH2VectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Column and row-count checks, then EZH2 dispatch.
	/// </summary>
	internal static MatVal EZH2VectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = EZH2VectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Single-column check on left. ZH2ScalarVectorCells bypasses this method and makes the same
	/// check itself before calling ZH2VectorScalarDispatchCopy.
	/// </summary>
	internal static MatVal ZH2VectorScalarCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		result = ZH2VectorScalarDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Column and row-count checks, then ZH2 dispatch. ZH2ScalarVectorCells calls this method for
	/// matrix-valued cells.
	/// </summary>
	internal static MatVal ZH2VectorVectorSwappedCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (left.Data.m_cols!=1)
		AppException.Raise("must be vector",1);
		if (right.Data.m_cols!=1)
		AppException.Raise("must be vector",2);
		if (left.Data.m_rows!=right.Data.m_rows)
		AppException.Raise("array size mismatch",4294967295);
		result = ZH2VectorVectorSwappedDispatchCopy(left,right);
		return result;
	}
	/// <summary>
	/// Chooses one of four EZJn variants. A vector holding cells (HasPtrs) goes to the cells
	/// variant. Otherwise, when m_iarr is null, the scalar's ip picks between the real/real and
	/// real/complex variants, and a vector with m_iarr set goes to the complex variant whatever the
	/// scalar is.
	/// </summary>
	internal static MatVal EZJnVectorScalarDispatchCopy(MatVal left, NumVal right)
	{
		MatVal result;
		// HasPtrs is tested first, so a cell-holding vector never reaches the m_iarr or ip tests.
		if (left.HasPtrs)
		{
			result = EZJnVectorScalarCellsCopy(left,right);
		}
		else
		if (left.m_iarr==null)
		{
			{
				// Only an ip exactly equal to 0 selects RealReal. For example, ip 0.0 (or -0.0)
				// goes to RealReal, while ip 0.5 or NaN goes to RealComplexCopy.
				if (right.Data.ip==0D)
				{
					// right.Data is passed by reference, so any change the callee makes to it is
					// visible through right.
					result = EZJnVectorScalarRealReal(left,ref right.Data);
				}
				else
				{
					result = EZJnVectorScalarRealComplexCopy(left,ref right.Data);
				}
			}
		}
		else
		{
			// Once left has m_iarr set, the scalar's ip is not examined, so a real and a complex
			// scalar take the same path.
			result = EZJnVectorScalarComplexCopy(left,ref right.Data);
		}
		return result;
	}
	/// <summary>
	/// Chooses among five EZJn variants for two vectors. If either vector holds cells, the cells
	/// variant handles both. Otherwise the pair of m_iarr tests selects RealReal, RealComplex,
	/// ComplexReal or ComplexComplex, naming left's kind first. For example, a left with m_iarr
	/// null and a right with m_iarr set go to RealComplexCopy.
	/// </summary>
	internal static MatVal EZJnVectorVectorSwappedDispatchCopy(MatVal left, MatVal right)
	{
		MatVal result;
		// Typed variants are used only when neither side holds cells. A single cell-holding side
		// sends both vectors to the cells variant.
		if (!left.HasPtrs && !right.HasPtrs)
		{
			if (left.m_iarr==null)
			{
				{
					if (right.m_iarr==null)
					{
						result = EZJnVectorVectorSwappedRealRealCopy(left,right);
					}
					else
					{
						result = EZJnVectorVectorSwappedRealComplexCopy(left,right);
					}
				}
			}
			else
			{
				{
					if (right.m_iarr==null)
					{
						// left has m_iarr set and right does not, so the ComplexReal variant is
						// used.
						result = EZJnVectorVectorSwappedComplexRealCopy(left,right);
					}
					else
					{
						result = EZJnVectorVectorSwappedComplexComplexCopy(left,right);
					}
				}
			}
		}
		else
		{
			// Reached when left or right (or both) has HasPtrs set.
			result = EZJnVectorVectorSwappedCellsCopy(left,right);
		}
		return result;
	}
	/// <summary>
	/// Same three-way choice as EZJnVectorScalarDispatchCopy (cells, then m_iarr, then ip), for the
	/// ZJn variants.
	/// </summary>
	internal static MatVal ZJnVectorScalarDispatchCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.HasPtrs)
		{
			result = ZJnVectorScalarCellsCopy(left,right);
		}
		else
		if (left.m_iarr==null)
		{
			{
				// An ip of exactly 0 picks the real/real variant, as in the EZJn dispatcher.
				if (right.Data.ip==0D)
				{
					result = ZJnVectorScalarRealReal(left,ref right.Data);
				}
				else
				{
					result = ZJnVectorScalarRealComplexCopy(left,ref right.Data);
				}
			}
		}
		else
		{
			result = ZJnVectorScalarComplexCopy(left,ref right.Data);
		}
		return result;
	}
	/// <summary>
	/// Same five-way choice as EZJnVectorVectorSwappedDispatchCopy, for the ZJn variants.
	/// </summary>
	internal static MatVal ZJnVectorVectorSwappedDispatchCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (!left.HasPtrs && !right.HasPtrs)
		{
			if (left.m_iarr==null)
			{
				{
					if (right.m_iarr==null)
					{
						result = ZJnVectorVectorSwappedRealRealCopy(left,right);
					}
					else
					{
						result = ZJnVectorVectorSwappedRealComplexCopy(left,right);
					}
				}
			}
			else
			{
				{
					if (right.m_iarr==null)
					{
						result = ZJnVectorVectorSwappedComplexRealCopy(left,right);
					}
					else
					{
						result = ZJnVectorVectorSwappedComplexComplexCopy(left,right);
					}
				}
			}
		}
		else
		{
			result = ZJnVectorVectorSwappedCellsCopy(left,right);
		}
		return result;
	}
	/// <summary>
	/// Same cells, m_iarr and ip choice, for the EZYn variants.
	/// </summary>
	internal static MatVal EZYnVectorScalarDispatchCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.HasPtrs)
		{
			result = EZYnVectorScalarCellsCopy(left,right);
		}
		else
		if (left.m_iarr==null)
		{
			{
				if (right.Data.ip==0D)
				{
					result = EZYnVectorScalarRealReal(left,ref right.Data);
				}
				else
				{
					result = EZYnVectorScalarRealComplexCopy(left,ref right.Data);
				}
			}
		}
		else
		{
			result = EZYnVectorScalarComplexCopy(left,ref right.Data);
		}
		return result;
	}
	/// <summary>
	/// Same five-way choice for two vectors, for the EZYn variants.
	/// </summary>
	internal static MatVal EZYnVectorVectorSwappedDispatchCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (!left.HasPtrs && !right.HasPtrs)
		{
			if (left.m_iarr==null)
			{
				{
					if (right.m_iarr==null)
					{
						result = EZYnVectorVectorSwappedRealRealCopy(left,right);
					}
					else
					{
						result = EZYnVectorVectorSwappedRealComplexCopy(left,right);
					}
				}
			}
			else
			{
				{
					if (right.m_iarr==null)
					{
						result = EZYnVectorVectorSwappedComplexRealCopy(left,right);
					}
					else
					{
						result = EZYnVectorVectorSwappedComplexComplexCopy(left,right);
					}
				}
			}
		}
		else
		{
			result = EZYnVectorVectorSwappedCellsCopy(left,right);
		}
		return result;
	}
	/// <summary>
	/// Same cells, m_iarr and ip choice, for the ZYn variants.
	/// </summary>
	internal static MatVal ZYnVectorScalarDispatchCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.HasPtrs)
		{
			result = ZYnVectorScalarCellsCopy(left,right);
		}
		else
		if (left.m_iarr==null)
		{
			{
				if (right.Data.ip==0D)
				{
					result = ZYnVectorScalarRealReal(left,ref right.Data);
				}
				else
				{
					result = ZYnVectorScalarRealComplexCopy(left,ref right.Data);
				}
			}
		}
		else
		{
			result = ZYnVectorScalarComplexCopy(left,ref right.Data);
		}
		return result;
	}
	/// <summary>
	/// Same five-way choice for two vectors, for the ZYn variants.
	/// </summary>
	internal static MatVal ZYnVectorVectorSwappedDispatchCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (!left.HasPtrs && !right.HasPtrs)
		{
			if (left.m_iarr==null)
			{
				{
					if (right.m_iarr==null)
					{
						result = ZYnVectorVectorSwappedRealRealCopy(left,right);
					}
					else
					{
						result = ZYnVectorVectorSwappedRealComplexCopy(left,right);
					}
				}
			}
			else
			{
				{
					if (right.m_iarr==null)
					{
						result = ZYnVectorVectorSwappedComplexRealCopy(left,right);
					}
					else
					{
						result = ZYnVectorVectorSwappedComplexComplexCopy(left,right);
					}
				}
			}
		}
		else
		{
			result = ZYnVectorVectorSwappedCellsCopy(left,right);
		}
		return result;
	}
	/// <summary>
	/// Same cells, m_iarr and ip choice, for the Zjs variants.
	/// </summary>
	internal static MatVal ZjsVectorScalarDispatchCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.HasPtrs)
		{
			result = ZjsVectorScalarCellsCopy(left,right);
		}
		else
		if (left.m_iarr==null)
		{
			{
				if (right.Data.ip==0D)
				{
					result = ZjsVectorScalarRealReal(left,ref right.Data);
				}
				else
				{
					result = ZjsVectorScalarRealComplexCopy(left,ref right.Data);
				}
			}
		}
		else
		{
			result = ZjsVectorScalarComplexCopy(left,ref right.Data);
		}
		return result;
	}
	/// <summary>
	/// Same five-way choice for two vectors, for the Zjs variants.
	/// </summary>
	internal static MatVal ZjsVectorVectorSwappedDispatchCopy(MatVal left, MatVal right)
	{
		MatVal result;
		if (!left.HasPtrs && !right.HasPtrs)
		{
			if (left.m_iarr==null)
			{
				{
					if (right.m_iarr==null)
					{
						result = ZjsVectorVectorSwappedRealRealCopy(left,right);
					}
					else
					{
						result = ZjsVectorVectorSwappedRealComplexCopy(left,right);
					}
				}
			}
			else
			{
				{
					if (right.m_iarr==null)
					{
						result = ZjsVectorVectorSwappedComplexRealCopy(left,right);
					}
					else
					{
						result = ZjsVectorVectorSwappedComplexComplexCopy(left,right);
					}
				}
			}
		}
		else
		{
			result = ZjsVectorVectorSwappedCellsCopy(left,right);
		}
		return result;
	}
	/// <summary>
	/// Same cells, m_iarr and ip choice, for the Zys variants. It is reached from
	/// ZysVectorScalarCopy after that method's single-column check.
	/// </summary>
	internal static MatVal ZysVectorScalarDispatchCopy(MatVal left, NumVal right)
	{
		MatVal result;
		if (left.HasPtrs)
		{
			result = ZysVectorScalarCellsCopy(left,right);
		}
		else
		if (left.m_iarr==null)
		{
			{
				// ip exactly 0 selects ZysVectorScalarRealReal. Any other ip value, including NaN,
				// selects the real/complex variant.
				if (right.Data.ip==0D)
				{
					result = ZysVectorScalarRealReal(left,ref right.Data);
				}
				else
				{
					result = ZysVectorScalarRealComplexCopy(left,ref right.Data);
				}
			}
		}
		else
		{
			// With m_iarr set on left, the complex variant is used regardless of the scalar's ip.
			result = ZysVectorScalarComplexCopy(left,ref right.Data);
		}
		return result;
	}
}
