// Stand-in for mXparser (org.mariuszgromada.math.mxparser), not served by any package registry here.
// Only what 014 MathParser calls: Function, Argument, Expression.calculate(). The arithmetic is
// handed on to DynamicExpresso (C# expression syntax: x*0.1, (x-40)/2, Math.Round(x)...).
using System;
using DynamicExpresso;

namespace org.mariuszgromada.math.mxparser
{
    public abstract class PrimitiveElement
    {
    }

    /// <summary>
    /// "f(x) = x*0.1", or the body alone ("x*0.1"), taken as f(x).
    /// </summary>
    public class Function : PrimitiveElement
    {
        internal readonly string Name = "f";
        internal readonly string Parameter = "x";
        internal readonly string Body;

        public Function(string functionDefinitionString)
        {
            int eq = functionDefinitionString.IndexOf('=');
            Body = functionDefinitionString.Substring(eq + 1).Trim();
            if (eq > 0)
            {
                string head = functionDefinitionString.Substring(0, eq);
                int open = head.IndexOf('(');
                Name = head.Substring(0, open).Trim();
                Parameter = head.Substring(open + 1, head.IndexOf(')') - open - 1).Trim();
            }
        }

        internal double Calculate(double value)
        {
            return Convert.ToDouble(new Interpreter().SetVariable(Parameter, value).Eval(Body));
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
                    else if (element is Function f)
                        interpreter.SetFunction(f.Name, new Func<double, double>(f.Calculate));
                }
                return Convert.ToDouble(interpreter.Eval(expressionString));
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }
    }
}
