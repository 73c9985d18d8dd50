/*
 * Evaluates an arithmetic expression text by recursive descent, one grammar level per method:
 * Evaluate stores the text, a zero position and the variables in fields, then ParseSum calls
 * ParseProduct, ParseUnary, ParsePower and ParsePrimary, and ParsePrimary returns to ParseSum for
 * parentheses and function arguments. Every level reads through Peek, which skips whitespace, and
 * consumes characters by advancing the shared _pos. Errors come from Expected as FormatException
 * messages that give a 1-based position. The fields hold one evaluation's state, so calls on one
 * instance must not overlap.
 */
using System;
using System.Globalization;

namespace MathParserDataStructures
{
    public class MathObj
    {
        private string _expr;
        /// <summary>
        /// Index of the next unread character; each parse method returns with it just past what it
        /// consumed.
        /// </summary>
        private int _pos;
        /// <summary>
        /// Parallel to _values: the first matching entry in _paras picks the value, so _values must
        /// be at least as long.
        /// </summary>
        private char[] _paras;
        private double[] _values;

        // paras[k] names a variable whose value is values[k]
        public double Evaluate(string expr, char[] paras, double[] values)
        {
            _expr = expr;
            _pos = 0;
            _paras = paras;
            _values = values;
            double result = ParseSum();
            // Input left over after a complete sum is an error, e.g. "x)" reports character 2 and
            // "2 3" reports character 3.
            if (Peek() != '\0') throw Expected("an operator or the end");
            return result;
        }

        // sum: product (('+' | '-') product)*
        private double ParseSum()
        {
            double value = ParseProduct();
            while (Peek() == '+' || Peek() == '-')
            {
                // The operator is consumed before its right operand is parsed, and the loop folds
                // left to right: 10-4-3 = (10-4)-3 = 3.
                if (_expr[_pos++] == '+') value += ParseProduct();
                else value -= ParseProduct();
            }
            return value;
        }

        // product: unary (('*' | '/') unary)*
        private double ParseProduct()
        {
            double value = ParseUnary();
            while (Peek() == '*' || Peek() == '/')
            {
                // This is double division, so x/0 yields infinity or NaN instead of throwing.
                if (_expr[_pos++] == '*') value *= ParseUnary();
                else value /= ParseUnary();
            }
            return value;
        }

        // unary: ('+' | '-') unary | power
        private double ParseUnary()
        {
            if (Peek() == '+' || Peek() == '-')
            {
                // The recursion allows stacked signs such as "--x". The sign applies to the whole
                // power, so -x^2 with x=3 gives -9.
                return _expr[_pos++] == '-' ? -ParseUnary() : ParseUnary();
            }
            return ParsePower();
        }

        // power: primary ('^' unary)?, so '^' is right-associative and binds tighter than unary minus
        private double ParsePower()
        {
            double value = ParsePrimary();
            if (Peek() != '^') return value;
            _pos++;
            // The exponent goes through ParseUnary, which can reach ParsePower again, so 2^3^2 =
            // 2^9 = 512 and 2^-1 = 0.5.
            return Math.Pow(value, ParseUnary());
        }

        // primary: number | variable | function '(' sum ')' | '(' sum ')'
        private double ParsePrimary()
        {
            char c = Peek();
            int start = _pos;
            if (char.IsDigit(c) || c == '.')
            {
                while (_pos < _expr.Length && (char.IsDigit(_expr[_pos]) || _expr[_pos] == '.')) _pos++;
                double number;
                // With the invariant culture, '.' is the decimal separator in every locale, and
                // ".5" reads as 0.5. A scan such as "1.2.3" fails here.
                if (!double.TryParse(_expr.Substring(start, _pos - start), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
                {
                    // Rewinding makes the message point at the first character of the bad number.
                    _pos = start;
                    throw Expected("a number");
                }
                return number;
            }
            if (char.IsLetter(c))
            {
                while (_pos < _expr.Length && char.IsLetter(_expr[_pos])) _pos++;
                string name = _expr.Substring(start, _pos - start);
                // Only one-letter names can be variables, so "xx" goes to the function lookup and
                // is not read as x*x.
                int index = name.Length == 1 ? Array.IndexOf(_paras, c) : -1;
                if (index >= 0) return _values[index];
                Func<double, double> function = Function(name);
                if (function == null)
                {
                    // Rewinding places the error at the name's start, e.g. "y*2" reports character
                    // 1.
                    _pos = start;
                    throw Expected("a variable or one of sin, cos, tan, sqrt, exp, log");
                }
                // For "sin x", Peek skips the blank, so the message reports character 5, which
                // holds 'x'.
                if (Peek() != '(') throw Expected("'('");
                return function(ParseParenthesis());
            }
            if (c == '(') return ParseParenthesis();
            // Empty input and stray operators land here, e.g. "" gives "the end" at character 1
            // and "x+" gives character 3.
            throw Expected("a number, a variable, a function or '('");
        }

        /// <summary>
        /// Callers have already seen '(' through Peek, so the increment skips exactly that
        /// character. For "(x", the missing ')' is reported at character 3.
        /// </summary>
        private double ParseParenthesis()
        {
            _pos++;
            double value = ParseSum();
            if (Peek() != ')') throw Expected("')'");
            _pos++;
            return value;
        }

        /// <summary>
        /// Names are case-sensitive. A null result makes ParsePrimary report an unknown name.
        /// </summary>
        private static Func<double, double> Function(string name)
        {
            switch (name)
            {
                case "sin": return Math.Sin;
                case "cos": return Math.Cos;
                case "tan": return Math.Tan;
                case "sqrt": return Math.Sqrt;
                case "exp": return Math.Exp;
                case "log": return Math.Log;
                default: return null;
            }
        }

        // skips blanks and line breaks, and gives the next character or '\0' at the end
        private char Peek()
        {
            while (_pos < _expr.Length && char.IsWhiteSpace(_expr[_pos])) _pos++;
            return _pos < _expr.Length ? _expr[_pos] : '\0';
        }

        private Exception Expected(string what)
        {
            string found = _pos < _expr.Length ? "'" + _expr[_pos] + "'" : "the end";
            return new FormatException("Expected " + what + " at character " + (_pos + 1) + ", found " + found + ".");
        }
    }
}
