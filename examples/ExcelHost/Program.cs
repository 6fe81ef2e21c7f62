// Plays Excel's part: makes the Excel stand-in's application with one workbook, loads the add-in
// SparkLiner.Connect as Excel does (OnConnection, OnStartupComplete), runs the commands given on
// the command line in order, prints what the add-in left in Excel and shuts it down (OnBeginShutdown,
// OnDisconnection). Commands:
//   click CAPTION                      clicks the toolbar button with that caption
//   call METHOD ARGS... [into CELL]    calls a public method of COMAddIn.Object, as the workbook's
//                                      macros do, prints the result and, with "into", writes it
//                                      into CELL as Excel writes a formula's result into its cell
//   set CELL VALUE                     sets a cell's value
//   close                              closes the active workbook
//   calculate                          raises the sheet-calculate event
//   answer STEPS                       how the user answers the next dialog (see DialogAnswers);
//                                      answers before any other command are for the startup dialogs;
//                                      a dialog with no answer left is printed and waits for the user
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Extensibility;
using Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            Excel.Application app = new Excel.Application();
            app.AddWorkbook();
            COMAddIn addIn = new COMAddIn();
            DialogAnswers answers = new DialogAnswers(form => Console.WriteLine("dialog: " + form.Text +
                string.Concat(form.Controls.OfType<Label>().Where(l => l.Visible && l.Text != "").Select(l => " | " + l.Text))), true);

            // Answers given before the first other command are for the dialogs shown at startup.
            int first = 0;
            for (; first + 1 < args.Length && args[first] == "answer"; first += 2)
                answers.Add(args[first + 1]);

            IDTExtensibility2 connect = new SparkLiner.Connect();
            Array custom = new object[0];
            connect.OnConnection(app, ext_ConnectMode.ext_cm_Startup, addIn, ref custom);
            connect.OnStartupComplete(ref custom);

            for (int i = first; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "click":
                        CommandBarButton button = ((CommandBars)app.CommandBars).Cast<CommandBar>().SelectMany(b => b.Controls.Cast<CommandBarButton>())
                            .FirstOrDefault(b => b.Caption == args[i + 1]);
                        if (button == null)
                        {
                            Console.Error.WriteLine("no toolbar button " + args[i + 1]);
                            return 2;
                        }
                        button.Execute();
                        i++;
                        break;
                    case "call":
                        i = Call(app, addIn.Object, args, i + 1);
                        break;
                    case "set":
                        double number;
                        app.get_Range(args[i + 1]).Value2 = double.TryParse(args[i + 2], NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? (object)number : args[i + 2];
                        i += 2;
                        break;
                    case "close":
                        app.ActiveWorkbook.Close();
                        break;
                    case "calculate":
                        app.Calculate();
                        break;
                    case "answer":
                        answers.Add(args[++i]);
                        break;
                    default:
                        Console.Error.WriteLine("unknown command: " + args[i]);
                        return 2;
                }
            }

            Print(app);
            connect.OnBeginShutdown(ref custom);
            connect.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            return 0;
        }

        /// <summary>
        /// Calls the method named at args[start] with as many arguments as it takes, converted to
        /// its parameter types (an object parameter gets the range of that address when there is
        /// one); returns the index of the last argument used.
        /// </summary>
        private static int Call(Excel.Application app, object target, string[] args, int start)
        {
            MethodInfo method = target.GetType().GetMethods().First(m => m.Name == args[start]);
            ParameterInfo[] parameters = method.GetParameters();
            object[] values = new object[parameters.Length];
            for (int p = 0; p != parameters.Length; p++)
            {
                string text = args[start + 1 + p];
                Type type = parameters[p].ParameterType;
                if (type == typeof(object))
                {
                    try { values[p] = app.get_Range(text); }
                    catch (System.Runtime.InteropServices.COMException) { values[p] = text; }
                }
                else
                {
                    values[p] = Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                }
            }

            object result = method.Invoke(target, values);
            Excel.Range range = result as Excel.Range;
            string shown = range != null ? range.get_Address(true, true, Excel.XlReferenceStyle.xlA1, true) : Convert.ToString(result, CultureInfo.InvariantCulture);
            Console.WriteLine(method.Name + " returned: " + shown);

            int last = start + parameters.Length;
            if (last + 2 < args.Length && args[last + 1] == "into")
            {
                app.get_Range(args[last + 2]).Value2 = result;
                last += 2;
            }
            return last;
        }

        private static void Print(Excel.Application app)
        {
            foreach (CommandBar bar in (CommandBars)app.CommandBars)
            {
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "toolbar {0} (position {1}, left {2}, top {3}, row {4}, visible {5}):{6}",
                    bar.Name, bar.Position, bar.Left, bar.Top, bar.RowIndex, bar.Visible,
                    string.Concat(bar.Controls.Cast<CommandBarButton>().Select(b => " [" + b.Caption + "]"))));
            }
            foreach (Excel.Workbook workbook in app.Workbooks)
            {
                foreach (Excel.Worksheet sheet in workbook.Worksheets)
                {
                    foreach (Excel.Range cell in sheet.UsedCells)
                    {
                        Console.WriteLine("cell " + cell.get_Address(true, true, Excel.XlReferenceStyle.xlA1, true) + ": \"" + cell.Value2 + "\" font " + cell.Font.Name);
                        foreach (string run in cell.Runs)
                            Console.WriteLine("  run " + run);
                    }
                    foreach (Excel.Shape shape in sheet.Shapes)
                    {
                        Console.WriteLine("picture at " + shape.TopLeftCell.get_Address(true, true, Excel.XlReferenceStyle.xlA1, true) + ": \"" + shape.Picture.Text +
                            "\" transparent " + shape.Picture.ShapeRange.PictureFormat.TransparentBackground + " colour " + shape.Picture.ShapeRange.PictureFormat.TransparencyColor);
                    }
                }
            }
            foreach (string macro in app.RunMacros)
                Console.WriteLine("macro run: " + macro);
        }
    }
}
