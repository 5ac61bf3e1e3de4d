/*
 * Every method here builds a new grid with the same rows and columns as its first argument and
 * fills it column by column. For each cell it checks whether a's cell, and b's matching cell or
 * scalar, is a number or a grid, and passes the pair to a helper chosen by those two kinds. The
 * methods come in pairs: a form taking one number b, followed by a form taking a grid b. Each pair
 * shares helpers, so the helper a scalar form calls for a grid cell of a is the one its partner
 * calls when a's cell is a number and b's a grid. Inputs are only read. A cell of the wrong kind
 * leads to AppException.Raise and then a return of the grid as filled so far.
 */
using System;
using Mpl.Run;
using Mcd;

internal partial class Module1 {
	/// <summary>
	/// Combines two grids cell by cell at the same row and column. b is indexed at every position
	/// of a, so it has to cover at least a's rows and columns, and the result always takes a's
	/// shape. With zero rows or zero columns neither loop runs, and an empty grid of that shape
	/// comes back.
	/// </summary>
	internal static MatVal ZysVectorVectorSwappedCellsCopy(MatVal a, MatVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		// The column loop is outer, so a 2×3 grid is visited (0,0), (1,0), (0,1), (1,1), (0,2),
		// (1,2). The first bad cell in that order is the one that stops the walk.
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object b0 = b.get___nd4735e3a265e16eee03f5971(t, x);
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						// Two number cells go to ZysScalarScalarSwapped. Each cell's result depends only on the two
						// cells at that position, never on a neighbour.
						elem_op = ZysScalarScalarSwapped(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						// When only b's cell is a grid, that grid is passed first and a's number
						// second. Calling ZysVectorScalarCopy here rather than ZysScalarVector is what records which side the
						// number came from.
						elem_op = ZysVectorScalarCopy((MatVal)b0, an);
					}
					else {
						// Reached when a's cell is a number but b's cell is neither kind, null
						// included. Returning r after the raise calls hands back only the cells
						// written before this position.
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						elem_op = ZysScalarVector(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZysVectorVectorSwappedCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					// A cell of a that is neither a number nor a grid, null included, takes this
					// branch without b's cell being examined.
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				// Only cells whose kinds matched a case reach this store. A failing cell leaves
				// the method before writing anything at (t, x).
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Same walk as ZysVectorVectorSwappedCellsCopy, but one number b is applied to every cell of a. b is held as Object so the
	/// same type tests run. Because b is declared NumVal, a non-null b always takes the NumVal
	/// branch, and a null b falls to the error branches.
	/// </summary>
	internal static MatVal EZInVectorScalarCellsCopy(MatVal a, NumVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		Object b0 = b;
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						// Number cells of a meet b through EZInScalarScalarCopy. For a 2×2 a this runs up to four
						// times with the same b.
						elem_op = EZInScalarScalarCopy(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZInScalarVector((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						// The inner grid and the number go to EZInVectorScalarCopy. EZInVectorVectorSwappedCellsCopy calls the same EZInVectorScalarCopy when its a
						// cell is a number and its b cell a grid, so changing EZInVectorScalarCopy changes both
						// methods.
						elem_op = EZInVectorScalarCopy(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZInVectorVectorCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				// Each stored value is the helper's result as returned; r never holds a cell of a
				// itself.
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Two-grid partner of EZInVectorScalarCellsCopy. Number–number cells go to EZInScalarScalarSwapped and grid–grid cells to EZInVectorVectorSwappedCopy. The mixed
	/// cases reuse EZInVectorScalarCopy and EZInScalarVector, which EZInVectorScalarCellsCopy also names.
	/// </summary>
	internal static MatVal EZInVectorVectorSwappedCellsCopy(MatVal a, MatVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object b0 = b.get___nd4735e3a265e16eee03f5971(t, x);
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						elem_op = EZInScalarScalarSwapped(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						// b's grid comes first and a's number second, the same argument order EZInVectorScalarCellsCopy
						// uses when it hands EZInVectorScalarCopy a grid cell of a with b.
						elem_op = EZInVectorScalarCopy((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						// a's grid and b's number reach EZInScalarVector in that order. EZInVectorScalarCellsCopy names EZInScalarVector in its
						// branch for a grid b.
						elem_op = EZInScalarVector(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZInVectorVectorSwappedCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Scalar form paired with ZInVectorVectorSwappedCellsCopy. Every cell of a meets the single number b: number cells through
	/// ZInScalarScalarCopy and grid cells through ZInVectorScalarCopy, which ZInVectorVectorSwappedCellsCopy also calls.
	/// </summary>
	internal static MatVal ZInVectorScalarCellsCopy(MatVal a, NumVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		Object b0 = b;
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						elem_op = ZInScalarScalarCopy(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZInScalarVector((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						// A grid cell of a is passed whole to ZInVectorScalarCopy together with b. The stored
						// result is whatever ZInVectorScalarCopy returns for that inner grid.
						elem_op = ZInVectorScalarCopy(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZInVectorVectorCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Grid form paired with ZInVectorScalarCellsCopy. ZInVectorScalarCopy and ZInScalarVector cross over between the two: here ZInVectorScalarCopy gets b's grid when a
	/// holds the number, and ZInScalarVector gets a's grid when b holds the number.
	/// </summary>
	internal static MatVal ZInVectorVectorSwappedCellsCopy(MatVal a, MatVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object b0 = b.get___nd4735e3a265e16eee03f5971(t, x);
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						// Two number cells go to ZInScalarScalarSwapped. The two-number helper differs in each pair,
						// just as it does in the scalar forms.
						elem_op = ZInScalarScalarSwapped(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZInVectorScalarCopy((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						elem_op = ZInScalarVector(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZInVectorVectorSwappedCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Scalar form paired with EZKnVectorVectorSwappedCellsCopy. Number cells of a go to EZKnScalarScalarCopy with b, and grid cells go to EZKnVectorScalarCopy,
	/// which EZKnVectorVectorSwappedCellsCopy also uses.
	/// </summary>
	internal static MatVal EZKnVectorScalarCellsCopy(MatVal a, NumVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		Object b0 = b;
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						elem_op = EZKnScalarScalarCopy(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZKnScalarVector((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						elem_op = EZKnVectorScalarCopy(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZKnVectorVectorCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Grid form paired with EZKnVectorScalarCellsCopy. Example: a one-row a = [1, G] with b = [H, 2] calls EZKnVectorScalarCopy(H, 1) for
	/// cell (0,0) and EZKnScalarVector(G, 2) for cell (0,1). Two numbers would go to EZKnScalarScalarSwapped and two grids to EZKnVectorVectorSwappedCopy.
	/// </summary>
	internal static MatVal EZKnVectorVectorSwappedCellsCopy(MatVal a, MatVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object b0 = b.get___nd4735e3a265e16eee03f5971(t, x);
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						elem_op = EZKnScalarScalarSwapped(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZKnVectorScalarCopy((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						elem_op = EZKnScalarVector(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZKnVectorVectorSwappedCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Scalar form paired with ZKnVectorVectorSwappedCellsCopy. Number cells of a go to ZKnScalarScalarCopy, and grid cells go to ZKnVectorScalarCopy, which ZKnVectorVectorSwappedCellsCopy
	/// reuses when its a cell is the number.
	/// </summary>
	internal static MatVal ZKnVectorScalarCellsCopy(MatVal a, NumVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		Object b0 = b;
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						elem_op = ZKnScalarScalarCopy(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZKnScalarVector((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						elem_op = ZKnVectorScalarCopy(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZKnVectorVectorCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Grid form paired with ZKnVectorScalarCellsCopy. ZKnScalarScalarSwapped handles two numbers and ZKnVectorVectorSwappedCopy two grids. The mixed cases go to ZKnVectorScalarCopy
	/// or ZKnScalarVector, always with the grid argument first.
	/// </summary>
	internal static MatVal ZKnVectorVectorSwappedCellsCopy(MatVal a, MatVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object b0 = b.get___nd4735e3a265e16eee03f5971(t, x);
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						elem_op = ZKnScalarScalarSwapped(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZKnVectorScalarCopy((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						elem_op = ZKnScalarVector(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZKnVectorVectorSwappedCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Scalar form paired with EZH1VectorVectorSwappedCellsCopy: EZH1ScalarScalarCopy handles number cells and EZH1VectorScalarCopy grid cells. Cells are handled
	/// one at a time, so in a 3×1 a whose middle cell is bad, cell (0,0) is already stored when the
	/// raise happens.
	/// </summary>
	internal static MatVal EZH1VectorScalarCellsCopy(MatVal a, NumVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		Object b0 = b;
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						elem_op = EZH1ScalarScalarCopy(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZH1ScalarVector((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						elem_op = EZH1VectorScalarCopy(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZH1VectorVectorCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					// Any return from this branch leaves the rest of r, from (t, x) onward,
					// unwritten.
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Grid form paired with EZH1VectorScalarCellsCopy. A number 5 in a against a grid K in b calls EZH1VectorScalarCopy(K, 5), while grid
	/// K in a against 5 in b calls EZH1ScalarVector(K, 5). The same two values reach different helpers depending
	/// on the side.
	/// </summary>
	internal static MatVal EZH1VectorVectorSwappedCellsCopy(MatVal a, MatVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object b0 = b.get___nd4735e3a265e16eee03f5971(t, x);
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						elem_op = EZH1ScalarScalarSwapped(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZH1VectorScalarCopy((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						elem_op = EZH1ScalarVector(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZH1VectorVectorSwappedCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Scalar form paired with ZH1VectorVectorSwappedCellsCopy. Number cells of a go to ZH1ScalarScalarCopy with b, and grid cells go to ZH1VectorScalarCopy,
	/// which ZH1VectorVectorSwappedCellsCopy also calls.
	/// </summary>
	internal static MatVal ZH1VectorScalarCellsCopy(MatVal a, NumVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		Object b0 = b;
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						elem_op = ZH1ScalarScalarCopy(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZH1ScalarVector((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					// a's inner grid is handed to ZH1VectorScalarCopy with b. The walk over that inner grid belongs
					// to ZH1VectorScalarCopy, not to this loop.
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						elem_op = ZH1VectorScalarCopy(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZH1VectorVectorCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Grid form paired with ZH1VectorScalarCellsCopy. ZH1ScalarScalarSwapped handles two numbers and ZH1VectorVectorSwappedCopy two grids. The mixed cases use ZH1VectorScalarCopy
	/// when a holds the number and ZH1ScalarVector when b does.
	/// </summary>
	internal static MatVal ZH1VectorVectorSwappedCellsCopy(MatVal a, MatVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object b0 = b.get___nd4735e3a265e16eee03f5971(t, x);
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						elem_op = ZH1ScalarScalarSwapped(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZH1VectorScalarCopy((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						elem_op = ZH1ScalarVector(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = ZH1VectorVectorSwappedCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Scalar form paired with EZH2VectorVectorSwappedCellsCopy. Number cells of a go to EZH2ScalarScalarCopy with b, and grid cells go to EZH2VectorScalarCopy,
	/// which EZH2VectorVectorSwappedCellsCopy also uses.
	/// </summary>
	internal static MatVal EZH2VectorScalarCellsCopy(MatVal a, NumVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		Object b0 = b;
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						elem_op = EZH2ScalarScalarCopy(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZH2ScalarVector((MatVal)b0, an);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						elem_op = EZH2VectorScalarCopy(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZH2VectorVectorCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}

	/// <summary>
	/// Grid form paired with EZH2VectorScalarCellsCopy. EZH2ScalarScalarSwapped handles two numbers and EZH2VectorVectorSwappedCopy two grids. The mixed cases use EZH2VectorScalarCopy
	/// when a holds the number and EZH2ScalarVector when b does, with the grid always passed first.
	/// </summary>
	internal static MatVal EZH2VectorVectorSwappedCellsCopy(MatVal a, MatVal b) {
		int rows = a.Data.m_rows;
		int cols = a.Data.m_cols;
		MatVal r = new MatVal(rows, cols);
		for (int x = 0; x < cols; x++) {
			for (int t = 0; t < rows; t++) {
				Object b0 = b.get___nd4735e3a265e16eee03f5971(t, x);
				Object a0 = a.get___nd4735e3a265e16eee03f5971(t, x);
				Object elem_op;
				if (a0 is NumVal) {
					NumVal an = (NumVal)a0;
					if (b0 is NumVal) {
						elem_op = EZH2ScalarScalarSwapped(an, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZH2VectorScalarCopy((MatVal)b0, an);
					}
					else {
						// a's cell is a number and b's cell is neither kind. The raise calls come
						// before returning the partly filled r.
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else if (a0 is MatVal) {
					MatVal am = (MatVal)a0;
					if (b0 is NumVal) {
						elem_op = EZH2ScalarVector(am, (NumVal)b0);
					}
					else if (b0 is MatVal) {
						elem_op = EZH2VectorVectorSwappedCopy(am, (MatVal)b0);
					}
					else {
						AppException.Raise("must be a scalar or a vector", 1u);
						AppException.Raise("must be a scalar or a vector", 2u);
						return r;
					}
				}
				else {
					AppException.Raise("must be a scalar or a vector", 2u);
					return r;
				}
				// Storing at the same (t, x) that was read keeps each result in its source
				// position, so the result matches a cell for cell.
				r.set___nd4735e3a265e16eee03f5971(t, x, elem_op);
			}
		}
		return r;
	}
}
