internal partial class Module1
{
  /// <summary>
  /// Builds a matrix the size of left by pairing each cell of left with the cell of right at the
  /// same (row, col) and picking a helper by what the two cells hold. Scalar with scalar goes to
  /// EZKnScalarScalar. Scalar with column vector goes to EZKnScalarVectorDispatch, and column vector with scalar goes to EZKnVectorScalarDispatch. Matrix
  /// with matrix goes to EZKnVectorVector. Any other cell raises an error. The shape comes only from left, so
  /// right is read at left's positions with no size check in this method.
  /// </summary>
  internal static Mcd.MatVal EZKnVectorVectorCells(Mcd.MatVal left, Mcd.MatVal right)
  {
    // Both loop bounds come from left's m_rows and m_cols, so a left matrix with zero rows or zero
    // columns runs no iterations and returns an empty result without reading right.
    int rows = left.Data.m_rows;
    int cols = left.Data.m_cols;
    // A fresh result with left's shape; cells are written only as they succeed, so any cell after
    // an error is never set by this method.
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    // Columns form the outer loop and rows the inner loop, so the traversal is column-major. For a
    // 2x3 left the order is (0,0), (1,0), (0,1), (1,1), (0,2), (1,2), and that order decides which
    // bad cell raises first.
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        // The right cell is fetched before the left cell, so both are read even when the left cell
        // later fails its type check.
        object rightItem = right.get___nd4735e3a265e16eee03f5971(row, col);
        object leftItem = left.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        // Each `as` cast yields null both for a cell of another type and for a null cell, so a
        // null cell is reported as neither a scalar nor a vector.
        Mcd.NumVal leftNum = leftItem as Mcd.NumVal;
        if (!ReferenceEquals(leftNum, null))
        {
          Mcd.NumVal rightNum = rightItem as Mcd.NumVal;
          if (!ReferenceEquals(rightNum, null))
          {
            // Both cells are scalars, so no shape check is needed and the pair goes straight to
            // EZKnScalarScalar.
            value = EZKnScalarScalar(leftNum, rightNum);
          }
          else
          {
            Mcd.MatVal rightMat = rightItem as Mcd.MatVal;
            if (ReferenceEquals(rightMat, null))
            {
              // A right cell that fails its type check raises with 2u, while a left cell failing
              // at 48 uses 1u. The code keeps this pairing everywhere in EZKnVectorVectorCells.
              Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
              // If Raise returns instead of throwing, this return stops both loops and hands back
              // the partly filled result.
              return result;
            }
            // A scalar pairs only with a single-column matrix. For example, a 3x1 cell passes,
            // while a 3x2 or 1x3 cell raises "must be vector" with 2u.
            if (rightMat.Data.m_cols != 1)
            {
              Mpl.Run.AppException.Raise("must be vector", 2u);
              return result;
            }
            // The matrix is passed first and the scalar second, even though the scalar came from
            // left. EZKnScalarVectorDispatch therefore differs from EZKnVectorScalarDispatch at 59 only in which side supplied the scalar.
            value = EZKnScalarVectorDispatch(rightMat, leftNum);
          }
        }
        else
        {
          Mcd.MatVal leftMat = leftItem as Mcd.MatVal;
          if (ReferenceEquals(leftMat, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          Mcd.NumVal rightNum = rightItem as Mcd.NumVal;
          if (!ReferenceEquals(rightNum, null))
          {
            // This is the mirror of the check at 35, applied to the left cell. It runs only after
            // the right cell is known to be a scalar.
            if (leftMat.Data.m_cols != 1)
            {
              Mpl.Run.AppException.Raise("must be vector", 1u);
              return result;
            }
            value = EZKnVectorScalarDispatch(leftMat, rightNum);
          }
          else
          {
            Mcd.MatVal rightMat = rightItem as Mcd.MatVal;
            if (ReferenceEquals(rightMat, null))
            {
              Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
              return result;
            }
            // When both cells are matrices, neither column count is checked here, so whatever
            // shapes they have are handed to EZKnVectorVector unchanged.
            value = EZKnVectorVector(leftMat, rightMat);
          }
        }
        // The helper's result is stored as a plain object, so a cell of the result may hold a
        // scalar or a matrix, depending on what the helper returned.
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Applies one scalar to every cell of matrix. Scalar cells go to ZKnScalarScalar and matrix cells go to ZKnVectorScalar,
  /// and any other cell raises an error. Matrix cells have no single-column check here, unlike the
  /// scalar pairings in EZKnVectorVectorCells.
  /// </summary>
  internal static Mcd.MatVal ZKnVectorScalarCells(Mcd.MatVal matrix, Mcd.NumVal scalar)
  {
    int rows = matrix.Data.m_rows;
    int cols = matrix.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object item = matrix.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal itemNum = item as Mcd.NumVal;
        if (!ReferenceEquals(itemNum, null))
        {
          // The null check on scalar sits inside the loop and runs once per cell. An empty matrix
          // therefore never checks it and returns an empty result even when scalar is null.
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
            return result;
          }
          // ZKnScalarScalar is the same helper that ZKnVectorVectorCells uses for a scalar-and-scalar pair, so each ZKnVectorScalarCells cell and
          // each ZKnVectorVectorCells scalar pair pass through the same call.
          value = ZKnScalarScalar(itemNum, scalar);
        }
        else
        {
          Mcd.MatVal itemMat = item as Mcd.MatVal;
          if (ReferenceEquals(itemMat, null))
          {
            // The code blames a bad cell with 1u and a null scalar with 2u. When both are bad, the
            // cell is tested first, so 1u wins.
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
            return result;
          }
          value = ZKnVectorScalar(itemMat, scalar);
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Has the same shape as ZKnVectorScalarCells but calls ZKnScalarScalarSwapped and ZKnScalarVector. Here the error codes are the other way round: a
  /// null scalar raises with 1u, and a cell that is neither scalar nor matrix raises with 2u.
  /// </summary>
  internal static Mcd.MatVal ZKnScalarVectorCells(Mcd.MatVal matrix, Mcd.NumVal scalar)
  {
    int rows = matrix.Data.m_rows;
    int cols = matrix.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object item = matrix.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal itemNum = item as Mcd.NumVal;
        if (!ReferenceEquals(itemNum, null))
        {
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          value = ZKnScalarScalarSwapped(itemNum, scalar);
        }
        else
        {
          Mcd.MatVal itemMat = item as Mcd.MatVal;
          if (ReferenceEquals(itemMat, null))
          {
            // Because the cell is tested before the scalar, a bad cell paired with a null scalar
            // raises with 2u here, not 1u.
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
            return result;
          }
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          value = ZKnScalarVector(itemMat, scalar);
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Follows the same dispatch and checks as EZKnVectorVectorCells but uses its own helpers. Scalar with scalar goes
  /// to ZKnScalarScalar, scalar with column vector goes to ZKnScalarVectorDispatch, column vector with scalar goes to ZKnVectorScalarDispatch, and matrix
  /// with matrix goes to ZKnVectorVector. The result again takes its shape only from left.
  /// </summary>
  internal static Mcd.MatVal ZKnVectorVectorCells(Mcd.MatVal left, Mcd.MatVal right)
  {
    int rows = left.Data.m_rows;
    int cols = left.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object rightItem = right.get___nd4735e3a265e16eee03f5971(row, col);
        object leftItem = left.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal leftNum = leftItem as Mcd.NumVal;
        if (!ReferenceEquals(leftNum, null))
        {
          Mcd.NumVal rightNum = rightItem as Mcd.NumVal;
          if (!ReferenceEquals(rightNum, null))
          {
            value = ZKnScalarScalar(leftNum, rightNum);
          }
          else
          {
            Mcd.MatVal rightMat = rightItem as Mcd.MatVal;
            if (ReferenceEquals(rightMat, null))
            {
              Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
              return result;
            }
            // Here too a scalar left cell accepts only a one-column right cell. For example, a 4x1
            // cell passes on to ZKnScalarVectorDispatch, and a 4x2 cell raises with 2u.
            if (rightMat.Data.m_cols != 1)
            {
              Mpl.Run.AppException.Raise("must be vector", 2u);
              return result;
            }
            value = ZKnScalarVectorDispatch(rightMat, leftNum);
          }
        }
        else
        {
          Mcd.MatVal leftMat = leftItem as Mcd.MatVal;
          if (ReferenceEquals(leftMat, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          Mcd.NumVal rightNum = rightItem as Mcd.NumVal;
          if (!ReferenceEquals(rightNum, null))
          {
            if (leftMat.Data.m_cols != 1)
            {
              Mpl.Run.AppException.Raise("must be vector", 1u);
              return result;
            }
            // The left matrix is passed first and the right scalar second, which matches the order
            // ZKnScalarVectorDispatch receives at 192.
            value = ZKnVectorScalarDispatch(leftMat, rightNum);
          }
          else
          {
            Mcd.MatVal rightMat = rightItem as Mcd.MatVal;
            if (ReferenceEquals(rightMat, null))
            {
              Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
              return result;
            }
            // No column check is made on either matrix before ZKnVectorVector.
            value = ZKnVectorVector(leftMat, rightMat);
          }
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Maps a single matrix cell by cell, sending scalar cells to ZK0Scalar and matrix cells to ZK0Vector. There is
  /// no second operand, so the only error is a cell of another type, raised with 1u. Matrix cells
  /// of any shape are accepted.
  /// </summary>
  internal static Mcd.MatVal ZK0VectorCells(Mcd.MatVal matrix)
  {
    int rows = matrix.Data.m_rows;
    int cols = matrix.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object item = matrix.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal itemNum = item as Mcd.NumVal;
        if (!ReferenceEquals(itemNum, null))
        {
          value = ZK0Scalar(itemNum);
        }
        else
        {
          Mcd.MatVal itemMat = item as Mcd.MatVal;
          if (ReferenceEquals(itemMat, null))
          {
            // For a 3x2 matrix whose cell (2,0) is bad, cells (0,0) and (1,0) are already written
            // when this error is raised.
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          value = ZK0Vector(itemMat);
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Works the same way as ZK0VectorCells but uses ZK1Scalar for scalar cells and ZK1Vector for matrix cells. Its one error
  /// case is likewise raised with 1u.
  /// </summary>
  internal static Mcd.MatVal ZK1VectorCells(Mcd.MatVal matrix)
  {
    int rows = matrix.Data.m_rows;
    int cols = matrix.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object item = matrix.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal itemNum = item as Mcd.NumVal;
        if (!ReferenceEquals(itemNum, null))
        {
          value = ZK1Scalar(itemNum);
        }
        else
        {
          Mcd.MatVal itemMat = item as Mcd.MatVal;
          if (ReferenceEquals(itemMat, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          value = ZK1Vector(itemMat);
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Has the same shape as ZKnVectorScalarCells but uses EZH1ScalarScalar for scalar cells and EZH1VectorScalar for matrix cells. A bad cell
  /// raises with 1u and a null scalar with 2u.
  /// </summary>
  internal static Mcd.MatVal EZH1VectorScalarCells(Mcd.MatVal matrix, Mcd.NumVal scalar)
  {
    int rows = matrix.Data.m_rows;
    int cols = matrix.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object item = matrix.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal itemNum = item as Mcd.NumVal;
        if (!ReferenceEquals(itemNum, null))
        {
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
            return result;
          }
          // EZH1ScalarScalar is also the scalar-and-scalar helper in EZH1VectorVectorCells, so EZH1VectorScalarCells's scalar cells and EZH1VectorVectorCells's scalar
          // pairs both go through the same call.
          value = EZH1ScalarScalar(itemNum, scalar);
        }
        else
        {
          Mcd.MatVal itemMat = item as Mcd.MatVal;
          if (ReferenceEquals(itemMat, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
            return result;
          }
          value = EZH1VectorScalar(itemMat, scalar);
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Has the same layout as ZKnScalarVectorCells, with the codes the other way round from ZKnVectorScalarCells: a null scalar raises
  /// with 1u and a bad cell with 2u. Scalar cells go to EZH1ScalarScalarSwapped and matrix cells go to EZH1ScalarVector.
  /// </summary>
  internal static Mcd.MatVal EZH1ScalarVectorCells(Mcd.MatVal matrix, Mcd.NumVal scalar)
  {
    int rows = matrix.Data.m_rows;
    int cols = matrix.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object item = matrix.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal itemNum = item as Mcd.NumVal;
        if (!ReferenceEquals(itemNum, null))
        {
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          value = EZH1ScalarScalarSwapped(itemNum, scalar);
        }
        else
        {
          Mcd.MatVal itemMat = item as Mcd.MatVal;
          if (ReferenceEquals(itemMat, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
            return result;
          }
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          value = EZH1ScalarVector(itemMat, scalar);
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Uses the same two-matrix dispatch as EZKnVectorVectorCells, with EZH1ScalarScalar, EZH1ScalarVectorDispatch, EZH1VectorScalarDispatch and EZH1VectorVector as the helpers. Only a
  /// scalar-with-matrix pairing forces the matrix to have one column.
  /// </summary>
  internal static Mcd.MatVal EZH1VectorVectorCells(Mcd.MatVal left, Mcd.MatVal right)
  {
    int rows = left.Data.m_rows;
    int cols = left.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object rightItem = right.get___nd4735e3a265e16eee03f5971(row, col);
        object leftItem = left.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal leftNum = leftItem as Mcd.NumVal;
        if (!ReferenceEquals(leftNum, null))
        {
          Mcd.NumVal rightNum = rightItem as Mcd.NumVal;
          if (!ReferenceEquals(rightNum, null))
          {
            value = EZH1ScalarScalar(leftNum, rightNum);
          }
          else
          {
            Mcd.MatVal rightMat = rightItem as Mcd.MatVal;
            if (ReferenceEquals(rightMat, null))
            {
              Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
              return result;
            }
            if (rightMat.Data.m_cols != 1)
            {
              Mpl.Run.AppException.Raise("must be vector", 2u);
              return result;
            }
            // EZH1ScalarVectorDispatch receives the right vector first and the left scalar second, mirroring EZH1VectorScalarDispatch at 425.
            value = EZH1ScalarVectorDispatch(rightMat, leftNum);
          }
        }
        else
        {
          Mcd.MatVal leftMat = leftItem as Mcd.MatVal;
          if (ReferenceEquals(leftMat, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          Mcd.NumVal rightNum = rightItem as Mcd.NumVal;
          if (!ReferenceEquals(rightNum, null))
          {
            if (leftMat.Data.m_cols != 1)
            {
              Mpl.Run.AppException.Raise("must be vector", 1u);
              return result;
            }
            value = EZH1VectorScalarDispatch(leftMat, rightNum);
          }
          else
          {
            Mcd.MatVal rightMat = rightItem as Mcd.MatVal;
            if (ReferenceEquals(rightMat, null))
            {
              Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
              return result;
            }
            // When both cells are matrices, EZH1VectorVector receives them with no shape checks.
            value = EZH1VectorVector(leftMat, rightMat);
          }
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Has the same structure as ZKnVectorScalarCells, with ZH1ScalarScalar for scalar cells and ZH1VectorScalar for matrix cells. A bad cell
  /// raises with 1u and a null scalar with 2u.
  /// </summary>
  internal static Mcd.MatVal ZH1VectorScalarCells(Mcd.MatVal matrix, Mcd.NumVal scalar)
  {
    int rows = matrix.Data.m_rows;
    int cols = matrix.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object item = matrix.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal itemNum = item as Mcd.NumVal;
        if (!ReferenceEquals(itemNum, null))
        {
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
            return result;
          }
          // ZH1ScalarScalar is also the scalar-and-scalar helper in ZH1VectorVectorCells.
          value = ZH1ScalarScalar(itemNum, scalar);
        }
        else
        {
          Mcd.MatVal itemMat = item as Mcd.MatVal;
          if (ReferenceEquals(itemMat, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
            return result;
          }
          value = ZH1VectorScalar(itemMat, scalar);
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Follows the ZKnScalarVectorCells pattern with ZH1ScalarScalarSwapped and ZH1ScalarVector. A null scalar raises with 1u and a bad cell with 2u,
  /// and because the cell is checked first, a bad cell wins when both are wrong.
  /// </summary>
  internal static Mcd.MatVal ZH1ScalarVectorCells(Mcd.MatVal matrix, Mcd.NumVal scalar)
  {
    int rows = matrix.Data.m_rows;
    int cols = matrix.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object item = matrix.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal itemNum = item as Mcd.NumVal;
        if (!ReferenceEquals(itemNum, null))
        {
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          value = ZH1ScalarScalarSwapped(itemNum, scalar);
        }
        else
        {
          Mcd.MatVal itemMat = item as Mcd.MatVal;
          if (ReferenceEquals(itemMat, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
            return result;
          }
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          value = ZH1ScalarVector(itemMat, scalar);
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Uses the same two-matrix dispatch as EZKnVectorVectorCells, with ZH1ScalarScalar, ZH1ScalarVectorDispatch, ZH1VectorScalarDispatch and ZH1VectorVector. Cells are visited column by
  /// column across left's shape, and right is read at the same positions.
  /// </summary>
  internal static Mcd.MatVal ZH1VectorVectorCells(Mcd.MatVal left, Mcd.MatVal right)
  {
    int rows = left.Data.m_rows;
    int cols = left.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object rightItem = right.get___nd4735e3a265e16eee03f5971(row, col);
        object leftItem = left.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal leftNum = leftItem as Mcd.NumVal;
        if (!ReferenceEquals(leftNum, null))
        {
          Mcd.NumVal rightNum = rightItem as Mcd.NumVal;
          if (!ReferenceEquals(rightNum, null))
          {
            value = ZH1ScalarScalar(leftNum, rightNum);
          }
          else
          {
            Mcd.MatVal rightMat = rightItem as Mcd.MatVal;
            if (ReferenceEquals(rightMat, null))
            {
              Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
              return result;
            }
            // A scalar left cell next to a right matrix with more than one column stops the whole
            // traversal at this position.
            if (rightMat.Data.m_cols != 1)
            {
              Mpl.Run.AppException.Raise("must be vector", 2u);
              return result;
            }
            value = ZH1ScalarVectorDispatch(rightMat, leftNum);
          }
        }
        else
        {
          Mcd.MatVal leftMat = leftItem as Mcd.MatVal;
          if (ReferenceEquals(leftMat, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          Mcd.NumVal rightNum = rightItem as Mcd.NumVal;
          if (!ReferenceEquals(rightNum, null))
          {
            if (leftMat.Data.m_cols != 1)
            {
              Mpl.Run.AppException.Raise("must be vector", 1u);
              return result;
            }
            value = ZH1VectorScalarDispatch(leftMat, rightNum);
          }
          else
          {
            Mcd.MatVal rightMat = rightItem as Mcd.MatVal;
            if (ReferenceEquals(rightMat, null))
            {
              Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
              return result;
            }
            // ZH1VectorVector receives both matrix cells unchecked.
            value = ZH1VectorVector(leftMat, rightMat);
          }
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Follows the ZKnVectorScalarCells pattern with EZH2ScalarScalar for scalar cells and EZH2VectorScalar for matrix cells. It has the same 1u
  /// for a bad cell and 2u for a null scalar, and an empty matrix skips the null check entirely.
  /// </summary>
  internal static Mcd.MatVal EZH2VectorScalarCells(Mcd.MatVal matrix, Mcd.NumVal scalar)
  {
    int rows = matrix.Data.m_rows;
    int cols = matrix.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object item = matrix.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal itemNum = item as Mcd.NumVal;
        if (!ReferenceEquals(itemNum, null))
        {
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
            return result;
          }
          // EZH2ScalarScalar is also the scalar-and-scalar helper in EZH2VectorVectorCells.
          value = EZH2ScalarScalar(itemNum, scalar);
        }
        else
        {
          Mcd.MatVal itemMat = item as Mcd.MatVal;
          if (ReferenceEquals(itemMat, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
            return result;
          }
          value = EZH2VectorScalar(itemMat, scalar);
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Follows the ZKnScalarVectorCells pattern with EZH2ScalarScalarSwapped and EZH2ScalarVector, using 1u for a null scalar and 2u for a cell that is
  /// neither scalar nor matrix.
  /// </summary>
  internal static Mcd.MatVal EZH2ScalarVectorCells(Mcd.MatVal matrix, Mcd.NumVal scalar)
  {
    int rows = matrix.Data.m_rows;
    int cols = matrix.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object item = matrix.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal itemNum = item as Mcd.NumVal;
        if (!ReferenceEquals(itemNum, null))
        {
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          value = EZH2ScalarScalarSwapped(itemNum, scalar);
        }
        else
        {
          Mcd.MatVal itemMat = item as Mcd.MatVal;
          if (ReferenceEquals(itemMat, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
            return result;
          }
          if (ReferenceEquals(scalar, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          value = EZH2ScalarVector(itemMat, scalar);
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
  /// <summary>
  /// Uses the same two-matrix dispatch as EZKnVectorVectorCells, with EZH2ScalarScalar, EZH2ScalarVectorDispatch, EZH2VectorScalarDispatch and EZH2VectorVector. Its checks, error codes and
  /// column-major order match EZKnVectorVectorCells exactly.
  /// </summary>
  internal static Mcd.MatVal EZH2VectorVectorCells(Mcd.MatVal left, Mcd.MatVal right)
  {
    int rows = left.Data.m_rows;
    int cols = left.Data.m_cols;
    Mcd.MatVal result = new Mcd.MatVal(rows, cols);
    for (int col = 0; col < cols; col++)
    {
      for (int row = 0; row < rows; row++)
      {
        object rightItem = right.get___nd4735e3a265e16eee03f5971(row, col);
        object leftItem = left.get___nd4735e3a265e16eee03f5971(row, col);
        object value;
        Mcd.NumVal leftNum = leftItem as Mcd.NumVal;
        if (!ReferenceEquals(leftNum, null))
        {
          Mcd.NumVal rightNum = rightItem as Mcd.NumVal;
          if (!ReferenceEquals(rightNum, null))
          {
            value = EZH2ScalarScalar(leftNum, rightNum);
          }
          else
          {
            Mcd.MatVal rightMat = rightItem as Mcd.MatVal;
            if (ReferenceEquals(rightMat, null))
            {
              Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
              return result;
            }
            if (rightMat.Data.m_cols != 1)
            {
              Mpl.Run.AppException.Raise("must be vector", 2u);
              return result;
            }
            // EZH2ScalarVectorDispatch takes the right column vector first and the left scalar second. A right cell with
            // more than one column never reaches it.
            value = EZH2ScalarVectorDispatch(rightMat, leftNum);
          }
        }
        else
        {
          Mcd.MatVal leftMat = leftItem as Mcd.MatVal;
          if (ReferenceEquals(leftMat, null))
          {
            Mpl.Run.AppException.Raise("must be a scalar or a vector", 1u);
            return result;
          }
          Mcd.NumVal rightNum = rightItem as Mcd.NumVal;
          if (!ReferenceEquals(rightNum, null))
          {
            if (leftMat.Data.m_cols != 1)
            {
              Mpl.Run.AppException.Raise("must be vector", 1u);
              return result;
            }
            value = EZH2VectorScalarDispatch(leftMat, rightNum);
          }
          else
          {
            Mcd.MatVal rightMat = rightItem as Mcd.MatVal;
            if (ReferenceEquals(rightMat, null))
            {
              Mpl.Run.AppException.Raise("must be a scalar or a vector", 2u);
              return result;
            }
            // When both cells are matrices, EZH2VectorVector receives them with no column check. Only the mixed
            // scalar cases demand a single-column matrix.
            value = EZH2VectorVector(leftMat, rightMat);
          }
        }
        result.set___nd4735e3a265e16eee03f5971(row, col, value);
      }
    }
    return result;
  }
}
