/*
 * Exercises the add-in's Connect object through the AddIn helper, whose using block starts the
 * add-in and whose disposal shuts it down, so settings written at shutdown can be read by the next
 * instance. The start tests check the toolbar, its saved position and the startup tutorial. The
 * formula tests call the worksheet functions Connect exposes and then run App.Calculate, which is
 * when coloured charts are drawn into their chart cells. Several tests set the static
 * Connect.EditionType and IsInRenderMode, so their values carry over to whatever runs next in the
 * same process.
 */
using System;
using System.Linq;
using Microsoft.Office.Core;
using Microsoft.Win32;
using Xunit;

namespace SparkLiner.Tests
{
    /// <summary>
    /// Covers what happens when the add-in starts and shuts down: the toolbar it builds, where that
    /// toolbar is placed, and whether the tutorial opens.
    /// </summary>
    public class ConnectStartTests
    {
        [Fact]
        public void StartBuildsTheToolbarAndMonochromeFormulasChartTheirNumbers()
        {
            using (AddIn addIn = new AddIn())
            {
                // The add-in's Object must be the Connect instance itself, so a caller going
                // through Object reaches the same worksheet functions as addIn.Connect.
                Assert.Same(addIn.Connect, addIn.Object);
                // The captions are compared in order, so reordering the toolbar buttons breaks
                // this assertion.
                Assert.Equal(new[] { "Chart Wizard", "Convert", "Color Palette", "Design Mode" },
                    addIn.Toolbar.Controls.Cast<CommandBarButton>().Select(b => b.Caption).ToArray());
                Assert.True(addIn.Toolbar.Visible);

                // Values arrive as one string split on '#', so "1#5#3" gives {1, 5, 3}; the
                // monochrome formula returns the same text a default SparkLineRenderer produces
                // for those numbers.
                Assert.Equal(new SparkLineRenderer().Calculate(new double[] { 1, 5, 3 }),
                    addIn.Connect.SparkLine("1#5#3", "[Book1]Sheet1!$B$2", 1, 1, false, 0, false, 0));
            }
        }

        [Fact]
        public void ShutdownSavesTheToolbarPositionAndTheNextStartRestoresIt()
        {
            // The position is only saved when this block disposes the add-in, so the values must
            // be set inside it.
            using (AddIn first = new AddIn())
            {
                first.Toolbar.Position = MsoBarPosition.msoBarLeft;
                first.Toolbar.Left = 40;
                first.Toolbar.Top = 70;
                first.Toolbar.RowIndex = 2;
            }

            // A fresh add-in must read back all four placement values, including the docking side
            // and the row index.
            using (AddIn second = new AddIn())
            {
                Assert.Equal(MsoBarPosition.msoBarLeft, second.Toolbar.Position);
                Assert.Equal(40, second.Toolbar.Left);
                Assert.Equal(70, second.Toolbar.Top);
                Assert.Equal(2, second.Toolbar.RowIndex);
            }
        }

        [Fact]
        public void TheTutorialShowsAtStartupUntilItsBoxIsUnticked()
        {
            // The constructor argument is an answer script: steps are separated by ';', and a bare
            // control name clicks or toggles that control, so this unticks the startup box and
            // then closes the tutorial.
            using (AddIn addIn = new AddIn("checkBoxShowAtStartup;Close"))
            {
                // Single also proves the tutorial was the only dialog shown during startup.
                Assert.StartsWith("MicroCharts Tutorial", addIn.Dialogs.Single());
            }

            // After disposal the unticked box is stored under the current user's registry key as
            // 0.
            object stored = Registry.CurrentUser.OpenSubKey(@"Software\MeldeTra Systems\MicroCharts\1.0.0\Tutorial").GetValue("OpenTutorialOnStartup");
            Assert.Equal(0, stored);
        }
    }
}

namespace SparkLiner.Tests
{
    /// <summary>
    /// Covers the worksheet functions: coloured formulas, which register a chart that is drawn on
    /// calculate, and monochrome formulas, which return the chart text directly.
    /// </summary>
    public class ConnectFormulaTests
    {
        /// <summary>
        /// The cell that holds the formula, in the external [Book]Sheet!$col$row form the functions
        /// expect; the chart is drawn into a different cell.
        /// </summary>
        const string Formula = "[Book1]Sheet1!$A$1";

        [Fact]
        public void ColouredFormulasDrawTheirChartIntoTheChartCellOnCalculate()
        {
            using (AddIn addIn = new AddIn())
            {
                // Coloured formulas need the Professional edition; otherwise they return the
                // placeholder checked in the next test.
                Connect.EditionType = ChooseEditionDialog.EditionType.Professional;
                Connect c = addIn.Connect;

                // Each coloured formula returns only a brace-wrapped placeholder, and -1 is passed
                // in colour slots that take no colour.
                Assert.Equal("{CMicroLine}", c.ColoredSparkLine("1#5#3", "[Book1]Sheet1!$B$1", Formula, 3, -1, -1, -1, 1, 1, -1, 4, -1, -1, -1, null, null, null, -1, false, 0, false, 0));
                Assert.Equal("{CMicroColumns}", c.ColoredSparkColumns("1#-2#3", "[Book1]Sheet1!$B$2", Formula, 5, 6, -1, -1, -1, -1, -1, -1, -1, null, -1, false, 0, false, 0));
                Assert.Equal("{CMicroWinLose}", c.ColoredSparkWinLose("1#-1#0", "[Book1]Sheet1!$B$3", Formula, 3, 4, 5));
                Assert.Equal("{CMicroBar}", c.ColoredSparkBar("1#3", "[Book1]Sheet1!$B$4", Formula, 3, 4, 5, 6, 7, 8, 9, 10, 8, 0, -1, "0.0", "Arial", 8, false));
                Assert.Equal("{CMicroPie}", c.ColoredSparkPie("1#1", "[Book1]Sheet1!$B$5", Formula, 3, 4, 5, 6, 7, 8, 9, 10));
                Assert.Equal("{BulletGraph}", c.BulletGraph("60", "[Book1]Sheet1!$B$6", Formula, 7, 1, 2, 3, 4, 5, "0#50#100", 10, 0, -1, 0, -1, 0));

                // Calculating draws every registered chart into its chart cell.
                addIn.App.Calculate();

                // Each expected renderer is set up with the same colours the formula above was
                // given, for example line colour 3 and close colour 4 for the line in B1.
                Check(addIn, "B1", new SparkLineRenderer { LineColor = 3, CloseColor = 4 }, r => r.Calculate(new double[] { 1, 5, 3 }));
                Check(addIn, "B2", new SparkColumnsRenderer { BarColor = 5, BarColorNegativeValues = 6 }, r => r.Calculate(new double[] { 1, -2, 3 }));
                Check(addIn, "B3", new SparkWinLoseRenderer { WinWhiskerColor = 3, LoseWhiskerColor = 4, TieWhiskerColor = 5 }, r => r.Calculate(new double[] { 1, -1, 0 }));
                Check(addIn, "B4", new SparkBarRenderer { Colors = new[] { 3, 4, 5, 6, 7, 8, 9, 10 }, Width = 8, DataLabelAlignment = SparkFormattedRenderer.DataLabelAlignmentType.NoDataLabel }, r => r.Calculate(new double[] { 1, 3 }));
                Check(addIn, "B5", new SparkPieRenderer { Colors = new[] { 3, 4, 5, 6, 7, 8, 9, 10 } }, r => r.Calculate(new double[] { 1, 1 }));
                // The bullet graph's "0#50#100" is split into qualitative ranges {0, 50, 100}, and
                // 60 is the single measured value.
                Check(addIn, "B6", new BulletGraphRenderer { Colors = new[] { 1, 2, 3, 4, 5 }, QualitativeRanges = new double[] { 0, 50, 100 }, Width = 10, PerformanceColor = 7 }, r => r.Calculate(60));
                // the formula's own cell keeps what the formula returned
                Assert.Null(addIn.Cell("A1").Value2);
            }
        }

        /// <summary>
        /// The chart cell holds the renderer's text in its font, with each of its coloured runs.
        /// </summary>
        static void Check<T>(AddIn addIn, string cell, T renderer, Func<T, string> calculate) where T : SparkFormattedRenderer
        {
            // The chart cell must hold exactly the text the renderer computes.
            Assert.Equal(calculate(renderer), addIn.Cell(cell).Value2);
            // FontName is a static field on each renderer type, so it is read by reflection
            // because the generic T cannot reach it directly.
            Assert.Equal((string)typeof(T).GetField("FontName").GetValue(null), addIn.Cell(cell).Font.Name);
            // Each run string has the form "from,length colour n font ..."; cutting it at " font"
            // leaves only the position and the colour to compare.
            string[] drawn = addIn.Cell(cell).Runs.Select(r => r.Substring(0, r.IndexOf(" font", StringComparison.Ordinal))).ToArray();
            foreach (StringFormatter formatter in renderer.Formatters)
            {
                // A formatter with ColorIndex -1 carries no colour, so no run is expected for it.
                if (formatter.ColorIndex != -1)
                    Assert.Contains(formatter.From + "," + formatter.Length + " colour " + formatter.ColorIndex, drawn);
            }
        }

        /// <summary>
        /// A coloured formula returns a placeholder and draws nothing in three cases: the basic
        /// edition, design mode, and render mode.
        /// </summary>
        [Fact]
        public void ColouredFormulasReturnTheirPlaceholderInBasicEditionDesignAndRenderMode()
        {
            using (AddIn addIn = new AddIn())
            {
                Connect c = addIn.Connect;
                Assert.Equal("{Only in Professional Edition}", c.ColoredSparkWinLose("1", "[Book1]Sheet1!$B$3", Formula, 3, 4, 5));

                // Clicking the button toggles design mode, and its caption changes to say how to
                // leave it.
                addIn.Click("Design Mode");
                Assert.Equal("Exit Design Mode", addIn.Toolbar.Controls.Cast<CommandBarButton>().Last().Caption);
                Assert.Equal("{Design mode is on!}", c.ColoredSparkPie("1", "[Book1]Sheet1!$B$3", Formula, 3, 4, 5, 6, 7, 8, 9, 10));
                addIn.Click("Exit Design Mode");

                Connect.EditionType = ChooseEditionDialog.EditionType.Professional;
                // Render mode still returns the chart placeholder but, as the calculation below
                // shows, registers no chart.
                Connect.IsInRenderMode = true;
                Assert.Equal("{BulletGraph}", c.BulletGraph("1", "[Book1]Sheet1!$B$3", Formula, 7, 1, 2, 3, 4, 5, "0#100", 10, 0, -1, 0, -1, 0));
                Connect.IsInRenderMode = false;

                // nothing was registered, so a calculation draws nothing
                addIn.App.Calculate();
                Assert.Null(addIn.Cell("B3").Value2);
            }
        }

        /// <summary>
        /// A chart registered before design mode is switched on is dropped rather than drawn when
        /// the calculation comes.
        /// </summary>
        [Fact]
        public void DesignModeDiscardsPendingChartsOnCalculate()
        {
            using (AddIn addIn = new AddIn())
            {
                Connect.EditionType = ChooseEditionDialog.EditionType.Professional;
                // Registered while design mode is off, so only the later switch can stop it from
                // being drawn.
                addIn.Connect.ColoredSparkWinLose("1#-1", "[Book1]Sheet1!$B$3", Formula, 3, 4, 5);
                addIn.Click("Design Mode");
                addIn.App.Calculate();
                Assert.Null(addIn.Cell("B3").Value2);
            }
        }

        /// <summary>
        /// Shows how a value list becomes numbers: "1.5#x#3" gives {1.5, 0, 3} because the
        /// unreadable "x" counts as 0; null gives {0}; and "#" splits into two empty parts, giving
        /// {0, 0}.
        /// </summary>
        [Fact]
        public void ValueListsParseInExcelsCultureWithUnreadablePartsAsZero()
        {
            using (AddIn addIn = new AddIn())
            {
                Connect c = addIn.Connect;
                Assert.Equal(new SparkColumnsRenderer().Calculate(new double[] { 1.5, 0, 3 }), c.SparkColumns("1.5#x#3", "[Book1]Sheet1!$B$1", false, 0, false, 0));
                Assert.Equal(new SparkColumnsRenderer().Calculate(new double[] { 0 }), c.SparkColumns(null, "[Book1]Sheet1!$B$1", false, 0, false, 0));
                Assert.Equal(new SparkWinLoseRenderer().Calculate(new double[] { 0, 0 }), c.SparkWinLose("#", "[Book1]Sheet1!$B$1"));
            }
        }

        /// <summary>
        /// Monochrome formulas return their chart text, which the test writes into the cells, and a
        /// later calculation only sets each cell's chart font.
        /// </summary>
        [Fact]
        public void MonochromeFormulasReturnTheirChartAndGetTheChartFontOnCalculate()
        {
            using (AddIn addIn = new AddIn())
            {
                Connect c = addIn.Connect;
                // The two flag and value pairs set the axis: minimum -2 and maximum 4, which
                // matches the renderer built below.
                addIn.Cell("B1").Value2 = c.SparkColumns("1#2", "[Book1]Sheet1!$B$1", true, -2, true, 4);
                addIn.Cell("B2").Value2 = c.SparkWinLose("1#-1", "[Book1]Sheet1!$B$2");
                // Pie and bar take a single number rather than a '#' list.
                addIn.Cell("B3").Value2 = c.SparkPie(0.5, "[Book1]Sheet1!$B$3");
                addIn.Cell("B4").Value2 = c.SparkBar(3.9, "[Book1]Sheet1!$B$4");

                SparkColumnsRenderer columns = new SparkColumnsRenderer { Minimum = -2, Maximum = 4 };
                Assert.Equal(columns.Calculate(new double[] { 1, 2 }), addIn.Cell("B1").Value2);
                Assert.Equal("+-", addIn.Cell("B2").Value2);
                Assert.Equal("Aabcdefghij+", addIn.Cell("B3").Value2);
                Assert.Equal("ccc", addIn.Cell("B4").Value2);

                // After calculating, each cell's font must be that chart type's font, in cell
                // order.
                addIn.App.Calculate();
                Assert.Equal(new[] { "Micro Column Charts", "Micro WinLose Charts", "Micro Pie Charts", "Micro Bar Charts" },
                    new[] { "B1", "B2", "B3", "B4" }.Select(a => (string)addIn.Cell(a).Font.Name).ToArray());
                // The calculation changes the font but leaves the pie's text unchanged.
                Assert.Equal("Aabcdefghij+", addIn.Cell("B3").Value2);
            }
        }

        /// <summary>
        /// When the chart text cannot be computed, the formula returns "#" instead of throwing, for
        /// both monochrome and coloured formulas.
        /// </summary>
        [Fact]
        public void FormulasReturnAnErrorMarkWhenTheChartCannotBeCalculated()
        {
            using (AddIn addIn = new AddIn())
            {
                Connect c = addIn.Connect;
                // 600 digits from 0 to 8 joined by '#' form a list too long to chart.
                string many = string.Join("#", Enumerable.Range(0, 600).Select(i => (i % 9).ToString()));
                Assert.Equal("#", c.SparkLine(many, "[Book1]Sheet1!$B$1", 2, 1, false, 0, false, 0));
                Assert.Equal("#", c.SparkColumns(many, "[Book1]Sheet1!$B$1", false, 0, false, 0));

                Connect.EditionType = ChooseEditionDialog.EditionType.Professional;
                // A bullet graph given only one range value, "100", also ends in "#".
                Assert.Equal("#", c.BulletGraph("1", "[Book1]Sheet1!$B$2", Formula, 7, 1, 2, 3, 4, 5, "100", 10, 0, -1, 0, -1, 0));
                Assert.Equal("#", c.ColoredSparkLine(many, "[Book1]Sheet1!$B$3", Formula, 3, -1, -1, -1, 2, 1, -1, -1, -1, -1, -1, null, null, null, -1, false, 0, false, 0));
            }
        }

        /// <summary>
        /// A drawn chart cell maps back to the Range of its formula cell; a cell with no chart, or
        /// an argument that is not a Range, gives null.
        /// </summary>
        [Fact]
        public void FormulaAddressFromChartAddressFindsTheFormulaOfADrawnChart()
        {
            using (AddIn addIn = new AddIn())
            {
                Connect.EditionType = ChooseEditionDialog.EditionType.Professional;
                addIn.Connect.ColoredSparkWinLose("1#-1", "[Book1]Sheet1!$C$3", "[Book1]Sheet1!$A$1", 3, 4, 5);
                addIn.App.Calculate();

                // The chart was drawn at C3 by a formula at A1, so the lookup from C3 returns A1.
                Assert.Equal("$A$1", ((Microsoft.Office.Interop.Excel.Range)addIn.Connect.FormulaAddressFromChartAddress(addIn.Cell("C3"))).get_Address());
                Assert.Null(addIn.Connect.FormulaAddressFromChartAddress(addIn.Cell("C4")));
                Assert.Null(addIn.Connect.FormulaAddressFromChartAddress("C3"));
            }
        }
    }

    /// <summary>
    /// Covers the toolbar commands that run workbook macros.
    /// </summary>
    public class ConnectCommandTests
    {
        [Fact]
        public void WizardRunsTheWorkbookMacroOrSaysNoWorkbookIsOpen()
        {
            using (AddIn addIn = new AddIn())
            {
                addIn.Click("Chart Wizard");
                // App records every macro it is asked to run, so the list shows exactly which one
                // ran.
                Assert.Equal(new[] { "MicroCharts.xla!ShowChartWizard" }, addIn.App.RunMacros);

                addIn.App.ActiveWorkbook.Close();
                // The answer is queued before the click because the message box is modal.
                addIn.Answer("OK");
                addIn.Click("Chart Wizard");
                Assert.Contains("No workbook is open.", addIn.Dialogs.Single());
                // The second click ran no macro, so the list still has its first entry only.
                Assert.Single(addIn.App.RunMacros);
            }
        }
    }
}
