/*
 * Tests FormatChartDialog in two ways: through Connect.ShowFormatChartTypeDialog, which takes its
 * input from 17 indexed formula parameter slots and writes its result back to them, and by opening
 * the dialog directly on the host application. RoundTrip fills the slots, presses OK, checks what
 * comes back, and returns the names of the tab pages shown, so each formula type's test also
 * checks which pages that type keeps. The direct tests check that dependent controls are enabled
 * only when their option is on, how PictureCheckBox paints, and that the range-picker buttons fill
 * their boxes.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExcelHost;
using Xunit;

namespace SparkLiner.Tests
{
    public class FormatChartDialogTests
    {
        static readonly string[] NoTail = { "", "", "", "" };

        /// <summary>
        /// Shows the dialog through Connect with the parameters, answers OK, and returns the tab
        /// pages it showed; the parameters that came back are checked against the ones given.
        /// </summary>
        static string[] RoundTrip(FormatChartDialog.FormulaTypeType type, string[] parameters, string[] expected = null)
        {
            using (AddIn addIn = new AddIn())
            {
                // All 17 slots are written, so any slot left over from an earlier call is cleared
                // to "".
                for (int i = 0; i != 17; i++)
                    addIn.Connect.set_FormulaParameters(i < parameters.Length ? parameters[i] : "", i);

                string[] tabs = null;
                // The callback runs when the dialog appears and records its tab page names before
                // the queued OK closes it.
                new DialogAnswers(form => tabs = DialogAnswers.All(form).OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(p => p.Name).ToArray()).Add("OK");
                // Pressing OK makes the call return true.
                Assert.True(addIn.Connect.ShowFormatChartTypeDialog((int)type));

                string[] back = Enumerable.Range(0, 17).Select(i => addIn.Connect.get_FormulaParameters(i)).ToArray();
                // The expected values are padded with "" to 17 so slots beyond those given must
                // come back empty.
                Assert.Equal((expected ?? parameters).Concat(Enumerable.Repeat("", 17)).Take(17), back);
                return tabs;
            }
        }

        [Fact]
        public void LineParametersComeBackUnchangedOnItsFourPages()
        {
            string[] tabs = RoundTrip(FormatChartDialog.FormulaTypeType.ColoredSparkLine,
                new[] { "5", "6", "7", "3", "2", "2", "8", "9", "10", "11", "12", "1#2", "3#4", "13", "2.5", "0", "9" });
            Assert.Equal(new[] { "tabPageFormatLineChart", "tabPageNormalBandRange", "tabPageAxisSparkLine", "tabPageFormatReferenceLine" }.OrderBy(t => t), tabs.OrderBy(t => t));
        }

        [Fact]
        public void NoneSlotsSelectTheNoneOptionsAndEmptyOnesTheDefaults()
        {
            // Slots set to -1 keep their none option, while empty slots come back as defaults:
            // slots 3 and 5 become "1", slot 10 "-1", and slots 11, 12 and 14 "0"; slots 15 and 16
            // stay "".
            RoundTrip(FormatChartDialog.FormulaTypeType.ColoredSparkLine,
                new[] { "-1", "-1", "-1", "", "0", "", "-1", "-1", "-1", "-1", "", "", "", "-1", "", "", "" },
                new[] { "-1", "-1", "-1", "1", "0", "1", "-1", "-1", "-1", "-1", "-1", "0", "0", "-1", "0", "", "" });
        }

        [Fact]
        public void ColumnsParametersComeBackUnchanged()
        {
            string[] tabs = RoundTrip(FormatChartDialog.FormulaTypeType.ColoredSparkColumns,
                new[] { "5", "6", "7", "8", "2", "9", "10", "11", "12", "13", "4", "-1", "5" });
            Assert.Equal(new[] { "tabPageAxisSparkColumns", "tabPageFormatChartSparkColumns", "tabPageFormatReferenceLine" }.OrderBy(t => t), tabs.OrderBy(t => t));
        }

        [Fact]
        public void WinLoseParametersComeBackUnchanged()
        {
            // The win/lose chart has one page only.
            Assert.Equal(new[] { "tabPageFormatWinLoseChart" }, RoundTrip(FormatChartDialog.FormulaTypeType.ColoredSparkWinLose, new[] { "3", "4", "-1" }));
        }

        [Fact]
        public void PieParametersComeBackUnchanged()
        {
            Assert.Equal(new[] { "tabPageFormatBarAndPieChart" }, RoundTrip(FormatChartDialog.FormulaTypeType.ColoredSparkPie,
                new[] { "17", "18", "19", "20", "21", "22", "23", "3" }));

            // a width typed in comes back in slot 8
            using (AddIn addIn = new AddIn())
            {
                // Only slot 8, the width, is set; it starts at "5".
                for (int i = 0; i != 17; i++)
                    addIn.Connect.set_FormulaParameters(i == 8 ? "5" : "", i);
                // Typing 12 into the width box before OK must write "12" back to slot 8.
                addIn.Answer("textBoxWidth=12;OK");
                Assert.True(addIn.Connect.ShowFormatChartTypeDialog((int)FormatChartDialog.FormulaTypeType.ColoredSparkPie));
                Assert.Equal("12", addIn.Connect.get_FormulaParameters(8));
            }
        }

        [Fact]
        public void BarParametersComeBackUnchanged()
        {
            string[] tabs = RoundTrip(FormatChartDialog.FormulaTypeType.ColoredSparkBar,
                new[] { "1", "12", "3", "4", "5", "6", "7", "8", "9", "10", "2", "5", "\"0.0\"", "\"Arial\"", "8", "1" });
            Assert.Equal(new[] { "tabPageDataLabel", "tabPageFormatBarAndPieChart" }.OrderBy(t => t), tabs.OrderBy(t => t));
        }

        [Fact]
        public void BulletGraphParametersComeBackUnchanged()
        {
            string[] tabs = RoundTrip(FormatChartDialog.FormulaTypeType.BulletGraph,
                new[] { "7", "0#50#100", "16", "48", "15", "20", "21", "1", "12", "9", "75", "10", "80" });
            Assert.Equal(new[] { "tabPageBulletGraph", "tabPageReferenceValuesBulletGraph" }.OrderBy(t => t), tabs.OrderBy(t => t));
        }

        [Fact]
        public void WithNoWorkbookTheDialogIsNotShown()
        {
            using (AddIn addIn = new AddIn())
            {
                addIn.App.ActiveWorkbook.Close();
                // With no workbook open, the call returns false and shows no dialog.
                Assert.False(addIn.Connect.ShowFormatChartTypeDialog(0));
            }
        }

        /// <summary>
        /// Opens the dialog without blocking, with the host set, the parameters padded to 17 slots
        /// and the formula type set before it is shown.
        /// </summary>
        static FormatChartDialog Open(AddIn addIn, FormatChartDialog.FormulaTypeType type, string[] parameters)
        {
            FormatChartDialog dialog = new FormatChartDialog();
            dialog.ExcelApplication = addIn.App;
            dialog.FormulaParameters = parameters.Concat(Enumerable.Repeat("", 17)).Take(17).ToArray();
            dialog.FormulaType = type;
            dialog.Show();
            return dialog;
        }

        static bool Enabled(Form dialog, string name)
        {
            // Single fails if the name is missing or used twice, so a renamed control shows up
            // here.
            return DialogAnswers.All(dialog).Single(c => c.Name == name).Enabled;
        }

        [Fact]
        public void DependentControlsFollowTheirOptions()
        {
            using (AddIn addIn = new AddIn())
            using (FormatChartDialog dialog = Open(addIn, FormatChartDialog.FormulaTypeType.ColoredSparkLine, new[] { "5", "6", "-1", "", "1", "", "", "", "", "", "-1", "", "", "-1", "", "", "4" }))
            {
                // line only: no point colour; no axis, band or reference line: their settings off
                Assert.False(Enabled(dialog, "colorPickerPoint"));
                Assert.True(Enabled(dialog, "colorPickerLineSparkLine"));
                Assert.False(Enabled(dialog, "textBoxAxisPeriodeSparkLine"));
                Assert.False(Enabled(dialog, "colorPickerNormalBandRange"));
                Assert.False(Enabled(dialog, "textBoxReferenceValue"));
                Assert.False(Enabled(dialog, "textBoxMinimalSparkLine"));
                Assert.True(Enabled(dialog, "textBoxMaximalSparkLine"));

                // Steps that open a tab page come before the clicks on controls on that page,
                // turning on points, axis, normal band, reference line and minimum.
                foreach (string step in new[] { "pictureCheckBoxPoints", "tabPageAxisSparkLine", "pictureBoxAxisSparkLine", "tabPageNormalBandRange",
                    "pictureBoxCheckBoxNormalBandRange", "tabPageFormatReferenceLine", "pictureCheckBoxFormatReferenceLine", "checkBoxMinimalSparkLine" })
                    DialogAnswers.Perform(dialog, step);

                // Each setting enabled by a step above is now enabled, and turning on points
                // disables the plain line colour.
                Assert.True(Enabled(dialog, "colorPickerPoint"));
                Assert.False(Enabled(dialog, "colorPickerLineSparkLine"));
                Assert.True(Enabled(dialog, "textBoxAxisPeriodeSparkLine"));
                Assert.True(Enabled(dialog, "buttonUpperBound"));
                Assert.True(Enabled(dialog, "textBoxReferenceValue"));
                Assert.True(Enabled(dialog, "textBoxMinimalSparkLine"));
            }

            using (AddIn addIn = new AddIn())
            using (FormatChartDialog dialog = Open(addIn, FormatChartDialog.FormulaTypeType.ColoredSparkBar, new[] { "0", "", "", "", "", "", "", "", "", "", "0", "", "", "", "", "" }))
            {
                // the line chart's first page is removed: the page in its place shows
                Assert.True(DialogAnswers.All(dialog).OfType<TabControl>().Single().SelectedTab.Visible);
                // The label format box stays disabled until a label position is chosen on the data
                // label page.
                Assert.False(Enabled(dialog, "textBoxDataLabelFormatString"));
                DialogAnswers.Perform(dialog, "tabPageDataLabel");
                DialogAnswers.Perform(dialog, "pictureCheckBoxDataLabelLeft");
                Assert.True(Enabled(dialog, "textBoxDataLabelFormatString"));
                Assert.True(Enabled(dialog, "checkBoxShowZeroBars"));
            }
        }

        [Fact]
        public void ACheckedPictureBoxIsFramedWholeOnAPartialRepaint()
        {
            using (PictureCheckBox box = new PictureCheckBox())
            using (Bitmap bitmap = new Bitmap(40, 40))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // The box is 40 by 40, so the repaint rectangle from (20, 20) covers its lower
                // right quarter.
                box.Size = new Size(40, 40);
                box.SelectedItemRectangleColor = Color.Red;
                box.Value = true;

                // only the lower right quarter is repainted
                typeof(PictureCheckBox).GetMethod("OnPaint", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(box, new object[] { new PaintEventArgs(graphics, new Rectangle(20, 20, 20, 20)) });

                // The pixel at (2, 30) is outside the repaint area yet red, so the frame is
                // painted around the whole box; (22, 30) lies inside the frame and is not.
                Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(2, 30).ToArgb());
                Assert.NotEqual(Color.Red.ToArgb(), bitmap.GetPixel(22, 30).ToArgb());
            }
        }

        [Fact]
        public void RangePickersWriteTheChosenCellsExternalAddressIntoTheirOwnBox()
        {
            using (AddIn addIn = new AddIn())
            using (FormatChartDialog dialog = Open(addIn, FormatChartDialog.FormulaTypeType.ColoredSparkLine, new[] { "5", "6", "7", "3", "2", "2", "", "", "", "", "12", "1", "2", "13", "2.5", "0", "9" }))
            {
                // Each picker answer is queued just before the click that opens it; "TextBox#0"
                // sets the picker's first text box.
                DialogAnswers answers = new DialogAnswers(form => { });
                answers.Add("TextBox#0=C5;OK");
                DialogAnswers.Perform(dialog, "tabPageAxisSparkLine");
                DialogAnswers.Perform(dialog, "buttonBoxAxisPeriodeSparkLine");
                answers.Add("TextBox#0=Sheet1!$D$7;OK");
                DialogAnswers.Perform(dialog, "tabPageNormalBandRange");
                DialogAnswers.Perform(dialog, "buttonLowerBound");
                answers.Add("Cancel");
                DialogAnswers.Perform(dialog, "buttonUpperBound");

                // A local "C5" is stored in the box as an external address with the book and sheet
                // added.
                Assert.Equal("[Book1]Sheet1!$C$5", DialogAnswers.All(dialog).Single(c => c.Name == "textBoxAxisPeriodeSparkLine").Text);
                Assert.Equal("[Book1]Sheet1!$D$7", DialogAnswers.All(dialog).Single(c => c.Name == "textBoxLowerBound").Text);
                // Cancelling the upper-bound picker leaves the value from slot 12, "2", unchanged.
                Assert.Equal("2", DialogAnswers.All(dialog).Single(c => c.Name == "textBoxUpperBound").Text);
            }
        }
    }
}
