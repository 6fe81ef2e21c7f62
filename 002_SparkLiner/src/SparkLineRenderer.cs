/*
 * Turns an array of doubles into a string of chart glyphs, together with the color runs for that
 * string, which are collected in the inherited formatterList. Calculate drives the work:
 * CalculateMetrics finds the data range, then PrepareOptimizeString and CalculateAxis build glyph
 * runs, and ScaleValues resamples the bands, references and values. CalculateMetrics then runs a
 * second time on the resampled data, and the loop appends axis, band, reference, marker and
 * segment glyphs for each sample. min_, max_, span_ and valueRangeType_ are shared state set by
 * CalculateMetrics, and every position helper reads them, so CalculateMetrics must run before any
 * glyph is built. Any color field left at -1 switches its layer off.
 */
namespace SparkLiner
{
    using System;
    using System.Text;

    /// <summary>
    /// The micro chart is rendered as glyphs.
    /// </summary>
    public class SparkLineRenderer : SparkFormattedRenderer
    {
        /// <summary>
        /// Denotes the type of line used.
        /// </summary>
        public enum LineTypeValues
        {
            /// <summary>Show only data points (good for discrete values but a lot of data can generate blur).</summary>
            Points,

            /// <summary>Display only lines (good level for general cases).</summary>
            Lines,

            /// <summary>Display both points and lines (good for discrete values and not a lot of data).</summary>
            PointsAndLines,
        }

        /// <summary>The glyph that starts the chart and separates points.</summary>
        public const string SingleWidth = "+";

        /// <summary>The name of the font the chart string is drawn with.</summary>
        public const string FontName = "Micro Line Charts";
        /// <summary>
        /// Each color field holds -1 until set. Calculate and CalculateMetrics test for -1 to skip
        /// the matching axis, band, reference or marker layer.
        /// </summary>
        private int lineColor_ = -1;
        private int pointColor_ = -1;
        private int axisColor_ = -1;
        /// <summary>
        /// Counts samples per axis block; a value of 0 or below draws no axis. ScaleValues rescales
        /// this field in place, and Calculate puts the set value back afterwards.
        /// </summary>
        private int axisPeriod_ = -1;
        private int openColor_ = -1;
        private int closeColor_ = -1;
        private int lowColor_ = -1;
        private int highColor_ = -1;
        private int normalBandRangeColor_ = -1;
        /// <summary>
        /// A value of 1 (or 0) leaves the data as is. A value of -1 makes the first ScaleValues
        /// call choose a factor and store it here, so it stays chosen for later calls.
        /// </summary>
        private int scaleFactor_ = 1;
        /// <summary>
        /// The default one-element arrays make hasBoundArray false, so a single band taken from
        /// index 0 is used. Only arrays of the same length as the values give one band per sample.
        /// </summary>
        private double[] lowerBoundNormalBandRange_ = new double[1];
        private double[] upperBoundNormalBandRange_ = new double[1];
        private string normalBandRangeString_ = "";
        private string axisString_ = "";
        /// <summary>
        /// Gets the scale-up factor so that plain points are drawn only on original samples. It is
        /// reset to 1 at the start of each Calculate.
        /// </summary>
        private int countOfElementsPerSamplingPoint = 1;
        /// <summary>
        /// Holds the ten code runs that OptimizeString collapses. PrepareOptimizeString fills it,
        /// and until then the entries are null.
        /// </summary>
        private string[] compoundElement = new string[10];
        private int referenceValueColor_ = -1;
        /// <summary>
        /// The default one-element array is treated as a single reference value; an array the
        /// length of the values gives one reference per sample.
        /// </summary>
        private double[] referenceValue_ = new double[1];
        private double[] values_;
        private double min_;
        private double max_;

        /// <summary>
        /// low_ and high_ keep the data's own extremes before Minimum, Maximum, the bands and the
        /// references widen min_ and max_. The low and high markers compare against these two
        /// fields.
        /// </summary>
        private double low_;
        private double high_;
        private double span_;
        /// <summary>
        /// Set anew by Calculate on each call. They choose between per-sample indexing and index 0
        /// in CalculateMetrics and in the drawing loop.
        /// </summary>
        private bool hasBoundArray = true;
        private bool hasReferenceArray = true;
        /// <summary>
        /// These can only widen the plotted range. A Minimum above the data minimum, or a Maximum
        /// below the data maximum, is ignored.
        /// </summary>
        private double? minimum = null;
        private double? maximum = null;

        private LineTypeValues lineType_;

        /// <summary>
        /// Initializes a new instance of the SparkLineRenderer class.
        /// </summary>
        public SparkLineRenderer()
        {
            values_ = null;
            low_ = 0.0;
            min_ = 0.0;
            high_ = 0.0;
            max_ = 0.0;
            span_ = 0.0;
            lineType_ = LineTypeValues.Lines;
            // elementsLength is the number of vertical codes that a full-height column (the axis
            // or the band source string) spans. With 30, the full run matches compoundElement[9].
            elementsLength = 30;
        }

        /// <summary>
        /// Gets or sets the Minimum. You can adjust the Minimum when the Minimum is smaller than ChartValues's minimum item.
        /// </summary>
        /// <value>The Minimum</value>
        public double? Minimum { get { return minimum; } set { minimum = value; } }

        /// <summary>
        /// Gets or sets the Maximum. You can adjust the Maximum when the Maximum is larger than ChartValues's maximum item.
        /// </summary>
        /// <value>The Maximum</value>
        public double? Maximum { get { return maximum; } set { maximum = value; } }

        /// <summary>
        /// Gets or sets the ReferenceValueColor.
        /// </summary>
        /// <value>The ReferenceValueColor</value>
        public int ReferenceValueColor { get { return referenceValueColor_; } set { referenceValueColor_ = value; } }

        /// <summary>
        /// Gets or sets the ReferenceValue.
        /// </summary>
        /// <value>The value of the ReferenceValue</value>
        public double[] ReferenceValue { get { return referenceValue_; } set { referenceValue_ = value; } }

        /// <summary>
        /// Gets or sets the ScaleFactor, less than -1 is scaling down, more than 1 is scaling up, and -1 is auto.
        /// </summary>
        /// <value>The ScaleFactor</value>
        public int ScaleFactor { get { return scaleFactor_; } set { scaleFactor_ = value; } }

        /// <summary>
        /// Gets or sets the LineColor.
        /// </summary>
        /// <value>The LineColor</value>
        public int LineColor { get { return lineColor_; } set { lineColor_ = value; } }

        /// <summary>
        /// Gets or sets the PointColor.
        /// </summary>
        /// <value>The PointColor</value>
        public int PointColor { get { return pointColor_; } set { pointColor_ = value; } }

        /// <summary>
        /// Gets or sets the NormalBandRangeColor.
        /// </summary>
        /// <value>The NormalBandRangeColor</value>
        public int NormalBandRangeColor { get { return normalBandRangeColor_; } set { normalBandRangeColor_ = value; } }

        /// <summary>
        /// Gets or sets the LowerBoundNormalBandRange.
        /// </summary>
        /// <value>The LowerBoundNormalBandRange</value>
        public double[] LowerBoundNormalBandRange { get { return lowerBoundNormalBandRange_; } set { lowerBoundNormalBandRange_ = value; } }

        /// <summary>
        /// Gets or sets the UpperBoundNormalBandRange.
        /// </summary>
        /// <value>The UpperBoundNormalBandRange</value>
        public double[] UpperBoundNormalBandRange { get { return upperBoundNormalBandRange_; } set { upperBoundNormalBandRange_ = value; } }

        /// <summary>
        /// Gets or sets the LowColor.
        /// </summary>
        /// <value>The LowColor</value>
        public int LowColor { get { return lowColor_; } set { lowColor_ = value; } }

        /// <summary>
        /// Gets or sets the HighColor.
        /// </summary>
        /// <value>The HighColor</value>
        public int HighColor { get { return highColor_; } set { highColor_ = value; } }

        /// <summary>
        /// Gets or sets the CloseColor.
        /// </summary>
        /// <value>The CloseColor</value>
        public int CloseColor { get { return closeColor_; } set { closeColor_ = value; } }

        /// <summary>
        /// Gets or sets the OpenColor.
        /// </summary>
        /// <value>The OpenColor</value>
        public int OpenColor { get { return openColor_; } set { openColor_ = value; } }

        /// <summary>
        /// Gets or sets the AxisColor.
        /// </summary>
        /// <value>The AxisColor</value>
        public int AxisColor { get { return axisColor_; } set { axisColor_ = value; } }

        /// <summary>
        /// Gets or sets the AxisPeriod. AxisPeriod greater than 0.
        /// </summary>
        /// <value>The AxisPeriod</value>
        public int AxisPeriod { get { return axisPeriod_; } set { axisPeriod_ = value; } }

        /// <summary>
        /// Gets or sets the LineType
        /// </summary>
        /// <value>The LineType</value>
        public LineTypeValues LineType { get { return lineType_; } set { lineType_ = value; } }

        /// <summary>
        /// Resamples an array by the stored factor and hands back a new array through ref. A factor
        /// of -k averages groups of k samples, and a factor of k inserts k-1 samples between
        /// neighbours. When the factor is in -1..1 after the auto step, the array reference is left
        /// unchanged.
        /// </summary>
        private void ScaleValues(ref double[] unscaledValues, bool interpolate)
        {
            double sumAdjacentSpacing;
            int i;

            // The auto mode measures the mean vertical distance between neighbouring samples,
            // divides it by 6, and derives the factor from that. The min_ and span_ it uses come
            // from the first CalculateMetrics call.
            if (scaleFactor_ == -1)
            {
                sumAdjacentSpacing = 0;
                // A one-element array skips this loop. The division below is then 0/0, which gives
                // NaN; NaN fails both comparisons, so the factor falls through to 1.
                for (i = 0; i != unscaledValues.GetUpperBound(0); i++)
                {
                    sumAdjacentSpacing += Math.Abs(PositionFromValue(unscaledValues[i + 1]) - PositionFromValue(unscaledValues[i]));
                }

                sumAdjacentSpacing /= unscaledValues.GetUpperBound(0);
                // Example: a mean distance of 18 positions gives 3, so the factor is 3. A mean of
                // 1.5 gives 0.25, whose reciprocal 4 makes the factor -4. A mean of 9 gives 1.5;
                // its reciprocal 0.67 is under 2, so the factor is 1.
                double averageAdjacentSpacing = sumAdjacentSpacing / 6;
                if (averageAdjacentSpacing > 1)
                {
                    scaleFactor_ = (int)averageAdjacentSpacing;
                }
                else if (1 / averageAdjacentSpacing >= 2)
                {
                    scaleFactor_ = -(int)(1 / averageAdjacentSpacing);
                }
                else
                {
                    scaleFactor_ = 1;
                }
            }

            // Factors -1, 0 and 1 all leave the array untouched.
            if (scaleFactor_ >= -1 && scaleFactor_ <= 1)
            {
                // do nothing
            }
            else if (scaleFactor_ < 1)
            {
                // Example: with 3 samples the upper bound is 2, so a factor of -3 throws here.
                if (-scaleFactor_ > unscaledValues.GetUpperBound(0))
                {
                    throw new IndexOutOfRangeException("The sample size is too low to scale down the values!");
                }

                // Example: 10 samples with factor -3 give (int)(10/3.0)+1 = 4 slots. Slots 0 to 2
                // average 3 samples each, and the last slot averages 9-9+1 = 1 sample.
                int arrayLen = (int)((unscaledValues.GetUpperBound(0) + 1) / -(double)scaleFactor_) + 1;
                double[] scaledValues = new double[arrayLen];
                double sum;
                int fuseLen;
                for (i = 0; i != arrayLen; i++)
                {
                    sum = 0;
                    // The last slot takes whatever samples remain, so its group can be shorter
                    // than k.
                    if (i == arrayLen - 1)
                    {
                        fuseLen = unscaledValues.GetUpperBound(0) - -scaleFactor_ * i + 1;
                    }
                    else
                    {
                        fuseLen = -scaleFactor_;
                    }

                    // fuseLen is 0 when the count divides evenly. Example: 9 samples with factor
                    // -3 give 4 slots, the last slot's fuseLen is 8-9+1 = 0, and it repeats sample
                    // 8.
                    if (fuseLen == 0)
                    {
                        scaledValues[i] = unscaledValues[i * -scaleFactor_ - 1];
                    }
                    else
                    {
                        for (int j = 0; j != fuseLen; j++)
                        {
                            sum += unscaledValues[i * -scaleFactor_ + j];
                        }

                        sum /= fuseLen;
                        scaledValues[i] = sum;
                    }
                }

                unscaledValues = scaledValues;
            }
            else if (scaleFactor_ > 1)
            {
                // This equals upperBound*k + 1. Example: 3 samples with factor 3 give 7 slots, and
                // the originals land at 0, 3 and 6.
                int arrayLen = unscaledValues.GetUpperBound(0) * (scaleFactor_ - 1) + unscaledValues.GetUpperBound(0) + 1;
                double[] scaledValues = new double[arrayLen];

                int j;
                double inc;
                for (i = 0; i != arrayLen; i++)
                {
                    // Multiples of k copy an original sample. i/k never exceeds the upper bound
                    // because the last slot is upperBound*k.
                    if (i % scaleFactor_ == 0)
                    {
                        scaledValues[i] = unscaledValues[i / scaleFactor_];
                    }
                    else
                    {
                        j = i / scaleFactor_;
                        if (interpolate)
                        {
                            // A slot that is not a multiple of k always lies before the last
                            // original, so j+1 is in range. Example: originals 0 and 6 with k 3
                            // give 2 in slot 1 and 4 in slot 2.
                            int m = i % scaleFactor_;
                            inc = (unscaledValues[j + 1] - unscaledValues[j]) / scaleFactor_;
                            scaledValues[i] = unscaledValues[j] + inc * m;
                        }
                        else
                        {
                            scaledValues[i] = unscaledValues[j];
                        }
                    }
                }

                // Recorded so that Calculate's isScalePos marks only the slots that hold original
                // samples.
                countOfElementsPerSamplingPoint = scaleFactor_;
                unscaledValues = scaledValues;
            }

            // AxisPeriod counts original samples, so it is converted to the new sample spacing.
            // The field itself is changed; Calculate converts it once, from the period it was set to.
            if (axisColor_ != -1 && axisPeriod_ > 0 && (scaleFactor_ < -1 || scaleFactor_ > 1))
            {
                if (scaleFactor_ > 1)
                {
                    axisPeriod_ *= scaleFactor_;
                }
                else if (scaleFactor_ < 1)
                {
                    // Integer division: a period of 4 with factor -2 becomes 2, and a period of 1
                    // with factor -3 becomes 0, which the drawing loop treats as no axis.
                    axisPeriod_ /= -scaleFactor_;
                }
            }
        }

        /// <summary>
        /// An empty values array throws at values_[0]. The bound and reference loops index those
        /// arrays by the values' length, so they rely on Calculate having set hasBoundArray and
        /// hasReferenceArray only when the lengths match.
        /// </summary>
        private void CalculateMetrics()
        {
            min_ = values_[0];
            max_ = values_[0];
            int i = 0;
            while (i != values_.GetUpperBound(0) + 1)
            {
                if (values_[i] < min_)
                    min_ = values_[i];
                if (values_[i] > max_)
                    max_ = values_[i];
                i++;
            }

            // Recorded before any widening, so that low_ and high_ stay data extremes.
            low_ = min_;
            high_ = max_;

            if (minimum != null)
            {
                if ((double)minimum < min_)
                    min_ = (double)minimum;
            }

            if (maximum != null)
            {
                if ((double)maximum > max_)
                    max_ = (double)maximum;
            }

            // Band bounds widen min_ and max_ so that the band always lies inside the plotted
            // range.
            if (normalBandRangeColor_ != -1)
            {
                if (hasBoundArray)
                {
                    for (i = 0; i < values_.GetUpperBound(0) + 1; i++)
                    {
                        if (lowerBoundNormalBandRange_[i] < min_)
                            min_ = lowerBoundNormalBandRange_[i];
                        if (lowerBoundNormalBandRange_[i] > max_)
                            max_ = lowerBoundNormalBandRange_[i];
                    }

                    for (i = 0; i < values_.GetUpperBound(0) + 1; i++)
                    {
                        if (upperBoundNormalBandRange_[i] < min_)
                            min_ = upperBoundNormalBandRange_[i];
                        if (upperBoundNormalBandRange_[i] > max_)
                            max_ = upperBoundNormalBandRange_[i];
                    }
                }
                else
                {
                    // With a single band, only index 0 of each bound array is used, whatever its
                    // length.
                    if (lowerBoundNormalBandRange_[0] < min_)
                        min_ = lowerBoundNormalBandRange_[0];
                    if (lowerBoundNormalBandRange_[0] > max_)
                        max_ = lowerBoundNormalBandRange_[0];
                    if (upperBoundNormalBandRange_[0] < min_)
                        min_ = upperBoundNormalBandRange_[0];
                    if (upperBoundNormalBandRange_[0] > max_)
                        max_ = upperBoundNormalBandRange_[0];
                }
            }

            if (referenceValueColor_ != -1)
            {
                if (hasReferenceArray)
                {
                    for (i = 0; i < values_.GetUpperBound(0) + 1; i++)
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

            // All three branches compute the same span, and a span of 0 always gives FlatRange.
            // Example: min -2 and max 3 give a span of 5 and PositiveAndNegativeRange. The
            // position helpers divide by span_, which is why the flat case is handled apart.
            if ((max_ >= 0) && (min_ >= 0))
            {
                span_ = max_ - min_;
                if (span_ == 0.0)
                    valueRangeType_ = SparkFormattedRenderer.ValueRangeType.FlatRange;
                else
                    valueRangeType_ = SparkFormattedRenderer.ValueRangeType.PositiveRange;
            }
            else if ((max_ <= 0) && (min_ <= 0))
            {
                span_ = max_ - min_;
                if (span_ == 0.0)
                    valueRangeType_ = SparkFormattedRenderer.ValueRangeType.FlatRange;
                else
                    valueRangeType_ = SparkFormattedRenderer.ValueRangeType.NegativeRange;
            }
            else
            {
                span_ = (max_ - min_);
                if (span_ == 0.0)
                    valueRangeType_ = SparkFormattedRenderer.ValueRangeType.FlatRange;
                else
                    valueRangeType_ = SparkFormattedRenderer.ValueRangeType.PositiveAndNegativeRange;
            }
        }

        /// <summary>
        /// Computes the run of codes for band position pos into normalBandRangeString_. Bounds are
        /// swapped if reversed and clamped to min_ and max_, and the results are written back into
        /// the bound arrays. When nothing was scaled, those are the arrays the caller set. It
        /// returns true on every path.
        /// </summary>
        private bool CalculateNormalBandRange(int pos)
        {
            int start;
            int len;

            string signs = "";
            // A column of elementsLength consecutive codes starting at 0x3afd; the band is a
            // substring of it.
            for (int i = 0x3afd; i != 0x3afd + elementsLength; i++)
            {
                signs += ((char)i).ToString();
            }

            if (normalBandRangeColor_ != -1)
            {

                // When the bounds are equal the swap leaves them as they were, and the band
                // becomes a single code.
                if (lowerBoundNormalBandRange_[pos] >= upperBoundNormalBandRange_[pos])
                {
                    double d = lowerBoundNormalBandRange_[pos];
                    lowerBoundNormalBandRange_[pos] = upperBoundNormalBandRange_[pos];
                    upperBoundNormalBandRange_[pos] = d;
                }

                if (lowerBoundNormalBandRange_[pos] < min_)
                    lowerBoundNormalBandRange_[pos] = min_;
                if (upperBoundNormalBandRange_[pos] > max_)
                    upperBoundNormalBandRange_[pos] = max_;

                // Positions are 1-based. Positions 5 and 12 give start 4 and length 8, which are
                // the 5th to the 12th codes of signs.
                start = PositionFromRelativeValue((lowerBoundNormalBandRange_[pos] - min_) / span_) - 1;
                len = PositionFromRelativeValue((upperBoundNormalBandRange_[pos] - min_) / span_) - start;
                // When the color is -1 this step is skipped, and the previous string, empty at
                // first, is optimized and kept.
                normalBandRangeString_ = signs.Substring(start, len);
            }

            OptimizeString(ref normalBandRangeString_);
            return true;
        }

        /// <summary>
        /// The axis fills every vertical position. axisString_ is built anew on every call.
        /// </summary>
        private void CalculateAxis()
        {
            // The string is cleared first so that repeated calls do not grow it. It needs
            // compoundElement filled, so Calculate calls PrepareOptimizeString before this method.
            axisString_ = "";
            for (int i = 0x3afd; i != 0x3afd + elementsLength; i++)
            {
                axisString_ += ((char)i).ToString();
            }

            OptimizeString(ref axisString_);
        }

        /// <summary>
        /// Uses the current min_ and span_, so its results change after the second
        /// CalculateMetrics.
        /// </summary>
        private int PositionFromValue(double value)
        {
            return PositionFromRelativeValue((value - min_) / span_);
        }

        private string PointElementFromValue(double value)
        {
            // A flat range has a span of 0, so the point is placed at position 1 instead of
            // dividing by zero.
            if (valueRangeType_ == SparkFormattedRenderer.ValueRangeType.FlatRange)
            {
                return ElementFromCode(PointCodeFromPosition(1));
            }

            return ElementFromCode(PointCodeFromPosition(PositionFromRelativeValue((value - min_) / span_)));
        }

        private string LineElementFromValuePair(double value1, double value2)
        {
            if (valueRangeType_ == SparkFormattedRenderer.ValueRangeType.FlatRange)
            {
                return ElementFromCode(LineCodeFromPositionPair(1, 1));
            }
            else
            {
                int pos1, pos2;
                pos1 = PositionFromRelativeValue((value1 - min_) / span_);
                pos2 = PositionFromRelativeValue((value2 - min_) / span_);
                return ElementFromCode(LineCodeFromPositionPair(pos1, pos2));
            }
        }

        /// <summary>
        /// Packs two positions into one code. Example: positions 1 and 5 give 105, and positions 8
        /// and 3 give 803.
        /// </summary>
        private long LineCodeFromPositionPair(int pos1, int pos2) { return pos1 * 100 + pos2; }

        /// <summary>
        /// Example: position 7 gives 13107. Dividing by 100 gives 131, which matches no case in
        /// ElementFromCode, so the code is used as is.
        /// </summary>
        private long PointCodeFromPosition(int pos) { return 13100 + pos; }

        private long ReferenceLineCodeFromPosition(int pos) { return 15100 + pos; }

        /// <summary>
        /// Shifts a code by an offset chosen from its hundreds part, then casts it to a single
        /// char. Only line codes whose first position is 1, 8, 15 to 27 or 30 are shifted.
        /// </summary>
        private string ElementFromCode(long code)
        {
            long c100 = code / 100;
            switch (c100)
            {
                // Example: 105 has a hundreds part of 1, becomes 20105, and the char with that
                // code is returned.
                case 1:
                    code += 20000L;
                    break;
                // Example: 803 has a hundreds part of 8 and becomes 10803. Point and reference
                // codes have hundreds parts of 131 and up for positions under 100, so they fall
                // outside these cases.
                case 8:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 30:
                    code += 10000L;
                    break;
            }

            return ((char)code).ToString();
        }

        /// <summary>
        /// Builds the lookup runs that OptimizeString replaces. It runs every time Calculate runs,
        /// before the first OptimizeString call.
        /// </summary>
        private void PrepareOptimizeString()
        {
            int i;
            compoundElement[0] = "";
            // Entries 0 to 2 are the three consecutive ten-code runs from 0x3afd to 0x3b1a.
            for (i = 0x3afd; i != 0x3b07; i++)
            {
                compoundElement[0] += ((char)i).ToString();
            }

            compoundElement[1] = "";
            for (i = 0x3b07; i != 0x3b11; i++)
            {
                compoundElement[1] += ((char)i).ToString();
            }

            compoundElement[2] = "";
            for (i = 0x3b11; i != 0x3b1b; i++)
            {
                compoundElement[2] += ((char)i).ToString();
            }

            compoundElement[3] = "";
            // Entries 3 to 8 split the same thirty codes into six five-code runs.
            for (i = 0x3afd; i != 0x3b02; i++)
            {
                compoundElement[3] += ((char)i).ToString();
            }

            compoundElement[4] = "";
            for (i = 0x3b02; i != 0x3b07; i++)
            {
                compoundElement[4] += ((char)i).ToString();
            }

            compoundElement[5] = "";
            for (i = 0x3b07; i != 0x3b0c; i++)
            {
                compoundElement[5] += ((char)i).ToString();
            }

            compoundElement[6] = "";
            for (i = 0x3b0c; i != 0x3b11; i++)
            {
                compoundElement[6] += ((char)i).ToString();
            }

            compoundElement[7] = "";
            for (i = 0x3b11; i != 0x3b16; i++)
            {
                compoundElement[7] += ((char)i).ToString();
            }

            compoundElement[8] = "";
            for (i = 0x3b16; i != 0x3b1b; i++)
            {
                compoundElement[8] += ((char)i).ToString();
            }

            compoundElement[9] = "";
            // Entry 9 is the whole thirty-code run, which matches a full 30-element axis or band.
            for (i = 0x3afd; i != 0x3b1b; i++)
            {
                compoundElement[9] += ((char)i).ToString();
            }
        }

        /// <summary>
        /// Replaces each exact run of consecutive codes with one combined glyph. The thirty-code run
        /// is replaced first and the ten-code runs before the five-code runs, so a full run becomes
        /// one glyph instead of several. A run that is not aligned to these groups stays as
        /// separate glyphs.
        /// </summary>
        private void OptimizeString(ref string text)
        {
            // StringBuilder.Replace throws on a null old value, so this needs
            // PrepareOptimizeString to have filled compoundElement.
            StringBuilder sb = new StringBuilder(text);
            sb.Replace(compoundElement[9], "㬤");
            sb.Replace(compoundElement[0], "㬥");
            sb.Replace(compoundElement[1], "㬦");
            sb.Replace(compoundElement[2], "㬧");
            sb.Replace(compoundElement[3], "㬨");
            sb.Replace(compoundElement[4], "㬩");
            sb.Replace(compoundElement[5], "㬪");
            sb.Replace(compoundElement[6], "㬫");
            sb.Replace(compoundElement[7], "㬬");
            sb.Replace(compoundElement[8], "㬭");
            text = sb.ToString();
        }

        /// <summary>
        /// Calculated the appropriate string to be displayed for the specified set of values.
        /// </summary>
        /// <param name="values">Values to display.</param>
        /// <returns>Text to be rendered as representation.</returns>
        public string Calculate(double[] values)
        {
            StringBuilder sb = new StringBuilder();
            formatterList.Clear();
            int i;
            bool isScalePos;
            int start, length;
            bool lowMarked = false, highMarked = false;

            // The caller's array is stored as is. ScaleValues replaces values_ with a new array
            // only when the factor is outside -1..1.
            values_ = values;
            // Scaling replaces these settings; they are set back after drawing, for the next call.
            int axisPeriod = axisPeriod_;
            double[] lowerBounds = lowerBoundNormalBandRange_;
            double[] upperBounds = upperBoundNormalBandRange_;
            double[] references = referenceValue_;
            countOfElementsPerSamplingPoint = 1;
            hasBoundArray = true;
            hasReferenceArray = true;

            // A one-element array, or any array whose length differs from the values, means a
            // single band taken from index 0.
            if (lowerBoundNormalBandRange_.GetUpperBound(0) == 0 || lowerBoundNormalBandRange_.GetUpperBound(0) != values_.GetUpperBound(0) ||
                upperBoundNormalBandRange_.GetUpperBound(0) == 0 || upperBoundNormalBandRange_.GetUpperBound(0) != values_.GetUpperBound(0))
            {
                hasBoundArray = false;
            }

            if (referenceValue_.GetUpperBound(0) == 0 || referenceValue_.GetUpperBound(0) != values_.GetUpperBound(0))
            {
                hasReferenceArray = false;
            }

            CalculateMetrics();
            // CalculateMetrics runs before the optimize tables exist because it only sets the
            // range that ScaleValues' auto mode needs.
            PrepareOptimizeString();

            CalculateAxis();
            if (hasBoundArray)
            {
                // When the factor is -1, the first ScaleValues call here decides it from the lower
                // bounds, and the later arrays reuse that stored factor, so all arrays end up the
                // same length.
                ScaleValues(ref lowerBoundNormalBandRange_, true);
                ScaleValues(ref upperBoundNormalBandRange_, true);
            }

            if (hasReferenceArray)
            {
                ScaleValues(ref referenceValue_, true);
            }

            // Only the scaling of the values converts the axis period.
            axisPeriod_ = axisPeriod;
            ScaleValues(ref values_, true);
            // Recomputed on the scaled data, so that positions, low_ and high_ match the samples
            // being drawn.
            CalculateMetrics();
            // A single band is placed in the range of the scaled values.
            if (!hasBoundArray)
            {
                CalculateNormalBandRange(0);
            }

            // The first glyph is always SingleWidth, so the first drawn glyph sits at 1-based
            // position 2.
            sb.Append(SingleWidth);

            double reference;
            // Runs over every sample but the last. Each pass ends with the segment to sample i+1,
            // and the last sample is drawn after the loop. A one-element array skips the loop.
            for (i = 0; i != values_.GetUpperBound(0); ++i)
            {
                // When scaled up by 3, only i = 0, 3, 6 and so on are original samples that may
                // get plain points.
                isScalePos = (i % countOfElementsPerSamplingPoint) == 0;
                reference = referenceValue_[hasReferenceArray ? i : 0];

                // Example: a period of 3 draws the axis for i 0 to 2, skips i 3 to 5, and draws it
                // again for i 6 to 8.
                if ((axisPeriod_ > 0) && ((i / axisPeriod_) % 2 == 0) && axisColor_ != -1)
                {
                    // Formatter positions are 1-based: with 4 chars already present, start is 5,
                    // and after one char is appended the length is 5-5+1 = 1.
                    start = sb.Length + 1;
                    sb.Append(axisString_);
                    length = (sb.Length - start + 1);
                    formatterList.Add(new StringFormatter(start, length, axisColor_, FontName));
                }

                // A flat range has no span to place a band in, so the band is skipped.
                if (normalBandRangeColor_ != -1 && valueRangeType_ != ValueRangeType.FlatRange)
                {
                    bool bandCalculated = true;
                    if (hasBoundArray)
                    {
                        bandCalculated = CalculateNormalBandRange(i);
                    }

                    if (bandCalculated)
                    {
                        start = sb.Length + 1;
                        sb.Append(normalBandRangeString_);
                        length = (sb.Length - start + 1);
                        formatterList.Add(new StringFormatter(start, length, normalBandRangeColor_, FontName));
                    }
                }

                // References outside the plotted range get no glyph for this sample.
                if (referenceValueColor_ != -1 && valueRangeType_ != SparkFormattedRenderer.ValueRangeType.FlatRange
                    && reference <= max_ && reference >= min_)
                {
                    start = sb.Length + 1;
                    sb.Append(ElementFromCode(ReferenceLineCodeFromPosition(PositionFromRelativeValue((reference - min_) / span_))));

                    length = (sb.Length - start + 1);
                    formatterList.Add(new StringFormatter(start, length, referenceValueColor_, FontName));
                }

                // Each sample gets at most one marker, in this priority: open on the first sample,
                // then the first low, then the first high, then a plain point. The lowMarked and
                // highMarked flags keep low and high to a single mark each.
                if (i == 0 && openColor_ != -1)
                {
                    start = sb.Length + 1;
                    sb.Append(PointElementFromValue(values_[i]));
                    length = (sb.Length - start + 1);
                    formatterList.Add(new StringFormatter(start, length, openColor_, FontName));
                }
                else if (!lowMarked && values_[i] == low_ && lowColor_ != -1)
                {
                    lowMarked = true;
                    start = sb.Length + 1;
                    sb.Append(PointElementFromValue(values_[i]));
                    length = (sb.Length - start + 1);
                    formatterList.Add(new StringFormatter(start, length, lowColor_, FontName));
                }
                else if (!highMarked && values_[i] == high_ && highColor_ != -1)
                {
                    highMarked = true;
                    start = sb.Length + 1;
                    sb.Append(PointElementFromValue(values_[i]));
                    length = (sb.Length - start + 1);
                    formatterList.Add(new StringFormatter(start, length, highColor_, FontName));
                }
                else if (pointColor_ != -1 && isScalePos && (lineType_ == LineTypeValues.Points || lineType_ == LineTypeValues.PointsAndLines))
                {
                    start = sb.Length + 1;
                    sb.Append(PointElementFromValue(values_[i]));
                    length = (sb.Length - start + 1);
                    formatterList.Add(new StringFormatter(start, length, pointColor_, FontName));
                }
                else if (isScalePos && (lineType_ == LineTypeValues.Points || lineType_ == LineTypeValues.PointsAndLines))
                {
                    sb.Append(PointElementFromValue(values_[i]));
                }

                // Both Lines and PointsAndLines draw a segment from sample i to sample i+1; the
                // color run is added only when lineColor_ is set.
                if (lineColor_ != -1 && (lineType_ == LineTypeValues.Lines || lineType_ == LineTypeValues.PointsAndLines))
                {
                    start = sb.Length + 1;
                    sb.Append(LineElementFromValuePair(values_[i], values_[i + 1]));
                    length = (sb.Length - start + 1);
                    formatterList.Add(new StringFormatter(start, length, lineColor_, FontName));
                }
                else if (lineType_ == LineTypeValues.Lines || lineType_ == LineTypeValues.PointsAndLines)
                {
                    sb.Append(LineElementFromValuePair(values_[i], values_[i + 1]));
                }

                // In Points mode there are no segments, so SingleWidth separates each point from
                // the next.
                if (lineType_ == LineTypeValues.Points)
                {
                    sb.Append(SingleWidth);
                }
            }
            // The settings saved at the start are put back, so the next call scales from what was
            // set and not from this call's resampled arrays.
            axisPeriod_ = axisPeriod;
            lowerBoundNormalBandRange_ = lowerBounds;
            upperBoundNormalBandRange_ = upperBounds;
            referenceValue_ = references;

            // The last sample uses the same priority as the loop but with close in place of open,
            // and it ignores isScalePos.
            i = values_.GetUpperBound(0);

            if (closeColor_ != -1)
            {
                start = sb.Length + 1;
                sb.Append(PointElementFromValue(values_[i]));
                length = (sb.Length - start + 1);
                formatterList.Add(new StringFormatter(start, length, closeColor_, FontName));
            }
            else if (!lowMarked && values_[i] == low_ && lowColor_ != -1)
            {
                lowMarked = true;
                start = sb.Length + 1;
                sb.Append(PointElementFromValue(values_[i]));
                length = (sb.Length - start + 1);
                formatterList.Add(new StringFormatter(start, length, lowColor_, FontName));
            }
            else if (!highMarked && values_[i] == high_ && highColor_ != -1)
            {
                highMarked = true;
                start = sb.Length + 1;
                sb.Append(PointElementFromValue(values_[i]));
                length = (sb.Length - start + 1);
                formatterList.Add(new StringFormatter(start, length, highColor_, FontName));
            }
            else if (pointColor_ != -1 && (lineType_ == LineTypeValues.Points || lineType_ == LineTypeValues.PointsAndLines))
            {
                start = sb.Length + 1;
                sb.Append(PointElementFromValue(values_[i]));
                length = (sb.Length - start + 1);
                formatterList.Add(new StringFormatter(start, length, pointColor_, FontName));
            }
            else if (lineType_ == LineTypeValues.Points || lineType_ == LineTypeValues.PointsAndLines)
            {
                sb.Append(PointElementFromValue(values_[i]));
            }

            // When no layer had a color, one run with color -1 covers the whole string, so the
            // list is never empty.
            if (formatterList.Count == 0)
            {
                formatterList.Add(new StringFormatter(1, sb.Length, -1, FontName));
            }

            chartString_ = sb.ToString();
            // The length is checked after chartString_ is stored, and a longer chart throws
            // IndexOutOfRangeException instead of returning.
            if (ChartString.Length > SparkRenderer.MaxChartSize)
            {
                throw new IndexOutOfRangeException();
            }

            return chartString_;
        }
    }
}
