// Stand-in for Excel's object model (Microsoft.Office.Interop.Excel): Excel is a host these machines
// lack. It holds the members the add-in calls, and keeps what the add-in writes so that it can be
// read back: cell text, the font and colour of each character run, the workbook palette, pictures
// pasted on a sheet and the macros the add-in asked it to Run. The workbook's own VBA macros and
// formulas are not rebuilt: Run only records the macro's name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlCalculation
    {
        xlCalculationAutomatic = -4105,
        xlCalculationManual = -4135,
        xlCalculationSemiautomatic = 2
    }

    public enum XlReferenceStyle
    {
        xlA1 = 1,
        xlR1C1 = -4150
    }

    public enum XlReferenceType
    {
        xlAbsolute = 1,
        xlAbsRowRelColumn = 2,
        xlRelRowAbsColumn = 3,
        xlRelative = 4
    }

    public enum XlPictureAppearance
    {
        xlScreen = 1,
        xlPrinter = 2
    }

    public enum XlCopyPictureFormat
    {
        xlPicture = -4147,
        xlBitmap = 2
    }

    public delegate void AppEvents_SheetCalculateEventHandler(object Sh);

    public class Application
    {
        private readonly List<Workbook> workbooks_ = new List<Workbook>();
        private readonly Microsoft.Office.Core.CommandBars commandBars_ = new Microsoft.Office.Core.CommandBars();
        private object selection_;
        private object statusBar_ = false;

        public Application()
        {
            Calculation = XlCalculation.xlCalculationAutomatic;
            EnableEvents = true;
            ScreenUpdating = true;
            // Version is fixed at "11.0" in this stub, whereas Excel reports the version that is
            // actually running.
            Version = "11.0";
            AskToUpdateLinks = true;
            RunMacros = new List<string>();
        }

        public event AppEvents_SheetCalculateEventHandler SheetCalculate;

        /// <summary>The macros the add-in asked Excel to run, in order.</summary>
        public List<string> RunMacros { get; private set; }

        /// <summary>What CopyPicture put on the clipboard: the range it was taken from.</summary>
        internal Range CopiedPicture { get; set; }

        public IList<Workbook> Workbooks
        {
            get { return workbooks_; }
        }

        public XlCalculation Calculation { get; set; }

        public bool EnableEvents { get; set; }

        public bool ScreenUpdating { get; set; }

        public bool AskToUpdateLinks { get; set; }

        public string Version { get; set; }

        /// <summary>Text shown in the status bar, or false when Excel shows its own.</summary>
        public object StatusBar
        {
            get { return statusBar_; }
            set { statusBar_ = value; }
        }

        public object CommandBars
        {
            get { return commandBars_; }
        }

        public Workbook ActiveWorkbook { get; private set; }

        public object ActiveSheet
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveSheet; }
        }

        public Range ActiveCell
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveSheet.ActiveCell; }
        }

        public object Selection
        {
            get { return selection_ ?? ActiveCell; }
            internal set { selection_ = value; }
        }

        /// <summary>Adds a workbook named BookN with one sheet, Sheet1, and activates it.</summary>
        public Workbook AddWorkbook()
        {
            Workbook workbook = new Workbook(this, "Book" + (workbooks_.Count + 1));
            workbooks_.Add(workbook);
            ActiveWorkbook = workbook;
            selection_ = null;
            return workbook;
        }

        internal void CloseWorkbook(Workbook workbook)
        {
            workbooks_.Remove(workbook);
            ActiveWorkbook = workbooks_.LastOrDefault();
            selection_ = null;
        }

        internal void Activate(Worksheet sheet)
        {
            ActiveWorkbook = sheet.Parent;
            sheet.Parent.ActiveSheet = sheet;
            selection_ = null;
        }

        /// <summary>
        /// Resolves an address in A1 style: "B2", "$B$2", "A1:C1", "Sheet1!$B$2" or
        /// "[Book1]Sheet1!$B$2". An address that names no open sheet throws a COMException.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            // Only A1 addresses of one cell or one rectangle resolve in this stub, and Cell2 is
            // ignored. Excel also accepts defined names and whole rows or columns, and it takes
            // Cell2 as the far corner of the range.
            Match match = Regex.Match(Convert.ToString(Cell1, CultureInfo.InvariantCulture) ?? "",
                @"^(?:(?:\[(?<book>[^\]]+)\])?'?(?<sheet>[^'!]+)'?!)?\$?(?<c1>[A-Za-z]{1,3})\$?(?<r1>\d+)(?::\$?(?<c2>[A-Za-z]{1,3})\$?(?<r2>\d+))?$");
            if (!match.Success)
                throw new COMException("Exception from HRESULT: 0x800A03EC");

            Workbook workbook = match.Groups["book"].Success
                ? workbooks_.FirstOrDefault(w => w.Name == match.Groups["book"].Value)
                : ActiveWorkbook;
            Worksheet sheet = workbook == null ? null
                : match.Groups["sheet"].Success ? workbook.Worksheets.FirstOrDefault(s => s.Name == match.Groups["sheet"].Value)
                : workbook.ActiveSheet;
            if (sheet == null)
                throw new COMException("Exception from HRESULT: 0x800A03EC");

            int row1 = int.Parse(match.Groups["r1"].Value, CultureInfo.InvariantCulture);
            int column1 = Range.ColumnNumber(match.Groups["c1"].Value);
            int row2 = match.Groups["r2"].Success ? int.Parse(match.Groups["r2"].Value, CultureInfo.InvariantCulture) : row1;
            int column2 = match.Groups["c2"].Success ? Range.ColumnNumber(match.Groups["c2"].Value) : column1;
            return new Range(sheet, row1, column1, row2, column2);
        }

        /// <summary>
        /// With Type 8 asks for a cell address in a small box prefilled with Default and returns
        /// that Range, or false when cancelled. Other types return the text typed.
        /// </summary>
        public object InputBox(string Prompt, object Title = null, object Default = null, object Left = null, object Top = null,
            object HelpFile = null, object HelpContextID = null, object Type = null)
        {
            using (Form form = new Form())
            {
                Label label = new Label { Text = Prompt, Left = 8, Top = 8, Width = 280 };
                TextBox textBox = new TextBox { Text = Default as string ?? "", Left = 8, Top = 32, Width = 280 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 128, Top = 64 };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 212, Top = 64 };
                form.Text = Title as string ?? "Input";
                form.ClientSize = new Size(296, 96);
                form.Controls.AddRange(new Control[] { label, textBox, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                // In this stub every type but 8 returns the typed text, while Excel converts the
                // entry for numeric and logical types. Left, Top, HelpFile and HelpContextID are
                // ignored here.
                if (Convert.ToInt32(Type ?? 2, CultureInfo.InvariantCulture) != 8)
                    return textBox.Text;
                try
                {
                    return get_Range(textBox.Text);
                }
                catch (COMException)
                {
                    return false;
                }
            }
        }

        /// <summary>Records the macro; the workbook's VBA is not run.</summary>
        public object Run(object Macro, params object[] args)
        {
            // The arguments are dropped and null is returned, whereas Excel passes the arguments
            // to the macro and returns the macro's result.
            RunMacros.Add(Convert.ToString(Macro, CultureInfo.InvariantCulture));
            return null;
        }

        /// <summary>
        /// Recalculates: raises SheetCalculate for the active sheet when events are enabled.
        /// </summary>
        public void Calculate()
        {
            if (EnableEvents && SheetCalculate != null && ActiveSheet != null)
                SheetCalculate(ActiveSheet);
        }

        public void CalculateFullRebuild()
        {
            // A full rebuild is only a plain Calculate in this stub. Excel rebuilds the dependency
            // tree and recalculates every open workbook.
            Calculate();
        }
    }

    public class Workbook
    {
        /// <summary>Excel's default 56-colour palette, as RGB values.</summary>
        private static readonly int[] DefaultPalette =
        {
            0x000000, 0xFFFFFF, 0xFF0000, 0x00FF00, 0x0000FF, 0xFFFF00, 0xFF00FF, 0x00FFFF,
            0x800000, 0x008000, 0x000080, 0x808000, 0x800080, 0x008080, 0xC0C0C0, 0x808080,
            0x9999FF, 0x993366, 0xFFFFCC, 0xCCFFFF, 0x660066, 0xFF8080, 0x0066CC, 0xCCCCFF,
            0x000080, 0xFF00FF, 0xFFFF00, 0x00FFFF, 0x800080, 0x800000, 0x008080, 0x0000FF,
            0x00CCFF, 0xCCFFFF, 0xCCFFCC, 0xFFFF99, 0x99CCFF, 0xFF99CC, 0xCC99FF, 0xFFCC99,
            0x3366FF, 0x33CCCC, 0x99CC00, 0xFFCC00, 0xFF9900, 0xFF6600, 0x666699, 0x969696,
            0x003366, 0x339966, 0x003300, 0x333300, 0x993300, 0x993366, 0x333399, 0x333333
        };

        private readonly Application application_;
        private readonly int[] colors_ = new int[56];

        internal Workbook(Application application, string name)
        {
            application_ = application;
            Name = name;
            Worksheets = new List<Worksheet> { new Worksheet(this, "Sheet1") };
            ActiveSheet = Worksheets[0];
            for (int i = 0; i != 56; i++)
                colors_[i] = ColorTranslator.ToOle(Color.FromArgb(DefaultPalette[i]));
        }

        public string Name { get; private set; }

        public Application Application
        {
            get { return application_; }
        }

        public List<Worksheet> Worksheets { get; private set; }

        public Worksheet ActiveSheet { get; internal set; }

        /// <summary>Palette entry 1 to 56 as an Excel colour value (red + green * 256 + blue * 65536).</summary>
        public object get_Colors(object Index)
        {
            return colors_[Convert.ToInt32(Index, CultureInfo.InvariantCulture) - 1];
        }

        public void set_Colors(object Index, object RHS)
        {
            colors_[Convert.ToInt32(Index, CultureInfo.InvariantCulture) - 1] = Convert.ToInt32(RHS, CultureInfo.InvariantCulture);
        }

        public void Close()
        {
            application_.CloseWorkbook(this);
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<long, Cell> Cells = new Dictionary<long, Cell>();
        private readonly Shapes shapes_ = new Shapes();

        internal Worksheet(Workbook parent, string name)
        {
            Parent = parent;
            Name = name;
            ActiveCell = new Range(this, 1, 1, 1, 1);
        }

        public string Name { get; private set; }

        public Workbook Parent { get; private set; }

        public Range ActiveCell { get; internal set; }

        public Shapes Shapes
        {
            get { return shapes_; }
        }

        /// <summary>The cells that hold text or that were formatted, by row and column.</summary>
        public IEnumerable<Range> UsedCells
        {
            get
            {
                return Cells.Values.Where(c => c.Text != "" || c.Formatted).OrderBy(c => c.Row).ThenBy(c => c.Column)
                    .Select(c => new Range(this, c.Row, c.Column, c.Row, c.Column));
            }
        }

        public void Activate()
        {
            Parent.Application.Activate(this);
        }

        /// <summary>Pastes the picture on the clipboard with its top-left corner at Destination.</summary>
        public void Paste(object Destination = null, object Link = null)
        {
            // Link is ignored and the system clipboard is not read. Only the range that
            // CopyPicture recorded is pasted, as a shape holding that cell's text, whereas Excel
            // pastes whatever is on the clipboard.
            Range source = Parent.Application.CopiedPicture;
            if (source == null)
                throw new COMException("Paste method of Worksheet class failed");
            Range target = (Destination as Range) ?? ActiveCell;
            Cell cell = source.Cell(false);
            shapes_.Add(new Shape(new Picture(this, cell == null ? "" : cell.Text, cell == null ? null : cell.RunsText()),
                new Range(this, target.Row, target.Column, target.Row, target.Column)));
        }

        internal Cell Cell(int row, int column, bool create)
        {
            long key = ((long)row << 16) | (uint)column;
            Cell cell;
            if (!Cells.TryGetValue(key, out cell) && create)
                Cells[key] = cell = new Cell(row, column);
            return cell;
        }
    }

    /// <summary>One cell's text and the font of each of its characters.</summary>
    internal class Cell
    {
        internal Cell(int row, int column)
        {
            Row = row;
            Column = column;
            Name = "Arial";
            Size = 10;
            InteriorColor = 16777215.0;
            SetValue(null);
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        public object Value { get; private set; }
        public string Name { get; set; }
        public double Size { get; set; }
        public int ColorIndex { get; set; }
        public double InteriorColor { get; set; }
        public bool Formatted { get; set; }
        public int[] CharColor { get; private set; }
        public string[] CharName { get; private set; }
        public double[] CharSize { get; private set; }

        public string Text
        {
            get { return Convert.ToString(Value, CultureInfo.InvariantCulture) ?? ""; }
        }

        /// <summary>A new value drops the character formatting, as typing into a cell does.</summary>
        public void SetValue(object value)
        {
            Value = value;
            int length = Text.Length;
            CharColor = Enumerable.Repeat(-1, length).ToArray();
            CharName = new string[length];
            CharSize = Enumerable.Repeat(-1.0, length).ToArray();
        }

        /// <summary>Runs of characters sharing colour, font and size: "from,length colour font size".</summary>
        public List<string> RunsText()
        {
            List<string> runs = new List<string>();
            int start = 0;
            for (int i = 1; i <= Text.Length; i++)
            {
                if (i == Text.Length || CharColor[i] != CharColor[start] || CharName[i] != CharName[start] || CharSize[i] != CharSize[start])
                {
                    runs.Add(string.Format(CultureInfo.InvariantCulture, "{0},{1} colour {2} font {3} size {4}", start + 1, i - start,
                        CharColor[start] == -1 ? ColorIndex : CharColor[start], CharName[start] ?? Name, CharSize[start] == -1 ? Size : CharSize[start]));
                    start = i;
                }
            }
            return runs;
        }
    }

    public class Range : IEnumerable
    {
        private readonly Worksheet sheet_;

        internal Range(Worksheet sheet, int row1, int column1, int row2, int column2)
        {
            sheet_ = sheet;
            Row = row1;
            Column = column1;
            LastRow = row2;
            LastColumn = column2;
        }

        public Worksheet Worksheet
        {
            get { return sheet_; }
        }

        public int Row { get; private set; }

        public int Column { get; private set; }

        internal int LastRow { get; private set; }

        internal int LastColumn { get; private set; }

        internal static int ColumnNumber(string letters)
        {
            return letters.ToUpperInvariant().Aggregate(0, (n, c) => n * 26 + c - 'A' + 1);
        }

        internal static string ColumnLetters(int column)
        {
            string letters = "";
            for (; column > 0; column = (column - 1) / 26)
                letters = (char)('A' + (column - 1) % 26) + letters;
            return letters;
        }

        internal Cell Cell(bool create)
        {
            return sheet_.Cell(Row, Column, create);
        }

        /// <summary>The value of the first cell; setting it sets every cell of the range.</summary>
        public object Value2
        {
            get
            {
                // For a range of several cells this gives only the first cell's value, whereas
                // Excel returns a two-dimensional array holding every cell.
                Cell cell = Cell(false);
                return cell == null ? null : cell.Value;
            }
            set
            {
                foreach (Range range in this)
                    range.Cell(true).SetValue(value);
            }
        }

        public Font Font
        {
            get { return new Font(this, 0, int.MaxValue); }
        }

        /// <summary>The first cell's character runs: "from,length colour C font F size S".</summary>
        public List<string> Runs
        {
            get
            {
                Cell cell = Cell(false);
                return cell == null ? new List<string>() : cell.RunsText();
            }
        }

        public Interior Interior
        {
            get { return new Interior(this); }
        }

        public Characters get_Characters(object Start = null, object Length = null)
        {
            return new Characters(this, Convert.ToInt32(Start ?? 1, CultureInfo.InvariantCulture) - 1,
                Length == null ? int.MaxValue : Convert.ToInt32(Length, CultureInfo.InvariantCulture));
        }

        /// <summary>"$B$2", or in external form "[Book1]Sheet1!$B$2".</summary>
        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null,
            XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null)
        {
            // ReferenceStyle and RelativeTo are ignored, so this stub always writes A1 style,
            // while Excel gives R1C1 text when asked for it.
            bool rowAbsolute = RowAbsolute == null || Convert.ToBoolean(RowAbsolute, CultureInfo.InvariantCulture);
            bool columnAbsolute = ColumnAbsolute == null || Convert.ToBoolean(ColumnAbsolute, CultureInfo.InvariantCulture);
            Func<int, int, string> cell = (r, c) => (columnAbsolute ? "$" : "") + ColumnLetters(c) + (rowAbsolute ? "$" : "") + r;
            string address = cell(Row, Column) + (LastRow != Row || LastColumn != Column ? ":" + cell(LastRow, LastColumn) : "");
            if (External != null && Convert.ToBoolean(External, CultureInfo.InvariantCulture))
                address = "[" + sheet_.Parent.Name + "]" + sheet_.Name + "!" + address;
            return address;
        }

        public object Select()
        {
            sheet_.Activate();
            sheet_.ActiveCell = new Range(sheet_, Row, Column, Row, Column);
            sheet_.Parent.Application.Selection = this;
            return true;
        }

        public object CopyPicture(XlPictureAppearance Appearance = XlPictureAppearance.xlScreen, XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture)
        {
            // Appearance and Format are ignored and the system clipboard is untouched; the range
            // is only kept on the Application for Paste. Excel places an image on the clipboard.
            sheet_.Parent.Application.CopiedPicture = this;
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = Row; r <= LastRow; r++)
                for (int c = Column; c <= LastColumn; c++)
                    yield return new Range(sheet_, r, c, r, c);
        }
    }

    public class Characters
    {
        private readonly Range range_;
        private readonly int start_;
        private readonly int length_;

        internal Characters(Range range, int start, int length)
        {
            range_ = range;
            start_ = start;
            length_ = length;
        }

        public Font Font
        {
            get { return new Font(range_, start_, length_); }
        }
    }

    /// <summary>
    /// The font of a range, or of a run of its characters. Setting it on the whole range sets the
    /// cell's font and drops the character formatting for that property.
    /// </summary>
    public class Font
    {
        private readonly Range range_;
        private readonly int start_;
        private readonly int length_;

        internal Font(Range range, int start, int length)
        {
            range_ = range;
            start_ = start;
            length_ = length;
        }

        private bool Whole
        {
            get { return start_ == 0 && length_ == int.MaxValue; }
        }

        private void Apply(Action<Cell> whole, Action<Cell, int> character)
        {
            foreach (Range range in range_)
            {
                Cell cell = range.Cell(true);
                cell.Formatted = true;
                if (Whole)
                    whole(cell);
                for (int i = Math.Max(0, start_); i < cell.Text.Length && i - start_ < length_; i++)
                    character(cell, i);
            }
        }

        public object ColorIndex
        {
            get
            {
                // This stub reads only the first cell's first character in the run, whereas Excel
                // returns null when the cells or characters of the range differ. An unformatted
                // cell gives 0 here, while Excel gives xlColorIndexAutomatic.
                Cell cell = range_.Cell(false);
                return cell == null ? 0 : cell.CharColor.Skip(start_).Select(c => c == -1 ? cell.ColorIndex : c).DefaultIfEmpty(cell.ColorIndex).First();
            }
            set { Apply(c => c.ColorIndex = Convert.ToInt32(value, CultureInfo.InvariantCulture), (c, i) => c.CharColor[i] = Whole ? -1 : Convert.ToInt32(value, CultureInfo.InvariantCulture)); }
        }

        public object Name
        {
            get
            {
                Cell cell = range_.Cell(false);
                // Like ColorIndex, this reads only the first cell's first character in the run,
                // whereas Excel returns null for a mixed range.
                return cell == null ? "Arial" : cell.CharName.Skip(start_).Select(n => n ?? cell.Name).DefaultIfEmpty(cell.Name).First();
            }
            set { Apply(c => c.Name = (string)value, (c, i) => c.CharName[i] = Whole ? null : (string)value); }
        }

        public object Size
        {
            get
            {
                Cell cell = range_.Cell(false);
                return cell == null ? 10.0 : cell.CharSize.Skip(start_).Select(s => s == -1 ? cell.Size : s).DefaultIfEmpty(cell.Size).First();
            }
            set { Apply(c => c.Size = Convert.ToDouble(value, CultureInfo.InvariantCulture), (c, i) => c.CharSize[i] = Whole ? -1 : Convert.ToDouble(value, CultureInfo.InvariantCulture)); }
        }
    }

    public class Interior
    {
        private readonly Range range_;

        internal Interior(Range range)
        {
            range_ = range;
        }

        /// <summary>The fill colour as an Excel colour value (a double, as Excel returns it).</summary>
        public object Color
        {
            get
            {
                Cell cell = range_.Cell(false);
                return cell == null ? 16777215.0 : cell.InteriorColor;
            }
            set { range_.Cell(true).InteriorColor = Convert.ToDouble(value, CultureInfo.InvariantCulture); }
        }
    }

    public class Shapes : IEnumerable
    {
        private readonly List<Shape> shapes_ = new List<Shape>();

        internal void Add(Shape shape)
        {
            shapes_.Add(shape);
        }

        public IEnumerator GetEnumerator()
        {
            return shapes_.GetEnumerator();
        }
    }

    public class Shape
    {
        internal Shape(Picture picture, Range topLeftCell)
        {
            Picture = picture;
            TopLeftCell = topLeftCell;
        }

        public Picture Picture { get; private set; }

        public Range TopLeftCell { get; private set; }

        public void Select(object Replace = null)
        {
            // Replace is ignored, and selecting a picture sets the Application's Selection only.
            // The worksheet's active cell is left as it was.
            Picture.Parent.Parent.Application.Selection = Picture;
        }
    }

    /// <summary>A pasted picture: the text and character runs of the cell it was copied from.</summary>
    public class Picture
    {
        internal Picture(Worksheet parent, string text, List<string> runs)
        {
            Parent = parent;
            Text = text;
            Runs = runs ?? new List<string>();
            ShapeRange = new ShapeRange();
        }

        public Worksheet Parent { get; private set; }

        public string Text { get; private set; }

        public List<string> Runs { get; private set; }

        public ShapeRange ShapeRange { get; private set; }
    }

    public class ShapeRange
    {
        public ShapeRange()
        {
            PictureFormat = new PictureFormat();
        }

        public PictureFormat PictureFormat { get; private set; }
    }

    public class PictureFormat
    {
        public PictureFormat()
        {
            TransparentBackground = Microsoft.Office.Core.MsoTriState.msoFalse;
        }

        public Microsoft.Office.Core.MsoTriState TransparentBackground { get; set; }

        public int TransparencyColor { get; set; }
    }
}
