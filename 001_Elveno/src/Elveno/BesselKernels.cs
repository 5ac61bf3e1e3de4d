// The kernel layer that Elveno.Bessel calls: one member per function and argument kind, each
// handing on to its routine in Module1 (a ScalarVector member hands the vector on first).
namespace Elveno {
    /// <summary>
    /// Each member is a static one-line forwarder with no state, so this class adds no checking,
    /// conversion or caching of its own. Any validation or shape handling happens in the Module1
    /// routine it reaches, and that routine's result is returned unchanged. Members that take only
    /// NumVal arguments return a NumVal. Every member with at least one MatVal argument returns a
    /// MatVal.
    /// </summary>
    internal static class BesselKernels {
        /// <summary>
        /// A one-argument family comes as a Scalar/Vector pair. The Scalar form takes and returns a
        /// NumVal and the Vector form a MatVal. Both go to the Module1 routine of the same name
        /// with the argument passed through as given.
        /// </summary>
        internal static Mcd.NumVal EZJ0Scalar(Mcd.NumVal a) { return Module1.EZJ0Scalar(a); }
        internal static Mcd.MatVal EZJ0Vector(Mcd.MatVal a) { return Module1.EZJ0Vector(a); }
        /// <summary>
        /// Same pairing as the EZJ0 members above, reaching Module1.EZJ1Scalar and
        /// Module1.EZJ1Vector.
        /// </summary>
        internal static Mcd.NumVal EZJ1Scalar(Mcd.NumVal a) { return Module1.EZJ1Scalar(a); }
        internal static Mcd.MatVal EZJ1Vector(Mcd.MatVal a) { return Module1.EZJ1Vector(a); }
        /// <summary>
        /// A two-argument family comes as four members, ScalarScalar, VectorScalar, ScalarVector
        /// and VectorVector, named by the kinds of a and b in that order. Three of the four pass
        /// (a, b) straight through in the same order.
        /// </summary>
        internal static Mcd.NumVal EZJnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.EZJnScalarScalar(a, b); }
        /// <summary>
        /// The vector is already first here, so no reordering is needed: a MatVal a and NumVal b
        /// reach Module1 as (a, b).
        /// </summary>
        internal static Mcd.MatVal EZJnVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.EZJnVectorScalar(a, b); }
        /// <summary>
        /// Module1 is called with (b, a), so the MatVal comes first and the NumVal second. For
        /// example, a call with a scalar 2 and a three-row vector v reaches
        /// Module1.EZJnScalarVector as (v, 2). A change to this parameter order has to be matched
        /// in the Module1 routine.
        /// </summary>
        internal static Mcd.MatVal EZJnScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.EZJnScalarVector(b, a); }
        /// <summary>
        /// Both arguments are MatVal, so they are handed on unchanged in their given order.
        /// </summary>
        internal static Mcd.MatVal EZJnVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.EZJnVectorVector(a, b); }
        /// <summary>
        /// The ZJn family repeats the EZJn layout member for member, including the (b, a)
        /// reordering in its ScalarVector form.
        /// </summary>
        internal static Mcd.NumVal ZJnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.ZJnScalarScalar(a, b); }
        internal static Mcd.MatVal ZJnVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.ZJnVectorScalar(a, b); }
        /// <summary>
        /// Reordered exactly like EZJnScalarVector: the vector b is passed first and the scalar a
        /// second.
        /// </summary>
        internal static Mcd.MatVal ZJnScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.ZJnScalarVector(b, a); }
        internal static Mcd.MatVal ZJnVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.ZJnVectorVector(a, b); }
        /// <summary>
        /// The ZJ0 and ZJ1 pairs mirror the EZJ0 and EZJ1 pairs: single argument, with the kind
        /// unchanged from input to output.
        /// </summary>
        internal static Mcd.NumVal ZJ0Scalar(Mcd.NumVal a) { return Module1.ZJ0Scalar(a); }
        internal static Mcd.MatVal ZJ0Vector(Mcd.MatVal a) { return Module1.ZJ0Vector(a); }
        internal static Mcd.NumVal ZJ1Scalar(Mcd.NumVal a) { return Module1.ZJ1Scalar(a); }
        internal static Mcd.MatVal ZJ1Vector(Mcd.MatVal a) { return Module1.ZJ1Vector(a); }
        /// <summary>
        /// The Y-named groups repeat the shapes of the J-named groups above: two single-argument
        /// pairs per prefix, then a four-member two-argument family per prefix.
        /// </summary>
        internal static Mcd.NumVal EZY0Scalar(Mcd.NumVal a) { return Module1.EZY0Scalar(a); }
        internal static Mcd.MatVal EZY0Vector(Mcd.MatVal a) { return Module1.EZY0Vector(a); }
        internal static Mcd.NumVal EZY1Scalar(Mcd.NumVal a) { return Module1.EZY1Scalar(a); }
        internal static Mcd.MatVal EZY1Vector(Mcd.MatVal a) { return Module1.EZY1Vector(a); }
        internal static Mcd.NumVal EZYnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.EZYnScalarScalar(a, b); }
        internal static Mcd.MatVal EZYnVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.EZYnVectorScalar(a, b); }
        /// <summary>
        /// Like every ScalarVector member in this class, this passes the vector b first and the
        /// scalar a second.
        /// </summary>
        internal static Mcd.MatVal EZYnScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.EZYnScalarVector(b, a); }
        internal static Mcd.MatVal EZYnVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.EZYnVectorVector(a, b); }
        internal static Mcd.NumVal ZYnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.ZYnScalarScalar(a, b); }
        internal static Mcd.MatVal ZYnVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.ZYnVectorScalar(a, b); }
        /// <summary>
        /// Same (b, a) reordering as the other ScalarVector members.
        /// </summary>
        internal static Mcd.MatVal ZYnScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.ZYnScalarVector(b, a); }
        internal static Mcd.MatVal ZYnVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.ZYnVectorVector(a, b); }
        internal static Mcd.NumVal ZY0Scalar(Mcd.NumVal a) { return Module1.ZY0Scalar(a); }
        internal static Mcd.MatVal ZY0Vector(Mcd.MatVal a) { return Module1.ZY0Vector(a); }
        internal static Mcd.NumVal ZY1Scalar(Mcd.NumVal a) { return Module1.ZY1Scalar(a); }
        internal static Mcd.MatVal ZY1Vector(Mcd.MatVal a) { return Module1.ZY1Vector(a); }
        /// <summary>
        /// Zjs and Zys exist only as two-argument families and have no E-prefixed counterpart or
        /// single-argument pair in this class.
        /// </summary>
        internal static Mcd.NumVal ZjsScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.ZjsScalarScalar(a, b); }
        internal static Mcd.MatVal ZjsVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.ZjsVectorScalar(a, b); }
        /// <summary>
        /// The scalar a goes second when Module1.ZjsScalarVector is called.
        /// </summary>
        internal static Mcd.MatVal ZjsScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.ZjsScalarVector(b, a); }
        internal static Mcd.MatVal ZjsVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.ZjsVectorVector(a, b); }
        internal static Mcd.NumVal ZysScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.ZysScalarScalar(a, b); }
        internal static Mcd.MatVal ZysVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.ZysVectorScalar(a, b); }
        /// <summary>
        /// The scalar a goes second when Module1.ZysScalarVector is called.
        /// </summary>
        internal static Mcd.MatVal ZysScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.ZysScalarVector(b, a); }
        internal static Mcd.MatVal ZysVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.ZysVectorVector(a, b); }
        /// <summary>
        /// The I-named and K-named groups below repeat the J layout again. Each has E-prefixed and
        /// plain single-argument pairs for 0 and 1, then E-prefixed and plain four-member families
        /// for n.
        /// </summary>
        internal static Mcd.NumVal EZI0Scalar(Mcd.NumVal a) { return Module1.EZI0Scalar(a); }
        internal static Mcd.MatVal EZI0Vector(Mcd.MatVal a) { return Module1.EZI0Vector(a); }
        internal static Mcd.NumVal EZI1Scalar(Mcd.NumVal a) { return Module1.EZI1Scalar(a); }
        internal static Mcd.MatVal EZI1Vector(Mcd.MatVal a) { return Module1.EZI1Vector(a); }
        internal static Mcd.NumVal EZInScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.EZInScalarScalar(a, b); }
        internal static Mcd.MatVal EZInVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.EZInVectorScalar(a, b); }
        /// <summary>
        /// Passes b before a, like the other ScalarVector forms.
        /// </summary>
        internal static Mcd.MatVal EZInScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.EZInScalarVector(b, a); }
        internal static Mcd.MatVal EZInVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.EZInVectorVector(a, b); }
        internal static Mcd.NumVal ZInScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.ZInScalarScalar(a, b); }
        internal static Mcd.MatVal ZInVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.ZInVectorScalar(a, b); }
        internal static Mcd.MatVal ZInScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.ZInScalarVector(b, a); }
        internal static Mcd.MatVal ZInVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.ZInVectorVector(a, b); }
        internal static Mcd.NumVal ZI0Scalar(Mcd.NumVal a) { return Module1.ZI0Scalar(a); }
        internal static Mcd.MatVal ZI0Vector(Mcd.MatVal a) { return Module1.ZI0Vector(a); }
        internal static Mcd.NumVal ZI1Scalar(Mcd.NumVal a) { return Module1.ZI1Scalar(a); }
        internal static Mcd.MatVal ZI1Vector(Mcd.MatVal a) { return Module1.ZI1Vector(a); }
        /// <summary>
        /// The K-named members start here and follow the same layout as the I-named ones.
        /// </summary>
        internal static Mcd.NumVal EZK0Scalar(Mcd.NumVal a) { return Module1.EZK0Scalar(a); }
        internal static Mcd.MatVal EZK0Vector(Mcd.MatVal a) { return Module1.EZK0Vector(a); }
        internal static Mcd.NumVal EZK1Scalar(Mcd.NumVal a) { return Module1.EZK1Scalar(a); }
        internal static Mcd.MatVal EZK1Vector(Mcd.MatVal a) { return Module1.EZK1Vector(a); }
        internal static Mcd.NumVal EZKnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.EZKnScalarScalar(a, b); }
        internal static Mcd.MatVal EZKnVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.EZKnVectorScalar(a, b); }
        /// <summary>
        /// Passes b before a, like the other ScalarVector forms.
        /// </summary>
        internal static Mcd.MatVal EZKnScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.EZKnScalarVector(b, a); }
        internal static Mcd.MatVal EZKnVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.EZKnVectorVector(a, b); }
        internal static Mcd.NumVal ZKnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.ZKnScalarScalar(a, b); }
        internal static Mcd.MatVal ZKnVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.ZKnVectorScalar(a, b); }
        internal static Mcd.MatVal ZKnScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.ZKnScalarVector(b, a); }
        internal static Mcd.MatVal ZKnVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.ZKnVectorVector(a, b); }
        internal static Mcd.NumVal ZK0Scalar(Mcd.NumVal a) { return Module1.ZK0Scalar(a); }
        internal static Mcd.MatVal ZK0Vector(Mcd.MatVal a) { return Module1.ZK0Vector(a); }
        internal static Mcd.NumVal ZK1Scalar(Mcd.NumVal a) { return Module1.ZK1Scalar(a); }
        internal static Mcd.MatVal ZK1Vector(Mcd.MatVal a) { return Module1.ZK1Vector(a); }
        /// <summary>
        /// The H1 and H2 groups have only two-argument forms, each in an E-prefixed and a plain
        /// family, and no single-argument pairs.
        /// </summary>
        internal static Mcd.NumVal EZH1ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.EZH1ScalarScalar(a, b); }
        internal static Mcd.MatVal EZH1VectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.EZH1VectorScalar(a, b); }
        /// <summary>
        /// Vector b goes first and scalar a second when calling Module1.EZH1ScalarVector.
        /// </summary>
        internal static Mcd.MatVal EZH1ScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.EZH1ScalarVector(b, a); }
        internal static Mcd.MatVal EZH1VectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.EZH1VectorVector(a, b); }
        internal static Mcd.NumVal ZH1ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.ZH1ScalarScalar(a, b); }
        internal static Mcd.MatVal ZH1VectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.ZH1VectorScalar(a, b); }
        internal static Mcd.MatVal ZH1ScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.ZH1ScalarVector(b, a); }
        internal static Mcd.MatVal ZH1VectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.ZH1VectorVector(a, b); }
        internal static Mcd.NumVal EZH2ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.EZH2ScalarScalar(a, b); }
        internal static Mcd.MatVal EZH2VectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.EZH2VectorScalar(a, b); }
        /// <summary>
        /// Vector b goes first and scalar a second. Module1's ZH2ScalarVectorCells relies on the
        /// same vector-first order when it calls ZH2ScalarVector(matCell, numArg).
        /// </summary>
        internal static Mcd.MatVal EZH2ScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.EZH2ScalarVector(b, a); }
        internal static Mcd.MatVal EZH2VectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.EZH2VectorVector(a, b); }
        internal static Mcd.NumVal ZH2ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.ZH2ScalarScalar(a, b); }
        internal static Mcd.MatVal ZH2VectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.ZH2VectorScalar(a, b); }
        internal static Mcd.MatVal ZH2ScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.ZH2ScalarVector(b, a); }
        internal static Mcd.MatVal ZH2VectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.ZH2VectorVector(a, b); }
        /// <summary>
        /// From here to the end of the class there are only single-argument pairs: four for
        /// Ai-named routines and four for Bi-named ones. Module1.ZAiVector, reached here, is the
        /// same routine that Module1.ZAiVectorCells applies to each matrix-valued cell.
        /// </summary>
        internal static Mcd.NumVal ZAiScalar(Mcd.NumVal a) { return Module1.ZAiScalar(a); }
        internal static Mcd.MatVal ZAiVector(Mcd.MatVal a) { return Module1.ZAiVector(a); }
        internal static Mcd.NumVal ZdAiScalar(Mcd.NumVal a) { return Module1.ZdAiScalar(a); }
        internal static Mcd.MatVal ZdAiVector(Mcd.MatVal a) { return Module1.ZdAiVector(a); }
        internal static Mcd.NumVal EZAiScalar(Mcd.NumVal a) { return Module1.EZAiScalar(a); }
        internal static Mcd.MatVal EZAiVector(Mcd.MatVal a) { return Module1.EZAiVector(a); }
        internal static Mcd.NumVal EZdAiScalar(Mcd.NumVal a) { return Module1.EZdAiScalar(a); }
        internal static Mcd.MatVal EZdAiVector(Mcd.MatVal a) { return Module1.EZdAiVector(a); }
        /// <summary>
        /// The Bi-named pairs mirror the Ai-named ones, with E-prefixed and d-named variants in the
        /// same arrangement.
        /// </summary>
        internal static Mcd.NumVal ZBiScalar(Mcd.NumVal a) { return Module1.ZBiScalar(a); }
        internal static Mcd.MatVal ZBiVector(Mcd.MatVal a) { return Module1.ZBiVector(a); }
        internal static Mcd.NumVal ZdBiScalar(Mcd.NumVal a) { return Module1.ZdBiScalar(a); }
        internal static Mcd.MatVal ZdBiVector(Mcd.MatVal a) { return Module1.ZdBiVector(a); }
        internal static Mcd.NumVal EZBiScalar(Mcd.NumVal a) { return Module1.EZBiScalar(a); }
        internal static Mcd.MatVal EZBiVector(Mcd.MatVal a) { return Module1.EZBiVector(a); }
        internal static Mcd.NumVal EZdBiScalar(Mcd.NumVal a) { return Module1.EZdBiScalar(a); }
        /// <summary>
        /// The last member forwards to Module1.EZdBiVector, the same routine that EZdBiVectorCells
        /// uses for matrix-valued cells.
        /// </summary>
        internal static Mcd.MatVal EZdBiVector(Mcd.MatVal a) { return Module1.EZdBiVector(a); }
    }
}
