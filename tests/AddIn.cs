using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ExcelHost;
using Extensibility;
using Microsoft.Office.Core;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;

namespace SparkLiner.Tests
{
    /// <summary>
    /// The add-in loaded into the Excel stand-in as Excel loads it, with one workbook open and the
    /// startup tutorial switched off, as a user who unticked it has it. Dialogs are answered with
    /// Answer before the call that opens them; each dialog's title and texts are kept in Dialogs.
    /// </summary>
    sealed class AddIn : IDisposable
    {
        public readonly Excel.Application App = new Excel.Application();
        public readonly Connect Connect = new Connect();
        public readonly List<string> Dialogs = new List<string>();
        private readonly COMAddIn comAddIn_ = new COMAddIn();
        private readonly DialogAnswers answers_;

        /// <summary>With tutorialAnswer the tutorial shows at startup and is answered so.</summary>
        public AddIn(string tutorialAnswer = null)
        {
            Registry.CurrentUser.CreateSubKey(@"Software\MeldeTra Systems\MicroCharts\1.0.0\Tutorial")
                .SetValue("OpenTutorialOnStartup", tutorialAnswer != null ? 1 : 0, RegistryValueKind.DWord);
            answers_ = new DialogAnswers(form => Dialogs.Add(form.Text + string.Concat(
                DialogAnswers.All(form).OfType<Label>().Where(l => l.Visible).Select(l => " | " + l.Text))));
            if (tutorialAnswer != null)
                answers_.Add(tutorialAnswer);
            App.AddWorkbook();
            Array custom = new object[0];
            ((IDTExtensibility2)Connect).OnConnection(App, ext_ConnectMode.ext_cm_Startup, comAddIn_, ref custom);
            ((IDTExtensibility2)Connect).OnStartupComplete(ref custom);
        }

        public object Object
        {
            get { return comAddIn_.Object; }
        }

        public void Answer(string steps)
        {
            answers_.Add(steps);
        }

        public CommandBar Toolbar
        {
            get { return ((CommandBars)App.CommandBars)["MicroCharts"]; }
        }

        public void Click(string caption)
        {
            Toolbar.Controls.Cast<CommandBarButton>().Single(b => b.Caption == caption).Execute();
        }

        public Excel.Range Cell(string address)
        {
            return App.get_Range(address);
        }

        public void Dispose()
        {
            Array custom = new object[0];
            ((IDTExtensibility2)Connect).OnBeginShutdown(ref custom);
            ((IDTExtensibility2)Connect).OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            Connect.EditionType = ChooseEditionDialog.EditionType.Basic;
            Connect.IsInDesignMode = false;
            Connect.IsInRenderMode = false;
        }
    }
}
