/*
 * Shows a fixed text with one Close button, which serves as both the accept and the cancel button.
 * TutorialCalledFromExcelAddIn has to be set before the form loads, because Load reads it once to
 * show or hide the check box. On load the check box state is read from the current user's
 * registry. On close the state is written back as 1 or 0, but only when the form was called from
 * the add-in.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SparkLinerTutorial
{
	/// <summary>
	/// The tutorial window. Called from the add-in it offers a "show at startup" check box, whose
	/// state is stored as the DWORD OpenTutorialOnStartup that Connect.Init reads.
	/// </summary>
	public class Tutorial : System.Windows.Forms.Form
	{
		private const string TutorialKey = "Software\\MeldeTra Systems\\MicroCharts\\1.0.0\\Tutorial";

		private System.Windows.Forms.Label labelTutorial;
		private System.Windows.Forms.CheckBox checkBoxShowAtStartup;
		private System.Windows.Forms.Button buttonClose;

		private bool tutorialCalledFromExcelAddIn_ = false;
		public bool TutorialCalledFromExcelAddIn
		{
			get
			{
				return tutorialCalledFromExcelAddIn_;
			}
			set
			{
				tutorialCalledFromExcelAddIn_ = value;
			}
		}

		public Tutorial()
		{
			InitializeComponent();
		}

		private void Tutorial_Load(object sender, System.EventArgs e)
		{
			checkBoxShowAtStartup.Visible = tutorialCalledFromExcelAddIn_;
			// When the key is missing, the check box keeps its designer default, which is checked.
			RegistryKey key = Registry.CurrentUser.OpenSubKey(TutorialKey);
			if (key != null)
			{
				object value = key.GetValue("OpenTutorialOnStartup");
				// A missing value, or one that is not a DWORD, counts as checked. A DWORD counts
				// as checked only when it is exactly 1, so 0 or 2 uncheck the box.
				checkBoxShowAtStartup.Checked = !(value is int) || (int)value == 1;
				key.Close();
			}
		}

		private void Tutorial_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (!tutorialCalledFromExcelAddIn_)
				return;
			// CreateSubKey also creates any missing keys along the path and opens the key for
			// writing, so this works on first use.
			RegistryKey key = Registry.CurrentUser.CreateSubKey(TutorialKey);
			key.SetValue("OpenTutorialOnStartup", checkBoxShowAtStartup.Checked ? 1 : 0, RegistryValueKind.DWord);
			key.Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelTutorial = new System.Windows.Forms.Label();
			this.checkBoxShowAtStartup = new System.Windows.Forms.CheckBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTutorial
			// 
			this.labelTutorial.Location = new System.Drawing.Point(12, 12);
			this.labelTutorial.Name = "labelTutorial";
			this.labelTutorial.Size = new System.Drawing.Size(376, 120);
			this.labelTutorial.TabIndex = 0;
			this.labelTutorial.Text = "MicroCharts tutorial\n\nMicroCharts draws small charts inside worksheet cells. Select a cell and click Chart Wizard on the MicroCharts toolbar to insert a line, column, win/lose, bar, pie or bullet graph chart. Color Palette edits the workbook's colors, and Convert turns the charts into pictures or plain font charts.";
			// 
			// checkBoxShowAtStartup
			// 
			this.checkBoxShowAtStartup.AutoSize = true;
			this.checkBoxShowAtStartup.Checked = true;
			this.checkBoxShowAtStartup.Location = new System.Drawing.Point(12, 144);
			this.checkBoxShowAtStartup.Name = "checkBoxShowAtStartup";
			this.checkBoxShowAtStartup.Size = new System.Drawing.Size(200, 17);
			this.checkBoxShowAtStartup.TabIndex = 1;
			this.checkBoxShowAtStartup.Text = "&Show this tutorial when Excel starts";
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonClose.Location = new System.Drawing.Point(298, 140);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(90, 22);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "Close";
			// 
			// Tutorial
			// 
			this.AcceptButton = this.buttonClose;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(400, 174);
			this.Controls.Add(this.labelTutorial);
			this.Controls.Add(this.checkBoxShowAtStartup);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Tutorial";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MicroCharts Tutorial";
			this.Load += new System.EventHandler(this.Tutorial_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Tutorial_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
