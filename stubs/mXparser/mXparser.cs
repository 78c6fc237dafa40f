// Stand-in for mXparser (org.mariuszgromada.math.mxparser), not served by any package registry here.
// Only what MathParser calls: Function("f(x) = body"), Argument, Expression("f(x)", f, x).calculate().
// The arithmetic is handed on to DynamicExpresso, numbers as double (1/10*x, (x-40)/2), a^b the power.
using System;
using System.Text.RegularExpressions;
using DynamicExpresso;

namespace org.mariuszgromada.math.mxparser
{
    public abstract class PrimitiveElement
    {
    }

    /// <summary>
    /// "f(x) = x*0.1"; any other text (a body alone, "y = x*2") defines nothing, and calculate()
    /// gives NaN.
    /// </summary>
    public class Function : PrimitiveElement
    {
        internal readonly string Name;
        internal readonly string Parameter;
        internal readonly string Body;

        public Function(string functionDefinitionString)
        {
            Match definition = Regex.Match(functionDefinitionString ?? string.Empty, @"^\s*(\w+)\s*\(\s*(\w+)\s*\)\s*=(.+)$");
            if (definition.Success)
            {
                Name = definition.Groups[1].Value;
                Parameter = definition.Groups[2].Value;
                Body = definition.Groups[3].Value;
            }
        }

        internal double Calculate(double value)
        {
            return Expression.Evaluate(new Interpreter().SetVariable(Parameter, value), Body);
        }
    }

    public class Argument : PrimitiveElement
    {
        internal readonly string Name;
        internal readonly double Value;

        public Argument(string argumentName, double argumentValue)
        {
            Name = argumentName;
            Value = argumentValue;
        }
    }

    public class Expression
    {
        private readonly string expressionString;
        private readonly PrimitiveElement[] elements;

        public Expression(string expressionString, params PrimitiveElement[] elements)
        {
            this.expressionString = expressionString;
            this.elements = elements;
        }

        /// <summary>
        /// Like mXparser, gives NaN instead of throwing when the expression cannot be evaluated.
        /// </summary>
        public double calculate()
        {
            try
            {
                Interpreter interpreter = new Interpreter();
                foreach (PrimitiveElement element in elements)
                {
                    if (element is Argument a)
                        interpreter.SetVariable(a.Name, a.Value);
                    else if (element is Function f && f.Body != null)
                        interpreter.SetFunction(f.Name, new Func<double, double>(f.Calculate));
                }
                return Evaluate(interpreter, expressionString);
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }

        internal static double Evaluate(Interpreter interpreter, string text)
        {
            return Convert.ToDouble(interpreter.SetDefaultNumberType(DefaultNumberType.Double).Eval(powers(text)));
        }

        /// <summary>
        /// a^b as Math.Pow(a,b), the rightmost first, so 2^3^2 is 2^9; the right operand keeps its
        /// sign, the left one not (-2^2 is -4).
        /// </summary>
        private static string powers(string text)
        {
            for (int at; (at = text.LastIndexOf('^')) >= 0;)
            {
                int start = operand(text, at - 1, -1) + 1, end = operand(text, at + 1, 1);
                text = text.Substring(0, start) + "Math.Pow(" + text.Substring(start, at - start) + "," + text.Substring(at + 1, end - at - 1) + ")" + text.Substring(end);
            }
            return text;
        }

        /// <summary>
        /// From i in direction step (1 or -1): the index of the first character past the operand,
        /// which is a number, a name, a call or a part in parentheses.
        /// </summary>
        private static int operand(string text, int i, int step)
        {
            while (i >= 0 && i < text.Length && text[i] == ' ')
                i += step;
            if (step > 0 && i < text.Length && (text[i] == '-' || text[i] == '+'))
                i++;
            for (int depth = 0; i >= 0 && i < text.Length; i += step)
            {
                depth += text[i] == '(' ? step : text[i] == ')' ? -step : 0;
                if (depth < 0 || depth == 0 && "+-*/^, ".IndexOf(text[i]) >= 0)
                    break;
            }
            return i;
        }
    }
}
