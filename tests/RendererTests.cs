/*
 * Pins the output of each chart renderer for fixed inputs: the glyph string that Calculate returns
 * and, through Runs.Of, the colour runs left in the renderer's Formatters. Each test builds a
 * renderer, sets colour or layout properties, calls Calculate and checks the string and the runs.
 * Several tests compare two renderers' results instead of literal glyphs, which ties the scaled
 * and reference paths to the plain path. Parallel runs are switched off for the whole assembly, so
 * tests that set the static SparkFormattedRenderer.NumberFormatInfo, or write the registry, run
 * one at a time.
 */
using System;
using System.Globalization;
using System.Linq;
using SparkLiner;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SparkLiner.Tests
{
    /// <summary>
    /// Turns renderer output into short strings, so a whole formatting result fits in one
    /// assertion.
    /// </summary>
    static class Runs
    {
        /// <summary>Each formatter as "from,length,colour".</summary>
        public static string Of(SparkFormattedRenderer renderer)
        {
            // Every formatter is cast to StringFormatter. The expected strings treat From as
            // one-based: in the first line test, "1,3,-1" spans all three characters of the chart,
            // with colour -1 because no colour was set.
            return string.Join(" ", renderer.Formatters.Cast<StringFormatter>().Select(f => f.From + "," + f.Length + "," + f.ColorIndex));
        }

        /// <summary>
        /// Builds a string from raw character codes, so a test can state glyphs as the numbers the
        /// renderer computes.
        /// </summary>
        public static string Chars(params int[] codes)
        {
            return new string(codes.Select(c => (char)c).ToArray());
        }
    }

    public class SparkLineRendererTests
    {
        [Fact]
        public void LineGlyphsEncodeBothPositionsOfEachSegment()
        {
            SparkLineRenderer renderer = new SparkLineRenderer();

            string chart = renderer.Calculate(new double[] { 1, 5, 3 });

            // positions 1, 30 and 16: pair 1-30 is code 130 (+20000), pair 30-16 is 3016 (+10000)
            Assert.Equal("+" + Runs.Chars(20130, 13016), chart);
            // With no colours set, the whole chart, leading "+" included, is one uncoloured run.
            Assert.Equal("1,3,-1", Runs.Of(renderer));
        }

        [Fact]
        public void OpenLowHighAndCloseEachColourOnePoint()
        {
            SparkLineRenderer renderer = new SparkLineRenderer();
            renderer.OpenColor = 10;
            renderer.CloseColor = 11;
            renderer.LowColor = 12;
            renderer.HighColor = 13;

            // The nine characters are the "+", one glyph for each of the four segments, and one
            // point glyph for each of the four coloured points.
            string chart = renderer.Calculate(new double[] { 3, 1, 5, 1, 2 });

            // the second low value gets a line only: low and high mark one point each
            Assert.Equal(9, chart.Length);
            // The runs put the open point at character 2, low at 4, high at 6 and close at 9. Each
            // coloured point is its own glyph between the line glyphs.
            Assert.Equal("2,1,10 4,1,12 6,1,13 9,1,11", Runs.Of(renderer));
            // a point glyph is 13100 + position; the low value 1 is position 1
            Assert.Equal((char)13101, chart[3]);
            // chart[3] and chart[5] are zero-based, so they are characters 4 and 6 of the runs
            // above. The high value 5 is the top of the range, position 30, which gives 13130.
            Assert.Equal((char)13130, chart[5]);
        }

        [Fact]
        public void PointsModeSeparatesPointsWithSingleWidth()
        {
            SparkLineRenderer renderer = new SparkLineRenderer();
            renderer.LineType = SparkLineRenderer.LineTypeValues.Points;

            // In Points mode a "+" comes before each point glyph and no line glyphs are drawn. 0
            // and 10 are the range ends, positions 1 and 30.
            Assert.Equal("+" + Runs.Chars(13101) + "+" + Runs.Chars(13130), renderer.Calculate(new double[] { 0, 10 }));
        }

        [Fact]
        public void FlatValuesDrawAtTheBottom()
        {
            SparkLineRenderer renderer = new SparkLineRenderer();

            // With min equal to max, every value maps to position 1. So both segments are the pair
            // 1-1, code 101, with the same +20000 offset as the rising pair in the first test.
            Assert.Equal("+" + Runs.Chars(20101, 20101), renderer.Calculate(new double[] { 4, 4, 4 }));
        }

        [Fact]
        public void AxisIsDrawnInAlternatingStripesOfCombinedGlyphs()
        {
            SparkLineRenderer renderer = new SparkLineRenderer();
            renderer.AxisColor = 5;
            renderer.AxisPeriod = 1;

            string chart = renderer.Calculate(new double[] { 0, 10, 0, 10 });

            // samples 0 and 2 get the thirty-code axis, which OptimizeString folds into one glyph
            Assert.Equal("+\u3b24" + Runs.Chars(20130, 13001) + "\u3b24" + Runs.Chars(20130), chart);
            // Each axis glyph is a one-character run of AxisColor, at characters 2 and 5, just
            // before the segments that start at samples 0 and 2.
            Assert.Equal("2,1,5 5,1,5", Runs.Of(renderer));
        }

        [Fact]
        public void ScaleFactorInterpolatesBetweenValues()
        {
            SparkLineRenderer renderer = new SparkLineRenderer();
            renderer.ScaleFactor = 3;

            // 0, 29 scale up to 0, 9.67, 19.33, 29: positions 1, 11, 20, 30
            Assert.Equal("+" + Runs.Chars(20111, 1120, 12030), renderer.Calculate(new double[] { 0, 29 }));

            // three values averaged in twos: the last group holds the one value left
            SparkLineRenderer down = new SparkLineRenderer();
            down.ScaleFactor = -2;
            // Equality with an unscaled renderer fed 5 and 30 pins both averages: (0 + 10) / 2 =
            // 5, and the final group of one gives 30.
            Assert.Equal(new SparkLineRenderer().Calculate(new double[] { 5, 30 }), down.Calculate(new double[] { 0, 10, 30 }));

            // a single band is placed in the range of the averaged values
            Func<int, SparkLineRenderer> band = scaleFactor => new SparkLineRenderer { NormalBandRangeColor = 7,
                LowerBoundNormalBandRange = new double[] { 10 }, UpperBoundNormalBandRange = new double[] { 20 }, ScaleFactor = scaleFactor };
            // The bounds 10 and 20 are given once. The groups 0,30 / 10,20 / 20 average to 15, 15,
            // 20, so the scaled chart must draw exactly like the unscaled 15, 15, 20 with the same
            // band.
            Assert.Equal(band(1).Calculate(new double[] { 15, 15, 20 }), band(-2).Calculate(new double[] { 0, 30, 10, 20, 20 }));
        }

        [Fact]
        public void ScaledAxisStripesAndRepeatedCharts()
        {
            Func<double[], SparkLineRenderer> striped = references => new SparkLineRenderer { AxisColor = 5, AxisPeriod = 1,
                ReferenceValueColor = 9, ReferenceValue = references };
            // ScaleFactor 2 turns the four values into eight samples, so the axis and reference
            // runs are counted on the scaled series.
            SparkLineRenderer renderer = striped(new double[] { 2, 4, 6, 8 });
            renderer.ScaleFactor = 2;
            double[] values = { 0, 10, 0, 10 };

            string chart = renderer.Calculate(values);
            string runs = Runs.Of(renderer);

            // a period of one sample is two scaled samples: 0-1 and 4-5 get the axis
            Assert.Equal(new[] { 5, 9, 5, 9, 9, 9, 5, 9, 5, 9 }, renderer.Formatters.Cast<StringFormatter>().Select(f => f.ColorIndex).ToArray());
            // Calling Calculate again with the same values must give the same glyphs and runs, so
            // nothing from the first call may pile up in the chart or its formatters.
            Assert.Equal(chart, renderer.Calculate(values));
            Assert.Equal(runs, Runs.Of(renderer));

            // per-sample references after one for all, and points after scaling up
            renderer.ReferenceValue = new double[] { 5 };
            // A chart with one reference for all samples is drawn first. The per-sample list set
            // next must then apply in full.
            renderer.Calculate(new double[] { 1, 2 });
            renderer.ReferenceValue = new double[] { 3, 7, 1, 8 };
            renderer.ScaleFactor = 1;
            renderer.LineType = SparkLineRenderer.LineTypeValues.Points;
            SparkLineRenderer fresh = striped(new double[] { 3, 7, 1, 8 });
            fresh.LineType = SparkLineRenderer.LineTypeValues.Points;
            // The reused renderer, after scaling by 2, a single reference and a switch back to
            // scale 1 with points, must match one built fresh with the final settings.
            Assert.Equal(fresh.Calculate(values), renderer.Calculate(values));
        }

        [Fact]
        public void EmptyOrOversizedValuesThrow()
        {
            SparkLineRenderer renderer = new SparkLineRenderer();
            // An empty series throws IndexOutOfRangeException rather than returning an empty
            // chart.
            Assert.Throws<IndexOutOfRangeException>(() => renderer.Calculate(new double[0]));

            SparkLineRenderer points = new SparkLineRenderer();
            points.LineType = SparkLineRenderer.LineTypeValues.PointsAndLines;
            // With points and lines, MaxChartSize / 2 + 1 values are already too many for one
            // chart.
            Assert.Throws<IndexOutOfRangeException>(() => points.Calculate(Enumerable.Range(0, SparkRenderer.MaxChartSize / 2 + 1).Select(i => (double)(i % 7)).ToArray()));
        }
    }

    public class SparkColumnsRendererTests
    {
        [Fact]
        public void PositiveColumnsGrowFromZero()
        {
            SparkColumnsRenderer renderer = new SparkColumnsRenderer();

            // 1 of 2 is sixteen elements "a".."p": ten fold to one glyph, five to another
            Assert.Equal("\u2711\u2716p+\u2710+", renderer.Calculate(new double[] { 1, 2 }));
            // Columns are uncoloured by default, so the whole six-character chart is one run of
            // -1.
            Assert.Equal("1,6,-1", Runs.Of(renderer));
        }

        [Fact]
        public void NegativeColumnsHangFromTheTop()
        {
            SparkColumnsRenderer renderer = new SparkColumnsRenderer();

            // Negative values use different glyphs from positive ones, but -1 and -2 give the same
            // length as 1 and 2.
            Assert.Equal("o\u2717\u2713+\u2710+", renderer.Calculate(new double[] { -1, -2 }));
        }

        [Fact]
        public void MixedColumnsMeetAtTheZeroBaseline()
        {
            SparkColumnsRenderer renderer = new SparkColumnsRenderer();

            // The three columns take 3, 2 and 3 characters, each ending in "+". The zero column is
            // only "p" and its "+".
            Assert.Equal("\u2711\u2716+p+\u2717\u2713+", renderer.Calculate(new double[] { -1, 0, 1 }));
        }

        [Fact]
        public void ColourPriorityIsOpenCloseHighLowAxisNegativeBar()
        {
            SparkColumnsRenderer renderer = new SparkColumnsRenderer();
            renderer.OpenColor = 1;
            renderer.CloseColor = 2;
            renderer.HighColor = 3;
            renderer.LowColor = 4;
            renderer.BarColor = 5;
            renderer.BarColorNegativeValues = 6;

            renderer.Calculate(new double[] { 0, 8, -4, -2, 1, 8, -4, 3 });

            // First value 0 is open (1), the first 8 is high (3) and the first -4 is low (4). -2
            // is a negative bar (6) and 1 a bar (5). The repeated 8 and -4 fall back to bar
            // colours 5 and 6, since high and low mark one column each. The last value is close
            // (2).
            Assert.Equal(new[] { 1, 3, 4, 6, 5, 5, 6, 2 }, renderer.Formatters.Cast<StringFormatter>().Select(f => f.ColorIndex).ToArray());
        }

        [Fact]
        public void ReferenceValueAddsACharacterAfterItsColumn()
        {
            SparkColumnsRenderer renderer = new SparkColumnsRenderer();
            renderer.ReferenceValueColor = 7;
            renderer.ReferenceValue = new double[] { 10 };

            // the reference widens the range to 0..10; 10 is position 30, code 'A' + 29
            Assert.Equal("a^+", renderer.Calculate(new double[] { 0 }));
            // Only the reference glyph at character 2, right after the column glyph, has a run.
            // The uncoloured column has none.
            Assert.Equal("2,1,7", Runs.Of(renderer));

            // then one reference per column
            renderer.ReferenceValue = new double[] { 0, 10 };
            // With two references, each column carries its own. Reference 0 is position 1, which
            // is 'A' itself.
            Assert.Equal("aA+a^+", renderer.Calculate(new double[] { 0, 0 }));
        }

        [Fact]
        public void EmptyOrOversizedValuesThrow()
        {
            Assert.Throws<IndexOutOfRangeException>(() => new SparkColumnsRenderer().Calculate(new double[0]));
            // Half of MaxChartSize plus one values is already too many for columns.
            Assert.Throws<IndexOutOfRangeException>(() => new SparkColumnsRenderer().Calculate(new double[SparkRenderer.MaxChartSize / 2 + 1]));
        }
    }

    public class SparkWinLoseRendererTests
    {
        [Fact]
        public void NeighbouringRunsOfOneColourMerge()
        {
            SparkWinLoseRenderer renderer = new SparkWinLoseRenderer();
            renderer.WinWhiskerColor = 3;
            renderer.TieWhiskerColor = 4;
            renderer.LoseWhiskerColor = 5;

            // Wins, ties and losses draw as "+", "O" and "-".
            Assert.Equal("++O-+", renderer.Calculate(new double[] { 1, 1, 0, -1, 2 }));
            // The two leading wins share the run 1,2 because neighbouring runs of the same colour
            // merge.
            Assert.Equal("1,2,3 3,1,4 4,1,5 5,1,3", Runs.Of(renderer));
            // ColorIndexList holds each colour used once, even though colour 3 has two runs.
            Assert.Equal(new[] { 3, 4, 5 }, renderer.Formatters.ColorIndexList.ToArray());
        }

        [Fact]
        public void UncolouredOutcomesGetNoRunUnlessNothingIsColoured()
        {
            SparkWinLoseRenderer renderer = new SparkWinLoseRenderer();
            renderer.LoseWhiskerColor = 5;

            Assert.Equal("+-O", renderer.Calculate(new double[] { 1, -1, 0 }));
            // Only the loss at character 2 gets a run. Wins and ties with no colour get none.
            Assert.Equal("2,1,5", Runs.Of(renderer));

            SparkWinLoseRenderer plain = new SparkWinLoseRenderer();
            Assert.Equal("", plain.Calculate(new double[0]));
            // An empty series returns "" here instead of throwing. With nothing coloured, a single
            // run of -1 with length 0 remains.
            Assert.Equal("1,0,-1", Runs.Of(plain));
        }
    }

    public class SparkBarRendererTests
    {
        [Fact]
        public void SegmentsShareTheWidthAndCarryTheRemainder()
        {
            // The label text depends on this static format. It is set to the invariant culture so
            // the label reads "4.0" on any machine.
            SparkFormattedRenderer.NumberFormatInfo = CultureInfo.InvariantCulture.NumberFormat;
            SparkBarRenderer renderer = new SparkBarRenderer();
            renderer.Colors = new[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            renderer.Width = 10;

            // quarters of 10: 2 (carry .5), 3, 2 (carry .5), and the last pads to 10
            Assert.Equal("cccccccccc 4.0", renderer.Calculate(new double[] { 1, 1, 1, 1 }));
            // The fifth run covers the space and the label, characters 11 to 14.
            Assert.Equal("1,2,1 3,3,2 6,2,3 8,3,4 11,4,1", Runs.Of(renderer));
            // That fifth formatter is flagged as the data label and carries its font name.
            Assert.True(renderer.Formatters[4].IsDataLabel);
            Assert.Equal("Arial", renderer.Formatters[4].FontName);

            // colours not given keep their defaults
            SparkBarRenderer few = new SparkBarRenderer();
            few.Colors = new[] { 3, 4 };
            few.Width = 4;
            few.DataLabelAlignment = SparkFormattedRenderer.DataLabelAlignmentType.NoDataLabel;
            Assert.Equal("cccc", few.Calculate(new double[] { 1, 1, 1, 1 }));
            // Width 4 over four equal values gives one character each. Only two colours are given,
            // so the last two segments keep colour 0 and merge into the run 3,2.
            Assert.Equal("1,1,3 2,1,4 3,2,0", Runs.Of(few));
        }

        [Fact]
        public void LeftLabelUsesItsFormatAndColour()
        {
            SparkFormattedRenderer.NumberFormatInfo = CultureInfo.InvariantCulture.NumberFormat;
            SparkBarRenderer renderer = new SparkBarRenderer();
            renderer.Colors = new[] { 9, 9, 9, 9, 9, 9, 9, 9 };
            renderer.Width = 4;
            renderer.DataLabelAlignment = SparkFormattedRenderer.DataLabelAlignmentType.AlignLeft;
            renderer.DataLabelFormatString = "0.00";
            renderer.DataLabelColor = 3;

            // negative values count by their magnitude, and the caller's values stay
            double[] values = { -1, 2 };
            // The label sums magnitudes, |-1| + 2 = 3, in the "0.00" format. It comes first with
            // its trailing space, as the run 1,5 in DataLabelColor, and the bar follows at
            // character 6.
            Assert.Equal("3.00 cccc", renderer.Calculate(values));
            Assert.Equal("1,5,3 6,4,9", Runs.Of(renderer));
            Assert.Equal(-1, values[0]);
        }

        [Fact]
        public void ZeroBarsAndMonochrome()
        {
            SparkBarRenderer zero = new SparkBarRenderer();
            zero.ShowZeroBars = true;
            zero.DataLabelAlignment = SparkFormattedRenderer.DataLabelAlignmentType.NoDataLabel;
            zero.Colors[0] = 6;
            // With ShowZeroBars, two zeros still draw one bar character in the first colour.
            Assert.Equal("c", zero.Calculate(new double[] { 0, 0 }));
            Assert.Equal("1,1,6", Runs.Of(zero));

            // all zeros draw no bar, and the next chart has its width again
            SparkBarRenderer next = new SparkBarRenderer();
            next.Width = 4;
            next.DataLabelAlignment = SparkFormattedRenderer.DataLabelAlignmentType.NoDataLabel;
            Assert.Equal("", next.Calculate(new double[] { 0, 0 }));
            Assert.Equal("cccc", next.Calculate(new double[] { 1, 1 }));

            SparkBarRenderer monochrome = new SparkBarRenderer();
            monochrome.Monochrome = true;
            // Monochrome draws one character per whole unit of the single value: 7.9 gives seven,
            // and -3 gives three by its magnitude.
            Assert.Equal("ccccccc", monochrome.Calculate(new double[] { 7.9 }));
            Assert.Equal("ccc", monochrome.Calculate(new double[] { -3 }));
        }

        [Fact]
        public void EmptyOrOversizedValuesThrow()
        {
            Assert.Throws<IndexOutOfRangeException>(() => new SparkBarRenderer().Calculate(new double[0]));
            // Bars throw only past MaxChartSize values, where lines and columns throw past half of
            // it.
            Assert.Throws<IndexOutOfRangeException>(() => new SparkBarRenderer().Calculate(new double[SparkRenderer.MaxChartSize + 1]));
        }
    }

    public class SparkPieRendererTests
    {
        [Fact]
        public void TwentySliceCharactersAreSpreadOverTheValues()
        {
            SparkPieRenderer renderer = new SparkPieRenderer();
            renderer.Colors = new[] { 3, 4, 5, 6, 7, 8, 9, 10 };

            double[] values = { 1, 1, 1 };
            Assert.Equal("abcdefghijklmnopqrst+", renderer.Calculate(values));
            // Three equal values split the twenty slice characters as 6, 7 and 7 in the first
            // three colours. The trailing "+" is a separate run at character 21.
            Assert.Equal("1,6,3 7,7,4 14,7,5 21,1,1", Runs.Of(renderer));
            // values[0] is unchanged, so Calculate does not write into the caller's array.
            Assert.Equal(1, values[0]);

            // no share to slice
            Assert.Equal("+", renderer.Calculate(new double[] { 0, 0 }));
        }

        [Fact]
        public void MonochromeDrawsTheFirstValueAsAShare()
        {
            SparkPieRenderer renderer = new SparkPieRenderer();
            renderer.Monochrome = true;
            // A monochrome share of 0.25 draws "A" and then five slice characters, a quarter of
            // twenty.
            Assert.Equal("Aabcde+", renderer.Calculate(new double[] { 0.25 }));

            SparkPieRenderer full = new SparkPieRenderer();
            full.Monochrome = true;
            // A first value of 3 draws exactly the full Elements string, so shares above one stop
            // at the whole pie.
            Assert.Equal("A" + SparkPieRenderer.Elements + "+", full.Calculate(new double[] { 3 }));
        }

        [Fact]
        public void EmptyValuesThrow()
        {
            Assert.Throws<IndexOutOfRangeException>(() => new SparkPieRenderer().Calculate(new double[0]));
        }
    }

    public class BulletGraphRendererTests
    {
        /// <summary>
        /// Ranges 0, 50, 80 and 100 bound three bands over 20 cells. The band runs use the first
        /// three colours.
        /// </summary>
        static BulletGraphRenderer Graph()
        {
            BulletGraphRenderer renderer = new BulletGraphRenderer();
            renderer.QualitativeRanges = new double[] { 0, 50, 80, 100 };
            renderer.Colors = new[] { 1, 2, 3, 4, 5 };
            renderer.Width = 20;
            return renderer;
        }

        [Fact]
        public void BandsTakeTheirShareOfWidth()
        {
            BulletGraphRenderer renderer = Graph();

            Assert.Equal(new string('c', 20), renderer.Calculate(0));
            // 50 of 100 is 10 cells, 30 is 6 and 20 is 4.
            Assert.Equal("1,10,1 11,6,2 17,4,3", Runs.Of(renderer));
        }

        [Fact]
        public void ReferenceMarkTakesTheCellOfItsValue()
        {
            BulletGraphRenderer renderer = Graph();
            renderer.ReferenceValue = 75;
            renderer.ReferenceValueColor = 9;

            renderer.Calculate(0);

            // 75 of 100 over 20 cells falls in cell 16. The reference takes that cell from the
            // middle band, which keeps 5 cells.
            Assert.Equal("1,10,1 11,5,2 16,1,9 17,4,3", Runs.Of(renderer));
        }

        [Fact]
        public void PerformanceBarFillsUpToItsValue()
        {
            BulletGraphRenderer renderer = Graph();
            renderer.PerformanceColor = 7;

            string chart = renderer.Calculate(25);

            // Performance cells draw as "de" pairs in place of "c", so the chart grows longer than
            // Width.
            Assert.Equal(string.Concat(Enumerable.Repeat("de", 6)) + new string('c', 14), chart);
            // Each "de" pair splits into a band-colour run and a PerformanceColor run.
            Assert.Equal("1,1,1 2,1,7 3,1,1 4,1,7", string.Join(" ", Runs.Of(renderer).Split(' ').Take(4)));
        }

        [Fact]
        public void PerformanceDotMarksCellsNearItsValue()
        {
            BulletGraphRenderer renderer = Graph();
            renderer.BulletGraphType = BulletGraphRenderer.BulletGraphTypeType.PerformanceDot;
            renderer.PerformanceColor = 7;

            // cells 8 to 12 lie within two cells of 50
            Assert.Equal(new string('c', 8) + "dededede" + "de" + new string('c', 7), renderer.Calculate(50));
        }

        [Fact]
        public void FewerThanTwoRangesThrow()
        {
            BulletGraphRenderer renderer = Graph();
            renderer.QualitativeRanges = new double[] { 10 };
            // One range cannot bound a band. Null ranges fail the same way, both with
            // IndexOutOfRangeException.
            Assert.Throws<IndexOutOfRangeException>(() => renderer.Calculate(1));

            renderer.QualitativeRanges = null;
            Assert.Throws<IndexOutOfRangeException>(() => renderer.Calculate(1));
        }
    }
}
