/*
 * Routes each special-function call to the matching BesselKernels routine, based on the runtime
 * types of its arguments. Every public method tests its inputs with `is` against Mcd.NumVal and
 * Mcd.MatVal and casts them. It then calls the kernel whose name suffix spells out the argument
 * kinds in order: Scalar or Vector for one input, and ScalarScalar, ScalarVector, VectorScalar or
 * VectorVector for two. No state is shared between calls. Any input outside the two accepted kinds
 * goes to AppException.Raise with the position of the offending argument, and the method returns
 * null if Raise comes back.
 */
using System;
using Mpl.Run;

namespace Elveno {
    /// <summary>
    /// The struct has no fields, so it only groups static entry points, and each one can be called
    /// alone in any order. Every method returns Object, so the caller receives whatever value the
    /// chosen kernel produces without this layer knowing its type.
    /// </summary>
    public struct Bessel {
/// <summary>
/// This is the one-input dispatch pattern that every single-argument method below repeats. A NumVal
/// goes to the Scalar kernel and a MatVal goes to the Vector kernel. Anything else is reported as
/// argument 1, including null, because `is` is false for null.
/// </summary>
public static Object EZJ0(Object a) {
if (a is Mcd.NumVal) {
    // Each branch declares its own result variable in its own block scope, so the same name can be
    // reused and the final return null never reads an unassigned value.
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    // The cast cannot throw because the `is` test guards it.
    function_value = BesselKernels.EZJ0Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    // The local is named ub even though it holds the only argument, a. The cast cannot fail
    // because this branch is entered only after a MatVal test.
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.EZJ0Vector(ub);
    return function_value;
} else {
    // The 1 tells Raise that the first and only argument has the wrong type.
    AppException.Raise("must be a scalar or a vector", 1);
}
// This line is reached only when Raise returns instead of throwing, so callers must be ready for a
// null result in that case.
return null;
}
/// <summary>
/// Same shape as EZJ0, but routed to the EZJ1 kernels. These methods share no helper, so a change
/// to the accepted types must be made in every copy separately.
/// </summary>
public static Object EZJ1(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.EZJ1Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    // The MatVal is passed on unchanged, with no length or shape check here, so an empty vector
    // reaches the kernel as it is.
    function_value = BesselKernels.EZJ1Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// This is the two-argument dispatch pattern that every paired method below shares. The first
/// argument is checked first. Once a is known to be a NumVal or a MatVal, the kind of b selects one
/// of four kernels, and a b that fits neither kind is reported as position 2. Position 1 is used
/// only when a itself fails. So EZJn(NumVal, text) reports 2, while EZJn(text, NumVal) and
/// EZJn(text, text) both report 1.
/// </summary>
public static Object EZJn(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    // Kernel suffixes follow argument order, so two scalar inputs select the ScalarScalar kernel.
    function_value = BesselKernels.EZJnScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    // ScalarVector keeps a as a single value and hands b over as the vector, as for a call shaped
    // EZJn(NumVal, MatVal).
    function_value = BesselKernels.EZJnScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    // The position is 2 because the first argument has already been accepted as a scalar.
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    // VectorScalar means a is the vector and b is the scalar. Swapping the two arguments would
    // select ScalarVector instead.
    function_value = BesselKernels.EZJnVectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    // Both vectors go to the kernel together. Any rule about matching lengths is left to
    // BesselKernels, because nothing here compares them.
    function_value = BesselKernels.EZJnVectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    // Reached whenever a is neither kind, whatever b is, so a bad first argument is always
    // reported ahead of a bad second one.
    AppException.Raise("must be a scalar or a vector", 1);
}
// Only the three error paths fall through to this line, because all four success branches return
// before it.
return null;
}
/// <summary>
/// Same two-argument dispatch as EZJn, ending in the ZJn kernels. Error positions follow the same
/// rule: the first argument is reported first.
/// </summary>
public static Object ZJn(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZJnScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZJnScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    // For example, ZJn(NumVal, null) lands here because `is` is false for null, so Raise is given
    // 2.
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZJnVectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZJnVectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    // Same position-2 report as the NumVal fallback, here for a vector first argument.
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    // Covers a null or non-numeric first argument, even when b is a valid scalar or vector.
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// One-input dispatch to the ZJ0 kernels, with the same structure as EZJ0: scalar first, then
/// vector, then error position 1.
/// </summary>
public static Object ZJ0(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.ZJ0Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.ZJ0Vector(ub);
    return function_value;
} else {
    // Null and non-numeric inputs both arrive here, because neither type test matches them.
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// One-input dispatch to the ZJ1 kernels. The numeric value is never inspected here, so checks on
/// its range belong to the kernel.
/// </summary>
public static Object ZJ1(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.ZJ1Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    // The vector goes to the kernel as a single object, so any per-element looping happens inside
    // ZJ1Vector, not in this method.
    function_value = BesselKernels.ZJ1Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the EZY0 kernels. Only NumVal and MatVal pass, and any other value is
/// rejected as argument 1 before a kernel runs.
/// </summary>
public static Object EZY0(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.EZY0Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.EZY0Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the EZY1 kernels, identical in branch order to EZY0.
/// </summary>
public static Object EZY1(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.EZY1Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.EZY1Vector(ub);
    return function_value;
} else {
    // The message names both accepted kinds; the number is what tells the caller which argument
    // failed.
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Paired dispatch into the EZYn kernels. Its four success branches and three error branches match
/// EZJn exactly, so a change to the branch order must be copied to every paired method.
/// </summary>
public static Object EZYn(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.EZYnScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.EZYnScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.EZYnVectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.EZYnVectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    // A vector a with an unusable b is also blamed on position 2, the same as for a scalar a.
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Paired dispatch into the ZYn kernels. Which argument is checked first decides the reported
/// position when both inputs are wrong: ZYn(text, text) gives 1.
/// </summary>
public static Object ZYn(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZYnScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    // ScalarVector again means the second argument is the vector, so the suffix is read in
    // argument order, not in any mathematical role.
    function_value = BesselKernels.ZYnScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZYnVectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZYnVectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// One-input dispatch to the ZY0 kernels: NumVal selects the Scalar kernel and MatVal selects the
/// Vector kernel.
/// </summary>
public static Object ZY0(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.ZY0Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.ZY0Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// One-input dispatch to the ZY1 kernels. As in the other methods, the value is passed on
/// untouched, so zero or negative inputs reach the kernel as they are.
/// </summary>
public static Object ZY1(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.ZY1Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.ZY1Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Paired dispatch into the Zjs kernels. The lowercase letters in the name do not change the
/// routing, which is the same four-way split and first-argument-first error order as EZJn.
/// </summary>
public static Object Zjs(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZjsScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZjsScalarVector(ua, ub);
    // The kernel's result is returned as Object without inspection, so a scalar or vector result
    // passes through unchanged.
    return function_value;
} else if (a is Mcd.NumVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZjsVectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZjsVectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Paired dispatch into the Zys kernels, built the same way as Zjs. A valid first argument with a
/// bad second one always reports position 2.
/// </summary>
public static Object Zys(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZysScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZysScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZysVectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZysVectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    // Reached with a MatVal a and a b that is neither kind, such as Zys(MatVal, null).
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the EZI0 kernels, following the scalar-then-vector test order.
/// </summary>
public static Object EZI0(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.EZI0Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.EZI0Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the EZI1 kernels. Any other input, including null, is reported as
/// argument 1.
/// </summary>
public static Object EZI1(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.EZI1Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.EZI1Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Paired dispatch into the EZIn kernels, choosing among ScalarScalar, ScalarVector, VectorScalar
/// and VectorVector from the kinds of a and b in that order.
/// </summary>
public static Object EZIn(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.EZInScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.EZInScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    // The first argument is already valid here, so only the second is reported.
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.EZInVectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.EZInVectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Paired dispatch into the ZIn kernels with the same error precedence as the rest: ZIn(text,
/// MatVal) reports 1 even though b is fine.
/// </summary>
public static Object ZIn(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZInScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZInScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZInVectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    // No length or shape agreement between the two vectors is checked before this call.
    function_value = BesselKernels.ZInVectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// One-input dispatch to the ZI0 kernels.
/// </summary>
public static Object ZI0(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.ZI0Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.ZI0Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// One-input dispatch to the ZI1 kernels, with a null return only after a Raise that does not
/// throw.
/// </summary>
public static Object ZI1(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.ZI1Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.ZI1Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the EZK0 kernels. The type tests are the only validation; the value
/// itself, including zero, is passed on as it is.
/// </summary>
public static Object EZK0(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.EZK0Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.EZK0Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the EZK1 kernels, with the same NumVal-then-MatVal order.
/// </summary>
public static Object EZK1(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.EZK1Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.EZK1Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Paired dispatch into the EZKn kernels. When both arguments are wrong, only position 1 is
/// reported, because a is tested first.
/// </summary>
public static Object EZKn(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.EZKnScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.EZKnScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.EZKnVectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.EZKnVectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    // Blames the second argument after a vector first argument has been accepted.
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Paired dispatch into the ZKn kernels, structured exactly like EZKn.
/// </summary>
public static Object ZKn(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZKnScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZKnScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    // For example, ZKn(NumVal, text) reaches here and reports 2.
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZKnVectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZKnVectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// One-input dispatch to the ZK0 kernels.
/// </summary>
public static Object ZK0(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.ZK0Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.ZK0Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// One-input dispatch to the ZK1 kernels, with the same three-way branch as ZK0.
/// </summary>
public static Object ZK1(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.ZK1Scalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.ZK1Vector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Paired dispatch into the EZH1 kernels. The four success branches are selected purely by the
/// types of a and b, never by their values.
/// </summary>
public static Object EZH1(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.EZH1ScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.EZH1ScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    // A vector a with a scalar b selects VectorScalar, the reverse of the branch two cases above.
    function_value = BesselKernels.EZH1VectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.EZH1VectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Paired dispatch into the ZH1 kernels, with the usual rule for reported positions: a bad first
/// argument is reported before a bad second one.
/// </summary>
public static Object ZH1(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZH1ScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZH1ScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZH1VectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZH1VectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Paired dispatch into the EZH2 kernels, built the same way as EZH1, so changes to one should be
/// matched in the other.
/// </summary>
public static Object EZH2(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.EZH2ScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.EZH2ScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.EZH2VectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.EZH2VectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Paired dispatch into the ZH2 kernels. A call such as ZH2(null, null) reports argument 1 and then
/// returns null if Raise comes back.
/// </summary>
public static Object ZH2(Object a, Object b) {
if (a is Mcd.NumVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.NumVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZH2ScalarScalar(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.NumVal ua; Mcd.MatVal ub;
    ua = (Mcd.NumVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZH2ScalarVector(ua, ub);
    return function_value;
} else if (a is Mcd.NumVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else if (a is Mcd.MatVal && b is Mcd.NumVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.NumVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.NumVal)(b);
    function_value = BesselKernels.ZH2VectorScalar(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal && b is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ua; Mcd.MatVal ub;
    ua = (Mcd.MatVal)(a);
    ub = (Mcd.MatVal)(b);
    function_value = BesselKernels.ZH2VectorVector(ua, ub);
    return function_value;
} else if (a is Mcd.MatVal) {
    AppException.Raise("must be a scalar or a vector", 2);
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the ZAi kernels. Like every method here, it never inspects the numeric
/// value, so limits such as negative or very large inputs are left to BesselKernels.
/// </summary>
public static Object ZAi(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.ZAiScalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.ZAiVector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the ZdAi kernels, with the same branch order as ZAi.
/// </summary>
public static Object ZdAi(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.ZdAiScalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.ZdAiVector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the EZAi kernels. Non-numeric inputs are reported as argument 1.
/// </summary>
public static Object EZAi(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.EZAiScalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.EZAiVector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the EZdAi kernels.
/// </summary>
public static Object EZdAi(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.EZdAiScalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.EZdAiVector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the ZBi kernels, testing for a scalar first and a vector second.
/// </summary>
public static Object ZBi(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.ZBiScalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.ZBiVector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the ZdBi kernels.
/// </summary>
public static Object ZdBi(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.ZdBiScalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.ZdBiVector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the EZBi kernels. The result comes back as Object straight from the
/// kernel.
/// </summary>
public static Object EZBi(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.EZBiScalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.EZBiVector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
return null;
}
/// <summary>
/// Single-input dispatch to the EZdBi kernels, ending like the others in an argument-1 report for
/// any other input.
/// </summary>
public static Object EZdBi(Object a) {
if (a is Mcd.NumVal) {
    Object function_value;
    Mcd.NumVal ua;
    ua = (Mcd.NumVal)(a);
    function_value = BesselKernels.EZdBiScalar(ua);
    return function_value;
} else if (a is Mcd.MatVal) {
    Object function_value;
    Mcd.MatVal ub;
    ub = (Mcd.MatVal)(a);
    function_value = BesselKernels.EZdBiVector(ub);
    return function_value;
} else {
    AppException.Raise("must be a scalar or a vector", 1);
}
// As everywhere in this struct, this return runs only after an error report that did not throw.
return null;
}
    }
}
