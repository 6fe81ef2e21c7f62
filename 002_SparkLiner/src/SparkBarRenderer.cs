using System;
using System.Text;
using System.Globalization;

namespace SparkLiner
{
	/// <summary>
	/// Generates a string of bar-chart characters showing each value's share of the total.
	/// If there are more that 8 values, a band of 8 colors is repeated over the whole set.
	/// </summary>
	public class SparkBarRenderer : SparkFormattedRenderer
	{
		public const string FontName = "Micro Bar Charts";

		private double[] values_;
		private double[] scaledValues_;
		private double min_;
		private double max_;
		private double sum_;
		private double low_;
		private double high_;
		private double span_;

		private int[] colors = new int[8];

		/// <summary>
		/// An array of Intsto be used to colour the values. If you do not specify 8 values,
		/// then the existing ones will dictate the colousr of any additional ones in the arguments to Calculate,
		/// so make sure the first colour does not match the one you wish to use for any tht are not specified. 
		/// The first value represents the bar for zero. If this is not represented by a stock chart character at all,
		/// then we have no other way of inserting a colour here, thus it must be set to something before this array.
		/// 0, 4, 5, 6, 1, 4, 5, 6 gives low key bar charts,
		/// which are fine on a white or light grey background - less so for others
		/// </summary>
		public int[] Colors
		{
            set{ Array.Copy(value, colors, Math.Min(value.Length, colors.Length));}
            get{ return colors;}
		}

		private int 	width;
		/// <summary>
		/// Specified in characters, overriding the value calculated from the data values,
		/// which is needed when small values coexist with very much larger ones.
		/// This restores the relative scale as accurately as possible. Set to 0 for multi row charts. 
		/// </summary>
		public int Width
		{
			get { return width;	}
			set { width = value; }
		}

		public SparkBarRenderer() : base()
		{
		}

		private void CalculateMetrics()
		{
			// An empty array throws IndexOutOfRangeException here.
			min_ = values_[0];
			max_ = values_[0];
			sum_ = 0;

			//	work around different sign possibilities
			for(int i = 0; i != (values_.GetUpperBound(0) + 1); ++i)
			{
				// values_ is a copy of the caller's array, so only the copy becomes absolute. The
				// sum is then a total of magnitudes.
				values_[i] = Math.Abs(values_[i]);
			}

			for(int i = 0; i != (values_.GetUpperBound(0) + 1); ++i)
			{
				if(values_[i] < min_)
					min_ = values_[i];
				if(values_[i] > max_)
					max_ = values_[i];

				sum_ += values_[i];
			}
			low_ = min_;
			high_ = max_;
		}

		/// <summary>
		/// Scale the values to sum up to 1
		/// </summary>
		private void ScaleValues()
		{
			for(int i = 0; i != (values_.GetUpperBound(0) + 1); ++i)
			{
				scaledValues_[i] = values_[i] / sum_;
			}
		}

		/// <summary>
		/// The values are all the numbers after the zero value - all are shown. 
		/// These values can be negative, as would DeltaSX sometimes produce.
		/// </summary>
		/// <param name="values"></param>
		/// <returns>The Unicode string with charts to represent the numbers</returns>
		public string Calculate(double[] values)
		{
			int		textStart, textLength, colorCode;
			int		n = 0;
			StringBuilder stringBuilder = new StringBuilder();

			values_ = (double[])values.Clone();
			if((values_.GetUpperBound(0) + 1) > SparkRenderer.MaxChartSize)
			{
				throw new IndexOutOfRangeException();
			}

			// The clone is taken before the values are made absolute. ScaleValues overwrites every
			// entry, and the Monochrome branch reads the magnitude of the first value.
			scaledValues_ = (double[])values.Clone();
			CalculateMetrics();

			if(Monochrome)
			{
				for(int i = 0; i != (int)values_[0]; ++i)
				{
					stringBuilder.Append("c");
				}
			}
			else
			{
				// Min and max are both zero only when every value is zero. Width 0 then stops any
				// segments being drawn in this chart; the Width setting itself is kept.
				int width = this.width;
				if( (max_ == min_) && (min_ == 0) )
				{
					width = 0;
				}
				formatterList.Clear();

				ScaleValues();

				if(DataLabelAlignment == DataLabelAlignmentType.AlignLeft)
				{
					if((ShowZeroBars || width > 0))
					{
						//	track where the label is placed
						textStart = stringBuilder.Length + 1;

						if(NumberFormatInfo != null)
							stringBuilder.Append( string.Format(NumberFormatInfo, "{0:" + DataLabelFormatString + "}", sum_) + " ");
						else
							stringBuilder.Append( string.Format("{0:" + DataLabelFormatString + "}", sum_) + " ");

						textLength = stringBuilder.Length - textStart + 1;

						// A label colour of -1 means the default, colour 1.
						colorCode = (DataLabelColor == -1 ? 1 : DataLabelColor);

						formatterList.Add(new StringFormatter(textStart, textLength, colorCode, DataLabelFontName, DataLabelFontSize, true));
					}
				}

				// A width of 0 or 1 with ShowZeroBars draws a single bar in colors[0] instead of
				// the segments.
				if(ShowZeroBars && width <= 1)
				{
					textStart = stringBuilder.Length + 1;

					stringBuilder.Append("c");
					textLength = stringBuilder.Length - textStart + 1;
					colorCode = colors[0];

					formatterList.Add(new StringFormatter(textStart, textLength, colorCode, FontName));
				}
				else
				{
					for(int i = 0; (i != (scaledValues_.GetUpperBound(0) + 1)) && (n < width); ++i)
					{
						//	track where the colour begins to surround each part of the string
						textStart = stringBuilder.Length + 1;

						//	check that there is a value at all
						if(i == scaledValues_.GetUpperBound(0))
						{
							if(values_[i] != 0)
							{
								// The last value pads up to exactly width characters, which
								// absorbs any rounding left over. A zero last value adds nothing.
								while(n != width)
								{
									++n;
									stringBuilder.Append("c");
								}
							}
						}
						else
						{
							for(int j = 0; j != (int)(scaledValues_[i] * width); ++j)
							{
								++n;
								stringBuilder.Append("c");
							}
						}

						//	put the remainder on the next bar
						if(i != scaledValues_.GetUpperBound(0))
						{
							// Carry the fraction lost to truncation onto the next value so the bar
							// keeps its total length. For example, with width 10 and a share of
							// 0.25, two characters are drawn and 0.05 is added to the next share.
							scaledValues_[i+1] += ((scaledValues_[i] * width) - (int)((scaledValues_[i] * width))) / width;
						}

						textLength = stringBuilder.Length - textStart + 1;

						colorCode = colors[i%8];
						// Setting colors[0] to -1 leaves every segment without a colour formatter.
						if(colors[0] != -1)
						{
							formatterList.Add(new StringFormatter(textStart, textLength, colorCode, FontName));
						}
					}
				}

				if(DataLabelAlignment == DataLabelAlignmentType.AlignRight)
				{
					if((ShowZeroBars || width > 0))
					{
						//	track where the label is placed
						textStart = stringBuilder.Length + 1;

						if(NumberFormatInfo != null)
							stringBuilder.Append( " " + string.Format(NumberFormatInfo, "{0:" + DataLabelFormatString + "}", sum_));
						else
							stringBuilder.Append( " " + string.Format("{0:" + DataLabelFormatString + "}", sum_));

						textLength = stringBuilder.Length - textStart + 1;

						colorCode = (DataLabelColor == -1 ? 1 : DataLabelColor);

						formatterList.Add(new StringFormatter(textStart, textLength, colorCode, DataLabelFontName, DataLabelFontSize, true));
					}
				}
			}

			chartString_ = stringBuilder.ToString();
			return chartString_;
		}
	}
}
