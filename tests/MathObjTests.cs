/*
 * Tests MathObj.Evaluate with the single variable x. One theory compares results for precedence,
 * associativity, signs, functions, whitespace and division by zero. The other checks that
 * malformed text throws a message naming the 1-based position.
 */
using System;
using MathParserDataStructures;
using Xunit;

namespace MathParser.v._3.Tests
{
    public class MathObjTests
    {
        private static double Evaluate(string expr, double x)
        {
            // A fresh MathObj for every call means no parse state carries from one case to the
            // next.
            return new MathObj().Evaluate(expr, new[] { 'x' }, new[] { x });
        }

        [Theory]
        [InlineData("2+3*x", 4, 14)]
        [InlineData("10-4-3", 0, 3)]
        [InlineData("8/4/2", 0, 1)]
        [InlineData("(1+x)*2", 2, 6)]
        [InlineData("2^3^2", 0, 512)]
        [InlineData("-x^2", 3, -9)]
        [InlineData("2^-1 + +.5", 0, 1)]
        [InlineData("sin(x)+cos(x)+tan(x)", 0, 1)]
        [InlineData("sqrt(x)*exp(0)*log(exp(2))", 9, 6)]
        [InlineData(" x \r\n * 0.5 ", 3, 1.5)]
        [InlineData("1/x", 0, double.PositiveInfinity)]
        public void EvaluatesWithPrecedenceAndFunctions(string expr, double x, double expected)
        {
            // Precision 9 rounds both values to nine decimals, which absorbs floating error in
            // cases such as log(exp(2)).
            Assert.Equal(expected, Evaluate(expr, x), 9);
        }

        [Theory]
        [InlineData("", 1)]
        [InlineData("y*2", 1)]
        [InlineData("x+", 3)]
        [InlineData("(x", 3)]
        [InlineData("x)", 2)]
        [InlineData("2 3", 3)]
        [InlineData("sin x", 5)]
        public void MalformedInputThrowsWithPosition(string expr, int position)
        {
            Exception ex = Assert.ThrowsAny<Exception>(() => Evaluate(expr, 1));
            Assert.Contains("Expected", ex.Message);
            // The trailing comma keeps, for example, "character 1" from matching "character 12".
            Assert.Contains("character " + position + ",", ex.Message);
        }
    }
}
