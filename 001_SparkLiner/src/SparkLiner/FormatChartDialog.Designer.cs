namespace SparkLiner {
    public partial class FormatChartDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelScale = new System.Windows.Forms.Label();
            this.textBoxScale = new System.Windows.Forms.TextBox();
            this.tabPageAxisSparkLine = new System.Windows.Forms.TabPage();
            this.buttonBoxAxisPeriodeSparkLine = new System.Windows.Forms.Button();
            this.buttonBoxMaximalSparkLine = new System.Windows.Forms.Button();
            this.buttonBoxMinimalSparkLine = new System.Windows.Forms.Button();
            this.buttonScale = new System.Windows.Forms.Button();
            this.checkBoxMaximalSparkLine = new System.Windows.Forms.CheckBox();
            this.checkBoxMinimalSparkLine = new System.Windows.Forms.CheckBox();
            this.labelHintScale = new System.Windows.Forms.Label();
            this.labelHintFormatAxisSparkLine = new System.Windows.Forms.Label();
            this.textBoxMaximalSparkLine = new System.Windows.Forms.TextBox();
            this.textBoxMinimalSparkLine = new System.Windows.Forms.TextBox();
            this.labelYAxisScaleSparkLine = new System.Windows.Forms.Label();
            this.labelAxisPeriodSparkLine = new System.Windows.Forms.Label();
            this.textBoxAxisPeriodeSparkLine = new System.Windows.Forms.TextBox();
            this.labelAxisColorSparkLine = new System.Windows.Forms.Label();
            this.labelAxisSparkLine = new System.Windows.Forms.Label();
            this.labelNoAxisSparkLine = new System.Windows.Forms.Label();
            this.colorPickerAxisSparkLine = new ColorPicker();
            this.labelWithDividerFormatAxisSparkLine = new System.Windows.Forms.LabelWithDivider();
            this.pictureBoxAxisSparkLine = new PictureCheckBox();
            this.pictureBoxNoAxisSparkLine = new PictureCheckBox();
            this.tabPageNormalBandRange = new System.Windows.Forms.TabPage();
            this.labelHintNormalRangeSparkLine = new System.Windows.Forms.Label();
            this.textBoxUpperBound = new System.Windows.Forms.TextBox();
            this.textBoxLowerBound = new System.Windows.Forms.TextBox();
            this.labelNoNormalBand = new System.Windows.Forms.Label();
            this.labelNormalBand = new System.Windows.Forms.Label();
            this.labelLowerBound = new System.Windows.Forms.Label();
            this.labelUpperBound = new System.Windows.Forms.Label();
            this.labelNormalBandColor = new System.Windows.Forms.Label();
            this.buttonUpperBound = new System.Windows.Forms.Button();
            this.buttonLowerBound = new System.Windows.Forms.Button();
            this.colorPickerNormalBandRange = new ColorPicker();
            this.labelWithDividerNormalBand = new System.Windows.Forms.LabelWithDivider();
            this.pictureBoxCheckBoxNormalBandRange = new PictureCheckBox();
            this.pictureBoxCheckBoxNoNormalBandRange = new PictureCheckBox();
            this.tabPageFormatLineChart = new System.Windows.Forms.TabPage();
            this.labelLineAndColor = new System.Windows.Forms.Label();
            this.pictureCheckBoxLineAndPoints = new PictureCheckBox();
            this.pictureCheckBoxPoints = new PictureCheckBox();
            this.pictureCheckBoxLine = new PictureCheckBox();
            this.labelPoint = new System.Windows.Forms.Label();
            this.labelLine = new System.Windows.Forms.Label();
            this.colorPickerLineSparkLine = new ColorPicker();
            this.colorPickerPoint = new ColorPicker();
            this.labelLineColor = new System.Windows.Forms.Label();
            this.labelLineType = new System.Windows.Forms.Label();
            this.labelPointColor = new System.Windows.Forms.Label();
            this.transparentBitmapPanelHighLowSparkLine = new TransparentBitmapPanel();
            this.colorPickerCloseSparkLine = new ColorPicker();
            this.colorPickerHighSparkLine = new ColorPicker();
            this.colorPickerOpenSparkLine = new ColorPicker();
            this.colorPickerLowSparkLine = new ColorPicker();
            this.labelCloseColorSparkLine = new System.Windows.Forms.Label();
            this.labelOpenColorSparkLine = new System.Windows.Forms.Label();
            this.labelHighColorSparkLine = new System.Windows.Forms.Label();
            this.labelLowColorSparkLine = new System.Windows.Forms.Label();
            this.labelWithDividerFormatReferenceValueSparkLine = new System.Windows.Forms.LabelWithDivider();
            this.labelWithDividerFormatChartSparkLine = new System.Windows.Forms.LabelWithDivider();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageFormatChartSparkColumns = new System.Windows.Forms.TabPage();
            this.colorPickerBarSparkColumns = new ColorPicker();
            this.labelBarColor = new System.Windows.Forms.Label();
            this.labelNegativeBarColor = new System.Windows.Forms.Label();
            this.labelCloseColorSparkColumns = new System.Windows.Forms.Label();
            this.labelOpenColorSparkColumns = new System.Windows.Forms.Label();
            this.labelHighColorSparkColumns = new System.Windows.Forms.Label();
            this.labelLowColorSparkColumns = new System.Windows.Forms.Label();
            this.colorPickerNegativeValues = new ColorPicker();
            this.colorPickerCloseSparkColumns = new ColorPicker();
            this.colorPickerHighSparkColumns = new ColorPicker();
            this.colorPickerOpenSparkColumns = new ColorPicker();
            this.colorPickerLowSparkColumns = new ColorPicker();
            this.labelWithDividerFormatReferenceValueSparkColumns = new System.Windows.Forms.LabelWithDivider();
            this.labelWithDividerFormatChartSparkColumns = new System.Windows.Forms.LabelWithDivider();
            this.transparentBitmapPanelHighLowSparkColumns = new TransparentBitmapPanel();
            this.tabPageAxisSparkColumns = new System.Windows.Forms.TabPage();
            this.labelYAxisScaleSparkColumns = new System.Windows.Forms.Label();
            this.buttonBoxMinimalSparkColumns = new System.Windows.Forms.Button();
            this.buttonBoxMaximalSparkColumns = new System.Windows.Forms.Button();
            this.buttonBoxAxisPeriodeSparkColumns = new System.Windows.Forms.Button();
            this.checkBoxMaximalSparkColumns = new System.Windows.Forms.CheckBox();
            this.checkBoxMinimalSparkColumns = new System.Windows.Forms.CheckBox();
            this.textBoxMaximalSparkColumns = new System.Windows.Forms.TextBox();
            this.textBoxMinimalSparkColumns = new System.Windows.Forms.TextBox();
            this.labelHintFormatAxisSparkColumns = new System.Windows.Forms.Label();
            this.labelAxisPeriodSparkColumns = new System.Windows.Forms.Label();
            this.labelColorAxisNegativeValuesSparkColumns = new System.Windows.Forms.Label();
            this.textBoxAxisPeriodSparkColumns = new System.Windows.Forms.TextBox();
            this.labelAxisColorSparColumns = new System.Windows.Forms.Label();
            this.labelAxisSparkColumns = new System.Windows.Forms.Label();
            this.labelNoAxisSparkColumns = new System.Windows.Forms.Label();
            this.colorPickerAxisNegativeValuesSparkColumns = new ColorPicker();
            this.colorPickerAxisSparkColumns = new ColorPicker();
            this.labelWithDividerFormatAxisSparkColumns = new System.Windows.Forms.LabelWithDivider();
            this.pictureBoxAxisSparkColumns = new PictureCheckBox();
            this.pictureBoxNoAxisSparkColumns = new PictureCheckBox();
            this.tabPageFormatWinLoseChart = new System.Windows.Forms.TabPage();
            this.colorPickerTie = new ColorPicker();
            this.colorPickerWin = new ColorPicker();
            this.labelTieColor = new System.Windows.Forms.Label();
            this.transparentBitmapPanelWinLose = new TransparentBitmapPanel();
            this.labelWinColor = new System.Windows.Forms.Label();
            this.labelLoseColor = new System.Windows.Forms.Label();
            this.colorPickerLose = new ColorPicker();
            this.labelWithDividerFormatChartWinLose = new System.Windows.Forms.LabelWithDivider();
            this.tabPageFormatReferenceLine = new System.Windows.Forms.TabPage();
            this.buttonReferenceValue = new System.Windows.Forms.Button();
            this.labelReferenceValue = new System.Windows.Forms.Label();
            this.textBoxReferenceValue = new System.Windows.Forms.TextBox();
            this.labelHintFormatReferenceLine = new System.Windows.Forms.Label();
            this.labelReferenceLineColor = new System.Windows.Forms.Label();
            this.labelFormatReferenceLine2 = new System.Windows.Forms.Label();
            this.labelNoFormatReferenceLine = new System.Windows.Forms.Label();
            this.colorPickerReferenceLine = new ColorPicker();
            this.labelFormatReferenceLine0 = new System.Windows.Forms.LabelWithDivider();
            this.pictureCheckBoxFormatReferenceLine = new PictureCheckBox();
            this.pictureCheckBoxNoFormatReferenceLine = new PictureCheckBox();
            this.tabPageFormatBarAndPieChart = new System.Windows.Forms.TabPage();
            this.buttonWidth = new System.Windows.Forms.Button();
            this.labelStackedBar = new System.Windows.Forms.Label();
            this.label100PctStackedBar = new System.Windows.Forms.Label();
            this.labelHintChartSegmentColors = new System.Windows.Forms.Label();
            this.textBoxWidth = new System.Windows.Forms.TextBox();
            this.labelColor8 = new System.Windows.Forms.Label();
            this.labelColor4 = new System.Windows.Forms.Label();
            this.labelColor7 = new System.Windows.Forms.Label();
            this.labelColor3 = new System.Windows.Forms.Label();
            this.labelColor6 = new System.Windows.Forms.Label();
            this.labelColor2 = new System.Windows.Forms.Label();
            this.labelWidth = new System.Windows.Forms.Label();
            this.labelColor5 = new System.Windows.Forms.Label();
            this.labelColor1 = new System.Windows.Forms.Label();
            this.labelWithDividerBarChart = new System.Windows.Forms.LabelWithDivider();
            this.labelWithDividerPieChart = new System.Windows.Forms.LabelWithDivider();
            this.colorPicker8 = new ColorPicker();
            this.colorPicker3 = new ColorPicker();
            this.colorPicker7 = new ColorPicker();
            this.colorPicker4 = new ColorPicker();
            this.colorPicker6 = new ColorPicker();
            this.colorPicker2 = new ColorPicker();
            this.colorPicker5 = new ColorPicker();
            this.colorPicker1 = new ColorPicker();
            this.pictureCheckBox100PctStackedBar = new PictureCheckBox();
            this.pictureCheckBoxStackedBar = new PictureCheckBox();
            this.tabPageDataLabel = new System.Windows.Forms.TabPage();
            this.checkBoxShowZeroBars = new System.Windows.Forms.CheckBox();
            this.colorPickerDataLabel = new ColorPicker();
            this.labelDataLabelColor = new System.Windows.Forms.Label();
            this.labelDataLabelLeft = new System.Windows.Forms.Label();
            this.labelDataLabelRight = new System.Windows.Forms.Label();
            this.labelNoDataLabel = new System.Windows.Forms.Label();
            this.labelWithDividerFormatDataLabel = new System.Windows.Forms.LabelWithDivider();
            this.labelHintDataLabels = new System.Windows.Forms.Label();
            this.pictureCheckBoxDataLabelLeft = new PictureCheckBox();
            this.pictureCheckBoxDataLabelRight = new PictureCheckBox();
            this.pictureCheckBoxNoDataLabel = new PictureCheckBox();
            this.labelFormatString = new System.Windows.Forms.Label();
            this.labelDataLabelFontLabel = new System.Windows.Forms.Label();
            this.labelDataLabelFont = new System.Windows.Forms.Label();
            this.textBoxDataLabelFormatString = new System.Windows.Forms.TextBox();
            this.buttonDataLabelSelectFont = new System.Windows.Forms.Button();
            this.tabPageBulletGraph = new System.Windows.Forms.TabPage();
            this.buttonBarWidthBulletGraph = new System.Windows.Forms.Button();
            this.textBoxBarWidthBulletGraph = new System.Windows.Forms.TextBox();
            this.labelBarWidthBulletGraph = new System.Windows.Forms.Label();
            this.labelWithDivider1 = new System.Windows.Forms.LabelWithDivider();
            this.labelPerformanceDot = new System.Windows.Forms.Label();
            this.labelPerformanceBar = new System.Windows.Forms.Label();
            this.labelQualitativeRanges = new System.Windows.Forms.Label();
            this.textBoxQualitativeRanges = new System.Windows.Forms.TextBox();
            this.labelHintPerformanceBar = new System.Windows.Forms.Label();
            this.labelHintBulletGraph = new System.Windows.Forms.Label();
            this.labelColor5BulletGraph = new System.Windows.Forms.Label();
            this.labelColor4BulletGraph = new System.Windows.Forms.Label();
            this.labelColor3BulletGraph = new System.Windows.Forms.Label();
            this.labelColor2BulletGraph = new System.Windows.Forms.Label();
            this.labelPerformanceColor = new System.Windows.Forms.Label();
            this.labelColor1BulletGraph = new System.Windows.Forms.Label();
            this.colorPickerColor5BulletGraph = new ColorPicker();
            this.labelWithDividerFormatBulletGraph = new System.Windows.Forms.LabelWithDivider();
            this.colorPickerColor4BulletGraph = new ColorPicker();
            this.colorPickerColor3BulletGraph = new ColorPicker();
            this.colorPickerColor2BulletGraph = new ColorPicker();
            this.colorPickerPerformanceColor = new ColorPicker();
            this.colorPickerColor1BulletGraph = new ColorPicker();
            this.pictureCheckBoxPerformanceDot = new PictureCheckBox();
            this.pictureCheckBoxPerformanceBar = new PictureCheckBox();
            this.buttonQualitativeRanges = new System.Windows.Forms.Button();
            this.tabPageReferenceValuesBulletGraph = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureCheckBoxProjection = new PictureCheckBox();
            this.pictureCheckBoxNoProjection = new PictureCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureCheckBoxReferenceLineBulletGraph = new PictureCheckBox();
            this.pictureCheckBoxNoReferenceLineBulletGraph = new PictureCheckBox();
            this.labelHintProjection = new System.Windows.Forms.Label();
            this.labelHintReferenceLineBulletGraph = new System.Windows.Forms.Label();
            this.labelProjection = new System.Windows.Forms.Label();
            this.labelReferenceLineBulletGraph = new System.Windows.Forms.Label();
            this.labelNoProjection = new System.Windows.Forms.Label();
            this.labelNoReferenceLineBulletGraph = new System.Windows.Forms.Label();
            this.labelFormatReferenceValues = new System.Windows.Forms.LabelWithDivider();
            this.labelProjectionValue = new System.Windows.Forms.Label();
            this.labelReferenceValueBulletGraph = new System.Windows.Forms.Label();
            this.textBoxProjectionValue = new System.Windows.Forms.TextBox();
            this.textBoxReferenceValueBulletGraph = new System.Windows.Forms.TextBox();
            this.labelProjectionColor = new System.Windows.Forms.Label();
            this.labelReferenceColorBulletGraph = new System.Windows.Forms.Label();
            this.colorPickerProjection = new ColorPicker();
            this.colorPickerReferenceColorBulletGraph = new ColorPicker();
            this.buttonProjectionValue = new System.Windows.Forms.Button();
            this.buttonReferenceValueBulletGraph = new System.Windows.Forms.Button();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.labelWithDividerBottom = new System.Windows.Forms.LabelWithDivider();
            this.tabPageAxisSparkLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAxisSparkLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNoAxisSparkLine)).BeginInit();
            this.tabPageNormalBandRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckBoxNormalBandRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckBoxNoNormalBandRange)).BeginInit();
            this.tabPageFormatLineChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxLineAndPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxLine)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageFormatChartSparkColumns.SuspendLayout();
            this.tabPageAxisSparkColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAxisSparkColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNoAxisSparkColumns)).BeginInit();
            this.tabPageFormatWinLoseChart.SuspendLayout();
            this.tabPageFormatReferenceLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxFormatReferenceLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxNoFormatReferenceLine)).BeginInit();
            this.tabPageFormatBarAndPieChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBox100PctStackedBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxStackedBar)).BeginInit();
            this.tabPageDataLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxDataLabelLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxDataLabelRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxNoDataLabel)).BeginInit();
            this.tabPageBulletGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxPerformanceDot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxPerformanceBar)).BeginInit();
            this.tabPageReferenceValuesBulletGraph.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxProjection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxNoProjection)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxReferenceLineBulletGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxNoReferenceLineBulletGraph)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(321, 282);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 22);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(412, 282);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 22);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // toolTip1
            // 
            this.toolTip1.StripAmpersands = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // labelScale
            // 
            this.labelScale.AutoSize = true;
            this.labelScale.Location = new System.Drawing.Point(252, 91);
            this.labelScale.Name = "labelScale";
            this.labelScale.Size = new System.Drawing.Size(134, 13);
            this.labelScale.TabIndex = 9;
            this.labelScale.Text = "Scale &factor of chart width:";
            // 
            // textBoxScale
            // 
            this.textBoxScale.Location = new System.Drawing.Point(252, 108);
            this.textBoxScale.Name = "textBoxScale";
            this.textBoxScale.Size = new System.Drawing.Size(81, 20);
            this.textBoxScale.TabIndex = 10;
            // 
            // tabPageAxisSparkLine
            // 
            this.tabPageAxisSparkLine.Controls.Add(this.buttonBoxAxisPeriodeSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.buttonBoxMaximalSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.buttonBoxMinimalSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.buttonScale);
            this.tabPageAxisSparkLine.Controls.Add(this.checkBoxMaximalSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.checkBoxMinimalSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.labelHintScale);
            this.tabPageAxisSparkLine.Controls.Add(this.labelHintFormatAxisSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.textBoxMaximalSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.textBoxMinimalSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.textBoxScale);
            this.tabPageAxisSparkLine.Controls.Add(this.labelYAxisScaleSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.labelScale);
            this.tabPageAxisSparkLine.Controls.Add(this.labelAxisPeriodSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.textBoxAxisPeriodeSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.labelAxisColorSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.labelAxisSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.labelNoAxisSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.colorPickerAxisSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.labelWithDividerFormatAxisSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.pictureBoxAxisSparkLine);
            this.tabPageAxisSparkLine.Controls.Add(this.pictureBoxNoAxisSparkLine);
            this.tabPageAxisSparkLine.Location = new System.Drawing.Point(4, 25);
            this.tabPageAxisSparkLine.Name = "tabPageAxisSparkLine";
            this.tabPageAxisSparkLine.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAxisSparkLine.Size = new System.Drawing.Size(488, 233);
            this.tabPageAxisSparkLine.TabIndex = 2;
            this.tabPageAxisSparkLine.Text = "Periods and Scale";
            this.tabPageAxisSparkLine.UseVisualStyleBackColor = true;
            // 
            // buttonBoxAxisPeriodeSparkLine
            // 
            this.buttonBoxAxisPeriodeSparkLine.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxAxisPeriodeSparkLine.FlatAppearance.BorderSize = 0;
            this.buttonBoxAxisPeriodeSparkLine.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxAxisPeriodeSparkLine.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxAxisPeriodeSparkLine.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonBoxAxisPeriodeSparkLine.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonBoxAxisPeriodeSparkLine.Location = new System.Drawing.Point(439, 54);
            this.buttonBoxAxisPeriodeSparkLine.Name = "buttonBoxAxisPeriodeSparkLine";
            this.buttonBoxAxisPeriodeSparkLine.Size = new System.Drawing.Size(20, 20);
            this.buttonBoxAxisPeriodeSparkLine.TabIndex = 8;
            this.buttonBoxAxisPeriodeSparkLine.UseVisualStyleBackColor = false;
            this.buttonBoxAxisPeriodeSparkLine.Click += new System.EventHandler(this.buttonBoxAxisPeriodeSparkLine_Click);
            // 
            // buttonBoxMaximalSparkLine
            // 
            this.buttonBoxMaximalSparkLine.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxMaximalSparkLine.FlatAppearance.BorderSize = 0;
            this.buttonBoxMaximalSparkLine.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxMaximalSparkLine.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxMaximalSparkLine.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonBoxMaximalSparkLine.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonBoxMaximalSparkLine.Location = new System.Drawing.Point(439, 211);
            this.buttonBoxMaximalSparkLine.Name = "buttonBoxMaximalSparkLine";
            this.buttonBoxMaximalSparkLine.Size = new System.Drawing.Size(20, 20);
            this.buttonBoxMaximalSparkLine.TabIndex = 20;
            this.buttonBoxMaximalSparkLine.UseVisualStyleBackColor = false;
            this.buttonBoxMaximalSparkLine.Click += new System.EventHandler(this.buttonBoxMaximalSparkLine_Click);
            // 
            // buttonBoxMinimalSparkLine
            // 
            this.buttonBoxMinimalSparkLine.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxMinimalSparkLine.FlatAppearance.BorderSize = 0;
            this.buttonBoxMinimalSparkLine.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxMinimalSparkLine.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxMinimalSparkLine.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonBoxMinimalSparkLine.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonBoxMinimalSparkLine.Location = new System.Drawing.Point(333, 211);
            this.buttonBoxMinimalSparkLine.Name = "buttonBoxMinimalSparkLine";
            this.buttonBoxMinimalSparkLine.Size = new System.Drawing.Size(20, 20);
            this.buttonBoxMinimalSparkLine.TabIndex = 17;
            this.buttonBoxMinimalSparkLine.UseVisualStyleBackColor = false;
            this.buttonBoxMinimalSparkLine.Click += new System.EventHandler(this.buttonBoxMinimalSparkLine_Click);
            // 
            // buttonScale
            // 
            this.buttonScale.BackColor = System.Drawing.SystemColors.Control;
            this.buttonScale.FlatAppearance.BorderSize = 0;
            this.buttonScale.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonScale.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonScale.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonScale.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonScale.Location = new System.Drawing.Point(333, 108);
            this.buttonScale.Name = "buttonScale";
            this.buttonScale.Size = new System.Drawing.Size(20, 20);
            this.buttonScale.TabIndex = 11;
            this.buttonScale.UseVisualStyleBackColor = false;
            this.buttonScale.Click += new System.EventHandler(this.buttonScale_Click);
            // 
            // checkBoxMaximalSparkLine
            // 
            this.checkBoxMaximalSparkLine.AutoSize = true;
            this.checkBoxMaximalSparkLine.Location = new System.Drawing.Point(358, 192);
            this.checkBoxMaximalSparkLine.Name = "checkBoxMaximalSparkLine";
            this.checkBoxMaximalSparkLine.Size = new System.Drawing.Size(67, 17);
            this.checkBoxMaximalSparkLine.TabIndex = 18;
            this.checkBoxMaximalSparkLine.Text = "Ma&ximal:";
            this.checkBoxMaximalSparkLine.UseVisualStyleBackColor = true;
            this.checkBoxMaximalSparkLine.CheckedChanged += new System.EventHandler(this.checkBoxMaximalSparkLine_CheckedChanged);
            // 
            // checkBoxMinimalSparkLine
            // 
            this.checkBoxMinimalSparkLine.AutoSize = true;
            this.checkBoxMinimalSparkLine.Location = new System.Drawing.Point(252, 192);
            this.checkBoxMinimalSparkLine.Name = "checkBoxMinimalSparkLine";
            this.checkBoxMinimalSparkLine.Size = new System.Drawing.Size(64, 17);
            this.checkBoxMinimalSparkLine.TabIndex = 15;
            this.checkBoxMinimalSparkLine.Text = "&Minimal:";
            this.checkBoxMinimalSparkLine.UseVisualStyleBackColor = true;
            this.checkBoxMinimalSparkLine.CheckedChanged += new System.EventHandler(this.checkBoxMinimalSparkLine_CheckedChanged);
            // 
            // labelHintScale
            // 
            this.labelHintScale.AutoSize = true;
            this.labelHintScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelHintScale.ForeColor = System.Drawing.Color.Navy;
            this.labelHintScale.Location = new System.Drawing.Point(252, 131);
            this.labelHintScale.Name = "labelHintScale";
            this.labelHintScale.Size = new System.Drawing.Size(189, 13);
            this.labelHintScale.TabIndex = 12;
            this.labelHintScale.Text = "Factor < -1 scales down, >1 scales up.";
            // 
            // labelHintFormatAxisSparkLine
            // 
            this.labelHintFormatAxisSparkLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelHintFormatAxisSparkLine.ForeColor = System.Drawing.Color.Navy;
            this.labelHintFormatAxisSparkLine.Location = new System.Drawing.Point(17, 121);
            this.labelHintFormatAxisSparkLine.Name = "labelHintFormatAxisSparkLine";
            this.labelHintFormatAxisSparkLine.Size = new System.Drawing.Size(200, 36);
            this.labelHintFormatAxisSparkLine.TabIndex = 3;
            this.labelHintFormatAxisSparkLine.Text = "A colored bar in the background highlights the periods.";
            // 
            // textBoxMaximalSparkLine
            // 
            this.textBoxMaximalSparkLine.Location = new System.Drawing.Point(358, 212);
            this.textBoxMaximalSparkLine.Name = "textBoxMaximalSparkLine";
            this.textBoxMaximalSparkLine.Size = new System.Drawing.Size(81, 20);
            this.textBoxMaximalSparkLine.TabIndex = 19;
            // 
            // textBoxMinimalSparkLine
            // 
            this.textBoxMinimalSparkLine.Location = new System.Drawing.Point(252, 212);
            this.textBoxMinimalSparkLine.Name = "textBoxMinimalSparkLine";
            this.textBoxMinimalSparkLine.Size = new System.Drawing.Size(81, 20);
            this.textBoxMinimalSparkLine.TabIndex = 16;
            // 
            // labelYAxisScaleSparkLine
            // 
            this.labelYAxisScaleSparkLine.AutoSize = true;
            this.labelYAxisScaleSparkLine.Location = new System.Drawing.Point(252, 170);
            this.labelYAxisScaleSparkLine.Name = "labelYAxisScaleSparkLine";
            this.labelYAxisScaleSparkLine.Size = new System.Drawing.Size(66, 13);
            this.labelYAxisScaleSparkLine.TabIndex = 14;
            this.labelYAxisScaleSparkLine.Text = "Y-axis scale:";
            // 
            // labelAxisPeriodSparkLine
            // 
            this.labelAxisPeriodSparkLine.AutoSize = true;
            this.labelAxisPeriodSparkLine.Location = new System.Drawing.Point(356, 38);
            this.labelAxisPeriodSparkLine.Name = "labelAxisPeriodSparkLine";
            this.labelAxisPeriodSparkLine.Size = new System.Drawing.Size(72, 13);
            this.labelAxisPeriodSparkLine.TabIndex = 6;
            this.labelAxisPeriodSparkLine.Text = "Period &length:";
            // 
            // textBoxAxisPeriodeSparkLine
            // 
            this.textBoxAxisPeriodeSparkLine.Location = new System.Drawing.Point(358, 55);
            this.textBoxAxisPeriodeSparkLine.Name = "textBoxAxisPeriodeSparkLine";
            this.textBoxAxisPeriodeSparkLine.Size = new System.Drawing.Size(81, 20);
            this.textBoxAxisPeriodeSparkLine.TabIndex = 7;
            this.textBoxAxisPeriodeSparkLine.Text = "3";
            // 
            // labelAxisColorSparkLine
            // 
            this.labelAxisColorSparkLine.AutoSize = true;
            this.labelAxisColorSparkLine.Location = new System.Drawing.Point(250, 38);
            this.labelAxisColorSparkLine.Name = "labelAxisColorSparkLine";
            this.labelAxisColorSparkLine.Size = new System.Drawing.Size(52, 13);
            this.labelAxisColorSparkLine.TabIndex = 4;
            this.labelAxisColorSparkLine.Text = "Bar &color:";
            // 
            // labelAxisSparkLine
            // 
            this.labelAxisSparkLine.AutoSize = true;
            this.labelAxisSparkLine.Location = new System.Drawing.Point(94, 94);
            this.labelAxisSparkLine.Name = "labelAxisSparkLine";
            this.labelAxisSparkLine.Size = new System.Drawing.Size(69, 13);
            this.labelAxisSparkLine.TabIndex = 2;
            this.labelAxisSparkLine.Text = "&Period format";
            // 
            // labelNoAxisSparkLine
            // 
            this.labelNoAxisSparkLine.AutoSize = true;
            this.labelNoAxisSparkLine.Location = new System.Drawing.Point(94, 48);
            this.labelNoAxisSparkLine.Name = "labelNoAxisSparkLine";
            this.labelNoAxisSparkLine.Size = new System.Drawing.Size(85, 13);
            this.labelNoAxisSparkLine.TabIndex = 1;
            this.labelNoAxisSparkLine.Text = "&No period format";
            // 
            // colorPickerAxisSparkLine
            // 
            this.colorPickerAxisSparkLine.AutomaticItemText = "(Automatic)";
            this.colorPickerAxisSparkLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerAxisSparkLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerAxisSparkLine.ExcelApplication = null;
            this.colorPickerAxisSparkLine.FormattingEnabled = true;
            this.colorPickerAxisSparkLine.HasAutomaticColorItem = false;
            this.colorPickerAxisSparkLine.Location = new System.Drawing.Point(252, 55);
            this.colorPickerAxisSparkLine.Name = "colorPickerAxisSparkLine";
            this.colorPickerAxisSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerAxisSparkLine.Size = new System.Drawing.Size(100, 21);
            this.colorPickerAxisSparkLine.TabIndex = 5;
            // 
            // labelWithDividerFormatAxisSparkLine
            // 
            this.labelWithDividerFormatAxisSparkLine.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDividerFormatAxisSparkLine.Location = new System.Drawing.Point(3, 3);
            this.labelWithDividerFormatAxisSparkLine.Name = "labelWithDividerFormatAxisSparkLine";
            this.labelWithDividerFormatAxisSparkLine.Size = new System.Drawing.Size(611, 17);
            this.labelWithDividerFormatAxisSparkLine.TabIndex = 0;
            this.labelWithDividerFormatAxisSparkLine.Text = "Format period";
            // 
            // pictureBoxAxisSparkLine
            // 
            this.pictureBoxAxisSparkLine.BackColor = System.Drawing.Color.White;
            this.pictureBoxAxisSparkLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxAxisSparkLine.Image = global::SparkLiner.Properties.Resources.Help_Axis__Line_Periodic_Backgound_Pattern;
            this.pictureBoxAxisSparkLine.Location = new System.Drawing.Point(20, 82);
            this.pictureBoxAxisSparkLine.Name = "pictureBoxAxisSparkLine";
            this.pictureBoxAxisSparkLine.RadioButton = true;
            this.pictureBoxAxisSparkLine.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureBoxAxisSparkLine.Size = new System.Drawing.Size(68, 36);
            this.pictureBoxAxisSparkLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxAxisSparkLine.TabIndex = 98;
            this.pictureBoxAxisSparkLine.TabStop = false;
            this.pictureBoxAxisSparkLine.Value = false;
            this.pictureBoxAxisSparkLine.Click += new System.EventHandler(this.pictureBoxCheckBoxAxisSparkLine_Click);
            // 
            // pictureBoxNoAxisSparkLine
            // 
            this.pictureBoxNoAxisSparkLine.BackColor = System.Drawing.Color.White;
            this.pictureBoxNoAxisSparkLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxNoAxisSparkLine.Image = global::SparkLiner.Properties.Resources.Help_No_Axis__Line_Periodic_Backgound_Pattern;
            this.pictureBoxNoAxisSparkLine.Location = new System.Drawing.Point(20, 40);
            this.pictureBoxNoAxisSparkLine.Name = "pictureBoxNoAxisSparkLine";
            this.pictureBoxNoAxisSparkLine.RadioButton = true;
            this.pictureBoxNoAxisSparkLine.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureBoxNoAxisSparkLine.Size = new System.Drawing.Size(68, 36);
            this.pictureBoxNoAxisSparkLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxNoAxisSparkLine.TabIndex = 96;
            this.pictureBoxNoAxisSparkLine.TabStop = false;
            this.pictureBoxNoAxisSparkLine.Value = true;
            this.pictureBoxNoAxisSparkLine.Click += new System.EventHandler(this.pictureBoxCheckBoxAxisSparkLine_Click);
            // 
            // tabPageNormalBandRange
            // 
            this.tabPageNormalBandRange.Controls.Add(this.labelHintNormalRangeSparkLine);
            this.tabPageNormalBandRange.Controls.Add(this.textBoxUpperBound);
            this.tabPageNormalBandRange.Controls.Add(this.textBoxLowerBound);
            this.tabPageNormalBandRange.Controls.Add(this.labelNoNormalBand);
            this.tabPageNormalBandRange.Controls.Add(this.labelNormalBand);
            this.tabPageNormalBandRange.Controls.Add(this.labelLowerBound);
            this.tabPageNormalBandRange.Controls.Add(this.labelUpperBound);
            this.tabPageNormalBandRange.Controls.Add(this.labelNormalBandColor);
            this.tabPageNormalBandRange.Controls.Add(this.buttonUpperBound);
            this.tabPageNormalBandRange.Controls.Add(this.buttonLowerBound);
            this.tabPageNormalBandRange.Controls.Add(this.colorPickerNormalBandRange);
            this.tabPageNormalBandRange.Controls.Add(this.labelWithDividerNormalBand);
            this.tabPageNormalBandRange.Controls.Add(this.pictureBoxCheckBoxNormalBandRange);
            this.tabPageNormalBandRange.Controls.Add(this.pictureBoxCheckBoxNoNormalBandRange);
            this.tabPageNormalBandRange.Location = new System.Drawing.Point(4, 25);
            this.tabPageNormalBandRange.Name = "tabPageNormalBandRange";
            this.tabPageNormalBandRange.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageNormalBandRange.Size = new System.Drawing.Size(488, 233);
            this.tabPageNormalBandRange.TabIndex = 1;
            this.tabPageNormalBandRange.Text = "Normal Band";
            this.tabPageNormalBandRange.UseVisualStyleBackColor = true;
            // 
            // labelHintNormalRangeSparkLine
            // 
            this.labelHintNormalRangeSparkLine.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHintNormalRangeSparkLine.ForeColor = System.Drawing.Color.Navy;
            this.labelHintNormalRangeSparkLine.Location = new System.Drawing.Point(17, 121);
            this.labelHintNormalRangeSparkLine.Name = "labelHintNormalRangeSparkLine";
            this.labelHintNormalRangeSparkLine.Size = new System.Drawing.Size(189, 55);
            this.labelHintNormalRangeSparkLine.TabIndex = 3;
            this.labelHintNormalRangeSparkLine.Text = "A colored band in the background highlights the normal range of the values.";
            // 
            // textBoxUpperBound
            // 
            this.textBoxUpperBound.Location = new System.Drawing.Point(267, 94);
            this.textBoxUpperBound.Name = "textBoxUpperBound";
            this.textBoxUpperBound.Size = new System.Drawing.Size(104, 20);
            this.textBoxUpperBound.TabIndex = 7;
            // 
            // textBoxLowerBound
            // 
            this.textBoxLowerBound.Location = new System.Drawing.Point(267, 137);
            this.textBoxLowerBound.Name = "textBoxLowerBound";
            this.textBoxLowerBound.Size = new System.Drawing.Size(104, 20);
            this.textBoxLowerBound.TabIndex = 10;
            // 
            // labelNoNormalBand
            // 
            this.labelNoNormalBand.AutoSize = true;
            this.labelNoNormalBand.ForeColor = System.Drawing.SystemColors.MenuText;
            this.labelNoNormalBand.Location = new System.Drawing.Point(94, 48);
            this.labelNoNormalBand.Name = "labelNoNormalBand";
            this.labelNoNormalBand.Size = new System.Drawing.Size(82, 13);
            this.labelNoNormalBand.TabIndex = 1;
            this.labelNoNormalBand.Text = "&No normal band";
            // 
            // labelNormalBand
            // 
            this.labelNormalBand.AutoSize = true;
            this.labelNormalBand.ForeColor = System.Drawing.SystemColors.MenuText;
            this.labelNormalBand.Location = new System.Drawing.Point(94, 94);
            this.labelNormalBand.Name = "labelNormalBand";
            this.labelNormalBand.Size = new System.Drawing.Size(67, 13);
            this.labelNormalBand.TabIndex = 2;
            this.labelNormalBand.Text = "Normal &band";
            // 
            // labelLowerBound
            // 
            this.labelLowerBound.AutoSize = true;
            this.labelLowerBound.Location = new System.Drawing.Point(265, 120);
            this.labelLowerBound.Name = "labelLowerBound";
            this.labelLowerBound.Size = new System.Drawing.Size(72, 13);
            this.labelLowerBound.TabIndex = 9;
            this.labelLowerBound.Text = "&Lower bound:";
            this.labelLowerBound.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUpperBound
            // 
            this.labelUpperBound.AutoSize = true;
            this.labelUpperBound.Location = new System.Drawing.Point(265, 77);
            this.labelUpperBound.Name = "labelUpperBound";
            this.labelUpperBound.Size = new System.Drawing.Size(72, 13);
            this.labelUpperBound.TabIndex = 6;
            this.labelUpperBound.Text = "&Upper bound:";
            this.labelUpperBound.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelNormalBandColor
            // 
            this.labelNormalBandColor.AutoSize = true;
            this.labelNormalBandColor.ForeColor = System.Drawing.SystemColors.MenuText;
            this.labelNormalBandColor.Location = new System.Drawing.Point(265, 23);
            this.labelNormalBandColor.Name = "labelNormalBandColor";
            this.labelNormalBandColor.Size = new System.Drawing.Size(96, 13);
            this.labelNormalBandColor.TabIndex = 4;
            this.labelNormalBandColor.Text = "Normal band &color:";
            // 
            // buttonUpperBound
            // 
            this.buttonUpperBound.BackColor = System.Drawing.SystemColors.Control;
            this.buttonUpperBound.FlatAppearance.BorderSize = 0;
            this.buttonUpperBound.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonUpperBound.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonUpperBound.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonUpperBound.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonUpperBound.Location = new System.Drawing.Point(371, 93);
            this.buttonUpperBound.Name = "buttonUpperBound";
            this.buttonUpperBound.Size = new System.Drawing.Size(20, 20);
            this.buttonUpperBound.TabIndex = 8;
            this.buttonUpperBound.UseVisualStyleBackColor = false;
            this.buttonUpperBound.Click += new System.EventHandler(this.buttonUpperBound_Click);
            // 
            // buttonLowerBound
            // 
            this.buttonLowerBound.BackColor = System.Drawing.SystemColors.Control;
            this.buttonLowerBound.FlatAppearance.BorderSize = 0;
            this.buttonLowerBound.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonLowerBound.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonLowerBound.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonLowerBound.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonLowerBound.Location = new System.Drawing.Point(371, 136);
            this.buttonLowerBound.Name = "buttonLowerBound";
            this.buttonLowerBound.Size = new System.Drawing.Size(20, 20);
            this.buttonLowerBound.TabIndex = 11;
            this.buttonLowerBound.UseVisualStyleBackColor = false;
            this.buttonLowerBound.Click += new System.EventHandler(this.buttonLowerBound_Click);
            // 
            // colorPickerNormalBandRange
            // 
            this.colorPickerNormalBandRange.AutomaticItemText = "(Automatic)";
            this.colorPickerNormalBandRange.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerNormalBandRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerNormalBandRange.ExcelApplication = null;
            this.colorPickerNormalBandRange.FormattingEnabled = true;
            this.colorPickerNormalBandRange.HasAutomaticColorItem = false;
            this.colorPickerNormalBandRange.Location = new System.Drawing.Point(267, 40);
            this.colorPickerNormalBandRange.Name = "colorPickerNormalBandRange";
            this.colorPickerNormalBandRange.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerNormalBandRange.Size = new System.Drawing.Size(126, 21);
            this.colorPickerNormalBandRange.TabIndex = 5;
            // 
            // labelWithDividerNormalBand
            // 
            this.labelWithDividerNormalBand.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDividerNormalBand.Location = new System.Drawing.Point(3, 3);
            this.labelWithDividerNormalBand.Name = "labelWithDividerNormalBand";
            this.labelWithDividerNormalBand.Size = new System.Drawing.Size(497, 21);
            this.labelWithDividerNormalBand.TabIndex = 0;
            this.labelWithDividerNormalBand.Text = "Format normal band";
            // 
            // pictureBoxCheckBoxNormalBandRange
            // 
            this.pictureBoxCheckBoxNormalBandRange.BackColor = System.Drawing.Color.White;
            this.pictureBoxCheckBoxNormalBandRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxCheckBoxNormalBandRange.Image = global::SparkLiner.Properties.Resources.Help_Normal_Band_Range;
            this.pictureBoxCheckBoxNormalBandRange.Location = new System.Drawing.Point(20, 82);
            this.pictureBoxCheckBoxNormalBandRange.Name = "pictureBoxCheckBoxNormalBandRange";
            this.pictureBoxCheckBoxNormalBandRange.RadioButton = true;
            this.pictureBoxCheckBoxNormalBandRange.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureBoxCheckBoxNormalBandRange.Size = new System.Drawing.Size(68, 36);
            this.pictureBoxCheckBoxNormalBandRange.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCheckBoxNormalBandRange.TabIndex = 93;
            this.pictureBoxCheckBoxNormalBandRange.TabStop = false;
            this.pictureBoxCheckBoxNormalBandRange.Value = false;
            this.pictureBoxCheckBoxNormalBandRange.Click += new System.EventHandler(this.pictureBoxCheckBoxNormalBandRange_Click);
            // 
            // pictureBoxCheckBoxNoNormalBandRange
            // 
            this.pictureBoxCheckBoxNoNormalBandRange.BackColor = System.Drawing.Color.White;
            this.pictureBoxCheckBoxNoNormalBandRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxCheckBoxNoNormalBandRange.Image = global::SparkLiner.Properties.Resources.Help_No_Axis__Line_Periodic_Backgound_Pattern;
            this.pictureBoxCheckBoxNoNormalBandRange.Location = new System.Drawing.Point(20, 40);
            this.pictureBoxCheckBoxNoNormalBandRange.Name = "pictureBoxCheckBoxNoNormalBandRange";
            this.pictureBoxCheckBoxNoNormalBandRange.RadioButton = true;
            this.pictureBoxCheckBoxNoNormalBandRange.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureBoxCheckBoxNoNormalBandRange.Size = new System.Drawing.Size(68, 36);
            this.pictureBoxCheckBoxNoNormalBandRange.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCheckBoxNoNormalBandRange.TabIndex = 92;
            this.pictureBoxCheckBoxNoNormalBandRange.TabStop = false;
            this.pictureBoxCheckBoxNoNormalBandRange.Value = true;
            this.pictureBoxCheckBoxNoNormalBandRange.Click += new System.EventHandler(this.pictureBoxCheckBoxNormalBandRange_Click);
            // 
            // tabPageFormatLineChart
            // 
            this.tabPageFormatLineChart.Controls.Add(this.labelLineAndColor);
            this.tabPageFormatLineChart.Controls.Add(this.pictureCheckBoxLineAndPoints);
            this.tabPageFormatLineChart.Controls.Add(this.pictureCheckBoxPoints);
            this.tabPageFormatLineChart.Controls.Add(this.pictureCheckBoxLine);
            this.tabPageFormatLineChart.Controls.Add(this.labelPoint);
            this.tabPageFormatLineChart.Controls.Add(this.labelLine);
            this.tabPageFormatLineChart.Controls.Add(this.colorPickerLineSparkLine);
            this.tabPageFormatLineChart.Controls.Add(this.colorPickerPoint);
            this.tabPageFormatLineChart.Controls.Add(this.labelLineColor);
            this.tabPageFormatLineChart.Controls.Add(this.labelLineType);
            this.tabPageFormatLineChart.Controls.Add(this.labelPointColor);
            this.tabPageFormatLineChart.Controls.Add(this.transparentBitmapPanelHighLowSparkLine);
            this.tabPageFormatLineChart.Controls.Add(this.colorPickerCloseSparkLine);
            this.tabPageFormatLineChart.Controls.Add(this.colorPickerHighSparkLine);
            this.tabPageFormatLineChart.Controls.Add(this.colorPickerOpenSparkLine);
            this.tabPageFormatLineChart.Controls.Add(this.colorPickerLowSparkLine);
            this.tabPageFormatLineChart.Controls.Add(this.labelCloseColorSparkLine);
            this.tabPageFormatLineChart.Controls.Add(this.labelOpenColorSparkLine);
            this.tabPageFormatLineChart.Controls.Add(this.labelHighColorSparkLine);
            this.tabPageFormatLineChart.Controls.Add(this.labelLowColorSparkLine);
            this.tabPageFormatLineChart.Controls.Add(this.labelWithDividerFormatReferenceValueSparkLine);
            this.tabPageFormatLineChart.Controls.Add(this.labelWithDividerFormatChartSparkLine);
            this.tabPageFormatLineChart.Location = new System.Drawing.Point(4, 25);
            this.tabPageFormatLineChart.Name = "tabPageFormatLineChart";
            this.tabPageFormatLineChart.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFormatLineChart.Size = new System.Drawing.Size(488, 233);
            this.tabPageFormatLineChart.TabIndex = 0;
            this.tabPageFormatLineChart.Text = "Chart";
            this.tabPageFormatLineChart.UseVisualStyleBackColor = true;
            // 
            // labelLineAndColor
            // 
            this.labelLineAndColor.AutoSize = true;
            this.labelLineAndColor.Location = new System.Drawing.Point(17, 64);
            this.labelLineAndColor.Name = "labelLineAndColor";
            this.labelLineAndColor.Size = new System.Drawing.Size(79, 13);
            this.labelLineAndColor.TabIndex = 3;
            this.labelLineAndColor.Text = "Line &and points";
            this.labelLineAndColor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureCheckBoxLineAndPoints
            // 
            this.pictureCheckBoxLineAndPoints.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxLineAndPoints.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxLineAndPoints.Image = global::SparkLiner.Properties.Resources.Help_Line_and_Points;
            this.pictureCheckBoxLineAndPoints.Location = new System.Drawing.Point(20, 40);
            this.pictureCheckBoxLineAndPoints.Name = "pictureCheckBoxLineAndPoints";
            this.pictureCheckBoxLineAndPoints.RadioButton = true;
            this.pictureCheckBoxLineAndPoints.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxLineAndPoints.Size = new System.Drawing.Size(68, 21);
            this.pictureCheckBoxLineAndPoints.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxLineAndPoints.TabIndex = 102;
            this.pictureCheckBoxLineAndPoints.TabStop = false;
            this.pictureCheckBoxLineAndPoints.Value = false;
            this.pictureCheckBoxLineAndPoints.Click += new System.EventHandler(this.pictureCheckBoxLineAndPoints_Click);
            // 
            // pictureCheckBoxPoints
            // 
            this.pictureCheckBoxPoints.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxPoints.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxPoints.Image = global::SparkLiner.Properties.Resources.Help_Points;
            this.pictureCheckBoxPoints.Location = new System.Drawing.Point(168, 40);
            this.pictureCheckBoxPoints.Name = "pictureCheckBoxPoints";
            this.pictureCheckBoxPoints.RadioButton = true;
            this.pictureCheckBoxPoints.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxPoints.Size = new System.Drawing.Size(68, 21);
            this.pictureCheckBoxPoints.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxPoints.TabIndex = 103;
            this.pictureCheckBoxPoints.TabStop = false;
            this.pictureCheckBoxPoints.Value = false;
            this.pictureCheckBoxPoints.Click += new System.EventHandler(this.pictureCheckBoxLineAndPoints_Click);
            // 
            // pictureCheckBoxLine
            // 
            this.pictureCheckBoxLine.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxLine.Image = global::SparkLiner.Properties.Resources.Help_Line;
            this.pictureCheckBoxLine.Location = new System.Drawing.Point(94, 40);
            this.pictureCheckBoxLine.Name = "pictureCheckBoxLine";
            this.pictureCheckBoxLine.RadioButton = true;
            this.pictureCheckBoxLine.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxLine.Size = new System.Drawing.Size(68, 21);
            this.pictureCheckBoxLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxLine.TabIndex = 101;
            this.pictureCheckBoxLine.TabStop = false;
            this.pictureCheckBoxLine.Value = true;
            this.pictureCheckBoxLine.Click += new System.EventHandler(this.pictureCheckBoxLineAndPoints_Click);
            // 
            // labelPoint
            // 
            this.labelPoint.AutoSize = true;
            this.labelPoint.Location = new System.Drawing.Point(184, 64);
            this.labelPoint.Name = "labelPoint";
            this.labelPoint.Size = new System.Drawing.Size(36, 13);
            this.labelPoint.TabIndex = 4;
            this.labelPoint.Text = "&Points";
            this.labelPoint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelLine
            // 
            this.labelLine.AutoSize = true;
            this.labelLine.Location = new System.Drawing.Point(113, 64);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(27, 13);
            this.labelLine.TabIndex = 2;
            this.labelLine.Text = "&Line";
            this.labelLine.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // colorPickerLineSparkLine
            // 
            this.colorPickerLineSparkLine.AutomaticItemText = "(Automatic)";
            this.colorPickerLineSparkLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerLineSparkLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerLineSparkLine.ExcelApplication = null;
            this.colorPickerLineSparkLine.FormattingEnabled = true;
            this.colorPickerLineSparkLine.HasAutomaticColorItem = true;
            this.colorPickerLineSparkLine.Location = new System.Drawing.Point(290, 38);
            this.colorPickerLineSparkLine.Name = "colorPickerLineSparkLine";
            this.colorPickerLineSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerLineSparkLine.Size = new System.Drawing.Size(119, 21);
            this.colorPickerLineSparkLine.TabIndex = 6;
            // 
            // colorPickerPoint
            // 
            this.colorPickerPoint.AutomaticItemText = "(Automatic)";
            this.colorPickerPoint.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerPoint.ExcelApplication = null;
            this.colorPickerPoint.FormattingEnabled = true;
            this.colorPickerPoint.HasAutomaticColorItem = true;
            this.colorPickerPoint.Location = new System.Drawing.Point(291, 85);
            this.colorPickerPoint.Name = "colorPickerPoint";
            this.colorPickerPoint.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerPoint.Size = new System.Drawing.Size(118, 21);
            this.colorPickerPoint.TabIndex = 8;
            // 
            // labelLineColor
            // 
            this.labelLineColor.AutoSize = true;
            this.labelLineColor.Location = new System.Drawing.Point(289, 21);
            this.labelLineColor.Name = "labelLineColor";
            this.labelLineColor.Size = new System.Drawing.Size(56, 13);
            this.labelLineColor.TabIndex = 5;
            this.labelLineColor.Text = "L&ine color:";
            // 
            // labelLineType
            // 
            this.labelLineType.AutoSize = true;
            this.labelLineType.Location = new System.Drawing.Point(18, 22);
            this.labelLineType.Name = "labelLineType";
            this.labelLineType.Size = new System.Drawing.Size(53, 13);
            this.labelLineType.TabIndex = 1;
            this.labelLineType.Text = "Line &type:";
            // 
            // labelPointColor
            // 
            this.labelPointColor.AutoSize = true;
            this.labelPointColor.Location = new System.Drawing.Point(289, 68);
            this.labelPointColor.Name = "labelPointColor";
            this.labelPointColor.Size = new System.Drawing.Size(60, 13);
            this.labelPointColor.TabIndex = 7;
            this.labelPointColor.Text = "Poin&t color:";
            // 
            // transparentBitmapPanelHighLowSparkLine
            // 
            this.transparentBitmapPanelHighLowSparkLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.transparentBitmapPanelHighLowSparkLine.CenterBitmap = true;
            this.transparentBitmapPanelHighLowSparkLine.Image = global::SparkLiner.Properties.Resources.Help_Legend_Line;
            this.transparentBitmapPanelHighLowSparkLine.Location = new System.Drawing.Point(139, 148);
            this.transparentBitmapPanelHighLowSparkLine.Name = "transparentBitmapPanelHighLowSparkLine";
            this.transparentBitmapPanelHighLowSparkLine.Size = new System.Drawing.Size(150, 83);
            this.transparentBitmapPanelHighLowSparkLine.TabIndex = 12;
            // 
            // colorPickerCloseSparkLine
            // 
            this.colorPickerCloseSparkLine.AutomaticItemText = "(Automatic)";
            this.colorPickerCloseSparkLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerCloseSparkLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerCloseSparkLine.ExcelApplication = null;
            this.colorPickerCloseSparkLine.FormattingEnabled = true;
            this.colorPickerCloseSparkLine.HasAutomaticColorItem = true;
            this.colorPickerCloseSparkLine.Location = new System.Drawing.Point(290, 204);
            this.colorPickerCloseSparkLine.Name = "colorPickerCloseSparkLine";
            this.colorPickerCloseSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerCloseSparkLine.Size = new System.Drawing.Size(119, 21);
            this.colorPickerCloseSparkLine.TabIndex = 19;
            // 
            // colorPickerHighSparkLine
            // 
            this.colorPickerHighSparkLine.AutomaticItemText = "(Automatic)";
            this.colorPickerHighSparkLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerHighSparkLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerHighSparkLine.ExcelApplication = null;
            this.colorPickerHighSparkLine.FormattingEnabled = true;
            this.colorPickerHighSparkLine.HasAutomaticColorItem = true;
            this.colorPickerHighSparkLine.Location = new System.Drawing.Point(290, 157);
            this.colorPickerHighSparkLine.Name = "colorPickerHighSparkLine";
            this.colorPickerHighSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerHighSparkLine.Size = new System.Drawing.Size(119, 21);
            this.colorPickerHighSparkLine.TabIndex = 14;
            // 
            // colorPickerOpenSparkLine
            // 
            this.colorPickerOpenSparkLine.AutomaticItemText = "(Automatic)";
            this.colorPickerOpenSparkLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerOpenSparkLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerOpenSparkLine.ExcelApplication = null;
            this.colorPickerOpenSparkLine.FormattingEnabled = true;
            this.colorPickerOpenSparkLine.HasAutomaticColorItem = true;
            this.colorPickerOpenSparkLine.Location = new System.Drawing.Point(19, 204);
            this.colorPickerOpenSparkLine.Name = "colorPickerOpenSparkLine";
            this.colorPickerOpenSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerOpenSparkLine.Size = new System.Drawing.Size(119, 21);
            this.colorPickerOpenSparkLine.TabIndex = 16;
            // 
            // colorPickerLowSparkLine
            // 
            this.colorPickerLowSparkLine.AutomaticItemText = "(Automatic)";
            this.colorPickerLowSparkLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerLowSparkLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerLowSparkLine.ExcelApplication = null;
            this.colorPickerLowSparkLine.FormattingEnabled = true;
            this.colorPickerLowSparkLine.HasAutomaticColorItem = true;
            this.colorPickerLowSparkLine.Location = new System.Drawing.Point(19, 157);
            this.colorPickerLowSparkLine.Name = "colorPickerLowSparkLine";
            this.colorPickerLowSparkLine.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerLowSparkLine.Size = new System.Drawing.Size(119, 21);
            this.colorPickerLowSparkLine.TabIndex = 11;
            // 
            // labelCloseColorSparkLine
            // 
            this.labelCloseColorSparkLine.AutoSize = true;
            this.labelCloseColorSparkLine.Location = new System.Drawing.Point(288, 187);
            this.labelCloseColorSparkLine.Name = "labelCloseColorSparkLine";
            this.labelCloseColorSparkLine.Size = new System.Drawing.Size(91, 13);
            this.labelCloseColorSparkLine.TabIndex = 18;
            this.labelCloseColorSparkLine.Text = "&Close value color:";
            // 
            // labelOpenColorSparkLine
            // 
            this.labelOpenColorSparkLine.AutoSize = true;
            this.labelOpenColorSparkLine.Location = new System.Drawing.Point(16, 187);
            this.labelOpenColorSparkLine.Name = "labelOpenColorSparkLine";
            this.labelOpenColorSparkLine.Size = new System.Drawing.Size(91, 13);
            this.labelOpenColorSparkLine.TabIndex = 15;
            this.labelOpenColorSparkLine.Text = "&Open value color:";
            // 
            // labelHighColorSparkLine
            // 
            this.labelHighColorSparkLine.AutoSize = true;
            this.labelHighColorSparkLine.Location = new System.Drawing.Point(288, 140);
            this.labelHighColorSparkLine.Name = "labelHighColorSparkLine";
            this.labelHighColorSparkLine.Size = new System.Drawing.Size(87, 13);
            this.labelHighColorSparkLine.TabIndex = 13;
            this.labelHighColorSparkLine.Text = "&High value color:";
            // 
            // labelLowColorSparkLine
            // 
            this.labelLowColorSparkLine.AutoSize = true;
            this.labelLowColorSparkLine.Location = new System.Drawing.Point(16, 140);
            this.labelLowColorSparkLine.Name = "labelLowColorSparkLine";
            this.labelLowColorSparkLine.Size = new System.Drawing.Size(85, 13);
            this.labelLowColorSparkLine.TabIndex = 10;
            this.labelLowColorSparkLine.Text = "Lo&w value color:";
            // 
            // labelWithDividerFormatReferenceValueSparkLine
            // 
            this.labelWithDividerFormatReferenceValueSparkLine.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDividerFormatReferenceValueSparkLine.Location = new System.Drawing.Point(6, 121);
            this.labelWithDividerFormatReferenceValueSparkLine.Name = "labelWithDividerFormatReferenceValueSparkLine";
            this.labelWithDividerFormatReferenceValueSparkLine.Size = new System.Drawing.Size(523, 16);
            this.labelWithDividerFormatReferenceValueSparkLine.TabIndex = 9;
            this.labelWithDividerFormatReferenceValueSparkLine.Text = "Format reference values";
            // 
            // labelWithDividerFormatChartSparkLine
            // 
            this.labelWithDividerFormatChartSparkLine.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDividerFormatChartSparkLine.Location = new System.Drawing.Point(3, 3);
            this.labelWithDividerFormatChartSparkLine.Name = "labelWithDividerFormatChartSparkLine";
            this.labelWithDividerFormatChartSparkLine.Size = new System.Drawing.Size(550, 18);
            this.labelWithDividerFormatChartSparkLine.TabIndex = 0;
            this.labelWithDividerFormatChartSparkLine.Text = "Format chart";
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl.Controls.Add(this.tabPageFormatLineChart);
            this.tabControl.Controls.Add(this.tabPageNormalBandRange);
            this.tabControl.Controls.Add(this.tabPageAxisSparkLine);
            this.tabControl.Controls.Add(this.tabPageFormatChartSparkColumns);
            this.tabControl.Controls.Add(this.tabPageAxisSparkColumns);
            this.tabControl.Controls.Add(this.tabPageFormatWinLoseChart);
            this.tabControl.Controls.Add(this.tabPageFormatReferenceLine);
            this.tabControl.Controls.Add(this.tabPageFormatBarAndPieChart);
            this.tabControl.Controls.Add(this.tabPageDataLabel);
            this.tabControl.Controls.Add(this.tabPageBulletGraph);
            this.tabControl.Controls.Add(this.tabPageReferenceValuesBulletGraph);
            this.tabControl.Location = new System.Drawing.Point(5, 5);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(496, 262);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageFormatChartSparkColumns
            // 
            this.tabPageFormatChartSparkColumns.Controls.Add(this.colorPickerBarSparkColumns);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.labelBarColor);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.labelNegativeBarColor);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.labelCloseColorSparkColumns);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.labelOpenColorSparkColumns);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.labelHighColorSparkColumns);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.labelLowColorSparkColumns);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.colorPickerNegativeValues);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.colorPickerCloseSparkColumns);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.colorPickerHighSparkColumns);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.colorPickerOpenSparkColumns);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.colorPickerLowSparkColumns);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.labelWithDividerFormatReferenceValueSparkColumns);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.labelWithDividerFormatChartSparkColumns);
            this.tabPageFormatChartSparkColumns.Controls.Add(this.transparentBitmapPanelHighLowSparkColumns);
            this.tabPageFormatChartSparkColumns.Location = new System.Drawing.Point(4, 25);
            this.tabPageFormatChartSparkColumns.Name = "tabPageFormatChartSparkColumns";
            this.tabPageFormatChartSparkColumns.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFormatChartSparkColumns.Size = new System.Drawing.Size(488, 233);
            this.tabPageFormatChartSparkColumns.TabIndex = 3;
            this.tabPageFormatChartSparkColumns.Text = "Chart";
            this.tabPageFormatChartSparkColumns.UseVisualStyleBackColor = true;
            // 
            // colorPickerBarSparkColumns
            // 
            this.colorPickerBarSparkColumns.AutomaticItemText = "(Automatic)";
            this.colorPickerBarSparkColumns.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerBarSparkColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerBarSparkColumns.ExcelApplication = null;
            this.colorPickerBarSparkColumns.FormattingEnabled = true;
            this.colorPickerBarSparkColumns.HasAutomaticColorItem = true;
            this.colorPickerBarSparkColumns.Location = new System.Drawing.Point(18, 40);
            this.colorPickerBarSparkColumns.Name = "colorPickerBarSparkColumns";
            this.colorPickerBarSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerBarSparkColumns.Size = new System.Drawing.Size(118, 21);
            this.colorPickerBarSparkColumns.TabIndex = 2;
            // 
            // labelBarColor
            // 
            this.labelBarColor.AutoSize = true;
            this.labelBarColor.Location = new System.Drawing.Point(16, 23);
            this.labelBarColor.Name = "labelBarColor";
            this.labelBarColor.Size = new System.Drawing.Size(52, 13);
            this.labelBarColor.TabIndex = 1;
            this.labelBarColor.Text = "&Bar color:";
            // 
            // labelNegativeBarColor
            // 
            this.labelNegativeBarColor.AutoSize = true;
            this.labelNegativeBarColor.Location = new System.Drawing.Point(17, 68);
            this.labelNegativeBarColor.Name = "labelNegativeBarColor";
            this.labelNegativeBarColor.Size = new System.Drawing.Size(142, 13);
            this.labelNegativeBarColor.TabIndex = 0;
            this.labelNegativeBarColor.Text = "Bar color of &negative values:";
            // 
            // labelCloseColorSparkColumns
            // 
            this.labelCloseColorSparkColumns.AutoSize = true;
            this.labelCloseColorSparkColumns.Location = new System.Drawing.Point(288, 187);
            this.labelCloseColorSparkColumns.Name = "labelCloseColorSparkColumns";
            this.labelCloseColorSparkColumns.Size = new System.Drawing.Size(91, 13);
            this.labelCloseColorSparkColumns.TabIndex = 13;
            this.labelCloseColorSparkColumns.Text = "&Close value color:";
            // 
            // labelOpenColorSparkColumns
            // 
            this.labelOpenColorSparkColumns.AutoSize = true;
            this.labelOpenColorSparkColumns.Location = new System.Drawing.Point(16, 187);
            this.labelOpenColorSparkColumns.Name = "labelOpenColorSparkColumns";
            this.labelOpenColorSparkColumns.Size = new System.Drawing.Size(91, 13);
            this.labelOpenColorSparkColumns.TabIndex = 10;
            this.labelOpenColorSparkColumns.Text = "&Open value color:";
            // 
            // labelHighColorSparkColumns
            // 
            this.labelHighColorSparkColumns.AutoSize = true;
            this.labelHighColorSparkColumns.Location = new System.Drawing.Point(288, 140);
            this.labelHighColorSparkColumns.Name = "labelHighColorSparkColumns";
            this.labelHighColorSparkColumns.Size = new System.Drawing.Size(87, 13);
            this.labelHighColorSparkColumns.TabIndex = 8;
            this.labelHighColorSparkColumns.Text = "&High value color:";
            // 
            // labelLowColorSparkColumns
            // 
            this.labelLowColorSparkColumns.AutoSize = true;
            this.labelLowColorSparkColumns.Location = new System.Drawing.Point(17, 140);
            this.labelLowColorSparkColumns.Name = "labelLowColorSparkColumns";
            this.labelLowColorSparkColumns.Size = new System.Drawing.Size(85, 13);
            this.labelLowColorSparkColumns.TabIndex = 5;
            this.labelLowColorSparkColumns.Text = "&Low value color:";
            // 
            // colorPickerNegativeValues
            // 
            this.colorPickerNegativeValues.AutomaticItemText = "(Automatic)";
            this.colorPickerNegativeValues.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerNegativeValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerNegativeValues.ExcelApplication = null;
            this.colorPickerNegativeValues.FormattingEnabled = true;
            this.colorPickerNegativeValues.HasAutomaticColorItem = true;
            this.colorPickerNegativeValues.Location = new System.Drawing.Point(19, 85);
            this.colorPickerNegativeValues.Name = "colorPickerNegativeValues";
            this.colorPickerNegativeValues.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerNegativeValues.Size = new System.Drawing.Size(118, 21);
            this.colorPickerNegativeValues.TabIndex = 3;
            // 
            // colorPickerCloseSparkColumns
            // 
            this.colorPickerCloseSparkColumns.AutomaticItemText = "(Automatic)";
            this.colorPickerCloseSparkColumns.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerCloseSparkColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerCloseSparkColumns.ExcelApplication = null;
            this.colorPickerCloseSparkColumns.FormattingEnabled = true;
            this.colorPickerCloseSparkColumns.HasAutomaticColorItem = true;
            this.colorPickerCloseSparkColumns.Location = new System.Drawing.Point(290, 204);
            this.colorPickerCloseSparkColumns.Name = "colorPickerCloseSparkColumns";
            this.colorPickerCloseSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerCloseSparkColumns.Size = new System.Drawing.Size(119, 21);
            this.colorPickerCloseSparkColumns.TabIndex = 14;
            // 
            // colorPickerHighSparkColumns
            // 
            this.colorPickerHighSparkColumns.AutomaticItemText = "(Automatic)";
            this.colorPickerHighSparkColumns.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerHighSparkColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerHighSparkColumns.ExcelApplication = null;
            this.colorPickerHighSparkColumns.FormattingEnabled = true;
            this.colorPickerHighSparkColumns.HasAutomaticColorItem = true;
            this.colorPickerHighSparkColumns.Location = new System.Drawing.Point(290, 157);
            this.colorPickerHighSparkColumns.Name = "colorPickerHighSparkColumns";
            this.colorPickerHighSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerHighSparkColumns.Size = new System.Drawing.Size(119, 21);
            this.colorPickerHighSparkColumns.TabIndex = 9;
            // 
            // colorPickerOpenSparkColumns
            // 
            this.colorPickerOpenSparkColumns.AutomaticItemText = "(Automatic)";
            this.colorPickerOpenSparkColumns.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerOpenSparkColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerOpenSparkColumns.ExcelApplication = null;
            this.colorPickerOpenSparkColumns.FormattingEnabled = true;
            this.colorPickerOpenSparkColumns.HasAutomaticColorItem = true;
            this.colorPickerOpenSparkColumns.Location = new System.Drawing.Point(19, 204);
            this.colorPickerOpenSparkColumns.Name = "colorPickerOpenSparkColumns";
            this.colorPickerOpenSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerOpenSparkColumns.Size = new System.Drawing.Size(119, 21);
            this.colorPickerOpenSparkColumns.TabIndex = 11;
            // 
            // colorPickerLowSparkColumns
            // 
            this.colorPickerLowSparkColumns.AutomaticItemText = "(Automatic)";
            this.colorPickerLowSparkColumns.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerLowSparkColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerLowSparkColumns.ExcelApplication = null;
            this.colorPickerLowSparkColumns.FormattingEnabled = true;
            this.colorPickerLowSparkColumns.HasAutomaticColorItem = true;
            this.colorPickerLowSparkColumns.Location = new System.Drawing.Point(19, 157);
            this.colorPickerLowSparkColumns.Name = "colorPickerLowSparkColumns";
            this.colorPickerLowSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerLowSparkColumns.Size = new System.Drawing.Size(119, 21);
            this.colorPickerLowSparkColumns.TabIndex = 6;
            // 
            // labelWithDividerFormatReferenceValueSparkColumns
            // 
            this.labelWithDividerFormatReferenceValueSparkColumns.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDividerFormatReferenceValueSparkColumns.Location = new System.Drawing.Point(6, 121);
            this.labelWithDividerFormatReferenceValueSparkColumns.Name = "labelWithDividerFormatReferenceValueSparkColumns";
            this.labelWithDividerFormatReferenceValueSparkColumns.Size = new System.Drawing.Size(523, 16);
            this.labelWithDividerFormatReferenceValueSparkColumns.TabIndex = 4;
            this.labelWithDividerFormatReferenceValueSparkColumns.Text = "Format reference values";
            // 
            // labelWithDividerFormatChartSparkColumns
            // 
            this.labelWithDividerFormatChartSparkColumns.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDividerFormatChartSparkColumns.Location = new System.Drawing.Point(3, 3);
            this.labelWithDividerFormatChartSparkColumns.Name = "labelWithDividerFormatChartSparkColumns";
            this.labelWithDividerFormatChartSparkColumns.Size = new System.Drawing.Size(550, 18);
            this.labelWithDividerFormatChartSparkColumns.TabIndex = 0;
            this.labelWithDividerFormatChartSparkColumns.Text = "Format chart";
            // 
            // transparentBitmapPanelHighLowSparkColumns
            // 
            this.transparentBitmapPanelHighLowSparkColumns.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.transparentBitmapPanelHighLowSparkColumns.CenterBitmap = true;
            this.transparentBitmapPanelHighLowSparkColumns.Image = global::SparkLiner.Properties.Resources.Help_Legend_Columns;
            this.transparentBitmapPanelHighLowSparkColumns.Location = new System.Drawing.Point(139, 150);
            this.transparentBitmapPanelHighLowSparkColumns.Name = "transparentBitmapPanelHighLowSparkColumns";
            this.transparentBitmapPanelHighLowSparkColumns.Size = new System.Drawing.Size(150, 81);
            this.transparentBitmapPanelHighLowSparkColumns.TabIndex = 7;
            // 
            // tabPageAxisSparkColumns
            // 
            this.tabPageAxisSparkColumns.Controls.Add(this.labelYAxisScaleSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.buttonBoxMinimalSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.buttonBoxMaximalSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.buttonBoxAxisPeriodeSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.checkBoxMaximalSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.checkBoxMinimalSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.textBoxMaximalSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.textBoxMinimalSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.labelHintFormatAxisSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.labelAxisPeriodSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.labelColorAxisNegativeValuesSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.textBoxAxisPeriodSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.labelAxisColorSparColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.labelAxisSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.labelNoAxisSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.colorPickerAxisNegativeValuesSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.colorPickerAxisSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.labelWithDividerFormatAxisSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.pictureBoxAxisSparkColumns);
            this.tabPageAxisSparkColumns.Controls.Add(this.pictureBoxNoAxisSparkColumns);
            this.tabPageAxisSparkColumns.Location = new System.Drawing.Point(4, 25);
            this.tabPageAxisSparkColumns.Name = "tabPageAxisSparkColumns";
            this.tabPageAxisSparkColumns.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAxisSparkColumns.Size = new System.Drawing.Size(488, 233);
            this.tabPageAxisSparkColumns.TabIndex = 4;
            this.tabPageAxisSparkColumns.Text = "Periods and Scale";
            this.tabPageAxisSparkColumns.UseVisualStyleBackColor = true;
            // 
            // labelYAxisScaleSparkColumns
            // 
            this.labelYAxisScaleSparkColumns.AutoSize = true;
            this.labelYAxisScaleSparkColumns.Location = new System.Drawing.Point(252, 170);
            this.labelYAxisScaleSparkColumns.Name = "labelYAxisScaleSparkColumns";
            this.labelYAxisScaleSparkColumns.Size = new System.Drawing.Size(66, 13);
            this.labelYAxisScaleSparkColumns.TabIndex = 10;
            this.labelYAxisScaleSparkColumns.Text = "Y-axis scale:";
            // 
            // buttonBoxMinimalSparkColumns
            // 
            this.buttonBoxMinimalSparkColumns.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxMinimalSparkColumns.FlatAppearance.BorderSize = 0;
            this.buttonBoxMinimalSparkColumns.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxMinimalSparkColumns.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxMinimalSparkColumns.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonBoxMinimalSparkColumns.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonBoxMinimalSparkColumns.Location = new System.Drawing.Point(333, 211);
            this.buttonBoxMinimalSparkColumns.Name = "buttonBoxMinimalSparkColumns";
            this.buttonBoxMinimalSparkColumns.Size = new System.Drawing.Size(19, 20);
            this.buttonBoxMinimalSparkColumns.TabIndex = 13;
            this.buttonBoxMinimalSparkColumns.UseVisualStyleBackColor = false;
            this.buttonBoxMinimalSparkColumns.Click += new System.EventHandler(this.buttonBoxMinimalSparkColumns_Click);
            // 
            // buttonBoxMaximalSparkColumns
            // 
            this.buttonBoxMaximalSparkColumns.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxMaximalSparkColumns.FlatAppearance.BorderSize = 0;
            this.buttonBoxMaximalSparkColumns.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxMaximalSparkColumns.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxMaximalSparkColumns.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonBoxMaximalSparkColumns.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonBoxMaximalSparkColumns.Location = new System.Drawing.Point(440, 211);
            this.buttonBoxMaximalSparkColumns.Name = "buttonBoxMaximalSparkColumns";
            this.buttonBoxMaximalSparkColumns.Size = new System.Drawing.Size(20, 20);
            this.buttonBoxMaximalSparkColumns.TabIndex = 16;
            this.buttonBoxMaximalSparkColumns.UseVisualStyleBackColor = false;
            this.buttonBoxMaximalSparkColumns.Click += new System.EventHandler(this.buttonBoxMaximalSparkColumns_Click);
            // 
            // buttonBoxAxisPeriodeSparkColumns
            // 
            this.buttonBoxAxisPeriodeSparkColumns.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxAxisPeriodeSparkColumns.FlatAppearance.BorderSize = 0;
            this.buttonBoxAxisPeriodeSparkColumns.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxAxisPeriodeSparkColumns.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonBoxAxisPeriodeSparkColumns.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonBoxAxisPeriodeSparkColumns.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonBoxAxisPeriodeSparkColumns.Location = new System.Drawing.Point(440, 55);
            this.buttonBoxAxisPeriodeSparkColumns.Name = "buttonBoxAxisPeriodeSparkColumns";
            this.buttonBoxAxisPeriodeSparkColumns.Size = new System.Drawing.Size(20, 20);
            this.buttonBoxAxisPeriodeSparkColumns.TabIndex = 8;
            this.buttonBoxAxisPeriodeSparkColumns.UseVisualStyleBackColor = false;
            this.buttonBoxAxisPeriodeSparkColumns.Click += new System.EventHandler(this.buttonBoxAxisPeriodeSparkColumns_Click);
            // 
            // checkBoxMaximalSparkColumns
            // 
            this.checkBoxMaximalSparkColumns.AutoSize = true;
            this.checkBoxMaximalSparkColumns.Location = new System.Drawing.Point(359, 191);
            this.checkBoxMaximalSparkColumns.Name = "checkBoxMaximalSparkColumns";
            this.checkBoxMaximalSparkColumns.Size = new System.Drawing.Size(67, 17);
            this.checkBoxMaximalSparkColumns.TabIndex = 14;
            this.checkBoxMaximalSparkColumns.Text = "Ma&ximal:";
            this.checkBoxMaximalSparkColumns.UseVisualStyleBackColor = true;
            this.checkBoxMaximalSparkColumns.CheckedChanged += new System.EventHandler(this.checkBoxMaximalSparkColumns_CheckedChanged);
            // 
            // checkBoxMinimalSparkColumns
            // 
            this.checkBoxMinimalSparkColumns.AutoSize = true;
            this.checkBoxMinimalSparkColumns.Location = new System.Drawing.Point(252, 191);
            this.checkBoxMinimalSparkColumns.Name = "checkBoxMinimalSparkColumns";
            this.checkBoxMinimalSparkColumns.Size = new System.Drawing.Size(64, 17);
            this.checkBoxMinimalSparkColumns.TabIndex = 11;
            this.checkBoxMinimalSparkColumns.Text = "&Minimal:";
            this.checkBoxMinimalSparkColumns.UseVisualStyleBackColor = true;
            this.checkBoxMinimalSparkColumns.CheckedChanged += new System.EventHandler(this.checkBoxMinimalSparkColumns_CheckedChanged);
            // 
            // textBoxMaximalSparkColumns
            // 
            this.textBoxMaximalSparkColumns.Location = new System.Drawing.Point(359, 211);
            this.textBoxMaximalSparkColumns.Name = "textBoxMaximalSparkColumns";
            this.textBoxMaximalSparkColumns.Size = new System.Drawing.Size(81, 20);
            this.textBoxMaximalSparkColumns.TabIndex = 15;
            // 
            // textBoxMinimalSparkColumns
            // 
            this.textBoxMinimalSparkColumns.Location = new System.Drawing.Point(252, 211);
            this.textBoxMinimalSparkColumns.Name = "textBoxMinimalSparkColumns";
            this.textBoxMinimalSparkColumns.Size = new System.Drawing.Size(81, 20);
            this.textBoxMinimalSparkColumns.TabIndex = 12;
            // 
            // labelHintFormatAxisSparkColumns
            // 
            this.labelHintFormatAxisSparkColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelHintFormatAxisSparkColumns.ForeColor = System.Drawing.Color.Navy;
            this.labelHintFormatAxisSparkColumns.Location = new System.Drawing.Point(17, 121);
            this.labelHintFormatAxisSparkColumns.Name = "labelHintFormatAxisSparkColumns";
            this.labelHintFormatAxisSparkColumns.Size = new System.Drawing.Size(162, 48);
            this.labelHintFormatAxisSparkColumns.TabIndex = 3;
            this.labelHintFormatAxisSparkColumns.Text = "A second bar color is used to highlight the periods.";
            // 
            // labelAxisPeriodSparkColumns
            // 
            this.labelAxisPeriodSparkColumns.AutoSize = true;
            this.labelAxisPeriodSparkColumns.Location = new System.Drawing.Point(357, 38);
            this.labelAxisPeriodSparkColumns.Name = "labelAxisPeriodSparkColumns";
            this.labelAxisPeriodSparkColumns.Size = new System.Drawing.Size(72, 13);
            this.labelAxisPeriodSparkColumns.TabIndex = 6;
            this.labelAxisPeriodSparkColumns.Text = "Period &length:";
            // 
            // labelColorAxisNegativeValuesSparkColumns
            // 
            this.labelColorAxisNegativeValuesSparkColumns.AutoSize = true;
            this.labelColorAxisNegativeValuesSparkColumns.Location = new System.Drawing.Point(252, 80);
            this.labelColorAxisNegativeValuesSparkColumns.Name = "labelColorAxisNegativeValuesSparkColumns";
            this.labelColorAxisNegativeValuesSparkColumns.Size = new System.Drawing.Size(142, 13);
            this.labelColorAxisNegativeValuesSparkColumns.TabIndex = 8;
            this.labelColorAxisNegativeValuesSparkColumns.Text = "Bar color of ne&gative values:";
            // 
            // textBoxAxisPeriodSparkColumns
            // 
            this.textBoxAxisPeriodSparkColumns.Location = new System.Drawing.Point(359, 55);
            this.textBoxAxisPeriodSparkColumns.Name = "textBoxAxisPeriodSparkColumns";
            this.textBoxAxisPeriodSparkColumns.Size = new System.Drawing.Size(81, 20);
            this.textBoxAxisPeriodSparkColumns.TabIndex = 7;
            this.textBoxAxisPeriodSparkColumns.Text = "3";
            // 
            // labelAxisColorSparColumns
            // 
            this.labelAxisColorSparColumns.AutoSize = true;
            this.labelAxisColorSparColumns.Location = new System.Drawing.Point(252, 38);
            this.labelAxisColorSparColumns.Name = "labelAxisColorSparColumns";
            this.labelAxisColorSparColumns.Size = new System.Drawing.Size(52, 13);
            this.labelAxisColorSparColumns.TabIndex = 4;
            this.labelAxisColorSparColumns.Text = "Bar &color:";
            // 
            // labelAxisSparkColumns
            // 
            this.labelAxisSparkColumns.AutoSize = true;
            this.labelAxisSparkColumns.Location = new System.Drawing.Point(94, 94);
            this.labelAxisSparkColumns.Name = "labelAxisSparkColumns";
            this.labelAxisSparkColumns.Size = new System.Drawing.Size(69, 13);
            this.labelAxisSparkColumns.TabIndex = 2;
            this.labelAxisSparkColumns.Text = "&Period format";
            // 
            // labelNoAxisSparkColumns
            // 
            this.labelNoAxisSparkColumns.AutoSize = true;
            this.labelNoAxisSparkColumns.Location = new System.Drawing.Point(94, 48);
            this.labelNoAxisSparkColumns.Name = "labelNoAxisSparkColumns";
            this.labelNoAxisSparkColumns.Size = new System.Drawing.Size(85, 13);
            this.labelNoAxisSparkColumns.TabIndex = 1;
            this.labelNoAxisSparkColumns.Text = "&No period format";
            // 
            // colorPickerAxisNegativeValuesSparkColumns
            // 
            this.colorPickerAxisNegativeValuesSparkColumns.AutomaticItemText = "(Automatic)";
            this.colorPickerAxisNegativeValuesSparkColumns.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerAxisNegativeValuesSparkColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerAxisNegativeValuesSparkColumns.ExcelApplication = null;
            this.colorPickerAxisNegativeValuesSparkColumns.FormattingEnabled = true;
            this.colorPickerAxisNegativeValuesSparkColumns.HasAutomaticColorItem = true;
            this.colorPickerAxisNegativeValuesSparkColumns.Location = new System.Drawing.Point(252, 97);
            this.colorPickerAxisNegativeValuesSparkColumns.Name = "colorPickerAxisNegativeValuesSparkColumns";
            this.colorPickerAxisNegativeValuesSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerAxisNegativeValuesSparkColumns.Size = new System.Drawing.Size(100, 21);
            this.colorPickerAxisNegativeValuesSparkColumns.TabIndex = 9;
            // 
            // colorPickerAxisSparkColumns
            // 
            this.colorPickerAxisSparkColumns.AutomaticItemText = "(Automatic)";
            this.colorPickerAxisSparkColumns.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerAxisSparkColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerAxisSparkColumns.ExcelApplication = null;
            this.colorPickerAxisSparkColumns.FormattingEnabled = true;
            this.colorPickerAxisSparkColumns.HasAutomaticColorItem = false;
            this.colorPickerAxisSparkColumns.Location = new System.Drawing.Point(252, 55);
            this.colorPickerAxisSparkColumns.Name = "colorPickerAxisSparkColumns";
            this.colorPickerAxisSparkColumns.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerAxisSparkColumns.Size = new System.Drawing.Size(100, 21);
            this.colorPickerAxisSparkColumns.TabIndex = 5;
            // 
            // labelWithDividerFormatAxisSparkColumns
            // 
            this.labelWithDividerFormatAxisSparkColumns.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDividerFormatAxisSparkColumns.Location = new System.Drawing.Point(3, 3);
            this.labelWithDividerFormatAxisSparkColumns.Name = "labelWithDividerFormatAxisSparkColumns";
            this.labelWithDividerFormatAxisSparkColumns.Size = new System.Drawing.Size(611, 17);
            this.labelWithDividerFormatAxisSparkColumns.TabIndex = 0;
            this.labelWithDividerFormatAxisSparkColumns.Text = "Format period";
            // 
            // pictureBoxAxisSparkColumns
            // 
            this.pictureBoxAxisSparkColumns.BackColor = System.Drawing.Color.White;
            this.pictureBoxAxisSparkColumns.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxAxisSparkColumns.Image = global::SparkLiner.Properties.Resources.Help_Axis_With_Periodic_Value_Pattern;
            this.pictureBoxAxisSparkColumns.Location = new System.Drawing.Point(20, 82);
            this.pictureBoxAxisSparkColumns.Name = "pictureBoxAxisSparkColumns";
            this.pictureBoxAxisSparkColumns.RadioButton = true;
            this.pictureBoxAxisSparkColumns.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureBoxAxisSparkColumns.Size = new System.Drawing.Size(68, 36);
            this.pictureBoxAxisSparkColumns.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxAxisSparkColumns.TabIndex = 98;
            this.pictureBoxAxisSparkColumns.TabStop = false;
            this.pictureBoxAxisSparkColumns.Value = false;
            this.pictureBoxAxisSparkColumns.Click += new System.EventHandler(this.pictureBoxAxisSparkColumns_Click);
            // 
            // pictureBoxNoAxisSparkColumns
            // 
            this.pictureBoxNoAxisSparkColumns.BackColor = System.Drawing.Color.White;
            this.pictureBoxNoAxisSparkColumns.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxNoAxisSparkColumns.Image = global::SparkLiner.Properties.Resources.Help_No_Axis;
            this.pictureBoxNoAxisSparkColumns.Location = new System.Drawing.Point(20, 40);
            this.pictureBoxNoAxisSparkColumns.Name = "pictureBoxNoAxisSparkColumns";
            this.pictureBoxNoAxisSparkColumns.RadioButton = true;
            this.pictureBoxNoAxisSparkColumns.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureBoxNoAxisSparkColumns.Size = new System.Drawing.Size(68, 36);
            this.pictureBoxNoAxisSparkColumns.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxNoAxisSparkColumns.TabIndex = 96;
            this.pictureBoxNoAxisSparkColumns.TabStop = false;
            this.pictureBoxNoAxisSparkColumns.Value = true;
            this.pictureBoxNoAxisSparkColumns.Click += new System.EventHandler(this.pictureBoxAxisSparkColumns_Click);
            // 
            // tabPageFormatWinLoseChart
            // 
            this.tabPageFormatWinLoseChart.Controls.Add(this.colorPickerTie);
            this.tabPageFormatWinLoseChart.Controls.Add(this.colorPickerWin);
            this.tabPageFormatWinLoseChart.Controls.Add(this.labelTieColor);
            this.tabPageFormatWinLoseChart.Controls.Add(this.transparentBitmapPanelWinLose);
            this.tabPageFormatWinLoseChart.Controls.Add(this.labelWinColor);
            this.tabPageFormatWinLoseChart.Controls.Add(this.labelLoseColor);
            this.tabPageFormatWinLoseChart.Controls.Add(this.colorPickerLose);
            this.tabPageFormatWinLoseChart.Controls.Add(this.labelWithDividerFormatChartWinLose);
            this.tabPageFormatWinLoseChart.Location = new System.Drawing.Point(4, 25);
            this.tabPageFormatWinLoseChart.Name = "tabPageFormatWinLoseChart";
            this.tabPageFormatWinLoseChart.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFormatWinLoseChart.Size = new System.Drawing.Size(488, 233);
            this.tabPageFormatWinLoseChart.TabIndex = 5;
            this.tabPageFormatWinLoseChart.Text = "Chart";
            this.tabPageFormatWinLoseChart.UseVisualStyleBackColor = true;
            // 
            // colorPickerTie
            // 
            this.colorPickerTie.AutomaticItemText = "(Automatic)";
            this.colorPickerTie.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerTie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerTie.ExcelApplication = null;
            this.colorPickerTie.FormattingEnabled = true;
            this.colorPickerTie.HasAutomaticColorItem = true;
            this.colorPickerTie.Location = new System.Drawing.Point(293, 68);
            this.colorPickerTie.Name = "colorPickerTie";
            this.colorPickerTie.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerTie.Size = new System.Drawing.Size(118, 21);
            this.colorPickerTie.TabIndex = 7;
            // 
            // colorPickerWin
            // 
            this.colorPickerWin.AutomaticItemText = "(Automatic)";
            this.colorPickerWin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerWin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerWin.ExcelApplication = null;
            this.colorPickerWin.FormattingEnabled = true;
            this.colorPickerWin.HasAutomaticColorItem = true;
            this.colorPickerWin.Location = new System.Drawing.Point(20, 40);
            this.colorPickerWin.Name = "colorPickerWin";
            this.colorPickerWin.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerWin.Size = new System.Drawing.Size(118, 21);
            this.colorPickerWin.TabIndex = 2;
            // 
            // labelTieColor
            // 
            this.labelTieColor.AutoSize = true;
            this.labelTieColor.Location = new System.Drawing.Point(291, 51);
            this.labelTieColor.Name = "labelTieColor";
            this.labelTieColor.Size = new System.Drawing.Size(99, 13);
            this.labelTieColor.TabIndex = 6;
            this.labelTieColor.Text = "Color of &tie whisker:";
            // 
            // transparentBitmapPanelWinLose
            // 
            this.transparentBitmapPanelWinLose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.transparentBitmapPanelWinLose.CenterBitmap = true;
            this.transparentBitmapPanelWinLose.Image = global::SparkLiner.Properties.Resources.Help_Win_Lose;
            this.transparentBitmapPanelWinLose.Location = new System.Drawing.Point(139, 37);
            this.transparentBitmapPanelWinLose.Name = "transparentBitmapPanelWinLose";
            this.transparentBitmapPanelWinLose.Size = new System.Drawing.Size(153, 78);
            this.transparentBitmapPanelWinLose.TabIndex = 5;
            // 
            // labelWinColor
            // 
            this.labelWinColor.AutoSize = true;
            this.labelWinColor.Location = new System.Drawing.Point(18, 23);
            this.labelWinColor.Name = "labelWinColor";
            this.labelWinColor.Size = new System.Drawing.Size(104, 13);
            this.labelWinColor.TabIndex = 1;
            this.labelWinColor.Text = "Color of &win whisker:";
            // 
            // labelLoseColor
            // 
            this.labelLoseColor.AutoSize = true;
            this.labelLoseColor.Location = new System.Drawing.Point(18, 68);
            this.labelLoseColor.Name = "labelLoseColor";
            this.labelLoseColor.Size = new System.Drawing.Size(107, 13);
            this.labelLoseColor.TabIndex = 3;
            this.labelLoseColor.Text = "Color of &lose whisker:";
            // 
            // colorPickerLose
            // 
            this.colorPickerLose.AutomaticItemText = "(Automatic)";
            this.colorPickerLose.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerLose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerLose.ExcelApplication = null;
            this.colorPickerLose.FormattingEnabled = true;
            this.colorPickerLose.HasAutomaticColorItem = true;
            this.colorPickerLose.Location = new System.Drawing.Point(20, 85);
            this.colorPickerLose.Name = "colorPickerLose";
            this.colorPickerLose.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerLose.Size = new System.Drawing.Size(117, 21);
            this.colorPickerLose.TabIndex = 4;
            // 
            // labelWithDividerFormatChartWinLose
            // 
            this.labelWithDividerFormatChartWinLose.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDividerFormatChartWinLose.Location = new System.Drawing.Point(3, 3);
            this.labelWithDividerFormatChartWinLose.Name = "labelWithDividerFormatChartWinLose";
            this.labelWithDividerFormatChartWinLose.Size = new System.Drawing.Size(550, 18);
            this.labelWithDividerFormatChartWinLose.TabIndex = 0;
            this.labelWithDividerFormatChartWinLose.Text = "Format chart";
            // 
            // tabPageFormatReferenceLine
            // 
            this.tabPageFormatReferenceLine.Controls.Add(this.buttonReferenceValue);
            this.tabPageFormatReferenceLine.Controls.Add(this.labelReferenceValue);
            this.tabPageFormatReferenceLine.Controls.Add(this.textBoxReferenceValue);
            this.tabPageFormatReferenceLine.Controls.Add(this.labelHintFormatReferenceLine);
            this.tabPageFormatReferenceLine.Controls.Add(this.labelReferenceLineColor);
            this.tabPageFormatReferenceLine.Controls.Add(this.labelFormatReferenceLine2);
            this.tabPageFormatReferenceLine.Controls.Add(this.labelNoFormatReferenceLine);
            this.tabPageFormatReferenceLine.Controls.Add(this.colorPickerReferenceLine);
            this.tabPageFormatReferenceLine.Controls.Add(this.labelFormatReferenceLine0);
            this.tabPageFormatReferenceLine.Controls.Add(this.pictureCheckBoxFormatReferenceLine);
            this.tabPageFormatReferenceLine.Controls.Add(this.pictureCheckBoxNoFormatReferenceLine);
            this.tabPageFormatReferenceLine.Location = new System.Drawing.Point(4, 25);
            this.tabPageFormatReferenceLine.Name = "tabPageFormatReferenceLine";
            this.tabPageFormatReferenceLine.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFormatReferenceLine.Size = new System.Drawing.Size(488, 233);
            this.tabPageFormatReferenceLine.TabIndex = 6;
            this.tabPageFormatReferenceLine.Text = "Reference Line";
            this.tabPageFormatReferenceLine.UseVisualStyleBackColor = true;
            // 
            // buttonReferenceValue
            // 
            this.buttonReferenceValue.BackColor = System.Drawing.SystemColors.Control;
            this.buttonReferenceValue.FlatAppearance.BorderSize = 0;
            this.buttonReferenceValue.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonReferenceValue.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonReferenceValue.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonReferenceValue.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonReferenceValue.Location = new System.Drawing.Point(368, 98);
            this.buttonReferenceValue.Name = "buttonReferenceValue";
            this.buttonReferenceValue.Size = new System.Drawing.Size(20, 20);
            this.buttonReferenceValue.TabIndex = 8;
            this.buttonReferenceValue.UseVisualStyleBackColor = false;
            this.buttonReferenceValue.Click += new System.EventHandler(this.buttonReferenceValue_Click);
            // 
            // labelReferenceValue
            // 
            this.labelReferenceValue.AutoSize = true;
            this.labelReferenceValue.Location = new System.Drawing.Point(267, 81);
            this.labelReferenceValue.Name = "labelReferenceValue";
            this.labelReferenceValue.Size = new System.Drawing.Size(89, 13);
            this.labelReferenceValue.TabIndex = 6;
            this.labelReferenceValue.Text = "Reference &value:";
            // 
            // textBoxReferenceValue
            // 
            this.textBoxReferenceValue.Location = new System.Drawing.Point(268, 98);
            this.textBoxReferenceValue.Name = "textBoxReferenceValue";
            this.textBoxReferenceValue.Size = new System.Drawing.Size(100, 20);
            this.textBoxReferenceValue.TabIndex = 7;
            // 
            // labelHintFormatReferenceLine
            // 
            this.labelHintFormatReferenceLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelHintFormatReferenceLine.ForeColor = System.Drawing.Color.Navy;
            this.labelHintFormatReferenceLine.Location = new System.Drawing.Point(17, 121);
            this.labelHintFormatReferenceLine.Name = "labelHintFormatReferenceLine";
            this.labelHintFormatReferenceLine.Size = new System.Drawing.Size(165, 48);
            this.labelHintFormatReferenceLine.TabIndex = 3;
            this.labelHintFormatReferenceLine.Text = "A line is used to highlight a reference or goal value.";
            // 
            // labelReferenceLineColor
            // 
            this.labelReferenceLineColor.AutoSize = true;
            this.labelReferenceLineColor.Location = new System.Drawing.Point(267, 24);
            this.labelReferenceLineColor.Name = "labelReferenceLineColor";
            this.labelReferenceLineColor.Size = new System.Drawing.Size(56, 13);
            this.labelReferenceLineColor.TabIndex = 4;
            this.labelReferenceLineColor.Text = "Line &color:";
            // 
            // labelFormatReferenceLine2
            // 
            this.labelFormatReferenceLine2.AutoSize = true;
            this.labelFormatReferenceLine2.Location = new System.Drawing.Point(93, 92);
            this.labelFormatReferenceLine2.Name = "labelFormatReferenceLine2";
            this.labelFormatReferenceLine2.Size = new System.Drawing.Size(76, 13);
            this.labelFormatReferenceLine2.TabIndex = 2;
            this.labelFormatReferenceLine2.Text = "&Reference line";
            // 
            // labelNoFormatReferenceLine
            // 
            this.labelNoFormatReferenceLine.AutoSize = true;
            this.labelNoFormatReferenceLine.Location = new System.Drawing.Point(94, 47);
            this.labelNoFormatReferenceLine.Name = "labelNoFormatReferenceLine";
            this.labelNoFormatReferenceLine.Size = new System.Drawing.Size(88, 13);
            this.labelNoFormatReferenceLine.TabIndex = 1;
            this.labelNoFormatReferenceLine.Text = "&No reference line";
            // 
            // colorPickerReferenceLine
            // 
            this.colorPickerReferenceLine.AutomaticItemText = "(Automatic)";
            this.colorPickerReferenceLine.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerReferenceLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerReferenceLine.ExcelApplication = null;
            this.colorPickerReferenceLine.FormattingEnabled = true;
            this.colorPickerReferenceLine.HasAutomaticColorItem = false;
            this.colorPickerReferenceLine.Location = new System.Drawing.Point(268, 41);
            this.colorPickerReferenceLine.Name = "colorPickerReferenceLine";
            this.colorPickerReferenceLine.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerReferenceLine.Size = new System.Drawing.Size(119, 21);
            this.colorPickerReferenceLine.TabIndex = 5;
            // 
            // labelFormatReferenceLine0
            // 
            this.labelFormatReferenceLine0.ForeColor = System.Drawing.Color.Navy;
            this.labelFormatReferenceLine0.Location = new System.Drawing.Point(3, 3);
            this.labelFormatReferenceLine0.Name = "labelFormatReferenceLine0";
            this.labelFormatReferenceLine0.Size = new System.Drawing.Size(611, 17);
            this.labelFormatReferenceLine0.TabIndex = 0;
            this.labelFormatReferenceLine0.Text = "Format reference line";
            // 
            // pictureCheckBoxFormatReferenceLine
            // 
            this.pictureCheckBoxFormatReferenceLine.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxFormatReferenceLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxFormatReferenceLine.Image = global::SparkLiner.Properties.Resources.Help_Reference_Line;
            this.pictureCheckBoxFormatReferenceLine.Location = new System.Drawing.Point(20, 82);
            this.pictureCheckBoxFormatReferenceLine.Name = "pictureCheckBoxFormatReferenceLine";
            this.pictureCheckBoxFormatReferenceLine.RadioButton = true;
            this.pictureCheckBoxFormatReferenceLine.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxFormatReferenceLine.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBoxFormatReferenceLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxFormatReferenceLine.TabIndex = 106;
            this.pictureCheckBoxFormatReferenceLine.TabStop = false;
            this.pictureCheckBoxFormatReferenceLine.Value = false;
            this.pictureCheckBoxFormatReferenceLine.Click += new System.EventHandler(this.pictureCheckBoxFormatReferenceLine_Click);
            // 
            // pictureCheckBoxNoFormatReferenceLine
            // 
            this.pictureCheckBoxNoFormatReferenceLine.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxNoFormatReferenceLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxNoFormatReferenceLine.Image = global::SparkLiner.Properties.Resources.Help_No_Axis;
            this.pictureCheckBoxNoFormatReferenceLine.Location = new System.Drawing.Point(20, 40);
            this.pictureCheckBoxNoFormatReferenceLine.Name = "pictureCheckBoxNoFormatReferenceLine";
            this.pictureCheckBoxNoFormatReferenceLine.RadioButton = true;
            this.pictureCheckBoxNoFormatReferenceLine.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxNoFormatReferenceLine.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBoxNoFormatReferenceLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxNoFormatReferenceLine.TabIndex = 105;
            this.pictureCheckBoxNoFormatReferenceLine.TabStop = false;
            this.pictureCheckBoxNoFormatReferenceLine.Value = true;
            this.pictureCheckBoxNoFormatReferenceLine.Click += new System.EventHandler(this.pictureCheckBoxNoFormatReferenceLine_Click);
            // 
            // tabPageFormatBarAndPieChart
            // 
            this.tabPageFormatBarAndPieChart.Controls.Add(this.buttonWidth);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelStackedBar);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.label100PctStackedBar);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelHintChartSegmentColors);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.textBoxWidth);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelColor8);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelColor4);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelColor7);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelColor3);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelColor6);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelColor2);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelWidth);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelColor5);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelColor1);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelWithDividerBarChart);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.labelWithDividerPieChart);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.colorPicker8);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.colorPicker3);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.colorPicker7);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.colorPicker4);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.colorPicker6);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.colorPicker2);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.colorPicker5);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.colorPicker1);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.pictureCheckBox100PctStackedBar);
            this.tabPageFormatBarAndPieChart.Controls.Add(this.pictureCheckBoxStackedBar);
            this.tabPageFormatBarAndPieChart.Location = new System.Drawing.Point(4, 25);
            this.tabPageFormatBarAndPieChart.Name = "tabPageFormatBarAndPieChart";
            this.tabPageFormatBarAndPieChart.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFormatBarAndPieChart.Size = new System.Drawing.Size(488, 233);
            this.tabPageFormatBarAndPieChart.TabIndex = 7;
            this.tabPageFormatBarAndPieChart.Text = "Chart";
            this.tabPageFormatBarAndPieChart.UseVisualStyleBackColor = true;
            // 
            // buttonWidth
            // 
            this.buttonWidth.BackColor = System.Drawing.SystemColors.Control;
            this.buttonWidth.FlatAppearance.BorderSize = 0;
            this.buttonWidth.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonWidth.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonWidth.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonWidth.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonWidth.Location = new System.Drawing.Point(404, 167);
            this.buttonWidth.Name = "buttonWidth";
            this.buttonWidth.Size = new System.Drawing.Size(20, 20);
            this.buttonWidth.TabIndex = 98;
            this.buttonWidth.UseVisualStyleBackColor = false;
            this.buttonWidth.Click += new System.EventHandler(this.buttonWidth_Click);
            // 
            // labelStackedBar
            // 
            this.labelStackedBar.AutoSize = true;
            this.labelStackedBar.ForeColor = System.Drawing.SystemColors.MenuText;
            this.labelStackedBar.Location = new System.Drawing.Point(378, 52);
            this.labelStackedBar.Name = "labelStackedBar";
            this.labelStackedBar.Size = new System.Drawing.Size(65, 13);
            this.labelStackedBar.TabIndex = 19;
            this.labelStackedBar.Text = "&Stacked bar";
            // 
            // label100PctStackedBar
            // 
            this.label100PctStackedBar.AutoSize = true;
            this.label100PctStackedBar.ForeColor = System.Drawing.SystemColors.MenuText;
            this.label100PctStackedBar.Location = new System.Drawing.Point(378, 94);
            this.label100PctStackedBar.Name = "label100PctStackedBar";
            this.label100PctStackedBar.Size = new System.Drawing.Size(92, 13);
            this.label100PctStackedBar.TabIndex = 20;
            this.label100PctStackedBar.Text = "100% stac&ked bar";
            // 
            // labelHintChartSegmentColors
            // 
            this.labelHintChartSegmentColors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelHintChartSegmentColors.ForeColor = System.Drawing.Color.Navy;
            this.labelHintChartSegmentColors.Location = new System.Drawing.Point(21, 190);
            this.labelHintChartSegmentColors.Name = "labelHintChartSegmentColors";
            this.labelHintChartSegmentColors.Size = new System.Drawing.Size(259, 40);
            this.labelHintChartSegmentColors.TabIndex = 9;
            this.labelHintChartSegmentColors.Text = "The chart segment colors are shown in the n-th segment.";
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.Location = new System.Drawing.Point(303, 167);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(100, 20);
            this.textBoxWidth.TabIndex = 22;
            // 
            // labelColor8
            // 
            this.labelColor8.AutoSize = true;
            this.labelColor8.Location = new System.Drawing.Point(159, 149);
            this.labelColor8.Name = "labelColor8";
            this.labelColor8.Size = new System.Drawing.Size(43, 13);
            this.labelColor8.TabIndex = 16;
            this.labelColor8.Text = "Color &8:";
            // 
            // labelColor4
            // 
            this.labelColor4.AutoSize = true;
            this.labelColor4.Location = new System.Drawing.Point(22, 149);
            this.labelColor4.Name = "labelColor4";
            this.labelColor4.Size = new System.Drawing.Size(43, 13);
            this.labelColor4.TabIndex = 7;
            this.labelColor4.Text = "Color &4:";
            // 
            // labelColor7
            // 
            this.labelColor7.AutoSize = true;
            this.labelColor7.Location = new System.Drawing.Point(159, 107);
            this.labelColor7.Name = "labelColor7";
            this.labelColor7.Size = new System.Drawing.Size(43, 13);
            this.labelColor7.TabIndex = 14;
            this.labelColor7.Text = "Color &7:";
            // 
            // labelColor3
            // 
            this.labelColor3.AutoSize = true;
            this.labelColor3.Location = new System.Drawing.Point(22, 107);
            this.labelColor3.Name = "labelColor3";
            this.labelColor3.Size = new System.Drawing.Size(43, 13);
            this.labelColor3.TabIndex = 5;
            this.labelColor3.Text = "Color &3:";
            // 
            // labelColor6
            // 
            this.labelColor6.AutoSize = true;
            this.labelColor6.Location = new System.Drawing.Point(159, 65);
            this.labelColor6.Name = "labelColor6";
            this.labelColor6.Size = new System.Drawing.Size(43, 13);
            this.labelColor6.TabIndex = 12;
            this.labelColor6.Text = "Color &6:";
            // 
            // labelColor2
            // 
            this.labelColor2.AutoSize = true;
            this.labelColor2.Location = new System.Drawing.Point(22, 65);
            this.labelColor2.Name = "labelColor2";
            this.labelColor2.Size = new System.Drawing.Size(43, 13);
            this.labelColor2.TabIndex = 3;
            this.labelColor2.Text = "Color &2:";
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(301, 149);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(58, 13);
            this.labelWidth.TabIndex = 21;
            this.labelWidth.Text = "Bar &length:";
            // 
            // labelColor5
            // 
            this.labelColor5.AutoSize = true;
            this.labelColor5.Location = new System.Drawing.Point(159, 23);
            this.labelColor5.Name = "labelColor5";
            this.labelColor5.Size = new System.Drawing.Size(43, 13);
            this.labelColor5.TabIndex = 10;
            this.labelColor5.Text = "Color &5:";
            // 
            // labelColor1
            // 
            this.labelColor1.AutoSize = true;
            this.labelColor1.Location = new System.Drawing.Point(22, 23);
            this.labelColor1.Name = "labelColor1";
            this.labelColor1.Size = new System.Drawing.Size(43, 13);
            this.labelColor1.TabIndex = 1;
            this.labelColor1.Text = "Color &1:";
            // 
            // labelWithDividerBarChart
            // 
            this.labelWithDividerBarChart.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDividerBarChart.Location = new System.Drawing.Point(301, 3);
            this.labelWithDividerBarChart.Name = "labelWithDividerBarChart";
            this.labelWithDividerBarChart.Size = new System.Drawing.Size(237, 18);
            this.labelWithDividerBarChart.TabIndex = 18;
            this.labelWithDividerBarChart.Text = "Format chart";
            // 
            // labelWithDividerPieChart
            // 
            this.labelWithDividerPieChart.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDividerPieChart.Location = new System.Drawing.Point(3, 3);
            this.labelWithDividerPieChart.Name = "labelWithDividerPieChart";
            this.labelWithDividerPieChart.Size = new System.Drawing.Size(277, 18);
            this.labelWithDividerPieChart.TabIndex = 0;
            this.labelWithDividerPieChart.Text = "Format chart segments";
            // 
            // colorPicker8
            // 
            this.colorPicker8.AutomaticItemText = "(Automatic)";
            this.colorPicker8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPicker8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPicker8.ExcelApplication = null;
            this.colorPicker8.FormattingEnabled = true;
            this.colorPicker8.HasAutomaticColorItem = false;
            this.colorPicker8.Location = new System.Drawing.Point(161, 166);
            this.colorPicker8.Name = "colorPicker8";
            this.colorPicker8.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPicker8.Size = new System.Drawing.Size(119, 21);
            this.colorPicker8.TabIndex = 17;
            // 
            // colorPicker3
            // 
            this.colorPicker3.AutomaticItemText = "(Automatic)";
            this.colorPicker3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPicker3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPicker3.ExcelApplication = null;
            this.colorPicker3.FormattingEnabled = true;
            this.colorPicker3.HasAutomaticColorItem = false;
            this.colorPicker3.Location = new System.Drawing.Point(24, 124);
            this.colorPicker3.Name = "colorPicker3";
            this.colorPicker3.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPicker3.Size = new System.Drawing.Size(119, 21);
            this.colorPicker3.TabIndex = 6;
            // 
            // colorPicker7
            // 
            this.colorPicker7.AutomaticItemText = "(Automatic)";
            this.colorPicker7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPicker7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPicker7.ExcelApplication = null;
            this.colorPicker7.FormattingEnabled = true;
            this.colorPicker7.HasAutomaticColorItem = false;
            this.colorPicker7.Location = new System.Drawing.Point(161, 124);
            this.colorPicker7.Name = "colorPicker7";
            this.colorPicker7.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPicker7.Size = new System.Drawing.Size(119, 21);
            this.colorPicker7.TabIndex = 15;
            // 
            // colorPicker4
            // 
            this.colorPicker4.AutomaticItemText = "(Automatic)";
            this.colorPicker4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPicker4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPicker4.ExcelApplication = null;
            this.colorPicker4.FormattingEnabled = true;
            this.colorPicker4.HasAutomaticColorItem = false;
            this.colorPicker4.Location = new System.Drawing.Point(24, 166);
            this.colorPicker4.Name = "colorPicker4";
            this.colorPicker4.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPicker4.Size = new System.Drawing.Size(119, 21);
            this.colorPicker4.TabIndex = 8;
            // 
            // colorPicker6
            // 
            this.colorPicker6.AutomaticItemText = "(Automatic)";
            this.colorPicker6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPicker6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPicker6.ExcelApplication = null;
            this.colorPicker6.FormattingEnabled = true;
            this.colorPicker6.HasAutomaticColorItem = false;
            this.colorPicker6.Location = new System.Drawing.Point(161, 82);
            this.colorPicker6.Name = "colorPicker6";
            this.colorPicker6.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPicker6.Size = new System.Drawing.Size(119, 21);
            this.colorPicker6.TabIndex = 13;
            // 
            // colorPicker2
            // 
            this.colorPicker2.AutomaticItemText = "(Automatic)";
            this.colorPicker2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPicker2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPicker2.ExcelApplication = null;
            this.colorPicker2.FormattingEnabled = true;
            this.colorPicker2.HasAutomaticColorItem = false;
            this.colorPicker2.Location = new System.Drawing.Point(24, 82);
            this.colorPicker2.Name = "colorPicker2";
            this.colorPicker2.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPicker2.Size = new System.Drawing.Size(119, 21);
            this.colorPicker2.TabIndex = 4;
            // 
            // colorPicker5
            // 
            this.colorPicker5.AutomaticItemText = "(Automatic)";
            this.colorPicker5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPicker5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPicker5.ExcelApplication = null;
            this.colorPicker5.FormattingEnabled = true;
            this.colorPicker5.HasAutomaticColorItem = false;
            this.colorPicker5.Location = new System.Drawing.Point(161, 40);
            this.colorPicker5.Name = "colorPicker5";
            this.colorPicker5.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPicker5.Size = new System.Drawing.Size(119, 21);
            this.colorPicker5.TabIndex = 11;
            // 
            // colorPicker1
            // 
            this.colorPicker1.AutomaticItemText = "(Automatic)";
            this.colorPicker1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPicker1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPicker1.ExcelApplication = null;
            this.colorPicker1.FormattingEnabled = true;
            this.colorPicker1.HasAutomaticColorItem = false;
            this.colorPicker1.Location = new System.Drawing.Point(24, 40);
            this.colorPicker1.Name = "colorPicker1";
            this.colorPicker1.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPicker1.Size = new System.Drawing.Size(119, 21);
            this.colorPicker1.TabIndex = 2;
            // 
            // pictureCheckBox100PctStackedBar
            // 
            this.pictureCheckBox100PctStackedBar.BackColor = System.Drawing.Color.White;
            this.pictureCheckBox100PctStackedBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBox100PctStackedBar.Image = global::SparkLiner.Properties.Resources.Help_100_Pct_Stacked_Bar;
            this.pictureCheckBox100PctStackedBar.Location = new System.Drawing.Point(304, 82);
            this.pictureCheckBox100PctStackedBar.Name = "pictureCheckBox100PctStackedBar";
            this.pictureCheckBox100PctStackedBar.RadioButton = true;
            this.pictureCheckBox100PctStackedBar.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBox100PctStackedBar.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBox100PctStackedBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBox100PctStackedBar.TabIndex = 97;
            this.pictureCheckBox100PctStackedBar.TabStop = false;
            this.pictureCheckBox100PctStackedBar.Value = false;
            // 
            // pictureCheckBoxStackedBar
            // 
            this.pictureCheckBoxStackedBar.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxStackedBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxStackedBar.Image = global::SparkLiner.Properties.Resources.Help_Stacked_Bar;
            this.pictureCheckBoxStackedBar.Location = new System.Drawing.Point(304, 40);
            this.pictureCheckBoxStackedBar.Name = "pictureCheckBoxStackedBar";
            this.pictureCheckBoxStackedBar.RadioButton = true;
            this.pictureCheckBoxStackedBar.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxStackedBar.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBoxStackedBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxStackedBar.TabIndex = 96;
            this.pictureCheckBoxStackedBar.TabStop = false;
            this.pictureCheckBoxStackedBar.Value = true;
            // 
            // tabPageDataLabel
            // 
            this.tabPageDataLabel.Controls.Add(this.checkBoxShowZeroBars);
            this.tabPageDataLabel.Controls.Add(this.colorPickerDataLabel);
            this.tabPageDataLabel.Controls.Add(this.labelDataLabelColor);
            this.tabPageDataLabel.Controls.Add(this.labelDataLabelLeft);
            this.tabPageDataLabel.Controls.Add(this.labelDataLabelRight);
            this.tabPageDataLabel.Controls.Add(this.labelNoDataLabel);
            this.tabPageDataLabel.Controls.Add(this.labelWithDividerFormatDataLabel);
            this.tabPageDataLabel.Controls.Add(this.labelHintDataLabels);
            this.tabPageDataLabel.Controls.Add(this.pictureCheckBoxDataLabelLeft);
            this.tabPageDataLabel.Controls.Add(this.pictureCheckBoxDataLabelRight);
            this.tabPageDataLabel.Controls.Add(this.pictureCheckBoxNoDataLabel);
            this.tabPageDataLabel.Controls.Add(this.labelFormatString);
            this.tabPageDataLabel.Controls.Add(this.labelDataLabelFontLabel);
            this.tabPageDataLabel.Controls.Add(this.labelDataLabelFont);
            this.tabPageDataLabel.Controls.Add(this.textBoxDataLabelFormatString);
            this.tabPageDataLabel.Controls.Add(this.buttonDataLabelSelectFont);
            this.tabPageDataLabel.Location = new System.Drawing.Point(4, 25);
            this.tabPageDataLabel.Name = "tabPageDataLabel";
            this.tabPageDataLabel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDataLabel.Size = new System.Drawing.Size(488, 233);
            this.tabPageDataLabel.TabIndex = 8;
            this.tabPageDataLabel.Text = "Data Labels";
            this.tabPageDataLabel.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowZeroBars
            // 
            this.checkBoxShowZeroBars.AutoSize = true;
            this.checkBoxShowZeroBars.Location = new System.Drawing.Point(271, 173);
            this.checkBoxShowZeroBars.Name = "checkBoxShowZeroBars";
            this.checkBoxShowZeroBars.Size = new System.Drawing.Size(153, 17);
            this.checkBoxShowZeroBars.TabIndex = 11;
            this.checkBoxShowZeroBars.Text = "Show bars with &zero length";
            this.checkBoxShowZeroBars.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxShowZeroBars.UseVisualStyleBackColor = true;
            // 
            // colorPickerDataLabel
            // 
            this.colorPickerDataLabel.AutomaticItemText = "(Automatic)";
            this.colorPickerDataLabel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerDataLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerDataLabel.ExcelApplication = null;
            this.colorPickerDataLabel.FormattingEnabled = true;
            this.colorPickerDataLabel.HasAutomaticColorItem = true;
            this.colorPickerDataLabel.Location = new System.Drawing.Point(269, 99);
            this.colorPickerDataLabel.Name = "colorPickerDataLabel";
            this.colorPickerDataLabel.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerDataLabel.Size = new System.Drawing.Size(119, 21);
            this.colorPickerDataLabel.TabIndex = 7;
            // 
            // labelDataLabelColor
            // 
            this.labelDataLabelColor.AutoSize = true;
            this.labelDataLabelColor.Location = new System.Drawing.Point(268, 82);
            this.labelDataLabelColor.Name = "labelDataLabelColor";
            this.labelDataLabelColor.Size = new System.Drawing.Size(62, 13);
            this.labelDataLabelColor.TabIndex = 6;
            this.labelDataLabelColor.Text = "Label &color:";
            // 
            // labelDataLabelLeft
            // 
            this.labelDataLabelLeft.AutoSize = true;
            this.labelDataLabelLeft.Location = new System.Drawing.Point(94, 135);
            this.labelDataLabelLeft.Name = "labelDataLabelLeft";
            this.labelDataLabelLeft.Size = new System.Drawing.Size(96, 13);
            this.labelDataLabelLeft.TabIndex = 2;
            this.labelDataLabelLeft.Text = "Align data label &left";
            // 
            // labelDataLabelRight
            // 
            this.labelDataLabelRight.AutoSize = true;
            this.labelDataLabelRight.Location = new System.Drawing.Point(94, 93);
            this.labelDataLabelRight.Name = "labelDataLabelRight";
            this.labelDataLabelRight.Size = new System.Drawing.Size(102, 13);
            this.labelDataLabelRight.TabIndex = 2;
            this.labelDataLabelRight.Text = "Align data label &right";
            // 
            // labelNoDataLabel
            // 
            this.labelNoDataLabel.AutoSize = true;
            this.labelNoDataLabel.Location = new System.Drawing.Point(94, 53);
            this.labelNoDataLabel.Name = "labelNoDataLabel";
            this.labelNoDataLabel.Size = new System.Drawing.Size(70, 13);
            this.labelNoDataLabel.TabIndex = 1;
            this.labelNoDataLabel.Text = "&No data label";
            // 
            // labelWithDividerFormatDataLabel
            // 
            this.labelWithDividerFormatDataLabel.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDividerFormatDataLabel.Location = new System.Drawing.Point(3, 3);
            this.labelWithDividerFormatDataLabel.Name = "labelWithDividerFormatDataLabel";
            this.labelWithDividerFormatDataLabel.Size = new System.Drawing.Size(533, 18);
            this.labelWithDividerFormatDataLabel.TabIndex = 0;
            this.labelWithDividerFormatDataLabel.Text = "Format data label";
            // 
            // labelHintDataLabels
            // 
            this.labelHintDataLabels.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHintDataLabels.ForeColor = System.Drawing.Color.Navy;
            this.labelHintDataLabels.Location = new System.Drawing.Point(17, 166);
            this.labelHintDataLabels.Name = "labelHintDataLabels";
            this.labelHintDataLabels.Size = new System.Drawing.Size(164, 43);
            this.labelHintDataLabels.TabIndex = 3;
            this.labelHintDataLabels.Text = "The bars are labeled with the sum of the segment values.";
            // 
            // pictureCheckBoxDataLabelLeft
            // 
            this.pictureCheckBoxDataLabelLeft.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxDataLabelLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxDataLabelLeft.Image = global::SparkLiner.Properties.Resources.Help_Data_Label_Left;
            this.pictureCheckBoxDataLabelLeft.Location = new System.Drawing.Point(20, 124);
            this.pictureCheckBoxDataLabelLeft.Name = "pictureCheckBoxDataLabelLeft";
            this.pictureCheckBoxDataLabelLeft.RadioButton = true;
            this.pictureCheckBoxDataLabelLeft.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxDataLabelLeft.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBoxDataLabelLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxDataLabelLeft.TabIndex = 108;
            this.pictureCheckBoxDataLabelLeft.TabStop = false;
            this.pictureCheckBoxDataLabelLeft.Value = false;
            this.pictureCheckBoxDataLabelLeft.Click += new System.EventHandler(this.pictureCheckBoxDataLabel_Click);
            // 
            // pictureCheckBoxDataLabelRight
            // 
            this.pictureCheckBoxDataLabelRight.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxDataLabelRight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxDataLabelRight.Image = global::SparkLiner.Properties.Resources.Help_Data_Label;
            this.pictureCheckBoxDataLabelRight.Location = new System.Drawing.Point(20, 82);
            this.pictureCheckBoxDataLabelRight.Name = "pictureCheckBoxDataLabelRight";
            this.pictureCheckBoxDataLabelRight.RadioButton = true;
            this.pictureCheckBoxDataLabelRight.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxDataLabelRight.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBoxDataLabelRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxDataLabelRight.TabIndex = 108;
            this.pictureCheckBoxDataLabelRight.TabStop = false;
            this.pictureCheckBoxDataLabelRight.Value = false;
            this.pictureCheckBoxDataLabelRight.Click += new System.EventHandler(this.pictureCheckBoxDataLabel_Click);
            // 
            // pictureCheckBoxNoDataLabel
            // 
            this.pictureCheckBoxNoDataLabel.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxNoDataLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxNoDataLabel.Image = global::SparkLiner.Properties.Resources.Help_No_Data_Label;
            this.pictureCheckBoxNoDataLabel.Location = new System.Drawing.Point(20, 40);
            this.pictureCheckBoxNoDataLabel.Name = "pictureCheckBoxNoDataLabel";
            this.pictureCheckBoxNoDataLabel.RadioButton = true;
            this.pictureCheckBoxNoDataLabel.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxNoDataLabel.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBoxNoDataLabel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxNoDataLabel.TabIndex = 107;
            this.pictureCheckBoxNoDataLabel.TabStop = false;
            this.pictureCheckBoxNoDataLabel.Value = true;
            this.pictureCheckBoxNoDataLabel.Click += new System.EventHandler(this.pictureCheckBoxNoDataLabel_Click);
            // 
            // labelFormatString
            // 
            this.labelFormatString.AutoSize = true;
            this.labelFormatString.Location = new System.Drawing.Point(268, 40);
            this.labelFormatString.Name = "labelFormatString";
            this.labelFormatString.Size = new System.Drawing.Size(79, 13);
            this.labelFormatString.TabIndex = 4;
            this.labelFormatString.Text = "Number f&ormat:";
            // 
            // labelDataLabelFontLabel
            // 
            this.labelDataLabelFontLabel.AutoSize = true;
            this.labelDataLabelFontLabel.Location = new System.Drawing.Point(268, 124);
            this.labelDataLabelFontLabel.Name = "labelDataLabelFontLabel";
            this.labelDataLabelFontLabel.Size = new System.Drawing.Size(31, 13);
            this.labelDataLabelFontLabel.TabIndex = 8;
            this.labelDataLabelFontLabel.Text = "&Font:";
            // 
            // labelDataLabelFont
            // 
            this.labelDataLabelFont.AutoSize = true;
            this.labelDataLabelFont.Location = new System.Drawing.Point(303, 144);
            this.labelDataLabelFont.Name = "labelDataLabelFont";
            this.labelDataLabelFont.Size = new System.Drawing.Size(45, 13);
            this.labelDataLabelFont.TabIndex = 10;
            this.labelDataLabelFont.Text = "Arial, 10";
            // 
            // textBoxDataLabelFormatString
            // 
            this.textBoxDataLabelFormatString.Location = new System.Drawing.Point(269, 57);
            this.textBoxDataLabelFormatString.Name = "textBoxDataLabelFormatString";
            this.textBoxDataLabelFormatString.Size = new System.Drawing.Size(119, 20);
            this.textBoxDataLabelFormatString.TabIndex = 5;
            // 
            // buttonDataLabelSelectFont
            // 
            this.buttonDataLabelSelectFont.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDataLabelSelectFont.FlatAppearance.BorderSize = 0;
            this.buttonDataLabelSelectFont.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonDataLabelSelectFont.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonDataLabelSelectFont.Image = global::SparkLiner.Properties.Resources.Font_Bitmap;
            this.buttonDataLabelSelectFont.Location = new System.Drawing.Point(269, 141);
            this.buttonDataLabelSelectFont.Name = "buttonDataLabelSelectFont";
            this.buttonDataLabelSelectFont.Size = new System.Drawing.Size(28, 20);
            this.buttonDataLabelSelectFont.TabIndex = 9;
            this.buttonDataLabelSelectFont.UseVisualStyleBackColor = false;
            this.buttonDataLabelSelectFont.Click += new System.EventHandler(this.buttonDataLabelSelectFont_Click);
            // 
            // tabPageBulletGraph
            // 
            this.tabPageBulletGraph.Controls.Add(this.buttonBarWidthBulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.textBoxBarWidthBulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.labelBarWidthBulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.labelWithDivider1);
            this.tabPageBulletGraph.Controls.Add(this.labelPerformanceDot);
            this.tabPageBulletGraph.Controls.Add(this.labelPerformanceBar);
            this.tabPageBulletGraph.Controls.Add(this.labelQualitativeRanges);
            this.tabPageBulletGraph.Controls.Add(this.textBoxQualitativeRanges);
            this.tabPageBulletGraph.Controls.Add(this.labelHintPerformanceBar);
            this.tabPageBulletGraph.Controls.Add(this.labelHintBulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.labelColor5BulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.labelColor4BulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.labelColor3BulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.labelColor2BulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.labelPerformanceColor);
            this.tabPageBulletGraph.Controls.Add(this.labelColor1BulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.colorPickerColor5BulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.labelWithDividerFormatBulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.colorPickerColor4BulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.colorPickerColor3BulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.colorPickerColor2BulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.colorPickerPerformanceColor);
            this.tabPageBulletGraph.Controls.Add(this.colorPickerColor1BulletGraph);
            this.tabPageBulletGraph.Controls.Add(this.pictureCheckBoxPerformanceDot);
            this.tabPageBulletGraph.Controls.Add(this.pictureCheckBoxPerformanceBar);
            this.tabPageBulletGraph.Controls.Add(this.buttonQualitativeRanges);
            this.tabPageBulletGraph.Location = new System.Drawing.Point(4, 25);
            this.tabPageBulletGraph.Name = "tabPageBulletGraph";
            this.tabPageBulletGraph.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBulletGraph.Size = new System.Drawing.Size(488, 233);
            this.tabPageBulletGraph.TabIndex = 9;
            this.tabPageBulletGraph.Text = "Chart";
            this.tabPageBulletGraph.UseVisualStyleBackColor = true;
            // 
            // buttonBarWidthBulletGraph
            // 
            this.buttonBarWidthBulletGraph.BackColor = System.Drawing.SystemColors.Control;
            this.buttonBarWidthBulletGraph.FlatAppearance.BorderSize = 0;
            this.buttonBarWidthBulletGraph.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonBarWidthBulletGraph.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonBarWidthBulletGraph.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonBarWidthBulletGraph.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonBarWidthBulletGraph.Location = new System.Drawing.Point(359, 88);
            this.buttonBarWidthBulletGraph.Name = "buttonBarWidthBulletGraph";
            this.buttonBarWidthBulletGraph.Size = new System.Drawing.Size(20, 20);
            this.buttonBarWidthBulletGraph.TabIndex = 20;
            this.buttonBarWidthBulletGraph.UseVisualStyleBackColor = false;
            this.buttonBarWidthBulletGraph.Click += new System.EventHandler(this.buttonBarWidthBulletGraph_Click);
            // 
            // textBoxBarWidthBulletGraph
            // 
            this.textBoxBarWidthBulletGraph.Location = new System.Drawing.Point(279, 88);
            this.textBoxBarWidthBulletGraph.Name = "textBoxBarWidthBulletGraph";
            this.textBoxBarWidthBulletGraph.Size = new System.Drawing.Size(80, 20);
            this.textBoxBarWidthBulletGraph.TabIndex = 19;
            // 
            // labelBarWidthBulletGraph
            // 
            this.labelBarWidthBulletGraph.AutoSize = true;
            this.labelBarWidthBulletGraph.Location = new System.Drawing.Point(279, 72);
            this.labelBarWidthBulletGraph.Name = "labelBarWidthBulletGraph";
            this.labelBarWidthBulletGraph.Size = new System.Drawing.Size(58, 13);
            this.labelBarWidthBulletGraph.TabIndex = 18;
            this.labelBarWidthBulletGraph.Text = "Bar &length:";
            // 
            // labelWithDivider1
            // 
            this.labelWithDivider1.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDivider1.Location = new System.Drawing.Point(275, 3);
            this.labelWithDivider1.Name = "labelWithDivider1";
            this.labelWithDivider1.Size = new System.Drawing.Size(237, 18);
            this.labelWithDivider1.TabIndex = 15;
            this.labelWithDivider1.Text = "Format chart";
            // 
            // labelPerformanceDot
            // 
            this.labelPerformanceDot.AutoSize = true;
            this.labelPerformanceDot.Location = new System.Drawing.Point(351, 172);
            this.labelPerformanceDot.Name = "labelPerformanceDot";
            this.labelPerformanceDot.Size = new System.Drawing.Size(85, 13);
            this.labelPerformanceDot.TabIndex = 22;
            this.labelPerformanceDot.Text = "Performance &dot";
            // 
            // labelPerformanceBar
            // 
            this.labelPerformanceBar.AutoSize = true;
            this.labelPerformanceBar.Location = new System.Drawing.Point(352, 127);
            this.labelPerformanceBar.Name = "labelPerformanceBar";
            this.labelPerformanceBar.Size = new System.Drawing.Size(85, 13);
            this.labelPerformanceBar.TabIndex = 21;
            this.labelPerformanceBar.Text = "Performance &bar";
            // 
            // labelQualitativeRanges
            // 
            this.labelQualitativeRanges.AutoSize = true;
            this.labelQualitativeRanges.Location = new System.Drawing.Point(129, 25);
            this.labelQualitativeRanges.Name = "labelQualitativeRanges";
            this.labelQualitativeRanges.Size = new System.Drawing.Size(95, 13);
            this.labelQualitativeRanges.TabIndex = 11;
            this.labelQualitativeRanges.Text = "&Qualitative ranges:";
            // 
            // textBoxQualitativeRanges
            // 
            this.textBoxQualitativeRanges.Location = new System.Drawing.Point(130, 42);
            this.textBoxQualitativeRanges.Name = "textBoxQualitativeRanges";
            this.textBoxQualitativeRanges.Size = new System.Drawing.Size(80, 20);
            this.textBoxQualitativeRanges.TabIndex = 12;
            // 
            // labelHintPerformanceBar
            // 
            this.labelHintPerformanceBar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelHintPerformanceBar.ForeColor = System.Drawing.Color.Navy;
            this.labelHintPerformanceBar.Location = new System.Drawing.Point(275, 201);
            this.labelHintPerformanceBar.Name = "labelHintPerformanceBar";
            this.labelHintPerformanceBar.Size = new System.Drawing.Size(210, 28);
            this.labelHintPerformanceBar.TabIndex = 23;
            this.labelHintPerformanceBar.Text = "If  the scale begins at a value greater than zero use the performance dot.";
            // 
            // labelHintBulletGraph
            // 
            this.labelHintBulletGraph.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelHintBulletGraph.ForeColor = System.Drawing.Color.Navy;
            this.labelHintBulletGraph.Location = new System.Drawing.Point(129, 82);
            this.labelHintBulletGraph.Name = "labelHintBulletGraph";
            this.labelHintBulletGraph.Size = new System.Drawing.Size(139, 63);
            this.labelHintBulletGraph.TabIndex = 14;
            this.labelHintBulletGraph.Text = "The chart segment colors encode two to five qualitative ranges like bad, satisfac" +
    "tory and good.";
            // 
            // labelColor5BulletGraph
            // 
            this.labelColor5BulletGraph.AutoSize = true;
            this.labelColor5BulletGraph.Location = new System.Drawing.Point(22, 189);
            this.labelColor5BulletGraph.Name = "labelColor5BulletGraph";
            this.labelColor5BulletGraph.Size = new System.Drawing.Size(89, 13);
            this.labelColor5BulletGraph.TabIndex = 9;
            this.labelColor5BulletGraph.Text = "Color &5 (optional):";
            // 
            // labelColor4BulletGraph
            // 
            this.labelColor4BulletGraph.AutoSize = true;
            this.labelColor4BulletGraph.Location = new System.Drawing.Point(22, 148);
            this.labelColor4BulletGraph.Name = "labelColor4BulletGraph";
            this.labelColor4BulletGraph.Size = new System.Drawing.Size(89, 13);
            this.labelColor4BulletGraph.TabIndex = 7;
            this.labelColor4BulletGraph.Text = "Color &4 (optional):";
            // 
            // labelColor3BulletGraph
            // 
            this.labelColor3BulletGraph.AutoSize = true;
            this.labelColor3BulletGraph.Location = new System.Drawing.Point(22, 107);
            this.labelColor3BulletGraph.Name = "labelColor3BulletGraph";
            this.labelColor3BulletGraph.Size = new System.Drawing.Size(89, 13);
            this.labelColor3BulletGraph.TabIndex = 5;
            this.labelColor3BulletGraph.Text = "Color &3 (optional):";
            // 
            // labelColor2BulletGraph
            // 
            this.labelColor2BulletGraph.AutoSize = true;
            this.labelColor2BulletGraph.Location = new System.Drawing.Point(22, 65);
            this.labelColor2BulletGraph.Name = "labelColor2BulletGraph";
            this.labelColor2BulletGraph.Size = new System.Drawing.Size(89, 13);
            this.labelColor2BulletGraph.TabIndex = 3;
            this.labelColor2BulletGraph.Text = "Color &2 (optional):";
            // 
            // labelPerformanceColor
            // 
            this.labelPerformanceColor.AutoSize = true;
            this.labelPerformanceColor.Location = new System.Drawing.Point(276, 23);
            this.labelPerformanceColor.Name = "labelPerformanceColor";
            this.labelPerformanceColor.Size = new System.Drawing.Size(99, 13);
            this.labelPerformanceColor.TabIndex = 16;
            this.labelPerformanceColor.Text = "&Performance  color:";
            // 
            // labelColor1BulletGraph
            // 
            this.labelColor1BulletGraph.AutoSize = true;
            this.labelColor1BulletGraph.Location = new System.Drawing.Point(22, 23);
            this.labelColor1BulletGraph.Name = "labelColor1BulletGraph";
            this.labelColor1BulletGraph.Size = new System.Drawing.Size(43, 13);
            this.labelColor1BulletGraph.TabIndex = 1;
            this.labelColor1BulletGraph.Text = "Color &1:";
            // 
            // colorPickerColor5BulletGraph
            // 
            this.colorPickerColor5BulletGraph.AutomaticItemText = "(Automatic)";
            this.colorPickerColor5BulletGraph.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerColor5BulletGraph.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerColor5BulletGraph.ExcelApplication = null;
            this.colorPickerColor5BulletGraph.FormattingEnabled = true;
            this.colorPickerColor5BulletGraph.HasAutomaticColorItem = false;
            this.colorPickerColor5BulletGraph.Location = new System.Drawing.Point(24, 206);
            this.colorPickerColor5BulletGraph.Name = "colorPickerColor5BulletGraph";
            this.colorPickerColor5BulletGraph.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerColor5BulletGraph.Size = new System.Drawing.Size(100, 21);
            this.colorPickerColor5BulletGraph.TabIndex = 10;
            // 
            // labelWithDividerFormatBulletGraph
            // 
            this.labelWithDividerFormatBulletGraph.ForeColor = System.Drawing.Color.Navy;
            this.labelWithDividerFormatBulletGraph.Location = new System.Drawing.Point(3, 3);
            this.labelWithDividerFormatBulletGraph.Name = "labelWithDividerFormatBulletGraph";
            this.labelWithDividerFormatBulletGraph.Size = new System.Drawing.Size(266, 18);
            this.labelWithDividerFormatBulletGraph.TabIndex = 0;
            this.labelWithDividerFormatBulletGraph.Text = "Format qualitative ranges";
            // 
            // colorPickerColor4BulletGraph
            // 
            this.colorPickerColor4BulletGraph.AutomaticItemText = "(Automatic)";
            this.colorPickerColor4BulletGraph.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerColor4BulletGraph.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerColor4BulletGraph.ExcelApplication = null;
            this.colorPickerColor4BulletGraph.FormattingEnabled = true;
            this.colorPickerColor4BulletGraph.HasAutomaticColorItem = false;
            this.colorPickerColor4BulletGraph.Location = new System.Drawing.Point(24, 165);
            this.colorPickerColor4BulletGraph.Name = "colorPickerColor4BulletGraph";
            this.colorPickerColor4BulletGraph.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerColor4BulletGraph.Size = new System.Drawing.Size(100, 21);
            this.colorPickerColor4BulletGraph.TabIndex = 8;
            // 
            // colorPickerColor3BulletGraph
            // 
            this.colorPickerColor3BulletGraph.AutomaticItemText = "(Automatic)";
            this.colorPickerColor3BulletGraph.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerColor3BulletGraph.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerColor3BulletGraph.ExcelApplication = null;
            this.colorPickerColor3BulletGraph.FormattingEnabled = true;
            this.colorPickerColor3BulletGraph.HasAutomaticColorItem = false;
            this.colorPickerColor3BulletGraph.Location = new System.Drawing.Point(24, 124);
            this.colorPickerColor3BulletGraph.Name = "colorPickerColor3BulletGraph";
            this.colorPickerColor3BulletGraph.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerColor3BulletGraph.Size = new System.Drawing.Size(100, 21);
            this.colorPickerColor3BulletGraph.TabIndex = 6;
            // 
            // colorPickerColor2BulletGraph
            // 
            this.colorPickerColor2BulletGraph.AutomaticItemText = "(Automatic)";
            this.colorPickerColor2BulletGraph.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerColor2BulletGraph.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerColor2BulletGraph.ExcelApplication = null;
            this.colorPickerColor2BulletGraph.FormattingEnabled = true;
            this.colorPickerColor2BulletGraph.HasAutomaticColorItem = false;
            this.colorPickerColor2BulletGraph.Location = new System.Drawing.Point(24, 82);
            this.colorPickerColor2BulletGraph.Name = "colorPickerColor2BulletGraph";
            this.colorPickerColor2BulletGraph.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerColor2BulletGraph.Size = new System.Drawing.Size(100, 21);
            this.colorPickerColor2BulletGraph.TabIndex = 4;
            // 
            // colorPickerPerformanceColor
            // 
            this.colorPickerPerformanceColor.AutomaticItemText = "(Automatic)";
            this.colorPickerPerformanceColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerPerformanceColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerPerformanceColor.ExcelApplication = null;
            this.colorPickerPerformanceColor.FormattingEnabled = true;
            this.colorPickerPerformanceColor.HasAutomaticColorItem = false;
            this.colorPickerPerformanceColor.Location = new System.Drawing.Point(278, 40);
            this.colorPickerPerformanceColor.Name = "colorPickerPerformanceColor";
            this.colorPickerPerformanceColor.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerPerformanceColor.Size = new System.Drawing.Size(100, 21);
            this.colorPickerPerformanceColor.TabIndex = 17;
            // 
            // colorPickerColor1BulletGraph
            // 
            this.colorPickerColor1BulletGraph.AutomaticItemText = "(Automatic)";
            this.colorPickerColor1BulletGraph.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerColor1BulletGraph.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerColor1BulletGraph.ExcelApplication = null;
            this.colorPickerColor1BulletGraph.FormattingEnabled = true;
            this.colorPickerColor1BulletGraph.HasAutomaticColorItem = false;
            this.colorPickerColor1BulletGraph.Location = new System.Drawing.Point(24, 40);
            this.colorPickerColor1BulletGraph.Name = "colorPickerColor1BulletGraph";
            this.colorPickerColor1BulletGraph.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerColor1BulletGraph.Size = new System.Drawing.Size(100, 21);
            this.colorPickerColor1BulletGraph.TabIndex = 2;
            // 
            // pictureCheckBoxPerformanceDot
            // 
            this.pictureCheckBoxPerformanceDot.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxPerformanceDot.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxPerformanceDot.Image = global::SparkLiner.Properties.Resources.Help_Bullet_Graph_Point;
            this.pictureCheckBoxPerformanceDot.Location = new System.Drawing.Point(278, 162);
            this.pictureCheckBoxPerformanceDot.Name = "pictureCheckBoxPerformanceDot";
            this.pictureCheckBoxPerformanceDot.RadioButton = true;
            this.pictureCheckBoxPerformanceDot.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxPerformanceDot.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBoxPerformanceDot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxPerformanceDot.TabIndex = 118;
            this.pictureCheckBoxPerformanceDot.TabStop = false;
            this.pictureCheckBoxPerformanceDot.Value = false;
            // 
            // pictureCheckBoxPerformanceBar
            // 
            this.pictureCheckBoxPerformanceBar.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxPerformanceBar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxPerformanceBar.Image = global::SparkLiner.Properties.Resources.Help_Bullet_Graph_Bar;
            this.pictureCheckBoxPerformanceBar.Location = new System.Drawing.Point(278, 120);
            this.pictureCheckBoxPerformanceBar.Name = "pictureCheckBoxPerformanceBar";
            this.pictureCheckBoxPerformanceBar.RadioButton = true;
            this.pictureCheckBoxPerformanceBar.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxPerformanceBar.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBoxPerformanceBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxPerformanceBar.TabIndex = 117;
            this.pictureCheckBoxPerformanceBar.TabStop = false;
            this.pictureCheckBoxPerformanceBar.Value = true;
            // 
            // buttonQualitativeRanges
            // 
            this.buttonQualitativeRanges.BackColor = System.Drawing.SystemColors.Control;
            this.buttonQualitativeRanges.FlatAppearance.BorderSize = 0;
            this.buttonQualitativeRanges.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonQualitativeRanges.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonQualitativeRanges.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonQualitativeRanges.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonQualitativeRanges.Location = new System.Drawing.Point(210, 42);
            this.buttonQualitativeRanges.Name = "buttonQualitativeRanges";
            this.buttonQualitativeRanges.Size = new System.Drawing.Size(20, 20);
            this.buttonQualitativeRanges.TabIndex = 13;
            this.buttonQualitativeRanges.UseVisualStyleBackColor = false;
            this.buttonQualitativeRanges.Click += new System.EventHandler(this.buttonQualitativeRanges_Click);
            // 
            // tabPageReferenceValuesBulletGraph
            // 
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.panel2);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.panel1);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.labelHintProjection);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.labelHintReferenceLineBulletGraph);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.labelProjection);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.labelReferenceLineBulletGraph);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.labelNoProjection);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.labelNoReferenceLineBulletGraph);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.labelFormatReferenceValues);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.labelProjectionValue);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.labelReferenceValueBulletGraph);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.textBoxProjectionValue);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.textBoxReferenceValueBulletGraph);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.labelProjectionColor);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.labelReferenceColorBulletGraph);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.colorPickerProjection);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.colorPickerReferenceColorBulletGraph);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.buttonProjectionValue);
            this.tabPageReferenceValuesBulletGraph.Controls.Add(this.buttonReferenceValueBulletGraph);
            this.tabPageReferenceValuesBulletGraph.Location = new System.Drawing.Point(4, 25);
            this.tabPageReferenceValuesBulletGraph.Name = "tabPageReferenceValuesBulletGraph";
            this.tabPageReferenceValuesBulletGraph.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReferenceValuesBulletGraph.Size = new System.Drawing.Size(488, 233);
            this.tabPageReferenceValuesBulletGraph.TabIndex = 10;
            this.tabPageReferenceValuesBulletGraph.Text = "Reference Values";
            this.tabPageReferenceValuesBulletGraph.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureCheckBoxProjection);
            this.panel2.Controls.Add(this.pictureCheckBoxNoProjection);
            this.panel2.Location = new System.Drawing.Point(20, 139);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(68, 91);
            this.panel2.TabIndex = 127;
            // 
            // pictureCheckBoxProjection
            // 
            this.pictureCheckBoxProjection.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxProjection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxProjection.Image = global::SparkLiner.Properties.Resources.Help_Bullet_Graph_Projection;
            this.pictureCheckBoxProjection.Location = new System.Drawing.Point(0, 42);
            this.pictureCheckBoxProjection.Name = "pictureCheckBoxProjection";
            this.pictureCheckBoxProjection.RadioButton = true;
            this.pictureCheckBoxProjection.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxProjection.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBoxProjection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxProjection.TabIndex = 127;
            this.pictureCheckBoxProjection.TabStop = false;
            this.pictureCheckBoxProjection.Value = false;
            this.pictureCheckBoxProjection.Click += new System.EventHandler(this.pictureCheckBoxProjection_Click);
            // 
            // pictureCheckBoxNoProjection
            // 
            this.pictureCheckBoxNoProjection.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxNoProjection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxNoProjection.Image = global::SparkLiner.Properties.Resources.Help_Bullet_Graph_No_Reference_Line;
            this.pictureCheckBoxNoProjection.Location = new System.Drawing.Point(0, 0);
            this.pictureCheckBoxNoProjection.Name = "pictureCheckBoxNoProjection";
            this.pictureCheckBoxNoProjection.RadioButton = true;
            this.pictureCheckBoxNoProjection.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxNoProjection.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBoxNoProjection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxNoProjection.TabIndex = 126;
            this.pictureCheckBoxNoProjection.TabStop = false;
            this.pictureCheckBoxNoProjection.Value = true;
            this.pictureCheckBoxNoProjection.Click += new System.EventHandler(this.pictureCheckBoxNoProjection_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureCheckBoxReferenceLineBulletGraph);
            this.panel1.Controls.Add(this.pictureCheckBoxNoReferenceLineBulletGraph);
            this.panel1.Location = new System.Drawing.Point(20, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(68, 84);
            this.panel1.TabIndex = 126;
            // 
            // pictureCheckBoxReferenceLineBulletGraph
            // 
            this.pictureCheckBoxReferenceLineBulletGraph.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxReferenceLineBulletGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxReferenceLineBulletGraph.Image = global::SparkLiner.Properties.Resources.Help_Bullet_Graph_Reference_Line;
            this.pictureCheckBoxReferenceLineBulletGraph.Location = new System.Drawing.Point(0, 42);
            this.pictureCheckBoxReferenceLineBulletGraph.Name = "pictureCheckBoxReferenceLineBulletGraph";
            this.pictureCheckBoxReferenceLineBulletGraph.RadioButton = true;
            this.pictureCheckBoxReferenceLineBulletGraph.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxReferenceLineBulletGraph.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBoxReferenceLineBulletGraph.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxReferenceLineBulletGraph.TabIndex = 127;
            this.pictureCheckBoxReferenceLineBulletGraph.TabStop = false;
            this.pictureCheckBoxReferenceLineBulletGraph.Value = false;
            this.pictureCheckBoxReferenceLineBulletGraph.Click += new System.EventHandler(this.pictureCheckBoxReferenceLineBulletGraph_Click);
            // 
            // pictureCheckBoxNoReferenceLineBulletGraph
            // 
            this.pictureCheckBoxNoReferenceLineBulletGraph.BackColor = System.Drawing.Color.White;
            this.pictureCheckBoxNoReferenceLineBulletGraph.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureCheckBoxNoReferenceLineBulletGraph.Image = global::SparkLiner.Properties.Resources.Help_Bullet_Graph_No_Reference_Line;
            this.pictureCheckBoxNoReferenceLineBulletGraph.Location = new System.Drawing.Point(0, 0);
            this.pictureCheckBoxNoReferenceLineBulletGraph.Name = "pictureCheckBoxNoReferenceLineBulletGraph";
            this.pictureCheckBoxNoReferenceLineBulletGraph.RadioButton = true;
            this.pictureCheckBoxNoReferenceLineBulletGraph.SelectedItemRectangleColor = System.Drawing.SystemColors.HotTrack;
            this.pictureCheckBoxNoReferenceLineBulletGraph.Size = new System.Drawing.Size(68, 36);
            this.pictureCheckBoxNoReferenceLineBulletGraph.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureCheckBoxNoReferenceLineBulletGraph.TabIndex = 126;
            this.pictureCheckBoxNoReferenceLineBulletGraph.TabStop = false;
            this.pictureCheckBoxNoReferenceLineBulletGraph.Value = true;
            this.pictureCheckBoxNoReferenceLineBulletGraph.Click += new System.EventHandler(this.pictureCheckBoxNoReferenceLineBulletGraph_Click);
            // 
            // labelHintProjection
            // 
            this.labelHintProjection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelHintProjection.ForeColor = System.Drawing.Color.Navy;
            this.labelHintProjection.Location = new System.Drawing.Point(218, 178);
            this.labelHintProjection.Name = "labelHintProjection";
            this.labelHintProjection.Size = new System.Drawing.Size(211, 36);
            this.labelHintProjection.TabIndex = 16;
            this.labelHintProjection.Text = "Allows to compare a projected performance value with the reference value.";
            // 
            // labelHintReferenceLineBulletGraph
            // 
            this.labelHintReferenceLineBulletGraph.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelHintReferenceLineBulletGraph.ForeColor = System.Drawing.Color.Navy;
            this.labelHintReferenceLineBulletGraph.Location = new System.Drawing.Point(218, 79);
            this.labelHintReferenceLineBulletGraph.Name = "labelHintReferenceLineBulletGraph";
            this.labelHintReferenceLineBulletGraph.Size = new System.Drawing.Size(211, 36);
            this.labelHintReferenceLineBulletGraph.TabIndex = 10;
            this.labelHintReferenceLineBulletGraph.Text = "A line is used to highlight a reference or goal value.";
            // 
            // labelProjection
            // 
            this.labelProjection.AutoSize = true;
            this.labelProjection.Location = new System.Drawing.Point(93, 192);
            this.labelProjection.Name = "labelProjection";
            this.labelProjection.Size = new System.Drawing.Size(83, 13);
            this.labelProjection.TabIndex = 4;
            this.labelProjection.Text = "&Projection value";
            // 
            // labelReferenceLineBulletGraph
            // 
            this.labelReferenceLineBulletGraph.AutoSize = true;
            this.labelReferenceLineBulletGraph.Location = new System.Drawing.Point(93, 92);
            this.labelReferenceLineBulletGraph.Name = "labelReferenceLineBulletGraph";
            this.labelReferenceLineBulletGraph.Size = new System.Drawing.Size(86, 13);
            this.labelReferenceLineBulletGraph.TabIndex = 2;
            this.labelReferenceLineBulletGraph.Text = "&Reference value";
            // 
            // labelNoProjection
            // 
            this.labelNoProjection.AutoSize = true;
            this.labelNoProjection.Location = new System.Drawing.Point(93, 150);
            this.labelNoProjection.Name = "labelNoProjection";
            this.labelNoProjection.Size = new System.Drawing.Size(99, 13);
            this.labelNoProjection.TabIndex = 3;
            this.labelNoProjection.Text = "N&o projection value";
            // 
            // labelNoReferenceLineBulletGraph
            // 
            this.labelNoReferenceLineBulletGraph.AutoSize = true;
            this.labelNoReferenceLineBulletGraph.Location = new System.Drawing.Point(94, 47);
            this.labelNoReferenceLineBulletGraph.Name = "labelNoReferenceLineBulletGraph";
            this.labelNoReferenceLineBulletGraph.Size = new System.Drawing.Size(98, 13);
            this.labelNoReferenceLineBulletGraph.TabIndex = 1;
            this.labelNoReferenceLineBulletGraph.Text = "&No reference value";
            // 
            // labelFormatReferenceValues
            // 
            this.labelFormatReferenceValues.ForeColor = System.Drawing.Color.Navy;
            this.labelFormatReferenceValues.Location = new System.Drawing.Point(3, 3);
            this.labelFormatReferenceValues.Name = "labelFormatReferenceValues";
            this.labelFormatReferenceValues.Size = new System.Drawing.Size(550, 18);
            this.labelFormatReferenceValues.TabIndex = 0;
            this.labelFormatReferenceValues.Text = "Format reference values";
            // 
            // labelProjectionValue
            // 
            this.labelProjectionValue.AutoSize = true;
            this.labelProjectionValue.Location = new System.Drawing.Point(325, 137);
            this.labelProjectionValue.Name = "labelProjectionValue";
            this.labelProjectionValue.Size = new System.Drawing.Size(86, 13);
            this.labelProjectionValue.TabIndex = 13;
            this.labelProjectionValue.Text = "Projection v&alue:";
            // 
            // labelReferenceValueBulletGraph
            // 
            this.labelReferenceValueBulletGraph.AutoSize = true;
            this.labelReferenceValueBulletGraph.Location = new System.Drawing.Point(325, 38);
            this.labelReferenceValueBulletGraph.Name = "labelReferenceValueBulletGraph";
            this.labelReferenceValueBulletGraph.Size = new System.Drawing.Size(89, 13);
            this.labelReferenceValueBulletGraph.TabIndex = 7;
            this.labelReferenceValueBulletGraph.Text = "Re&ference value:";
            // 
            // textBoxProjectionValue
            // 
            this.textBoxProjectionValue.Location = new System.Drawing.Point(326, 154);
            this.textBoxProjectionValue.Name = "textBoxProjectionValue";
            this.textBoxProjectionValue.Size = new System.Drawing.Size(80, 20);
            this.textBoxProjectionValue.TabIndex = 14;
            // 
            // textBoxReferenceValueBulletGraph
            // 
            this.textBoxReferenceValueBulletGraph.Location = new System.Drawing.Point(326, 55);
            this.textBoxReferenceValueBulletGraph.Name = "textBoxReferenceValueBulletGraph";
            this.textBoxReferenceValueBulletGraph.Size = new System.Drawing.Size(80, 20);
            this.textBoxReferenceValueBulletGraph.TabIndex = 8;
            // 
            // labelProjectionColor
            // 
            this.labelProjectionColor.AutoSize = true;
            this.labelProjectionColor.Location = new System.Drawing.Point(218, 137);
            this.labelProjectionColor.Name = "labelProjectionColor";
            this.labelProjectionColor.Size = new System.Drawing.Size(83, 13);
            this.labelProjectionColor.TabIndex = 11;
            this.labelProjectionColor.Text = "Projection &color:";
            // 
            // labelReferenceColorBulletGraph
            // 
            this.labelReferenceColorBulletGraph.AutoSize = true;
            this.labelReferenceColorBulletGraph.Location = new System.Drawing.Point(218, 38);
            this.labelReferenceColorBulletGraph.Name = "labelReferenceColorBulletGraph";
            this.labelReferenceColorBulletGraph.Size = new System.Drawing.Size(86, 13);
            this.labelReferenceColorBulletGraph.TabIndex = 5;
            this.labelReferenceColorBulletGraph.Text = "R&eference color:";
            // 
            // colorPickerProjection
            // 
            this.colorPickerProjection.AutomaticItemText = "(Automatic)";
            this.colorPickerProjection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerProjection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerProjection.ExcelApplication = null;
            this.colorPickerProjection.FormattingEnabled = true;
            this.colorPickerProjection.HasAutomaticColorItem = false;
            this.colorPickerProjection.Location = new System.Drawing.Point(220, 154);
            this.colorPickerProjection.Name = "colorPickerProjection";
            this.colorPickerProjection.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerProjection.Size = new System.Drawing.Size(100, 21);
            this.colorPickerProjection.TabIndex = 12;
            // 
            // colorPickerReferenceColorBulletGraph
            // 
            this.colorPickerReferenceColorBulletGraph.AutomaticItemText = "(Automatic)";
            this.colorPickerReferenceColorBulletGraph.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.colorPickerReferenceColorBulletGraph.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorPickerReferenceColorBulletGraph.ExcelApplication = null;
            this.colorPickerReferenceColorBulletGraph.FormattingEnabled = true;
            this.colorPickerReferenceColorBulletGraph.HasAutomaticColorItem = false;
            this.colorPickerReferenceColorBulletGraph.Location = new System.Drawing.Point(220, 55);
            this.colorPickerReferenceColorBulletGraph.Name = "colorPickerReferenceColorBulletGraph";
            this.colorPickerReferenceColorBulletGraph.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            this.colorPickerReferenceColorBulletGraph.Size = new System.Drawing.Size(100, 21);
            this.colorPickerReferenceColorBulletGraph.TabIndex = 6;
            // 
            // buttonProjectionValue
            // 
            this.buttonProjectionValue.BackColor = System.Drawing.SystemColors.Control;
            this.buttonProjectionValue.FlatAppearance.BorderSize = 0;
            this.buttonProjectionValue.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonProjectionValue.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonProjectionValue.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonProjectionValue.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonProjectionValue.Location = new System.Drawing.Point(408, 154);
            this.buttonProjectionValue.Name = "buttonProjectionValue";
            this.buttonProjectionValue.Size = new System.Drawing.Size(20, 20);
            this.buttonProjectionValue.TabIndex = 15;
            this.buttonProjectionValue.UseVisualStyleBackColor = false;
            this.buttonProjectionValue.Click += new System.EventHandler(this.buttonProjectionValue_Click);
            // 
            // buttonReferenceValueBulletGraph
            // 
            this.buttonReferenceValueBulletGraph.BackColor = System.Drawing.SystemColors.Control;
            this.buttonReferenceValueBulletGraph.FlatAppearance.BorderSize = 0;
            this.buttonReferenceValueBulletGraph.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonReferenceValueBulletGraph.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonReferenceValueBulletGraph.Image = global::SparkLiner.Properties.Resources.Reference_Bitmap_small;
            this.buttonReferenceValueBulletGraph.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.buttonReferenceValueBulletGraph.Location = new System.Drawing.Point(407, 55);
            this.buttonReferenceValueBulletGraph.Name = "buttonReferenceValueBulletGraph";
            this.buttonReferenceValueBulletGraph.Size = new System.Drawing.Size(20, 20);
            this.buttonReferenceValueBulletGraph.TabIndex = 9;
            this.buttonReferenceValueBulletGraph.UseVisualStyleBackColor = false;
            this.buttonReferenceValueBulletGraph.Click += new System.EventHandler(this.buttonReferenceValueBulletGraph_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.ForeColor = System.Drawing.SystemColors.Control;
            this.buttonHelp.Image = global::SparkLiner.Properties.Resources.help2;
            this.buttonHelp.Location = new System.Drawing.Point(467, 2);
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(0);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(28, 28);
            this.buttonHelp.TabIndex = 1;
            this.buttonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // labelWithDividerBottom
            // 
            this.labelWithDividerBottom.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelWithDividerBottom.Location = new System.Drawing.Point(9, 270);
            this.labelWithDividerBottom.Name = "labelWithDividerBottom";
            this.labelWithDividerBottom.Size = new System.Drawing.Size(488, 10);
            this.labelWithDividerBottom.TabIndex = 1;
            // 
            // FormatChartDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(510, 317);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.labelWithDividerBottom);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormatChartDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Format Chart";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormatChartDialog_HelpRequested);
            this.Load += new System.EventHandler(this.FormatChartDialog_Load);
            this.tabPageAxisSparkLine.ResumeLayout(false);
            this.tabPageAxisSparkLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAxisSparkLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNoAxisSparkLine)).EndInit();
            this.tabPageNormalBandRange.ResumeLayout(false);
            this.tabPageNormalBandRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckBoxNormalBandRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckBoxNoNormalBandRange)).EndInit();
            this.tabPageFormatLineChart.ResumeLayout(false);
            this.tabPageFormatLineChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxLineAndPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxLine)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageFormatChartSparkColumns.ResumeLayout(false);
            this.tabPageFormatChartSparkColumns.PerformLayout();
            this.tabPageAxisSparkColumns.ResumeLayout(false);
            this.tabPageAxisSparkColumns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAxisSparkColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNoAxisSparkColumns)).EndInit();
            this.tabPageFormatWinLoseChart.ResumeLayout(false);
            this.tabPageFormatWinLoseChart.PerformLayout();
            this.tabPageFormatReferenceLine.ResumeLayout(false);
            this.tabPageFormatReferenceLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxFormatReferenceLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxNoFormatReferenceLine)).EndInit();
            this.tabPageFormatBarAndPieChart.ResumeLayout(false);
            this.tabPageFormatBarAndPieChart.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBox100PctStackedBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxStackedBar)).EndInit();
            this.tabPageDataLabel.ResumeLayout(false);
            this.tabPageDataLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxDataLabelLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxDataLabelRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxNoDataLabel)).EndInit();
            this.tabPageBulletGraph.ResumeLayout(false);
            this.tabPageBulletGraph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxPerformanceDot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxPerformanceBar)).EndInit();
            this.tabPageReferenceValuesBulletGraph.ResumeLayout(false);
            this.tabPageReferenceValuesBulletGraph.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxProjection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxNoProjection)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxReferenceLineBulletGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureCheckBoxNoReferenceLineBulletGraph)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
