/*
 * Maps special-function helpers cell by cell over a matrix whose cells each hold either a number
 * or a nested matrix, and builds a result of the same shape. Every method walks its first matrix
 * column by column and tests each cell's runtime type. It then sends the cell to a helper chosen
 * by whether the cell is a number or a matrix and whether the second operand is a scalar or the
 * matching cell of a second matrix. Helpers always receive any matrix argument first and the
 * number second, so one helper can serve a matrix coming from either input. A cell of any other
 * type goes to AppException.Raise with a numeric code that differs by branch, and the method then
 * returns the partly filled result.
 */
using Mpl.Run;
internal partial class Module1
{
 /// <summary>
 /// Combines every cell of a with the single number b: a number cell goes to ZJnScalarScalarSwapped and a nested-matrix
 /// cell goes to ZJnScalarVector, each with b. The result has a's shape, and b is the same for every cell. b is
 /// held in an object-typed local so the same as-casts used for cells can be applied to it.
 /// </summary>
 internal static Mcd.MatVal ZJnScalarVectorCells(Mcd.MatVal a,Mcd.NumVal b)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object operand;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  Mcd.NumVal scalar;
  Mcd.MatVal vector;
  // Only a's dimensions are read. An a with zero rows or zero columns skips both loops and returns
  // an empty result without calling any helper.
  rows = a.Data.m_rows;
  cols = a.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  operand = b;
  // The outer loop runs over columns and the inner over rows, so a 2x3 matrix is visited
  // (0,0),(1,0),(0,1),(1,1),(0,2),(1,2). When a cell fails its type test, only the cells before it
  // in this order have been written.
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    // A null cell fails both the NumVal and the MatVal cast, so it ends at the "must be a scalar
    // or a vector" error.
    element = a.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
    {
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = ZJnScalarScalarSwapped(num,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       // If Raise returns instead of throwing, the return below hands back ret with the remaining
       // cells left as the constructor made them.
       AppException.Raise("must be a scalar or a vector",1u);
       return ret;
      }
      // A nested matrix counts as a vector only with exactly one column: a 3x1 matrix passes,
      // while a 1x3 matrix raises "must be vector".
      if (vector.Data.m_cols != 1)
      {
       AppException.Raise("must be vector",2u);
       return ret;
      }
      // ZJnVectorScalarDispatchCopy gets the column vector first and the cell's number second, the matrix-first order every
      // helper call here follows.
      value = ZJnVectorScalarDispatchCopy(vector,num);
     }
    }
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",2u);
      return ret;
     }
     // A matrix cell with a scalar operand goes to ZJnScalarVector with no column-count check, unlike the
     // number-cell path above.
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = ZJnScalarVector(mat,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",1u);
       return ret;
      }
      value = ZJnVectorVectorSwappedCopy(mat,vector);
     }
    }
    // value has been assigned on every path that reaches this line, because each failing branch
    // returns first.
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Pairs a and b position by position: the cell at (row,col) of a meets the cell at the same place
 /// in b. The helper is ZJnScalarScalar, ZJnScalarVectorDispatch, ZJnVectorScalarDispatch or ZJnVectorVector, depending on which of the two cells are numbers. Only a's
 /// dimensions drive the loops, so b is read at every position of a.
 /// </summary>
 internal static Mcd.MatVal ZJnVectorVectorCells(Mcd.MatVal a,Mcd.MatVal b)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object other;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  Mcd.NumVal otherNum;
  Mcd.MatVal otherMat;
  rows = a.Data.m_rows;
  cols = a.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    // Both cells are fetched before any type test. b's cell is read first, but nothing depends on
    // that order.
    other = b.get___nd4735e3a265e16eee03f5971(row,col);
    element = a.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
    {
     otherNum = other as Mcd.NumVal;
     if (otherNum != null)
      value = ZJnScalarScalar(num,otherNum);
     else
     {
      // A cell of b that is neither a number nor a matrix raises with code 2u, here and in the
      // both-matrix branch below.
      otherMat = other as Mcd.MatVal;
      if (otherMat == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      // When a's cell is a number and b's is a matrix, b's matrix must be one column wide. ZJnScalarVectorDispatch then
      // receives (b's matrix, a's number), keeping the matrix-first order.
      if (otherMat.Data.m_cols != 1)
      {
       AppException.Raise("must be vector",2u);
       return ret;
      }
      value = ZJnScalarVectorDispatch(otherMat,num);
     }
    }
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     otherNum = other as Mcd.NumVal;
     if (otherNum != null)
     {
      // The mirrored case checks a's cell instead. A 1x3 matrix in a, paired with a number in b,
      // fails here with 1u, while the same shape in b fails above with 2u.
      if (mat.Data.m_cols != 1)
      {
       AppException.Raise("must be vector",1u);
       return ret;
      }
      value = ZJnVectorScalarDispatch(mat,otherNum);
     }
     else
     {
      otherMat = other as Mcd.MatVal;
      if (otherMat == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      // Two matrix cells reach ZJnVectorVector with no column-count check on either one.
      value = ZJnVectorVector(mat,otherMat);
     }
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Single-matrix walk: each number cell goes to ZJ0Scalar and each nested-matrix cell goes to ZJ0Vector, with no
 /// column-count check. Any other cell, null included, raises with code 1u.
 /// </summary>
 internal static Mcd.MatVal ZJ0VectorCells(Mcd.MatVal x)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  // An input with zero rows or columns gives an empty result of the same shape.
  rows = x.Data.m_rows;
  cols = x.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    element = x.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
     value = ZJ0Scalar(num);
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     value = ZJ0Vector(mat);
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Same walk as ZJ0VectorCells, with ZJ1Scalar for number cells and ZJ1Vector for nested-matrix cells.
 /// </summary>
 internal static Mcd.MatVal ZJ1VectorCells(Mcd.MatVal x)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  rows = x.Data.m_rows;
  cols = x.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    element = x.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
     value = ZJ1Scalar(num);
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     // ZJ1Vector receives the whole nested matrix, whatever its shape, since no column count is checked
     // here.
     value = ZJ1Vector(mat);
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Same walk as ZJ0VectorCells, with EZY0Scalar for number cells and EZY0Vector for nested-matrix cells.
 /// </summary>
 internal static Mcd.MatVal EZY0VectorCells(Mcd.MatVal x)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  rows = x.Data.m_rows;
  cols = x.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    element = x.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
     value = EZY0Scalar(num);
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     value = EZY0Vector(mat);
    }
    // Each result cell holds whatever the chosen helper returned, so the result may mix numbers
    // and matrices just as the input does.
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Same walk as ZJ0VectorCells, with EZY1Scalar for number cells and EZY1Vector for nested-matrix cells.
 /// </summary>
 internal static Mcd.MatVal EZY1VectorCells(Mcd.MatVal x)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  rows = x.Data.m_rows;
  cols = x.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    element = x.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
     value = EZY1Scalar(num);
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     value = EZY1Vector(mat);
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Scalar variant that uses EZYnScalarScalar for a number cell and EZYnVectorScalar for a matrix cell. The EZYnScalarScalar choice matches
 /// EZYnVectorVectorCells's two-number case. No branch here checks a matrix's column count, unlike ZJnScalarVectorCells and EZYnScalarVectorCells.
 /// </summary>
 internal static Mcd.MatVal EZYnVectorScalarCells(Mcd.MatVal a,Mcd.NumVal b)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object operand;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  Mcd.NumVal scalar;
  Mcd.MatVal vector;
  rows = a.Data.m_rows;
  cols = a.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  operand = b;
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    element = a.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
    {
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = EZYnScalarScalar(num,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      // EZYnScalarVector gets the operand matrix first and the cell's number second. EZYnScalarVectorCells calls the same EZYnScalarVector with a
      // matrix cell and the scalar, so EZYnScalarVector sees a matrix and a number arriving from either side.
      value = EZYnScalarVector(vector,num);
     }
    }
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = EZYnVectorScalar(mat,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      // EZYnVectorVector is also EZYnVectorVectorCells's helper for two matrix cells.
      value = EZYnVectorVector(mat,vector);
     }
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Scalar variant using EZYnScalarScalarSwapped for number cells and EZYnScalarVector for matrix cells. Only the path where the cell
 /// is a number and the operand a matrix demands a single column.
 /// </summary>
 internal static Mcd.MatVal EZYnScalarVectorCells(Mcd.MatVal a,Mcd.NumVal b)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object operand;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  Mcd.NumVal scalar;
  Mcd.MatVal vector;
  rows = a.Data.m_rows;
  cols = a.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  operand = b;
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    element = a.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
    {
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = EZYnScalarScalarSwapped(num,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",1u);
       return ret;
      }
      // The width test looks at the operand, not the cell, so the code raised for a matrix that is
      // too wide is 2u.
      if (vector.Data.m_cols != 1)
      {
       AppException.Raise("must be vector",2u);
       return ret;
      }
      value = EZYnVectorScalarDispatchCopy(vector,num);
     }
    }
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",2u);
      return ret;
     }
     scalar = operand as Mcd.NumVal;
     // This is the same EZYnScalarVector that EZYnVectorScalarCells uses with the operand matrix and a number cell.
     if (scalar != null)
      value = EZYnScalarVector(mat,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",1u);
       return ret;
      }
      value = EZYnVectorVectorSwappedCopy(mat,vector);
     }
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Two-matrix counterpart of EZYnVectorScalarCells. EZYnScalarScalar for two numbers and EZYnVectorVector for two matrices match EZYnVectorScalarCells's choices,
 /// while EZYnScalarVectorDispatch and EZYnVectorScalarDispatch handle the mixed cases. In each mixed case the matrix side must be exactly one
 /// column wide.
 /// </summary>
 internal static Mcd.MatVal EZYnVectorVectorCells(Mcd.MatVal a,Mcd.MatVal b)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object other;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  Mcd.NumVal otherNum;
  Mcd.MatVal otherMat;
  rows = a.Data.m_rows;
  cols = a.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    // b is indexed with a's row and column, so each result cell depends only on the two cells at
    // that same position.
    other = b.get___nd4735e3a265e16eee03f5971(row,col);
    element = a.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
    {
     otherNum = other as Mcd.NumVal;
     if (otherNum != null)
      value = EZYnScalarScalar(num,otherNum);
     else
     {
      otherMat = other as Mcd.MatVal;
      if (otherMat == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      if (otherMat.Data.m_cols != 1)
      {
       AppException.Raise("must be vector",2u);
       return ret;
      }
      value = EZYnScalarVectorDispatch(otherMat,num);
     }
    }
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     otherNum = other as Mcd.NumVal;
     if (otherNum != null)
     {
      // Here the single-column rule applies to a's own cell, because a's cell is the matrix in
      // this pairing.
      if (mat.Data.m_cols != 1)
      {
       AppException.Raise("must be vector",1u);
       return ret;
      }
      value = EZYnVectorScalarDispatch(mat,otherNum);
     }
     else
     {
      otherMat = other as Mcd.MatVal;
      if (otherMat == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      // Two matrix cells go to EZYnVectorVector unchecked, as they do in EZYnVectorScalarCells.
      value = EZYnVectorVector(mat,otherMat);
     }
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Scalar variant whose helpers overlap with ZYnVectorVectorCells (ZYnScalarScalar for two numbers, ZYnVectorVector for two matrices). It also
 /// shares ZYnScalarVector with ZYnScalarVectorCells. No matrix width is checked here.
 /// </summary>
 internal static Mcd.MatVal ZYnVectorScalarCells(Mcd.MatVal a,Mcd.NumVal b)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object operand;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  Mcd.NumVal scalar;
  Mcd.MatVal vector;
  rows = a.Data.m_rows;
  cols = a.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  operand = b;
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    element = a.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
    {
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = ZYnScalarScalar(num,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      // ZYnScalarVector receives the operand matrix first and the cell's number second. ZYnScalarVectorCells passes a matrix cell
      // and the scalar to the same ZYnScalarVector.
      value = ZYnScalarVector(vector,num);
     }
    }
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = ZYnVectorScalar(mat,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      value = ZYnVectorVector(mat,vector);
     }
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Scalar variant using ZYnScalarScalarSwapped for number cells and ZYnScalarVector for matrix cells. A single column is required
 /// only on the path where the operand is a matrix and the cell a number.
 /// </summary>
 internal static Mcd.MatVal ZYnScalarVectorCells(Mcd.MatVal a,Mcd.NumVal b)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object operand;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  Mcd.NumVal scalar;
  Mcd.MatVal vector;
  rows = a.Data.m_rows;
  cols = a.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  operand = b;
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    element = a.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
    {
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = ZYnScalarScalarSwapped(num,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",1u);
       return ret;
      }
      // As in ZJnScalarVectorCells, a 3x1 operand passes and a 1x3 operand raises "must be vector" with 2u.
      if (vector.Data.m_cols != 1)
      {
       AppException.Raise("must be vector",2u);
       return ret;
      }
      value = ZYnVectorScalarDispatchCopy(vector,num);
     }
    }
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",2u);
      return ret;
     }
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = ZYnScalarVector(mat,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",1u);
       return ret;
      }
      value = ZYnVectorVectorSwappedCopy(mat,vector);
     }
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Two-matrix counterpart of ZYnVectorScalarCells, sharing ZYnScalarScalar for two numbers and ZYnVectorVector for two matrices. ZYnScalarVectorDispatch and ZYnVectorScalarDispatch
 /// handle the mixed cases, and each requires the matrix side to be one column wide.
 /// </summary>
 internal static Mcd.MatVal ZYnVectorVectorCells(Mcd.MatVal a,Mcd.MatVal b)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object other;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  Mcd.NumVal otherNum;
  Mcd.MatVal otherMat;
  rows = a.Data.m_rows;
  cols = a.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    other = b.get___nd4735e3a265e16eee03f5971(row,col);
    element = a.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
    {
     otherNum = other as Mcd.NumVal;
     if (otherNum != null)
      value = ZYnScalarScalar(num,otherNum);
     else
     {
      otherMat = other as Mcd.MatVal;
      if (otherMat == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      if (otherMat.Data.m_cols != 1)
      {
       AppException.Raise("must be vector",2u);
       return ret;
      }
      // ZYnScalarVectorDispatch receives b's single-column matrix first and a's number second.
      value = ZYnScalarVectorDispatch(otherMat,num);
     }
    }
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     otherNum = other as Mcd.NumVal;
     if (otherNum != null)
     {
      if (mat.Data.m_cols != 1)
      {
       AppException.Raise("must be vector",1u);
       return ret;
      }
      // ZYnVectorScalarDispatch receives a's single-column matrix first and b's number second.
      value = ZYnVectorScalarDispatch(mat,otherNum);
     }
     else
     {
      otherMat = other as Mcd.MatVal;
      if (otherMat == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      value = ZYnVectorVector(mat,otherMat);
     }
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Same walk as ZJ0VectorCells, with ZY0Scalar for number cells and ZY0Vector for nested-matrix cells.
 /// </summary>
 internal static Mcd.MatVal ZY0VectorCells(Mcd.MatVal x)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  rows = x.Data.m_rows;
  cols = x.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    element = x.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
     value = ZY0Scalar(num);
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     value = ZY0Vector(mat);
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Same walk as ZJ0VectorCells, with ZY1Scalar for number cells and ZY1Vector for nested-matrix cells.
 /// </summary>
 internal static Mcd.MatVal ZY1VectorCells(Mcd.MatVal x)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  rows = x.Data.m_rows;
  cols = x.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    element = x.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
     value = ZY1Scalar(num);
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     value = ZY1Vector(mat);
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Scalar variant sharing ZjsScalarScalar (two numbers) and ZjsVectorVector (two matrices) with ZjsVectorVectorCells, and ZjsScalarVector with ZjsScalarVectorCells. No
 /// matrix width is checked here.
 /// </summary>
 internal static Mcd.MatVal ZjsVectorScalarCells(Mcd.MatVal a,Mcd.NumVal b)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object operand;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  Mcd.NumVal scalar;
  Mcd.MatVal vector;
  rows = a.Data.m_rows;
  cols = a.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  operand = b;
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    element = a.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
    {
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = ZjsScalarScalar(num,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      // ZjsScalarVector gets the operand matrix first and the cell's number. ZjsScalarVectorCells passes a matrix cell and the
      // scalar to the same ZjsScalarVector.
      value = ZjsScalarVector(vector,num);
     }
    }
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = ZjsVectorScalar(mat,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      value = ZjsVectorVector(mat,vector);
     }
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Scalar variant using ZjsScalarScalarSwapped for number cells and ZjsScalarVector for matrix cells. The single-column rule
 /// applies only on the path where the operand is a matrix and the cell a number.
 /// </summary>
 internal static Mcd.MatVal ZjsScalarVectorCells(Mcd.MatVal a,Mcd.NumVal b)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object operand;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  Mcd.NumVal scalar;
  Mcd.MatVal vector;
  rows = a.Data.m_rows;
  cols = a.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  operand = b;
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    element = a.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
    {
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = ZjsScalarScalarSwapped(num,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",1u);
       return ret;
      }
      // A 1x3 operand fails here with 2u; a 3x1 operand goes on to ZjsVectorScalarDispatchCopy.
      if (vector.Data.m_cols != 1)
      {
       AppException.Raise("must be vector",2u);
       return ret;
      }
      value = ZjsVectorScalarDispatchCopy(vector,num);
     }
    }
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",2u);
      return ret;
     }
     scalar = operand as Mcd.NumVal;
     if (scalar != null)
      value = ZjsScalarVector(mat,scalar);
     else
     {
      vector = operand as Mcd.MatVal;
      if (vector == null)
      {
       AppException.Raise("must be a scalar or a vector",1u);
       return ret;
      }
      value = ZjsVectorVectorSwappedCopy(mat,vector);
     }
    }
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
 /// <summary>
 /// Two-matrix counterpart of ZjsVectorScalarCells, sharing ZjsScalarScalar for two numbers and ZjsVectorVector for two matrices. ZjsScalarVectorDispatch and ZjsVectorScalarDispatch
 /// handle the mixed cases, and each requires the matrix side to be a single column.
 /// </summary>
 internal static Mcd.MatVal ZjsVectorVectorCells(Mcd.MatVal a,Mcd.MatVal b)
 {
  int rows;
  int cols;
  Mcd.MatVal ret;
  object other;
  object element;
  object value;
  Mcd.NumVal num;
  Mcd.MatVal mat;
  Mcd.NumVal otherNum;
  Mcd.MatVal otherMat;
  rows = a.Data.m_rows;
  cols = a.Data.m_cols;
  ret = new Mcd.MatVal(rows,cols);
  for (int col = 0; col < cols; col++)
   for (int row = 0; row < rows; row++)
   {
    other = b.get___nd4735e3a265e16eee03f5971(row,col);
    element = a.get___nd4735e3a265e16eee03f5971(row,col);
    num = element as Mcd.NumVal;
    if (num != null)
    {
     otherNum = other as Mcd.NumVal;
     if (otherNum != null)
      value = ZjsScalarScalar(num,otherNum);
     else
     {
      otherMat = other as Mcd.MatVal;
      if (otherMat == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      if (otherMat.Data.m_cols != 1)
      {
       AppException.Raise("must be vector",2u);
       return ret;
      }
      // ZjsScalarVectorDispatch receives b's single-column matrix first and a's number second.
      value = ZjsScalarVectorDispatch(otherMat,num);
     }
    }
    else
    {
     mat = element as Mcd.MatVal;
     if (mat == null)
     {
      AppException.Raise("must be a scalar or a vector",1u);
      return ret;
     }
     otherNum = other as Mcd.NumVal;
     if (otherNum != null)
     {
      if (mat.Data.m_cols != 1)
      {
       AppException.Raise("must be vector",1u);
       return ret;
      }
      // ZjsVectorScalarDispatch receives a's single-column matrix first and b's number second.
      value = ZjsVectorScalarDispatch(mat,otherNum);
     }
     else
     {
      otherMat = other as Mcd.MatVal;
      if (otherMat == null)
      {
       AppException.Raise("must be a scalar or a vector",2u);
       return ret;
      }
      value = ZjsVectorVector(mat,otherMat);
     }
    }
    // After the last cell is written, ret holds one helper result per position of a.
    ret.set___nd4735e3a265e16eee03f5971(row,col,value);
   }
  return ret;
 }
}
