/*
 * Shows a modal dialog where the user picks one of six spark chart kinds from a MozPane list and,
 * depending on the allowed format, whether to insert a monochrome formula. Callers set ChartType
 * and ChartFormatType before showing it. The Load handler then lays out the checkbox and pane and
 * preselects the item that matches ChartType. Selecting an item maps its Tag string back into
 * chartType_ through SelectChart. OK or a double-click copies the checkbox state into Monochrome,
 * which callers read once the dialog has closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
//to show list of Categories
//required for registering add-in
using Microsoft.Win32;

//required for tutorial/help
using SparkLinerTutorial;

using Pabo.MozBar;


namespace SparkLiner
{
    /// <summary>
    /// Summary description for ChooseChartTypeDialog.
    /// </summary>
    public class ChooseChartTypeDialog : System.Windows.Forms.Form {
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Runs once when the form loads, so ChartFormatType and ChartType must be assigned before
		/// ShowDialog; changing them afterwards has no effect on the layout or the preselected
		/// item.
		/// </summary>
		private void ChooseChartTypeDialog_Load(object sender, System.EventArgs e) {
            this.AcceptButton = buttonOK;

            this.CancelButton = buttonCancel;

            // Hides the checkbox when only one format is allowed; MonochromeChartAndColoredChart
            // shows it below the buttons and grows the form to hold it.
            if (this.chartFormatType_ == ChartFormatTypeType.MonochromeChartAndColoredChart)
            {
                this.checkBoxMonochrome.Visible = true;
                // At designer size the checkbox sits at y=243 and is 17 tall, so its Bottom is 260
                // and the client height grows from 211 to 268.
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.checkBoxMonochrome.Bottom + 8);
            }

            if (this.chartFormatType_ == ChartFormatTypeType.ColoredChart)
            {
                this.checkBoxMonochrome.Visible = false;

                //shrink pane height
                mozPaneCategory.Height = 160;
            }

            // Only monochrome is allowed, so the hidden checkbox is ticked for OK and double-click.
            if (this.chartFormatType_ == ChartFormatTypeType.MonochromeChart)
            {
                this.checkBoxMonochrome.Visible = false;
                this.checkBoxMonochrome.Checked = true;

                //shrink pane height
                mozPaneCategory.Height = 134;
            }

            // Every ChartTypeType value has a case here, so some item is always preselected.
            switch (this.chartType_)
            {
                // Index order must match the order items were added to mozPaneCategory (Columns,
                // Line, WinLose, Bar, Pie, BulletGraph), not the ChartTypeType order; Pie and Bar
                // sit in swapped positions there.
                case ChooseChartTypeDialog.ChartTypeType.SparkColumns:
                    mozPaneCategory.SelectItem(0);
                    break;

                case ChooseChartTypeDialog.ChartTypeType.SparkLine:
                    mozPaneCategory.SelectItem(1);
                    break;

                case ChooseChartTypeDialog.ChartTypeType.SparkWinLose:
                    mozPaneCategory.SelectItem(2);
                    break;

                case ChooseChartTypeDialog.ChartTypeType.SparkBar:
                    mozPaneCategory.SelectItem(3);
                    break;

                case ChooseChartTypeDialog.ChartTypeType.SparkPie:
                    mozPaneCategory.SelectItem(4);
                    break;

                case ChooseChartTypeDialog.ChartTypeType.BulletGraph:
                    mozPaneCategory.SelectItem(5);
                    break;
            }
		}

		public ChooseChartTypeDialog() {
			
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only the designer container is disposed here, and only on an explicit Dispose;
			// base.Dispose runs in both cases.
			if( disposing ) {
				if(components != null) {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseChartTypeDialog));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.imageListCategories = new System.Windows.Forms.ImageList(this.components);
            this.mozPaneCategory = new Pabo.MozBar.MozPane();
            this.mozItemColumns = new Pabo.MozBar.MozItem();
            this.mozItemLine = new Pabo.MozBar.MozItem();
            this.mozItemWinLose = new Pabo.MozBar.MozItem();
            this.mozItemBar = new Pabo.MozBar.MozItem();
            this.mozItemPie = new Pabo.MozBar.MozItem();
            this.mozItemBulletGraph = new Pabo.MozBar.MozItem();
            this.checkBoxMonochrome = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mozPaneCategory)).BeginInit();
            this.mozPaneCategory.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(108, 181);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 22);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(12, 181);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 22);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // imageListCategories
            // 
            this.imageListCategories.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCategories.ImageStream")));
            this.imageListCategories.TransparentColor = System.Drawing.Color.White;
            this.imageListCategories.Images.SetKeyName(0, "Category Colored Pies.bmp");
            this.imageListCategories.Images.SetKeyName(1, "Category Colored Lines 2.bmp");
            this.imageListCategories.Images.SetKeyName(2, "Category Monochrome Columns.bmp");
            this.imageListCategories.Images.SetKeyName(3, "Category Colored Win Lose 2.bmp");
            this.imageListCategories.Images.SetKeyName(4, "Category Colored Bars.bmp");
            this.imageListCategories.Images.SetKeyName(5, "Category Bullet Graph.bmp");
            // 
            // mozPaneCategory
            // 
            this.mozPaneCategory.ImageList = this.imageListCategories;
            this.mozPaneCategory.Items.AddRange(new Pabo.MozBar.MozItem[] {
            this.mozItemColumns,
            this.mozItemLine,
            this.mozItemWinLose,
            this.mozItemBar,
            this.mozItemPie,
            this.mozItemBulletGraph});
            this.mozPaneCategory.Location = new System.Drawing.Point(12, 12);
            this.mozPaneCategory.Name = "mozPaneCategory";
            this.mozPaneCategory.Size = new System.Drawing.Size(186, 163);
            this.mozPaneCategory.TabIndex = 6;
            this.mozPaneCategory.ItemSelected += new Pabo.MozBar.MozItemEventHandler(this.mozPaneCategory_ItemSelected);
            this.mozPaneCategory.ItemDoubleClick += new Pabo.MozBar.MozItemClickEventHandler(this.mozPaneCategory_ItemDoubleClick);
            // 
            // mozItemColumns
            // 
            this.mozItemColumns.Images.Focus = 2;
            this.mozItemColumns.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage")));
            this.mozItemColumns.Images.Normal = 2;
            this.mozItemColumns.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage")));
            this.mozItemColumns.Images.Selected = 2;
            this.mozItemColumns.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage")));
            this.mozItemColumns.Location = new System.Drawing.Point(2, 2);
            this.mozItemColumns.Name = "mozItemColumns";
            this.mozItemColumns.Size = new System.Drawing.Size(182, 24);
            this.mozItemColumns.TabIndex = 1;
            this.mozItemColumns.Tag = "SparkColumns";
            this.mozItemColumns.Text = "Micro Columns";
            this.mozItemColumns.TextAlign = Pabo.MozBar.MozTextAlign.Right;
            // 
            // mozItemLine
            // 
            this.mozItemLine.Images.Focus = 1;
            this.mozItemLine.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage1")));
            this.mozItemLine.Images.Normal = 1;
            this.mozItemLine.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage1")));
            this.mozItemLine.Images.Selected = 1;
            this.mozItemLine.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage1")));
            this.mozItemLine.Location = new System.Drawing.Point(2, 28);
            this.mozItemLine.Name = "mozItemLine";
            this.mozItemLine.Size = new System.Drawing.Size(182, 24);
            this.mozItemLine.TabIndex = 3;
            this.mozItemLine.Tag = "SparkLine";
            this.mozItemLine.Text = "Micro Line";
            this.mozItemLine.TextAlign = Pabo.MozBar.MozTextAlign.Right;
            // 
            // mozItemWinLose
            // 
            this.mozItemWinLose.Images.Focus = 3;
            this.mozItemWinLose.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage2")));
            this.mozItemWinLose.Images.Normal = 3;
            this.mozItemWinLose.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage2")));
            this.mozItemWinLose.Images.Selected = 3;
            this.mozItemWinLose.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage2")));
            this.mozItemWinLose.Location = new System.Drawing.Point(2, 54);
            this.mozItemWinLose.Name = "mozItemWinLose";
            this.mozItemWinLose.Size = new System.Drawing.Size(182, 24);
            this.mozItemWinLose.TabIndex = 5;
            this.mozItemWinLose.Tag = "SparkWinLose";
            this.mozItemWinLose.Text = "Micro Win Lose ";
            this.mozItemWinLose.TextAlign = Pabo.MozBar.MozTextAlign.Right;
            // 
            // mozItemBar
            // 
            this.mozItemBar.Images.Focus = 4;
            this.mozItemBar.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage3")));
            this.mozItemBar.Images.Normal = 4;
            this.mozItemBar.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage3")));
            this.mozItemBar.Images.Selected = 4;
            this.mozItemBar.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage3")));
            this.mozItemBar.Location = new System.Drawing.Point(2, 80);
            this.mozItemBar.Name = "mozItemBar";
            this.mozItemBar.Size = new System.Drawing.Size(182, 24);
            this.mozItemBar.TabIndex = 7;
            this.mozItemBar.Tag = "SparkBar";
            this.mozItemBar.Text = "Micro Bar";
            this.mozItemBar.TextAlign = Pabo.MozBar.MozTextAlign.Right;
            // 
            // mozItemPie
            // 
            this.mozItemPie.Images.Focus = 0;
            this.mozItemPie.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage4")));
            this.mozItemPie.Images.Normal = 0;
            this.mozItemPie.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage4")));
            this.mozItemPie.Images.Selected = 0;
            this.mozItemPie.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage4")));
            this.mozItemPie.Location = new System.Drawing.Point(2, 106);
            this.mozItemPie.Name = "mozItemPie";
            this.mozItemPie.Size = new System.Drawing.Size(182, 24);
            this.mozItemPie.TabIndex = 6;
            this.mozItemPie.Tag = "SparkPie";
            this.mozItemPie.Text = "Micro Pie";
            this.mozItemPie.TextAlign = Pabo.MozBar.MozTextAlign.Right;
            // 
            // mozItemBulletGraph
            // 
            this.mozItemBulletGraph.Images.Focus = 5;
            this.mozItemBulletGraph.Images.FocusImage = ((System.Drawing.Image)(resources.GetObject("resource.FocusImage5")));
            this.mozItemBulletGraph.Images.Normal = 5;
            this.mozItemBulletGraph.Images.NormalImage = ((System.Drawing.Image)(resources.GetObject("resource.NormalImage5")));
            this.mozItemBulletGraph.Images.Selected = 5;
            this.mozItemBulletGraph.Images.SelectedImage = ((System.Drawing.Image)(resources.GetObject("resource.SelectedImage5")));
            this.mozItemBulletGraph.Location = new System.Drawing.Point(2, 132);
            this.mozItemBulletGraph.Name = "mozItemBulletGraph";
            this.mozItemBulletGraph.Size = new System.Drawing.Size(182, 24);
            this.mozItemBulletGraph.TabIndex = 8;
            this.mozItemBulletGraph.Tag = "BulletGraph";
            this.mozItemBulletGraph.Text = "Bullet Graph";
            this.mozItemBulletGraph.TextAlign = Pabo.MozBar.MozTextAlign.Right;
            // 
            // checkBoxMonochrome
            // 
            this.checkBoxMonochrome.AutoSize = true;
            this.checkBoxMonochrome.Location = new System.Drawing.Point(14, 243);
            this.checkBoxMonochrome.Name = "checkBoxMonochrome";
            this.checkBoxMonochrome.Size = new System.Drawing.Size(180, 17);
            this.checkBoxMonochrome.TabIndex = 7;
            this.checkBoxMonochrome.Text = "Insert &monochrome chart formula";
            this.toolTip1.SetToolTip(this.checkBoxMonochrome, "Use monochrom formulas if you want to publish your worksheet to Excel Services.");
            this.checkBoxMonochrome.UseVisualStyleBackColor = true;
            this.checkBoxMonochrome.Visible = false;
            // 
            // ChooseChartTypeDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(210, 211);
            this.Controls.Add(this.checkBoxMonochrome);
            this.Controls.Add(this.mozPaneCategory);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseChartTypeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chart Type";
            this.Load += new System.EventHandler(this.ChooseChartTypeDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mozPaneCategory)).EndInit();
            this.mozPaneCategory.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

        #region Public Access Methods

        SparkRenderer sparkChartRenderer = null;

        public SparkRenderer SparkChartRenderer
        {
            get
            {
                return sparkChartRenderer;
            }
        }

        /// <summary>
        /// Overwritten from the checkbox on every item selection, OK click and double-click, so
        /// setting Monochrome before showing the dialog neither ticks the checkbox nor survives a
        /// selection.
        /// </summary>
        private bool monochrome_ = false;

        public bool Monochrome
        {
            get
            {
                return monochrome_;
            }
            set
            {
                monochrome_ = value;
            }
        }

        public enum ChartFormatTypeType
        {
            ColoredChart,
            MonochromeChart,
            MonochromeChartAndColoredChart
        }

        /// <summary>
        /// The default allows both formats, which makes the Load handler show the checkbox and
        /// enlarge the form.
        /// </summary>
        ChartFormatTypeType chartFormatType_ = ChartFormatTypeType.MonochromeChartAndColoredChart;
        public ChartFormatTypeType ChartFormatType
        {
            get
            {
                return chartFormatType_;
            }
            set
            {
                chartFormatType_ = value;
            }
        }

        /// <summary>
        /// Declaration order differs from the pane order (Bar and Pie are swapped), so enum values
        /// must not be used as pane indexes.
        /// </summary>
        public enum ChartTypeType
		{
            SparkColumns,
            SparkLine,
            SparkWinLose,
            SparkBar,
            SparkPie,
			BulletGraph
		};

		/// <summary>
		/// With this default and no caller override, pane item 0 (Micro Columns) is preselected on
		/// load.
		/// </summary>
		ChartTypeType chartType_=ChartTypeType.SparkColumns;
		public ChartTypeType ChartType
		{
			get
			{
				return chartType_;
			}
			set
			{
				chartType_=value;
			}
		}
        #endregion 
        /// <summary>
        /// The Tag strings assigned in InitializeComponent are the only link between a pane item
        /// and a chart type; a Tag that SelectChart does not know leaves chartType_ unchanged.
        /// </summary>
        private void mozPaneCategory_ItemSelected(object sender, Pabo.MozBar.MozItemEventArgs e)
        {
            SelectChart(e.MozItem.Tag.ToString());
        }

        /// <summary>
        /// An unmatched tag changes neither chartType_ nor the checkbox's Enabled state, but
        /// monochrome_ is still refreshed at the end.
        /// </summary>
        private void SelectChart(string tagChartType)
        {

            switch (tagChartType)
            {
                case "SparkColumns":
                    chartType_ = ChartTypeType.SparkColumns;
                    checkBoxMonochrome.Enabled = true;
                    break;

                case "SparkLine":
                    chartType_ = ChartTypeType.SparkLine;
                    checkBoxMonochrome.Enabled = true;
                    break;

                case "SparkWinLose":
                    chartType_ = ChartTypeType.SparkWinLose;
                    checkBoxMonochrome.Enabled = true;
                    break;

                case "SparkPie":
                    chartType_ = ChartTypeType.SparkPie;
                    checkBoxMonochrome.Enabled = true;
                    break;

                case "SparkBar":
                    chartType_ = ChartTypeType.SparkBar;
                    checkBoxMonochrome.Enabled = true;
                    break;
                
                case "BulletGraph":
                    chartType_ = ChartTypeType.BulletGraph;
                    // Disabling the checkbox keeps its Checked value, so Monochrome can still read
                    // true after BulletGraph is chosen.
                    checkBoxMonochrome.Enabled = false;
                    break;
            }

            this.monochrome_ = checkBoxMonochrome.Checked;

        }

        /// <summary>
        /// buttonOK has DialogResult OK, so the form closes after this handler; reading the
        /// checkbox here captures a tick made after the last item selection.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.monochrome_ = checkBoxMonochrome.Checked;
        }

        /// <summary>
        /// Lets a double-click accept the choice without the OK button; because the handler sets
        /// DialogResult to OK before closing, ShowDialog returns OK.
        /// </summary>
        private void mozPaneCategory_ItemDoubleClick(object sender, Pabo.MozBar.MozItemClickEventArgs e)
        {
            this.monochrome_ = checkBoxMonochrome.Checked;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

            this.Close();

        }


        /// <summary>
        /// The pane's ImageList supplies the per-item icons, whose Normal, Focus and Selected
        /// indexes refer to the key order set in InitializeComponent, not to the item order.
        /// </summary>
        private System.Windows.Forms.ImageList imageListCategories;
        private Pabo.MozBar.MozPane mozPaneCategory;
        private MozItem mozItemColumns;
        private MozItem mozItemLine;
        private MozItem mozItemWinLose;
        private MozItem mozItemBar;
        private MozItem mozItemPie;
        private System.Windows.Forms.CheckBox checkBoxMonochrome;
        private System.Windows.Forms.ToolTip toolTip1;
        private MozItem mozItemBulletGraph;

        
        

    }
}
