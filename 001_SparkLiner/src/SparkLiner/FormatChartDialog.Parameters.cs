/*
 * Moves one chart's settings between the dialog's controls and formulaParameters, a string array
 * in which each chart type (line, columns, win/lose, pie, stacked bar, bullet graph) has its own
 * fixed slot layout. WriteParameters copies control state into the slots for the current
 * formulaType_, and ReadParameters does the reverse, giving defaults to empty slots. Colour slots
 * hold palette indices as text, with "-1" or an empty slot meaning none, and the small helpers
 * parse and normalise those strings. SetControlDependencies works out which dependent controls are
 * enabled from the option boxes, and the click and CheckedChanged handlers call it after each
 * change. formulaType_ must be set, and formulaParameters must be large enough, before either
 * ReadParameters or WriteParameters runs.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;

namespace SparkLiner
{
    public partial class FormatChartDialog : Form
    {
        /// <summary>
        /// Copies the controls of the current chart type into formulaParameters and leaves the
        /// slots past that type's layout untouched. A colour slot gets the picker's palette index
        /// as text, so index 3 gives "3" and the automatic item gives "-1". Every colour picker
        /// read here needs a selected item, because its ColorIndex is read through
        /// SelectedColorItem. The array needs at least 17 slots for a line, 13 for columns, 3 for
        /// win/lose, 9 for a pie, 13 for a bullet graph and 16 for a stacked bar.
        /// </summary>
        private void WriteParameters()
        {
            // Each chart type uses its own fixed slot layout in formulaParameters. A slot index
            // must match the same index in ReadParameters, or a setting will land in the wrong
            // control after a round trip.
            if (formulaType_ == FormulaTypeType.ColoredSparkLine)
            {
                // The line colour and point colour are written even when the current line style
                // disables one of these pickers, so slots 0 and 1 are filled on every write.
                formulaParameters[0] = colorPickerLineSparkLine.SelectedColorItem.ColorIndex.ToString();
                formulaParameters[1] = colorPickerPoint.SelectedColorItem.ColorIndex.ToString();
                // A value of "-1" in a colour slot stands for "none"; IsNa reads both "-1" and an
                // empty value as "none" again.
                if (pictureBoxNoAxisSparkLine.Value)
                {
                    // The axis picker's own selection is not saved in this case, and reading "-1"
                    // back moves that picker to its first entry.
                    formulaParameters[2] = "-1";
                }
                else
                {
                    formulaParameters[2] = colorPickerAxisSparkLine.SelectedColorItem.ColorIndex.ToString();
                }
                // The axis period is copied exactly as typed, with no check that it is a number.
                // An empty box is read back as 1.
                formulaParameters[3] = textBoxAxisPeriodeSparkLine.Text;
                // Line style codes are 1 for line only, 2 for line and points, and 0 for points
                // only. If none of the three boxes is set, slot 4 keeps its earlier value.
                if (pictureCheckBoxLine.Value)
                {
                    formulaParameters[4] = "1";
                }
                else if (pictureCheckBoxLineAndPoints.Value)
                {
                    formulaParameters[4] = "2";
                }
                else if (pictureCheckBoxPoints.Value)
                {
                    formulaParameters[4] = "0";
                }
                // The scale text is also written unchecked, and an empty slot is read back as 1.
                formulaParameters[5] = textBoxScale.Text;
                // Slots 6 to 9 hold the open, close, low and high point colours in that order,
                // which is the order ReadParameters uses for the same slots.
                formulaParameters[6] = colorPickerOpenSparkLine.SelectedColorItem.ColorIndex.ToString();
                formulaParameters[7] = colorPickerCloseSparkLine.SelectedColorItem.ColorIndex.ToString();
                formulaParameters[8] = colorPickerLowSparkLine.SelectedColorItem.ColorIndex.ToString();
                formulaParameters[9] = colorPickerHighSparkLine.SelectedColorItem.ColorIndex.ToString();
                // The normal band follows the axis pattern: "-1" when the no-band option is on,
                // otherwise the picker's index. The bounds in slots 11 and 12 are written in both
                // cases, so their text survives while the band is switched off.
                if (pictureBoxCheckBoxNoNormalBandRange.Value)
                {
                    formulaParameters[10] = "-1";
                }
                else
                {
                    formulaParameters[10] = colorPickerNormalBandRange.SelectedColorItem.ColorIndex.ToString();
                }
                formulaParameters[11] = textBoxLowerBound.Text;
                formulaParameters[12] = textBoxUpperBound.Text;

                // The reference line option, picker and value box are shared by the line and
                // column tabs. The same setting goes to slot 13 here and to slot 9 in the column
                // branch.
                if (pictureCheckBoxNoFormatReferenceLine.Value)
                {
                    formulaParameters[13] = "-1";
                }
                else
                {
                    formulaParameters[13] = colorPickerReferenceLine.SelectedColorItem.ColorIndex.ToString();
                }

                // The reference value is written even when the reference line is off. An empty
                // value is read back as 0.
                formulaParameters[14] = textBoxReferenceValue.Text;
                // A checked "automatic" box writes an empty slot, and ReadParameters checks that
                // box again when it finds an empty slot.
                if (!checkBoxMinimalSparkLine.Checked)
                {
                    formulaParameters[15] = textBoxMinimalSparkLine.Text;
                }
                else
                {
                    formulaParameters[15] = "";
                }
                if (!checkBoxMaximalSparkLine.Checked)
                {
                    formulaParameters[16] = textBoxMaximalSparkLine.Text;
                }
                else
                {
                    formulaParameters[16] = "";
                }
            }
            else if (formulaType_ == FormulaTypeType.ColoredSparkColumns)
            {
                // The column layout is: 0 bar colour, 1 negative colour, 2 axis, 3 axis colour for
                // negative values, 4 axis period, 5 to 8 open, close, low and high, 9 and 10
                // reference line, and 11 and 12 minimum and maximum. A given slot number therefore
                // means a different setting here than it does for a line.
                formulaParameters[0] = colorPickerBarSparkColumns.SelectedColorItem.ColorIndex.ToString();
                formulaParameters[1] = colorPickerNegativeValues.SelectedColorItem.ColorIndex.ToString();
                if (pictureBoxNoAxisSparkColumns.Value)
                {
                    formulaParameters[2] = "-1";
                }
                else
                {
                    formulaParameters[2] = colorPickerAxisSparkColumns.SelectedColorItem.ColorIndex.ToString();
                }
                // Slot 3 is taken from its picker even when the axis is off, which is when
                // SetControlDependencies disables that picker.
                formulaParameters[3] = colorPickerAxisNegativeValuesSparkColumns.SelectedColorItem.ColorIndex.ToString();
                formulaParameters[4] = textBoxAxisPeriodSparkColumns.Text;
                formulaParameters[5] = colorPickerOpenSparkColumns.SelectedColorItem.ColorIndex.ToString();
                formulaParameters[6] = colorPickerCloseSparkColumns.SelectedColorItem.ColorIndex.ToString();
                formulaParameters[7] = colorPickerLowSparkColumns.SelectedColorItem.ColorIndex.ToString();
                formulaParameters[8] = colorPickerHighSparkColumns.SelectedColorItem.ColorIndex.ToString();
                if (pictureCheckBoxNoFormatReferenceLine.Value)
                {
                    formulaParameters[9] = "-1";
                }
                else
                {
                    formulaParameters[9] = colorPickerReferenceLine.SelectedColorItem.ColorIndex.ToString();
                }
                formulaParameters[10] = textBoxReferenceValue.Text;

                // Columns use their own minimum and maximum check boxes and text boxes, separate
                // from the line tab's, with the same rule that an empty slot means automatic.
                if (!checkBoxMinimalSparkColumns.Checked)
                {
                    formulaParameters[11] = textBoxMinimalSparkColumns.Text;
                }
                else
                {
                    formulaParameters[11] = "";
                }
                if (!checkBoxMaximalSparkColumns.Checked)
                {
                    formulaParameters[12] = textBoxMaximalSparkColumns.Text;
                }
                else
                {
                    formulaParameters[12] = "";
                }
            }
            else if (formulaType_ == FormulaTypeType.ColoredSparkWinLose)
            {
                // Win/lose has three plain colour slots with no "none" option. An automatic pick
                // is written as "-1" and read back as -1, which selects the automatic item if the
                // picker has one and otherwise selects nothing.
                formulaParameters[0] = colorPickerWin.SelectedColorItem.ColorIndex.ToString();
                formulaParameters[1] = colorPickerLose.SelectedColorItem.ColorIndex.ToString();
                formulaParameters[2] = colorPickerTie.SelectedColorItem.ColorIndex.ToString();
            }
            else if (formulaType_ == FormulaTypeType.ColoredSparkPie)
            {
                // Pie slots 0 to 7 hold the eight slice colours, and slot 8 the width.
                formulaParameters[0] = ToEmpty(colorPicker1.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[1] = ToEmpty(colorPicker2.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[2] = ToEmpty(colorPicker3.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[3] = ToEmpty(colorPicker4.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[4] = ToEmpty(colorPicker5.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[5] = ToEmpty(colorPicker6.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[6] = ToEmpty(colorPicker7.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[7] = ToEmpty(colorPicker8.SelectedColorItem.ColorIndex.ToString());
                // The width is copied as text. ReadParameters copies it back with no default, so
                // an empty width stays empty for a pie, while the stacked bar would get 10.
                formulaParameters[8] = textBoxWidth.Text;
            }
            else if (formulaType_ == FormulaTypeType.BulletGraph)
            {
                // Bullet graph slot order is not the order of the statements: 0 is performance
                // colour, 1 is the qualitative ranges, 2 to 6 are band colours, 7 is bar versus
                // dot, 8 is width, 9 and 10 are the reference line, and 11 and 12 are the
                // projection. Bar is written as "0", which matches the reader, where "0" or an
                // empty value selects the bar.
                formulaParameters[7] = pictureCheckBoxPerformanceBar.Value ? "0" : "1";
                formulaParameters[8] = textBoxBarWidthBulletGraph.Text;
                // ToEmpty turns a -1 colour index into an empty slot, so a band with no colour
                // goes back to its default when the parameters are read again.
                formulaParameters[2] = ToEmpty(colorPickerColor1BulletGraph.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[3] = ToEmpty(colorPickerColor2BulletGraph.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[4] = ToEmpty(colorPickerColor3BulletGraph.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[5] = ToEmpty(colorPickerColor4BulletGraph.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[6] = ToEmpty(colorPickerColor5BulletGraph.SelectedColorItem.ColorIndex.ToString());
                // Slot 0 does not go through ToEmpty, so an automatic performance colour stays
                // "-1". The reader then selects the picker's first entry instead of a fallback
                // index.
                formulaParameters[0] = colorPickerPerformanceColor.SelectedColorItem.ColorIndex.ToString();
                // The qualitative ranges text is passed through unchanged and is read back the
                // same way, with no default.
                formulaParameters[1] = textBoxQualitativeRanges.Text;
                // Slots 9 and 11 hold "-1" for off. Their value slots 10 and 12 are written in
                // every case.
                if (pictureCheckBoxNoReferenceLineBulletGraph.Value)
                {
                    formulaParameters[9] = "-1";
                }
                else
                {
                    formulaParameters[9] = colorPickerReferenceColorBulletGraph.SelectedColorItem.ColorIndex.ToString();
                }
                formulaParameters[10] = textBoxReferenceValueBulletGraph.Text;
                if (pictureCheckBoxNoProjection.Value)
                {
                    formulaParameters[11] = "-1";
                }
                else
                {
                    formulaParameters[11] = colorPickerProjection.SelectedColorItem.ColorIndex.ToString();
                }
                formulaParameters[12] = textBoxProjectionValue.Text;
            }
            else if (formulaType_ == FormulaTypeType.ColoredSparkBar)
            {
                // Stacked bar slots are: 0 is the 100% flag, 1 is width, 2 to 9 are the segment
                // colours, 10 is label position, 11 to 14 are label colour, format, font name and
                // size, and 15 is the show-zero flag.
                formulaParameters[0] = pictureCheckBox100PctStackedBar.Value ? "1": "0";
                // The bar uses the same textBoxWidth and colorPicker1 to colorPicker8 as the pie
                // tab, but writes them to slots 1 to 9 instead of 8 and 0 to 7.
                formulaParameters[1] = textBoxWidth.Text;
                // ToEmpty turns an automatic segment into "", so ReadParameters gives it its
                // fallback. For example, colorPicker3 on -1 writes "" to slot 4, which reads back
                // as index 19.
                formulaParameters[2] = ToEmpty(colorPicker1.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[3] = ToEmpty(colorPicker2.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[4] = ToEmpty(colorPicker3.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[5] = ToEmpty(colorPicker4.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[6] = ToEmpty(colorPicker5.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[7] = ToEmpty(colorPicker6.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[8] = ToEmpty(colorPicker7.SelectedColorItem.ColorIndex.ToString());
                formulaParameters[9] = ToEmpty(colorPicker8.SelectedColorItem.ColorIndex.ToString());
                // Label position codes are 2 for left, 1 for right and 0 for none. The reader
                // treats an empty value the same as 1.
                formulaParameters[10] = pictureCheckBoxDataLabelLeft.Value ?
                    "2" : pictureCheckBoxDataLabelRight.Value ?
                        "1" : "0";
                // The label colour does not go through ToEmpty, so an automatic pick is written as
                // "-1" and read back as -1.
                formulaParameters[11] = colorPickerDataLabel.SelectedColorItem.ColorIndex.ToString();
                // The format string and the font name are wrapped in double quotes so they become
                // string literals in the formula. StripQuotes removes them again when the
                // parameters are read, so a quote typed by the user does not survive a round trip.
                formulaParameters[12] = "\"" + textBoxDataLabelFormatString.Text + "\"";
                formulaParameters[13] = "\"" + dataLabelFontName + "\"";
                // ToString here and Double.Parse in ReadParameters both use the current culture.
                // For example, a size of 8.5 is written as "8,5" where the decimal separator is a
                // comma, and it parses back under that same setting.
                formulaParameters[14] = dataLabelFontSize.ToString();
                // The show-zero flag is written as "1" or "0", and the reader checks the box only
                // for an exact "1".
                formulaParameters[15] = checkBoxShowZeroBars.Checked ? "1" : "0";
            }
        }
        /// <summary>
        /// This fills the controls from formulaParameters for the current chart type. An empty slot
        /// is given a default (for example axis period 1 or width 10), and "-1" or an empty value
        /// in a colour slot selects the matching "no ..." option. Each slot index read for a type
        /// must exist in the array.
        /// </summary>
        private void ReadParameters()
        {
            if (formulaType_ == FormulaTypeType.ColoredSparkLine)
            {
                // Colour slots go through ColorIndexFromString, so an empty or unreadable slot
                // gives -1. That selects the automatic item when the picker has one, and otherwise
                // leaves the picker with no selection.
                colorPickerLineSparkLine.SelectedColorIndex = ColorIndexFromString(formulaParameters[0]);
                colorPickerPoint.SelectedColorIndex = ColorIndexFromString(formulaParameters[1]);
                // IsNa treats both "" and "-1" as no axis, so a formula with an empty axis slot
                // opens with the no-axis option set.
                if (!IsNa(formulaParameters[2]))
                {
                    colorPickerAxisSparkLine.SelectedColorIndex = ColorIndexFromString(formulaParameters[2]);
                    // Setting Value and then calling ResetSiblingControls keeps exactly one option
                    // in the group selected, which is the state that WriteParameters and
                    // SetControlDependencies rely on.
                    pictureBoxAxisSparkLine.Value = true;
                    pictureBoxAxisSparkLine.ResetSiblingControls();
                }
                else
                {
                    // Index 0 of the picker is used as the neutral entry when the option is off,
                    // so the picker does not keep an old colour.
                    colorPickerAxisSparkLine.SelectedIndex = 0;
                    // Only the no-axis option is set here. Slot 3 is still read below and fills
                    // the axis period box, even though that box is disabled.
                    pictureBoxNoAxisSparkLine.Value = true;
                    pictureBoxNoAxisSparkLine.ResetSiblingControls();
                }
                // IsEmpty only tests for "", so whitespace or non-numeric text is copied into the
                // box unchanged.
                if (!IsEmpty(formulaParameters[3]))
                {
                    textBoxAxisPeriodeSparkLine.Text = formulaParameters[3];
                }
                else
                {
                    textBoxAxisPeriodeSparkLine.Text = "1";
                }
                // Any value other than "2" or "0" falls through to line only, including "1", ""
                // and unknown codes.
                if (formulaParameters[4] == "2")
                {
                    pictureCheckBoxLineAndPoints.Value = true;
                    pictureCheckBoxLineAndPoints.ResetSiblingControls();
                }
                else if (formulaParameters[4] == "0")
                {
                    pictureCheckBoxPoints.Value = true;
                    pictureCheckBoxPoints.ResetSiblingControls();
                }
                else
                {
                    pictureCheckBoxLine.Value = true;
                    pictureCheckBoxLine.ResetSiblingControls();
                }
                if (!IsEmpty(formulaParameters[5]))
                {
                    textBoxScale.Text = formulaParameters[5];
                }
                else
                {
                    textBoxScale.Text = "1";
                }
                colorPickerOpenSparkLine.SelectedColorIndex = ColorIndexFromString(formulaParameters[6]);
                colorPickerCloseSparkLine.SelectedColorIndex = ColorIndexFromString(formulaParameters[7]);
                colorPickerLowSparkLine.SelectedColorIndex = ColorIndexFromString(formulaParameters[8]);
                colorPickerHighSparkLine.SelectedColorIndex = ColorIndexFromString(formulaParameters[9]);
                if (!IsNa(formulaParameters[10]))
                {
                    colorPickerNormalBandRange.SelectedColorIndex = ColorIndexFromString(formulaParameters[10]);
                    pictureBoxCheckBoxNormalBandRange.Value = true;
                    pictureBoxCheckBoxNormalBandRange.ResetSiblingControls();
                }
                else
                {
                    colorPickerNormalBandRange.SelectedIndex = 0;
                    pictureBoxCheckBoxNoNormalBandRange.Value = true;
                    pictureBoxCheckBoxNoNormalBandRange.ResetSiblingControls();
                }
                // Both bounds get their default of 0 whatever the band option is, so the bound
                // boxes are filled even when the band is off.
                if (!IsEmpty(formulaParameters[11]))
                {
                    textBoxLowerBound.Text = formulaParameters[11];
                }
                else
                {
                    textBoxLowerBound.Text = "0";
                }
                if (!IsEmpty(formulaParameters[12]))
                {
                    textBoxUpperBound.Text = formulaParameters[12];
                }
                else
                {
                    textBoxUpperBound.Text = "0";
                }
                if (!IsNa(formulaParameters[13]))
                {
                    // Slot 13 fills the same shared reference controls that the column branch
                    // fills from slot 9.
                    colorPickerReferenceLine.SelectedColorIndex = ColorIndexFromString(formulaParameters[13]);
                    pictureCheckBoxFormatReferenceLine.Value = true;
                    pictureCheckBoxFormatReferenceLine.ResetSiblingControls();
                }
                else
                {
                    colorPickerReferenceLine.SelectedIndex = 0;
                    pictureCheckBoxNoFormatReferenceLine.Value = true;
                    pictureCheckBoxNoFormatReferenceLine.ResetSiblingControls();
                }
                if (!IsEmpty(formulaParameters[14]))
                {
                    textBoxReferenceValue.Text = formulaParameters[14];
                }
                else
                {
                    textBoxReferenceValue.Text = "0";
                }
                if (!IsEmpty(formulaParameters[15]))
                {
                    checkBoxMinimalSparkLine.Checked = false;
                    textBoxMinimalSparkLine.Text = formulaParameters[15];
                }
                else
                {
                    checkBoxMinimalSparkLine.Checked = true;
                    textBoxMinimalSparkLine.Text = "";
                }
                if (!IsEmpty(formulaParameters[16]))
                {
                    checkBoxMaximalSparkLine.Checked = false;
                    textBoxMaximalSparkLine.Text = formulaParameters[16];
                }
                else
                {
                    checkBoxMaximalSparkLine.Checked = true;
                    textBoxMaximalSparkLine.Text = "";
                }
            }
            else if (formulaType_ == FormulaTypeType.ColoredSparkColumns)
            {
                // Column colours are read with no fallback index, unlike the stacked bar, pie and
                // bullet graph band pickers.
                colorPickerBarSparkColumns.SelectedColorIndex = ColorIndexFromString(formulaParameters[0]);
                colorPickerNegativeValues.SelectedColorIndex = ColorIndexFromString(formulaParameters[1]);
                if (!IsNa(formulaParameters[2]))
                {
                    colorPickerAxisSparkColumns.SelectedColorIndex = ColorIndexFromString(formulaParameters[2]);
                    pictureBoxAxisSparkColumns.Value = true;
                    pictureBoxAxisSparkColumns.ResetSiblingControls();
                }
                else
                {
                    colorPickerAxisSparkColumns.SelectedIndex = 0;
                    pictureBoxNoAxisSparkColumns.Value = true;
                    pictureBoxNoAxisSparkColumns.ResetSiblingControls();
                }
                // Slot 3 is parsed as a colour whether or not the axis is on, while slot 2 is
                // parsed only when IsNa is false.
                colorPickerAxisNegativeValuesSparkColumns.SelectedColorIndex = ColorIndexFromString(formulaParameters[3]);
                if (!IsEmpty(formulaParameters[4]))
                {
                    textBoxAxisPeriodSparkColumns.Text = formulaParameters[4];
                }
                else
                {
                    textBoxAxisPeriodSparkColumns.Text = "1";
                }
                colorPickerOpenSparkColumns.SelectedColorIndex = ColorIndexFromString(formulaParameters[5]);
                colorPickerCloseSparkColumns.SelectedColorIndex = ColorIndexFromString(formulaParameters[6]);
                colorPickerLowSparkColumns.SelectedColorIndex = ColorIndexFromString(formulaParameters[7]);
                colorPickerHighSparkColumns.SelectedColorIndex = ColorIndexFromString(formulaParameters[8]);
                if (!IsNa(formulaParameters[9]))
                {
                    colorPickerReferenceLine.SelectedColorIndex = ColorIndexFromString(formulaParameters[9]);
                    pictureCheckBoxFormatReferenceLine.Value = true;
                    pictureCheckBoxFormatReferenceLine.ResetSiblingControls();
                }
                else
                {
                    colorPickerReferenceLine.SelectedIndex = 0;
                    pictureCheckBoxNoFormatReferenceLine.Value = true;
                    pictureCheckBoxNoFormatReferenceLine.ResetSiblingControls();
                }
                if (!IsEmpty(formulaParameters[10]))
                {
                    textBoxReferenceValue.Text = formulaParameters[10];
                }
                else
                {
                    textBoxReferenceValue.Text = "0";
                }
                if (!IsEmpty(formulaParameters[11]))
                {
                    checkBoxMinimalSparkColumns.Checked = false;
                    textBoxMinimalSparkColumns.Text = formulaParameters[11];
                }
                else
                {
                    checkBoxMinimalSparkColumns.Checked = true;
                    textBoxMinimalSparkColumns.Text = "";
                }
                if (!IsEmpty(formulaParameters[12]))
                {
                    checkBoxMaximalSparkColumns.Checked = false;
                    textBoxMaximalSparkColumns.Text = formulaParameters[12];
                }
                else
                {
                    checkBoxMaximalSparkColumns.Checked = true;
                    textBoxMaximalSparkColumns.Text = "";
                }
            }
            else if (formulaType_ == FormulaTypeType.ColoredSparkWinLose)
            {
                colorPickerWin.SelectedColorIndex = ColorIndexFromString(formulaParameters[0]);
                colorPickerLose.SelectedColorIndex = ColorIndexFromString(formulaParameters[1]);
                colorPickerTie.SelectedColorIndex = ColorIndexFromString(formulaParameters[2]);
            }
            else if (formulaType_ == FormulaTypeType.ColoredSparkBar)
            {
                // Only an exact "1" selects the 100% stacked bar. "0", "" and any other value
                // select the plain stacked bar.
                if (formulaParameters[0] == "1")
                {
                    pictureCheckBox100PctStackedBar.Value = true;
                    pictureCheckBox100PctStackedBar.ResetSiblingControls();
                }
                else
                {
                    pictureCheckBoxStackedBar.Value = true;
                    pictureCheckBoxStackedBar.ResetSiblingControls();
                }
                if (!IsEmpty(formulaParameters[1]))
                {
                    textBoxWidth.Text = formulaParameters[1];
                }
                else
                {
                    textBoxWidth.Text = "10";
                }
                // Each stacked segment has its own fallback colour index (17 to 24) for an empty
                // or unparsable slot, so untouched segments still get distinct colours. The pie
                // below uses the same defaults.
                colorPicker1.SelectedColorIndex = ColorIndexFromString(formulaParameters[2], 17);
                colorPicker2.SelectedColorIndex = ColorIndexFromString(formulaParameters[3], 18);
                colorPicker3.SelectedColorIndex = ColorIndexFromString(formulaParameters[4], 19);
                colorPicker4.SelectedColorIndex = ColorIndexFromString(formulaParameters[5], 20);
                colorPicker5.SelectedColorIndex = ColorIndexFromString(formulaParameters[6], 21);
                colorPicker6.SelectedColorIndex = ColorIndexFromString(formulaParameters[7], 22);
                colorPicker7.SelectedColorIndex = ColorIndexFromString(formulaParameters[8], 23);
                colorPicker8.SelectedColorIndex = ColorIndexFromString(formulaParameters[9], 24);
                // For the label position, "" or "1" gives right, "2" gives left, and every other
                // value, including "0", gives no label.
                if (formulaParameters[10] == "1" || formulaParameters[10] == "")
                {
                    pictureCheckBoxDataLabelRight.Value = true;
                    pictureCheckBoxDataLabelRight.ResetSiblingControls();
                }
                else if (formulaParameters[10] == "2")
                {
                    pictureCheckBoxDataLabelLeft.Value = true;
                    pictureCheckBoxDataLabelLeft.ResetSiblingControls();
                }
                else
                {
                    pictureCheckBoxNoDataLabel.Value = true;
                    pictureCheckBoxNoDataLabel.ResetSiblingControls();
                }
                colorPickerDataLabel.SelectedColorIndex = ColorIndexFromString(formulaParameters[11]);
                // An empty format slot becomes "0.00" before the quotes are stripped. A slot
                // holding 0.0% inside double quotes comes back as 0.0%.
                textBoxDataLabelFormatString.Text = StripQuotes(formulaParameters[12] == "" ? "0.00" : formulaParameters[12]);
                // An empty font slot keeps the current dataLabelFontName instead of setting a
                // default.
                if (formulaParameters[13] != "")
                {
                    dataLabelFontName = StripQuotes(formulaParameters[13]);
                }
                if (formulaParameters[14] != "")
                {
                    // A font size that does not parse is ignored, and the earlier
                    // dataLabelFontSize is kept.
                    try
                        {
                            dataLabelFontSize = Double.Parse(formulaParameters[14]);
                        }
                        catch
                        {
                        }
                }
                // Only "1" checks the box, so an empty slot leaves show-zero unchecked.
                checkBoxShowZeroBars.Checked = formulaParameters[15] == "1";
                // The label shows the font as "name, size", for example "Arial, 8".
                labelDataLabelFont.Text = dataLabelFontName + ", " + dataLabelFontSize.ToString();
            }
            else if (formulaType_ == FormulaTypeType.ColoredSparkPie)
            {
                // Pie colours sit in slots 0 to 7, two below the bar's 2 to 9. They use the same
                // fallback indices, 17 to 24, for the same pickers.
                colorPicker1.SelectedColorIndex = ColorIndexFromString(formulaParameters[0], 17);
                colorPicker2.SelectedColorIndex = ColorIndexFromString(formulaParameters[1], 18);
                colorPicker3.SelectedColorIndex = ColorIndexFromString(formulaParameters[2], 19);
                colorPicker4.SelectedColorIndex = ColorIndexFromString(formulaParameters[3], 20);
                colorPicker5.SelectedColorIndex = ColorIndexFromString(formulaParameters[4], 21);
                colorPicker6.SelectedColorIndex = ColorIndexFromString(formulaParameters[5], 22);
                colorPicker7.SelectedColorIndex = ColorIndexFromString(formulaParameters[6], 23);
                colorPicker8.SelectedColorIndex = ColorIndexFromString(formulaParameters[7], 24);
                // The width is copied with no default, so an empty slot leaves textBoxWidth empty,
                // where the bar branch would put 10.
                textBoxWidth.Text = formulaParameters[8];
            }
            else if (formulaType_ == FormulaTypeType.BulletGraph)
            {
                // An empty slot, "-1" or "0" selects the bar. Any other value selects the dot.
                if (IsNa(formulaParameters[7]) || formulaParameters[7] == "0")
                {
                    pictureCheckBoxPerformanceBar.Value = true;
                    pictureCheckBoxPerformanceBar.ResetSiblingControls();
                }
                else
                {
                    pictureCheckBoxPerformanceDot.Value = true;
                    pictureCheckBoxPerformanceDot.ResetSiblingControls();
                }
                if (!IsEmpty(formulaParameters[8]))
                {
                    textBoxBarWidthBulletGraph.Text = formulaParameters[8];
                }
                else
                {
                    textBoxBarWidthBulletGraph.Text = "10";
                }
                // The five band colours fall back to indices 16, 48, 15, 20 and 21 when their slot
                // is empty or not an integer. For example, a band written as automatic leaves slot
                // 3 empty and comes back as 48.
                colorPickerColor1BulletGraph.SelectedColorIndex = ColorIndexFromString(formulaParameters[2], 16);
                colorPickerColor2BulletGraph.SelectedColorIndex = ColorIndexFromString(formulaParameters[3], 48);
                colorPickerColor3BulletGraph.SelectedColorIndex = ColorIndexFromString(formulaParameters[4], 15);
                colorPickerColor4BulletGraph.SelectedColorIndex = ColorIndexFromString(formulaParameters[5], 20);
                colorPickerColor5BulletGraph.SelectedColorIndex = ColorIndexFromString(formulaParameters[6], 21);
                textBoxQualitativeRanges.Text = formulaParameters[1];
                // A performance colour of "" or "-1" selects the picker's first entry instead of
                // going through ColorIndexFromString.
                if (!IsNa(formulaParameters[0]))
                {
                    colorPickerPerformanceColor.SelectedColorIndex = ColorIndexFromString(formulaParameters[0]);
                }
                else
                {
                    colorPickerPerformanceColor.SelectedIndex = 0;
                }
                if (!IsNa(formulaParameters[9]))
                {
                    pictureCheckBoxReferenceLineBulletGraph.Value = true; 
                    pictureCheckBoxReferenceLineBulletGraph.ResetSiblingControls();
                    colorPickerReferenceColorBulletGraph.SelectedColorIndex = ColorIndexFromString(formulaParameters[9]);
                }
                else
                {
                    pictureCheckBoxNoReferenceLineBulletGraph.Value = true; 
                    pictureCheckBoxNoReferenceLineBulletGraph.ResetSiblingControls();
                    // This clearing step is overwritten straight away by the slot 10 handling
                    // below, which sets "0" when the slot is empty.
                    textBoxReferenceValueBulletGraph.Text = "";
                    colorPickerReferenceColorBulletGraph.SelectedIndex = 0;
                }
                if (!IsEmpty(formulaParameters[10]))
                {
                    textBoxReferenceValueBulletGraph.Text = formulaParameters[10];
                }
                else
                {
                    textBoxReferenceValueBulletGraph.Text = "0";
                }
                if (!IsNa(formulaParameters[11]))
                {
                    pictureCheckBoxProjection.Value = true; 
                    pictureCheckBoxProjection.ResetSiblingControls();
                    colorPickerProjection.SelectedColorIndex = ColorIndexFromString(formulaParameters[11]);
                }
                else
                {
                    pictureCheckBoxNoProjection.Value = true; 
                    pictureCheckBoxNoProjection.ResetSiblingControls();
                    // As with the reference value, this cleared text is replaced straight away
                    // from slot 12, which gives "0" when the slot is empty.
                    textBoxProjectionValue.Text = "";
                    colorPickerProjection.SelectedIndex = 0;
                }
                if (!IsEmpty(formulaParameters[12]))
                {
                    textBoxProjectionValue.Text = formulaParameters[12];
                }
                else
                {
                    textBoxProjectionValue.Text = "0";
                }
            }

        }

        /// <summary>
        /// Returns defaultIndex for a null, empty or non-integer string. For example, "abc" with a
        /// default of 17 gives 17, and "5" gives 5.
        /// </summary>
        private int ColorIndexFromString(string p, int defaultIndex)
        {
            // Int32.Parse accepts surrounding white space and a leading sign, so " 7 " gives 7 and
            // "-1" gives -1. Decimals such as "3.0" and values outside the Int32 range throw, and
            // the catch returns defaultIndex.
            if (p == null || p == "")
                return defaultIndex;
            try
            {
                return Int32.Parse(p);
            }
            catch (Exception)
            {
                return defaultIndex;
            }
        }

        /// <summary>
        /// Returns -1 in the same cases, and -1 is the value that the pickers and the writer treat
        /// as "no colour".
        /// </summary>
        private int ColorIndexFromString(string p)
        {
            // The result is not checked against the palette range, so "99" is returned as 99 and
            // then selects nothing in the picker.
            if (p == null || p == "")
                return -1;
            try
            {
                return Int32.Parse(p);
            }
            catch (Exception )
            {
                return -1;
            }
        }

        /// <summary>
        /// True only for "" or "-1", which are the two encodings of "not set" in a colour or option
        /// slot. A null string returns false.
        /// </summary>
        private bool IsNa(string p)
        {
            if (p == "" || p == "-1")
                return true;
            return false;
        }
        /// <summary>
        /// Only the exact text "-1" becomes "", and every other string is returned unchanged. It is
        /// applied to colour slots whose reader supplies a fallback index, so a saved "none" comes
        /// back as that fallback.
        /// </summary>
        private string ToEmpty(string p)
        {
            if (p == "-1")
                return "";
            return p;
        }

        /// <summary>
        /// Unlike IsNa, this counts "-1" as filled, so a text slot such as a reference value of -1
        /// keeps that value when read.
        /// </summary>
        private bool IsEmpty(string p)
        {
            if (p == "")
                return true;
            return false;
        }
        /// <summary>
        /// Removes every double quote, not only the outer pair.
        /// </summary>
        private string StripQuotes(string p)
        {
            // p must not be null, since Replace is called on it. For example, "0.00" wrapped in
            // double quotes gives 0.00.
            return p.Replace("\"", "");
        }

        /// <summary>
        /// This recomputes the Enabled state of every dependent control on all tabs from the
        /// current options, so it can be called after any single option changes. The order of the
        /// groups does not matter, because each group reads only its own source.
        /// </summary>
        private void SetControlDependencies()
        {
            bool bValue ;            
            // Line-only mode draws no points, so the point colour is disabled, and it is enabled
            // in the two modes that have points.
            bValue = !pictureCheckBoxLine.Value;
            labelPointColor.Enabled = bValue;
            colorPickerPoint.Enabled = bValue;
            // Points-only mode has no line, so the line colour is disabled.
            bValue = !pictureCheckBoxPoints.Value;
            labelLoseColor.Enabled = bValue;
            colorPickerLineSparkLine.Enabled = bValue;
            // The band, axis and reference groups each read the positive option of their pair.
            // Their controls are enabled only when that option's Value is true.
            bValue = pictureBoxCheckBoxNormalBandRange.Value;
            textBoxLowerBound.Enabled = bValue;
            textBoxUpperBound.Enabled = bValue;
            labelLowerBound.Enabled = bValue;
            labelUpperBound.Enabled = bValue;
            labelNormalBandColor.Enabled = bValue;
            colorPickerNormalBandRange.Enabled = bValue;
            buttonLowerBound.Enabled = bValue;
            buttonUpperBound.Enabled = bValue;
            bValue = pictureBoxAxisSparkLine.Value;
            labelAxisPeriodSparkLine.Enabled = bValue;
            textBoxAxisPeriodeSparkLine.Enabled = bValue;
            buttonBoxAxisPeriodeSparkLine.Enabled = bValue;
            labelAxisColorSparkLine.Enabled = bValue;
            colorPickerAxisSparkLine.Enabled = bValue;
            // The axis colour for negative values is tied to the axis option as well, so it is
            // disabled together with the column axis.
            bValue = pictureBoxAxisSparkColumns.Value;
            labelAxisPeriodSparkColumns.Enabled = bValue;
            textBoxAxisPeriodSparkColumns.Enabled = bValue;
            buttonBoxAxisPeriodeSparkColumns.Enabled = bValue;
            labelAxisColorSparColumns.Enabled = bValue;
            colorPickerAxisSparkColumns.Enabled = bValue;
            labelColorAxisNegativeValuesSparkColumns.Enabled = bValue;
            colorPickerAxisNegativeValuesSparkColumns.Enabled = bValue;
            // This one option controls the shared reference line controls on both the line and
            // column tabs.
            bValue = pictureCheckBoxFormatReferenceLine.Value;
            labelReferenceLineColor.Enabled = bValue;
            colorPickerReferenceLine.Enabled = bValue;
            labelReferenceValue.Enabled = bValue;
            textBoxReferenceValue.Enabled = bValue;
            buttonReferenceValue.Enabled = bValue;
            // A checked minimum or maximum box means "automatic", so the manual value and its
            // range button are disabled.
            bValue = !checkBoxMaximalSparkColumns.Checked;
            textBoxMaximalSparkColumns.Enabled = bValue;
            buttonBoxMaximalSparkColumns.Enabled = bValue;
            bValue = !checkBoxMinimalSparkColumns.Checked;
            textBoxMinimalSparkColumns.Enabled = bValue;
            buttonBoxMinimalSparkColumns.Enabled = bValue;
            bValue = !checkBoxMaximalSparkLine.Checked;
            textBoxMaximalSparkLine.Enabled = bValue;
            buttonBoxMaximalSparkLine.Enabled = bValue;
            bValue = !checkBoxMinimalSparkLine.Checked;
            textBoxMinimalSparkLine.Enabled = bValue;
            buttonBoxMinimalSparkLine.Enabled = bValue;
            // The data-label settings are enabled only when a label position (left or right) is
            // chosen.
            bValue = pictureCheckBoxDataLabelRight.Value || pictureCheckBoxDataLabelLeft.Value;
            labelFormatString.Enabled = bValue;
            textBoxDataLabelFormatString.Enabled = bValue;
            labelDataLabelFontLabel.Enabled = bValue;
            labelDataLabelFont.Enabled = bValue;
            buttonDataLabelSelectFont.Enabled = bValue;
            colorPickerDataLabel.Enabled = bValue;
            labelDataLabelColor.Enabled = bValue;
            checkBoxShowZeroBars.Enabled = bValue;
            // The bullet graph's reference and projection groups have their own options and
            // controls, separate from the sparkline reference line.
            bValue = pictureCheckBoxReferenceLineBulletGraph.Value;
            labelReferenceColorBulletGraph.Enabled = bValue;
            colorPickerReferenceColorBulletGraph.Enabled = bValue;
            labelReferenceValueBulletGraph.Enabled = bValue;
            textBoxReferenceValueBulletGraph.Enabled = bValue;
            buttonReferenceValueBulletGraph.Enabled = bValue;
            bValue = pictureCheckBoxProjection.Value;
            labelProjectionColor.Enabled = bValue;
            colorPickerProjection.Enabled = bValue;
            labelProjectionValue.Enabled = bValue;
            textBoxProjectionValue.Enabled = bValue;
            buttonProjectionValue.Enabled = bValue;
        }

        /// <summary>
        /// Apart from the OK and range buttons, every click and CheckedChanged handler here only
        /// calls SetControlDependencies, which recomputes all groups, so the same body serves every
        /// option.
        /// </summary>
        private void pictureCheckBoxLineAndPoints_Click(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void pictureBoxCheckBoxNormalBandRange_Click(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void pictureBoxCheckBoxAxisSparkLine_Click(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void pictureBoxAxisSparkColumns_Click(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void pictureCheckBoxNoFormatReferenceLine_Click(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void pictureCheckBoxFormatReferenceLine_Click(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void pictureCheckBoxNoDataLabel_Click(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void pictureCheckBoxDataLabel_Click(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        /// <summary>
        /// This writes only formulaParameters. Closing the dialog and applying the result are left
        /// to the form's DialogResult handling and the caller.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // No text box is validated before writing, so text that does not parse reaches
            // formulaParameters exactly as typed.
            WriteParameters();
        }

        /// <summary>
        /// The four minimum and maximum check boxes respond on CheckedChanged. If these handlers
        /// are attached, setting Checked from ReadParameters also refreshes the enabled states.
        /// </summary>
        private void checkBoxMinimalSparkColumns_CheckedChanged(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void checkBoxMaximalSparkColumns_CheckedChanged(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void checkBoxMinimalSparkLine_CheckedChanged(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void checkBoxMaximalSparkLine_CheckedChanged(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void checkBoxShowDataLabel_CheckedChanged(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void pictureCheckBoxNoReferenceLineBulletGraph_Click(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void pictureCheckBoxReferenceLineBulletGraph_Click(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void pictureCheckBoxNoProjection_Click(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        private void pictureCheckBoxProjection_Click(object sender, EventArgs e)
        {
            SetControlDependencies();
        }

        /// <summary>
        /// Lets the user select the lower bound as a cell on the worksheet instead of typing it.
        /// The current text is offered as the default.
        /// </summary>
        private void buttonLowerBound_Click(object sender, EventArgs e)
        {
            // Type 8 makes Excel's InputBox ask for a cell reference and return it as a Range.
            object selectedRange = excelApplication.InputBox("Lower bound:",
                "Select a Range", textBoxLowerBound.Text,
                Type: 8);
            // When the user cancels, InputBox returns something other than a Range, so the text
            // box keeps its current text.
            if (selectedRange is Microsoft.Office.Interop.Excel.Range)
            {
                Range inputRange = (Microsoft.Office.Interop.Excel.Range)selectedRange;
                // The address is absolute, in A1 style and external (it includes workbook and
                // sheet), so the bound still points at the chosen cells once it is written into a
                // formula on another sheet. An example result is [Book1]Sheet1!$B$2.
                textBoxLowerBound.Text = inputRange.get_Address(true, true,
                          Microsoft.Office.Interop.Excel.XlReferenceStyle.xlA1, true,
                          Microsoft.Office.Interop.Excel.XlReferenceType.xlAbsolute);
            }
        }
    }
}
