/*
 * Renders a bullet graph as glyph letters for the font named by FontName, with color formatters
 * for their spans. Calculate stores the performance value, CalculateMetrics finds the span of the
 * qualitative ranges, and ScaleValues turns each gap between neighbouring ranges into a fraction
 * of that span. Each fraction times Width gives a band's positions, which Calculate walks, drawing
 * a reference marker, performance or projection marks, or plain band cells.
 */
using System;
using System.Linq;
using System.Text;

namespace SparkLiner
{
    public class BulletGraphRenderer : SparkFormattedRenderer
    {
        /// <summary>
        /// PerformanceBar shades positions up to the performance fraction, and on to the projection
        /// when both colors are set; PerformanceDot marks positions within 2.0 of each value.
        /// </summary>
        public enum BulletGraphTypeType
        {
            PerformanceBar,
            PerformanceDot
        }
     
        public const string FontName = "Micro Bar Charts";

        public double[] QualitativeRanges
        {
            get{return qualitativeRanges_;}
            set{qualitativeRanges_ = value;}
        }
      
        public double ReferenceValue
        {
            get{return referenceValue_;}
            set{referenceValue_ = value;}
        }

        public int ReferenceValueColor
        {
            get{return referenceValueColor_;}
            set{referenceValueColor_ = value;}
        }
      
        public double ProjectionValue
        {
            get{return projectionValue_;}
            set{projectionValue_= value;}
        }

        public int ProjectionColor
        {
            get{return projectionColor_;}
            set{projectionColor_ = value;}
        }
   
        public double PerformanceValue
        {
            get{return performanceValue_;}
            set{performanceValue_ = value;}
        }
    
        public int PerformanceColor
        {
            get{return performanceColor_;}
            set{performanceColor_ = value;}
        }
  
        public BulletGraphTypeType BulletGraphType
        {
            get{return bulletGraphType_;}
            set{bulletGraphType_ = value;}
        }

        /// <summary>
        /// -1 means that mark is never drawn; Calculate tests each of these before drawing its
        /// mark.
        /// </summary>
        private int performanceColor_ = -1;
        private int projectionColor_ = -1;
        private int referenceValueColor_ = -1;

        /// <summary>
        /// Band colors, taken per band as colors[i % 5]; while colors[0] is -1 no band formatters
        /// are added, and the default zeros give color 0.
        /// </summary>
        private int[] colors = new int[5];
        public int[] Colors
        {
            get { return colors; }
            // Copies at most five entries into the existing array; a shorter array leaves the
            // later colors unchanged.
            set { Array.Copy(value, colors, Math.Min(value.Length, colors.Length)); }
        }

        private int width;
        public int Width 
        { 
            get { return width; } 
            set { width = value; }
        }

        private double[] qualitativeRanges_;
        private double[] qualitativeRangesScaled_;
        private double min_;
        private double max_;
        private double sum_;
        private double low_;
        private double high_;
        private double span_;
        private double performanceValue_;
        private double projectionValue_;
        private double referenceValue_;
        public BulletGraphRenderer.BulletGraphTypeType bulletGraphType_;
      
        /// <summary>
        /// Scans every range for the extremes, so max_ - min_ is the full span even for unsorted
        /// ranges.
        /// </summary>
        private void CalculateMetrics()
        {
            min_ = qualitativeRanges_[0];
            max_ = qualitativeRanges_[0];
            sum_ = 0.0;

            for ( int i=0 ; i != qualitativeRanges_.GetUpperBound(0) + 1 ; i++ )
            {
                if ( qualitativeRanges_[i] < min_) min_ = qualitativeRanges_[i];
                if ( qualitativeRanges_[i] > max_) max_ = qualitativeRanges_[i];
                sum_+= qualitativeRanges_[i];
            }
            low_ = min_;
            high_ = max_;
        }

        /// <summary>
        /// Gap i-1, between ranges i-1 and i, as a fraction of the span: ranges {0, 50, 80, 100}
        /// give {0.5, 0.3, 0.2}. A falling gap gives a negative fraction.
        /// </summary>
        private void ScaleValues()
        {
            for ( int i = 1; i != qualitativeRanges_.GetUpperBound(0)+1 ; i++ )
            {
                qualitativeRangesScaled_[i-1] =
                    ( qualitativeRanges_[i] - qualitativeRanges_[i-1]) / (max_-min_);
            }
        }

        public string Calculate(double value)
        {
            int width;
            int color;
            int fromIndex;
            int lengthIndex;
            int progress = 0;
            int step = 1;
            bool displayed = false;

            System.Text.StringBuilder chartString = new System.Text.StringBuilder();
            performanceValue_ = value;

            // A null array or a single range has no gap to draw; more than MaxChartSize ranges are
            // refused.
            if (qualitativeRanges_ == null || qualitativeRanges_.GetUpperBound(0) == 0 || qualitativeRanges_.GetUpperBound(0) + 1 > SparkRenderer.MaxChartSize)
            {
                throw new IndexOutOfRangeException();
            }

            // One slot per gap, so one fewer than the ranges.
            qualitativeRangesScaled_ = new double[qualitativeRanges_.GetUpperBound(0)];

            CalculateMetrics();
            formatterList.Clear();
            ScaleValues();

            for ( int i = 0 ; i != qualitativeRangesScaled_.GetUpperBound(0)+1 ; i ++ )
            {
                // Truncated band width: with Width 40 the fractions above give 20, 12 and 8. A
                // zero or falling gap, or one under 1/Width, gives 0 and the band is skipped.
                width = (int)(qualitativeRangesScaled_[i]*this.width);
                if ( width <= 0 ) { continue; }

                // progress counts chart positions, one per iteration; the performance and
                // projection branches append two characters, "d" and "e", for one position.
                for ( int j = 0 ; j != width ; j ++ )
                {
                    // The reference marker takes the one position where progress equals the
                    // truncated scaled reference: 75 with ranges spanning 0 to 100 and Width 40
                    // gives 30. If that position is in a skipped band or off the chart, no marker
                    // appears.
                    if ( !displayed && referenceValueColor_ != -1 && progress == (int)((referenceValue_ - min_)/(max_-min_)*this.width) )
                    {
                        displayed = true;
                        progress += step;
                        // Formatter starts are 1-based, hence Length + 1; each span here is one
                        // character long.
                        fromIndex = chartString.Length + 1;
                        chartString.Append("c");
                        lengthIndex = chartString.Length - fromIndex + 1;
                        formatterList.Add(new StringFormatter(fromIndex, lengthIndex, referenceValueColor_, FontName));
                    }
                    else if ( bulletGraphType_ == BulletGraphTypeType.PerformanceDot && performanceColor_ != -1
                        && Math.Abs(progress-(performanceValue_-min_)/(max_-min_)*this.width) <= 2.0 )
                    {
                        // Positions within 2.0 of the performance position: 50 on 0 to 100 with
                        // Width 40 marks 18 to 22, each as a band-colored "d" then an "e" in the
                        // performance color.
                        progress += step;
                        fromIndex = chartString.Length + 1;
                        chartString.Append("d");
                        lengthIndex = chartString.Length - fromIndex + 1;
                        color = colors[i%5];
                        if ( colors[0] != -1 ) { formatterList.Add(new StringFormatter(fromIndex, lengthIndex,color, FontName)); }
                        fromIndex = chartString.Length + 1;
                        chartString.Append("e");
                        lengthIndex = chartString.Length - fromIndex + 1;
                        if ( performanceColor_ != -1 ) { formatterList.Add(new StringFormatter(fromIndex, lengthIndex,performanceColor_, FontName)); }
                    }
                    else if ( bulletGraphType_ == BulletGraphTypeType.PerformanceDot && projectionColor_ != -1
                        && Math.Abs(progress-(projectionValue_-min_)/(max_-min_)*this.width) <= 2.0 )
                    {
                        // Tested after the performance dot, so where the two dots overlap the
                        // performance color wins.
                        progress += step;
                        fromIndex = chartString.Length + 1;
                        chartString.Append("d");
                        lengthIndex = chartString.Length - fromIndex + 1;
                        color = colors[i%5];
                        if ( colors[0] != -1 ) { formatterList.Add(new StringFormatter(fromIndex, lengthIndex,color, FontName)); }
                        fromIndex = chartString.Length + 1;
                        chartString.Append("e");
                        lengthIndex = chartString.Length - fromIndex + 1;
                        if ( projectionColor_ != -1 ) { formatterList.Add(new StringFormatter(fromIndex, lengthIndex,projectionColor_, FontName)); }
                    }
                    else if ( bulletGraphType_ == BulletGraphTypeType.PerformanceBar 
                        && performanceColor_ != -1 && projectionColor_ != -1
                        && (double)progress/this.width>(performanceValue_-min_)/(max_-min_)
                        && (double)progress/this.width<=(ProjectionValue-min_)/(max_-min_) )
                    {
                        // Positions past the performance fraction up to the projection fraction,
                        // in the projection color; a projection below the performance leaves none.
                        progress += step;
                        fromIndex = chartString.Length + 1;
                        chartString.Append("d");
                        lengthIndex = chartString.Length - fromIndex + 1;
                        color = colors[i%5];
                        if ( colors[0] != -1 ) { formatterList.Add(new StringFormatter(fromIndex, lengthIndex,color,FontName)); }
                        fromIndex = chartString.Length + 1;
                        chartString.Append("e");
                        lengthIndex = chartString.Length - fromIndex + 1;
                        { formatterList.Add(new StringFormatter(fromIndex, lengthIndex,projectionColor_, FontName)); }
                    }
                    else if ( bulletGraphType_ == BulletGraphTypeType.PerformanceBar
                        && performanceColor_ != -1
                        && (double)progress/this.width<=(performanceValue_-min_)/(max_-min_) )
                    {
                        // Positions from the start up to the performance fraction, in the
                        // performance color.
                        progress += step;
                        fromIndex = chartString.Length + 1;
                        chartString.Append("d");
                        lengthIndex = chartString.Length - fromIndex + 1;
                        color = colors[i%5];
                        if ( colors[0] != -1 ) { formatterList.Add(new StringFormatter(fromIndex, lengthIndex,color, FontName)); }
                        fromIndex = chartString.Length + 1;
                        chartString.Append("e");
                        lengthIndex = chartString.Length - fromIndex + 1;
                        { formatterList.Add(new StringFormatter(fromIndex, lengthIndex,performanceColor_, FontName)); }
                    }
                    else
                    {
                        // Any position no mark claims: a single "c" in the band color.
                        progress += step;
                        fromIndex = chartString.Length + 1;
                        chartString.Append("c");
                        lengthIndex = chartString.Length - fromIndex + 1;
                        color = colors[i%5];
                        if ( colors[0] != -1 ) { formatterList.Add(new StringFormatter(fromIndex, lengthIndex,color, FontName)); }
                    }
                }
            }

            // Kept in chartString_ as well as returned.
            chartString_ = chartString.ToString();
            return chartString_;
        }
    }
}
