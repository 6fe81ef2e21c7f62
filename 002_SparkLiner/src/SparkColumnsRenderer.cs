/*
 * Turns an array of numbers into a column-chart string in which each column is a run of element
 * characters, followed by an optional reference-line character and a separator. Calculate resets
 * per-call state, picks per-column or shared reference values, then calls CalculateMetrics to fix
 * the plotted range and its ValueRangeType. Each column is built by CalculateColumnElements,
 * shortened by OptimizeString, and given at most one colour formatter through a fixed priority
 * chain. The colour, axis and reference settings should be set before Calculate runs.
 */
using System;
using System.Linq;
using System.Text;

namespace SparkLiner
{
    public class SparkColumnsRenderer : SparkFormattedRenderer
    {
        /// <summary>
        /// The 30 ordered characters a column is cut from; every column is one contiguous
        /// substring, and OptimizeString relies on these exact runs.
        /// </summary>
        public const string Elements = "abcdefghijklmnopqrstuvwxyz{|}~";
        public const string FontName = "Micro Column Charts";
        /// <summary>
        /// Appended after every column; it appears in none of OptimizeString's patterns, so those
        /// replacements can never join two columns.
        /// </summary>
        public const string SingleWidth = "+";

        StringBuilder stringBuilder = new StringBuilder();

        /// <summary>
        /// For every colour field -1 means unset, and the code that uses it checks for -1 each
        /// time.
        /// </summary>
        int axisColor_ = -1;
        int axisColorNegativeValue_ = -1;
        int axisPeriod_ = -1;
        int openColor_ = -1;
        int closeColor_ = -1;
        int lowColor_ = -1;
        int highColor_ = -1;
        int barColor_ = -1;
        int barColorNegativeValues_ = -1;
        int referenceValueColor_ = -1;
        /// <summary>
        /// Holds either one value shared by all columns or one value per column; the default is one
        /// element, 0.
        /// </summary>
        double[] referenceValue_ = new double[1];

        double[] values_;
        double min_;
        double max_;
        /// <summary>
        /// Hold the real data extremes before Minimum, Maximum or reference values widen min_ and
        /// max_; the high and low colours compare against these.
        /// </summary>
        double low_;
        double high_;
        double span_;

        bool hasReferenceArray = true;

        /// <summary>
        /// Minimum and Maximum can only widen the data range, never narrow it: they apply only when
        /// below the data minimum or above the data maximum.
        /// </summary>
        double? minimum = null;
        public double? Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }

        double? maximum = null;
        public double? Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        public int ReferenceValueColor
        {
            get { return referenceValueColor_; }
            set { referenceValueColor_ = value; }
        }

        public double[] ReferenceValue
        {
            get { return referenceValue_; }
            set { referenceValue_ = value; }
        }

        public int BarColor
        {
            get { return barColor_; }
            set { barColor_ = value; }
        }

        public int BarColorNegativeValues
        {
            get { return barColorNegativeValues_; }
            set { barColorNegativeValues_ = value; }
        }

        public int AxisColorNegativeValue
        {
            get { return axisColorNegativeValue_; }
            set { axisColorNegativeValue_ = value; }
        }

        public int CloseColor
        {
            get { return closeColor_; }
            set { closeColor_ = value; }
        }

        public int OpenColor
        {
            get { return openColor_; }
            set { openColor_ = value; }
        }

        public int LowColor
        {
            get { return lowColor_; }
            set { lowColor_ = value; }
        }

        public int HighColor
        {
            get { return highColor_; }
            set { highColor_ = value; }
        }

        public int AxisColor
        {
            get { return axisColor_; }
            set { axisColor_ = value; }
        }

        public int AxisPeriod
        {
            get { return axisPeriod_; }
            set { axisPeriod_ = value; }
        }

        public SparkColumnsRenderer()
        {
            values_ = null;

            low_ = min_ = 0;
            high_ = max_ = 0;
            span_ = 0;

            // Cached as 30 for the negative-range substring start.
            elementsLength = Elements.Length;
        }

        /// <summary>
        /// Expects at least one value, since values_[0] seeds both extremes.
        /// </summary>
        private void CalculateMetrics()
        {
            min_ = values_[0];
            max_ = values_[0];
            for (int i = 0; i != values_.GetUpperBound(0) + 1; ++i)
            {
                if (values_[i] < min_)
                    min_ = values_[i];
                if (values_[i] > max_)
                    max_ = values_[i];
            }
            low_ = min_;
            high_ = max_;
            if (minimum != null && minimum < min_)
                min_ = (double)minimum;

            if (maximum != null && maximum > max_)
                max_ = (double)maximum;

            // Reference values widen the range only when a reference colour is set, so the marker
            // always falls inside it.
            if (referenceValueColor_ != -1)
            {
                if (hasReferenceArray)
                {
                    for (int i = 0; i != values_.GetUpperBound(0) + 1; ++i)
                    {
                        if (referenceValue_[i] < min_)
                            min_ = referenceValue_[i];
                        if (referenceValue_[i] > max_)
                            max_ = referenceValue_[i];
                    }
                }
                else
                {
                    if (referenceValue_[0] < min_)
                        min_ = referenceValue_[0];
                    if (referenceValue_[0] > max_)
                        max_ = referenceValue_[0];
                }
            }

            // All-positive data is anchored at zero: {2,5,3} gives min_ 0 and span_ 5.
            // All-negative {-4,-1} gives max_ 0 and span_ 4. Mixed {-2,3} keeps both ends with
            // span_ 5. FlatRange therefore arises only when every contributing value is zero.
            if (max_ >= 0 && min_ >= 0)
            {
                min_ = 0;
                span_ = max_ - min_;
                valueRangeType_ = (span_ == 0 ? ValueRangeType.FlatRange : ValueRangeType.PositiveRange);
            }
            else
                if (max_ <= 0 && min_ <= 0)
            {
                max_ = 0;
                span_ = max_ - min_;
                valueRangeType_ = (span_ == 0 ? ValueRangeType.FlatRange : ValueRangeType.NegativeRange);
            }
            else
            {
                span_ = max_ - min_;
                valueRangeType_ = (span_ == 0 ? ValueRangeType.FlatRange : ValueRangeType.PositiveAndNegativeRange);
            }
        }

        /// <summary>
        /// The full 30-character run is replaced first, then the 10-character runs, then the
        /// 5-character runs, so a shorter pattern never breaks up a longer run before it is
        /// matched.
        /// </summary>
        private void OptimizeString()
        {
            stringBuilder.Replace(Elements, "✐");
            stringBuilder.Replace("abcdefghij", "✑");
            stringBuilder.Replace("klmnopqrst", "✒");
            stringBuilder.Replace("uvwxyz{|}~", "✓");

            stringBuilder.Replace("abcde", "✔");
            stringBuilder.Replace("fghij", "✕");
            stringBuilder.Replace("klmno", "✖");
            stringBuilder.Replace("pqrst", "✗");
            stringBuilder.Replace("uvwxy", "✘");
            stringBuilder.Replace("z{|}~", "✙");
        }

        /// <summary>
        /// Builds a column from the inherited PositionFromRelativeValue. Positive ranges take a
        /// prefix of Elements and negative ranges take a suffix. Mixed ranges use the index of zero
        /// as a baseline.
        /// </summary>
        string CalculateColumnElements(double value)
        {
            int pos1;
            int pos2;
            switch (valueRangeType_)
            {
                case ValueRangeType.FlatRange:
                    return Elements[0].ToString();

                case ValueRangeType.PositiveRange:
                    pos2 = PositionFromRelativeValue(value / span_);
                    return Elements.Substring(0, pos2);

                case ValueRangeType.NegativeRange:
                    // The start is set so that a substring of the same length ends at the last
                    // element.
                    pos1 = elementsLength - PositionFromRelativeValue(-value / span_);
                    pos2 = PositionFromRelativeValue(-value / span_);
                    return Elements.Substring(pos1, pos2);

                case ValueRangeType.PositiveAndNegativeRange:
                    // A zero value becomes the single element at the baseline position.
                    if (value == 0)
                    {
                        pos1 = PositionFromRelativeValue((value - min_) / span_) - 1;
                        return Elements.Substring(pos1, 1);
                    }
                    else if (value > 0)
                    {
                        // Positive values start at the baseline and run upward. Negative values
                        // below end just before the baseline, with the start pulled back by their
                        // length.
                        pos2 = PositionFromRelativeValue(value / span_) - 1;
                        pos1 = PositionFromRelativeValue(-min_ / span_) - 1;

                        return Elements.Substring(pos1, pos2);
                    }
                    else
                    {
                        pos1 = PositionFromRelativeValue(-min_ / span_) - 1;
                        pos2 = PositionFromRelativeValue(-value / span_) - 1;

                        return Elements.Substring(pos1 - pos2, pos2);
                    }
            }
            // Returned only if valueRangeType_ holds none of the four handled cases.
            return "";
        }

        long ReferenceLineCodeFromPosition(int pos)
        {
            // Position 1 maps to character code 65 ('A'), and each higher position adds one. These
            // codes lie outside Elements and SingleWidth, so OptimizeString leaves them alone.
            return 65 + pos - 1;
        }

        string ElementFromCode(long code)
        {
            return ((char)code).ToString();
        }

        /// <summary>
        /// Clears the inherited formatter list and starts a new builder, so each call's output and
        /// formatters describe only that call's values.
        /// </summary>
        public string Calculate(double[] values)
        {
            formatterList.Clear();

            values_ = values;
            stringBuilder = new StringBuilder();

            // A reference array is used per column only when it has more than one element and
            // exactly as many as the values; otherwise element 0 serves as one reference value for
            // every column. The flag is worked out anew on every call.
            hasReferenceArray = true;
            if (!(referenceValue_.GetUpperBound(0) != 0 && referenceValue_.GetUpperBound(0) == values_.GetUpperBound(0)))
            {
                hasReferenceArray = false;
            }

            CalculateMetrics();

            bool isLowColored = false;
            bool isHighColored = false;

            for (int ind = 0; ind != values_.GetUpperBound(0) + 1; ++ind)
            {

                // With a shared reference, every column reads element 0.
                double refValue = referenceValue_[hasReferenceArray ? ind : 0];

                // Formatter positions are 1-based: the first character appended after this point
                // is at pos.
                int pos = stringBuilder.Length + 1;

                stringBuilder.Append(CalculateColumnElements(values_[ind]));
                OptimizeString();

                // Measured after OptimizeString, so len counts the shortened characters actually
                // emitted for this column. It is zero when the column string was empty, and then
                // no colour is added.
                int len = stringBuilder.Length - pos + 1;

                if (len > 0)
                {
                    // Only the first matching branch applies, in this order: open (first column),
                    // close (last column), first high, first low, axis band, negative bar, bar. If
                    // an earlier branch takes the column holding the high or low, that flag stays
                    // false, so a later equal value can still receive that colour.
                    if (openColor_ != -1 && ind == 0)
                    {
                        formatterList.Add(new StringFormatter(pos, len, openColor_, FontName));
                    }
                    else if (closeColor_ != -1 && ind == values_.GetUpperBound(0))
                    {
                        formatterList.Add(new StringFormatter(pos, len, closeColor_, FontName));
                    }
                    else if (highColor_ != -1 && !isHighColored && values_[ind] == high_)
                    {
                        isHighColored = true;
                        formatterList.Add(new StringFormatter(pos, len, highColor_, FontName));
                    }
                    else if (lowColor_ != -1 && !isLowColored && values_[ind] == low_)
                    {
                        isLowColored = true;
                        formatterList.Add(new StringFormatter(pos, len, lowColor_, FontName));
                    }
                    else if (axisPeriod_ > 0 && axisColor_ != -1 && ind / axisPeriod_ % 2 == 1)
                    {
                        // Reached only for columns whose ind / axisPeriod_ is odd. With AxisPeriod
                        // 3, that is indexes 3–5, 9–11 and so on, which gives alternating bands.
                        if (axisColorNegativeValue_ != -1 && values_[ind] < 0)
                        {
                            formatterList.Add(new StringFormatter(pos, len, axisColorNegativeValue_, FontName));
                        }
                        else
                        {
                            formatterList.Add(new StringFormatter(pos, len, axisColor_, FontName));
                        }
                    }
                    else if (barColorNegativeValues_ != -1 && values_[ind] < 0)
                    {
                        formatterList.Add(new StringFormatter(pos, len, barColorNegativeValues_, FontName));
                    }
                    else if (barColor_ != -1)
                    {
                        formatterList.Add(new StringFormatter(pos, len, barColor_, FontName));
                    }
                }
                // The marker is placed only when the range is not flat, because span_ is 0 there.
                // It also needs refValue within [min_, max_], which CalculateMetrics ensures for
                // the reference values it included.
                if (referenceValueColor_ != -1 && valueRangeType_ != ValueRangeType.FlatRange && refValue <= max_ && refValue >= min_)
                {
                    pos = stringBuilder.Length + 1;
                    stringBuilder.Append(ElementFromCode(ReferenceLineCodeFromPosition(PositionFromRelativeValue((refValue - min_) / span_))));
                    len = stringBuilder.Length - pos + 1;
                    formatterList.Add(new StringFormatter(pos, len, referenceValueColor_, FontName));
                }
                stringBuilder.Append(SingleWidth);
            }
            // When no colour was assigned, a single formatter with colour -1 covers the whole
            // string, so the chart font is still applied.
            if (formatterList.Count == 0)
            {
                formatterList.Add(new StringFormatter(1, stringBuilder.Length, -1, FontName));
            }

            chartString_ = stringBuilder.ToString();

            // chartString_ is already stored before this check, and output longer than
            // SparkRenderer.MaxChartSize makes the call throw.
            if (ChartString.Length > SparkRenderer.MaxChartSize)
            {
                throw new IndexOutOfRangeException();
            }

            return chartString_;
        }
    }
}
