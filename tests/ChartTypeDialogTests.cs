/*
 * Drives the chart-type and edition dialogs through DialogAnswers, which receives its script of
 * semicolon-separated steps before the dialog opens. Some tests go through
 * Connect.ShowChooseChartTypeDialog on a loaded add-in and check the returned type and
 * Connect.Monochrome. Others build a dialog directly and inspect its controls in the callback that
 * DialogAnswers runs with the open form, storing what they see in locals that are asserted after
 * the dialog closes.
 */
using System.Linq;
using System.Windows.Forms;
using ExcelHost;
using Xunit;

namespace SparkLiner.Tests
{
    public class ChooseChartTypeDialogTests
    {
        [Fact]
        public void EachTypePreselectsItsItemAndOkReturnsIt()
        {
            using (AddIn addIn = new AddIn())
            {
                // Types 0 to 5 are passed in turn with OK as the only step, so each call returns
                // its own type only if the dialog opens with that type's item already selected.
                for (int type = 0; type != 6; type++)
                {
                    addIn.Answer("OK");
                    Assert.Equal(type, addIn.Connect.ShowChooseChartTypeDialog(type, false));
                }
            }
        }

        [Fact]
        public void ClickOrDoubleClickChoosesTheTypeAndCancelReturnsMinusOne()
        {
            using (AddIn addIn = new AddIn())
            {
                // The script picks the Micro Line item, toggles the box named checkBoxMonochrome
                // and presses OK. The clicked item overrides the preselected type 0, and the
                // ticked box sets Connect.Monochrome.
                addIn.Answer("Micro Line;checkBoxMonochrome;OK");
                Assert.Equal((int)ChooseChartTypeDialog.ChartTypeType.SparkLine, addIn.Connect.ShowChooseChartTypeDialog(0, true));
                Assert.True(addIn.Connect.Monochrome);

                // A double-click alone closes the dialog with that type. Monochrome is false again
                // because the box was not ticked in this run, so the previous call's true does not
                // carry over.
                addIn.Answer("double:Micro Pie");
                Assert.Equal((int)ChooseChartTypeDialog.ChartTypeType.SparkPie, addIn.Connect.ShowChooseChartTypeDialog(0, true));
                Assert.False(addIn.Connect.Monochrome);

                // Cancel yields -1, and the box ticked before it does not turn Monochrome on.
                addIn.Answer("checkBoxMonochrome;Micro Bar;Cancel");
                Assert.Equal(-1, addIn.Connect.ShowChooseChartTypeDialog(0, true));
                Assert.False(addIn.Connect.Monochrome);
            }
        }

        [Fact]
        public void MonochromeBoxIsHiddenUnlessAllowedAndDisabledForTheBulletGraph()
        {
            // These stay null unless the callback runs, and a null fails the xUnit assertions
            // below, so the test also proves the dialog was shown.
            bool? visible = null, enabled = null;
            using (ChooseChartTypeDialog dialog = new ChooseChartTypeDialog())
            {
                DialogAnswers answers = new DialogAnswers(form =>
                {
                    // Single also asserts that the dialog holds exactly one check box.
                    CheckBox box = DialogAnswers.All(form).OfType<CheckBox>().Single();
                    visible = box.Visible;
                    enabled = box.Enabled;
                });
                answers.Add("Cancel");
                dialog.ChartFormatType = ChooseChartTypeDialog.ChartFormatTypeType.ColoredChart;
                dialog.ShowDialog();
            }
            Assert.False(visible);

            using (ChooseChartTypeDialog dialog = new ChooseChartTypeDialog())
            {
                DialogAnswers answers = new DialogAnswers(form =>
                {
                    CheckBox box = DialogAnswers.All(form).OfType<CheckBox>().Single();
                    // Visible alone is not enough here: the box must also lie within the client
                    // area, so a box placed outside the form's visible region still counts as
                    // hidden.
                    visible = box.Visible && form.ClientRectangle.Contains(box.Bounds);
                    enabled = box.Enabled;
                });
                answers.Add("Cancel");
                dialog.ChartType = ChooseChartTypeDialog.ChartTypeType.BulletGraph;
                dialog.ShowDialog();
            }
            Assert.True(visible);
            Assert.False(enabled);

            // with monochrome only, the chosen chart is monochrome
            using (ChooseChartTypeDialog dialog = new ChooseChartTypeDialog())
            {
                // The callback does nothing because only the answers matter. With MonochromeChart
                // as the format, Monochrome comes out true although the script never touches the
                // box.
                new DialogAnswers(form => { }).Add("Micro Line;OK");
                dialog.ChartFormatType = ChooseChartTypeDialog.ChartFormatTypeType.MonochromeChart;
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.True(dialog.Monochrome);
            }
        }
    }

    public class ChooseEditionDialogTests
    {
        [Fact]
        public void OkReturnsTheEditionOfTheCheckedButton()
        {
            // OK alone keeps the button checked by default, which is expected to be Basic.
            // Clicking the Professional button first gives Professional. The ampersand is part of
            // the control's text, so the step matches the text as it is set.
            foreach (string answer in new[] { "OK", "&Professional Edition;OK" })
            {
                using (ChooseEditionDialog dialog = new ChooseEditionDialog())
                {
                    new DialogAnswers(form => { }).Add(answer);
                    Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                    Assert.Equal(answer == "OK" ? ChooseEditionDialog.EditionType.Basic : ChooseEditionDialog.EditionType.Professional, dialog.Edition);
                }
            }
        }
    }
}
