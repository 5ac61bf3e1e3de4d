/// <summary>
/// Builds a new matrix from one or two input matrices by walking every cell and handing it to a
/// helper chosen by whether the cell, and the second operand, holds a NumVal or a MatVal. Each
/// method reads the row and column counts from its first operand and allocates an output of exactly
/// that size. It then visits cells column by column, rows innermost, and writes each helper's
/// return value back at the same position. The methods share no state: each output is created fresh
/// and returned only after every cell has been written. A value that passes neither type test
/// raises "must be a scalar or a vector", and some mixed number-and-matrix pairings also require a
/// single-column matrix and raise "must be vector" otherwise.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Applies one of ZysScalarScalar, ZysScalarVector, ZysVectorScalar or ZysVectorVector to every cell of source with the same arg, choosing the
    /// helper by whether the cell and arg are numbers or matrices.
    /// </summary>
    internal static Mcd.MatVal ZysVectorScalarCells(Mcd.MatVal source, Mcd.NumVal arg)
    {
        int row;
        int col;
        object result;
        Mcd.MatVal itemMat;
        Mcd.NumVal itemNum;
        int cols;
        // The output takes exactly source's dimensions, so a 2x3 source yields a 2x3 result built
        // from six helper calls.
        int rows=source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal argMat2;
        Mcd.NumVal argNum2;
        Mcd.MatVal argMat;
        Mcd.NumVal argNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        // Each do-while runs only behind a positive-count guard, so a source with 0 rows or 0
        // columns returns an empty matrix without calling any helper or raising.
        col=0;if(0<cols)
        {
            do
            {
                // Columns form the outer loop and rows the inner one, so a 2x2 source is visited
                // at (0,0), (1,0), (0,1), (1,1), and helpers are called in that order.
                row=0;if(0<rows)
                {
                    do
                    {
                        // The cell arrives typed as object. The NumVal test runs first, so a
                        // numeric cell never reaches the matrix branch.
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        if(!((Mcd.NumVal)null==itemNum))
                        {
                            argNum=arg as Mcd.NumVal;
                            if(!((Mcd.NumVal)null==argNum)){result=ZysScalarScalar(itemNum, argNum);}
                            else
                            {
                                // Casting through object first lets the MatVal test compile
                                // however NumVal and MatVal are related. A null result raises
                                // before ZysScalarVector is reached.
                                argMat=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // The matrix operand goes first, so ZysScalarVector receives arg's matrix ahead
                                // of the numeric cell. ZysScalarVectorCells calls the same ZysScalarVector with the cell's matrix
                                // first, so any change to ZysScalarVector affects both methods.
                                result=ZysScalarVector(argMat, itemNum);
                            }
                        }
                        else
                        {
                            // A cell that is not a NumVal is accepted only as a MatVal, such as a
                            // vector nested inside one cell. Any other content raises.
                            itemMat=item as Mcd.MatVal;
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            argNum2=arg as Mcd.NumVal;
                            // A matrix cell with a numeric arg goes to ZysVectorScalar. No shape check is made
                            // here, so a matrix of any size reaches it.
                            if(!((Mcd.NumVal)null==argNum2)){result=ZysVectorScalar(itemMat, argNum2);}
                            else
                            {
                                argMat2=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat2){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // When the cell and arg are both matrices, ZysVectorVector is called with the
                                // cell first. ZysVectorVectorCells calls the same ZysVectorVector for two matrix cells.
                                result=ZysVectorVector(itemMat, argMat2);
                            }
                        }
                        // The helper's result, whether number or matrix, is stored at the cell's
                        // own position, so the output keeps source's layout.
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        // The output is returned only after every cell has been written, so no partly filled
        // matrix leaves the method.
        return output;
    }
    /// <summary>
    /// Follows the same cell walk as ZysVectorScalarCells but with helpers ZysScalarScalarSwapped, ZysVectorScalarDispatchCopy, ZysScalarVector and ZysVectorVectorSwappedCopy. It also requires a
    /// single-column matrix arg whenever a numeric cell is paired with a matrix arg.
    /// </summary>
    internal static Mcd.MatVal ZysScalarVectorCells(Mcd.MatVal source, Mcd.NumVal arg)
    {
        int row;
        int col;
        object result;
        Mcd.MatVal itemMat;
        Mcd.MatVal argMat;
        Mcd.NumVal itemNum;
        int cols;
        int rows=source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal argMat2;
        Mcd.NumVal argNum2;
        Mcd.NumVal argNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        // The guards make an empty source return an empty output with no helper calls and no arg
        // checks, even when arg is unusable.
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        if(!((Mcd.NumVal)null==itemNum))
                        {
                            argNum=arg as Mcd.NumVal;
                            // Two numbers go straight to ZysScalarScalarSwapped with no further checks.
                            if(!((Mcd.NumVal)null==argNum)){result=ZysScalarScalarSwapped(itemNum, argNum);}
                            else
                            {
                                argMat=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                                }
                                // Only a single-column matrix passes: a 3x1 arg goes on to ZysVectorScalarDispatchCopy,
                                // while a 1x3 arg raises "must be vector". This rule applies only
                                // when the cell is a number; the matrix-and-matrix branch below
                                // has no such check.
                                if(1!=argMat.Data.m_cols){

                                    Mpl.Run.AppException.Raise("must be vector", 2U);
                                }
                                // ZysVectorScalarDispatchCopy takes the matrix first and the numeric cell second, the same
                                // matrix-first order every mixed call in this class uses.
                                result=ZysVectorScalarDispatchCopy(argMat, itemNum);
                            }
                        }
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                            }
                            argNum2=arg as Mcd.NumVal;
                            // A matrix cell with a numeric arg reuses ZysScalarVector. ZysVectorScalarCells calls ZysScalarVector when arg is
                            // the matrix and the cell the number, so both methods depend on its
                            // behavior.
                            if(!((Mcd.NumVal)null==argNum2)){result=ZysScalarVector(itemMat, argNum2);}
                            else
                            {
                                argMat2=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat2){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                                }
                                // A matrix cell with a matrix arg goes to ZysVectorVectorSwappedCopy with no column check,
                                // so matrices of any shape reach it.
                                result=ZysVectorVectorSwappedCopy(itemMat, argMat2);
                            }
                        }
                        // The result is written at the same (row, col) it was read from, keeping
                        // source's shape.
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Combines two matrices position by position: the cell of left at (row, col) is paired with
    /// the cell of right at the same (row, col), and each may be a number or a matrix.
    /// </summary>
    internal static Mcd.MatVal ZysVectorVectorCells(Mcd.MatVal left, Mcd.MatVal right)
    {
        int row;
        int col;
        Mcd.MatVal leftMat;
        object result;
        object rightItem;
        Mcd.MatVal rightMat;
        Mcd.NumVal leftNum;
        int cols;
        // Dimensions come from left only, and right is read at every index of left. Right must
        // therefore cover left's shape; for a 2x3 left, right is read up to (1,2).
        int rows=left.Data.m_rows;
        cols=left.Data.m_cols;
        Mcd.MatVal rightMat2;
        Mcd.NumVal rightNum2;
        Mcd.NumVal rightNum;
        object leftItem;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        // Both cells are fetched before any type test. Only left's type decides
                        // the outer branch, and right's type then picks the helper.
                        rightItem=right.get___nd4735e3a265e16eee03f5971(row, col);
                        leftItem=left.get___nd4735e3a265e16eee03f5971(row, col);
                        leftNum=leftItem as Mcd.NumVal;
                        if(!((Mcd.NumVal)null==leftNum))
                        {
                            rightNum=rightItem as Mcd.NumVal;
                            // Two numeric cells reuse ZysScalarScalar, the helper ZysVectorScalarCells applies to a numeric cell
                            // with a numeric arg.
                            if(!((Mcd.NumVal)null==rightNum)){result=ZysScalarScalar(leftNum, rightNum);}
                            else
                            {
                                rightMat=rightItem as Mcd.MatVal;
                                if((Mcd.MatVal)null==rightMat){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // A numeric left cell paired with a matrix right cell requires
                                // that matrix to be one column: a 4x1 passes on to ZysScalarVectorDispatch, a 2x2
                                // raises "must be vector".
                                if(1!=rightMat.Data.m_cols){

                                    Mpl.Run.AppException.Raise("must be vector", 2U);
                                }
                                // ZysScalarVectorDispatch takes right's matrix first and left's number second, keeping
                                // the matrix-first order used by the other mixed calls.
                                result=ZysScalarVectorDispatch(rightMat, leftNum);
                            }
                        }
                        else
                        {
                            leftMat=leftItem as Mcd.MatVal;
                            if((Mcd.MatVal)null==leftMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            rightNum2=rightItem as Mcd.NumVal;
                            if(!((Mcd.NumVal)null==rightNum2))
                            {
                                // The same one-column rule applies here, but to left's cell,
                                // because left holds the matrix and right the number.
                                if(1!=leftMat.Data.m_cols){

                                    Mpl.Run.AppException.Raise("must be vector", 1U);
                                }
                                // ZysVectorScalarDispatch receives left's matrix and right's number.
                                result=ZysVectorScalarDispatch(leftMat, rightNum2);
                            }
                            else
                            {
                                rightMat2=rightItem as Mcd.MatVal;
                                if((Mcd.MatVal)null==rightMat2){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // Two matrix cells go to ZysVectorVector with no column check, the same helper
                                // ZysVectorScalarCells uses for a matrix cell with a matrix arg.
                                result=ZysVectorVector(leftMat, rightMat2);
                            }
                        }
                        // The result is placed at the shared (row, col), so the output has left's
                        // shape whatever right's extra rows or columns hold.
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Single-operand version of the walk: numeric cells go to EZI0Scalar and matrix cells to EZI0Vector, with the
    /// same shape rule and visiting order as the two-operand methods.
    /// </summary>
    internal static Mcd.MatVal EZI0VectorCells(Mcd.MatVal source)
    {
        int row;
        int col;
        int cols;
        int rows = source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal itemMat;
        object result;
        Mcd.NumVal itemNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        // An empty source skips both loops and returns an empty matrix without calling EZI0Scalar or EZI0Vector.
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        // A numeric cell goes directly to EZI0Scalar; there is no second operand to check.
                        if(!((Mcd.NumVal)null==itemNum)){result=EZI0Scalar(itemNum);}
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            // A cell that is neither NumVal nor MatVal raises before EZI0Vector is called.
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            // EZI0Vector receives the matrix cell of any shape, since no column check is
                            // made.
                            result=EZI0Vector(itemMat);
                        }
                        // Each result goes back to its original position, so a 3x1 source yields a
                        // 3x1 output.
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Same single-operand walk as EZI0VectorCells: numbers go to EZI1Scalar and matrices to EZI1Vector, and the output has
    /// source's dimensions.
    /// </summary>
    internal static Mcd.MatVal EZI1VectorCells(Mcd.MatVal source)
    {
        int row;
        int col;
        int cols;
        int rows = source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal itemMat;
        object result;
        Mcd.NumVal itemNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        // A numeric cell is handed to EZI1Scalar.
                        if(!((Mcd.NumVal)null==itemNum)){result=EZI1Scalar(itemNum);}
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            // Content that fails both type tests raises "must be a scalar or a
                            // vector".
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            // A matrix cell reaches EZI1Vector without any column check.
                            result=EZI1Vector(itemMat);
                        }
                        // The result is stored column by column in visiting order, matching
                        // source's positions.
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Same structure as ZysVectorScalarCells with helpers EZInScalarScalar, EZInScalarVector, EZInVectorScalar and EZInVectorVector. No column check is made on arg in any
    /// branch.
    /// </summary>
    internal static Mcd.MatVal EZInVectorScalarCells(Mcd.MatVal source, Mcd.NumVal arg)
    {
        int row;
        int col;
        object result;
        Mcd.MatVal itemMat;
        Mcd.NumVal itemNum;
        int cols;
        int rows=source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal argMat2;
        Mcd.NumVal argNum2;
        Mcd.MatVal argMat;
        Mcd.NumVal argNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        if(!((Mcd.NumVal)null==itemNum))
                        {
                            argNum=arg as Mcd.NumVal;
                            // Two numbers go to EZInScalarScalar, which EZInVectorVectorCells also uses for two numeric cells.
                            if(!((Mcd.NumVal)null==argNum)){result=EZInScalarScalar(itemNum, argNum);}
                            else
                            {
                                argMat=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // EZInScalarVector receives arg's matrix first and the numeric cell second. EZInScalarVectorCells
                                // calls the same EZInScalarVector with a matrix cell and a numeric arg, so both
                                // paths share it.
                                result=EZInScalarVector(argMat, itemNum);
                            }
                        }
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            argNum2=arg as Mcd.NumVal;
                            // A matrix cell with a numeric arg goes to EZInVectorScalar, matrix first.
                            if(!((Mcd.NumVal)null==argNum2)){result=EZInVectorScalar(itemMat, argNum2);}
                            else
                            {
                                argMat2=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat2){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // A matrix cell with a matrix arg goes to EZInVectorVector, the same helper EZInVectorVectorCells
                                // uses for two matrix cells.
                                result=EZInVectorVector(itemMat, argMat2);
                            }
                        }
                        // The result is written at the cell's own position in output.
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Same structure as ZysScalarVectorCells with helpers EZInScalarScalarSwapped, EZInVectorScalarDispatchCopy, EZInScalarVector and EZInVectorVectorSwappedCopy, including the one-column rule on a
    /// matrix arg paired with a numeric cell.
    /// </summary>
    internal static Mcd.MatVal EZInScalarVectorCells(Mcd.MatVal source, Mcd.NumVal arg)
    {
        int row;
        int col;
        object result;
        Mcd.MatVal itemMat;
        Mcd.MatVal argMat;
        Mcd.NumVal itemNum;
        int cols;
        int rows=source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal argMat2;
        Mcd.NumVal argNum2;
        Mcd.NumVal argNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        if(!((Mcd.NumVal)null==itemNum))
                        {
                            argNum=arg as Mcd.NumVal;
                            // Two numbers go to EZInScalarScalarSwapped.
                            if(!((Mcd.NumVal)null==argNum)){result=EZInScalarScalarSwapped(itemNum, argNum);}
                            else
                            {
                                argMat=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                                }
                                // For example, a 5x1 arg is accepted and passed to EZInVectorScalarDispatchCopy, while a 5x2
                                // arg raises "must be vector" before EZInVectorScalarDispatchCopy is called.
                                if(1!=argMat.Data.m_cols){

                                    Mpl.Run.AppException.Raise("must be vector", 2U);
                                }
                                result=EZInVectorScalarDispatchCopy(argMat, itemNum);
                            }
                        }
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                            }
                            argNum2=arg as Mcd.NumVal;
                            // A matrix cell with a numeric arg reuses EZInScalarVector, which EZInVectorScalarCells calls with
                            // arg's matrix and a numeric cell.
                            if(!((Mcd.NumVal)null==argNum2)){result=EZInScalarVector(itemMat, argNum2);}
                            else
                            {
                                argMat2=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat2){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                                }
                                // Two matrices go to EZInVectorVectorSwappedCopy without any column check.
                                result=EZInVectorVectorSwappedCopy(itemMat, argMat2);
                            }
                        }
                        // The result is stored at the matching position in output.
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Two-matrix counterpart of EZInVectorScalarCells, as ZysVectorVectorCells is of ZysVectorScalarCells. It reuses EZInScalarScalar and EZInVectorVector, adds EZInScalarVectorDispatch and EZInVectorScalarDispatch for the
    /// mixed pairings, and follows ZysVectorVectorCells's dimension and column rules.
    /// </summary>
    internal static Mcd.MatVal EZInVectorVectorCells(Mcd.MatVal left, Mcd.MatVal right)
    {
        int row;
        int col;
        Mcd.MatVal leftMat;
        object result;
        object rightItem;
        Mcd.MatVal rightMat;
        Mcd.NumVal leftNum;
        int cols;
        // The shape comes from left alone, so right is read at each index of left and must be at
        // least as large in both directions.
        int rows=left.Data.m_rows;
        cols=left.Data.m_cols;
        Mcd.MatVal rightMat2;
        Mcd.NumVal rightNum2;
        Mcd.NumVal rightNum;
        object leftItem;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        rightItem=right.get___nd4735e3a265e16eee03f5971(row, col);
                        leftItem=left.get___nd4735e3a265e16eee03f5971(row, col);
                        leftNum=leftItem as Mcd.NumVal;
                        if(!((Mcd.NumVal)null==leftNum))
                        {
                            rightNum=rightItem as Mcd.NumVal;
                            // Two numeric cells go to EZInScalarScalar, the helper EZInVectorScalarCells uses for a numeric cell
                            // with a numeric arg.
                            if(!((Mcd.NumVal)null==rightNum)){result=EZInScalarScalar(leftNum, rightNum);}
                            else
                            {
                                rightMat=rightItem as Mcd.MatVal;
                                if((Mcd.MatVal)null==rightMat){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // A matrix right cell facing a numeric left cell must have one
                                // column; a 1x4 cell raises here.
                                if(1!=rightMat.Data.m_cols){

                                    Mpl.Run.AppException.Raise("must be vector", 2U);
                                }
                                // EZInScalarVectorDispatch takes right's matrix first, then left's number.
                                result=EZInScalarVectorDispatch(rightMat, leftNum);
                            }
                        }
                        else
                        {
                            leftMat=leftItem as Mcd.MatVal;
                            if((Mcd.MatVal)null==leftMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            rightNum2=rightItem as Mcd.NumVal;
                            if(!((Mcd.NumVal)null==rightNum2))
                            {
                                // With the roles swapped, the one-column rule now applies to
                                // left's matrix before EZInVectorScalarDispatch is called.
                                if(1!=leftMat.Data.m_cols){

                                    Mpl.Run.AppException.Raise("must be vector", 1U);
                                }
                                result=EZInVectorScalarDispatch(leftMat, rightNum2);
                            }
                            else
                            {
                                rightMat2=rightItem as Mcd.MatVal;
                                if((Mcd.MatVal)null==rightMat2){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // Two matrix cells go to EZInVectorVector with no column check.
                                result=EZInVectorVector(leftMat, rightMat2);
                            }
                        }
                        // The output keeps left's shape.
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Same structure as ZysVectorScalarCells with helpers ZInScalarScalar, ZInScalarVector, ZInVectorScalar and ZInVectorVector. No column check is made on arg in any
    /// branch.
    /// </summary>
    internal static Mcd.MatVal ZInVectorScalarCells(Mcd.MatVal source, Mcd.NumVal arg)
    {
        int row;
        int col;
        object result;
        Mcd.MatVal itemMat;
        Mcd.NumVal itemNum;
        int cols;
        int rows=source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal argMat2;
        Mcd.NumVal argNum2;
        Mcd.MatVal argMat;
        Mcd.NumVal argNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        if(!((Mcd.NumVal)null==itemNum))
                        {
                            argNum=arg as Mcd.NumVal;
                            // Two numbers go to ZInScalarScalar, which ZInVectorVectorCells also uses for two numeric cells.
                            if(!((Mcd.NumVal)null==argNum)){result=ZInScalarScalar(itemNum, argNum);}
                            else
                            {
                                argMat=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // ZInScalarVector receives arg's matrix and the numeric cell. ZInScalarVectorCells calls the same
                                // ZInScalarVector with a matrix cell and a numeric arg.
                                result=ZInScalarVector(argMat, itemNum);
                            }
                        }
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            argNum2=arg as Mcd.NumVal;
                            // A matrix cell with a numeric arg goes to ZInVectorScalar, matrix first.
                            if(!((Mcd.NumVal)null==argNum2)){result=ZInVectorScalar(itemMat, argNum2);}
                            else
                            {
                                argMat2=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat2){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // Two matrices go to ZInVectorVector, shared with ZInVectorVectorCells for two matrix cells.
                                result=ZInVectorVector(itemMat, argMat2);
                            }
                        }
                        // Each result is stored where its cell came from.
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Same structure as ZysScalarVectorCells with helpers ZInScalarScalarSwapped, ZInVectorScalarDispatchCopy, ZInScalarVector and ZInVectorVectorSwappedCopy, keeping the one-column rule on a matrix
    /// arg paired with a numeric cell.
    /// </summary>
    internal static Mcd.MatVal ZInScalarVectorCells(Mcd.MatVal source, Mcd.NumVal arg)
    {
        int row;
        int col;
        object result;
        Mcd.MatVal itemMat;
        Mcd.MatVal argMat;
        Mcd.NumVal itemNum;
        int cols;
        int rows=source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal argMat2;
        Mcd.NumVal argNum2;
        Mcd.NumVal argNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        if(!((Mcd.NumVal)null==itemNum))
                        {
                            argNum=arg as Mcd.NumVal;
                            if(!((Mcd.NumVal)null==argNum)){result=ZInScalarScalarSwapped(itemNum, argNum);}
                            else
                            {
                                argMat=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                                }
                                // A matrix arg must be one column before ZInVectorScalarDispatchCopy is called; for
                                // example, a 2x1 arg passes and a 2x2 arg raises.
                                if(1!=argMat.Data.m_cols){

                                    Mpl.Run.AppException.Raise("must be vector", 2U);
                                }
                                result=ZInVectorScalarDispatchCopy(argMat, itemNum);
                            }
                        }
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                            }
                            argNum2=arg as Mcd.NumVal;
                            // A matrix cell with a numeric arg reuses ZInScalarVector, which ZInVectorScalarCells calls with
                            // arg's matrix and a numeric cell.
                            if(!((Mcd.NumVal)null==argNum2)){result=ZInScalarVector(itemMat, argNum2);}
                            else
                            {
                                argMat2=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat2){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                                }
                                // Two matrices go to ZInVectorVectorSwappedCopy with no shape check.
                                result=ZInVectorVectorSwappedCopy(itemMat, argMat2);
                            }
                        }
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Two-matrix counterpart of ZInVectorScalarCells: ZInScalarScalar and ZInVectorVector are reused, ZInScalarVectorDispatch and ZInVectorScalarDispatch handle the mixed pairings, and
    /// the dimension and column rules match ZysVectorVectorCells.
    /// </summary>
    internal static Mcd.MatVal ZInVectorVectorCells(Mcd.MatVal left, Mcd.MatVal right)
    {
        int row;
        int col;
        Mcd.MatVal leftMat;
        object result;
        object rightItem;
        Mcd.MatVal rightMat;
        Mcd.NumVal leftNum;
        int cols;
        int rows=left.Data.m_rows;
        cols=left.Data.m_cols;
        Mcd.MatVal rightMat2;
        Mcd.NumVal rightNum2;
        Mcd.NumVal rightNum;
        object leftItem;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        rightItem=right.get___nd4735e3a265e16eee03f5971(row, col);
                        leftItem=left.get___nd4735e3a265e16eee03f5971(row, col);
                        leftNum=leftItem as Mcd.NumVal;
                        if(!((Mcd.NumVal)null==leftNum))
                        {
                            rightNum=rightItem as Mcd.NumVal;
                            // Two numeric cells go to ZInScalarScalar, the helper ZInVectorScalarCells uses for a numeric cell
                            // with a numeric arg.
                            if(!((Mcd.NumVal)null==rightNum)){result=ZInScalarScalar(leftNum, rightNum);}
                            else
                            {
                                rightMat=rightItem as Mcd.MatVal;
                                if((Mcd.MatVal)null==rightMat){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // A matrix right cell paired with a numeric left cell must be one
                                // column before ZInScalarVectorDispatch is called.
                                if(1!=rightMat.Data.m_cols){

                                    Mpl.Run.AppException.Raise("must be vector", 2U);
                                }
                                result=ZInScalarVectorDispatch(rightMat, leftNum);
                            }
                        }
                        else
                        {
                            leftMat=leftItem as Mcd.MatVal;
                            if((Mcd.MatVal)null==leftMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            rightNum2=rightItem as Mcd.NumVal;
                            if(!((Mcd.NumVal)null==rightNum2))
                            {
                                // Here left holds the matrix, so the one-column rule is checked on
                                // left before ZInVectorScalarDispatch is called.
                                if(1!=leftMat.Data.m_cols){

                                    Mpl.Run.AppException.Raise("must be vector", 1U);
                                }
                                result=ZInVectorScalarDispatch(leftMat, rightNum2);
                            }
                            else
                            {
                                rightMat2=rightItem as Mcd.MatVal;
                                if((Mcd.MatVal)null==rightMat2){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // Two matrix cells go to ZInVectorVector with no column check.
                                result=ZInVectorVector(leftMat, rightMat2);
                            }
                        }
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Single-operand walk that sends numbers to ZI0Scalar and matrices to ZI0Vector.
    /// </summary>
    internal static Mcd.MatVal ZI0VectorCells(Mcd.MatVal source)
    {
        int row;
        int col;
        int cols;
        int rows = source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal itemMat;
        object result;
        Mcd.NumVal itemNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        // A numeric cell is handed to ZI0Scalar.
                        if(!((Mcd.NumVal)null==itemNum)){result=ZI0Scalar(itemNum);}
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            // A matrix cell of any shape goes to ZI0Vector.
                            result=ZI0Vector(itemMat);
                        }
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Single-operand walk that sends numbers to ZI1Scalar and matrices to ZI1Vector.
    /// </summary>
    internal static Mcd.MatVal ZI1VectorCells(Mcd.MatVal source)
    {
        int row;
        int col;
        int cols;
        int rows = source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal itemMat;
        object result;
        Mcd.NumVal itemNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        // A numeric cell is handed to ZI1Scalar.
                        if(!((Mcd.NumVal)null==itemNum)){result=ZI1Scalar(itemNum);}
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            // A matrix cell of any shape goes to ZI1Vector.
                            result=ZI1Vector(itemMat);
                        }
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Single-operand walk that sends numbers to EZK0Scalar and matrices to EZK0Vector.
    /// </summary>
    internal static Mcd.MatVal EZK0VectorCells(Mcd.MatVal source)
    {
        int row;
        int col;
        int cols;
        int rows = source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal itemMat;
        object result;
        Mcd.NumVal itemNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        // A numeric cell is handed to EZK0Scalar.
                        if(!((Mcd.NumVal)null==itemNum)){result=EZK0Scalar(itemNum);}
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            // A matrix cell of any shape goes to EZK0Vector.
                            result=EZK0Vector(itemMat);
                        }
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Single-operand walk that sends numbers to EZK1Scalar and matrices to EZK1Vector.
    /// </summary>
    internal static Mcd.MatVal EZK1VectorCells(Mcd.MatVal source)
    {
        int row;
        int col;
        int cols;
        int rows = source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal itemMat;
        object result;
        Mcd.NumVal itemNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        // A numeric cell is handed to EZK1Scalar.
                        if(!((Mcd.NumVal)null==itemNum)){result=EZK1Scalar(itemNum);}
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            // A matrix cell of any shape goes to EZK1Vector.
                            result=EZK1Vector(itemMat);
                        }
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Same structure as ZysVectorScalarCells with helpers EZKnScalarScalar, EZKnScalarVector, EZKnVectorScalar and EZKnVectorVector. No column check is made on arg in any
    /// branch.
    /// </summary>
    internal static Mcd.MatVal EZKnVectorScalarCells(Mcd.MatVal source, Mcd.NumVal arg)
    {
        int row;
        int col;
        object result;
        Mcd.MatVal itemMat;
        Mcd.NumVal itemNum;
        int cols;
        int rows=source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal argMat2;
        Mcd.NumVal argNum2;
        Mcd.MatVal argMat;
        Mcd.NumVal argNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        if(!((Mcd.NumVal)null==itemNum))
                        {
                            argNum=arg as Mcd.NumVal;
                            if(!((Mcd.NumVal)null==argNum)){result=EZKnScalarScalar(itemNum, argNum);}
                            else
                            {
                                argMat=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // EZKnScalarVector receives arg's matrix first and the numeric cell second. EZKnScalarVectorCells
                                // calls the same EZKnScalarVector with a matrix cell and a numeric arg.
                                result=EZKnScalarVector(argMat, itemNum);
                            }
                        }
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                            }
                            argNum2=arg as Mcd.NumVal;
                            // A matrix cell with a numeric arg goes to EZKnVectorScalar, matrix first.
                            if(!((Mcd.NumVal)null==argNum2)){result=EZKnVectorScalar(itemMat, argNum2);}
                            else
                            {
                                argMat2=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat2){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                                }
                                // Two matrices go to EZKnVectorVector without any shape check.
                                result=EZKnVectorVector(itemMat, argMat2);
                            }
                        }
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        return output;
    }
    /// <summary>
    /// Same structure as ZysScalarVectorCells with helpers EZKnScalarScalarSwapped, EZKnVectorScalarDispatchCopy, EZKnScalarVector and EZKnVectorVectorSwappedCopy, including the one-column rule on a
    /// matrix arg paired with a numeric cell.
    /// </summary>
    internal static Mcd.MatVal EZKnScalarVectorCells(Mcd.MatVal source, Mcd.NumVal arg)
    {
        int row;
        int col;
        object result;
        Mcd.MatVal itemMat;
        Mcd.MatVal argMat;
        Mcd.NumVal itemNum;
        int cols;
        int rows=source.Data.m_rows;
        cols=source.Data.m_cols;
        Mcd.MatVal argMat2;
        Mcd.NumVal argNum2;
        Mcd.NumVal argNum;
        object item;
        Mcd.MatVal output=new Mcd.MatVal(rows, cols);
        col=0;if(0<cols)
        {
            do
            {
                row=0;if(0<rows)
                {
                    do
                    {
                        item=source.get___nd4735e3a265e16eee03f5971(row, col);
                        itemNum=item as Mcd.NumVal;
                        if(!((Mcd.NumVal)null==itemNum))
                        {
                            argNum=arg as Mcd.NumVal;
                            // Two numbers go to EZKnScalarScalarSwapped.
                            if(!((Mcd.NumVal)null==argNum)){result=EZKnScalarScalarSwapped(itemNum, argNum);}
                            else
                            {
                                argMat=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                                }
                                // A matrix arg must be one column before EZKnVectorScalarDispatchCopy is called; for
                                // example, a 6x1 arg passes and a 1x6 arg raises "must be vector".
                                if(1!=argMat.Data.m_cols){

                                    Mpl.Run.AppException.Raise("must be vector", 2U);
                                }
                                result=EZKnVectorScalarDispatchCopy(argMat, itemNum);
                            }
                        }
                        else
                        {
                            itemMat=item as Mcd.MatVal;
                            if((Mcd.MatVal)null==itemMat){

                                Mpl.Run.AppException.Raise("must be a scalar or a vector", 2U);
                            }
                            argNum2=arg as Mcd.NumVal;
                            // A matrix cell with a numeric arg reuses EZKnScalarVector, which EZKnVectorScalarCells calls with
                            // arg's matrix and a numeric cell, so a change to EZKnScalarVector affects both
                            // methods.
                            if(!((Mcd.NumVal)null==argNum2)){result=EZKnScalarVector(itemMat, argNum2);}
                            else
                            {
                                argMat2=(object)arg as Mcd.MatVal;
                                if((Mcd.MatVal)null==argMat2){

                                    Mpl.Run.AppException.Raise("must be a scalar or a vector", 1U);
                                }
                                // Two matrices go to EZKnVectorVectorSwappedCopy with no column check.
                                result=EZKnVectorVectorSwappedCopy(itemMat, argMat2);
                            }
                        }
                        output.set___nd4735e3a265e16eee03f5971(row, col, result);
                        row=row+1;
                    }while(row<rows);
                }
                col=col+1;
            }while(col<cols);
        }
        // The output is returned only after the last column's last row has been written.
        return output;
    }
}
