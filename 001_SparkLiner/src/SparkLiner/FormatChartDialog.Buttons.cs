using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using Microsoft.Office.Interop.Excel;

namespace SparkLiner
{
	public partial class FormatChartDialog : System.Windows.Forms.Form
	{
    #region
    /// <summary>
    /// Type 8 makes Excel's InputBox return a Range when the user picks cells and the Boolean false
    /// when the box is cancelled. The type test keeps a cancel from touching the text box. The box
    /// opens with the address already in textBoxUpperBound.
    /// </summary>
    private void buttonUpperBound_Click(object sender, System.EventArgs e)
    {
      dynamic excelRange = excelApplication.InputBox("Upper bound:", "Select a Range", textBoxUpperBound.Text, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        // The address is absolute and external, so it names book and sheet, for example
        // "[Book1]Sheet1!$B$2". It still points at the picked cell when the chart formula sits on
        // another sheet.
        this.textBoxUpperBound.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External:true);
      }
    }
    /// <summary>
    /// This is the same picker as buttonUpperBound_Click. Every handler below differs only in its
    /// prompt and its text box, and a cancel leaves the text box as it was.
    /// </summary>
    private void buttonScale_Click(object sender, System.EventArgs e)
    {
      dynamic excelRange = excelApplication.InputBox("Scale factor of chart width:", "Select a Range", textBoxScale.Text, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxScale.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
		private void buttonBoxMinimalSparkLine_Click(object sender, System.EventArgs e)
		{
      dynamic excelRange = excelApplication.InputBox("Minimal:", "Select a Range", textBoxMinimalSparkLine.Text,
        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxMinimalSparkLine.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
		private void buttonBoxMaximalSparkLine_Click(object sender, System.EventArgs e)
		{
      dynamic excelRange = excelApplication.InputBox("Maximal:", "Select a Range", textBoxMaximalSparkLine.Text,
        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxMaximalSparkLine.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
		private void buttonBoxAxisPeriodeSparkLine_Click(object sender, System.EventArgs e)
		{
      dynamic excelRange = excelApplication.InputBox("Period length:", "Select a Range", textBoxAxisPeriodeSparkLine.Text,
        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxAxisPeriodeSparkLine.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
		private void buttonBoxAxisPeriodeSparkColumns_Click(object sender, System.EventArgs e)
		{
      dynamic excelRange = excelApplication.InputBox("Period length:", "Select a Range", textBoxAxisPeriodSparkColumns.Text,
          Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxAxisPeriodSparkColumns.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
		private void buttonBoxMinimalSparkColumns_Click(object sender, System.EventArgs e)
		{
      dynamic excelRange = excelApplication.InputBox("Minimal:", "Select a Range", textBoxMinimalSparkColumns.Text,
        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxMinimalSparkColumns.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
		/// <summary>
		/// Bar length is taken from a cell as well, so the text box ends up holding an address
		/// rather than a typed number.
		/// </summary>
		private void buttonWidth_Click(object sender, System.EventArgs e)
		{
      dynamic excelRange = excelApplication.InputBox("Bar length:", "Select a Range", textBoxWidth.Text,
        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxWidth.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
		private void buttonBoxMaximalSparkColumns_Click(object sender, System.EventArgs e)
		{
      dynamic excelRange = excelApplication.InputBox("Maximal:", "Select a Range", textBoxMaximalSparkColumns.Text,
        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxMaximalSparkColumns.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
    private void buttonReferenceValue_Click(object sender, System.EventArgs e)
		{
      dynamic excelRange = excelApplication.InputBox("Reference value:", "Select a Range", textBoxReferenceValue.Text,
        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxReferenceValue.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
    private void buttonReferenceValueBulletGraph_Click(object sender, System.EventArgs e)
		{
      dynamic excelRange = excelApplication.InputBox("Reference value:", "Select a Range", textBoxReferenceValueBulletGraph.Text,
        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxReferenceValueBulletGraph.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
    private void buttonProjectionValue_Click(object sender, System.EventArgs e)
		{
      dynamic excelRange = excelApplication.InputBox("Projection value:", "Select a Range", textBoxProjectionValue.Text,
        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxProjectionValue.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
    private void buttonQualitativeRanges_Click(object sender, System.EventArgs e)
		{
      dynamic excelRange = excelApplication.InputBox("Qualitative ranges:", "Select a Range", textBoxQualitativeRanges.Text,
        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxQualitativeRanges.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
    private void buttonBarWidthBulletGraph_Click(object sender, System.EventArgs e)
    {
      dynamic excelRange = excelApplication.InputBox("Bar length:", "Select a Range", textBoxBarWidthBulletGraph.Text,
        Missing.Value, Missing.Value, Missing.Value, Missing.Value, Type: 8);
      if (excelRange is Range)
      {
        Range range = (Range)excelRange;
        this.textBoxBarWidthBulletGraph.Text = range.get_Address(RowAbsolute: true, ColumnAbsolute: true,
          ReferenceStyle: XlReferenceStyle.xlA1, External: true);
      }
    }
		/// <summary>
		/// Preloads the dialog with the current data label font. On OK it stores the chosen name
		/// and size and shows them as "Name, size" in labelDataLabelFont.
		/// </summary>
		private void buttonDataLabelSelectFont_Click(object sender, System.EventArgs e)
		{
			// A stored size of zero or less makes the Font constructor throw. The dialog then
			// opens with its previous font instead of failing.
			try
			{
				System.Drawing.Font font = new System.Drawing.Font(dataLabelFontName, (float) dataLabelFontSize, 
					System.Drawing.FontStyle.Regular);
				this.fontDialog.Font = font;

			}
			catch
			{
			}

			// The dialog rejects typed names of fonts that are not installed, so the name kept is
			// one that exists on this machine.
			this.fontDialog.FontMustExist = true;
			if (this.fontDialog.ShowDialog() == DialogResult.OK)
			{
				this.dataLabelFontName = this.fontDialog.Font.Name;
				// The size is kept in whole points. Math.Round rounds halves to even, so 8.5
				// becomes 8 and 9.5 becomes 10.
				this.dataLabelFontSize = Math.Round(this.fontDialog.Font.Size, 0);
				this.labelDataLabelFont.Text = this.dataLabelFontName + ", " + this.dataLabelFontSize.ToString();
			}
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			CallHelp();
		}

		private void FormatChartDialog_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			CallHelp();
		}

		/// <summary>
		/// Opens the help topic for the tab on show. The reference line tab and the bar and pie tab
		/// serve more than one chart type, so their branches also test formulaType_. The first
		/// match wins, and a tab or type with no branch opens nothing.
		/// </summary>
		private void CallHelp()
		{
			// The help file is looked up in a help folder beside the add-in's assembly.
			string executingPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+"\\help";

			if (this.tabControl.SelectedTab.Name == this.tabPageFormatLineChart.Name)
			{
				// dlgColoredSparkLine1
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgColoredSparkLine1.htm");
			} 
			else if (this.tabControl.SelectedTab.Name == this.tabPageNormalBandRange.Name)
			{
				// dlgColoredSparkLine2
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgColoredSparkLine2.htm");
			} 
			else if (this.tabControl.SelectedTab.Name == this.tabPageAxisSparkLine.Name)
			{
				// dlgColoredSparkLine3
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgColoredSparkLine3.htm");
			} 
			else if (this.tabControl.SelectedTab.Name == this.tabPageFormatReferenceLine.Name &&
				this.formulaType_ == FormulaTypeType.ColoredSparkLine)
			{
				// dlgColoredSparkLine4
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgColoredSparkLine4.htm");
			} 
			else if (this.tabControl.SelectedTab.Name == this.tabPageFormatChartSparkColumns.Name)
			{
				// dlgColoredSparkColumns1
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgColoredSparkColumns1.htm");
			} 
			else if (this.tabControl.SelectedTab.Name == this.tabPageAxisSparkColumns.Name)
			{
				// dlgColoredSparkColumns2
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgColoredSparkColumns2.htm");
			} 
			else if (this.tabControl.SelectedTab.Name == this.tabPageFormatReferenceLine.Name &&
				this.formulaType_ == FormulaTypeType.ColoredSparkColumns)
			{
				// dlgColoredSparkColumns3
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgColoredSparkColumns3.htm");
			} 
			else if (this.tabControl.SelectedTab.Name == this.tabPageFormatWinLoseChart.Name)
			{
				// dlgColoredSparkWinLose1
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgColoredSparkWinLose1.htm");
			} 
			else if (this.tabControl.SelectedTab.Name == this.tabPageFormatBarAndPieChart.Name &&
				this.formulaType_ == FormulaTypeType.ColoredSparkBar)
			{
				// dlgColoredSparkBar1
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgColoredSparkBar1.htm");
			}
			else if (this.tabControl.SelectedTab.Name == this.tabPageDataLabel.Name)
			{
				// dlgColoredSparkBar2
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgColoredSparkBar2.htm");
			}
			else if (this.tabControl.SelectedTab.Name == this.tabPageFormatBarAndPieChart.Name &&
				this.formulaType_ == FormulaTypeType.ColoredSparkPie)
			{
				// dlgColoredSparkPie1
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgColoredSparkPie1.htm");
			}
			else if (this.tabControl.SelectedTab.Name == this.tabPageBulletGraph.Name)
			{
				// dlgBulletGraph1
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgBulletGraph1.htm");
			} 
			else if (this.tabControl.SelectedTab.Name == this.tabPageReferenceValuesBulletGraph.Name)
			{
				// dlgBulletGraph2
				System.Windows.Forms.Help.ShowHelp(this, executingPath+"\\MicroChartsHelp.Chm", "dlgBulletGraph2.htm");
			} 
		}

		#endregion
	}
}
