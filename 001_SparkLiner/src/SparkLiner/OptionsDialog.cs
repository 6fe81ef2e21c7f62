/*
 * Shows the add-in's options as checkboxes bound to static settings on Connect and to one per-user
 * registry DWORD. On load the current values are copied into the controls; OK writes each of them
 * back, while Cancel closes without writing. Two flags, ToolbarChanged and DesignModeChanged, tell
 * the caller whether toolbar checkboxes were toggled or design mode was switched off during this
 * session. When Connect reports Excel version 12 or later, the Toolbar tab is removed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using Excel = Microsoft.Office.Interop.Excel;

using SparkLinerTutorial;

namespace SparkLiner
{
	public class OptionsDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.CheckBox checkBoxDesignMode;
		private System.Windows.Forms.CheckBox checkBoxOpenNextTimeOnStartup;
		private System.Windows.Forms.CheckBox checkBoxSuppressUpdateLinks;
		private System.Windows.Forms.TabPage tabToolbar;
		private System.Windows.Forms.CheckBox checkBoxShowImageAndText;
		private System.Windows.Forms.LabelWithDivider labelWithDividerToolBarButtons;
		private System.Windows.Forms.CheckBox checkBoxShowToolRefreshMicroCharts;
		private System.Windows.Forms.CheckBox checkBoxShowToolDesignMode;
		private System.Windows.Forms.CheckBox checkBoxShowToolInsertLegend;
		private System.Windows.Forms.CheckBox checkBoxShowToolColorPalette;
		private System.Windows.Forms.CheckBox checkBoxShowToolConvert;
		
		public bool DesignModeChanged
		{
			get
			{
				return designModeChanged;
			}
			set
			{
				designModeChanged = value;
			}
		}

		public bool ToolbarChanged
		{
			get
			{
				return toolbarChanged;
			}
			set
			{
				toolbarChanged = value;
			}
		}

		/// <summary>
		/// Set by the shared toolbar CheckedChanged handler and reset at the end of toolbar
		/// loading, so only the user's toggles count; the caller reads it after the dialog closes.
		/// </summary>
		private bool toolbarChanged = false;
		/// <summary>
		/// Set only when the design-mode box becomes unchecked and never cleared while the form
		/// lives, so checking the box again still leaves it true.
		/// </summary>
		private bool designModeChanged = false;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public OptionsDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void OptionsDialog_Load(object sender, System.EventArgs e)
		{
			// Setting Checked raises CheckedChanged whenever the value differs, which is why
			// toolbarChanged is reset after the toolbar boxes are loaded.
			checkBoxSuppressUpdateLinks.Checked = Connect.SuppressUpdateLinks;
			
			checkBoxShowImageAndText.Checked = Connect.ShowImageAndText;
			checkBoxShowToolDesignMode.Checked = Connect.GetToolbarButtonState("Excel", "DesignMode");
			checkBoxShowToolConvert.Checked = Connect.GetToolbarButtonState("Excel", "Convert");
			checkBoxShowToolColorPalette.Checked = Connect.GetToolbarButtonState("Excel", "ColorPalette");
			checkBoxShowToolRefreshMicroCharts.Checked = Connect.GetToolbarButtonState("Excel", "RefreshMicroCharts");
			checkBoxShowToolInsertLegend.Checked = Connect.GetToolbarButtonState("Excel", "InsertLegendKeys");
			// Loading the saved states is no change of the user's.
			toolbarChanged = false;

			// The Toolbar page's checkboxes keep their loaded states after the page is removed, so
			// OK writes those same states back unchanged.
			if (Connect.IsExcelVersionGreaterOrEqual12())//Excel 2007
			{
				tabControl.TabPages.Remove(tabToolbar);
			}

			clsRegistry registry = new clsRegistry();
			// Any nonzero DWORD turns the box on; OK later writes back exactly 1 or 0.
			checkBoxOpenNextTimeOnStartup.Checked = (registry.GetDWORDValue(Registry.CurrentUser, "Software\\MeldeTra Systems\\MicroCharts\\3.0.0\\Tutorial", "OpenTutorialOnStartup") != 0);

			// Loaded after the toolbarChanged reset; if this turns the box on, the design-mode
			// handler sets no flag, since it reacts only to unchecking.
			checkBoxDesignMode.Checked = Connect.IsInDesignMode;
		}

		/// <summary>
		/// Runs before the form closes, because buttonOK carries DialogResult.OK; all settings are
		/// written whether or not the user changed them.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Connect.SuppressUpdateLinks = checkBoxSuppressUpdateLinks.Checked;

			Connect.ShowImageAndText = checkBoxShowImageAndText.Checked;
			
			clsRegistry registry = new clsRegistry();
			registry.SetDWORDValue(Registry.CurrentUser, "Software\\MeldeTra Systems\\MicroCharts\\3.0.0\\Tutorial", "OpenTutorialOnStartup", checkBoxOpenNextTimeOnStartup.Checked ? 1 : 0);
			
			Connect.IsInDesignMode = checkBoxDesignMode.Checked;

			Connect.SetToolbarButtonState("Excel", "DesignMode", checkBoxShowToolDesignMode.Checked);
			Connect.SetToolbarButtonState("Excel", "Convert", checkBoxShowToolConvert.Checked);
			Connect.SetToolbarButtonState("Excel", "ColorPalette", checkBoxShowToolColorPalette.Checked);
			Connect.SetToolbarButtonState("Excel", "RefreshMicroCharts", checkBoxShowToolRefreshMicroCharts.Checked);
			Connect.SetToolbarButtonState("Excel", "InsertLegendKeys", checkBoxShowToolInsertLegend.Checked);
		}

		private void checkBoxShowImageAndText_CheckedChanged(object sender, System.EventArgs e)
		{
			toolbarChanged = true;
		}

		private void checkBoxDesignMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBoxDesignMode.Checked == false)
			{
				designModeChanged = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Every Toolbar-tab checkbox, not just the image-and-text one, is wired to
		/// checkBoxShowImageAndText_CheckedChanged, so toggling any of them sets toolbarChanged.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.checkBoxDesignMode = new System.Windows.Forms.CheckBox();
			this.checkBoxOpenNextTimeOnStartup = new System.Windows.Forms.CheckBox();
			this.checkBoxSuppressUpdateLinks = new System.Windows.Forms.CheckBox();
			this.tabToolbar = new System.Windows.Forms.TabPage();
			this.labelWithDividerToolBarButtons = new System.Windows.Forms.LabelWithDivider();
			this.checkBoxShowToolRefreshMicroCharts = new System.Windows.Forms.CheckBox();
			this.checkBoxShowToolDesignMode = new System.Windows.Forms.CheckBox();
			this.checkBoxShowToolInsertLegend = new System.Windows.Forms.CheckBox();
			this.checkBoxShowToolColorPalette = new System.Windows.Forms.CheckBox();
			this.checkBoxShowToolConvert = new System.Windows.Forms.CheckBox();
			this.checkBoxShowImageAndText = new System.Windows.Forms.CheckBox();
			this.tabControl.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.tabToolbar.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(179, 203);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(85, 22);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(270, 203);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(85, 22);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPageGeneral);
			this.tabControl.Controls.Add(this.tabToolbar);
			this.tabControl.Location = new System.Drawing.Point(7, 7);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(348, 190);
			this.tabControl.TabIndex = 6;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.checkBoxDesignMode);
			this.tabPageGeneral.Controls.Add(this.checkBoxOpenNextTimeOnStartup);
			this.tabPageGeneral.Controls.Add(this.checkBoxSuppressUpdateLinks);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneral.Size = new System.Drawing.Size(340, 164);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "General";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// checkBoxDesignMode
			// 
			this.checkBoxDesignMode.AutoSize = true;
			this.checkBoxDesignMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.checkBoxDesignMode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxDesignMode.Location = new System.Drawing.Point(6, 57);
			this.checkBoxDesignMode.Name = "checkBoxDesignMode";
			this.checkBoxDesignMode.Size = new System.Drawing.Size(254, 17);
			this.checkBoxDesignMode.TabIndex = 2;
			this.checkBoxDesignMode.Text = "&Design Mode (disables MicroCharts calculations)";
			this.checkBoxDesignMode.UseVisualStyleBackColor = true;
			this.checkBoxDesignMode.CheckedChanged += new System.EventHandler(this.checkBoxDesignMode_CheckedChanged);
			// 
			// checkBoxOpenNextTimeOnStartup
			// 
			this.checkBoxOpenNextTimeOnStartup.AutoSize = true;
			this.checkBoxOpenNextTimeOnStartup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.checkBoxOpenNextTimeOnStartup.ForeColor = System.Drawing.SystemColors.ControlText;
			this.checkBoxOpenNextTimeOnStartup.Location = new System.Drawing.Point(6, 34);
			this.checkBoxOpenNextTimeOnStartup.Name = "checkBoxOpenNextTimeOnStartup";
			this.checkBoxOpenNextTimeOnStartup.Size = new System.Drawing.Size(204, 17);
			this.checkBoxOpenNextTimeOnStartup.TabIndex = 1;
			this.checkBoxOpenNextTimeOnStartup.Text = "Show &tutorial next time Excel starts up";
			this.checkBoxOpenNextTimeOnStartup.UseVisualStyleBackColor = true;
			// 
			// checkBoxSuppressUpdateLinks
			// 
			this.checkBoxSuppressUpdateLinks.AutoSize = true;
			this.checkBoxSuppressUpdateLinks.Location = new System.Drawing.Point(6, 11);
			this.checkBoxSuppressUpdateLinks.Name = "checkBoxSuppressUpdateLinks";
			this.checkBoxSuppressUpdateLinks.Size = new System.Drawing.Size(130, 17);
			this.checkBoxSuppressUpdateLinks.TabIndex = 0;
			this.checkBoxSuppressUpdateLinks.Text = "&Suppress update links";
			this.checkBoxSuppressUpdateLinks.UseVisualStyleBackColor = true;
			// 
			// tabToolbar
			// 
			this.tabToolbar.Controls.Add(this.labelWithDividerToolBarButtons);
			this.tabToolbar.Controls.Add(this.checkBoxShowToolRefreshMicroCharts);
			this.tabToolbar.Controls.Add(this.checkBoxShowToolDesignMode);
			this.tabToolbar.Controls.Add(this.checkBoxShowToolInsertLegend);
			this.tabToolbar.Controls.Add(this.checkBoxShowToolColorPalette);
			this.tabToolbar.Controls.Add(this.checkBoxShowToolConvert);
			this.tabToolbar.Controls.Add(this.checkBoxShowImageAndText);
			this.tabToolbar.Location = new System.Drawing.Point(4, 22);
			this.tabToolbar.Name = "tabToolbar";
			this.tabToolbar.Padding = new System.Windows.Forms.Padding(3);
			this.tabToolbar.Size = new System.Drawing.Size(340, 164);
			this.tabToolbar.TabIndex = 1;
			this.tabToolbar.Text = "Toolbar";
			this.tabToolbar.UseVisualStyleBackColor = true;
			// 
			// labelWithDividerToolBarButtons
			// 
			this.labelWithDividerToolBarButtons.Location = new System.Drawing.Point(3, 39);
			this.labelWithDividerToolBarButtons.Name = "labelWithDividerToolBarButtons";
			this.labelWithDividerToolBarButtons.Size = new System.Drawing.Size(377, 23);
			this.labelWithDividerToolBarButtons.TabIndex = 1;
			this.labelWithDividerToolBarButtons.Text = "Tool bar buttons";
			// 
			// checkBoxShowToolRefreshMicroCharts
			// 
			this.checkBoxShowToolRefreshMicroCharts.AutoSize = true;
			this.checkBoxShowToolRefreshMicroCharts.Location = new System.Drawing.Point(168, 65);
			this.checkBoxShowToolRefreshMicroCharts.Name = "checkBoxShowToolRefreshMicroCharts";
			this.checkBoxShowToolRefreshMicroCharts.Size = new System.Drawing.Size(122, 17);
			this.checkBoxShowToolRefreshMicroCharts.TabIndex = 5;
			this.checkBoxShowToolRefreshMicroCharts.Text = "&Refresh MicroCharts";
			this.checkBoxShowToolRefreshMicroCharts.UseVisualStyleBackColor = true;
			this.checkBoxShowToolRefreshMicroCharts.CheckedChanged += new System.EventHandler(this.checkBoxShowImageAndText_CheckedChanged);
			// 
			// checkBoxShowToolDesignMode
			// 
			this.checkBoxShowToolDesignMode.AutoSize = true;
			this.checkBoxShowToolDesignMode.Location = new System.Drawing.Point(6, 111);
			this.checkBoxShowToolDesignMode.Name = "checkBoxShowToolDesignMode";
			this.checkBoxShowToolDesignMode.Size = new System.Drawing.Size(89, 17);
			this.checkBoxShowToolDesignMode.TabIndex = 4;
			this.checkBoxShowToolDesignMode.Text = "&Design Mode";
			this.checkBoxShowToolDesignMode.UseVisualStyleBackColor = true;
			this.checkBoxShowToolDesignMode.CheckedChanged += new System.EventHandler(this.checkBoxShowImageAndText_CheckedChanged);
			// 
			// checkBoxShowToolInsertLegend
			// 
			this.checkBoxShowToolInsertLegend.AutoSize = true;
			this.checkBoxShowToolInsertLegend.Location = new System.Drawing.Point(168, 88);
			this.checkBoxShowToolInsertLegend.Name = "checkBoxShowToolInsertLegend";
			this.checkBoxShowToolInsertLegend.Size = new System.Drawing.Size(117, 17);
			this.checkBoxShowToolInsertLegend.TabIndex = 6;
			this.checkBoxShowToolInsertLegend.Text = "&Insert Legend Keys";
			this.checkBoxShowToolInsertLegend.UseVisualStyleBackColor = true;
			this.checkBoxShowToolInsertLegend.CheckedChanged += new System.EventHandler(this.checkBoxShowImageAndText_CheckedChanged);
			// 
			// checkBoxShowToolColorPalette
			// 
			this.checkBoxShowToolColorPalette.AutoSize = true;
			this.checkBoxShowToolColorPalette.Location = new System.Drawing.Point(6, 88);
			this.checkBoxShowToolColorPalette.Name = "checkBoxShowToolColorPalette";
			this.checkBoxShowToolColorPalette.Size = new System.Drawing.Size(86, 17);
			this.checkBoxShowToolColorPalette.TabIndex = 3;
			this.checkBoxShowToolColorPalette.Text = "Color &Palette";
			this.checkBoxShowToolColorPalette.UseVisualStyleBackColor = true;
			this.checkBoxShowToolColorPalette.CheckedChanged += new System.EventHandler(this.checkBoxShowImageAndText_CheckedChanged);
			// 
			// checkBoxShowToolConvert
			// 
			this.checkBoxShowToolConvert.AutoSize = true;
			this.checkBoxShowToolConvert.Location = new System.Drawing.Point(6, 65);
			this.checkBoxShowToolConvert.Name = "checkBoxShowToolConvert";
			this.checkBoxShowToolConvert.Size = new System.Drawing.Size(66, 17);
			this.checkBoxShowToolConvert.TabIndex = 2;
			this.checkBoxShowToolConvert.Text = "&Convert ";
			this.checkBoxShowToolConvert.UseVisualStyleBackColor = true;
			this.checkBoxShowToolConvert.CheckedChanged += new System.EventHandler(this.checkBoxShowImageAndText_CheckedChanged);
			// 
			// checkBoxShowImageAndText
			// 
			this.checkBoxShowImageAndText.AutoSize = true;
			this.checkBoxShowImageAndText.Location = new System.Drawing.Point(6, 10);
			this.checkBoxShowImageAndText.Name = "checkBoxShowImageAndText";
			this.checkBoxShowImageAndText.Size = new System.Drawing.Size(158, 17);
			this.checkBoxShowImageAndText.TabIndex = 0;
			this.checkBoxShowImageAndText.Text = "Show toolbar icons with &text";
			this.checkBoxShowImageAndText.UseVisualStyleBackColor = true;
			this.checkBoxShowImageAndText.CheckedChanged += new System.EventHandler(this.checkBoxShowImageAndText_CheckedChanged);
			// 
			// OptionsDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(360, 230);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MicroCharts Options";
			this.Load += new System.EventHandler(this.OptionsDialog_Load);
			this.tabControl.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageGeneral.PerformLayout();
			this.tabToolbar.ResumeLayout(false);
			this.tabToolbar.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
