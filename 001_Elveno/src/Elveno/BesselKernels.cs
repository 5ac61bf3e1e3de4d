// The kernel layer that Elveno.Bessel calls: one member per function and argument kind, each
// handing on to its routine in Module1 (a ScalarVector member hands the vector on first).
namespace Elveno {
    internal static class BesselKernels {
        internal static Mcd.NumVal EZJ0Scalar(Mcd.NumVal a) { return Module1.fl(a); }
        internal static Mcd.MatVal EZJ0Vector(Mcd.MatVal a) { return Module1.fm(a); }
        internal static Mcd.NumVal EZJ1Scalar(Mcd.NumVal a) { return Module1.fn(a); }
        internal static Mcd.MatVal EZJ1Vector(Mcd.MatVal a) { return Module1.fo(a); }
        internal static Mcd.NumVal EZJnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.fp(a, b); }
        internal static Mcd.MatVal EZJnVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.fq(a, b); }
        internal static Mcd.MatVal EZJnScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.fr(b, a); }
        internal static Mcd.MatVal EZJnVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.fs(a, b); }
        internal static Mcd.NumVal ZJnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.ft(a, b); }
        internal static Mcd.MatVal ZJnVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.fu(a, b); }
        internal static Mcd.MatVal ZJnScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.fv(b, a); }
        internal static Mcd.MatVal ZJnVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.fw(a, b); }
        internal static Mcd.NumVal ZJ0Scalar(Mcd.NumVal a) { return Module1.fx(a); }
        internal static Mcd.MatVal ZJ0Vector(Mcd.MatVal a) { return Module1.fy(a); }
        internal static Mcd.NumVal ZJ1Scalar(Mcd.NumVal a) { return Module1.fz(a); }
        internal static Mcd.MatVal ZJ1Vector(Mcd.MatVal a) { return Module1.ga(a); }
        internal static Mcd.NumVal EZY0Scalar(Mcd.NumVal a) { return Module1.gb(a); }
        internal static Mcd.MatVal EZY0Vector(Mcd.MatVal a) { return Module1.gc(a); }
        internal static Mcd.NumVal EZY1Scalar(Mcd.NumVal a) { return Module1.gd(a); }
        internal static Mcd.MatVal EZY1Vector(Mcd.MatVal a) { return Module1.ge(a); }
        internal static Mcd.NumVal EZYnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.gf(a, b); }
        internal static Mcd.MatVal EZYnVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.gg(a, b); }
        internal static Mcd.MatVal EZYnScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.gh(b, a); }
        internal static Mcd.MatVal EZYnVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.gi(a, b); }
        internal static Mcd.NumVal ZYnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.gj(a, b); }
        internal static Mcd.MatVal ZYnVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.gk(a, b); }
        internal static Mcd.MatVal ZYnScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.gl(b, a); }
        internal static Mcd.MatVal ZYnVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.gm(a, b); }
        internal static Mcd.NumVal ZY0Scalar(Mcd.NumVal a) { return Module1.gn(a); }
        internal static Mcd.MatVal ZY0Vector(Mcd.MatVal a) { return Module1.go(a); }
        internal static Mcd.NumVal ZY1Scalar(Mcd.NumVal a) { return Module1.gp(a); }
        internal static Mcd.MatVal ZY1Vector(Mcd.MatVal a) { return Module1.gq(a); }
        internal static Mcd.NumVal ZjsScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.gr(a, b); }
        internal static Mcd.MatVal ZjsVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.gs(a, b); }
        internal static Mcd.MatVal ZjsScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.gt(b, a); }
        internal static Mcd.MatVal ZjsVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.gu(a, b); }
        internal static Mcd.NumVal ZysScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.gv(a, b); }
        internal static Mcd.MatVal ZysVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.gw(a, b); }
        internal static Mcd.MatVal ZysScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.gx(b, a); }
        internal static Mcd.MatVal ZysVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.gy(a, b); }
        internal static Mcd.NumVal EZI0Scalar(Mcd.NumVal a) { return Module1.gz(a); }
        internal static Mcd.MatVal EZI0Vector(Mcd.MatVal a) { return Module1.ha(a); }
        internal static Mcd.NumVal EZI1Scalar(Mcd.NumVal a) { return Module1.hb(a); }
        internal static Mcd.MatVal EZI1Vector(Mcd.MatVal a) { return Module1.hc(a); }
        internal static Mcd.NumVal EZInScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.hd(a, b); }
        internal static Mcd.MatVal EZInVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.he(a, b); }
        internal static Mcd.MatVal EZInScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.hf(b, a); }
        internal static Mcd.MatVal EZInVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.hg(a, b); }
        internal static Mcd.NumVal ZInScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.hh(a, b); }
        internal static Mcd.MatVal ZInVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.hi(a, b); }
        internal static Mcd.MatVal ZInScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.hj(b, a); }
        internal static Mcd.MatVal ZInVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.hk(a, b); }
        internal static Mcd.NumVal ZI0Scalar(Mcd.NumVal a) { return Module1.hl(a); }
        internal static Mcd.MatVal ZI0Vector(Mcd.MatVal a) { return Module1.hm(a); }
        internal static Mcd.NumVal ZI1Scalar(Mcd.NumVal a) { return Module1.hn(a); }
        internal static Mcd.MatVal ZI1Vector(Mcd.MatVal a) { return Module1.ho(a); }
        internal static Mcd.NumVal EZK0Scalar(Mcd.NumVal a) { return Module1.hp(a); }
        internal static Mcd.MatVal EZK0Vector(Mcd.MatVal a) { return Module1.hq(a); }
        internal static Mcd.NumVal EZK1Scalar(Mcd.NumVal a) { return Module1.hr(a); }
        internal static Mcd.MatVal EZK1Vector(Mcd.MatVal a) { return Module1.hs(a); }
        internal static Mcd.NumVal EZKnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.ht(a, b); }
        internal static Mcd.MatVal EZKnVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.hu(a, b); }
        internal static Mcd.MatVal EZKnScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.hv(b, a); }
        internal static Mcd.MatVal EZKnVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.hw(a, b); }
        internal static Mcd.NumVal ZKnScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.hx(a, b); }
        internal static Mcd.MatVal ZKnVectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.hy(a, b); }
        internal static Mcd.MatVal ZKnScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.hz(b, a); }
        internal static Mcd.MatVal ZKnVectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.ia(a, b); }
        internal static Mcd.NumVal ZK0Scalar(Mcd.NumVal a) { return Module1.ib(a); }
        internal static Mcd.MatVal ZK0Vector(Mcd.MatVal a) { return Module1.ic(a); }
        internal static Mcd.NumVal ZK1Scalar(Mcd.NumVal a) { return Module1.id(a); }
        internal static Mcd.MatVal ZK1Vector(Mcd.MatVal a) { return Module1.ie(a); }
        internal static Mcd.NumVal EZH1ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.ig(a, b); }
        internal static Mcd.MatVal EZH1VectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.ih(a, b); }
        internal static Mcd.MatVal EZH1ScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.ii(b, a); }
        internal static Mcd.MatVal EZH1VectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.ij(a, b); }
        internal static Mcd.NumVal ZH1ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.ik(a, b); }
        internal static Mcd.MatVal ZH1VectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.il(a, b); }
        internal static Mcd.MatVal ZH1ScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.im(b, a); }
        internal static Mcd.MatVal ZH1VectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.io(a, b); }
        internal static Mcd.NumVal EZH2ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.iq(a, b); }
        internal static Mcd.MatVal EZH2VectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.ir(a, b); }
        internal static Mcd.MatVal EZH2ScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.it(b, a); }
        internal static Mcd.MatVal EZH2VectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.iu(a, b); }
        internal static Mcd.NumVal ZH2ScalarScalar(Mcd.NumVal a, Mcd.NumVal b) { return Module1.iv(a, b); }
        internal static Mcd.MatVal ZH2VectorScalar(Mcd.MatVal a, Mcd.NumVal b) { return Module1.iw(a, b); }
        internal static Mcd.MatVal ZH2ScalarVector(Mcd.NumVal a, Mcd.MatVal b) { return Module1.ix(b, a); }
        internal static Mcd.MatVal ZH2VectorVector(Mcd.MatVal a, Mcd.MatVal b) { return Module1.iy(a, b); }
        internal static Mcd.NumVal ZAiScalar(Mcd.NumVal a) { return Module1.iz(a); }
        internal static Mcd.MatVal ZAiVector(Mcd.MatVal a) { return Module1.ja(a); }
        internal static Mcd.NumVal ZdAiScalar(Mcd.NumVal a) { return Module1.jb(a); }
        internal static Mcd.MatVal ZdAiVector(Mcd.MatVal a) { return Module1.jc(a); }
        internal static Mcd.NumVal EZAiScalar(Mcd.NumVal a) { return Module1.jd(a); }
        internal static Mcd.MatVal EZAiVector(Mcd.MatVal a) { return Module1.je(a); }
        internal static Mcd.NumVal EZdAiScalar(Mcd.NumVal a) { return Module1.jf(a); }
        internal static Mcd.MatVal EZdAiVector(Mcd.MatVal a) { return Module1.jg(a); }
        internal static Mcd.NumVal ZBiScalar(Mcd.NumVal a) { return Module1.jh(a); }
        internal static Mcd.MatVal ZBiVector(Mcd.MatVal a) { return Module1.ji(a); }
        internal static Mcd.NumVal ZdBiScalar(Mcd.NumVal a) { return Module1.jj(a); }
        internal static Mcd.MatVal ZdBiVector(Mcd.MatVal a) { return Module1.jk(a); }
        internal static Mcd.NumVal EZBiScalar(Mcd.NumVal a) { return Module1.jl(a); }
        internal static Mcd.MatVal EZBiVector(Mcd.MatVal a) { return Module1.jm(a); }
        internal static Mcd.NumVal EZdBiScalar(Mcd.NumVal a) { return Module1.jn(a); }
        internal static Mcd.MatVal EZdBiVector(Mcd.MatVal a) { return Module1.jo(a); }
    }
}
