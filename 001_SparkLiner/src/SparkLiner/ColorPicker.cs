using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SparkLiner
{
    /// <summary>
    /// Combo box of a workbook's 56 palette colours, each drawn as a swatch with its name. An
    /// optional first item, the automatic item, stands for "no colour" and has index -1.
    /// </summary>
    public class ColorPicker : ComboBox
    {
        public enum PaletteOrderType
        {
            ExcelPaletteOrder,
            ColorNameOrder
        }

        /// <summary>
        /// Excel's default palette as RGB values, palette index 1 first.
        /// </summary>
        internal static readonly int[] DefaultColors =
        {
            0x000000, 0xFFFFFF, 0xFF0000, 0x00FF00, 0x0000FF, 0xFFFF00, 0xFF00FF, 0x00FFFF,
            0x800000, 0x008000, 0x000080, 0x808000, 0x800080, 0x008080, 0xC0C0C0, 0x808080,
            0x9999FF, 0x993366, 0xFFFFCC, 0xCCFFFF, 0x660066, 0xFF8080, 0x0066CC, 0xCCCCFF,
            0x000080, 0xFF00FF, 0xFFFF00, 0x00FFFF, 0x800080, 0x800000, 0x008080, 0x0000FF,
            0x00CCFF, 0xCCFFFF, 0xCCFFCC, 0xFFFF99, 0x99CCFF, 0xFF99CC, 0xCC99FF, 0xFFCC99,
            0x3366FF, 0x33CCCC, 0x99CC00, 0xFFCC00, 0xFF9900, 0xFF6600, 0x666699, 0x969696,
            0x003366, 0x339966, 0x003300, 0x333300, 0x993300, 0x993366, 0x333399, 0x333333
        };

        private Microsoft.Office.Interop.Excel.Application excelApplication_;
        private PaletteOrderType paletteOrder_ = PaletteOrderType.ExcelPaletteOrder;
        private bool hasAutomaticColorItem_ = false;
        private string automaticItemText_ = "(Automatic)";

        public Microsoft.Office.Interop.Excel.Application ExcelApplication
        {
            get { return excelApplication_; }
            set { excelApplication_ = value; }
        }

        public PaletteOrderType PaletteOrder
        {
            get { return paletteOrder_; }
            set { paletteOrder_ = value; }
        }

        public bool HasAutomaticColorItem
        {
            get { return hasAutomaticColorItem_; }
            set { hasAutomaticColorItem_ = value; }
        }

        public string AutomaticItemText
        {
            get { return automaticItemText_; }
            set { automaticItemText_ = value; }
        }

        public ColorPickerItem SelectedColorItem
        {
            get { return SelectedItem as ColorPickerItem; }
        }

        /// <summary>
        /// The palette index of the selected colour, -1 for the automatic item or no selection.
        /// Setting an index that no item has, or -1 without an automatic item, selects nothing.
        /// </summary>
        public int SelectedColorIndex
        {
            get { return SelectedColorItem == null ? -1 : SelectedColorItem.ColorIndex; }
            set
            {
                for (int i = 0; i != Items.Count; i++)
                {
                    if (((ColorPickerItem)Items[i]).ColorIndex == value)
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Fills the items from the active workbook's palette, or Excel's default palette when no
        /// workbook is open.
        /// </summary>
        public void LoadExcelColors()
        {
            if (excelApplication_ == null || excelApplication_.ActiveWorkbook == null)
            {
                LoadDefaultColors();
                return;
            }
            Fill(Enumerable.Range(1, 56).Select(i => new ColorPickerItem(i,
                ColorTranslator.FromOle(Convert.ToInt32(excelApplication_.ActiveWorkbook.get_Colors(i))))));
        }

        public void LoadDefaultColors()
        {
            Fill(Enumerable.Range(1, 56).Select(i => new ColorPickerItem(i, Color.FromArgb(255, Color.FromArgb(DefaultColors[i - 1])))));
        }

        /// <summary>
        /// Writes every palette item back into the active workbook's palette at its index.
        /// </summary>
        public void SaveExcelColors()
        {
            foreach (ColorPickerItem item in Items)
            {
                if (item.ColorIndex >= 1 && item.ColorIndex <= 56)
                    excelApplication_.ActiveWorkbook.set_Colors(item.ColorIndex, item.ColorValue);
            }
        }

        /// <summary>
        /// Lists the items again in PaletteOrder, keeping the selected colour selected.
        /// </summary>
        public void Reload()
        {
            int selected = SelectedColorIndex;
            Fill(Items.Cast<ColorPickerItem>().Where(item => item.ColorIndex != -1).ToList());
            SelectedColorIndex = selected;
        }

        private void Fill(IEnumerable<ColorPickerItem> colors)
        {
            IEnumerable<ColorPickerItem> ordered = paletteOrder_ == PaletteOrderType.ColorNameOrder
                ? colors.OrderBy(item => item.Name, StringComparer.OrdinalIgnoreCase).ThenBy(item => item.ColorIndex)
                : colors.OrderBy(item => item.ColorIndex);
            BeginUpdate();
            Items.Clear();
            if (hasAutomaticColorItem_)
                Items.Add(ColorPickerItem.Automatic(automaticItemText_));
            Items.AddRange(ordered.ToArray());
            EndUpdate();
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = 16;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                ColorPickerItem item = (ColorPickerItem)Items[e.Index];
                Rectangle swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 20, e.Bounds.Height - 4);
                if (item.ColorIndex != -1)
                {
                    using (SolidBrush brush = new SolidBrush(item.Color))
                        e.Graphics.FillRectangle(brush, swatch);
                    e.Graphics.DrawRectangle(Pens.Black, swatch);
                }
                TextRenderer.DrawText(e.Graphics, item.Name, e.Font, new Point(swatch.Right + 4, e.Bounds.Top + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
