using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using SparkLinerUI;

namespace SparkLiner.Dialogs
{
	/// <summary>
	/// Summary description for FormatChartInExcelDialog.
	/// </summary>
	public class FormatChartInExcelDialog : SparkLinerUI.FormatChartDialog
	{
		#region Attributes

		private Excel.Application excelApplication = null;
		private int hWndBackgroundWindow = 0;
		private System.ComponentModel.IContainer components = null;
		
		#endregion

		#region Win Api Methods
		/// <summary>
		/// Sets the specified window to foreground. 
		/// we use it for send excel to foreground
		/// </summary>
		[DllImport("user32.dll")]
		static extern int SetForegroundWindow(int hwnd);
		[DllImport("user32.dll")]
		static extern int GetActiveWindow();

		#endregion

		#region Properties

		public int HWndBackgroundWindow
		{
			get{ return this.hWndBackgroundWindow;}
			set{ this.hWndBackgroundWindow = value;}
		}

		public Excel.Application ExcelApplication
		{
			get{ return this.excelApplication;}
			set{ this.excelApplication = value;}
		}
		
		#endregion

		#region Event Methods
		protected override void OnLoad(EventArgs e)
		{

			// Copies the active workbook's 56-entry palette; Excel's Colors index is 1-based, so
			// slot i reads color i + 1. This runs before base.OnLoad so the base dialog sees the
			// palette when it loads.
			for (int i = 0; i < 56; i++)
				this.ExcelColors[i] = (int)(double)((Excel._Workbook)((Excel._Application)ExcelApplication).ActiveWorkbook).get_Colors(i + 1);

			base.OnLoad(e);
		}
		#endregion

		#region Initialisierung
		public FormatChartInExcelDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			//delegate initialisieren
			SparkLinerUI.Util.getArrayFromRangeStringDelegate = new SparkLinerUI.Util.GetArrayFromRangeStringDelegate(GetArrayFromRangeString);
			SparkLinerUI.Util.getValueFromRangeStringDelegate = new SparkLinerUI.Util.GetValueFromRangeStringDelegate(GetValueFromRangeString);
		}
		#endregion

		#region Excel Methods
		///<summary>
		///Returns an array of doubles with the values out of an string expression like =Sheet1!b2:b24
		///</summary>
		///<param name="values">the values from the range as destination variable</param>
		///<param name="rangeString">the string of the range inclusive sheetname like =Sheet1!b2:b24</param>
		///<return>bool if the values were found in the range or not</return>
		public override bool GetArrayFromRangeString(out double[] values,string rangeString)
		{
			Excel.Range range = null;
			
			//get range
			try
			{
				// An unparsable reference throws here; the exception is swallowed so the null
				// check below reports it as false.
				range = (Excel.Range)this.excelApplication.get_Range(rangeString,Type.Missing);
			}
			catch
			{
			}

			if(range == null)
			{
				values = null;
				return false;
			}

			try
			{
				//get the length of the array: every cell, in a row or a column
				int valuesLength = range.Count;
				values = new double[valuesLength];
				
				//for each value in the range
				for(int i=0; i<valuesLength;i++)
				{
					//get value and save it in the array
					if(((Excel.Range)range[i+1,Type.Missing]).Value == null)
					{
						values[i] = 0;
					}
					else
					{
						values[i] = (double)((Excel.Range)range[i+1,Type.Missing]).Value;
					}
				}
						
				return true; 
			}
			catch
			{
				values= null;
				return false;
			}
		}

		///<summary>
		///Returns an double with the values out of an string expression like =Sheet1!b2
		///</summary>
		///<param name="value">the value from the range as destination variable</param>
		///<param name="rangeString">the string of the range inclusive sheetname like =Sheet1!b2</param>
		///<return>bool if the values were found in the range or not</return>
		public override bool GetValueFromRangeString(out double value,string rangeString)
		{
			Excel.Range range = null;
			//get range
			try
			{
				range = (Excel.Range)this.excelApplication.get_Range(rangeString,Type.Missing);
			}
			catch
			{
			}

			if(range == null)
			{
				value = 0;
				return false;
			}

			try
			{
				//save value of range
				value = (double)(range).Value;
				return true; 
			}
			catch
			{
				value = 0;
				return false;
			}
		}
		
		/// <summary>
		/// Hides this dialog while Excel's InputBox runs so the user can click cells in the
		/// workbook, then shows the dialog again. Returns true only when the user confirmed a
		/// range, and only then is the textbox overwritten.
		/// </summary>
		private bool ShowReferenceInputBox(TextBox textBox,string inputString)
		{
			bool returnValue = false;

			//Screen Update disable
			this.ExcelApplication.ScreenUpdating = false;

			//hide dialog
			this.Hide();

			//focus hWndBackgroundWindow
			if(this.hWndBackgroundWindow != 0)
				SetForegroundWindow(this.hWndBackgroundWindow);				
			
			//Screen Update enable
			this.ExcelApplication.ScreenUpdating = true;
			
			//showInputBox
			object obj = this.excelApplication.InputBox(inputString,"Select a Range",(object)textBox.Text,Type.Missing,Type.Missing,Type.Missing,Type.Missing,8);			

			//if ok clicked
			if(obj is Excel.Range)
			{
				Excel.Range range = (Excel.Range)obj;
					//save Value
				textBox.Text = range.get_Address(true,true,Excel.XlReferenceStyle.xlA1,true,Excel.XlReferenceType.xlAbsolute);
				returnValue = true;	
			}

			//show dialog
			this.Show();
			//return true if user clickedg ok
			return returnValue;
		}

		/// <summary>
		/// Same flow as ShowReferenceInputBox, but for a NumericUpDown: the chosen address is
		/// written to its Text.
		/// </summary>
		private bool ShowRefernceInputBox(NumericUpDown textBox,string inputString)
		{
			bool returnValue = false;

			//Screen Update disable
			this.ExcelApplication.ScreenUpdating = false;
			//hide dialog
			this.Hide();
	
			//focus hWndBackgroundWindow
			if(this.hWndBackgroundWindow != 0)
				SetForegroundWindow(this.hWndBackgroundWindow);

			//Screen Update enable
			this.ExcelApplication.ScreenUpdating = true;

			//showInputBox
			object obj = this.excelApplication.InputBox(inputString,"Select a Range",(object)textBox.Text,Type.Missing,Type.Missing,Type.Missing,Type.Missing,8);			

			//if ok clicked
			if(obj is Excel.Range)
			{
				Excel.Range range = (Excel.Range)obj;
				//save Value
				textBox.Text = range.get_Address(true,true,Excel.XlReferenceStyle.xlA1,true,Excel.XlReferenceType.xlAbsolute);
				returnValue = true;	
			}

			//show dialog
			this.Show();

			//return true if user clickedg ok
			return returnValue;
		}
		#endregion
		

		private void buttonLowerBound_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxLowerBound,"Lower bound:");
		}

		private void buttonUpperBound_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxUpperBound,"Upper bound:");
		}

		private void buttonBoxMinimalSparkLine_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxMinimalSparkLine,"Minimal:");
		}

		private void buttonBoxMaximalSparkLine_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxMaximalSparkLine,"Maximal:");
		}

		private void buttonBoxAxisPeriodeSparkLine_Click(object sender, System.EventArgs e)
		{
			this.ShowRefernceInputBox(this.numericUpDownAxisPeriodeSparkLine,"Period length:");
		}

		private void buttonBoxAxisPeriodeSparkColumns_Click(object sender, System.EventArgs e)
		{
			this.ShowRefernceInputBox(this.numericUpDownAxisPeriodSparkColumns,"Period length:");
		}

		private void buttonBoxMinimalSparkColumns_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxMinimalSparkColumns,"Minimal:");
		}

		private void buttonWidth_Click(object sender, System.EventArgs e)
		{
			this.ShowRefernceInputBox(this.numericUpDownBarLength,"Bar length:");
		}

		private void buttonBoxMaximalSparkColumns_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxMaximalSparkColumns,"Maximal:");
		}
		#region BulletGraph_Gui
		private void buttonReferenceValue_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxReferenceValue,"Reference value:");
		
		}

		private void buttonReferenceValueBulletGraph_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxReferenceValueBulletGraph,"Reference value:");
		}

		private void buttonReferenceValueBulletGraph2_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxReferenceValueBulletGraph2,"Reference value:");
		}

		private void buttonProjectionValue_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxProjectionValue,"Projection value:");
		}

		private void buttonQualitativeRanges_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxQualitativeRangesRange,"Qualitative Ranges:");
		}
		#endregion
		#region Traffic-Lights_Gui
		private void buttonReverseRangeOrder_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxReverseRangeOrder,"Reverse Range Order:");
		}

		private void buttonReverseIconOrder_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxReverseIconOrder,"Reverse Icon Order:");
		}

		private void buttonRangeValue1_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxRangeValue1,"Border 1:");
		}

		private void buttonRangeValue2_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxRangeValue2,"Border 2:");
		}

		private void buttonRangeValue3_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxRangeValue3,"Border 3:");
		}

		private void buttonRangeValue4_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxRangeValue4,"Border 4:");
		}
		#endregion
		#region PieChart_Gui
		private void buttonValueScaleMin_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxValueScaleMin,"Min:");
		}

		private void buttonValueScaleMax_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxValueScaleMax,"Max:");
		}

		private void buttonValueScaleUnits_Click(object sender, System.EventArgs e)
		{
			this.ShowReferenceInputBox(this.textBoxValueScaleUnits,"Units:");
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
			this.buttonBoxMaximalSparkLine.Click += new System.EventHandler(this.buttonBoxMaximalSparkLine_Click);
			this.buttonBoxMinimalSparkLine.Click += new System.EventHandler(this.buttonBoxMinimalSparkLine_Click);
			this.buttonUpperBound.Click += new System.EventHandler(this.buttonUpperBound_Click);
			this.buttonLowerBound.Click += new System.EventHandler(this.buttonLowerBound_Click);
			this.buttonBoxMinimalSparkColumns.Click += new System.EventHandler(this.buttonBoxMinimalSparkColumns_Click);
			this.buttonBoxMaximalSparkColumns.Click += new System.EventHandler(this.buttonBoxMaximalSparkColumns_Click);
			this.buttonProjectionValue.Click += new System.EventHandler(this.buttonProjectionValue_Click);
			this.buttonReferenceValueBulletGraph.Click += new System.EventHandler(this.buttonReferenceValueBulletGraph_Click);
			this.buttonReferenceValue.Click += new System.EventHandler(this.buttonReferenceValue_Click);
			this.buttonReferenceValueBulletGraph2.Click += new System.EventHandler(this.buttonReferenceValueBulletGraph2_Click);
			this.buttonQualitativeRanges.Click += new System.EventHandler(this.buttonQualitativeRanges_Click);
			this.buttonReverseRangeOrder.Click += new System.EventHandler(this.buttonReverseRangeOrder_Click);
			this.buttonReverseIconOrder.Click += new System.EventHandler(this.buttonReverseIconOrder_Click);
			this.buttonRangeValue1.Click += new System.EventHandler(this.buttonRangeValue1_Click);
			this.buttonRangeValue2.Click += new System.EventHandler(this.buttonRangeValue2_Click);
			this.buttonRangeValue3.Click += new System.EventHandler(this.buttonRangeValue3_Click);
			this.buttonRangeValue4.Click += new System.EventHandler(this.buttonRangeValue4_Click);
			this.buttonValueScaleMin.Click += new System.EventHandler(this.buttonValueScaleMin_Click);
			this.buttonValueScaleMax.Click += new System.EventHandler(this.buttonValueScaleMax_Click);
			this.buttonValueScaleUnits.Click += new System.EventHandler(this.buttonValueScaleUnits_Click);
			this.buttonBoxAxisPeriodeSparkLine.Click += new System.EventHandler(this.buttonBoxAxisPeriodeSparkLine_Click);
			this.buttonBoxAxisPeriodeSparkColumns.Click += new System.EventHandler(this.buttonBoxAxisPeriodeSparkColumns_Click);
			this.buttonWidth.Click += new System.EventHandler(this.buttonWidth_Click);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
