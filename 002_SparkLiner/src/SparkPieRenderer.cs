/*
 * Renders a pie chart as letters from Elements in the font named by FontName, plus color
 * formatters. Calculate works on a copy of the values: in color mode CalculateMetrics makes them
 * absolute, ScaleValues turns them into fractions of the sum, and each slice gets its share of the
 * twenty letters in its own color. In Monochrome mode only the first value is drawn, as a share of
 * twenty letters after the background letter. Both modes end with the "+" letter.
 */
using System;
using System.Linq;
using System.Text;

namespace SparkLiner
{
    public class SparkPieRenderer : SparkFormattedRenderer
    {
        public const string FontName = "Micro Pie Charts";
        public const string Elements = "abcdefghijklmnopqrst";
        public const string BackgroundElements = "A";
        public const string SingleWidth = "+";

        /// <summary>
        /// Slice colors, taken as colors[index % 8]; the setter copies at most eight entries.
        /// </summary>
        private int[] colors = new int[8];
        public int[] Colors
        {
            get { return colors; }
            set { Array.Copy(value, colors, Math.Min(value.Length, colors.Length)); }
        }

        private double[] values_;
        private double min_;
        private double max_;
        private double low_;
        private double high_;
        private double span_;
        private double sum_;

        /// <summary>
        /// Makes the copy of the caller's array absolute, which ScaleValues then turns into
        /// fractions of the sum. It also sets elementsLength, which both branches need.
        /// </summary>
        private void CalculateMetrics()
        {
            elementsLength = Elements.Length;
            min_ = values_[0];
            max_ = values_[0];
            sum_ = 0.0;

            for ( int i=0 ; i != values_.GetUpperBound(0)+1 ; i++ )
            {
                values_[i] = Math.Abs(values_[i]);
            }

            for ( int i=0 ; i != values_.GetUpperBound(0)+1 ; i++ )
            {
                if ( values_[i] < min_) min_ = values_[i];
                if ( values_[i] > max_) max_ = values_[i];
                sum_+= values_[i];
            }
            low_ = min_;
            high_ = max_;
        }

        /// <summary>
        /// Gives each value's fraction of the sum: {1, 3} becomes {0.25, 0.75}. Called only after
        /// CalculateMetrics has set sum_.
        /// </summary>
        private void ScaleValues()
        {
            for (int i = 0; i != values_.GetUpperBound(0) + 1; i++)
            {
                values_[i] = values_[i] / sum_;
            }
        }

        public string Calculate(double[] values)
        {
            int fromIndex;
            int numCycles;
            int lengthIndex;
            int index;
            int elementsIndex;
            int color;

            System.Text.StringBuilder chartString = new System.Text.StringBuilder();
            formatterList.Clear();

            // Cloned because the metrics and the remainder carry overwrite values_ in place,
            // leaving the caller's array unchanged.
            values_ = (double[])values.Clone();

            if (!Monochrome)
            {
                CalculateMetrics();
                ScaleValues();

                // Each slice gets floor(fraction × 20) characters and carries the dropped
                // remainder into the next slice. The last slice takes what is left, so {1, 1, 1}
                // gives 6, 7 and 7. A sum of zero has no slices.
                for (elementsIndex = 0, index = 0; sum_ != 0 && index != values_.GetUpperBound(0) + 1; index++)
                {
                    fromIndex = chartString.Length + 1;

                    if (index == values_.GetUpperBound(0))
                    {
                        for (; elementsIndex != elementsLength; ) { chartString.Append(Elements[elementsIndex++]); }
                    }
                    else
                    {
                        for (numCycles = 0; numCycles != (int)((values_[index] * elementsLength)); numCycles++)
                        {
                            chartString.Append(Elements[elementsIndex++]);
                        }
                    }

                    if (index != values_.GetUpperBound(0))
                    {
                        values_[index + 1] += (values_[index] * elementsLength - (int)(values_[index] * elementsLength)) / elementsLength;
                    }

                    // A slice with no letters still adds a formatter, with length 0.
                    lengthIndex = chartString.Length - fromIndex + 1;
                    color = colors[index % 8];
                    formatterList.Add(new StringFormatter(fromIndex, lengthIndex, color, FontName));
                }
            }
            else
            {
                CalculateMetrics();
                chartString.Append(BackgroundElements);
                // Values are already absolute here, so this clamps a first value above 1 to 1, all
                // twenty letters; 0.5 draws "A" then "abcdefghij". No slice formatters are added
                // in this mode.
                values_[0] = values_[0] < 0.0 || values_[0] > 1.0 ? 1.0 : values_[0];
                for (index = 0; index != (int)(values_[0] * elementsLength); index++)
                {
                    chartString.Append(Elements[index]);
                }
            }

            fromIndex = chartString.Length + 1;
            chartString.Append(SingleWidth);
            // Formatter for the closing "+": 1-based at its position, length 1, color 1.
            formatterList.Add(new StringFormatter(fromIndex, 1, 1, FontName));
            chartString_ = chartString.ToString();
            return chartString_;
        }
    }
}
