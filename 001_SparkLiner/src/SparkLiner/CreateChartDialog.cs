/*
 * Shows one wizard step where the user picks font charts or image charts for the chart the caller
 * describes, and shows a preview of that chart. The caller sets ChartType, FormulaParameters,
 * Values, NumberFormat and ListSeperator before showing the form. On load these go to
 * SparkLinerUI.Util.UpdateChartPreview, which fills the preview bitmap and may write back the
 * chart string, color formatters and font. Each wizard button records itself in
 * WizardButtonPressed and closes the form. Back, Next and Finish also store the radio choice in
 * ConversionType first.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace SparkLiner
{
	/// <summary>
	/// Wizard step that chooses font-based or image-based charts and shows a preview. Back, Next
	/// and Finish all close with DialogResult.OK, so callers must read WizardButtonPressed to tell
	/// them apart.
	/// </summary>
	public class CreateChartDialog : System.Windows.Forms.Form
	{
		public enum WizardButtonType
		{
			Finish,
			Cancel,
			Previous,
			Next
		}

		public enum ConversionTypeType
		{
			FontCharts,
			PictureCharts
		}
		
		/// <summary>
		/// Starts at Finish and changes only in the wizard button handlers, so a form closed any
		/// other way still reports Finish; check DialogResult before relying on it.
		/// </summary>
		WizardButtonType wizardButtonPressed = WizardButtonType.Finish;

		/// <summary>
		/// Zero is whichever ChartType member has that value; callers normally assign ChartType
		/// before the form loads, since the preview is drawn from it.
		/// </summary>
		private SparkRenderer.ChartType chartType_ = 0;

		private double[] values;
		private string[] stringValues;
		
		private string chartString_;
		private ColorFormatters colorFormatters;
		
		/// <summary>
		/// Each renderer is created with the form and exposed through a settable property, so a
		/// caller can swap in a configured instance; nothing in this class draws with them.
		/// </summary>
		private SparkLineRenderer sparkLineRenderer = new SparkLineRenderer();
		
		private SparkColumnsRenderer sparkColumnsRenderer = new SparkColumnsRenderer();
		
		SparkWinLoseRenderer sparkWinLoseRenderer = new SparkWinLoseRenderer();
		
		BulletGraphRenderer bulletGraphRenderer = new BulletGraphRenderer();
		
		private SparkPieRenderer sparkPieRenderer = new SparkPieRenderer();
		
		/// <summary>
		/// Thirty slots, all null until the caller fills them or replaces the array; the array is
		/// handed to the preview helper as it stands.
		/// </summary>
		private string[] formulaParameters = new string[30];
		private System.Drawing.Font chartFont = null;
		ConversionTypeType conversionType_;
		private System.Globalization.NumberFormatInfo numberFormat;
		/// <summary>
		/// Passed to the preview helper as the list separator unless the caller assigns
		/// ListSeperator first.
		/// </summary>
		private string listSeperator = "#";
		private System.Windows.Forms.RadioButton radioButtonConvertToFontCharts;
		private System.Windows.Forms.RadioButton radioButtonConvertToPictureCharts;
		private System.Windows.Forms.Label labelHintConvertToFontCharts;
		private System.Windows.Forms.Label labelHintConvertToPictureCharts;
		private System.Windows.Forms.Button buttonWizardFinish;
		private System.Windows.Forms.Button buttonWizardNext;
		private System.Windows.Forms.Button buttonWizardBack;
		private System.Windows.Forms.Button buttonWizardCancel;
		private System.Windows.Forms.PictureBox pictureBoxChartPreview;

		public string ListSeperator
		{
			get
			{
				return listSeperator;
			}
			set
			{
				listSeperator = value;
			}
		}

		public NumberFormatInfo NumberFormat
		{
			get
			{
				return numberFormat;
			}
			set
			{
				numberFormat = value;
			}
		}

		public ColorFormatters ColorFormatter
		{
			get
			{
				return this.colorFormatters;
			}

			set
			{
				this.colorFormatters = value;
			}
		}

		public System.Drawing.Font ChartFont
		{
			get
			{
				return this.chartFont;
			}
			set
			{
				this.chartFont = value;
			}
		}

		public string ChartString
		{
			get
			{
				return this.chartString_;
			}
			set
			{
				this.chartString_ = value;
			}
		}

		public WizardButtonType WizardButtonPressed
		{
			get
			{
				return this.wizardButtonPressed;
			}
			set
			{
				this.wizardButtonPressed = value;
			}
		}
		
		public string[] FormulaParameters
		{
			get
			{
				return this.formulaParameters;
			}
			set
			{
				this.formulaParameters = value;
			}
		}
		public SparkRenderer.ChartType ChartType
		{
			get
			{
				return this.chartType_;
			}
			set
			{
				this.chartType_ = value;
			}
		}
		public double[] Values
		{
			get
			{
				return this.values;
			}
			set
			{
				this.values = value;
			}
		}
		public SparkLineRenderer SparkLineRenderer
		{
			get
			{
				return this.sparkLineRenderer;
			}
			set
			{
				this.sparkLineRenderer = value;
			}
		}
		public SparkColumnsRenderer SparkColumnsRenderer
		{
			get
			{
				return this.sparkColumnsRenderer;
			}
			set
			{
				this.sparkColumnsRenderer = value;
			}
		}
		public SparkWinLoseRenderer SparkWinLoseRenderer
		{
			get
			{
				return this.sparkWinLoseRenderer;
			}
			set
			{
				this.sparkWinLoseRenderer = value;
			}
		}
		
		public BulletGraphRenderer BulletGraphRenderer
		{
			get
			{
				return this.bulletGraphRenderer;
			}
			set
			{
				this.bulletGraphRenderer = value;
			}
		}
		
		public SparkPieRenderer SparkPieRenderer
		{
			get
			{
				return this.sparkPieRenderer;
			}
			set
			{
				this.sparkPieRenderer = value;
			}
		}
		public ConversionTypeType ConversionType
		{
			get
			{
				return this.conversionType_;
			}

			set
			{
				this.conversionType_ = value;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public CreateChartDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (radioButtonConvertToFontCharts.Checked)
			{
				conversionType_ = ConversionTypeType.FontCharts;
			}
			else
			{
				conversionType_ = ConversionTypeType.PictureCharts;
			}
			
			this.DialogResult = DialogResult.OK;
		}

		private void labelHintConvertToFontCharts_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (radioButtonConvertToFontCharts.Checked)
			{
				conversionType_ = ConversionTypeType.FontCharts;
			}
			else
			{
				conversionType_ = ConversionTypeType.PictureCharts;
			}
			
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Once these are assigned, Enter triggers Finish and Esc triggers Cancel. The preview is
		/// drawn only here, once, from the properties set before ShowDialog; toggling the radio
		/// buttons does not redraw it.
		/// </summary>
		private void CreateChartDialog_Load(object sender, System.EventArgs e)
		{
			AcceptButton = buttonWizardFinish;
			CancelButton = buttonWizardCancel;
			
			UpdatePreview();
		}

		private void UpdatePreview()
		{
			// update preview
			System.Drawing.Bitmap newPicture = null;
			// Chart string, color formatters and font go by ref, so the helper can replace the
			// dialog's own values, and the caller then reads any update through the matching
			// properties after the form closes.
			SparkLinerUI.Util.UpdateChartPreview(this.chartType_, this.FormulaParameters, this.Values, ref newPicture, ref this.chartString_, ref this.colorFormatters, ref this.chartFont, null, NumberFormat, ListSeperator);
			// The form now holds this bitmap until Dispose frees it.
			pictureBoxChartPreview.Image = newPicture;
		}

		private void buttonWizardCancel_Click(object sender, System.EventArgs e)
		{
			// The designer also gives this button DialogResult.Cancel; ConversionType is left as
			// it was on this path.
			this.WizardButtonPressed = WizardButtonType.Cancel;
			DialogResult = DialogResult.Cancel;
		}
		
		private void buttonWizardBack_Click(object sender, System.EventArgs e)
		{
			this.WizardButtonPressed = WizardButtonType.Previous;
			// Image charts only when the image radio is checked; any other state, including
			// neither being checked, yields FontCharts.
			this.ConversionType = radioButtonConvertToPictureCharts.Checked ? ConversionTypeType.PictureCharts : ConversionTypeType.FontCharts;
			// Setting DialogResult on a modal form closes it, so ShowDialog returns OK and the
			// caller reads WizardButtonPressed to go back a step.
			DialogResult = DialogResult.OK;
		}

		private void buttonWizardNext_Click(object sender, System.EventArgs e)
		{
			this.WizardButtonPressed = WizardButtonType.Next;
			// Same radio rule as Back: only a checked image radio gives PictureCharts.
			this.ConversionType = radioButtonConvertToPictureCharts.Checked ? ConversionTypeType.PictureCharts : ConversionTypeType.FontCharts;
			DialogResult = DialogResult.OK;
		}

		private void buttonWizardFinish_Click(object sender, System.EventArgs e)
		{
			this.WizardButtonPressed = WizardButtonType.Finish;
			// Same radio rule as Back and Next, recorded before the form closes with OK.
			this.ConversionType = radioButtonConvertToPictureCharts.Checked ? ConversionTypeType.PictureCharts : ConversionTypeType.FontCharts;
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			// Frees the preview bitmap that UpdatePreview assigned to the PictureBox, and only
			// when disposing, so the finalizer path touches no managed objects.
			if(disposing && pictureBoxChartPreview.Image != null)
			{
				pictureBoxChartPreview.Image.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.radioButtonConvertToFontCharts = new System.Windows.Forms.RadioButton();
			this.radioButtonConvertToPictureCharts = new System.Windows.Forms.RadioButton();
			this.labelHintConvertToFontCharts = new System.Windows.Forms.Label();
			this.labelHintConvertToPictureCharts = new System.Windows.Forms.Label();
			this.buttonWizardFinish = new System.Windows.Forms.Button();
			this.buttonWizardNext = new System.Windows.Forms.Button();
			this.buttonWizardBack = new System.Windows.Forms.Button();
			this.buttonWizardCancel = new System.Windows.Forms.Button();
			this.pictureBoxChartPreview = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxChartPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// radioButtonConvertToFontCharts
			// 
			this.radioButtonConvertToFontCharts.AutoSize = true;
			this.radioButtonConvertToFontCharts.Location = new System.Drawing.Point(12, 16);
			this.radioButtonConvertToFontCharts.Name = "radioButtonConvertToFontCharts";
			this.radioButtonConvertToFontCharts.Size = new System.Drawing.Size(118, 17);
			this.radioButtonConvertToFontCharts.TabIndex = 0;
			this.radioButtonConvertToFontCharts.TabStop = true;
			this.radioButtonConvertToFontCharts.Text = "Create chart as &font";
			this.radioButtonConvertToFontCharts.UseVisualStyleBackColor = true;
			// 
			// radioButtonConvertToPictureCharts
			// 
			this.radioButtonConvertToPictureCharts.AutoSize = true;
			this.radioButtonConvertToPictureCharts.Location = new System.Drawing.Point(12, 82);
			this.radioButtonConvertToPictureCharts.Name = "radioButtonConvertToPictureCharts";
			this.radioButtonConvertToPictureCharts.Size = new System.Drawing.Size(128, 17);
			this.radioButtonConvertToPictureCharts.TabIndex = 2;
			this.radioButtonConvertToPictureCharts.TabStop = true;
			this.radioButtonConvertToPictureCharts.Text = "Create chart as &image";
			this.radioButtonConvertToPictureCharts.UseVisualStyleBackColor = true;
			// 
			// labelHintConvertToFontCharts
			// 
			this.labelHintConvertToFontCharts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHintConvertToFontCharts.ForeColor = System.Drawing.Color.Navy;
			this.labelHintConvertToFontCharts.Location = new System.Drawing.Point(30, 36);
			this.labelHintConvertToFontCharts.Name = "labelHintConvertToFontCharts";
			this.labelHintConvertToFontCharts.Size = new System.Drawing.Size(285, 35);
			this.labelHintConvertToFontCharts.TabIndex = 1;
			this.labelHintConvertToFontCharts.Text = "When you share the document, recipients need the MicroCharts fonts installed.";
			// 
			// labelHintConvertToPictureCharts
			// 
			this.labelHintConvertToPictureCharts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHintConvertToPictureCharts.ForeColor = System.Drawing.Color.Navy;
			this.labelHintConvertToPictureCharts.Location = new System.Drawing.Point(30, 102);
			this.labelHintConvertToPictureCharts.Name = "labelHintConvertToPictureCharts";
			this.labelHintConvertToPictureCharts.Size = new System.Drawing.Size(285, 35);
			this.labelHintConvertToPictureCharts.TabIndex = 3;
			this.labelHintConvertToPictureCharts.Text = "When you share the document, recipients need no extra installation.";
			// 
			// buttonWizardFinish
			// 
			this.buttonWizardFinish.Location = new System.Drawing.Point(245, 207);
			this.buttonWizardFinish.Name = "buttonWizardFinish";
			this.buttonWizardFinish.Size = new System.Drawing.Size(70, 22);
			this.buttonWizardFinish.TabIndex = 8;
			this.buttonWizardFinish.Text = "Finish";
			this.buttonWizardFinish.UseVisualStyleBackColor = true;
			this.buttonWizardFinish.Click += new System.EventHandler(this.buttonWizardFinish_Click);
			// 
			// buttonWizardNext
			// 
			this.buttonWizardNext.Location = new System.Drawing.Point(163, 207);
			this.buttonWizardNext.Name = "buttonWizardNext";
			this.buttonWizardNext.Size = new System.Drawing.Size(70, 22);
			this.buttonWizardNext.TabIndex = 11;
			this.buttonWizardNext.Text = "&Next>";
			this.buttonWizardNext.UseVisualStyleBackColor = true;
			this.buttonWizardNext.Click += new System.EventHandler(this.buttonWizardNext_Click);
			// 
			// buttonWizardBack
			// 
			this.buttonWizardBack.Location = new System.Drawing.Point(92, 207);
			this.buttonWizardBack.Name = "buttonWizardBack";
			this.buttonWizardBack.Size = new System.Drawing.Size(70, 22);
			this.buttonWizardBack.TabIndex = 10;
			this.buttonWizardBack.Text = "<&Back";
			this.buttonWizardBack.UseVisualStyleBackColor = true;
			this.buttonWizardBack.Click += new System.EventHandler(this.buttonWizardBack_Click);
			// 
			// buttonWizardCancel
			// 
			this.buttonWizardCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonWizardCancel.Location = new System.Drawing.Point(11, 207);
			this.buttonWizardCancel.Name = "buttonWizardCancel";
			this.buttonWizardCancel.Size = new System.Drawing.Size(70, 22);
			this.buttonWizardCancel.TabIndex = 9;
			this.buttonWizardCancel.Text = "Cancel";
			this.buttonWizardCancel.UseVisualStyleBackColor = true;
			this.buttonWizardCancel.Click += new System.EventHandler(this.buttonWizardCancel_Click);
			// 
			// pictureBoxChartPreview
			// 
			this.pictureBoxChartPreview.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBoxChartPreview.Location = new System.Drawing.Point(10, 173);
			this.pictureBoxChartPreview.Name = "pictureBoxChartPreview";
			this.pictureBoxChartPreview.Size = new System.Drawing.Size(305, 28);
			this.pictureBoxChartPreview.TabIndex = 19;
			this.pictureBoxChartPreview.TabStop = false;
			// 
			// CreateChartDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(333, 239);
			this.Controls.Add(this.pictureBoxChartPreview);
			this.Controls.Add(this.buttonWizardFinish);
			this.Controls.Add(this.buttonWizardNext);
			this.Controls.Add(this.buttonWizardBack);
			this.Controls.Add(this.buttonWizardCancel);
			this.Controls.Add(this.labelHintConvertToPictureCharts);
			this.Controls.Add(this.labelHintConvertToFontCharts);
			this.Controls.Add(this.radioButtonConvertToPictureCharts);
			this.Controls.Add(this.radioButtonConvertToFontCharts);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateChartDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Chart Image Type";
			this.Load += new System.EventHandler(this.CreateChartDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxChartPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
