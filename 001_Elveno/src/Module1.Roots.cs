internal
partial class Module1
{internal static Mcd.MatVal ZysScalarVectorInOrder(Mcd.NumVal a,Mcd.MatVal b)
{if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 // The caller wrote the scalar first and the vector second, so the column check above reports
 // argument 2, and here the pair is reversed so the dispatcher gets the vector first, as its
 // (MatVal, NumVal) signature requires.
 return ZysScalarVectorDispatch(b,a);}//end
/// <summary>
/// Vector-then-scalar form in call order. Only the first argument's column count is checked against
/// 1, and index 1 goes to Raise on failure. A 4x1 matrix passes; a 1x4 row or a 3x2 matrix reaches
/// the "must be vector" branch. The scalar is never checked here.
/// </summary>
internal static Mcd.MatVal EZInVectorScalarInOrder(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 // The operands are already in dispatcher order, so they are forwarded unchanged; storage-based
 // selection happens inside the dispatcher.
 return EZInVectorScalarDispatch(a,b);}//end
/// <summary>
/// Scalar-then-vector form in call order. The vector is the second parameter, so the check names
/// argument 2 and the call below swaps the pair.
/// </summary>
internal static Mcd.MatVal EZInScalarVectorInOrder(Mcd.NumVal a,Mcd.MatVal b)
{if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 // The swap is needed: passing (a,b) would not compile against the dispatcher's (MatVal, NumVal)
 // parameter order.
 return EZInScalarVectorDispatch(b,a);}//end
/// <summary>
/// Each InOrder method has the same two steps: a column check on whichever parameter is the MatVal,
/// then a forward to the dispatcher with the vector first.
/// </summary>
internal static Mcd.MatVal ZInVectorScalarInOrder(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return ZInVectorScalarDispatch(a,b);}//end
/// <summary>
/// Scalar-first twin of the method above; it swaps its operands in the same way.
/// </summary>
internal static Mcd.MatVal ZInScalarVectorInOrder(Mcd.NumVal a,Mcd.MatVal b)
{if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return ZInScalarVectorDispatch(b,a);}//end
/// <summary>
/// The vector-first and scalar-first wrappers repeat for each dispatcher family. Only the error
/// index and the argument order passed on differ between them.
/// </summary>
internal static Mcd.MatVal EZKnVectorScalarInOrder(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return EZKnVectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal EZKnScalarVectorInOrder(Mcd.NumVal a,Mcd.MatVal b)
{if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return EZKnScalarVectorDispatch(b,a);}//end
internal static Mcd.MatVal ZKnVectorScalarInOrder(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return ZKnVectorScalarDispatch(a,b);}//end
/// <summary>
/// The scalar argument's real or complex nature is not looked at here; the dispatcher decides that.
/// </summary>
internal static Mcd.MatVal ZKnScalarVectorInOrder(Mcd.NumVal a,Mcd.MatVal b)
{if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return ZKnScalarVectorDispatch(b,a);}//end
/// <summary>
/// The vector-scalar and scalar-vector InOrder pair repeats here for another dispatcher family,
/// with the same checks.
/// </summary>
internal static Mcd.MatVal EZH1VectorScalarInOrder(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return EZH1VectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal EZH1ScalarVectorInOrder(Mcd.NumVal a,Mcd.MatVal b)
{if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return EZH1ScalarVectorDispatch(b,a);}//end
internal static Mcd.MatVal ZH1VectorScalarInOrder(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return ZH1VectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal ZH1ScalarVectorInOrder(Mcd.NumVal a,Mcd.MatVal b)
{if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return ZH1ScalarVectorDispatch(b,a);}//end
/// <summary>
/// The wrappers for the last dispatcher family in this InOrder block follow the same pattern.
/// </summary>
internal static Mcd.MatVal EZH2VectorScalarInOrder(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return EZH2VectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal EZH2ScalarVectorInOrder(Mcd.NumVal a,Mcd.MatVal b)
{if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return EZH2ScalarVectorDispatch(b,a);}//end
internal static Mcd.MatVal ZH2VectorScalarInOrder(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return ZH2VectorScalarDispatch(a,b);}//end
/// <summary>
/// This is the last InOrder wrapper; the methods from here on take the vector as their first
/// parameter in every form.
/// </summary>
internal static Mcd.MatVal ZH2ScalarVectorInOrder(Mcd.NumVal a,Mcd.MatVal b)
{if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return ZH2ScalarVectorDispatch(b,a);}//end
/// <summary>
/// Single-argument form. After the column check, the storage of mx alone picks the implementation.
/// HasPtrs is tested first and routes to the Cells variant. Otherwise a null m_iarr selects Real
/// and a non-null one selects Complex. For example, a 3x1 matrix with m_iarr set goes to
/// EZJ0VectorComplex even if all its imaginary values are zero, because only nullness is tested.
/// </summary>
internal static Mcd.MatVal EZJ0Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 // The order of the tests matters: a value with pointers goes to Cells before m_iarr is looked at.
 return mx.HasPtrs?EZJ0VectorCells(mx):(mx.m_iarr==null?EZJ0VectorReal(mx):EZJ0VectorComplex(mx));}//end
internal static Mcd.MatVal EZJ1Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?EZJ1VectorCells(mx):(mx.m_iarr==null?EZJ1VectorReal(mx):EZJ1VectorComplex(mx));}//end
/// <summary>
/// Vector-scalar form without swapping. The parameters are already vector then scalar, and a failed
/// check reports argument 1.
/// </summary>
internal static Mcd.MatVal EZJnVectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return EZJnVectorScalarDispatch(a,b);}//end
/// <summary>
/// This form also takes the vector as its first parameter, yet it reports a column failure as
/// argument 2, the same index the scalar-first InOrder wrappers use for their vector. It forwards
/// (a,b) without swapping.
/// </summary>
internal static Mcd.MatVal EZJnScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return EZJnScalarVectorDispatch(a,b);}//end
/// <summary>
/// Vector-vector form. Both arguments must have one column, checked in the order 1 then 2, and then
/// their row counts must match. A 5x1 with a 5x1 passes; a 5x1 with a 4x1 reaches the size-mismatch
/// branch.
/// </summary>
internal static Mcd.MatVal EZJnVectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 // The length mismatch involves both operands, so uint.MaxValue is passed as the index instead of
 // 1 or 2.
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 // The dispatcher can assume equal lengths only because this check runs first.
 return EZJnVectorVectorDispatch(a,b);}//end
/// <summary>
/// Same vector-scalar, scalar-vector and vector-vector triple, routed to a different set of
/// dispatchers.
/// </summary>
internal static Mcd.MatVal ZJnVectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return ZJnVectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal ZJnScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return ZJnScalarVectorDispatch(a,b);}//end
/// <summary>
/// The checks match EZJnVectorVector exactly: the column checks come first, then the row
/// comparison.
/// </summary>
internal static Mcd.MatVal ZJnVectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return ZJnVectorVectorDispatch(a,b);}//end
/// <summary>
/// The single-vector selectors for this family use the same Cells, Real and Complex order as
/// EZJ0Vector.
/// </summary>
internal static Mcd.MatVal ZJ0Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?ZJ0VectorCells(mx):(mx.m_iarr==null?ZJ0VectorReal(mx):ZJ0VectorComplex(mx));}//end
internal static Mcd.MatVal ZJ1Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?ZJ1VectorCells(mx):(mx.m_iarr==null?ZJ1VectorReal(mx):ZJ1VectorComplex(mx));}//end
/// <summary>
/// Another single-vector selector; the storage tests and their order are unchanged.
/// </summary>
internal static Mcd.MatVal EZY0Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?EZY0VectorCells(mx):(mx.m_iarr==null?EZY0VectorReal(mx):EZY0VectorComplex(mx));}//end
internal static Mcd.MatVal EZY1Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?EZY1VectorCells(mx):(mx.m_iarr==null?EZY1VectorReal(mx):EZY1VectorComplex(mx));}//end
/// <summary>
/// The triple for another dispatcher family begins here. The error indices follow the same
/// convention as the earlier triples.
/// </summary>
internal static Mcd.MatVal EZYnVectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return EZYnVectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal EZYnScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return EZYnScalarVectorDispatch(a,b);}//end
/// <summary>
/// Both vectors must have one column and the same row count before dispatch.
/// </summary>
internal static Mcd.MatVal EZYnVectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return EZYnVectorVectorDispatch(a,b);}//end
internal static Mcd.MatVal ZYnVectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return ZYnVectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal ZYnScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return ZYnScalarVectorDispatch(a,b);}//end
/// <summary>
/// The vector-vector checks are repeated verbatim; any change to the size rules has to be made in
/// every copy.
/// </summary>
internal static Mcd.MatVal ZYnVectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return ZYnVectorVectorDispatch(a,b);}//end
/// <summary>
/// The single-vector selectors repeat the Cells, Real, Complex selection for this family.
/// </summary>
internal static Mcd.MatVal ZY0Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?ZY0VectorCells(mx):(mx.m_iarr==null?ZY0VectorReal(mx):ZY0VectorComplex(mx));}//end
internal static Mcd.MatVal ZY1Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?ZY1VectorCells(mx):(mx.m_iarr==null?ZY1VectorReal(mx):ZY1VectorComplex(mx));}//end
/// <summary>
/// The triple for the next dispatcher family begins here.
/// </summary>
internal static Mcd.MatVal ZjsVectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return ZjsVectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal ZjsScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return ZjsScalarVectorDispatch(a,b);}//end
/// <summary>
/// A 1x1 matrix counts as a vector here, since only m_cols is tested. Two 1x1 inputs pass both
/// checks.
/// </summary>
internal static Mcd.MatVal ZjsVectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return ZjsVectorVectorDispatch(a,b);}//end
internal static Mcd.MatVal ZysVectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return ZysVectorScalarDispatch(a,b);}//end
/// <summary>
/// The scalar-first form again takes the vector first and reports index 2.
/// </summary>
internal static Mcd.MatVal ZysScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return ZysScalarVectorDispatch(a,b);}//end
internal static Mcd.MatVal ZysVectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return ZysVectorVectorDispatch(a,b);}//end
/// <summary>
/// Single-vector selectors for the next family; the selection depends only on storage, never on
/// element values.
/// </summary>
internal static Mcd.MatVal EZI0Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?EZI0VectorCells(mx):(mx.m_iarr==null?EZI0VectorReal(mx):EZI0VectorComplex(mx));}//end
internal static Mcd.MatVal EZI1Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?EZI1VectorCells(mx):(mx.m_iarr==null?EZI1VectorReal(mx):EZI1VectorComplex(mx));}//end
/// <summary>
/// The next triple keeps the same wrapper shape and error indices.
/// </summary>
internal static Mcd.MatVal EZInVectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return EZInVectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal EZInScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return EZInScalarVectorDispatch(a,b);}//end
/// <summary>
/// An empty 0x1 vector passes the column check, and two 0x1 vectors pass the size check. What
/// happens after that is left to the dispatcher.
/// </summary>
internal static Mcd.MatVal EZInVectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return EZInVectorVectorDispatch(a,b);}//end
internal static Mcd.MatVal ZInVectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return ZInVectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal ZInScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return ZInScalarVectorDispatch(a,b);}//end
/// <summary>
/// Vector-vector checks for the next family; each dispatcher family has its own copy.
/// </summary>
internal static Mcd.MatVal ZInVectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return ZInVectorVectorDispatch(a,b);}//end
internal static Mcd.MatVal ZI0Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?ZI0VectorCells(mx):(mx.m_iarr==null?ZI0VectorReal(mx):ZI0VectorComplex(mx));}//end
internal static Mcd.MatVal ZI1Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?ZI1VectorCells(mx):(mx.m_iarr==null?ZI1VectorReal(mx):ZI1VectorComplex(mx));}//end
/// <summary>
/// Single-vector selectors for another family follow.
/// </summary>
internal static Mcd.MatVal EZK0Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?EZK0VectorCells(mx):(mx.m_iarr==null?EZK0VectorReal(mx):EZK0VectorComplex(mx));}//end
internal static Mcd.MatVal EZK1Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?EZK1VectorCells(mx):(mx.m_iarr==null?EZK1VectorReal(mx):EZK1VectorComplex(mx));}//end
/// <summary>
/// The triple keeps the convention: index 1 for the vector-first form and 2 for the scalar-first
/// form.
/// </summary>
internal static Mcd.MatVal EZKnVectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return EZKnVectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal EZKnScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return EZKnScalarVectorDispatch(a,b);}//end
/// <summary>
/// The row counts are compared only after both column checks.
/// </summary>
internal static Mcd.MatVal EZKnVectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return EZKnVectorVectorDispatch(a,b);}//end
internal static Mcd.MatVal ZKnVectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return ZKnVectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal ZKnScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return ZKnScalarVectorDispatch(a,b);}//end
internal static Mcd.MatVal ZKnVectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return ZKnVectorVectorDispatch(a,b);}//end
/// <summary>
/// The single-vector selectors repeat for the same family.
/// </summary>
internal static Mcd.MatVal ZK0Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?ZK0VectorCells(mx):(mx.m_iarr==null?ZK0VectorReal(mx):ZK0VectorComplex(mx));}//end
internal static Mcd.MatVal ZK1Vector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?ZK1VectorCells(mx):(mx.m_iarr==null?ZK1VectorReal(mx):ZK1VectorComplex(mx));}//end
/// <summary>
/// From here on these families have a vector-scalar form, a scalar-vector form and a vector-vector
/// form, but no single-vector form.
/// </summary>
internal static Mcd.MatVal EZH1VectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return EZH1VectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal EZH1ScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return EZH1ScalarVectorDispatch(a,b);}//end
/// <summary>
/// The size rules are the same as for every other vector-vector wrapper.
/// </summary>
internal static Mcd.MatVal EZH1VectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return EZH1VectorVectorDispatch(a,b);}//end
internal static Mcd.MatVal ZH1VectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return ZH1VectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal ZH1ScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return ZH1ScalarVectorDispatch(a,b);}//end
/// <summary>
/// The row mismatch uses the shared uint.MaxValue index.
/// </summary>
internal static Mcd.MatVal ZH1VectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return ZH1VectorVectorDispatch(a,b);}//end
/// <summary>
/// The last triple uses the same three check patterns.
/// </summary>
internal static Mcd.MatVal EZH2VectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return EZH2VectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal EZH2ScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return EZH2ScalarVectorDispatch(a,b);}//end
internal static Mcd.MatVal EZH2VectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return EZH2VectorVectorDispatch(a,b);}//end
internal static Mcd.MatVal ZH2VectorScalar(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return ZH2VectorScalarDispatch(a,b);}//end
internal static Mcd.MatVal ZH2ScalarVector(Mcd.MatVal a,Mcd.NumVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 return ZH2ScalarVectorDispatch(a,b);}//end
/// <summary>
/// The last vector-vector wrapper; it applies the same column and row checks.
/// </summary>
internal static Mcd.MatVal ZH2VectorVector(Mcd.MatVal a,Mcd.MatVal b)
{if(a.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 if(b.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",2u);}
 if(a.Data.m_rows!=b.Data.m_rows){Mpl.Run.AppException.Raise("array size mismatch",uint.MaxValue);}
 return ZH2VectorVectorDispatch(a,b);}//end
/// <summary>
/// Single-vector selectors for the remaining names. Each runs the column check and then picks
/// Cells, Real or Complex from storage.
/// </summary>
internal static Mcd.MatVal ZAiVector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?ZAiVectorCells(mx):(mx.m_iarr==null?ZAiVectorReal(mx):ZAiVectorComplex(mx));}//end
internal static Mcd.MatVal ZdAiVector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?ZdAiVectorCells(mx):(mx.m_iarr==null?ZdAiVectorReal(mx):ZdAiVectorComplex(mx));}//end
/// <summary>
/// The same selector shape is used for these names too.
/// </summary>
internal static Mcd.MatVal EZAiVector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?EZAiVectorCells(mx):(mx.m_iarr==null?EZAiVectorReal(mx):EZAiVectorComplex(mx));}//end
internal static Mcd.MatVal EZdAiVector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?EZdAiVectorCells(mx):(mx.m_iarr==null?EZdAiVectorReal(mx):EZdAiVectorComplex(mx));}//end
/// <summary>
/// The remaining single-vector selectors follow without change.
/// </summary>
internal static Mcd.MatVal ZBiVector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?ZBiVectorCells(mx):(mx.m_iarr==null?ZBiVectorReal(mx):ZBiVectorComplex(mx));}//end
internal static Mcd.MatVal ZdBiVector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?ZdBiVectorCells(mx):(mx.m_iarr==null?ZdBiVectorReal(mx):ZdBiVectorComplex(mx));}//end
internal static Mcd.MatVal EZBiVector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?EZBiVectorCells(mx):(mx.m_iarr==null?EZBiVectorReal(mx):EZBiVectorComplex(mx));}//end
/// <summary>
/// This is the last selector; like the rest, it never looks at the element values.
/// </summary>
internal static Mcd.MatVal EZdBiVector(Mcd.MatVal mx)
{if(mx.Data.m_cols!=1){Mpl.Run.AppException.Raise("must be vector",1u);}
 return mx.HasPtrs?EZdBiVectorCells(mx):(mx.m_iarr==null?EZdBiVectorReal(mx):EZdBiVectorComplex(mx));}//end
/// <summary>
/// Vector-scalar dispatcher. A vector with pointers goes to Cells together with the whole NumVal. A
/// real vector (null m_iarr) then looks at the scalar's imaginary part: exactly 0.0 selects
/// RealReal, and any other value selects RealComplex. Because -0.0 == 0.0 is true, it goes to
/// RealReal, while NaN goes to RealComplex. A complex vector always selects Complex. Example: a 3x1
/// real vector with 2+0i goes to RealReal, with 2+1i to RealComplex.
/// </summary>
internal static Mcd.MatVal EZJnVectorScalarDispatch(Mcd.MatVal a,Mcd.NumVal b)
{ return a.HasPtrs
        ? EZJnVectorScalarCells(a,b)
        : (a.m_iarr==null
            ? (b.Data.ip==0.0? EZJnVectorScalarRealReal(a,ref b.Data) : EZJnVectorScalarRealComplex(a,ref b.Data))
            : EZJnVectorScalarComplex(a,ref b.Data));
}
/// <summary>
/// This uses the same decision tree as the vector-scalar dispatcher. The scalar's Data is passed by
/// ref, so the callee works on b.Data itself rather than a copy.
/// </summary>
internal static Mcd.MatVal EZJnScalarVectorDispatch(Mcd.MatVal a,Mcd.NumVal b)
{ return a.HasPtrs
        ? EZJnScalarVectorCells(a,b)
        : (a.m_iarr==null
            ? (b.Data.ip==0.0? EZJnScalarVectorRealReal(a,ref b.Data) : EZJnScalarVectorRealComplex(a,ref b.Data))
            : EZJnScalarVectorComplex(a,ref b.Data));
}
/// <summary>
/// Vector-vector dispatcher. The typed branch is taken only when neither operand has pointers; if
/// either has pointers, both go to Cells. Otherwise the nullness of both m_iarr fields picks one of
/// four variants. For example, a real a with a complex b goes to RealComplex, and a complex a with
/// a real b goes to ComplexReal.
/// </summary>
internal static Mcd.MatVal EZJnVectorVectorDispatch(Mcd.MatVal a,Mcd.MatVal b)
{ return !a.HasPtrs && !b.HasPtrs
         ? (a.m_iarr==null
             ? (b.m_iarr==null ? EZJnVectorVectorRealReal(a,b) : EZJnVectorVectorRealComplex(a,b))
             : (b.m_iarr==null ? EZJnVectorVectorComplexReal(a,b) : EZJnVectorVectorComplexComplex(a,b)))
         : EZJnVectorVectorCells(a,b);
}
/// <summary>
/// Same three-level selection as EZJnVectorScalarDispatch: Cells first, then real or complex
/// vector, then the scalar's ip for real vectors only.
/// </summary>
internal static Mcd.MatVal ZJnVectorScalarDispatch(Mcd.MatVal a,Mcd.NumVal b)
{ return a.HasPtrs
        ? ZJnVectorScalarCells(a,b)
        : (a.m_iarr==null
            ? (b.Data.ip==0.0? ZJnVectorScalarRealReal(a,ref b.Data) : ZJnVectorScalarRealComplex(a,ref b.Data))
            : ZJnVectorScalarComplex(a,ref b.Data));
}
/// <summary>
/// The scalar-vector dispatcher selects exactly as the vector-scalar one does. Only the target
/// methods differ, so the order of a and b carries through to them.
/// </summary>
internal static Mcd.MatVal ZJnScalarVectorDispatch(Mcd.MatVal a,Mcd.NumVal b)
{ return a.HasPtrs
        ? ZJnScalarVectorCells(a,b)
        : (a.m_iarr==null
            ? (b.Data.ip==0.0? ZJnScalarVectorRealReal(a,ref b.Data) : ZJnScalarVectorRealComplex(a,ref b.Data))
            : ZJnScalarVectorComplex(a,ref b.Data));
}
}//end class
