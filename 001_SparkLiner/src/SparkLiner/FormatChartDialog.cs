/*
 * Defines a Windows Forms dialog that edits the formatting of one chart formula, where the caller
 * supplies an Excel application, a formula type and a parameter array through the three public
 * properties before the form loads. When the form loads, each color picker gets the Excel
 * application and name-ordered palette before its colors are loaded, and then the tab pages that
 * do not apply to the chosen formula type are removed. The first remaining page is then selected
 * again, ReadParameters runs, and SetControlDependencies runs a second time so the controls
 * reflect the state after loading.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using System.IO;

namespace SparkLiner
{
	/// <summary>
	/// Class used to control the format chart dialog.
	/// </summary>
	public partial class FormatChartDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sets or gets the formula parameters
		/// </summary>
		public string[] FormulaParameters
		{
			get
			{
				// Returns the array object itself, not a copy, so the caller and the dialog see
				// each other's writes to its elements.
				return this.formulaParameters;
			}
			set
			{
				// Stores whatever reference is given, with no length or null check, so it replaces
				// the fifteen-slot array created at construction.
				this.formulaParameters = value;
			}
		}

		/// <summary>
		/// Sets or gets the formula type
		/// </summary>
		public FormulaTypeType FormulaType
		{
			get
			{
				// Read by the load handler to decide which tab pages to remove.
				return this.formulaType_;
			}
			set
			{
				// Only stores the value; the tab pages are chosen once in the load handler, so a
				// change made after the form has loaded does not alter the pages shown.
				this.formulaType_ = value;
			}
		}
        
		/// <summary>
		/// Sets or gets the excel application
		/// </summary>
		public Microsoft.Office.Interop.Excel.Application ExcelApplication
		{
			get
			{
				// Returns the same application object that the load handler passes on to every
				// color picker.
				return this.excelApplication;
			}
			set
			{
				// The load handler copies this value into each color picker, so it has to hold the
				// intended application before the form is first shown; a later change does not
				// reach pickers that have already loaded.
				this.excelApplication = value;
			}
		}

		/// <summary>
		/// Starts as fifteen null strings and keeps that state until the FormulaParameters setter
		/// replaces the whole array.
		/// </summary>
		private string[] formulaParameters = new string[15];
		/// <summary>
		/// Defaults to the enum's zero value until set. The load handler tests six specific types,
		/// and any other value removes no tab page at all.
		/// </summary>
		private FormulaTypeType formulaType_;
 		/// <summary>
 		/// Null until the ExcelApplication property is set; every color picker receives this
 		/// reference in the load handler.
 		/// </summary>
 		private Microsoft.Office.Interop.Excel.Application excelApplication;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Shared tool tip component for the controls on the pages.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.LabelWithDivider labelWithDividerBottom;
		private System.Windows.Forms.TabPage tabPageAxisSparkLine;
		private ColorPicker colorPickerAxisSparkLine;
		private PictureCheckBox pictureBoxAxisSparkLine;
		private PictureCheckBox pictureBoxNoAxisSparkLine;
		private System.Windows.Forms.TextBox textBoxAxisPeriodeSparkLine;
		private System.Windows.Forms.Label labelAxisColorSparkLine;
		private System.Windows.Forms.LabelWithDivider labelWithDividerFormatAxisSparkLine;
		private System.Windows.Forms.Label labelAxisSparkLine;
		private System.Windows.Forms.Label labelNoAxisSparkLine;
		private System.Windows.Forms.TabPage tabPageNormalBandRange;
		private ColorPicker colorPickerNormalBandRange;
		private PictureCheckBox pictureBoxCheckBoxNormalBandRange;
		private PictureCheckBox pictureBoxCheckBoxNoNormalBandRange;
		private System.Windows.Forms.Label labelNoNormalBand;
		private System.Windows.Forms.Label labelNormalBand;
		private System.Windows.Forms.Label labelLowerBound;
		private System.Windows.Forms.Label labelUpperBound;
		private System.Windows.Forms.Label labelNormalBandColor;
		private System.Windows.Forms.LabelWithDivider labelWithDividerNormalBand;
		private System.Windows.Forms.TabPage tabPageFormatLineChart;
		private System.Windows.Forms.Label labelLineAndColor;
		private PictureCheckBox pictureCheckBoxLineAndPoints;
		private PictureCheckBox pictureCheckBoxPoints;
		private PictureCheckBox pictureCheckBoxLine;
		private System.Windows.Forms.Label labelPoint;
		private System.Windows.Forms.Label labelLine;
		private ColorPicker colorPickerPoint;
		private System.Windows.Forms.Label labelPointColor;
		private TransparentBitmapPanel transparentBitmapPanelHighLowSparkLine;
		private ColorPicker colorPickerCloseSparkLine;
		private ColorPicker colorPickerHighSparkLine;
		private ColorPicker colorPickerOpenSparkLine;
		private ColorPicker colorPickerLowSparkLine;
		private System.Windows.Forms.Label labelCloseColorSparkLine;
		private System.Windows.Forms.Label labelOpenColorSparkLine;
		private System.Windows.Forms.Label labelHighColorSparkLine;
		private System.Windows.Forms.Label labelLowColorSparkLine;
		private System.Windows.Forms.LabelWithDivider labelWithDividerFormatReferenceValueSparkLine;
		private System.Windows.Forms.LabelWithDivider labelWithDividerFormatChartSparkLine;
		/// <summary>
		/// Holds the pages for every chart type; the load handler removes the pages that do not
		/// match the formula type rather than hiding them.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TextBox textBoxUpperBound;
		private System.Windows.Forms.TextBox textBoxLowerBound;
		private System.Windows.Forms.Label labelAxisPeriodSparkLine;
		private System.Windows.Forms.TabPage tabPageFormatChartSparkColumns;
		private ColorPicker colorPickerNegativeValues;
		private System.Windows.Forms.Label labelNegativeBarColor;
		private TransparentBitmapPanel transparentBitmapPanelHighLowSparkColumns;
		private ColorPicker colorPickerCloseSparkColumns;
		private ColorPicker colorPickerHighSparkColumns;
		private ColorPicker colorPickerOpenSparkColumns;
		private ColorPicker colorPickerLowSparkColumns;
		private System.Windows.Forms.Label labelCloseColorSparkColumns;
		private System.Windows.Forms.Label labelOpenColorSparkColumns;
		private System.Windows.Forms.Label labelHighColorSparkColumns;
		private System.Windows.Forms.Label labelLowColorSparkColumns;
		private System.Windows.Forms.LabelWithDivider labelWithDividerFormatReferenceValueSparkColumns;
		private System.Windows.Forms.LabelWithDivider labelWithDividerFormatChartSparkColumns;
		private System.Windows.Forms.TabPage tabPageAxisSparkColumns;
		private System.Windows.Forms.Label labelAxisPeriodSparkColumns;
		private ColorPicker colorPickerAxisNegativeValuesSparkColumns;
		private ColorPicker colorPickerAxisSparkColumns;
		private PictureCheckBox pictureBoxAxisSparkColumns;
		private PictureCheckBox pictureBoxNoAxisSparkColumns;
		private System.Windows.Forms.Label labelColorAxisNegativeValuesSparkColumns;
		private System.Windows.Forms.TextBox textBoxAxisPeriodSparkColumns;
		private System.Windows.Forms.Label labelAxisColorSparColumns;
		private System.Windows.Forms.LabelWithDivider labelWithDividerFormatAxisSparkColumns;
		private System.Windows.Forms.Label labelAxisSparkColumns;
		private System.Windows.Forms.Label labelNoAxisSparkColumns;
		private System.Windows.Forms.TabPage tabPageFormatWinLoseChart;
		private ColorPicker colorPickerLose;
		private System.Windows.Forms.Label labelLoseColor;
		private System.Windows.Forms.LabelWithDivider labelWithDividerFormatChartWinLose;
		private System.Windows.Forms.TextBox textBoxScale;
		private System.Windows.Forms.Label labelScale;
		private ColorPicker colorPickerLineSparkLine;
		private System.Windows.Forms.Label labelLineColor;
		private ColorPicker colorPickerBarSparkColumns;
		private System.Windows.Forms.Label labelBarColor;
		private ColorPicker colorPickerWin;
		private System.Windows.Forms.Label labelWinColor;
		private System.Windows.Forms.Label labelLineType;
		private System.Windows.Forms.Label labelHintFormatAxisSparkLine;
		private System.Windows.Forms.Label labelHintFormatAxisSparkColumns;
		private System.Windows.Forms.TabPage tabPageFormatReferenceLine;
		private System.Windows.Forms.Label labelHintFormatReferenceLine;
		private System.Windows.Forms.Label labelReferenceLineColor;
		private System.Windows.Forms.Label labelFormatReferenceLine2;
		private System.Windows.Forms.Label labelNoFormatReferenceLine;
		private ColorPicker colorPickerReferenceLine;
		private PictureCheckBox pictureCheckBoxFormatReferenceLine;
		private PictureCheckBox pictureCheckBoxNoFormatReferenceLine;
		private System.Windows.Forms.LabelWithDivider labelFormatReferenceLine0;
		private System.Windows.Forms.Label labelReferenceValue;
		private System.Windows.Forms.TextBox textBoxReferenceValue;
		private System.Windows.Forms.CheckBox checkBoxMaximalSparkLine;
		private System.Windows.Forms.CheckBox checkBoxMinimalSparkLine;
		private System.Windows.Forms.TextBox textBoxMaximalSparkLine;
		private System.Windows.Forms.TextBox textBoxMinimalSparkLine;
		private System.Windows.Forms.CheckBox checkBoxMaximalSparkColumns;
		private System.Windows.Forms.CheckBox checkBoxMinimalSparkColumns;
		private System.Windows.Forms.TextBox textBoxMaximalSparkColumns;
		private System.Windows.Forms.TextBox textBoxMinimalSparkColumns;
		private System.Windows.Forms.Button buttonLowerBound;
		private System.Windows.Forms.Button buttonUpperBound;
		private System.Windows.Forms.Button buttonBoxAxisPeriodeSparkLine;
		private System.Windows.Forms.Button buttonBoxMaximalSparkLine;
		private System.Windows.Forms.Button buttonBoxMinimalSparkLine;
		private System.Windows.Forms.Button buttonScale;
		private System.Windows.Forms.Button buttonBoxMinimalSparkColumns;
		private System.Windows.Forms.Button buttonBoxMaximalSparkColumns;
		private System.Windows.Forms.Button buttonBoxAxisPeriodeSparkColumns;
		private System.Windows.Forms.Button buttonReferenceValue;
		private System.Windows.Forms.TabPage tabPageFormatBarAndPieChart;
		/// <summary>
		/// Colors one to eight on the bar and pie page, each paired with the label of the same
		/// number, are set up in number order in the load handler.
		/// </summary>
		private ColorPicker colorPicker1;
		private System.Windows.Forms.LabelWithDivider labelWithDividerPieChart;
		private System.Windows.Forms.Label labelColor4;
		private System.Windows.Forms.Label labelColor3;
		private System.Windows.Forms.Label labelColor2;
		private ColorPicker colorPicker3;
		private System.Windows.Forms.Label labelColor1;
		private ColorPicker colorPicker4;
		private ColorPicker colorPicker2;
		private System.Windows.Forms.TextBox textBoxWidth;
		private System.Windows.Forms.Label labelColor8;
		private System.Windows.Forms.Label labelColor7;
		private System.Windows.Forms.Label labelColor6;
		private ColorPicker colorPicker8;
		private System.Windows.Forms.Label labelWidth;
		private System.Windows.Forms.Label labelColor5;
		private ColorPicker colorPicker7;
		private ColorPicker colorPicker6;
		private ColorPicker colorPicker5;
		private System.Windows.Forms.Label labelHintNormalRangeSparkLine;
		private System.Windows.Forms.Label labelHintScale;
		private System.Windows.Forms.Label labelHintChartSegmentColors;
		private TransparentBitmapPanel transparentBitmapPanelWinLose;
		private System.Windows.Forms.Label labelStackedBar;
		private System.Windows.Forms.Label label100PctStackedBar;
		private PictureCheckBox pictureCheckBox100PctStackedBar;
		private PictureCheckBox pictureCheckBoxStackedBar;
		private System.Windows.Forms.LabelWithDivider labelWithDividerBarChart;
		private System.Windows.Forms.TabPage tabPageDataLabel;
		private System.Windows.Forms.Label labelDataLabelFont;
		private System.Windows.Forms.Label labelDataLabelFontLabel;
		private System.Windows.Forms.Button buttonDataLabelSelectFont;
		private System.Windows.Forms.Label labelFormatString;
		private System.Windows.Forms.TextBox textBoxDataLabelFormatString;
		private System.Windows.Forms.Label labelHintDataLabels;
		private PictureCheckBox pictureCheckBoxDataLabelRight;
		private PictureCheckBox pictureCheckBoxNoDataLabel;
		private System.Windows.Forms.LabelWithDivider labelWithDividerFormatDataLabel;
		private System.Windows.Forms.Label labelDataLabelRight;
		private System.Windows.Forms.Label labelNoDataLabel;
		/// <summary>
		/// Font chooser for the data label font, which the data label page shows through its select
		/// button and font label.
		/// </summary>
		private System.Windows.Forms.FontDialog fontDialog;
		private System.Windows.Forms.Button buttonWidth;
		private System.Windows.Forms.Label labelDataLabelLeft;
		private PictureCheckBox pictureCheckBoxDataLabelLeft;
		private ColorPicker colorPickerDataLabel;
		private System.Windows.Forms.Label labelDataLabelColor;
		private System.Windows.Forms.CheckBox checkBoxShowZeroBars;
		private System.Windows.Forms.Label labelYAxisScaleSparkLine;
		private System.Windows.Forms.Label labelYAxisScaleSparkColumns;
		private ColorPicker colorPickerTie;
		private System.Windows.Forms.Label labelTieColor;
		/// <summary>
		/// Bullet graph pages, including the five range color pickers and the reference and
		/// projection pickers, are removed for every formula type except BulletGraph and those that
		/// match no branch.
		/// </summary>
		private System.Windows.Forms.TabPage tabPageBulletGraph;
		private System.Windows.Forms.Label labelColor3BulletGraph;
		private System.Windows.Forms.Label labelColor2BulletGraph;
		private System.Windows.Forms.Label labelColor1BulletGraph;
		private System.Windows.Forms.LabelWithDivider labelWithDividerFormatBulletGraph;
		private ColorPicker colorPickerColor3BulletGraph;
		private ColorPicker colorPickerColor2BulletGraph;
		private ColorPicker colorPickerColor1BulletGraph;
		private System.Windows.Forms.Label labelQualitativeRanges;
		private System.Windows.Forms.TextBox textBoxQualitativeRanges;
		private System.Windows.Forms.Label labelPerformanceColor;
		private ColorPicker colorPickerPerformanceColor;
		private System.Windows.Forms.Label labelHintBulletGraph;
		private System.Windows.Forms.Label labelColor5BulletGraph;
		private System.Windows.Forms.Label labelColor4BulletGraph;
		private ColorPicker colorPickerColor5BulletGraph;
		private ColorPicker colorPickerColor4BulletGraph;
		private System.Windows.Forms.TabPage tabPageReferenceValuesBulletGraph;
		private System.Windows.Forms.Label labelPerformanceDot;
		private System.Windows.Forms.Label labelPerformanceBar;
		private PictureCheckBox pictureCheckBoxPerformanceDot;
		private PictureCheckBox pictureCheckBoxPerformanceBar;
		private System.Windows.Forms.Button buttonQualitativeRanges;
		private System.Windows.Forms.Button buttonReferenceValueBulletGraph;
		private System.Windows.Forms.Label labelReferenceValueBulletGraph;
		private System.Windows.Forms.TextBox textBoxReferenceValueBulletGraph;
		private System.Windows.Forms.Label labelReferenceColorBulletGraph;
		private ColorPicker colorPickerReferenceColorBulletGraph;
		private System.Windows.Forms.LabelWithDivider labelFormatReferenceValues;
		private System.Windows.Forms.Button buttonProjectionValue;
		private System.Windows.Forms.Label labelProjectionValue;
		private System.Windows.Forms.TextBox textBoxProjectionValue;
		private System.Windows.Forms.Label labelProjectionColor;
		private ColorPicker colorPickerProjection;
		private System.Windows.Forms.LabelWithDivider labelWithDivider1;
		private System.Windows.Forms.Label labelProjection;
		private System.Windows.Forms.Label labelReferenceLineBulletGraph;
		private System.Windows.Forms.Label labelNoProjection;
		private System.Windows.Forms.Label labelNoReferenceLineBulletGraph;
		private System.Windows.Forms.Label labelHintPerformanceBar;
		private System.Windows.Forms.Label labelHintProjection;
		private System.Windows.Forms.Label labelHintReferenceLineBulletGraph;
		private System.Windows.Forms.Panel panel1;
		private PictureCheckBox pictureCheckBoxReferenceLineBulletGraph;
		private PictureCheckBox pictureCheckBoxNoReferenceLineBulletGraph;
		private System.Windows.Forms.Panel panel2;
		private PictureCheckBox pictureCheckBoxProjection;
		private PictureCheckBox pictureCheckBoxNoProjection;
		private System.Windows.Forms.Button buttonBarWidthBulletGraph;
		private System.Windows.Forms.TextBox textBoxBarWidthBulletGraph;
		private System.Windows.Forms.Label labelBarWidthBulletGraph;
		private System.Windows.Forms.Button buttonHelp;
		
		/// <summary>
		/// Starting font name and size for the data labels, kept in fields apart from the font
		/// dialog.
		/// </summary>
		private string dataLabelFontName = "Arial";
		private double dataLabelFontSize = 10;

		/// <summary>
		/// Constructor
		/// </summary>
		public FormatChartDialog()
		{
			// Builds the controls declared above. It must run before the load handler, because
			// that handler sets properties on them without null checks.
			InitializeComponent();
		}

		/// <summary>
		/// Runs when the form loads, before it is first displayed. The work is ordered: pickers are
		/// configured, control dependencies are set, pages are pruned, the tab selection is reset,
		/// parameters are read, and dependencies are set again.
		/// </summary>
		private void FormatChartDialog_Load(object sender, System.EventArgs e)
		{
			// Assigning these lets Enter click OK and Escape click Cancel from anywhere in the
			// dialog, without a key handler on each control.
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;

			// Setup the color pickers
			this.colorPickerAxisSparkLine.ExcelApplication = this.ExcelApplication;
			// Each picker gets its application and palette order before LoadExcelColors is called
			// on it, so those two settings are already in place when its colors are loaded.
			this.colorPickerAxisSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerAxisSparkLine.LoadExcelColors();
			this.colorPickerHighSparkLine.ExcelApplication = this.ExcelApplication;
			// The high, low, open and close pickers on both the line and column pages show
			// "(None)" as their automatic entry. The other pickers keep their own automatic text,
			// apart from the negative value pickers, which use "(Bar color)".
			this.colorPickerHighSparkLine.AutomaticItemText = "(None)";
			this.colorPickerHighSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerHighSparkLine.LoadExcelColors();
			this.colorPickerLowSparkLine.ExcelApplication = this.ExcelApplication;
			this.colorPickerLowSparkLine.AutomaticItemText = "(None)";
			this.colorPickerLowSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerLowSparkLine.LoadExcelColors();
			this.colorPickerOpenSparkLine.ExcelApplication = this.ExcelApplication;
			this.colorPickerOpenSparkLine.AutomaticItemText = "(None)";
			this.colorPickerOpenSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerOpenSparkLine.LoadExcelColors();
			this.colorPickerCloseSparkLine.ExcelApplication = this.ExcelApplication;
			this.colorPickerCloseSparkLine.AutomaticItemText = "(None)";
			this.colorPickerCloseSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerCloseSparkLine.LoadExcelColors();
			// Point color picker for the line chart page, which has no automatic item text set
			// here.
			this.colorPickerPoint.ExcelApplication = this.ExcelApplication;
			this.colorPickerPoint.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerPoint.LoadExcelColors();
			this.colorPickerAxisSparkLine.ExcelApplication = this.ExcelApplication;
			this.colorPickerAxisSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerAxisSparkLine.LoadExcelColors();
			// Fill color picker for the normal band page.
			this.colorPickerNormalBandRange.ExcelApplication = this.ExcelApplication;
			this.colorPickerNormalBandRange.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerNormalBandRange.LoadExcelColors();
			this.colorPickerAxisNegativeValuesSparkColumns.ExcelApplication = this.ExcelApplication;
			// For negative values on the column axis page, the automatic entry reads "(Bar color)"
			// instead of "(None)".
			this.colorPickerAxisNegativeValuesSparkColumns.AutomaticItemText = "(Bar color)";
			this.colorPickerAxisNegativeValuesSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerAxisNegativeValuesSparkColumns.LoadExcelColors();
			this.colorPickerHighSparkColumns.ExcelApplication = this.ExcelApplication;
			this.colorPickerHighSparkColumns.AutomaticItemText = "(None)";
			this.colorPickerHighSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerHighSparkColumns.LoadExcelColors();
			this.colorPickerLowSparkColumns.ExcelApplication = this.ExcelApplication;
			this.colorPickerLowSparkColumns.AutomaticItemText = "(None)";
			this.colorPickerLowSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerLowSparkColumns.LoadExcelColors();
			this.colorPickerOpenSparkColumns.ExcelApplication = this.ExcelApplication;
			this.colorPickerOpenSparkColumns.AutomaticItemText = "(None)";
			this.colorPickerOpenSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerOpenSparkColumns.LoadExcelColors();
			this.colorPickerCloseSparkColumns.ExcelApplication = this.ExcelApplication;
			this.colorPickerCloseSparkColumns.AutomaticItemText = "(None)";
			this.colorPickerCloseSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerCloseSparkColumns.LoadExcelColors();
			this.colorPickerAxisSparkColumns.ExcelApplication = this.ExcelApplication;
			this.colorPickerAxisSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerAxisSparkColumns.LoadExcelColors();
			this.colorPickerAxisNegativeValuesSparkColumns.ExcelApplication = this.ExcelApplication;
			this.colorPickerAxisNegativeValuesSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerAxisNegativeValuesSparkColumns.LoadExcelColors();
			this.colorPickerLose.ExcelApplication = this.ExcelApplication;
			this.colorPickerLose.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerLose.LoadExcelColors();
			this.colorPickerNegativeValues.ExcelApplication = this.ExcelApplication;
			// Negative bar color on the column chart page uses the same "(Bar color)" automatic
			// entry as the axis negative value picker.
			this.colorPickerNegativeValues.AutomaticItemText = "(Bar color)";
			this.colorPickerNegativeValues.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerNegativeValues.LoadExcelColors();
			this.colorPickerWin.ExcelApplication = this.ExcelApplication;
			this.colorPickerWin.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerWin.LoadExcelColors();
			this.colorPickerLineSparkLine.ExcelApplication = this.ExcelApplication;
			this.colorPickerLineSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerLineSparkLine.LoadExcelColors();
			this.colorPickerBarSparkColumns.ExcelApplication = this.ExcelApplication;
			this.colorPickerBarSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerBarSparkColumns.LoadExcelColors();
			this.colorPickerReferenceLine.ExcelApplication = this.ExcelApplication;
			this.colorPickerReferenceLine.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerReferenceLine.LoadExcelColors();
			// The eight segment color pickers on the bar and pie page are configured the same way
			// as the other pickers, with no automatic item text set here.
			this.colorPicker1.ExcelApplication = this.ExcelApplication;
			this.colorPicker1.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPicker1.LoadExcelColors();
			this.colorPicker2.ExcelApplication = this.ExcelApplication;
			this.colorPicker2.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPicker2.LoadExcelColors();
			this.colorPicker3.ExcelApplication = this.ExcelApplication;
			this.colorPicker3.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPicker3.LoadExcelColors();
			this.colorPicker4.ExcelApplication = this.ExcelApplication;
			this.colorPicker4.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPicker4.LoadExcelColors();
			this.colorPicker5.ExcelApplication = this.ExcelApplication;
			this.colorPicker5.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPicker5.LoadExcelColors();
			this.colorPicker6.ExcelApplication = this.ExcelApplication;
			this.colorPicker6.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPicker6.LoadExcelColors();
			this.colorPicker7.ExcelApplication = this.ExcelApplication;
			this.colorPicker7.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPicker7.LoadExcelColors();
			this.colorPicker8.ExcelApplication = this.ExcelApplication;
			this.colorPicker8.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPicker8.LoadExcelColors();
			this.colorPickerDataLabel.ExcelApplication = this.ExcelApplication;
			this.colorPickerDataLabel.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerDataLabel.LoadExcelColors();
			// Tie color picker for the win and lose page, set up beside the win and lose pickers.
			this.colorPickerTie.ExcelApplication = this.ExcelApplication;
			this.colorPickerTie.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerTie.LoadExcelColors();
			// The five bullet graph range color pickers follow, then the reference, performance
			// and projection pickers, all configured like the rest.
			this.colorPickerColor1BulletGraph.ExcelApplication = this.ExcelApplication;
			this.colorPickerColor1BulletGraph.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerColor1BulletGraph.LoadExcelColors();
			this.colorPickerColor2BulletGraph.ExcelApplication = this.ExcelApplication;
			this.colorPickerColor2BulletGraph.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerColor2BulletGraph.LoadExcelColors();
			this.colorPickerColor3BulletGraph.ExcelApplication = this.ExcelApplication;
			this.colorPickerColor3BulletGraph.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerColor3BulletGraph.LoadExcelColors();
			this.colorPickerColor4BulletGraph.ExcelApplication = this.ExcelApplication;
			this.colorPickerColor4BulletGraph.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerColor4BulletGraph.LoadExcelColors();
			this.colorPickerColor5BulletGraph.ExcelApplication = this.ExcelApplication;
			this.colorPickerColor5BulletGraph.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerColor5BulletGraph.LoadExcelColors();
			this.colorPickerReferenceColorBulletGraph.ExcelApplication = this.ExcelApplication;
			this.colorPickerReferenceColorBulletGraph.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerReferenceColorBulletGraph.LoadExcelColors();
			this.colorPickerPerformanceColor.ExcelApplication = this.ExcelApplication;
			this.colorPickerPerformanceColor.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerPerformanceColor.LoadExcelColors();
			this.colorPickerProjection.ExcelApplication = this.ExcelApplication;
			this.colorPickerProjection.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
			this.colorPickerProjection.LoadExcelColors();

			// First call, made while every tab page is still present, on controls holding their
			// initial values. It runs again at the end of the handler, after ReadParameters, so
			// any state it derives from control values is computed a second time from the values
			// present then.
			this.SetControlDependencies();

			// With ColoredSparkLine, seven pages are removed. Of the declared pages, that leaves
			// the spark line axis, normal band, line chart and reference line pages.
			if (this.formulaType_ == FormulaTypeType.ColoredSparkLine)
			{
				this.tabControl.TabPages.Remove(this.tabPageAxisSparkColumns);
				this.tabControl.TabPages.Remove(this.tabPageFormatChartSparkColumns);
				this.tabControl.TabPages.Remove(this.tabPageFormatWinLoseChart);
				this.tabControl.TabPages.Remove(this.tabPageFormatBarAndPieChart);
				this.tabControl.TabPages.Remove(this.tabPageDataLabel);
				this.tabControl.TabPages.Remove(this.tabPageBulletGraph);
				this.tabControl.TabPages.Remove(this.tabPageReferenceValuesBulletGraph);
			}
			else if (this.formulaType_ == FormulaTypeType.ColoredSparkColumns)
			{
				// With ColoredSparkColumns, eight pages are removed. Of the declared pages, that
				// leaves the column axis, column chart and reference line pages; the reference
				// line page is the only one this type shares with the line type.
				this.tabControl.TabPages.Remove(this.tabPageAxisSparkLine);
				this.tabControl.TabPages.Remove(this.tabPageFormatLineChart);
				this.tabControl.TabPages.Remove(this.tabPageFormatWinLoseChart);
				this.tabControl.TabPages.Remove(this.tabPageNormalBandRange);
				this.tabControl.TabPages.Remove(this.tabPageFormatBarAndPieChart);
				this.tabControl.TabPages.Remove(this.tabPageDataLabel);
				this.tabControl.TabPages.Remove(this.tabPageBulletGraph);
				this.tabControl.TabPages.Remove(this.tabPageReferenceValuesBulletGraph);
			}
			else if (this.formulaType_ == FormulaTypeType.ColoredSparkWinLose)
			{
				// With ColoredSparkWinLose, ten pages are removed, so of the declared pages only
				// the win and lose page remains.
				this.tabControl.TabPages.Remove(this.tabPageAxisSparkColumns);
				this.tabControl.TabPages.Remove(this.tabPageAxisSparkLine);
				this.tabControl.TabPages.Remove(this.tabPageFormatLineChart);
				this.tabControl.TabPages.Remove(this.tabPageFormatChartSparkColumns);
				this.tabControl.TabPages.Remove(this.tabPageNormalBandRange);
				this.tabControl.TabPages.Remove(this.tabPageFormatReferenceLine);
				this.tabControl.TabPages.Remove(this.tabPageFormatBarAndPieChart);
				this.tabControl.TabPages.Remove(this.tabPageDataLabel);
				this.tabControl.TabPages.Remove(this.tabPageBulletGraph);
				this.tabControl.TabPages.Remove(this.tabPageReferenceValuesBulletGraph);
			}
			else if (this.formulaType_ == FormulaTypeType.ColoredSparkPie)
			{
				// Pie charts share the bar and pie page with bar charts, so the bar-only controls
				// on it (width, stacked and 100 percent stacked choices, and the bar divider) are
				// hidden instead of moved to a separate page.
				textBoxWidth.Visible = false;
				buttonWidth.Visible = false;
				labelWidth.Visible = false;
				pictureCheckBox100PctStackedBar.Visible = false;
				pictureCheckBoxStackedBar.Visible = false;
				label100PctStackedBar.Visible = false;
				labelStackedBar.Visible = false;
				labelWithDividerBarChart.Visible = false;
				// Widens the pie divider to 550 pixels so it spans the row left empty by the
				// hidden bar divider.
				labelWithDividerPieChart.Width = 550;

				// After the bar-only controls are hidden, ten pages are removed, so the bar and
				// pie page is the only declared page left for pie charts.
				this.tabControl.TabPages.Remove(this.tabPageAxisSparkColumns);
				this.tabControl.TabPages.Remove(this.tabPageAxisSparkLine);
				this.tabControl.TabPages.Remove(this.tabPageFormatLineChart);
				this.tabControl.TabPages.Remove(this.tabPageFormatChartSparkColumns);
				this.tabControl.TabPages.Remove(this.tabPageNormalBandRange);
				this.tabControl.TabPages.Remove(this.tabPageFormatReferenceLine);
				this.tabControl.TabPages.Remove(this.tabPageFormatWinLoseChart);
				this.tabControl.TabPages.Remove(this.tabPageDataLabel);
				this.tabControl.TabPages.Remove(this.tabPageBulletGraph);
				this.tabControl.TabPages.Remove(this.tabPageReferenceValuesBulletGraph);
			}
			else if (this.formulaType_ == FormulaTypeType.ColoredSparkBar)
			{
				// ColoredSparkBar removes nine pages and keeps both the bar and pie page and the
				// data label page. Unlike the pie branch, it leaves the width and stacked controls
				// visible.
				this.tabControl.TabPages.Remove(this.tabPageAxisSparkColumns);
				this.tabControl.TabPages.Remove(this.tabPageAxisSparkLine);
				this.tabControl.TabPages.Remove(this.tabPageFormatLineChart);
				this.tabControl.TabPages.Remove(this.tabPageFormatChartSparkColumns);
				this.tabControl.TabPages.Remove(this.tabPageNormalBandRange);
				this.tabControl.TabPages.Remove(this.tabPageFormatReferenceLine);
				this.tabControl.TabPages.Remove(this.tabPageFormatWinLoseChart);
				this.tabControl.TabPages.Remove(this.tabPageBulletGraph);
				this.tabControl.TabPages.Remove(this.tabPageReferenceValuesBulletGraph);
			}
			else if (this.formulaType_ == FormulaTypeType.BulletGraph)
			{
				// BulletGraph removes nine pages, keeping only the two bullet graph pages among
				// those declared: its range colors page and its reference values page.
				this.tabControl.TabPages.Remove(this.tabPageAxisSparkColumns);
				this.tabControl.TabPages.Remove(this.tabPageAxisSparkLine);
				this.tabControl.TabPages.Remove(this.tabPageFormatLineChart);
				this.tabControl.TabPages.Remove(this.tabPageFormatChartSparkColumns);
				this.tabControl.TabPages.Remove(this.tabPageNormalBandRange);
				this.tabControl.TabPages.Remove(this.tabPageFormatReferenceLine);
				this.tabControl.TabPages.Remove(this.tabPageFormatWinLoseChart);
				this.tabControl.TabPages.Remove(this.tabPageFormatBarAndPieChart);
				this.tabControl.TabPages.Remove(this.tabPageDataLabel);
			}
			
			// Selects the first page anew, since a page that moves into the place of a removed
			// selected page can stay hidden, then repaints after the pages and controls above have
			// been removed, hidden or resized.
			this.tabControl.SelectedIndex = -1;
			this.tabControl.SelectedIndex = 0;
			this.Refresh();

			// ReadParameters runs after every color picker has loaded its colors and after the
			// page set is final, so anything it assigns to these controls lands on pickers whose
			// palettes already exist and on pages that stay in the dialog.
			ReadParameters();
			// The second call comes after ReadParameters, so any enabling or visibility that
			// depends on control values is based on the values read in, not on the initial ones
			// used by the first call.
			SetControlDependencies();
		}
	}
}
