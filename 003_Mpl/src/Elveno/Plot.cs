/*
 * Builds plot traces and unit scale factors. maketrace packs its six arguments into an object
 * array in a fixed order (kind, argument, X and Y functions, X and Y tags), and the TraceInfo
 * constructor and PlotInfo.MakeTrace read them back by index. scale_factor parses a unit signature
 * and returns its magnitude after normalizing in the current unit system, or 1 when it is
 * dimensionless or not a product. scale_factors does the same for an application's first two
 * operands.
 */
using System;
using Mpl.Run;
namespace Elveno {
    public struct Plot {
        public static Object maketrace(int kind, Object argument, Function lambdaX, Function lambdaY, int tagX, int tagY) { Object[] trace = new Object[6]; trace[0] = kind; trace[1] = argument; trace[2] = lambdaX; trace[3] = lambdaY; trace[4] = tagX; trace[5] = tagY; return trace; }
        public static double scale_factor(String signature) { Mcd.Type.Product product; object parsed = Mcd.Type.Parse(signature); double factor;  product = parsed as Mcd.Type.Product; if ((object)product != null && !product.IsDimensionless) { factor = Mcd.RuntimeOptions.the_unit_system.Normalize(product).Magnitude; } else { factor = 1.0; }  return factor; }
        /// <summary>
        /// Operand 0 gives factors[0] and operand 1 gives factors[1]; any later operands are
        /// ignored.
        /// </summary>
        public static  double[] scale_factors(String signature) { Mcd.Type.Product first, second; object parsed; double[] factors;  parsed = Mcd.Type.Parse(signature); double firstFactor, secondFactor;  Mcd.Type.Application application = (parsed as Mcd.Type.Application); factors= new double[2]; first = application.Operands[0] as Mcd.Type.Product; if ((object)first != null && !first.IsDimensionless) { firstFactor = Mcd.RuntimeOptions.the_unit_system.Normalize(first).Magnitude; } else { firstFactor = 1.0; }  factors[0] = firstFactor;  second = application.Operands[1] as Mcd.Type.Product; if ((object)second != null && !second.IsDimensionless) { secondFactor = Mcd.RuntimeOptions.the_unit_system.Normalize(second).Magnitude; } else { secondFactor = 1.0; }  factors[1] = secondFactor;  return factors; }
    }
}
