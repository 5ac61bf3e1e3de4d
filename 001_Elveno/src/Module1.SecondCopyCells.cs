/*
 * Applies a pair of worker routines cell by cell to two matrices of cells and builds a result
 * matrix of the same shape. Each public-facing method below follows one pattern and differs only
 * in which workers it calls. Each cell pair goes to one of four routines, chosen by whether each
 * side is a number or a matrix. A scalar paired with a matrix cell needs that matrix to be a
 * single column. Any other cell type stops the walk through Mpl.Run.AppException.Raise. The Global
 * struct holds shared text encodings for the Mpl namespace.
 */
using System.Text;
namespace Mpl{
	struct Global{
		/// <summary>
		/// A UTF8Encoding built with its parameterless constructor writes no byte order mark and
		/// swaps invalid bytes for a replacement character rather than throwing.
		/// </summary>
		static public Encoding	utf8	=new UTF8Encoding();
		/// <summary>
		/// As a static field this starts as null and holds no encoding until some code assigns it.
		/// </summary>
		static public Encoding	current;
	}
}
internal partial class Module1{
	/// <summary>
	/// Shape comes from a alone, and b is read at the same (row,col) pairs, so b must have at least
	/// a's rows and columns. Cells are visited column by column, rows varying fastest. For a 2x3 a
	/// the order is (0,0),(1,0),(0,1),(1,1),(0,2),(1,2), and the result is a new 2x3 matrix holding
	/// one value per visited pair.
	/// </summary>
	internal static Mcd.MatVal ZysVectorVectorCellsCopy(Mcd.MatVal a, Mcd.MatVal b){
		int	rows=a.Data.m_rows;
		int	cols=a.Data.m_cols;
		int	row;
		int	col;
		object	cell;
		object	right;
		object	left;
		Mcd.NumVal	leftNum,rightNum;
		Mcd.MatVal	leftMat,rightMat;
		// The result is allocated before any checks, so an early return hands back this matrix
		// with only the cells filled before the failing pair.
		Mcd.MatVal	result=new Mcd.MatVal(rows,cols);
		col=0;
		// The do-while loops run their body once before testing, so these guards stop a
		// zero-column or zero-row a from reading cell (0,0). With 0 rows or 0 columns the empty
		// result comes back unchanged.
		if(0<cols){
		do{
			row=0;
			if(0<rows){
			do{
				// Both cells are fetched as plain objects, and their runtime types pick the
				// routine that computes this result cell.
				right=b.get___nd4735e3a265e16eee03f5971(row,col);
				left=a.get___nd4735e3a265e16eee03f5971(row,col);
				leftNum=left as Mcd.NumVal;
				// The casts through object make these plain reference null tests, so a failed "as"
				// conversion means the cell is not of that type.
				if((object)leftNum!=null){
					rightNum=right as Mcd.NumVal;
					if((object)rightNum!=null){
						// Both cells are numbers, so ZysScalarScalarCopy gets the left number first and the right
						// number second.
						cell=ZysScalarScalarCopy(leftNum,rightNum);
					}
					else{
						rightMat=right as Mcd.MatVal;
						if((object)rightMat!=null){
							// A scalar can only pair with a single-column matrix. For a 3x1 right
							// cell the pair goes on to ZysScalarVectorDispatch, while a 3x2 one raises "must be
							// vector".
							if(rightMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							// The argument order is swapped here, with the vector first and the
							// scalar second, even though the scalar came from a.
							cell=ZysScalarVectorDispatch(rightMat,leftNum);
						}
						else{
							// The right cell is neither a number nor a matrix, so the whole
							// operation stops here without writing this cell.
							Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
							return result;
						}
					}
				}
				else{
					leftMat=left as Mcd.MatVal;
					if((object)leftMat!=null){
						rightNum=right as Mcd.NumVal;
						if((object)rightNum!=null){
							// This mirrors the earlier check, but here the vector comes from a and
							// the scalar from b.
							if(leftMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							// Vector first, scalar second, matching the order used in the swapped
							// branch.
							cell=ZysVectorScalarDispatchCopy(leftMat,rightNum);
						}
						else{
							rightMat=right as Mcd.MatVal;
							if((object)rightMat!=null){
								// Two matrix cells are passed straight on without a column check
								// here, so any shape rules for this pair are left to ZysVectorVectorCopy.
								cell=ZysVectorVectorCopy(leftMat,rightMat);
							}
							else{
								Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
						}
					}
					else{
						// The left cell is neither a number nor a matrix, so the right cell's type
						// is never examined.
						Mpl.Run.AppException.Raise("must be a scalar or a vector",2);
						return result;
					}
				}
				// The stored cell is a NumVal or MatVal, whichever the chosen routine returned, so
				// the result may mix scalars and vectors just as the inputs do.
				result.set___nd4735e3a265e16eee03f5971(row,col,cell);
				++row;
			}while(row<rows);
			}
			++col;
		}while(col<cols);
		}
		return result;
	}
	/// <summary>
	/// Same walk, shape rules and error paths as ZysVectorVectorCellsCopy, with the number pair going to EZInScalarScalarCopy and the
	/// vector pairs to EZInScalarVectorDispatch, EZInVectorScalarDispatchCopy and EZInVectorVectorCopy. The scalar-with-vector branches again put the vector first
	/// whichever side it came from.
	/// </summary>
	internal static Mcd.MatVal EZInVectorVectorCellsCopy(Mcd.MatVal a, Mcd.MatVal b){
		int	rows=a.Data.m_rows;
		int	cols=a.Data.m_cols;
		int	row;
		int	col;
		object	cell;
		object	right;
		object	left;
		Mcd.NumVal	leftNum,rightNum;
		Mcd.MatVal	leftMat,rightMat;
		Mcd.MatVal	result=new Mcd.MatVal(rows,cols);
		col=0;
		if(0<cols){
		do{
			row=0;
			if(0<rows){
			do{
				right=b.get___nd4735e3a265e16eee03f5971(row,col);
				left=a.get___nd4735e3a265e16eee03f5971(row,col);
				leftNum=left as Mcd.NumVal;
				if((object)leftNum!=null){
					rightNum=right as Mcd.NumVal;
					if((object)rightNum!=null){
						cell=EZInScalarScalarCopy(leftNum,rightNum);
					}
					else{
						rightMat=right as Mcd.MatVal;
						if((object)rightMat!=null){
							// A right cell that is a matrix must have exactly one column before it
							// is paired with the left number.
							if(rightMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							cell=EZInScalarVectorDispatch(rightMat,leftNum);
						}
						else{
							Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
							return result;
						}
					}
				}
				else{
					leftMat=left as Mcd.MatVal;
					if((object)leftMat!=null){
						rightNum=right as Mcd.NumVal;
						if((object)rightNum!=null){
							if(leftMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							// Vector from a, scalar from b, passed in that order.
							cell=EZInVectorScalarDispatchCopy(leftMat,rightNum);
						}
						else{
							rightMat=right as Mcd.MatVal;
							if((object)rightMat!=null){
								cell=EZInVectorVectorCopy(leftMat,rightMat);
							}
							else{
								Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
						}
					}
					else{
						Mpl.Run.AppException.Raise("must be a scalar or a vector",2);
						return result;
					}
				}
				result.set___nd4735e3a265e16eee03f5971(row,col,cell);
				++row;
			}while(row<rows);
			}
			++col;
		}while(col<cols);
		}
		return result;
	}
	/// <summary>
	/// Same column-major walk as ZysVectorVectorCellsCopy over a's shape, sending the number pair to ZInScalarScalarCopy and the vector
	/// pairs to ZInScalarVectorDispatch, ZInVectorScalarDispatchCopy and ZInVectorVectorCopy.
	/// </summary>
	internal static Mcd.MatVal ZInVectorVectorCellsCopy(Mcd.MatVal a, Mcd.MatVal b){
		int	rows=a.Data.m_rows;
		int	cols=a.Data.m_cols;
		int	row;
		int	col;
		object	cell;
		object	right;
		object	left;
		Mcd.NumVal	leftNum,rightNum;
		Mcd.MatVal	leftMat,rightMat;
		Mcd.MatVal	result=new Mcd.MatVal(rows,cols);
		col=0;
		if(0<cols){
		do{
			row=0;
			if(0<rows){
			do{
				right=b.get___nd4735e3a265e16eee03f5971(row,col);
				left=a.get___nd4735e3a265e16eee03f5971(row,col);
				leftNum=left as Mcd.NumVal;
				if((object)leftNum!=null){
					rightNum=right as Mcd.NumVal;
					if((object)rightNum!=null){
						cell=ZInScalarScalarCopy(leftNum,rightNum);
					}
					else{
						rightMat=right as Mcd.MatVal;
						if((object)rightMat!=null){
							// The single-column rule applies to the matrix side only when the
							// other side is a number.
							if(rightMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							cell=ZInScalarVectorDispatch(rightMat,leftNum);
						}
						else{
							Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
							return result;
						}
					}
				}
				else{
					leftMat=left as Mcd.MatVal;
					if((object)leftMat!=null){
						rightNum=right as Mcd.NumVal;
						if((object)rightNum!=null){
							if(leftMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							cell=ZInVectorScalarDispatchCopy(leftMat,rightNum);
						}
						else{
							rightMat=right as Mcd.MatVal;
							if((object)rightMat!=null){
								// Matrix-to-matrix pairs skip the column check and go to ZInVectorVectorCopy as
								// they are.
								cell=ZInVectorVectorCopy(leftMat,rightMat);
							}
							else{
								Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
						}
					}
					else{
						Mpl.Run.AppException.Raise("must be a scalar or a vector",2);
						return result;
					}
				}
				result.set___nd4735e3a265e16eee03f5971(row,col,cell);
				++row;
			}while(row<rows);
			}
			++col;
		}while(col<cols);
		}
		return result;
	}
	/// <summary>
	/// Same cell-by-cell dispatch as ZysVectorVectorCellsCopy, using EZKnScalarScalarCopy for two numbers and EZKnScalarVectorDispatch, EZKnVectorScalarDispatchCopy and EZKnVectorVectorCopy for the
	/// pairs that involve a matrix.
	/// </summary>
	internal static Mcd.MatVal EZKnVectorVectorCellsCopy(Mcd.MatVal a, Mcd.MatVal b){
		int	rows=a.Data.m_rows;
		int	cols=a.Data.m_cols;
		int	row;
		int	col;
		object	cell;
		object	right;
		object	left;
		Mcd.NumVal	leftNum,rightNum;
		Mcd.MatVal	leftMat,rightMat;
		Mcd.MatVal	result=new Mcd.MatVal(rows,cols);
		col=0;
		if(0<cols){
		do{
			row=0;
			if(0<rows){
			do{
				right=b.get___nd4735e3a265e16eee03f5971(row,col);
				left=a.get___nd4735e3a265e16eee03f5971(row,col);
				leftNum=left as Mcd.NumVal;
				if((object)leftNum!=null){
					rightNum=right as Mcd.NumVal;
					if((object)rightNum!=null){
						cell=EZKnScalarScalarCopy(leftNum,rightNum);
					}
					else{
						rightMat=right as Mcd.MatVal;
						if((object)rightMat!=null){
							if(rightMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							// EZKnScalarVectorDispatch receives the vector from b ahead of the scalar from a.
							cell=EZKnScalarVectorDispatch(rightMat,leftNum);
						}
						else{
							Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
							return result;
						}
					}
				}
				else{
					leftMat=left as Mcd.MatVal;
					if((object)leftMat!=null){
						rightNum=right as Mcd.NumVal;
						if((object)rightNum!=null){
							if(leftMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							cell=EZKnVectorScalarDispatchCopy(leftMat,rightNum);
						}
						else{
							rightMat=right as Mcd.MatVal;
							if((object)rightMat!=null){
								cell=EZKnVectorVectorCopy(leftMat,rightMat);
							}
							else{
								Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
						}
					}
					else{
						// A failure on the left cell stops the walk before the right cell's type
						// is checked.
						Mpl.Run.AppException.Raise("must be a scalar or a vector",2);
						return result;
					}
				}
				result.set___nd4735e3a265e16eee03f5971(row,col,cell);
				++row;
			}while(row<rows);
			}
			++col;
		}while(col<cols);
		}
		return result;
	}
	/// <summary>
	/// Same walk as ZysVectorVectorCellsCopy, with ZKnScalarScalarCopy for two numbers, ZKnScalarVectorDispatch and ZKnVectorScalarDispatchCopy for a scalar paired with a
	/// single-column matrix, and ZKnVectorVectorCopy for two matrices.
	/// </summary>
	internal static Mcd.MatVal ZKnVectorVectorCellsCopy(Mcd.MatVal a, Mcd.MatVal b){
		int	rows=a.Data.m_rows;
		int	cols=a.Data.m_cols;
		int	row;
		int	col;
		object	cell;
		object	right;
		object	left;
		Mcd.NumVal	leftNum,rightNum;
		Mcd.MatVal	leftMat,rightMat;
		Mcd.MatVal	result=new Mcd.MatVal(rows,cols);
		col=0;
		if(0<cols){
		do{
			row=0;
			if(0<rows){
			do{
				right=b.get___nd4735e3a265e16eee03f5971(row,col);
				left=a.get___nd4735e3a265e16eee03f5971(row,col);
				leftNum=left as Mcd.NumVal;
				if((object)leftNum!=null){
					rightNum=right as Mcd.NumVal;
					if((object)rightNum!=null){
						cell=ZKnScalarScalarCopy(leftNum,rightNum);
					}
					else{
						rightMat=right as Mcd.MatVal;
						if((object)rightMat!=null){
							if(rightMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							// The right cell passed the one-column check, so ZKnScalarVectorDispatch always receives a
							// vector here.
							cell=ZKnScalarVectorDispatch(rightMat,leftNum);
						}
						else{
							Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
							return result;
						}
					}
				}
				else{
					leftMat=left as Mcd.MatVal;
					if((object)leftMat!=null){
						rightNum=right as Mcd.NumVal;
						if((object)rightNum!=null){
							if(leftMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							cell=ZKnVectorScalarDispatchCopy(leftMat,rightNum);
						}
						else{
							rightMat=right as Mcd.MatVal;
							if((object)rightMat!=null){
								cell=ZKnVectorVectorCopy(leftMat,rightMat);
							}
							else{
								Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
						}
					}
					else{
						Mpl.Run.AppException.Raise("must be a scalar or a vector",2);
						return result;
					}
				}
				result.set___nd4735e3a265e16eee03f5971(row,col,cell);
				++row;
			}while(row<rows);
			}
			++col;
		}while(col<cols);
		}
		return result;
	}
	/// <summary>
	/// Same walk as ZysVectorVectorCellsCopy, with EZH1ScalarScalarCopy for two numbers, EZH1ScalarVectorDispatch and EZH1VectorScalarDispatchCopy for the mixed pairs, and EZH1VectorVectorCopy for two
	/// matrices.
	/// </summary>
	internal static Mcd.MatVal EZH1VectorVectorCellsCopy(Mcd.MatVal a, Mcd.MatVal b){
		int	rows=a.Data.m_rows;
		int	cols=a.Data.m_cols;
		int	row;
		int	col;
		object	cell;
		object	right;
		object	left;
		Mcd.NumVal	leftNum,rightNum;
		Mcd.MatVal	leftMat,rightMat;
		Mcd.MatVal	result=new Mcd.MatVal(rows,cols);
		col=0;
		if(0<cols){
		do{
			row=0;
			if(0<rows){
			do{
				right=b.get___nd4735e3a265e16eee03f5971(row,col);
				left=a.get___nd4735e3a265e16eee03f5971(row,col);
				leftNum=left as Mcd.NumVal;
				if((object)leftNum!=null){
					rightNum=right as Mcd.NumVal;
					if((object)rightNum!=null){
						cell=EZH1ScalarScalarCopy(leftNum,rightNum);
					}
					else{
						rightMat=right as Mcd.MatVal;
						if((object)rightMat!=null){
							if(rightMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							cell=EZH1ScalarVectorDispatch(rightMat,leftNum);
						}
						else{
							Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
							return result;
						}
					}
				}
				else{
					leftMat=left as Mcd.MatVal;
					if((object)leftMat!=null){
						rightNum=right as Mcd.NumVal;
						if((object)rightNum!=null){
							if(leftMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							// The left cell passed the one-column check, so EZH1VectorScalarDispatchCopy gets that vector
							// and the right scalar.
							cell=EZH1VectorScalarDispatchCopy(leftMat,rightNum);
						}
						else{
							rightMat=right as Mcd.MatVal;
							if((object)rightMat!=null){
								cell=EZH1VectorVectorCopy(leftMat,rightMat);
							}
							else{
								Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
						}
					}
					else{
						Mpl.Run.AppException.Raise("must be a scalar or a vector",2);
						return result;
					}
				}
				result.set___nd4735e3a265e16eee03f5971(row,col,cell);
				++row;
			}while(row<rows);
			}
			++col;
		}while(col<cols);
		}
		return result;
	}
	/// <summary>
	/// Same walk as ZysVectorVectorCellsCopy, with ZH1ScalarScalarCopy for two numbers, ZH1ScalarVectorDispatch and ZH1VectorScalarDispatchCopy for the mixed pairs, and ZH1VectorVectorCopy for two
	/// matrices.
	/// </summary>
	internal static Mcd.MatVal ZH1VectorVectorCellsCopy(Mcd.MatVal a, Mcd.MatVal b){
		int	rows=a.Data.m_rows;
		int	cols=a.Data.m_cols;
		int	row;
		int	col;
		object	cell;
		object	right;
		object	left;
		Mcd.NumVal	leftNum,rightNum;
		Mcd.MatVal	leftMat,rightMat;
		Mcd.MatVal	result=new Mcd.MatVal(rows,cols);
		col=0;
		if(0<cols){
		do{
			row=0;
			if(0<rows){
			do{
				right=b.get___nd4735e3a265e16eee03f5971(row,col);
				left=a.get___nd4735e3a265e16eee03f5971(row,col);
				leftNum=left as Mcd.NumVal;
				if((object)leftNum!=null){
					rightNum=right as Mcd.NumVal;
					if((object)rightNum!=null){
						cell=ZH1ScalarScalarCopy(leftNum,rightNum);
					}
					else{
						rightMat=right as Mcd.MatVal;
						if((object)rightMat!=null){
							if(rightMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							cell=ZH1ScalarVectorDispatch(rightMat,leftNum);
						}
						else{
							Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
							return result;
						}
					}
				}
				else{
					leftMat=left as Mcd.MatVal;
					if((object)leftMat!=null){
						rightNum=right as Mcd.NumVal;
						if((object)rightNum!=null){
							if(leftMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							cell=ZH1VectorScalarDispatchCopy(leftMat,rightNum);
						}
						else{
							rightMat=right as Mcd.MatVal;
							if((object)rightMat!=null){
								cell=ZH1VectorVectorCopy(leftMat,rightMat);
							}
							else{
								Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
						}
					}
					else{
						Mpl.Run.AppException.Raise("must be a scalar or a vector",2);
						return result;
					}
				}
				// Each iteration writes exactly one result cell, so a walk that finishes fills
				// every position of the rows-by-cols result.
				result.set___nd4735e3a265e16eee03f5971(row,col,cell);
				++row;
			}while(row<rows);
			}
			++col;
		}while(col<cols);
		}
		return result;
	}
	/// <summary>
	/// Same walk as ZysVectorVectorCellsCopy, with EZH2ScalarScalarCopy for two numbers, EZH2ScalarVectorDispatch and EZH2VectorScalarDispatchCopy for the mixed pairs, and EZH2VectorVectorCopy for two
	/// matrices.
	/// </summary>
	internal static Mcd.MatVal EZH2VectorVectorCellsCopy(Mcd.MatVal a, Mcd.MatVal b){
		int	rows=a.Data.m_rows;
		int	cols=a.Data.m_cols;
		int	row;
		int	col;
		object	cell;
		object	right;
		object	left;
		Mcd.NumVal	leftNum,rightNum;
		Mcd.MatVal	leftMat,rightMat;
		Mcd.MatVal	result=new Mcd.MatVal(rows,cols);
		col=0;
		if(0<cols){
		do{
			row=0;
			if(0<rows){
			do{
				right=b.get___nd4735e3a265e16eee03f5971(row,col);
				left=a.get___nd4735e3a265e16eee03f5971(row,col);
				leftNum=left as Mcd.NumVal;
				if((object)leftNum!=null){
					rightNum=right as Mcd.NumVal;
					if((object)rightNum!=null){
						cell=EZH2ScalarScalarCopy(leftNum,rightNum);
					}
					else{
						rightMat=right as Mcd.MatVal;
						if((object)rightMat!=null){
							if(rightMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							// The vector from b and the scalar from a, in that order.
							cell=EZH2ScalarVectorDispatch(rightMat,leftNum);
						}
						else{
							Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
							return result;
						}
					}
				}
				else{
					leftMat=left as Mcd.MatVal;
					if((object)leftMat!=null){
						rightNum=right as Mcd.NumVal;
						if((object)rightNum!=null){
							if(leftMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							cell=EZH2VectorScalarDispatchCopy(leftMat,rightNum);
						}
						else{
							rightMat=right as Mcd.MatVal;
							if((object)rightMat!=null){
								cell=EZH2VectorVectorCopy(leftMat,rightMat);
							}
							else{
								Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
						}
					}
					else{
						Mpl.Run.AppException.Raise("must be a scalar or a vector",2);
						return result;
					}
				}
				result.set___nd4735e3a265e16eee03f5971(row,col,cell);
				++row;
			}while(row<rows);
			}
			++col;
		}while(col<cols);
		}
		return result;
	}
	/// <summary>
	/// Same walk as ZysVectorVectorCellsCopy, with ZH2ScalarScalarCopy for two numbers, ZH2ScalarVectorDispatch and ZH2VectorScalarDispatchCopy for the mixed pairs, and ZH2VectorVectorCopy for two
	/// matrices.
	/// </summary>
	internal static Mcd.MatVal ZH2VectorVectorCellsCopy(Mcd.MatVal a, Mcd.MatVal b){
		int	rows=a.Data.m_rows;
		int	cols=a.Data.m_cols;
		int	row;
		int	col;
		object	cell;
		object	right;
		object	left;
		Mcd.NumVal	leftNum,rightNum;
		Mcd.MatVal	leftMat,rightMat;
		Mcd.MatVal	result=new Mcd.MatVal(rows,cols);
		col=0;
		if(0<cols){
		do{
			row=0;
			if(0<rows){
			do{
				right=b.get___nd4735e3a265e16eee03f5971(row,col);
				left=a.get___nd4735e3a265e16eee03f5971(row,col);
				leftNum=left as Mcd.NumVal;
				if((object)leftNum!=null){
					rightNum=right as Mcd.NumVal;
					if((object)rightNum!=null){
						cell=ZH2ScalarScalarCopy(leftNum,rightNum);
					}
					else{
						rightMat=right as Mcd.MatVal;
						if((object)rightMat!=null){
							if(rightMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							// The vector from b is passed ahead of the scalar from a, as in the
							// other methods.
							cell=ZH2ScalarVectorDispatch(rightMat,leftNum);
						}
						else{
							Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
							return result;
						}
					}
				}
				else{
					leftMat=left as Mcd.MatVal;
					if((object)leftMat!=null){
						rightNum=right as Mcd.NumVal;
						if((object)rightNum!=null){
							if(leftMat.Data.m_cols!=1){
								Mpl.Run.AppException.Raise("must be vector",2);
								return result;
							}
							cell=ZH2VectorScalarDispatchCopy(leftMat,rightNum);
						}
						else{
							rightMat=right as Mcd.MatVal;
							if((object)rightMat!=null){
								cell=ZH2VectorVectorCopy(leftMat,rightMat);
							}
							else{
								Mpl.Run.AppException.Raise("must be a scalar or a vector",1);
								return result;
							}
						}
					}
					else{
						Mpl.Run.AppException.Raise("must be a scalar or a vector",2);
						return result;
					}
				}
				result.set___nd4735e3a265e16eee03f5971(row,col,cell);
				++row;
			}while(row<rows);
			}
			++col;
		}while(col<cols);
		}
		// The result is reached here only after every column and row has been visited without any
		// cell being rejected.
		return result;
	}
}
