/*
 * Asks the user which edition to try out, Basic or Professional. Basic is preselected. When OK is
 * clicked, the handler records the checked radio button in editionType_ and closes the dialog with
 * an OK result. Callers then read the choice through Edition.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SparkLiner
{
	/// <summary>
	/// Summary description for ChooseEditionDialog.
	/// </summary>
	public class ChooseEditionDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelHintConvertToPictureCharts;
		private System.Windows.Forms.Label labelHintConvertToFontCharts;
		private System.Windows.Forms.RadioButton radioButtonBasicEdition;
		private System.Windows.Forms.RadioButton radioButtonProfessionalEdition;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The OK click and the Edition setter are the only places that set this. Until then it
		/// holds the enum default, Basic, which matches the radio button checked at design time.
		/// </summary>
		private ChooseEditionDialog.EditionType editionType_;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.labelHintConvertToPictureCharts = new System.Windows.Forms.Label();
			this.labelHintConvertToFontCharts = new System.Windows.Forms.Label();
			this.radioButtonBasicEdition = new System.Windows.Forms.RadioButton();
			this.radioButtonProfessionalEdition = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelHintConvertToPictureCharts
			// 
			this.labelHintConvertToPictureCharts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelHintConvertToPictureCharts.ForeColor = System.Drawing.Color.Navy;
			this.labelHintConvertToPictureCharts.Location = new System.Drawing.Point(31, 110);
			this.labelHintConvertToPictureCharts.Name = "labelHintConvertToPictureCharts";
			this.labelHintConvertToPictureCharts.Size = new System.Drawing.Size(269, 46);
			this.labelHintConvertToPictureCharts.TabIndex = 4;
			this.labelHintConvertToPictureCharts.Text = "Comprises the Basic Edition, the bullet graph, plus a rich set of colored in-cell" +
				" charts and a formatting interface.";
			// 
			// labelHintConvertToFontCharts
			// 
			this.labelHintConvertToFontCharts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelHintConvertToFontCharts.ForeColor = System.Drawing.Color.Navy;
			this.labelHintConvertToFontCharts.Location = new System.Drawing.Point(31, 49);
			this.labelHintConvertToFontCharts.Name = "labelHintConvertToFontCharts";
			this.labelHintConvertToFontCharts.Size = new System.Drawing.Size(269, 38);
			this.labelHintConvertToFontCharts.TabIndex = 2;
			this.labelHintConvertToFontCharts.Text = "A set of formulas to build monochrome in-cell charts. ";
			// 
			// radioButtonBasicEdition
			// 
			this.radioButtonBasicEdition.AutoSize = true;
			this.radioButtonBasicEdition.Checked = true;
			this.radioButtonBasicEdition.Location = new System.Drawing.Point(13, 29);
			this.radioButtonBasicEdition.Name = "radioButtonBasicEdition";
			this.radioButtonBasicEdition.Size = new System.Drawing.Size(86, 17);
			this.radioButtonBasicEdition.TabIndex = 1;
			this.radioButtonBasicEdition.TabStop = true;
			this.radioButtonBasicEdition.Text = "&Basic Edition";
			this.radioButtonBasicEdition.UseVisualStyleBackColor = true;
			// 
			// radioButtonProfessionalEdition
			// 
			this.radioButtonProfessionalEdition.AutoSize = true;
			this.radioButtonProfessionalEdition.Location = new System.Drawing.Point(13, 90);
			this.radioButtonProfessionalEdition.Name = "radioButtonProfessionalEdition";
			this.radioButtonProfessionalEdition.Size = new System.Drawing.Size(117, 17);
			this.radioButtonProfessionalEdition.TabIndex = 3;
			this.radioButtonProfessionalEdition.TabStop = true;
			this.radioButtonProfessionalEdition.Text = "&Professional Edition";
			this.radioButtonProfessionalEdition.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(111, 159);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 22);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(288, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Which MicroCharts Edition do you want to test drive?";
			// 
			// ChooseEditionDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(312, 193);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonOK,
																		  this.labelHintConvertToPictureCharts,
																		  this.label1,
																		  this.labelHintConvertToFontCharts,
																		  this.radioButtonBasicEdition,
																		  this.radioButtonProfessionalEdition});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChooseEditionDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Choose MicroCharts Edition";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The setter stores the value but does not change which radio button is checked, so it
		/// cannot preselect a choice. Read this after ShowDialog returns.
		/// </summary>
		public ChooseEditionDialog.EditionType Edition
		{
			get
			{
				return editionType_;
			}
			set
			{
				editionType_ = value;
			}
		}

		public enum EditionType
		{
			Basic,
			Professional,
		}

		public ChooseEditionDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The form has only two radio buttons, so anything other than Basic means
			// Professional.
			if ( radioButtonBasicEdition.Checked )
			{
				editionType_ = ChooseEditionDialog.EditionType.Basic;
			}
			else
			{
				editionType_ = ChooseEditionDialog.EditionType.Professional;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
