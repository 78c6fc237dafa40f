/*
 * Evaluates a caller's function definition at one point with mXparser: the definition becomes a
 * function, Value binds to argument x, and f(x) is calculated.
 */
using MathParserService.Contracts.Interfaces;

namespace MathParserService
{
    public class MathParser : IMathParser
    {
        public double ParseMathString(string Expression, double Value)
        {
            org.mariuszgromada.math.mxparser.Function f = new org.mariuszgromada.math.mxparser.Function(Expression);
            org.mariuszgromada.math.mxparser.Argument x = new org.mariuszgromada.math.mxparser.Argument("x", Value);

            // The definition must name its function f, e.g. "f(x) = x^2" with Value 3 gives 9.
            org.mariuszgromada.math.mxparser.Expression e = new org.mariuszgromada.math.mxparser.Expression("f(x)", f, x);

            return e.calculate();
        }
    }
}
