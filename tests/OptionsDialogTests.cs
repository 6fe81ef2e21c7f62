/*
 * Toggles every option check box in the options dialog, presses OK, and reopens the dialog to
 * check that each box flipped and was stored, and that the settings reached the host application
 * and the add-in's statics. Reporting host version 12.0 then removes the toolbar tab.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ExcelHost;
using Xunit;

namespace SparkLiner.Tests
{
    public class OptionsDialogTests
    {
        static readonly string[] Boxes =
        {
            "checkBoxSuppressUpdateLinks", "checkBoxShowImageAndText", "checkBoxOpenNextTimeOnStartup", "checkBoxDesignMode",
            "checkBoxShowToolDesignMode", "checkBoxShowToolConvert", "checkBoxShowToolColorPalette", "checkBoxShowToolRefreshMicroCharts", "checkBoxShowToolInsertLegend"
        };

        /// <summary>Opens the dialog, notes its check boxes and tab pages, and answers it.</summary>
        static Dictionary<string, bool> Show(string answer, List<string> tabs = null)
        {
            // The callback runs when the dialog appears, before the queued steps toggle anything,
            // so state holds the boxes as they were when opened.
            Dictionary<string, bool> state = null;
            using (OptionsDialog dialog = new OptionsDialog())
            {
                new DialogAnswers(form =>
                {
                    state = DialogAnswers.All(form).OfType<CheckBox>().ToDictionary(c => c.Name, c => c.Checked);
                    if (tabs != null)
                        tabs.AddRange(DialogAnswers.All(form).OfType<TabPage>().Select(p => p.Name));
                }).Add(answer);
                dialog.ShowDialog();
            }
            return state;
        }

        [Fact]
        public void OkStoresEachSettingAndTheNextDialogShowsIt()
        {
            using (AddIn addIn = new AddIn())
            {
                List<string> tabs = new List<string>();
                Dictionary<string, bool> before = Show(string.Join(";", Boxes) + ";OK", tabs);
                Dictionary<string, bool> after = Show("Cancel");

                // Each box in the list must read the opposite value the next time the dialog
                // opens.
                Assert.All(Boxes, b => Assert.NotEqual(before[b], after[b]));
                // The suppress box is stored as the inverse of the application's AskToUpdateLinks.
                Assert.Equal(after["checkBoxSuppressUpdateLinks"], !addIn.App.AskToUpdateLinks);
                Assert.Equal(after["checkBoxDesignMode"], Connect.IsInDesignMode);
                Assert.Equal(after["checkBoxShowToolConvert"], Connect.GetToolbarButtonState("Excel", "Convert"));
                Assert.Contains("tabToolbar", tabs);

                // Excel 2007 and later have no toolbars of their own, so the tab goes
                addIn.App.Version = "12.0";
                tabs.Clear();
                Show("Cancel", tabs);
                Assert.DoesNotContain("tabToolbar", tabs);
                Assert.Contains("tabPageGeneral", tabs);
            }
        }
    }
}
