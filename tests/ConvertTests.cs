/*
 * Tests the Convert command, the data-entry wizard page, and the chart preview helper. Convert has
 * two outcomes: font charts, which only run the workbook macro that removes the formulas, and
 * picture charts, which first turn each drawn chart cell into a transparent picture and then run
 * the same macro. Because every dialog here is modal, its answers are queued before the click that
 * opens it. UpdateChartPreview reads a chart type and an array of string parameter slots, and
 * returns a preview image plus the chart text, coloured runs and font through its ref arguments.
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExcelHost;
using SparkLiner.Dialogs;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace SparkLiner.Tests
{
    /// <summary>
    /// Covers the toolbar's Convert command.
    /// </summary>
    public class ConvertCommandTests
    {
        [Fact]
        public void FontChartsRemoveTheFormulasThroughTheWorkbookMacro()
        {
            using (AddIn addIn = new AddIn())
            {
                // Choosing font charts and pressing Finish ends the wizard at once.
                addIn.Answer("radioButtonConvertToFontCharts;Finish");
                addIn.Click("Convert");
                Assert.Equal(new[] { "MicroCharts.xla!RemoveSparkLinerFormulas" }, addIn.App.RunMacros);
                // The image-type dialog was the only one shown.
                Assert.StartsWith("Chart Image Type", addIn.Dialogs.Single());

                addIn.Answer("Cancel");
                addIn.Click("Convert");
                // Cancelling runs no further macro.
                Assert.Single(addIn.App.RunMacros);
            }
        }

        [Fact]
        public void PictureChartsReplaceEachDrawnChartCellWithATransparentPicture()
        {
            using (AddIn addIn = new AddIn())
            {
                Connect.EditionType = ChooseEditionDialog.EditionType.Professional;
                // The chart cell's background colour later becomes the picture's transparency
                // colour.
                addIn.Cell("C4").Interior.Color = 0x00FFFF;
                addIn.Connect.ColoredSparkWinLose("1#-1", "[Book1]Sheet1!$C$4", "[Book1]Sheet1!$A$1", 3, 4, 5);
                addIn.App.Calculate();
                // E9 is selected first so the test can check that converting puts the selection
                // back where it was.
                addIn.Cell("E9").Select();

                // Picture charts continue with Next> rather than finishing.
                addIn.Answer("radioButtonConvertToPictureCharts;&Next>");
                addIn.Click("Convert");

                Excel.Shape shape = addIn.App.ActiveWorkbook.ActiveSheet.Shapes.Cast<Excel.Shape>().Single();
                // The single picture sits on the chart cell it replaces and shows the chart text.
                Assert.Equal("$C$4", shape.TopLeftCell.get_Address());
                Assert.Equal("+-", shape.Picture.Text);
                Assert.Equal(Microsoft.Office.Core.MsoTriState.msoTrue, shape.Picture.ShapeRange.PictureFormat.TransparentBackground);
                Assert.Equal(0x00FFFF, shape.Picture.ShapeRange.PictureFormat.TransparencyColor);
                // The chart cell is emptied once its picture is in place.
                Assert.Equal("", addIn.Cell("C4").Value2);
                Assert.Equal(new[] { "MicroCharts.xla!RemoveSparkLinerFormulas" }, addIn.App.RunMacros);
                Assert.Equal("$E$9", addIn.App.ActiveCell.get_Address());
                // the charts are pictures now, so no formula is found for the cell
                Assert.Null(addIn.Connect.FormulaAddressFromChartAddress(addIn.Cell("C4")));
            }
        }

        /// <summary>
        /// With no workbook open, both commands show a notice and run no macro; each click needs
        /// its own queued OK.
        /// </summary>
        [Fact]
        public void WithNoWorkbookOpenConvertAndColorPaletteSaySo()
        {
            using (AddIn addIn = new AddIn())
            {
                addIn.App.ActiveWorkbook.Close();
                addIn.Answer("OK");
                addIn.Click("Convert");
                addIn.Answer("OK");
                addIn.Click("Color Palette");

                Assert.Equal(2, addIn.Dialogs.Count(d => d.Contains("No workbook is open.")));
                Assert.Empty(addIn.App.RunMacros);
            }
        }
    }

    /// <summary>
    /// Covers the wizard page where the user types the chart values.
    /// </summary>
    public class DataDialogTests
    {
        /// <summary>
        /// Reads the dialog's private error provider through reflection and returns the message on
        /// the hint label; an empty string means no error.
        /// </summary>
        static string Error(DataDialog dialog)
        {
            ErrorProvider provider = (ErrorProvider)typeof(DataDialog).GetField("errorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            return provider.GetError(DialogAnswers.All(dialog).Single(c => c.Name == "labelHintData"));
        }

        [Fact]
        public void TypedNumbersArePreviewedAndReturnedWithThePressedButton()
        {
            using (DataDialog dialog = new DataDialog())
            {
                // The chart type is set before Show so the preview is drawn as a line.
                dialog.ChartType = SparkRenderer.ChartType.SparkLine;
                dialog.Show();
                Assert.Equal("No data entered!", Error(dialog));

                // Values are one per line and an empty line counts as 0, so "1\n5\n\n3" gives {1,
                // 5, 0, 3}.
                DialogAnswers.Perform(dialog, "textBoxData=1\n5\n\n3");
                Assert.Equal(new SparkLineRenderer().Calculate(new double[] { 1, 5, 0, 3 }), dialog.ChartString);
                Assert.NotNull(DialogAnswers.All(dialog).OfType<PictureBox>().Single().Image);

                // an empty line between CRLF line breaks is 0 as well
                DialogAnswers.Perform(dialog, "textBoxData=1\r\n5\r\n\r\n3");
                Assert.Equal("", Error(dialog));

                DialogAnswers.Perform(dialog, "&Next>");
                // Next> records which button was pressed, returns the parsed values, and closes
                // with OK.
                Assert.Equal(DataDialog.WizardButtonType.Next, dialog.WizardButtonPressed);
                Assert.Equal(new double[] { 1, 5, 0, 3 }, dialog.Values);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void ANonNumberShowsItsErrorAndKeepsTheDialogOpen()
        {
            using (DataDialog dialog = new DataDialog())
            {
                string error = null;
                // The queued steps type "1" and "x" on two lines, press Finish, which fails on "x"
                // and leaves the dialog open, and then press Cancel.
                new DialogAnswers(form => { }).Add("textBoxData=1\nx;Finish;Cancel");
                // The error is read while the form is closing, because afterwards the dialog no
                // longer holds it.
                dialog.FormClosing += delegate { error = Error(dialog); };

                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
                Assert.Equal(DataDialog.WizardButtonType.Cancel, dialog.WizardButtonPressed);
                Assert.Equal("Wrong data type!", error);
            }
        }
    }

    /// <summary>
    /// Covers how the preview helper turns slots and values into an image, chart text, runs and
    /// font.
    /// </summary>
    public class UpdateChartPreviewTests
    {
        /// <summary>
        /// All the outputs start as null, so each assertion sees only what the helper set; the
        /// number format is invariant and the list separator is ";".
        /// </summary>
        static Bitmap Preview(SparkRenderer.ChartType type, string[] parameters, double[] values, out string chart, out ColorFormatters runs, out Font font)
        {
            Bitmap image = null;
            chart = null;
            runs = null;
            font = null;
            SparkLinerUI.Util.UpdateChartPreview(type, parameters, values, ref image, ref chart, ref runs, ref font, null, CultureInfo.InvariantCulture.NumberFormat, ";");
            return image;
        }

        [Fact]
        public void NoValuesOrNoTypeLeaveNoImage()
        {
            string chart;
            ColorFormatters runs;
            Font font;
            // Thirty null slots; with null or empty values no image is made.
            Assert.Null(Preview(SparkRenderer.ChartType.SparkLine, new string[30], null, out chart, out runs, out font));
            Assert.Null(Preview(SparkRenderer.ChartType.SparkLine, new string[30], new double[0], out chart, out runs, out font));
            // ChartType.None leaves no image even when values are given.
            Assert.Null(Preview(SparkRenderer.ChartType.None, new string[30], new double[] { 1 }, out chart, out runs, out font));
            Assert.Null(chart);
            // a bullet graph without its ranges cannot be drawn
            Assert.Null(Preview(SparkRenderer.ChartType.BulletGraph, new string[30], new double[] { 1 }, out chart, out runs, out font));
        }

        [Fact]
        public void SlotsSetUpTheRendererAndRunsAreDrawnInTheirPaletteColour()
        {
            string chart;
            ColorFormatters runs;
            Font font;
            // Only the first slot, "3", is a readable colour; the empty slot and "x" are set on
            // the renderer as their defaults.
            Bitmap image = Preview(SparkRenderer.ChartType.SparkWinLose, new[] { "3", "", "x" }, new double[] { 1, -1, 0 }, out chart, out runs, out font);

            Assert.Equal("+-O", chart);
            Assert.Equal("1,1,3", Runs.Of(new SparkWinLoseRenderer { Formatters = runs }));
            Assert.Equal(SparkWinLoseRenderer.FontName, font.OriginalFontName);
            // Every pixel is scanned, and palette colour 3 must appear in the preview as pure red.
            bool red = false;
            for (int x = 0; x != image.Width; x++)
                for (int y = 0; y != image.Height; y++)
                    red |= image.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
            Assert.True(red);
        }

        [Fact]
        public void ListsSplitByTheSeparatorAndQuotedTextIsUnquoted()
        {
            string chart;
            ColorFormatters runs;
            Font font;
            // The ranges "0;50;100" are split on the ";" separator; slots 2 and 3 give colours 1
            // and 2, the three empty colour slots become 0, and slot 8 sets the width to 10.
            Preview(SparkRenderer.ChartType.BulletGraph, new[] { "7", "0;50;100", "1", "2", "", "", "", "0", "10" }, new double[] { 60 }, out chart, out runs, out font);
            BulletGraphRenderer bullet = new BulletGraphRenderer { QualitativeRanges = new double[] { 0, 50, 100 }, PerformanceColor = 7, Width = 10 };
            bullet.Colors = new[] { 1, 2, 0, 0, 0 };
            Assert.Equal(bullet.Calculate(60), chart);

            // Quoted slots lose their quotes, so the data label uses the "0.00" format and the
            // font Arial, and slot 14 sets the run's font size to 8.
            Preview(SparkRenderer.ChartType.SparkBar, new[] { "0", "4", "", "", "", "", "", "", "", "", "2", "", "\"0.00\"", "\"Arial\"", "8", "0" }, new double[] { 1, 2 }, out chart, out runs, out font);
            Assert.Equal("3.00 cccc", chart);
            Assert.Equal(8, runs[0].FontSize);
        }
    }
}
