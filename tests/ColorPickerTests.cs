/*
 * Checks the colour palette dialog and the ColorPicker list. Palette files are XML arrays of
 * ColorPickerItem, written and read with XmlSerializer under the temp folder. The dialog tests
 * save, load, modify and reset the workbook's 56 colours, either through
 * Connect.ShowColorPickerDialog or through the toolbar's Color Palette button. They queue one
 * answer per dialog in the order the dialogs open: first the palette dialog, then the file or
 * colour dialog that one of its buttons opens. The list tests cover the automatic item, indexes
 * that match no colour, and the name order.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace SparkLiner.Tests
{
    public class ColorPickerDialogTests
    {
        /// <summary>
        /// File.Delete raises no error for a missing file, so any file left by an earlier run is
        /// cleared and each test starts without one.
        /// </summary>
        static string PaletteFile(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), "sparkliner-" + name + ".xml");
            File.Delete(path);
            return path;
        }

        static ColorPickerItem[] Read(string path)
        {
            using (StreamReader reader = File.OpenText(path))
                return (ColorPickerItem[])new XmlSerializer(typeof(ColorPickerItem[])).Deserialize(reader);
        }

        static void Write(string path, ColorPickerItem[] items)
        {
            using (StreamWriter writer = new StreamWriter(path))
                new XmlSerializer(typeof(ColorPickerItem[])).Serialize(writer, items);
        }

        [Fact]
        public void PaletteIsSavedLoadedAndWrittenIntoTheWorkbookOnOk()
        {
            using (AddIn addIn = new AddIn())
            {
                Microsoft.Office.Interop.Excel.Workbook workbook = addIn.App.ActiveWorkbook;
                // A known value at index 5 lets the saved file be checked for it and, later, the
                // reset be seen replacing it.
                workbook.set_Colors(5, 0x123456);
                string saved = PaletteFile("saved");

                // The palette dialog's Save Palette button opens a file dialog, which is answered
                // by the next queued script by filling the path into its ComboBox#1 and pressing
                // Save. Afterwards the palette dialog takes OK and returns the index it was given.
                addIn.Answer("&Save Palette;OK");
                addIn.Answer("ComboBox#1=" + saved + ";Save");
                Assert.Equal(5, addIn.Connect.ShowColorPickerDialog(5));

                ColorPickerItem[] items = Read(saved);
                // One entry per palette index, 56 in all.
                Assert.Equal(56, items.Length);
                Assert.Equal(0x123456, items.Single(i => i.ColorIndex == 5).ColorValue);

                // Index 9 is changed in the file so that a load can be told apart from no load.
                items.Single(i => i.ColorIndex == 9).ColorValue = 0x0000FF;
                Write(saved, items);
                addIn.Answer("&Load Palette;Cancel");
                addIn.Answer("ComboBox#1=" + saved + ";Open");
                // Cancel returns -1 and writes nothing back, so colour 9 is not the file's edited
                // value even though the file was read.
                Assert.Equal(-1, addIn.Connect.ShowColorPickerDialog(5));
                Assert.Equal(ColorTranslator.ToOle(Color.FromArgb(0x800000)), workbook.get_Colors(9));

                addIn.Answer("&Load Palette;OK");
                addIn.Answer("ComboBox#1=" + saved + ";Open");
                // The toolbar button opens the same dialog. This time OK writes the loaded
                // palette, so index 9 takes the file's 0x0000FF and index 5 keeps the saved
                // 0x123456.
                addIn.Click("Color Palette");
                Assert.Equal(0x0000FF, workbook.get_Colors(9));
                Assert.Equal(0x123456, workbook.get_Colors(5));

                // the colour dialog's orange swatch for the selected colour
                addIn.Answer("&Modify Color...;OK");
                // Modify Color opens a second dialog, answered by this script, and its choice
                // replaces colour 7 on OK. ColorTranslator.ToOle stores red in the low byte, so
                // 255, 128, 0 reads back as 0x0080FF.
                addIn.Answer("SmallColorControl#40;OK");
                Assert.Equal(7, addIn.Connect.ShowColorPickerDialog(7));
                Assert.Equal(ColorTranslator.ToOle(Color.FromArgb(255, 128, 0)), workbook.get_Colors(7));

                // Reset then OK restores the default palette. Index 5 then holds ToOle of
                // 0x0000FF, which is 0xFF0000 after the byte swap, instead of the 0x123456 set at
                // the start.
                addIn.Answer("Rese&t;OK");
                addIn.Click("Color Palette");
                Assert.Equal(ColorTranslator.ToOle(Color.FromArgb(0x0000FF)), workbook.get_Colors(5));
            }
        }

        [Fact]
        public void AFileWithAnotherCountOfColorsIsRefusedAndLeavesTheColors()
        {
            using (AddIn addIn = new AddIn())
            {
                string path = PaletteFile("short");
                // Two entries instead of 56 make the file the wrong length for the palette.
                Write(path, new[] { new ColorPickerItem(1, Color.Red), new ColorPickerItem(2, Color.Blue) });
                addIn.App.ActiveWorkbook.set_Colors(1, 0x654321);

                addIn.Answer("&Load Palette;OK");
                addIn.Answer("ComboBox#1=" + path + ";Open");
                // The third answer closes the message box that reports the refused file. Dialogs
                // records its text, so the last entry holds the message.
                addIn.Answer("OK");
                addIn.Click("Color Palette");

                Assert.Contains("Wrong count of colors.", addIn.Dialogs.Last());
                // Index 1 keeps the value set before the load, so a refused file writes no colour.
                Assert.Equal(0x654321, addIn.App.ActiveWorkbook.get_Colors(1));
            }
        }
    }

    public class ColorPickerTests
    {
        /// <summary>
        /// The options are set before LoadDefaultColors fills the list.
        /// </summary>
        static ColorPicker Picker(bool automatic, ColorPicker.PaletteOrderType order)
        {
            ColorPicker picker = new ColorPicker();
            picker.HasAutomaticColorItem = automatic;
            picker.AutomaticItemText = "(None)";
            picker.PaletteOrder = order;
            picker.LoadDefaultColors();
            return picker;
        }

        [Fact]
        public void TheAutomaticItemComesFirstAndStandsForMinusOne()
        {
            ColorPicker picker = Picker(true, ColorPicker.PaletteOrderType.ExcelPaletteOrder);

            // 57 is the 56 palette colours plus the automatic item at list position 0.
            Assert.Equal(57, picker.Items.Count);
            picker.SelectedColorIndex = -1;
            Assert.Equal(0, picker.SelectedIndex);
            Assert.Equal("(None)", picker.SelectedColorItem.ToString());
            Assert.Equal(-1, picker.SelectedColorIndex);

            // With the automatic item first, palette index k sits at list position k, so index 3
            // is at position 3.
            picker.SelectedColorIndex = 3;
            Assert.Equal(3, picker.SelectedIndex);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), picker.SelectedColorItem.Color.ToArgb());
        }

        [Fact]
        public void WithoutTheAutomaticItemMinusOneOrAnUnknownIndexSelectsNothing()
        {
            ColorPicker picker = Picker(false, ColorPicker.PaletteOrderType.ExcelPaletteOrder);

            Assert.Equal(56, picker.Items.Count);
            picker.SelectedColorIndex = 4;
            // Without the automatic item, every colour moves up one place: index 4 is at position
            // 3.
            Assert.Equal(3, picker.SelectedIndex);
            picker.SelectedColorIndex = -1;
            Assert.Null(picker.SelectedColorItem);
            Assert.Equal(-1, picker.SelectedColorIndex);
            // 57 is past the last palette index, so nothing is selected and the getter answers -1.
            picker.SelectedColorIndex = 57;
            Assert.Equal(-1, picker.SelectedColorIndex);
        }

        [Fact]
        public void NameOrderListsByNameAndReloadKeepsTheSelection()
        {
            ColorPicker picker = Picker(true, ColorPicker.PaletteOrderType.ExcelPaletteOrder);
            picker.SelectedColorIndex = 10;

            // Reload rebuilds the list in the new order. The selection is kept by colour index, so
            // 10 survives although its list position changes.
            picker.PaletteOrder = ColorPicker.PaletteOrderType.ColorNameOrder;
            picker.Reload();

            string[] names = picker.Items.Cast<ColorPickerItem>().Skip(1).Select(i => i.Name).ToArray();
            // Skip(1) drops the automatic item, which stays first in either order. Assert.Equal
            // compares the sequences element by element, so the names must already be in
            // case-insensitive order.
            Assert.Equal(names.OrderBy(n => n, System.StringComparer.OrdinalIgnoreCase), names);
            Assert.Equal("(None)", picker.Items[0].ToString());
            Assert.Equal(10, picker.SelectedColorIndex);

            picker.PaletteOrder = ColorPicker.PaletteOrderType.ExcelPaletteOrder;
            picker.Reload();
            // Back in Excel order, the entries after the automatic one run from palette index 1 to
            // 56.
            Assert.Equal(Enumerable.Range(1, 56), picker.Items.Cast<ColorPickerItem>().Skip(1).Select(i => i.ColorIndex));
        }
    }
}
