/*
 * Calls the Analysis Services stored procedures with sets of tuples that each carry two measures,
 * Sales and a Cost equal to minus Sales. Each returned chart string is checked against the
 * renderer's own Calculate run on the same numbers. One test repeats two different calls 2000
 * times in parallel, so a result leaking from one call into another shows up as a mismatch.
 * Another checks that an empty set makes the procedure return the exception's message instead of
 * throwing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AnalysisServices.AdomdServer;
using SparkLiner;
using Xunit;
using Procedures = SparkRendererAnalysisServer.SparkRendererAnalysisServer;
using Tuple = Microsoft.AnalysisServices.AdomdServer.Tuple;

namespace SparkLiner.Tests
{
    public class AnalysisServerTests
    {
        const string Sales = "[Measures].[Sales]";

        /// <summary>
        /// Each value v becomes one tuple mapping Sales to v and Cost to -v, so SetOf(1, 5, 3)
        /// gives Cost values -1, -5, -3, which is what the columns test expects.
        /// </summary>
        static Set SetOf(params double[] values)
        {
            return new Set(values.Select(v => new Tuple(new Dictionary<string, double> { { Sales, v }, { "[Measures].[Cost]", -v } })));
        }

        [Fact]
        public void CalculateSparkLineChartsTheMeasureOfEachTuple()
        {
            string chart = Procedures.CalculateSparkLine(SetOf(1, 5, 3), new Expression(Sales), (int)SparkLineRenderer.LineTypeValues.Lines, 1);

            // The expected string comes from a renderer left at its defaults, so Lines with factor
            // 1 must match what a freshly built renderer produces.
            Assert.Equal(new SparkLineRenderer().Calculate(new double[] { 1, 5, 3 }), chart);

            // queries on other server threads, each with its own line type, scale factor and values
            string points = Procedures.CalculateSparkLine(SetOf(9, 2, 7, 4), new Expression(Sales), (int)SparkLineRenderer.LineTypeValues.Points, 3);
            // Even indexes repeat the first call's arguments and odd ones repeat the Points
            // call's, so after the parallel run every even entry must equal chart and every odd
            // entry must equal points.
            string[] charts = new string[2000];
            Parallel.For(0, charts.Length, i => charts[i] = i % 2 == 0
                ? Procedures.CalculateSparkLine(SetOf(1, 5, 3), new Expression(Sales), (int)SparkLineRenderer.LineTypeValues.Lines, 1)
                : Procedures.CalculateSparkLine(SetOf(9, 2, 7, 4), new Expression(Sales), (int)SparkLineRenderer.LineTypeValues.Points, 3));
            // This Where overload passes each element's position, so the filter splits entries by
            // index parity, not by their content.
            Assert.All(charts.Where((c, i) => i % 2 == 0), c => Assert.Equal(chart, c));
            Assert.All(charts.Where((c, i) => i % 2 == 1), c => Assert.Equal(points, c));
        }

        [Fact]
        public void CalculateSparkColumnsChartsTheMeasureOfEachTuple()
        {
            string chart = Procedures.CalculateSparkColumns(SetOf(1, 5, 3), new Expression("[Measures].[Cost]"));

            Assert.Equal(new SparkColumnsRenderer().Calculate(new double[] { -1, -5, -3 }), chart);
        }

        [Fact]
        public void FailuresReturnTheMessage()
        {
            // An empty set leaves no value to index. Both procedures return the exception's
            // Message text as their result, so the test compares against the .NET wording.
            Assert.Equal("Index was outside the bounds of the array.", Procedures.CalculateSparkLine(SetOf(), new Expression(Sales), 1, 1));
            Assert.Equal("Index was outside the bounds of the array.", Procedures.CalculateSparkColumns(SetOf(), new Expression(Sales)));
        }
    }
}
