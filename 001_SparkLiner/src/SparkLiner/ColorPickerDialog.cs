/*
 * A palette editor around a ColorPicker list. SetExcelApplication has to be called before the form
 * is shown, because Load and OK reach ActiveWorkbook through the picker's application. On Load,
 * the dialog shows the workbook's colors if a workbook is open, otherwise the default palette, and
 * selects SelectedIndex. The buttons edit a color through the system color dialog, load or save
 * the whole palette as an XML array of ColorPickerItem, or reset to the defaults. OK writes the
 * colors back to the workbook and returns the selected index.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.Office.Interop.Excel;
using UnhandledExceptionManager;

namespace SparkLiner
{
	/// <summary>
	/// Summary description for ColorPickerDialog.
	/// </summary>
	public class ColorPickerDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonEditColor;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button buttonLoadPalette;
		private System.Windows.Forms.Button buttonSavePalette;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ColorDialog colorDialog;
		private ColorPicker colorPicker;

		/// <summary>
		/// Copied into the picker on Load and read back from it on OK; Cancel leaves the caller's
		/// value as it was.
		/// </summary>
		private int selectedIndex_;	
		public int SelectedIndex
		{
			get
			{
				return selectedIndex_;
			}
			set
			{
				selectedIndex_ = value;
			}
		}
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonReset;
		private System.Windows.Forms.GroupBox groupBoxOrder;
		private System.Windows.Forms.RadioButton radioButtonOrderExcelPalette;
		private System.Windows.Forms.RadioButton radioButtonOrderColorIndex;
		private System.Windows.Forms.RadioButton radioButtonOrderColorName;

		public ColorPickerDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		public void SetExcelApplication(Microsoft.Office.Interop.Excel.Application excelApplication)
		{
			colorPicker.ExcelApplication = excelApplication;
		}
		
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// save the amended color index if applicable.
			if ( colorPicker.ExcelApplication.ActiveWorkbook != null )
			{
				colorPicker.SaveExcelColors();
			}
			
			selectedIndex_ = colorPicker.SelectedColorIndex;

			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonEditColor_Click(object sender, System.EventArgs e)
		{
			// With nothing selected there is nothing to edit, so the click does nothing.
			if ( colorPicker.SelectedColorItem == null )
				return;

			// Starting the system dialog on the current color means accepting it unchanged keeps
			// the same color.
			colorDialog.Color = colorPicker.SelectedColorItem.Color;
			
			if ( colorDialog.ShowDialog() == DialogResult.OK )
			{
				colorPicker.SelectedColorItem.Color = colorDialog.Color;
				// Reload redraws the list so the changed item shows. The workbook gets the change
				// only when OK is clicked.
				colorPicker.Reload();
			}

		}

		private void ColorPickerDialog_Load(object sender, System.EventArgs e)
		{
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;

			// load excel color palette or default color palette
			if ( colorPicker.ExcelApplication.ActiveWorkbook != null )
			{
				colorPicker.LoadExcelColors();
			}
			else
			{
				colorPicker.LoadDefaultColors();
			}

			// This runs after the items are loaded, so the index refers to the palette just shown.
			colorPicker.SelectedColorIndex = selectedIndex_;
		}

		private void buttonLoadPalette_Click(object sender, System.EventArgs e)
		{
			// Cleared so the designer's placeholder name does not appear as the default file name.
			openFileDialog1.FileName = "";
			openFileDialog1.Filter = "Color Palette File|*.XML";
			openFileDialog1.Title = "Load Palette";

			if ( openFileDialog1.ShowDialog() != DialogResult.OK )
				return;

			if ( string.Compare(openFileDialog1.FileName, "", false) == 0 )
				return;

			System.IO.StreamReader r = null;

			try
			{
				System.Xml.Serialization.XmlSerializer serializer 
												 = new System.Xml.Serialization.XmlSerializer(typeof(ColorPickerItem[]));
				r = System.IO.File.OpenText(openFileDialog1.FileName);
				System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
				// DTDs are refused and no resolver is set, so reading the file cannot pull in
				// external entities.
				settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				ColorPickerItem[] loadedColorItems = (ColorPickerItem[])serializer.Deserialize(System.Xml.XmlReader.Create(r, settings));
				// GetUpperBound(0) + 1 is the array length. A file with, say, 55 colors throws
				// here, before Clear, so the current list stays intact and the error dialog
				// explains why.
				if ( loadedColorItems.GetUpperBound(0) + 1 != 56 )
				{
					throw new System.IndexOutOfRangeException("Wrong count of colors.");
				}
				// The loaded items replace the list in file order; the picker is not reloaded
				// here.
				colorPicker.Items.Clear();
				colorPicker.Items.AddRange(loadedColorItems);
			}
			catch ( System.Exception ex )
			{
				HandledExceptionManager.ShowDialog(
								ex.Message,
								"The color palette file is not loaded.",
								"Try to close all applications that have write access to the file."
								);
			} 
			finally 
			{
				// The reader is closed on every path, including a failed parse or a rejected
				// count.
				if (r != null ) r.Close();
			}

		}

		private void buttonSavePalette_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.Filter = "Color Palette File|*.XML";
			saveFileDialog1.Title = "Save Palette";

			if ( saveFileDialog1.ShowDialog() != DialogResult.OK )
				return;

			if ( string.Compare(saveFileDialog1.FileName, "", false) == 0 )
				return;

			System.IO.TextWriter w = null;

			try
			{
				// Copied into a typed array because the serializer is built for ColorPickerItem[].
				// A list entry of any other type fails the cast and is reported by the catch
				// below.
				ColorPickerItem[] items = new ColorPickerItem[colorPicker.Items.Count];

				for ( int i = 0; i != colorPicker.Items.Count; i++ )
				{
					items[i] = (ColorPickerItem)colorPicker.Items[i];
				}

				System.Xml.Serialization.XmlSerializer serializer 
					= new System.Xml.Serialization.XmlSerializer(
													typeof(ColorPickerItem[])
													);
				// StreamWriter creates the file or overwrites an existing one.
				w = new System.IO.StreamWriter(saveFileDialog1.FileName);
				serializer.Serialize(w, items);
			}
			catch ( System.Exception ex )
			{
				HandledExceptionManager.ShowDialog(
								ex.Message,
								"The color palette file is not saved.",
								"Try to close all applications that have write access to the file."
								);
			}
			finally
			{
				// Closing flushes the XML to disk; on failure it releases the file handle.
				if ( w != null ) w.Close();
			}
		}

		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			// Loads the defaults even when a workbook is open. They reach the workbook only
			// through OK.
			colorPicker.LoadDefaultColors();
		}

		private void radioButtonOrderColorName_CheckedChanged(object sender, System.EventArgs e)
		{
			// Changing the order does not redraw by itself, so Reload follows.
			colorPicker.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			colorPicker.Reload();
		}

		private void radioButtonOrderExcelPalette_CheckedChanged(object sender, System.EventArgs e)
		{
			colorPicker.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
			colorPicker.Reload();
		}

		private void buttonReloadSheet_Click(object sender, System.EventArgs e)
		{
			colorPicker.LoadExcelColors();
		}

		private void buttonApplied_Click(object sender, System.EventArgs e)
		{
			colorPicker.SaveExcelColors();
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonEditColor = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.colorPicker = new SparkLiner.ColorPicker();
			this.buttonLoadPalette = new System.Windows.Forms.Button();
			this.buttonSavePalette = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.buttonReset = new System.Windows.Forms.Button();
			this.groupBoxOrder = new System.Windows.Forms.GroupBox();
			this.radioButtonOrderExcelPalette = new System.Windows.Forms.RadioButton();
			this.radioButtonOrderColorIndex = new System.Windows.Forms.RadioButton();
			this.radioButtonOrderColorName = new System.Windows.Forms.RadioButton();
			this.panel1.SuspendLayout();
			this.groupBoxOrder.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(144, 24);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(116, 22);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(144, 52);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(116, 22);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonEditColor
			// 
			this.buttonEditColor.Location = new System.Drawing.Point(144, 111);
			this.buttonEditColor.Name = "buttonEditColor";
			this.buttonEditColor.Size = new System.Drawing.Size(116, 22);
			this.buttonEditColor.TabIndex = 4;
			this.buttonEditColor.Text = "&Modify Color...";
			this.buttonEditColor.UseVisualStyleBackColor = true;
			this.buttonEditColor.Click += new System.EventHandler(this.buttonEditColor_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left));
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.colorPicker});
			this.panel1.Location = new System.Drawing.Point(8, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(130, 339);
			this.panel1.TabIndex = 1;
			// 
			// colorPicker
			// 
			this.colorPicker.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left));
			this.colorPicker.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.colorPicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.colorPicker.ExcelApplication = null;
			this.colorPicker.FormattingEnabled = true;
			this.colorPicker.HasAutomaticColorItem = false;
			this.colorPicker.Location = new System.Drawing.Point(0, -21);
			this.colorPicker.Name = "colorPicker";
			this.colorPicker.PaletteOrder = SparkLiner.ColorPicker.PaletteOrderType.ExcelPaletteOrder;
			this.colorPicker.Size = new System.Drawing.Size(127, 331);
			this.colorPicker.TabIndex = 0;
			// 
			// buttonLoadPalette
			// 
			this.buttonLoadPalette.Location = new System.Drawing.Point(144, 155);
			this.buttonLoadPalette.Name = "buttonLoadPalette";
			this.buttonLoadPalette.Size = new System.Drawing.Size(116, 22);
			this.buttonLoadPalette.TabIndex = 5;
			this.buttonLoadPalette.Text = "&Load Palette";
			this.buttonLoadPalette.UseVisualStyleBackColor = true;
			this.buttonLoadPalette.Click += new System.EventHandler(this.buttonLoadPalette_Click);
			// 
			// buttonSavePalette
			// 
			this.buttonSavePalette.Location = new System.Drawing.Point(144, 183);
			this.buttonSavePalette.Name = "buttonSavePalette";
			this.buttonSavePalette.Size = new System.Drawing.Size(116, 22);
			this.buttonSavePalette.TabIndex = 6;
			this.buttonSavePalette.Text = "&Save Palette";
			this.buttonSavePalette.UseVisualStyleBackColor = true;
			this.buttonSavePalette.Click += new System.EventHandler(this.buttonSavePalette_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(39, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "&Colors:";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// buttonReset
			// 
			this.buttonReset.Location = new System.Drawing.Point(144, 211);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(116, 22);
			this.buttonReset.TabIndex = 7;
			this.buttonReset.Text = "Rese&t";
			this.buttonReset.UseVisualStyleBackColor = true;
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// groupBoxOrder
			// 
			this.groupBoxOrder.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.radioButtonOrderExcelPalette,
																					this.radioButtonOrderColorIndex});
			this.groupBoxOrder.Cursor = System.Windows.Forms.Cursors.Default;
			this.groupBoxOrder.Location = new System.Drawing.Point(144, 249);
			this.groupBoxOrder.Name = "groupBoxOrder";
			this.groupBoxOrder.Size = new System.Drawing.Size(116, 82);
			this.groupBoxOrder.TabIndex = 8;
			this.groupBoxOrder.TabStop = false;
			this.groupBoxOrder.Text = "&Order";
			// 
			// radioButtonOrderExcelPalette
			// 
			this.radioButtonOrderExcelPalette.AutoSize = true;
			this.radioButtonOrderExcelPalette.Checked = true;
			this.radioButtonOrderExcelPalette.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonOrderExcelPalette.Location = new System.Drawing.Point(10, 44);
			this.radioButtonOrderExcelPalette.Name = "radioButtonOrderExcelPalette";
			this.radioButtonOrderExcelPalette.Size = new System.Drawing.Size(86, 17);
			this.radioButtonOrderExcelPalette.TabIndex = 10;
			this.radioButtonOrderExcelPalette.TabStop = true;
			this.radioButtonOrderExcelPalette.Text = "&Excel palette";
			this.radioButtonOrderExcelPalette.UseVisualStyleBackColor = true;
			this.radioButtonOrderExcelPalette.CheckedChanged += new System.EventHandler(this.radioButtonOrderExcelPalette_CheckedChanged);
			// 
			// radioButtonOrderColorIndex
			// 
			this.radioButtonOrderColorIndex.AutoSize = true;
			this.radioButtonOrderColorIndex.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonOrderColorIndex.Location = new System.Drawing.Point(12, 21);
			this.radioButtonOrderColorIndex.Name = "radioButtonOrderColorIndex";
			this.radioButtonOrderColorIndex.Size = new System.Drawing.Size(77, 17);
			this.radioButtonOrderColorIndex.TabIndex = 9;
			this.radioButtonOrderColorIndex.Text = "Color &index";
			this.radioButtonOrderColorIndex.UseVisualStyleBackColor = true;
			this.radioButtonOrderColorIndex.CheckedChanged += new System.EventHandler(this.radioButtonOrderColorName_CheckedChanged);
			// 
			// radioButtonOrderColorName
			// 
			this.radioButtonOrderColorName.AutoSize = true;
			this.radioButtonOrderColorName.Cursor = System.Windows.Forms.Cursors.Default;
			this.radioButtonOrderColorName.Location = new System.Drawing.Point(12, 21);
			this.radioButtonOrderColorName.Name = "radioButtonOrderColorName";
			this.radioButtonOrderColorName.Size = new System.Drawing.Size(78, 17);
			this.radioButtonOrderColorName.TabIndex = 9;
			this.radioButtonOrderColorName.Text = "Color &name";
			this.radioButtonOrderColorName.UseVisualStyleBackColor = true;
			this.radioButtonOrderColorName.CheckedChanged += new System.EventHandler(this.radioButtonOrderColorName_CheckedChanged);
			// 
			// ColorPickerDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(274, 352);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBoxOrder,
																		  this.buttonReset,
																		  this.label1,
																		  this.panel1,
																		  this.buttonEditColor,
																		  this.buttonSavePalette,
																		  this.buttonCancel,
																		  this.buttonLoadPalette,
																		  this.buttonOK});
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(280, 950);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(280, 260);
			this.Name = "ColorPickerDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Color Palette";
			this.Load += new System.EventHandler(this.ColorPickerDialog_Load);
			this.panel1.ResumeLayout(false);
			this.groupBoxOrder.ResumeLayout(false);
			this.groupBoxOrder.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
