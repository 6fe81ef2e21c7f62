/*
 * Turns a chart type, its formula parameter slots and the data values into a preview bitmap.
 * UpdateChartPreview reads each slot through Slots into a newly made renderer and lets the
 * renderer calculate the chart text. Draw then paints that text run by run, using the palette
 * colours the renderer's formatters name. chartString, formatters and chartFont are changed only
 * when calculation succeeds; otherwise they keep the caller's values.
 */
using System;
using System.Drawing;
using System.Globalization;
using SparkLiner;

namespace SparkLinerUI
{
	/// <summary>
	/// Preview drawing shared by the wizard dialogs.
	/// </summary>
	public class Util
	{
		/// <summary>
		/// Calculates the chart of the given type from values and the formula parameters, in the
		/// slot layout FormatChartDialog.WriteParameters writes (an empty or unreadable slot keeps
		/// the renderer's default), and draws it into image with each run in its palette colour.
		/// colors holds the 56 palette colours as RGB values; null means Excel's default palette.
		/// With no values, ChartType.None or a chart that cannot be calculated, image is null.
		/// </summary>
		public static void UpdateChartPreview(SparkRenderer.ChartType chartType, string[] formulaParameters, double[] values,
			ref Bitmap image, ref string chartString, ref ColorFormatters formatters, ref Font chartFont,
			int[] colors, NumberFormatInfo numberFormat, string listSeparator)
		{
			// The bitmap is reset first, so every early return below leaves the caller without a
			// preview.
			image = null;
			if (values == null || values.Length == 0 || chartType == SparkRenderer.ChartType.None)
				return;

			// Without a number format the current culture parses the numbers. Without a separator,
			// "#" splits list slots, so "1#2#3" reads as three values.
			Slots p = new Slots(formulaParameters, numberFormat ?? NumberFormatInfo.CurrentInfo, listSeparator ?? "#");
			SparkFormattedRenderer renderer;
			string fontName;
			string text;
			try
			{
				// Slot numbers differ by chart type. Every read falls back to the renderer's own
				// default value, so a short parameter array still produces a chart.
				switch (chartType)
				{
					case SparkRenderer.ChartType.SparkLine:
					{
						SparkLineRenderer r = new SparkLineRenderer();
						r.LineColor = p.Int(0, r.LineColor);
						r.PointColor = p.Int(1, r.PointColor);
						r.AxisColor = p.Int(2, r.AxisColor);
						r.AxisPeriod = p.Int(3, r.AxisPeriod);
						r.LineType = (SparkLineRenderer.LineTypeValues)p.Int(4, (int)r.LineType);
						r.ScaleFactor = p.Int(5, r.ScaleFactor);
						r.OpenColor = p.Int(6, r.OpenColor);
						r.CloseColor = p.Int(7, r.CloseColor);
						r.LowColor = p.Int(8, r.LowColor);
						r.HighColor = p.Int(9, r.HighColor);
						r.NormalBandRangeColor = p.Int(10, r.NormalBandRangeColor);
						r.LowerBoundNormalBandRange = p.List(11, r.LowerBoundNormalBandRange);
						r.UpperBoundNormalBandRange = p.List(12, r.UpperBoundNormalBandRange);
						r.ReferenceValueColor = p.Int(13, r.ReferenceValueColor);
						r.ReferenceValue = p.List(14, r.ReferenceValue);
						r.Minimum = p.NullableDouble(15, r.Minimum);
						r.Maximum = p.NullableDouble(16, r.Maximum);
						text = r.Calculate(values);
						renderer = r;
						fontName = SparkLineRenderer.FontName;
						break;
					}
					case SparkRenderer.ChartType.SparkColumns:
					{
						SparkColumnsRenderer r = new SparkColumnsRenderer();
						r.BarColor = p.Int(0, r.BarColor);
						r.BarColorNegativeValues = p.Int(1, r.BarColorNegativeValues);
						r.AxisColor = p.Int(2, r.AxisColor);
						r.AxisColorNegativeValue = p.Int(3, r.AxisColorNegativeValue);
						r.AxisPeriod = p.Int(4, r.AxisPeriod);
						r.OpenColor = p.Int(5, r.OpenColor);
						r.CloseColor = p.Int(6, r.CloseColor);
						r.LowColor = p.Int(7, r.LowColor);
						r.HighColor = p.Int(8, r.HighColor);
						r.ReferenceValueColor = p.Int(9, r.ReferenceValueColor);
						r.ReferenceValue = p.List(10, r.ReferenceValue);
						r.Minimum = p.NullableDouble(11, r.Minimum);
						r.Maximum = p.NullableDouble(12, r.Maximum);
						text = r.Calculate(values);
						renderer = r;
						fontName = SparkColumnsRenderer.FontName;
						break;
					}
					case SparkRenderer.ChartType.SparkWinLose:
					{
						SparkWinLoseRenderer r = new SparkWinLoseRenderer();
						r.WinWhiskerColor = p.Int(0, r.WinWhiskerColor);
						r.LoseWhiskerColor = p.Int(1, r.LoseWhiskerColor);
						r.TieWhiskerColor = p.Int(2, r.TieWhiskerColor);
						text = r.Calculate(values);
						renderer = r;
						fontName = SparkWinLoseRenderer.FontName;
						break;
					}
					case SparkRenderer.ChartType.SparkPie:
					{
						SparkPieRenderer r = new SparkPieRenderer();
						// Pie colours come from slots 0 to 7.
						for (int i = 0; i != 8; i++)
							r.Colors[i] = p.Int(i, r.Colors[i]);
						text = r.Calculate(values);
						renderer = r;
						fontName = SparkPieRenderer.FontName;
						break;
					}
					case SparkRenderer.ChartType.SparkBar:
					{
						SparkBarRenderer r = new SparkBarRenderer();
						r.Width = p.Int(1, r.Width);
						// The eight bar colours come from slots 2 to 9, so the data label settings
						// start at slot 10.
						for (int i = 0; i != 8; i++)
							r.Colors[i] = p.Int(i + 2, r.Colors[i]);
						r.DataLabelAlignment = (SparkFormattedRenderer.DataLabelAlignmentType)p.Int(10, (int)r.DataLabelAlignment);
						r.DataLabelColor = p.Int(11, r.DataLabelColor);
						r.DataLabelFormatString = p.Text(12, r.DataLabelFormatString);
						r.DataLabelFontName = p.Text(13, r.DataLabelFontName);
						r.DataLabelFontSize = p.Double(14, r.DataLabelFontSize);
						// The default is passed as 1 or 0, so an empty slot keeps the renderer's
						// setting. A slot value counts as true only when it is exactly 1.
						r.ShowZeroBars = p.Int(15, r.ShowZeroBars ? 1 : 0) == 1;
						text = r.Calculate(values);
						renderer = r;
						fontName = SparkBarRenderer.FontName;
						break;
					}
					// Any chart type not named above is drawn as a bullet graph; ChartType.None
					// has already returned. Its five colours come from slots 2 to 6.
					default:
					{
						BulletGraphRenderer r = new BulletGraphRenderer();
						r.PerformanceColor = p.Int(0, r.PerformanceColor);
						r.QualitativeRanges = p.List(1, r.QualitativeRanges);
						for (int i = 0; i != 5; i++)
							r.Colors[i] = p.Int(i + 2, r.Colors[i]);
						r.BulletGraphType = (BulletGraphRenderer.BulletGraphTypeType)p.Int(7, (int)r.BulletGraphType);
						r.Width = p.Int(8, r.Width);
						r.ReferenceValueColor = p.Int(9, r.ReferenceValueColor);
						r.ReferenceValue = p.Double(10, r.ReferenceValue);
						r.ProjectionColor = p.Int(11, r.ProjectionColor);
						r.ProjectionValue = p.Double(12, r.ProjectionValue);
						// A bullet graph uses only the first value.
						text = r.Calculate(values[0]);
						renderer = r;
						fontName = BulletGraphRenderer.FontName;
						break;
					}
				}
			}
			catch (IndexOutOfRangeException)
			{
				// An index or format error while setting up or calculating the chart gives no
				// preview and leaves the other outputs unchanged.
				return;
			}
			catch (FormatException)
			{
				return;
			}

			chartString = text;
			formatters = renderer.Formatters;
			// A new 12-point font in the renderer's font is made on each successful call and
			// handed back through chartFont.
			chartFont = new Font(fontName, 12);
			image = Draw(text, renderer.Formatters, chartFont, colors ?? ColorPicker.DefaultColors);
		}

		/// <summary>
		/// Draws text run by run: a formatter's characters in its palette colour (black for -1)
		/// and, for a data label, in its own font; characters outside every run in black.
		/// </summary>
		private static Bitmap Draw(string text, ColorFormatters formatters, Font chartFont, int[] colors)
		{
			// These defaults, -1 (black) and the chart font, apply to characters that no formatter
			// covers.
			int[] colorOf = new int[text.Length];
			Font[] fontOf = new Font[text.Length];
			for (int i = 0; i != text.Length; i++)
			{
				colorOf[i] = -1;
				fontOf[i] = chartFont;
			}
			foreach (StringFormatter formatter in formatters)
			{
				// one font for the whole label, so its characters are drawn as one run
				Font font = formatter.IsDataLabel
					? new Font(formatter.FontName, formatter.FontSize > 0 ? (float)formatter.FontSize : chartFont.Size)
					: null;
				// From counts from 1. For example, From 3 with Length 2 covers indices 2 and 3.
				// The range is clipped to the text, and a later formatter overwrites an earlier
				// one where they overlap.
				for (int i = Math.Max(0, formatter.From - 1); i < formatter.From - 1 + formatter.Length && i < text.Length; i++)
				{
					colorOf[i] = formatter.ColorIndex;
					if (font != null)
						fontOf[i] = font;
				}
			}

			// The size is a rough estimate: the font size in pixels for each character plus a
			// margin of 4, and twice the font size plus 4 in height. For example, 10 characters at
			// size 12 give 124 by 28.
			Bitmap bitmap = new Bitmap(Math.Max(1, text.Length * (int)chartFont.Size + 4), (int)(chartFont.Size * 2) + 4);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(Color.White);
				float x = 2;
				// i runs one past the end, so the last run is drawn when i equals text.Length.
				// Empty text draws nothing.
				for (int start = 0, i = 1; i <= text.Length; i++)
				{
					// Fonts are compared by reference, so equal label fonts from two formatters
					// still form separate runs.
					if (i < text.Length && colorOf[i] == colorOf[start] && fontOf[i] == fontOf[start])
						continue;
					string run = text.Substring(start, i - start);
					int index = colorOf[start];
					// Palette indexes count from 1, so index 3 reads colors[2]. Alpha is forced to
					// 255 because the RGB ints carry none. -1 and indexes out of range draw black.
					Color color = index >= 1 && index <= colors.Length ? Color.FromArgb(255, Color.FromArgb(colors[index - 1])) : Color.Black;
					using (SolidBrush brush = new SolidBrush(color))
						graphics.DrawString(run, fontOf[start], brush, x, 2, StringFormat.GenericTypographic);
					// Measuring with the same typographic format keeps runs next to each other
					// without GDI+ padding between them.
					x += graphics.MeasureString(run, fontOf[start], PointF.Empty, StringFormat.GenericTypographic).Width;
					start = i;
				}
			}
			return bitmap;
		}

		/// <summary>
		/// Reads the formula parameter slots; a missing, empty or unreadable slot gives the default.
		/// </summary>
		private class Slots
		{
			private readonly string[] parameters_;
			private readonly NumberFormatInfo numberFormat_;
			private readonly string listSeparator_;

			public Slots(string[] parameters, NumberFormatInfo numberFormat, string listSeparator)
			{
				// A null array means there are no slots, so every read returns its default.
				parameters_ = parameters ?? new string[0];
				numberFormat_ = numberFormat;
				listSeparator_ = listSeparator;
			}

			public string Text(int slot, string defaultValue)
			{
				string value = slot < parameters_.Length ? parameters_[slot] : null;
				// Surrounding double quotes are removed, so a slot of "0.0%" written with quotes
				// yields 0.0%.
				return string.IsNullOrEmpty(value) ? defaultValue : value.Trim('"');
			}

			public double Double(int slot, double defaultValue)
			{
				double value;
				// A missing slot reads as "", which fails to parse and so yields the default.
				// Numbers use the given format's decimal separator.
				return double.TryParse(Text(slot, ""), NumberStyles.Float, numberFormat_, out value) ? value : defaultValue;
			}

			public double? NullableDouble(int slot, double? defaultValue)
			{
				double value;
				// The default may be null, so an empty slot keeps an unset Minimum or Maximum
				// null.
				return double.TryParse(Text(slot, ""), NumberStyles.Float, numberFormat_, out value) ? value : defaultValue;
			}

			public int Int(int slot, int defaultValue)
			{
				int value;
				// NumberStyles.Integer rejects "3.0", so such a slot falls back to the default.
				return int.TryParse(Text(slot, ""), NumberStyles.Integer, numberFormat_, out value) ? value : defaultValue;
			}

			public double[] List(int slot, double[] defaultValue)
			{
				string text = Text(slot, "");
				if (text == "")
					return defaultValue;
				// For example, "1#2.5" gives {1, 2.5}. If any part fails to parse, including an
				// empty part from "1##2", the whole default is returned instead of a partial list.
				string[] parts = text.Split(new string[] { listSeparator_ }, StringSplitOptions.None);
				double[] values = new double[parts.Length];
				for (int i = 0; i != parts.Length; i++)
				{
					if (!double.TryParse(parts[i], NumberStyles.Float, numberFormat_, out values[i]))
						return defaultValue;
				}
				return values;
			}
		}
	}
}
