/*
 * Implements an Excel COM add-in that turns worksheet formulas into in-cell micro charts drawn
 * with special fonts. When Excel connects it, OnConnection sets up logging, keeps the Excel
 * application in a static field, publishes this instance through the COMAddIn object and checks
 * the licence; OnStartupComplete then builds the toolbar and hooks sheet calculation. Chart
 * formulas call the Spark*, Colored* and BulletGraph methods, which parse a '#'-separated value
 * list, build a renderer and register it in a static dictionary keyed by chart address, raising a
 * dirty flag. On each SheetCalculate, CalculateCharts writes the pending chart texts, fonts and
 * character colours into the cells, keeps a snapshot for Convert and address lookups, and empties
 * the dictionary.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using Extensibility;
using Microsoft.Office.Core;
using Office=Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;
using Licensing;
using SparkLinerTutorial;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;

namespace SparkLiner
{
	[GuidAttribute("AB87572F-C555-4594-8B36-E49FE8E45D6E"), ProgId("SparkLiner.Connect"), ClassInterface(ClassInterfaceType.AutoDual)]
	public partial class Connect : IDTExtensibility2
	{
        /// <summary>
        /// Culture that was current when the add-in connected; ValueListStringToDoubleArray parses
        /// list items with its number format, so a comma-decimal culture reads "2,5" as 2.5.
        /// </summary>
        public static CultureInfo excelCulture;

        /// <summary>
        /// The add-in's command bar, set by InitExcelUI and again by Close, which saves its
        /// geometry, deletes it and nulls this field.
        /// </summary>
        private Office.CommandBar toolbar = null;
		private Office.CommandBarButton cmdWizard = null;
        private Office.CommandBarButton cmdConvert = null;
        private Office.CommandBarButton cmdDesignMode = null;
		/// <summary>
		/// Missing.Value stands for an omitted optional COM argument, as in the 30 trailing
		/// arguments passed to Application.Run.
		/// </summary>
		private object missing = Missing.Value;
        /// <summary>
        /// Shared by all static members and by the instance wrapper ExcelApplication2; it stays
        /// null until OnConnection assigns it.
        /// </summary>
        private static Excel.Application excelApplication = null;
        /// <summary>
        /// Basic until Init maps the verified licence; in Basic the Colored* and BulletGraph
        /// formulas return a notice instead of a chart.
        /// </summary>
        private static ChooseEditionDialog.EditionType editionType = ChooseEditionDialog.EditionType.Basic;
        /// <summary>
        /// Seventeen slots exchanged with FormatChartDialog through get_/set_FormulaParameters; an
        /// index outside 0 to 16 throws IndexOutOfRangeException.
        /// </summary>
        private string[] formulaParameters = new string[17];

        /// <summary>
        /// Renderers waiting to be drawn, keyed by the chart cell address passed to the formula; a
        /// later formula for the same address replaces the earlier renderer. CalculateCharts
        /// empties it after each drawing pass.
        /// </summary>
        private static SerializableDictionary<string, SparkFormattedRenderer> formattedRenderers = new SerializableDictionary<string, SparkFormattedRenderer>();
        internal static SerializableDictionary<string, SparkFormattedRenderer> FormattedRenderers
        {
            get { return Connect.formattedRenderers; }
            set { Connect.formattedRenderers = value; }
        }

        /// <summary>
        /// Copy of formattedRenderers taken by CalculateCharts just before drawing; it outlives the
        /// clear at the end of that pass and is what cmdConvert_Click and
        /// FormulaAddressFromChartAddress search.
        /// </summary>
        private static SerializableDictionary<string, SparkFormattedRenderer> formattedRenderersCache = new SerializableDictionary<string, SparkFormattedRenderer>();
        /// <summary>
        /// Collects entries whose renderer was not Calculated or whose address did not resolve;
        /// ClearFormattedRenderers removes these keys from formattedRenderers and then empties it.
        /// </summary>
        private static Dictionary<string, SparkFormattedRenderer> formattedRenderersToDelete = new Dictionary<string, SparkFormattedRenderer>();
        
        private class UndoValue
        {
            public object value;
            public string font;
            public string address;
            public UndoValue()
            {
            }
        }
        
        /// <summary>
        /// File listener created by InitLogFile when tracing is switched on in the registry.
        /// </summary>
        private TextWriterTraceListener textListener;
        /// <summary>
        /// Starts true; formula methods set it after registering a renderer and CalculateCharts
        /// clears it at the end of a pass, returning at once while it is false.
        /// </summary>
        private static bool formattedRenderersDirty = true;
        /// <summary>
        /// True while CalculateCharts walks the renderers; the Colored* and BulletGraph methods
        /// then return their placeholder text without building a renderer, so nothing is added to
        /// the dictionary being enumerated.
        /// </summary>
        private static bool isInRenderMode_ = false;

        /// <summary>
        /// Set by Init when the licence check yields neither a private nor a free licence;
        /// InitExcelUI then builds no toolbar and hooks no event.
        /// </summary>
        private bool InitCancelled = false;


        /// <summary>
        /// Toggled by cmdDesignMode_Click; while true, colored formulas return a notice,
        /// CalculateCharts discards all pending renderers and the wizard refuses to run.
        /// </summary>
        private static bool isInDesignMode_ = false;
        /// <summary>
        /// Read from the registry by InitLogFile; every Trace.WriteLineIf call in this class is
        /// gated by it.
        /// </summary>
        private static bool traceEnabled = false;

		public Connect()
		{
			Trace.WriteLineIf(TraceEnabled, "Connect::Connect - Begin");
		}

        /// <summary>
        /// SheetCalculate handler hooked by InitExcelUI; the sheet argument is ignored and one
        /// drawing pass runs over all pending renderers.
        /// </summary>
        public void ExcelCalculate_EventHandler(object sheet)
        {
            CalculateCharts();
        }

        /// <summary>
        /// Draws the pending charts: snapshots the renderers into the cache, turns off screen
        /// updating, events and automatic calculation, then for each renderer whose cell lies on
        /// the active sheet writes the chart text, the renderer's font and per-character
        /// formatting. Afterwards the settings are restored, the dirty flag is cleared and the
        /// dictionary emptied, so a repeat call does nothing until a formula registers a renderer
        /// again. Any exception reaching the outer catch is only logged.
        /// </summary>
        public void CalculateCharts()
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::CalculateCharts - Begin");
            try
            {
                // Nothing to draw, or nothing registered since the last pass.
                if (formattedRenderers.Count == 0 || Connect.formattedRenderersDirty == false)
                    return;

                // In design mode the pending charts are dropped without drawing, snapshot
                // included, so Convert and address lookups find nothing.
                if (IsInDesignMode2)
                {
                    formattedRenderers.Clear();
                    formattedRenderersCache.Clear();
                    return;
                }

                // The cache is rebuilt from scratch each pass so it holds exactly the renderers of
                // this pass.
                formattedRenderersCache.Clear();
                foreach (KeyValuePair<string, SparkFormattedRenderer> keyValue in formattedRenderers)
                    formattedRenderersCache.Add(keyValue.Key, keyValue.Value);

                int count = 0;

                ExcelApplication.ScreenUpdating = false;

                // The calculation mode is saved so it can be restored after the loop; manual
                // calculation and disabled events keep the cell writes below from starting new
                // calculations or raising SheetCalculate back into this method.
                Excel.XlCalculation calculation = ExcelApplication.Calculation;
                ExcelApplication.Calculation = Excel.XlCalculation.xlCalculationManual;
                ExcelApplication.EnableEvents = false;

                int maxCount = formattedRenderers.Count;

                foreach (KeyValuePair<string, SparkFormattedRenderer> keyValue in formattedRenderers)
                {
                    // Progress text: with maxCount 8 and count 3 the ratio 0.375 is shown as 37.5%
                    // by the "{0:0.0%}" format.
                    ExcelApplication.StatusBar =
                        "Calculate MicroCharts: " + string.Format("{0:0.0%}", ((double)count / maxCount));

                    // Set on every iteration and cleared only after the loop.
                    isInRenderMode_ = true;
                    // A chart sheet gives null here, so no chart is drawn on it.
                    Excel.Worksheet worksheet = ExcelApplication.ActiveSheet as Excel.Worksheet;
                    Excel.Workbook workbook = ExcelApplication.ActiveWorkbook;
                    Excel.Range chartRange;

                    // An address Excel cannot resolve throws COMException; the chart is then
                    // treated as missing.
                    try
                    {
                        chartRange = ExcelApplication.get_Range(keyValue.Value.ChartAddress, Missing.Value);
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                        chartRange = null;
                    }

                    // Unresolved or not yet calculated entries are queued for
                    // ClearFormattedRenderers; the ContainsKey check keeps a repeated key from
                    // throwing on Add.
                    if (keyValue.Value.Calculated == false ||
                        chartRange == null)
                    {
                        if (!formattedRenderersToDelete.ContainsKey(keyValue.Key))
                            formattedRenderersToDelete.Add(keyValue.Key, keyValue.Value);
                    }

                    // Only renderers whose cell is on the active worksheet and that are marked
                    // Calculated get drawn; Calculated is reset as soon as drawing starts.
                    if (chartRange != null &&
                        chartRange.Worksheet == worksheet &&
                        keyValue.Value.Calculated)
                    {
                        keyValue.Value.Calculated = false;

                        ExcelApplication.ScreenUpdating = false;
                        ExcelApplication.Calculation = Excel.XlCalculation.xlCalculationManual;

                        // Errors while formatting one chart are swallowed, so the loop goes on
                        // with the next renderer.
                        try
                        {
                            // Monochrome renderers already returned their chart text as the
                            // formula result, so only the font is changed for them; for the others
                            // the text is written here into ChartAddress, and texts of 1024
                            // characters or more are replaced by SparkRenderer.Error.
                            if (keyValue.Value.Monochrome == false)
                            {
                                if (keyValue.Value.ChartString.Length >= 1024)
                                    chartRange.Value2 = SparkRenderer.Error;
                                else
                                   chartRange.Value2 = keyValue.Value.ChartString;

                                // The whole cell gets colour index 0 before the formatters colour
                                // individual character runs.
                                if (keyValue.Value.Formatters.Count != 0)
                                    chartRange.Font.ColorIndex = 0;
                            }

                            // The font is chosen by the renderer's full type name; a renderer type
                            // not listed keeps the cell's current font.
                            switch (keyValue.Value.GetType().ToString())
                            {
                                case "SparkLiner.SparkLineRenderer":
                                    chartRange.Font.Name = SparkLineRenderer.FontName;
                                    break;
                                case "SparkLiner.SparkColumnsRenderer":
                                    chartRange.Font.Name = SparkColumnsRenderer.FontName;
                                    break;
                                case "SparkLiner.SparkBarRenderer":
                                    chartRange.Font.Name = SparkBarRenderer.FontName;
                                    break;
                                case "SparkLiner.BulletGraphRenderer":
                                    chartRange.Font.Name = BulletGraphRenderer.FontName;
                                    break;
                                case "SparkLiner.SparkPieRenderer":
                                    chartRange.Font.Name = SparkPieRenderer.FontName;
                                    break;
                                case "SparkLiner.SparkWinLoseRenderer":
                                    chartRange.Font.Name = SparkWinLoseRenderer.FontName;
                                    break;
                            }

                            // Each formatter covers a run of characters; From 3 and Length 2, for
                            // example, affect characters 3 and 4 of the cell text. A ColorIndex of
                            // -1 leaves the colour alone, and data-label runs also get their own
                            // font name and size.
                            foreach (StringFormatter formatter in keyValue.Value.Formatters)
                            {
                                if (formatter.ColorIndex != -1)
                                {
                                    chartRange.get_Characters(formatter.From, formatter.Length).Font.ColorIndex = formatter.ColorIndex;
                                }
                                if (formatter.IsDataLabel == true)
                                {
                                    chartRange.get_Characters(formatter.From, formatter.Length).Font.Name = formatter.FontName;
                                    chartRange.get_Characters(formatter.From, formatter.Length).Font.Size = formatter.FontSize;
                                }
                            }
                        }
                        catch (System.Runtime.InteropServices.COMException) { }
                        catch (Exception)
                        {
                        }
                    }
                    count ++;
                }
                // Setting StatusBar to false hands the status bar back to Excel; the saved
                // calculation mode is restored next.
                ExcelApplication.StatusBar = false;
                isInRenderMode_ = false;
                ExcelApplication.Calculation = calculation;
                ExcelApplication.EnableEvents = true;
                ExcelApplication.ScreenUpdating = true;
                // Clearing the flag and the dictionary ends the pass; the drawn renderers stay
                // reachable through formattedRenderersCache.
                Connect.formattedRenderersDirty = false;

                formattedRenderers.Clear();
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TraceEnabled, ex.ToString());
            }
        }

		/// <summary>
		/// Toggles the shared design-mode flag and sets the button caption to match; formulas see
		/// the new state on their next evaluation.
		/// </summary>
		public void cmdDesignMode_Click(Microsoft.Office.Core.CommandBarButton barButton, ref bool someBool)
		{
			Trace.WriteLineIf(TraceEnabled, "Connect::cmdDesignMode_Click - Begin");

            if (Connect.isInDesignMode_)
            {
                this.cmdDesignMode.Caption = "Design Mode";
                Connect.isInDesignMode_ = false;
            }
            else
            {
                this.cmdDesignMode.Caption = "Exit Design Mode";
                Connect.isInDesignMode_ = true;
            }
        }

        /// <summary>
        /// Convert button. For FontCharts it only runs the macro that removes the add-in's
        /// formulas; otherwise it recalculates everything, draws the charts, replaces each drawn
        /// chart cell of the active workbook with a transparent bitmap picture of it and then
        /// removes the formulas. Calculation mode, events and screen updating are restored in the
        /// finally block.
        /// </summary>
        public void cmdConvert_Click(Microsoft.Office.Core.CommandBarButton barButton, ref bool someBool)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::cmdConvert_Click - Begin");
            
            // Without an open workbook there is nothing to convert, so a warning is shown instead
            // of the dialog.
            if (ExcelApplication.ActiveWorkbook == null)
            {
                UnhandledExceptionManager.HandledExceptionManager.MessageBox("No workbook is open.", "You can not convert a chart workbook.", "Open a workbook or create a new workbook.",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, UnhandledExceptionManager.HandledExceptionManager.UserErrorDefaultButton.Button1);
            }
            else
            {
                CreateChartDialog dialog = new CreateChartDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Excel.XlCalculation calculation = ExcelApplication.Calculation;
                    try
                    {
                        ExcelApplication.ScreenUpdating = true;
                        ExcelApplication.EnableEvents = false;
                        ExcelApplication.Calculation = Excel.XlCalculation.xlCalculationManual;

                        if (dialog.ConversionType == CreateChartDialog.ConversionTypeType.FontCharts)
                        {
                            // Application.Run takes the macro name plus 30 optional arguments,
                            // each passed here as Missing.Value.
                            ExcelApplication.Run("MicroCharts.xla!RemoveSparkLinerFormulas",
                                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                                missing, missing, missing, missing, missing, missing);
                        }
                        else
                        {
                            // A full rebuild re-evaluates every formula, so each chart formula
                            // registers its renderer again; CalculateCharts then draws them and
                            // leaves them in formattedRenderersCache, which the loop below walks.
                            ExcelApplication.CalculateFullRebuild();
                            CalculateCharts();

                            Microsoft.Office.Interop.Excel.Range chartRange;
                            // The active cell is remembered so the user's position can be restored
                            // after sheets are activated one by one.
                            Microsoft.Office.Interop.Excel.Range currentRange = ExcelApplication.ActiveCell;
                            foreach (KeyValuePair<string, SparkFormattedRenderer> keyValue in formattedRenderersCache)
                            {
                                try
                                {
                                    chartRange = ExcelApplication.get_Range(keyValue.Value.ChartAddress, Missing.Value);
                                }
                                catch (System.Runtime.InteropServices.COMException)
                                {
                                    chartRange = null;
                                }
                                if (chartRange != null)
                                {
                                    // Only non-empty chart cells in the active workbook become
                                    // pictures; the sheet is activated first because a range can
                                    // only be selected on the active sheet.
                                    if (chartRange.Value2 != null && chartRange.Value2.ToString() != "" && chartRange.Worksheet.Parent == ExcelApplication.ActiveWorkbook)
                                    {
                                        chartRange.Worksheet.Activate();
                                        chartRange.Select();

                                        ((Microsoft.Office.Interop.Excel.Range)ExcelApplication.Selection).CopyPicture(Microsoft.Office.Interop.Excel.XlPictureAppearance.xlScreen, Microsoft.Office.Interop.Excel.XlCopyPictureFormat.xlBitmap);

                                        // The copied bitmap is pasted with the chart cell as
                                        // destination, so its top-left corner lands in that cell.
                                        chartRange.Worksheet.Paste(chartRange, Missing.Value);

                                        Microsoft.Office.Interop.Excel.Shape shape = null;
                                        // The pasted picture is found by comparing each shape's
                                        // top-left cell with the chart cell as full external
                                        // absolute A1 addresses; the first match is taken.
                                        foreach (Microsoft.Office.Interop.Excel.Shape currentShape in chartRange.Worksheet.Shapes)
                                        {
                                            if (currentShape.TopLeftCell.get_Address(true, true, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, true, Microsoft.Office.Interop.Excel.XlReferenceType.xlAbsolute) ==
                                                chartRange.get_Address(true, true, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, true, Microsoft.Office.Interop.Excel.XlReferenceType.xlAbsolute))
                                            {
                                                shape = currentShape;
                                                break;
                                            }
                                        }
                                        if (shape != null)
                                        {
                                            shape.Select(Missing.Value);
                                            // Only a Picture gets a transparent background keyed
                                            // to the cell's interior colour, which comes back as a
                                            // double and is narrowed to int; the cell text is then
                                            // cleared so only the picture shows.
                                            if (ExcelApplication.Selection is Microsoft.Office.Interop.Excel.Picture)
                                            {
                                                ((Microsoft.Office.Interop.Excel.Picture)ExcelApplication.Selection).ShapeRange.PictureFormat.TransparentBackground = Microsoft.Office.Core.MsoTriState.msoTrue;
                                                ((Microsoft.Office.Interop.Excel.Picture)ExcelApplication.Selection).ShapeRange.PictureFormat.TransparencyColor = (int)(double)chartRange.Interior.Color;
                                                chartRange.Value2 = "";
                                            }
                                        }
                                    }
                                }
                            }
                            // With the pictures in place the macro strips the add-in's formulas,
                            // the snapshot is dropped and the original cell is selected again.
                            ExcelApplication.Run("MicroCharts.xla!RemoveSparkLinerFormulas",
                                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                                missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing,
                                missing, missing, missing, missing, missing, missing);

                             formattedRenderersCache.Clear();
                             currentRange.Worksheet.Activate();
                             currentRange.Select();
                        }
                    }
                    catch (System.Runtime.InteropServices.COMException ex)
                    {
                        Trace.WriteLineIf(TraceEnabled, ex.ToString());
                    }
                    finally
                    {
                        // These settings are restored also when an exception occurred.
                        ExcelApplication.Calculation = calculation;
                        ExcelApplication.EnableEvents = true;
                        ExcelApplication.ScreenUpdating = true;
                    }
                }
            }
        }

		/// <summary>
		/// Runs the chart wizard macro, refusing with a warning when no workbook is open or design
		/// mode is on.
		/// </summary>
		public void cmdWizard_Click(Microsoft.Office.Core.CommandBarButton barButton, ref bool someBool)
		{
			Trace.WriteLineIf(TraceEnabled, "Connect::cmdWizard_Click - Begin");

			if (ExcelApplication.ActiveWorkbook == null)
			{
				UnhandledExceptionManager.HandledExceptionManager.MessageBox("No workbook is open.", "You can not insert a chart.", "Open a workbook or create a new workbook.",
					MessageBoxButtons.OK, MessageBoxIcon.Warning, UnhandledExceptionManager.HandledExceptionManager.UserErrorDefaultButton.Button1);
			}
            else if (this.IsInDesignMode2)
            {
                UnhandledExceptionManager.HandledExceptionManager.MessageBox("Designer mode is active.", "You can not insert a chart when the designer mode is active.", "Disable the designer mode and insert a chart.",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, UnhandledExceptionManager.HandledExceptionManager.UserErrorDefaultButton.Button1);
            }
            else
            {
                ExcelApplication.Run("MicroCharts.xla!ShowChartWizard",
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, 
                    missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, missing, 
                    missing, missing, missing, missing, missing, missing);
            }
		}

        /// <summary>
        /// Opens the palette editor against the shared Excel application; the dialog result is not
        /// used.
        /// </summary>
        public void cmdColorPicker_Click(Microsoft.Office.Core.CommandBarButton barButton, ref bool someBool)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::cmdColorPicker_Click - Begin");
            if (ExcelApplication.ActiveWorkbook == null)
            {
                UnhandledExceptionManager.HandledExceptionManager.MessageBox("No workbook is open.", "You can not edit the color palette", "Open a workbook or create a new workbook.",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, UnhandledExceptionManager.HandledExceptionManager.UserErrorDefaultButton.Button1);
            }
            else
            {
                ColorPickerDialog dialog = new ColorPickerDialog();
                dialog.SetExcelApplication(excelApplication);
                dialog.ShowDialog();
            }
        }

        public static bool TraceEnabled
        {
            get { return Connect.traceEnabled; }
            set { Connect.traceEnabled = value; }
        }

        public static bool FormattedRenderersDirty
        {
            get { return Connect.formattedRenderersDirty; }
            set { Connect.formattedRenderersDirty = value; }
        }

        /// <summary>
        /// Lets other classes see whether a drawing pass is running.
        /// </summary>
        public static bool IsInRenderMode
        {
            get { return Connect.isInRenderMode_; }
            set { Connect.isInRenderMode_ = value; }
        }

        public static Excel.Application ExcelApplication
        {
            get { return Connect.excelApplication; }
            set { Connect.excelApplication = value; }
        }

        /// <summary>
        /// Instance wrapper over the same static field as ExcelApplication; static members are not
        /// part of the AutoDual class interface, so COM callers reach the application through this
        /// one.
        /// </summary>
        public Excel.Application ExcelApplication2
        {
            get { return Connect.excelApplication; }
            set { Connect.excelApplication = value; }
        }

        public static ChooseEditionDialog.EditionType EditionType
        {
            get { return Connect.editionType; }
            set { Connect.editionType = value; }
        }

        /// <summary>
        /// Read-only instance view of the design-mode flag for the same reason; IsInDesignMode
        /// below is the static, settable form.
        /// </summary>
        public bool IsInDesignMode2
        {
            get { return Connect.isInDesignMode_; }
        }

        public static bool IsInDesignMode
        {
            get { return Connect.isInDesignMode_; }
            set { Connect.isInDesignMode_ = value; }
        }

        /// <summary>
        /// Excel's own setting: suppressing the update-links prompt is the inverse of
        /// AskToUpdateLinks.
        /// </summary>
        public static bool SuppressUpdateLinks
        {
            get { return !ExcelApplication.AskToUpdateLinks; }
            set { ExcelApplication.AskToUpdateLinks = !value; }
        }

        /// <summary>
        /// Toolbar settings are kept where Setup/RegisterApplication.WriteLocalRegistryKeys writes
        /// them, one key per application, as the strings "True" and "False"; a missing value reads
        /// as true.
        /// </summary>
        private static string ToolbarRegistryKey(string app)
        {
            return string.Concat(@"HKEY_CURRENT_USER\Software\MeldeTra Systems\", "MicroCharts", "\\", "3.0.0", "\\", app, "Toolbar");
        }

        /// <summary>
        /// Registry.GetValue returns the "True" default when the value is missing and null when the
        /// key is missing, which ?? also maps to "True"; text other than True or False, in any
        /// letter case, makes Convert.ToBoolean throw FormatException.
        /// </summary>
        public static bool ShowImageAndText
        {
            get { return Convert.ToBoolean(Registry.GetValue(ToolbarRegistryKey("Excel"), "ShowImageAndText", "True") ?? "True"); }
            set { Registry.SetValue(ToolbarRegistryKey("Excel"), "ShowImageAndText", value.ToString()); }
        }

        /// <summary>
        /// Same reading rule per button: for app "Excel" and name "Wizard" the value
        /// "TolbarButtonWizard" is read from the key whose last part is "ExcelToolbar".
        /// </summary>
        public static bool GetToolbarButtonState(string app, string name)
        {
            return Convert.ToBoolean(Registry.GetValue(ToolbarRegistryKey(app), "TolbarButton" + name, "True") ?? "True");
        }

        /// <summary>
        /// Stores the state as the string "True" or "False", the form the getter parses.
        /// </summary>
        public static void SetToolbarButtonState(string app, string name, bool state)
        {
            Registry.SetValue(ToolbarRegistryKey(app), "TolbarButton" + name, state.ToString());
        }

        /// <summary>
        /// Excel's Version is a string such as "12.0"; invariant culture makes the dot the decimal
        /// separator in every locale, so "11.0" gives 11 and false.
        /// </summary>
        public static bool IsExcelVersionGreaterOrEqual12()
        {
            return Convert.ToDouble(ExcelApplication.Version, CultureInfo.InvariantCulture) >= 12;
        }

        public void UndoSparkLinerCharts()
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::UndoSparkLinerCharts - Begin");
        }

        /// <summary>
        /// Removes the keys queued by CalculateCharts, then empties the queue so each key is
        /// removed once.
        /// </summary>
        public void ClearFormattedRenderers()
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::ClearFormattedRenderers - Begin");
            foreach (KeyValuePair<string, SparkFormattedRenderer> keyValue in formattedRenderersToDelete)
            {
                formattedRenderers.Remove(keyValue.Key);
            }
            formattedRenderersToDelete.Clear();
        }

		/// <summary>
		/// Runs from OnConnection: installs the unhandled-exception handler, sets the chart size
		/// limit, maps the licence to an edition and may show the tutorial. A licence that is
		/// neither private nor free sets InitCancelled and returns before the tutorial; any
		/// exception is logged and leaves the rest of the setup undone.
		/// </summary>
		public void Init()
		{
			Trace.WriteLineIf(TraceEnabled, "Connect::Init - Begin");

            InitCancelled = false;

            try
            {
                UnhandledExceptionManager.UnhandledExceptionManager.AddHandler(false);
                UnhandledExceptionManager.UnhandledExceptionManager.SendMailTo = "info@meldetrasystems.example";
                UnhandledExceptionManager.HandledExceptionManager.SendMailTo = "info@meldetrasystems.example";

                Application.EnableVisualStyles();

                // 1024, the same length at which CalculateCharts replaces chart text with
                // SparkRenderer.Error.
                SparkRenderer.MaxChartSize = 1024;

                Licensing.License license = new License();
                LicenceType licenceType = license.verifyLicense(false);
                // Both private licence kinds unlock Professional; Free gives Basic.
                if (licenceType == LicenceType.PrivateFromMeldeTra ||
                    licenceType == LicenceType.PrivateFromInternet)
                {
                    editionType = ChooseEditionDialog.EditionType.Professional;
                }
                else if (licenceType == LicenceType.Free)
                {
                    editionType = ChooseEditionDialog.EditionType.Basic;
                }
                else
                {
                    InitCancelled = true;
                    return;
                }
                // The tutorial opens by default; CreateSubKey creates the key if absent, and the
                // value is read as an int, so 1 opens it and any other number keeps it closed. A
                // value of another type throws on the cast, is logged and leaves the default.
                bool openTutorial = true;
                RegistryKey subKey = Registry.CurrentUser.CreateSubKey(string.Concat("Software\\MeldeTra Systems\\", "MicroCharts", "\\", "1.0.0", @"\Tutorial"));
                try
                {
                    object value = subKey.GetValue("OpenTutorialOnStartup");
                    if (value != null)
                    {
                        openTutorial = (int)value == 1;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLineIf(TraceEnabled, ex.ToString());
                }
                finally
                {
                    // The key is closed even when reading failed.
                    subKey.Close();
                }

                if (openTutorial)
                {
                    SparkLinerTutorial.Tutorial tutorial = new Tutorial();
                    tutorial.TutorialCalledFromExcelAddIn = true;
                    tutorial.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TraceEnabled, ex.ToString());
            }
		}

		/// <summary>
		/// Called from OnBeginShutdown. Saves the toolbar's visibility, position, size and row
		/// index to the registry, then deletes the toolbar; InitExcelUI reads the layout back on
		/// the next start. If the toolbar cannot be found nothing is saved and the error is only
		/// logged.
		/// </summary>
		public void Close()
		{
			Trace.WriteLineIf(TraceEnabled, "Connect::Close - Begin");

            RegistryKey toolbarRegistrykey = Registry.CurrentUser.CreateSubKey(string.Concat("Software\\MeldeTra Systems\\", "MicroCharts", "\\", "1.0.0", @"\Toolbar"));
            Office.CommandBars commandBars = (Office.CommandBars)ExcelApplication.CommandBars;

            try
            {
                toolbar = commandBars["MicroCharts"];
                int left = toolbar.Left;
                int top = toolbar.Top;
                int width = toolbar.Width;
                int height = toolbar.Height;
                int rowIndex = toolbar.RowIndex;
                Office.MsoBarPosition position = toolbar.Position;
                bool visible = toolbar.Visible;

                // RegistryKey.SetValue stores the bool as the string "True" or "False" and the
                // ints as DWORDs; InitExcelUI parses both kinds with Convert.
                toolbarRegistrykey.SetValue("Visible", visible);
                toolbarRegistrykey.SetValue("Left", left);
                toolbarRegistrykey.SetValue("Top", top);
                toolbarRegistrykey.SetValue("Width", width);
                toolbarRegistrykey.SetValue("Height", height);
                toolbarRegistrykey.SetValue("Position", (int)position);
                toolbarRegistrykey.SetValue("RowIndex", rowIndex);

                toolbar.Delete();
            }
            catch (Exception ex)
            {
                Trace.WriteLineIf(TraceEnabled, ex.ToString());
            }
            finally
            {
                toolbarRegistrykey.Close();
                toolbarRegistrykey = null;
            }

            toolbar = null;
            Trace.Flush();
		}

        /// <summary>
        /// Removes any existing toolbar with the add-in's bar name; a missing toolbar throws and is
        /// silently ignored, so InitExcelUI can call this unconditionally.
        /// </summary>
        public void DeleteToolbar()
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::DeleteToolbar - Begin");
            
            try
            {
                Office.CommandBars commandBars = (Office.CommandBars)ExcelApplication.CommandBars;
                commandBars["MicroCharts"].Delete();
            }
            catch { }
        }

		public void OnBeginShutdown(ref System.Array custom)
		{
            Trace.WriteLineIf(TraceEnabled, "Connect::OnBeginShutdown - Begin");
		}

        /// <summary>
        /// Maps a chart cell back to the cell holding its formula. The range is rendered as a full
        /// external absolute A1 address, workbook and sheet included, and compared as a string with
        /// each cached ChartAddress; the first match gives a Range for its FormulaAddress. Returns
        /// null for a non-Range argument or no match, and the cache holds only the renderers of the
        /// last drawing pass.
        /// </summary>
        public object FormulaAddressFromChartAddress(object range)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::FormulaAddressFromChartAddress - Begin");
            if (!(range is Microsoft.Office.Interop.Excel.Range))
                return null;
            
            Microsoft.Office.Interop.Excel.Range r = (Microsoft.Office.Interop.Excel.Range)range;
            
            string addressOfRange = r.get_Address(true, true, Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, true, Microsoft.Office.Interop.Excel.XlReferenceType.xlAbsolute);

            foreach (string key in formattedRenderersCache.Keys)
            {
                SparkFormattedRenderer renderer = formattedRenderersCache[key];
                if (renderer.ChartAddress == addressOfRange)
                {
                    return ExcelApplication.get_Range(renderer.FormulaAddress, Missing.Value);
                }
            }
            return null;
        }

		/// <summary>
		/// Turns on file tracing when the Diagnostics registry value LogFile is the int 1. The log
		/// is written next to the add-in assembly with AutoFlush on, so each line reaches the file
		/// at once; if the listener cannot be created, tracing is turned off again and the listener
		/// closed.
		/// </summary>
		private void InitLogFile()
		{
			string assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

			RegistryKey key = Registry.CurrentUser.OpenSubKey(string.Concat("Software\\MeldeTra Systems\\", "MicroCharts", "\\", "1.0.0", @"\Diagnostics"));
			if (key != null)
			{
				try
				{
					// A missing key or value leaves tracing off; a non-int value throws on the
					// cast and is written to the default trace.
					object value = key.GetValue("LogFile");
					if (value != null)
						TraceEnabled = (int)value == 1;
				}
				catch (Exception ex)
				{
					Trace.WriteLine(ex.ToString());
				}
				finally
				{
					key.Close();
				}
			}

			if (traceEnabled)
			{
				try
				{
					textListener = new TextWriterTraceListener(Path.Combine(assemblyLocation, "MicroCharts.log"));
					Trace.AutoFlush = true;
					Trace.Listeners.Add(textListener);
				}
				catch (Exception ex)
				{
					traceEnabled = false;
					Trace.WriteLine(ex.ToString());
				}
				finally
				{
					// Only a failed setup closes the listener; on success it stays registered in
					// Trace.Listeners.
					if (!traceEnabled)
					{
						if (textListener != null)
							textListener.Close();
					}
				}
			}
		}

		/// <summary>
		/// Adds a temporary command bar, marked by the last Add argument, docked at the top.
		/// Returns null if Add fails; InitExcelUI deletes any bar of the same name before calling
		/// this.
		/// </summary>
		private Office.CommandBar AddToolbar(Excel.Application app, string toolbarName)
		{
            {
				Office.CommandBar commandBar = null;

				Trace.WriteLineIf(TraceEnabled, "Connect::AddToolbar - Begin");

				try
				{
					commandBar = (Office.CommandBar)( (Office.CommandBars)ExcelApplication.CommandBars).Add(
						toolbarName, 
						Office.MsoBarPosition.msoBarTop, 
						Missing.Value, 
						true);
				
					return commandBar;
				}
                catch
				{
					return null;
				}
			}
		}


		/// <summary>
		/// Adds an icon-and-caption button with a custom picture and an optional mask converted by
		/// ConvertImage. A failed image conversion is logged and the button is still returned
		/// without an image; any other failure returns null. The button is temporary and the click
		/// handler is attached before returning.
		/// </summary>
		private Office.CommandBarButton MakeANewButton(Office.CommandBar commandBar, string caption, string description, Image faceImage, Image maskImage, Office._CommandBarButtonEvents_ClickEventHandler clickHandler)
		{
			Trace.WriteLineIf(TraceEnabled, "Connect::MakeANewButton1 - Begin");

			try
			{
				Office.CommandBarButton button =  (Office.CommandBarButton)commandBar.Controls.Add(
					Office.MsoControlType.msoControlButton, 
                    Missing.Value, 
					Missing.Value, 
					Missing.Value, 
					true);
				
				button.Caption = caption;
				button.TooltipText = description;
				button.Style = Office.MsoButtonStyle.msoButtonIconAndCaption;
				try
				{
					button.Picture = ConvertImage.Convert(faceImage);
					if (maskImage != null)
						button.Mask = ConvertImage.Convert(maskImage);
				}
				catch (Exception ex) 
				{
					Trace.WriteLineIf(TraceEnabled, ex.ToString());
				}

				button.Click += clickHandler;

				return button;
			}
			catch (Exception) 
			{
				return null;
			}
		}

		/// <summary>
		/// Same as above, but the icon is one of Office's built-in faces chosen by faceId and the
		/// Temporary argument is left to its default.
		/// </summary>
		private Office.CommandBarButton MakeANewButton(Office.CommandBar commandBar, string caption, string description, int faceId, Office._CommandBarButtonEvents_ClickEventHandler clickHandler)
		{
			Trace.WriteLineIf(TraceEnabled, "Connect::MakeANewButton2 - Begin");

			try
			{
				Office.CommandBarButton button = (Office.CommandBarButton)commandBar.Controls.Add(
					Office.MsoControlType.msoControlButton, 
                    missing, 
					missing, 
					missing, 
					missing);

				button.Caption = caption;
				button.TooltipText = description;
				button.Style = Office.MsoButtonStyle.msoButtonIconAndCaption;
				button.FaceId = faceId;

				button.Click += clickHandler;

				return button;
			}
			catch (Exception) 
			{
				return null;
			}
		}

		/// <summary>
		/// Builds the MicroCharts toolbar, puts it where Close saved it, and hands the sheet
		/// calculation event to the chart drawing; nothing is done when Init was cancelled.
		/// </summary>
		private void InitExcelUI()
		{
			Trace.WriteLineIf(TraceEnabled, "Connect::InitExcelUI - Begin");

			if (InitCancelled)
				return;

			// Deleting first keeps a single add-in bar even if an earlier one survived.
			DeleteToolbar();
			toolbar = AddToolbar(ExcelApplication, "MicroCharts");
			if (toolbar == null)
				return;

			// A button that fails to build comes back as null; the colour palette button is not
			// kept in a field.
			cmdWizard = MakeANewButton(toolbar, "Chart Wizard", "Insert a chart", Properties.Resources.Icon_16x16_Wizard,
				Properties.Resources.Icon_16x16_Wizard_Mask, new Office._CommandBarButtonEvents_ClickEventHandler(cmdWizard_Click));
			cmdConvert = MakeANewButton(toolbar, "Convert", "Convert the charts of the workbook", Properties.Resources.Icon_16x16_Convert,
				null, new Office._CommandBarButtonEvents_ClickEventHandler(cmdConvert_Click));
			MakeANewButton(toolbar, "Color Palette", "Edit the color palette", Properties.Resources.Icon_16x16_Color_Palette,
				Properties.Resources.Icon_16x16_Color_Palette_Mask, new Office._CommandBarButtonEvents_ClickEventHandler(cmdColorPicker_Click));
			cmdDesignMode = MakeANewButton(toolbar, "Design Mode", "Switch the design mode on or off", 212,
				new Office._CommandBarButtonEvents_ClickEventHandler(cmdDesignMode_Click));

			// Made visible first; the saved layout below may hide it again if it was hidden at the
			// last Close.
			toolbar.Visible = true;
			RegistryKey toolbarRegistrykey = Registry.CurrentUser.OpenSubKey(string.Concat("Software\\MeldeTra Systems\\", "MicroCharts", "\\", "1.0.0", @"\Toolbar"));
			if (toolbarRegistrykey != null)
			{
				try
				{
					// The layout is restored only when a Position value exists, which Close writes
					// together with the other values.
					if (toolbarRegistrykey.GetValue("Position") != null)
					{
						toolbar.Position = (Office.MsoBarPosition)Convert.ToInt32(toolbarRegistrykey.GetValue("Position"));
						toolbar.Left = Convert.ToInt32(toolbarRegistrykey.GetValue("Left"));
						toolbar.Top = Convert.ToInt32(toolbarRegistrykey.GetValue("Top"));
						toolbar.RowIndex = Convert.ToInt32(toolbarRegistrykey.GetValue("RowIndex"));
						toolbar.Visible = Convert.ToBoolean(toolbarRegistrykey.GetValue("Visible"));
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLineIf(TraceEnabled, ex.ToString());
				}
				finally
				{
					toolbarRegistrykey.Close();
				}
			}

			// Subscribed last; from here on each sheet calculation runs CalculateCharts.
			ExcelApplication.SheetCalculate += new Excel.AppEvents_SheetCalculateEventHandler(ExcelCalculate_EventHandler);
		}

		void Extensibility.IDTExtensibility2.OnAddInsUpdate(ref Array custom)
		{
			Trace.WriteLineIf(TraceEnabled, "Connect::OnAddInsUpdate - Begin");
		}

		/// <summary>
		/// Excel's shutdown notice saves and removes the toolbar through Close.
		/// </summary>
		void Extensibility.IDTExtensibility2.OnBeginShutdown(ref Array custom)
		{
			Trace.WriteLineIf(TraceEnabled, "Connect::OnBeginShutdown - Begin");
			Close();
		}

		/// <summary>
		/// InitLogFile runs first so tracing is ready for the first log line, and hosts other than
		/// Excel are ignored. Setting COMAddIn.Object publishes this instance to VBA, which is how
		/// the chart formulas reach the methods below; the current culture is captured for number
		/// parsing before Init runs.
		/// </summary>
		void Extensibility.IDTExtensibility2.OnConnection(object app, Extensibility.ext_ConnectMode connectMode, object addInInst, ref Array custom)
		{
            InitLogFile();
			
			Trace.WriteLineIf(TraceEnabled, "Connect::OnConnection - Begin");
			
			if (!(app is Excel.Application))
				return;

			Office.COMAddIn comAddInInstance = (Office.COMAddIn)addInInst;
			comAddInInstance.Object = this;

			ExcelApplication = (Excel.Application)app;
			excelCulture = CultureInfo.CurrentCulture;
			
			Init();
		}

		void Extensibility.IDTExtensibility2.OnDisconnection(Extensibility.ext_DisconnectMode RemoveMode, ref Array custom)
		{
			Trace.WriteLineIf(TraceEnabled, "Connect::OnDisconnection - Begin");
		}

		/// <summary>
		/// The toolbar is built only after Excel finishes starting, once Init has settled
		/// InitCancelled.
		/// </summary>
		void Extensibility.IDTExtensibility2.OnStartupComplete(ref Array custom)
		{
			Trace.WriteLineIf(TraceEnabled, "Connect::OnStartupComplete - Begin");

			InitExcelUI();
		}

        /// <summary>
        /// Set by ShowChooseChartTypeDialog when the user confirms, so the caller can read the
        /// monochrome choice afterwards.
        /// </summary>
        bool monochrome_ = false;
        public bool Monochrome
        {
            get { return this.monochrome_; }
            set { this.monochrome_ = value; }
        }

        /// <summary>
        /// Indexed accessors let COM callers read and write single slots of the 17-entry array.
        /// </summary>
        public void set_FormulaParameters(string value, int i)
        {
            this.formulaParameters[i] = value;
        }

        public string get_FormulaParameters(int i)
        {
            return this.formulaParameters[i];
        }

        /// <summary>
        /// Shows the chart type dialog preset with chartType, offering the monochrome option only
        /// when allowed. Returns the chosen type as an int and records the monochrome choice, or
        /// returns -1 on cancel without touching Monochrome.
        /// </summary>
        public int ShowChooseChartTypeDialog(int chartType, bool AllowMonochromeFormula)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::ShowChooseChartTypeDialog - Begin");

            ChooseChartTypeDialog chooseChartTypeDialog = new ChooseChartTypeDialog();
            if (AllowMonochromeFormula)
                chooseChartTypeDialog.ChartFormatType = ChooseChartTypeDialog.ChartFormatTypeType.MonochromeChartAndColoredChart;
            else
                chooseChartTypeDialog.ChartFormatType = ChooseChartTypeDialog.ChartFormatTypeType.ColoredChart;

            chooseChartTypeDialog.ChartType = (ChooseChartTypeDialog.ChartTypeType)chartType;
            if (chooseChartTypeDialog.ShowDialog() == DialogResult.OK)
            {
                this.monochrome_ = chooseChartTypeDialog.Monochrome;
                return (int)chooseChartTypeDialog.ChartType;
            }
            return -1;
        }

        /// <summary>
        /// Lets FormatChartDialog edit the formula parameters; on OK the array it hands back
        /// replaces formulaParameters. Returns false without an open workbook or on cancel.
        /// </summary>
        public bool ShowFormatChartTypeDialog(int formulaType)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::ShowFormatChartTypeDialog - Begin");
            
            if (ExcelApplication.ActiveWorkbook == null)
            {
                return false;
            }
            else
            {
                FormatChartDialog formatChartDialog = new FormatChartDialog();
                
                formatChartDialog.ExcelApplication = ExcelApplication;
                formatChartDialog.FormulaParameters = this.formulaParameters;
                formatChartDialog.FormulaType = (FormatChartDialog.FormulaTypeType)formulaType;
                if (formatChartDialog.ShowDialog() == DialogResult.OK)
                {
                    this.formulaParameters = formatChartDialog.FormulaParameters;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the picked palette index, or -1 on cancel.
        /// </summary>
        public int ShowColorPickerDialog(int selectedIndex)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::ShowColorPickerDialog - Begin");
            ColorPickerDialog dialog = new ColorPickerDialog();
            dialog.SelectedIndex = selectedIndex;
            dialog.SetExcelApplication(ExcelApplication);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return dialog.SelectedIndex;
            }
            return -1;
        }

        /// <summary>
        /// Parses a '#'-separated list with the culture captured at connect. A null list yields the
        /// single value 0; each item that fails to parse becomes 0, so "" gives [0] and, in a
        /// comma-decimal culture, "1#2,5#x" gives [1, 2.5, 0].
        /// </summary>
        private bool ValueListStringToDoubleArray(out double[] values, string valueList)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::ValueListStringToDoubleArray - Begin");
            
            if (valueList == null)
            {
                values = new double[1];
                values[0] = 0.0;
                return true;
            }

            string[] valuesAsString = valueList.Split('#');
            if (valuesAsString.Rank == 0)
            {
                //No parameters -> No valid chart formula
                values = null;
                return false;
            }

            values = new double[valuesAsString.GetUpperBound(0) + 1];
            // GetUpperBound(0) + 1 equals the array length, so every item is visited.
            for (int i = 0; i != values.GetUpperBound(0) + 1; i++)
            {
                try
                {
                    values[i] = Convert.ToDouble(valuesAsString[i], Connect.excelCulture.NumberFormat);
                }
                catch
                {
                    values[i] = 0;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public int ColorPicker(int selectedColor)
        {
            return selectedColor;
        }

        /// <summary>
        /// Monochrome line chart formula: the chart text is the formula's return value. The
        /// renderer is registered under its own address before Calculate runs, with Calculated
        /// already true, so CalculateCharts sets the line font in that cell on the next pass.
        /// Minimum and Maximum are set only when flagged, otherwise the renderer's own values
        /// apply. An IndexOutOfRangeException from Calculate yields SparkRenderer.Error while the
        /// registration stays.
        /// </summary>
        public string SparkLine(string valueList,
            string chartAddressString,
            int lineType,
            int scaleFactor,
            bool hasMin,
            double min,
            bool hasMax,
            double max)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::SparkLine - Begin");
            
            SparkLineRenderer lineRenderer = new SparkLineRenderer();
            double[] values;
            if (!ValueListStringToDoubleArray(out values, valueList))
                return SparkRenderer.Error;
            
            // Chart and formula share one cell here.
            lineRenderer.ChartAddress = chartAddressString;
            lineRenderer.FormulaAddress = chartAddressString;
            lineRenderer.Calculated = true;

            if (Connect.FormattedRenderers.ContainsKey(chartAddressString))
                Connect.FormattedRenderers[chartAddressString] = lineRenderer;
            else
                Connect.FormattedRenderers.Add(chartAddressString, lineRenderer);
            Connect.FormattedRenderersDirty = true;


            lineRenderer.LineType = (SparkLineRenderer.LineTypeValues)lineType;
            lineRenderer.ScaleFactor = scaleFactor;
            if (hasMin)
                lineRenderer.Minimum = min;
            if (hasMax)
                lineRenderer.Maximum = max;
            lineRenderer.Monochrome = true;

            try
            {  
                return lineRenderer.Calculate(values);
            }
            catch (IndexOutOfRangeException)
            {
                return SparkRenderer.Error;
            }
        }

        /// <summary>
        /// Monochrome column chart, registered and returned the same way as SparkLine but without
        /// line type or scale factor.
        /// </summary>
        public string SparkColumns(string valueList,
            string chartAddressString,
            bool hasMin,
            double min,
            bool hasMax,
            double max)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::SparkColumns - Begin");
            
            SparkColumnsRenderer columnsRenderer = new SparkColumnsRenderer();
            double[] values;
            if (!ValueListStringToDoubleArray(out values, valueList))
                return SparkRenderer.Error;

            columnsRenderer.ChartAddress = chartAddressString;
            columnsRenderer.FormulaAddress = chartAddressString;
            columnsRenderer.Calculated = true;

            if (Connect.FormattedRenderers.ContainsKey(chartAddressString))
                Connect.FormattedRenderers[chartAddressString] = columnsRenderer;
            else
                Connect.FormattedRenderers.Add(chartAddressString, columnsRenderer);
            Connect.FormattedRenderersDirty = true;


            if (hasMin)
                columnsRenderer.Minimum = min;
            if (hasMax)
                columnsRenderer.Maximum = max;
            columnsRenderer.Monochrome = true;
            
            try
            {  
                return columnsRenderer.Calculate(values);
            }
            catch (IndexOutOfRangeException)
            {
                return SparkRenderer.Error;
            }
        }

        /// <summary>
        /// Monochrome win/lose chart with no range options; registration and error handling follow
        /// SparkLine.
        /// </summary>
        public string SparkWinLose(string valueList,
            string chartAddressString)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::SparkWinLose - Begin");
            
            SparkWinLoseRenderer winLoseRenderer = new SparkWinLoseRenderer();
            double[] values;
            if (!ValueListStringToDoubleArray(out values, valueList))
                return SparkRenderer.Error;
            
            winLoseRenderer.Monochrome = true;
            winLoseRenderer.ChartAddress = chartAddressString;
            winLoseRenderer.FormulaAddress = chartAddressString;
            winLoseRenderer.Calculated = true;

            if (Connect.FormattedRenderers.ContainsKey(chartAddressString))
                Connect.FormattedRenderers[chartAddressString] = winLoseRenderer;
            else
                Connect.FormattedRenderers.Add(chartAddressString, winLoseRenderer);
            Connect.FormattedRenderersDirty = true;

            try
            {  
                return winLoseRenderer.Calculate(values);
            }
            catch (IndexOutOfRangeException)
            {
                return SparkRenderer.Error;
            }
        }

        /// <summary>
        /// One-value pie: the value is wrapped in a one-element array and the first colour set to
        /// -1 before the renderer is registered and calculated as in SparkLine.
        /// </summary>
        public string SparkPie(double value,
            string chartAddressString)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::SparkPie - Begin");
            
            SparkPieRenderer pieRenderer = new SparkPieRenderer();

            double[] values = new double[1];
            values[0] = value;
            pieRenderer.Colors[0] = -1;
            pieRenderer.Monochrome = true;

            pieRenderer.ChartAddress = chartAddressString;
            pieRenderer.FormulaAddress = chartAddressString;
            pieRenderer.Calculated = true;

            if (Connect.FormattedRenderers.ContainsKey(chartAddressString))
                Connect.FormattedRenderers[chartAddressString] = pieRenderer;
            else
                Connect.FormattedRenderers.Add(chartAddressString, pieRenderer);
            Connect.FormattedRenderersDirty = true;


            try
            {  
                return pieRenderer.Calculate(values);
            }
            catch (IndexOutOfRangeException)
            {
                return SparkRenderer.Error;
            }
        }

        /// <summary>
        /// One-value bar: the value also sets Width, truncated toward zero, so 7.9 gives 7 and -2.5
        /// gives -2.
        /// </summary>
        public string SparkBar(double value,
            string chartAddressString)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::SparkBar - Begin");
            
            SparkBarRenderer barRenderer = new SparkBarRenderer();

            double[] values = new double[1];
            values[0] = value;
            barRenderer.Colors[0] = -1;
            barRenderer.Width = (int)values[0];
            barRenderer.Monochrome = true;

            barRenderer.ChartAddress = chartAddressString;
            barRenderer.FormulaAddress = chartAddressString;
            barRenderer.Calculated = true;

            if (Connect.FormattedRenderers.ContainsKey(chartAddressString))
                Connect.FormattedRenderers[chartAddressString] = barRenderer;
            else
                Connect.FormattedRenderers.Add(chartAddressString, barRenderer);
            Connect.FormattedRenderersDirty = true;

            try
            {  
                return barRenderer.Calculate(values);
            }
            catch (IndexOutOfRangeException)
            {
                return SparkRenderer.Error;
            }
        }

        /// <summary>
        /// Colored column formula. It returns a notice in design mode, its placeholder during a
        /// drawing pass and a notice in Basic edition; otherwise it builds the renderer from the
        /// lists and colours, calculates it, registers it under the chart cell and returns the
        /// placeholder. CalculateCharts later draws it into chartAddressString, which may differ
        /// from callerAddress, the formula's own cell.
        /// </summary>
        public string ColoredSparkColumns(string valueList,
            string chartAddressString,
            string callerAddress,
            int colorBars,
            int colorNegativeBars,
            int colorAxis,
            int colorAxisNegativeValues,
            int periodAxis,
            int colorOpen,
            int colorClose,
            int colorLow,
            int colorHigh,
            string referenceValueList,
            int referenceValueColor,
            bool hasMin,
            double min,
            bool hasMax,
            double max)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::ColoredSparkColumns - Begin");

            if (Connect.IsInDesignMode)
                return "{Design mode is on!}";

            // Returning the placeholder keeps the cell text unchanged while CalculateCharts is
            // enumerating the dictionary.
            if (Connect.IsInRenderMode)
                return "{CMicroColumns}";

            if (Connect.EditionType == ChooseEditionDialog.EditionType.Basic)
                return "{Only in Professional Edition}";

            SparkColumnsRenderer columnsRenderer = new SparkColumnsRenderer();
            double[] values;
            if (!ValueListStringToDoubleArray(out values, valueList))
                return SparkRenderer.Error;

            double[] valuesReferenceValue;
            if (!ValueListStringToDoubleArray(out valuesReferenceValue, referenceValueList))
                return SparkRenderer.Error;

            columnsRenderer.BarColor = colorBars;
            columnsRenderer.BarColorNegativeValues = colorNegativeBars;
            columnsRenderer.AxisColor = colorAxis;
            columnsRenderer.AxisColorNegativeValue = colorAxisNegativeValues;
            columnsRenderer.AxisPeriod = periodAxis;
            columnsRenderer.OpenColor = colorOpen;
            columnsRenderer.CloseColor = colorClose;
            columnsRenderer.LowColor = colorLow;
            columnsRenderer.HighColor = colorHigh;
            // A reference colour of -1 leaves the renderer's reference colour and values unset,
            // and the parsed list goes unused.
            if (referenceValueColor != -1)
            {
                columnsRenderer.ReferenceValueColor = referenceValueColor;
                columnsRenderer.ReferenceValue = valuesReferenceValue;
            }
            if (hasMin)
                columnsRenderer.Minimum = min;
            if (hasMax)
                columnsRenderer.Maximum = max;

            columnsRenderer.FormulaAddress = callerAddress;
            columnsRenderer.ChartAddress = chartAddressString;
            // Unlike the monochrome formulas, the renderer is registered only after Calculate
            // succeeds, so a failing chart leaves any earlier renderer for this address in place.
            try
            {  
                columnsRenderer.Calculate(values);
            }
            catch (IndexOutOfRangeException)
            {
                return SparkRenderer.Error;
            }
            // CalculateCharts draws only renderers marked Calculated and queues the others for
            // removal.
            columnsRenderer.Calculated = true;

            if (Connect.FormattedRenderers.ContainsKey(chartAddressString))
                Connect.FormattedRenderers[chartAddressString] = columnsRenderer;
            else
                Connect.FormattedRenderers.Add(chartAddressString, columnsRenderer);
            Connect.FormattedRenderersDirty = true;

            return "{CMicroColumns}";
        }

        /// <summary>
        /// Colored line formula with the same guards and flow as ColoredSparkColumns; it also
        /// parses the lower and upper normal-band lists, where a null list becomes the single value
        /// 0.
        /// </summary>
        public string ColoredSparkLine(string valueList,
            string chartAddressString,
            string callerAddress,
            int colorLine,
            int colorPoint,
            int colorAxis,
            int periodAxis,
            int lineType,
            int scaleFactor,
            int colorOpen,
            int colorClose,
            int colorLow,
            int colorHigh,
            int colorNormalBandRange,
            string lowerBoundNormalBandRangeList,
            string upperBoundNormalBandRangeList,
            string referenceValueList,
            int referenceValueColor,
            bool hasMin,
            double min,
            bool hasMax,
            double max)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::ColoredSparkLine - Begin");
            
            if (Connect.IsInDesignMode)
                return "{Design mode is on!}";

            if (Connect.IsInRenderMode)
                return "{CMicroLine}";
            
            if (Connect.EditionType == ChooseEditionDialog.EditionType.Basic)
                return "{Only in Professional Edition}";

            SparkLineRenderer lRenderer = new SparkLineRenderer();
            double[] values;
            if (!ValueListStringToDoubleArray(out values, valueList))
                return SparkRenderer.Error;
            double[] valuesLowerBound;
            if (!ValueListStringToDoubleArray(out valuesLowerBound, lowerBoundNormalBandRangeList))
                return SparkRenderer.Error;
            double[] valuesUpperBound;
            if (!ValueListStringToDoubleArray(out valuesUpperBound, upperBoundNormalBandRangeList))
                return SparkRenderer.Error;
            double[] valuesReferenceValue;
            if (!ValueListStringToDoubleArray(out valuesReferenceValue, referenceValueList))
                return SparkRenderer.Error;

            lRenderer.LineColor = colorLine;
            lRenderer.PointColor = colorPoint;
            lRenderer.AxisColor = colorAxis;
            lRenderer.AxisPeriod = periodAxis;
            lRenderer.LineType = (SparkLineRenderer.LineTypeValues)lineType;
            lRenderer.ScaleFactor = scaleFactor;
            lRenderer.OpenColor = colorOpen;
            lRenderer.CloseColor = colorClose;
            lRenderer.LowColor = colorLow;
            lRenderer.HighColor = colorHigh;
            lRenderer.NormalBandRangeColor = colorNormalBandRange;
            lRenderer.LowerBoundNormalBandRange = valuesLowerBound;
            lRenderer.UpperBoundNormalBandRange = valuesUpperBound;
            if (hasMin)
                lRenderer.Minimum = min;
            if (hasMax)
                lRenderer.Maximum = max;
            if (referenceValueColor != -1)
            {
                lRenderer.ReferenceValueColor = referenceValueColor;
                lRenderer.ReferenceValue = valuesReferenceValue;
            }
            
            lRenderer.FormulaAddress = callerAddress;
            lRenderer.ChartAddress = chartAddressString;

            try
            {  
                lRenderer.Calculate(values);
            }
            catch (IndexOutOfRangeException)
            {
                return SparkRenderer.Error;
            }

            lRenderer.Calculated = true;

            if (Connect.FormattedRenderers.ContainsKey(chartAddressString))
                Connect.FormattedRenderers[chartAddressString] = lRenderer;
            else
                Connect.FormattedRenderers.Add(chartAddressString, lRenderer);
            Connect.FormattedRenderersDirty = true;

            return "{CMicroLine}";
        }

        /// <summary>
        /// Colored win/lose formula with whisker colours for win, lose and tie, following the
        /// ColoredSparkColumns flow.
        /// </summary>
        public string ColoredSparkWinLose(string valueList,
            string chartAddressString,
            string callerAddress,
            int colorWinWhisker,
            int colorLoseWhisker,
            int colorTieWhisker)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::ColoredSparkWinLose - Begin");
            
            if (Connect.IsInDesignMode)
                return "{Design mode is on!}";

            if (Connect.IsInRenderMode)
                return "{CMicroWinLose}";

            if (Connect.EditionType == ChooseEditionDialog.EditionType.Basic)
                return "{Only in Professional Edition}";

            SparkWinLoseRenderer winLoseRenderer = new SparkWinLoseRenderer();
            double[] values;
            if (!ValueListStringToDoubleArray(out values, valueList))
                return SparkRenderer.Error;

            winLoseRenderer.WinWhiskerColor = colorWinWhisker;
            winLoseRenderer.LoseWhiskerColor = colorLoseWhisker;
            winLoseRenderer.TieWhiskerColor = colorTieWhisker;

            winLoseRenderer.FormulaAddress = callerAddress;
            winLoseRenderer.ChartAddress = chartAddressString;
            try
            {  
                winLoseRenderer.Calculate(values);
            }
            catch (IndexOutOfRangeException)
            {
                return SparkRenderer.Error;
            }

            winLoseRenderer.Calculated = true;

            if (Connect.FormattedRenderers.ContainsKey(chartAddressString))
                Connect.FormattedRenderers[chartAddressString] = winLoseRenderer;
            else
                Connect.FormattedRenderers.Add(chartAddressString, winLoseRenderer);
            Connect.FormattedRenderersDirty = true;

            return "{CMicroWinLose}";
        }

        /// <summary>
        /// Colored bar formula with up to eight colours, a width and data-label settings for
        /// alignment, colour, format string, font name and size; CalculateCharts applies font name
        /// and size to any formatter marked IsDataLabel. Guards and registration follow
        /// ColoredSparkColumns.
        /// </summary>
        public string ColoredSparkBar(string valueList,
            string chartAddressString,
            string callerAddress,
            int color1,
            int color2,
            int color3,
            int color4,
            int color5,
            int color6,
            int color7,
            int color8,
            int width,
            int dataLabelAlignment,
            int colorDataLabel,
            string dataLabelFormatString,
            string dataLabelFontName,
            double dataLabelFontSize,
            bool showZeroBars)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::ColoredSparkBar - Begin");
            
            if (Connect.IsInDesignMode)
                return "{Design mode is on!}";

            if (Connect.IsInRenderMode)
                return "{CMicroBar}";

            if (Connect.EditionType == ChooseEditionDialog.EditionType.Basic)
                return "{Only in Professional Edition}";

            SparkBarRenderer barRenderer = new SparkBarRenderer();
            double[] values;
            if (!ValueListStringToDoubleArray(out values, valueList))
                return SparkRenderer.Error;

            barRenderer.Colors[0] = color1;
            barRenderer.Colors[1] = color2;
            barRenderer.Colors[2] = color3;
            barRenderer.Colors[3] = color4;
            barRenderer.Colors[4] = color5;
            barRenderer.Colors[5] = color6;
            barRenderer.Colors[6] = color7;
            barRenderer.Colors[7] = color8;
            barRenderer.Width = width;
            barRenderer.DataLabelAlignment = (SparkFormattedRenderer.DataLabelAlignmentType)dataLabelAlignment;
            barRenderer.DataLabelColor = colorDataLabel;
            barRenderer.DataLabelFontName = dataLabelFontName;
            barRenderer.DataLabelFontSize = dataLabelFontSize;
            barRenderer.DataLabelFormatString = dataLabelFormatString;
            barRenderer.ShowZeroBars = showZeroBars;

            barRenderer.FormulaAddress = callerAddress;
            barRenderer.ChartAddress = chartAddressString;
            try
            {  
                barRenderer.Calculate(values);
            }
            catch (IndexOutOfRangeException)
            {
                return SparkRenderer.Error;
            }

            barRenderer.Calculated = true;

            if (Connect.FormattedRenderers.ContainsKey(chartAddressString))
                Connect.FormattedRenderers[chartAddressString] = barRenderer;
            else
                Connect.FormattedRenderers.Add(chartAddressString, barRenderer);
            Connect.FormattedRenderersDirty = true;

            return "{CMicroBar}";
        }


        /// <summary>
        /// Bullet graph formula. Only the first value of valueList is charted; values[0] exists
        /// whenever parsing succeeded, since Split returns at least one item. Qualitative ranges
        /// come from a '#' list, reference and projection values are set unconditionally, and
        /// guards, registration and placeholder follow ColoredSparkColumns.
        /// </summary>
        public string BulletGraph(string valueList,
            string chartAddressString,
            string callerAddress,
            int performanceColor,
            int color1,
            int color2,
            int color3,
            int color4,
            int color5,
            string qualitativeRangesList,
            int width,
            int bulletGraphType,
            int referenceValueColor,
            double referenceValue,
            int projectionColor,
            double projectionValue)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::BulletGraph - Begin");

            if (Connect.IsInDesignMode)
                return "{Design mode is on!}";

            if (Connect.IsInRenderMode)
                return "{BulletGraph}";

            if (Connect.EditionType == ChooseEditionDialog.EditionType.Basic)
                return "{Only in Professional Edition}";

            BulletGraphRenderer bulletGraphRenderer = new BulletGraphRenderer();
            double[] values;
            if (!ValueListStringToDoubleArray(out values, valueList))
                return SparkRenderer.Error;

            double[] qualitativeRanges;
            if (!ValueListStringToDoubleArray(out qualitativeRanges, qualitativeRangesList))
                return SparkRenderer.Error;

            bulletGraphRenderer.Colors[0] = color1;
            bulletGraphRenderer.Colors[1] = color2;
            bulletGraphRenderer.Colors[2] = color3;
            bulletGraphRenderer.Colors[3] = color4;
            bulletGraphRenderer.Colors[4] = color5;
            bulletGraphRenderer.QualitativeRanges = qualitativeRanges;
            bulletGraphRenderer.PerformanceColor = performanceColor;
            bulletGraphRenderer.BulletGraphType = (BulletGraphRenderer.BulletGraphTypeType)bulletGraphType;
            bulletGraphRenderer.ReferenceValue = referenceValue;
            bulletGraphRenderer.ReferenceValueColor = referenceValueColor;
            bulletGraphRenderer.ProjectionValue = projectionValue;
            bulletGraphRenderer.ProjectionColor = projectionColor;
            bulletGraphRenderer.Width = width;

            bulletGraphRenderer.FormulaAddress = callerAddress;
            bulletGraphRenderer.ChartAddress = chartAddressString;
            try
            {
                bulletGraphRenderer.Calculate(values[0]);
            }
            catch (IndexOutOfRangeException)
            {
                return SparkRenderer.Error;
            }

            bulletGraphRenderer.Calculated = true;

            if (Connect.FormattedRenderers.ContainsKey(chartAddressString))
                Connect.FormattedRenderers[chartAddressString] = bulletGraphRenderer;
            else
                Connect.FormattedRenderers.Add(chartAddressString, bulletGraphRenderer);
            Connect.FormattedRenderersDirty = true;

            return "{BulletGraph}";
        }

        /// <summary>
        /// Colored pie formula with eight slice colours; the addresses are set before the colours,
        /// otherwise the flow matches ColoredSparkColumns.
        /// </summary>
        public string ColoredSparkPie(string valueList,
            string chartAddressString,
            string callerAddress,
            int color1,
            int color2,
            int color3,
            int color4,
            int color5,
            int color6,
            int color7,
            int color8)
        {
            Trace.WriteLineIf(TraceEnabled, "Connect::ColoredSparkPie - Begin");
           
            if (Connect.IsInDesignMode)
                return "{Design mode is on!}";

            if (Connect.IsInRenderMode)
                return "{CMicroPie}";

            if (Connect.EditionType == ChooseEditionDialog.EditionType.Basic)
                return "{Only in Professional Edition}";

            SparkPieRenderer pieRenderer = new SparkPieRenderer();
            double[] values;
            if (!ValueListStringToDoubleArray(out values, valueList))
                return SparkRenderer.Error;

            pieRenderer.FormulaAddress = callerAddress;
            pieRenderer.ChartAddress = chartAddressString;
            pieRenderer.Colors[0] = color1;
            pieRenderer.Colors[1] = color2;
            pieRenderer.Colors[2] = color3;
            pieRenderer.Colors[3] = color4;
            pieRenderer.Colors[4] = color5;
            pieRenderer.Colors[5] = color6;
            pieRenderer.Colors[6] = color7;
            pieRenderer.Colors[7] = color8;
            try
            {
                pieRenderer.Calculate(values);
            }
            catch (IndexOutOfRangeException)
            {
                return SparkRenderer.Error;
            }

            pieRenderer.Calculated = true;

            if (Connect.FormattedRenderers.ContainsKey(chartAddressString))
                Connect.FormattedRenderers[chartAddressString] = pieRenderer;
            else
                Connect.FormattedRenderers.Add(chartAddressString, pieRenderer);
            Connect.FormattedRenderersDirty = true;

            return "{CMicroPie}";
        }


        /// <summary>
        /// Runs at COM registration of the assembly. Under the class's CLSID, written with braces
        /// in upper case using invariant culture, it adds the Programmable key that lets Excel list
        /// the class as an automation server, points InprocServer32 at mscoree.dll in the system
        /// directory, and creates a ProgId key whose default value is the ProgId.
        /// </summary>
        [ComRegisterFunction()]
        internal static void RegisterFunction(Type t)
        {
            string programId = "SparkLiner.Connect";
            RegistryKey rk = Registry.ClassesRoot.CreateSubKey("CLSID\\{" +
                t.GUID.ToString().ToUpper(CultureInfo.InvariantCulture) + "}\\Programmable");
            rk.SetValue("", programId);
            rk.Close();

            rk = Registry.ClassesRoot.CreateSubKey("CLSID\\{" +
                t.GUID.ToString().ToUpper(CultureInfo.InvariantCulture) + "}\\InprocServer32");
            rk.SetValue("", Environment.SystemDirectory + "\\mscoree.dll");
            rk.Close();

            rk = Registry.ClassesRoot.CreateSubKey(programId);
            rk.SetValue("", programId);
            rk.Close();
        }

        /// <summary>
        /// Removes the Programmable key written by RegisterFunction; DeleteSubKey throws if that
        /// key is absent.
        /// </summary>
        [ComUnregisterFunction()]
        internal static void UnregisterFunction(Type t)
        {
            Registry.ClassesRoot.DeleteSubKey("CLSID\\{" +
                t.GUID.ToString().ToUpper(CultureInfo.InvariantCulture) + "}\\Programmable");
        }
	}
}
