/*
 * Takes chart values typed one per line into the text box, parses them into doubles and shows a
 * small preview of the chart. ReadValues is the only parser, and UpdatePreview (run on load and on
 * every text change) and the Next and Finish handlers all call it, so a bad line stops the preview
 * refresh and keeps the dialog from closing. The caller sets the chart type, formula parameters,
 * font, color formatters, number format and list separator before showing the dialog. The preview
 * call gets the chart string, color formatters and font by reference, so it can replace them. Once
 * the dialog closes, callers read Values and WizardButtonPressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

namespace SparkLiner.Dialogs
{
	/// <summary>
	/// Summary description for DataDialog.
	/// </summary>
	public class DataDialog : System.Windows.Forms.Form
	{
		#region Attributes

		SparkRenderer.ChartType chartType_ = SparkRenderer.ChartType.None;
		
		private double[] values = null;
		private string[] stringValues = null;
		private string chartString_;
		private ColorFormatters colorFormatters;
		private System.Globalization.NumberFormatInfo numberFormat;
		
		/// <summary>
		/// Starts as Finish and is changed only by the button handlers, so a close that goes around
		/// them keeps Finish even though DialogResult is Cancel.
		/// </summary>
		private WizardButtonType wizardButtonPressed = WizardButtonType.Finish;
		
		//renderer
		private SparkLineRenderer sparkLineRenderer = new SparkLineRenderer();
		private SparkColumnsRenderer sparkColumnsRenderer = new SparkColumnsRenderer();
		private SparkWinLoseRenderer sparkWinLoseRenderer = new SparkWinLoseRenderer();
		private BulletGraphRenderer bulletGraphRenderer = new BulletGraphRenderer();
		private SparkPieRenderer sparkPieRenderer = new SparkPieRenderer();

		/// <summary>
		/// Holds 30 empty slots until a caller assigns its own array; the dialog itself only passes
		/// it on to the preview.
		/// </summary>
		private string[] formulaParameters = new string[30];
		private System.Drawing.Font chartFont = null;
		private string listSeperator = "#";
		private System.Windows.Forms.Button buttonWizardFinish;
		private System.Windows.Forms.Button buttonWizardCancel;
		private System.Windows.Forms.TextBox textBoxData;
		private System.Windows.Forms.Label labelHintData;
		private System.Windows.Forms.Button buttonWizardBack;
		private System.Windows.Forms.Button buttonWizardNext;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.PictureBox pictureBoxChartPreview;
		private System.ComponentModel.IContainer components = null;
	
		public string ListSeperator
		{
			get{return this.listSeperator;}
			set{this.listSeperator = value;}
		}
		public NumberFormatInfo NumberFormat
		{
			get{return this.numberFormat;}
			set{this.numberFormat = value;}
		}
		public ColorFormatters ColorFormatter
		{
			get{return this.colorFormatters;}
			set{this.colorFormatters = value;}
		}
		public System.Drawing.Font ChartFont
		{
			get{return this.chartFont;}
			set{this.chartFont = value;}
		}
		
		public string ChartString
		{
			get{return this.chartString_;}
			set{this.chartString_ = value;}
		}

		public WizardButtonType WizardButtonPressed
		{
			get{return this.wizardButtonPressed;}
			set{this.wizardButtonPressed = value;}
		}

		public string[] FormulaParameters
		{
			get{return this.formulaParameters;}
			set{this.formulaParameters = value;}
		}

		public SparkRenderer.ChartType ChartType
		{
			get{return this.chartType_;}
			set{this.chartType_ = value;}
		}
		/// <summary>
		/// ReadValues creates a new array before it parses, so after a rejected line this holds
		/// that attempt's partly filled array, not the values from before.
		/// </summary>
		public double[] Values
		{
			get{return this.values;}
			set{this.values = value;}
		}
		public SparkLineRenderer SparkLineRenderer
		{
			get{return this.sparkLineRenderer;}
			set{this.sparkLineRenderer = value;}
		}
		public SparkColumnsRenderer SparkColumnsRenderer
		{
			get{return this.sparkColumnsRenderer;}
			set{this.sparkColumnsRenderer = value;}
		}
		public SparkWinLoseRenderer SparkWinLoseRenderer
		{
			get{return this.sparkWinLoseRenderer;}
			set{this.sparkWinLoseRenderer = value;}
		}
		public BulletGraphRenderer BulletGraphRenderer
		{
			get{return this.bulletGraphRenderer;}
			set{this.bulletGraphRenderer = value;}
		}
		public SparkPieRenderer SparkPieRenderer
		{
			get{return this.sparkPieRenderer;}
			set{this.sparkPieRenderer = value;}
		}
		
		#endregion

		#region Konstruktor

		public DataDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region DataInputHelper
		/// <summary>
		/// Returns true only when every line parses, and false after putting an error on the hint
		/// label. Double.Parse uses the current thread culture, not NumberFormat. Example:
		/// "1\r\n\r\n3" gives {1, 0, 3}, and "1\r\n" gives {1, 0}, because the text after a
		/// trailing break is an empty line.
		/// </summary>
		private bool ReadValues()
		{
			// Array of strings that represents the input data.
			this.stringValues = null;
			// If Split throws, stringValues stays null and the check below reports that no data
			// was entered.
			try
			{
				// Splits on CRLF as well as on '\n', so an empty line of a CRLF text is "" and
				// goes to the empty-line branch.
				this.stringValues = this.textBoxData.Text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
			}
			catch
			{
			}

			// Give the error if no data exists.
			if(this.stringValues == null ||
				this.stringValues.Length == 0 ||
				(this.stringValues.Length == 1 && this.stringValues[0] == ""))
			{
				// Only a fully empty box is rejected here. A box that holds just one line break
				// splits into two empty strings and becomes {0, 0}.
				this.errorProvider.SetError(this.labelHintData, "No data entered!");
				return false;
			}

			// If all checks were passed, convert the lines to values.
			this.values = new double[this.stringValues.Length];
			for(int i = 0; i < this.stringValues.Length; i++)
			{
				// An empty line is 0; continue.
				if(this.stringValues[i] == "")
				{
					this.values[i] = 0;
					continue;
				}

				try
				{
					this.values[i] = Double.Parse(this.stringValues[i]);
				}
				catch
				{
					// The first line that fails stops the loop, and the lines after it are never
					// checked.
					this.errorProvider.SetError(this.labelHintData, "Wrong data type!");
					return false;
				}
			}

			// Reset errorprovider legend.
			this.errorProvider.Clear();

			return true;
		}


		/// <summary>
		/// Same check as Finish, but it records Next. Setting DialogResult is what closes the modal
		/// dialog.
		/// </summary>
		private void buttonWizardNext_Click(object sender, System.EventArgs e)
		{
			//false if user entered an wrong value
			if(!ReadValues())
				return;
			
			//save wizardbutton pressed
			this.wizardButtonPressed = WizardButtonType.Next;
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Parses again, builds a new bitmap through UpdateChartPreview and puts it in the picture
		/// box. If parsing fails, the old preview stays on screen.
		/// </summary>
		private void UpdatePreview()
		{
			if(!ReadValues())
				return;

			Bitmap image = null;
			
			//create bitmap
			SparkLinerUI.Util.UpdateChartPreview(this.chartType_,this.FormulaParameters, this.Values,ref image,ref this.chartString_,ref this.colorFormatters,ref this.chartFont,null,this.NumberFormat,this.ListSeperator);
			
			// The old image is disposed only after the box holds the new one, so the box never
			// shows a disposed bitmap.
			Image previous = this.pictureBoxChartPreview.Image;
			this.pictureBoxChartPreview.Image = image;
			if(previous != null)
				previous.Dispose();
		}
		#endregion

		#region EventMethods
		/// <summary>
		/// Runs on every keystroke, so a half-typed number such as "-" shows "Wrong data type!"
		/// until it is finished.
		/// </summary>
		private void textBoxData_TextChanged(object sender, System.EventArgs e)
		{
			UpdatePreview();
		}

		/// <summary>
		/// This is also the form's CancelButton, so Escape ends up here too.
		/// </summary>
		private void buttonWizardCancel_Click(object sender, System.EventArgs e)
		{
			//save wizardbutton pressed
			this.wizardButtonPressed = WizardButtonType.Cancel;
		
			//close dialog
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Back closes with OK rather than Cancel and sets Previous; callers must check
		/// WizardButtonPressed to tell Back apart from Next or Finish.
		/// </summary>
		private void buttonWizardBack_Click(object sender, System.EventArgs e)
		{
			//save wizardbutton pressed
			this.wizardButtonPressed = WizardButtonType.Previous;
			// There is no ReadValues call here, so invalid text never blocks going back.
			this.DialogResult = DialogResult.OK;
			
		}

		/// <summary>
		/// This button is the AcceptButton, but the multiline box accepts Return, so pressing Enter
		/// inside it adds a line instead of finishing.
		/// </summary>
		private void buttonFinish_Click(object sender, System.EventArgs e)
		{
			//false if user entered an wrong value
			if(!ReadValues())
				return;

			//save wizardbutton pressed
			this.wizardButtonPressed = WizardButtonType.Finish;
			
			//close dialog
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region IWizardDialog Member

		/// <summary>
		/// Draws the first preview from the current text. If the box is empty, "No data entered!"
		/// shows right away.
		/// </summary>
		private void DataDialog_Load(object sender, System.EventArgs e)
		{
			UpdatePreview();
		}
		#endregion

		#region Clean up any resources being used.

		protected override void Dispose( bool disposing )
		{
			if( disposing && null != components )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataDialog));
			this.buttonWizardFinish = new System.Windows.Forms.Button();
			this.buttonWizardCancel = new System.Windows.Forms.Button();
			this.textBoxData = new System.Windows.Forms.TextBox();
			this.labelHintData = new System.Windows.Forms.Label();
			this.buttonWizardBack = new System.Windows.Forms.Button();
			this.buttonWizardNext = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.pictureBoxChartPreview = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxChartPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonWizardFinish
			// 
			this.buttonWizardFinish.Location = new System.Drawing.Point(245, 207);
			this.buttonWizardFinish.Name = "buttonWizardFinish";
			this.buttonWizardFinish.Size = new System.Drawing.Size(70, 22);
			this.buttonWizardFinish.TabIndex = 6;
			this.buttonWizardFinish.Text = "Finish";
			this.buttonWizardFinish.UseVisualStyleBackColor = true;
			this.buttonWizardFinish.Click += new System.EventHandler(this.buttonFinish_Click);
			// 
			// buttonWizardCancel
			// 
			this.buttonWizardCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonWizardCancel.Location = new System.Drawing.Point(11, 207);
			this.buttonWizardCancel.Name = "buttonWizardCancel";
			this.buttonWizardCancel.Size = new System.Drawing.Size(70, 22);
			this.buttonWizardCancel.TabIndex = 7;
			this.buttonWizardCancel.Text = "Cancel";
			this.buttonWizardCancel.UseVisualStyleBackColor = true;
			this.buttonWizardCancel.Click += new System.EventHandler(this.buttonWizardCancel_Click);
			// 
			// textBoxData
			// 
			this.textBoxData.AcceptsReturn = true;
			this.textBoxData.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxData.Location = new System.Drawing.Point(10, 25);
			this.textBoxData.Multiline = true;
			this.textBoxData.Name = "textBoxData";
			this.textBoxData.Size = new System.Drawing.Size(306, 142);
			this.textBoxData.TabIndex = 8;
			this.textBoxData.TextChanged += new System.EventHandler(this.textBoxData_TextChanged);
			// 
			// labelHintData
			// 
			this.labelHintData.AutoSize = true;
			this.labelHintData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHintData.ForeColor = System.Drawing.Color.Navy;
			this.labelHintData.Location = new System.Drawing.Point(12, 7);
			this.labelHintData.Name = "labelHintData";
			this.labelHintData.Size = new System.Drawing.Size(159, 13);
			this.labelHintData.TabIndex = 9;
			this.labelHintData.Text = "Enter the numbers, one per line";
			// 
			// buttonWizardBack
			// 
			this.buttonWizardBack.Location = new System.Drawing.Point(92, 207);
			this.buttonWizardBack.Name = "buttonWizardBack";
			this.buttonWizardBack.Size = new System.Drawing.Size(70, 22);
			this.buttonWizardBack.TabIndex = 7;
			this.buttonWizardBack.Text = "<&Back";
			this.buttonWizardBack.UseVisualStyleBackColor = true;
			this.buttonWizardBack.Click += new System.EventHandler(this.buttonWizardBack_Click);
			// 
			// buttonWizardNext
			// 
			this.buttonWizardNext.Location = new System.Drawing.Point(163, 207);
			this.buttonWizardNext.Name = "buttonWizardNext";
			this.buttonWizardNext.Size = new System.Drawing.Size(70, 22);
			this.buttonWizardNext.TabIndex = 7;
			this.buttonWizardNext.Text = "&Next>";
			this.buttonWizardNext.UseVisualStyleBackColor = true;
			this.buttonWizardNext.Click += new System.EventHandler(this.buttonWizardNext_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// pictureBoxChartPreview
			// 
			this.pictureBoxChartPreview.BackColor = System.Drawing.SystemColors.Control;
			this.pictureBoxChartPreview.Location = new System.Drawing.Point(10, 173);
			this.pictureBoxChartPreview.Name = "pictureBoxChartPreview";
			this.pictureBoxChartPreview.Size = new System.Drawing.Size(305, 28);
			this.pictureBoxChartPreview.TabIndex = 18;
			this.pictureBoxChartPreview.TabStop = false;
			// 
			// DataDialog
			// 
			this.AcceptButton = this.buttonWizardFinish;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonWizardCancel;
			this.ClientSize = new System.Drawing.Size(333, 239);
			this.Controls.Add(this.pictureBoxChartPreview);
			this.Controls.Add(this.labelHintData);
			this.Controls.Add(this.textBoxData);
			this.Controls.Add(this.buttonWizardFinish);
			this.Controls.Add(this.buttonWizardNext);
			this.Controls.Add(this.buttonWizardBack);
			this.Controls.Add(this.buttonWizardCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Chart Data";
			this.Load += new System.EventHandler(this.DataDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxChartPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Previous, Next and Finish are each returned with DialogResult.OK, and Cancel with
		/// DialogResult.Cancel.
		/// </summary>
		public enum WizardButtonType
		{
			Finish,
			Cancel, 
			Previous, 
			Next
		}
	}
}
