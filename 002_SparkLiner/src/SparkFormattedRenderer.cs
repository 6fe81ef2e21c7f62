/*
 * Holds the shared settings and helpers for a spark chart renderer that builds a formatted chart
 * string: data-label options, color formatters, chart and formula addresses, a monochrome switch
 * and a calculated flag. Subclasses fill the protected chartString_, valueRangeType_ and
 * elementsLength fields and use PositionFromRelativeValue to map scaled values onto character
 * positions. The public ChartString only reads what they wrote. The number format is static, so
 * one setting applies to every renderer at once.
 */
namespace SparkLiner
{
    using System;
    using System.Globalization;

    public class SparkFormattedRenderer : SparkRenderer
    {
        /// <summary>
        /// Number of character positions a chart spans. It stays 0 until a subclass sets it, and
        /// PositionFromRelativeValue scales against it.
        /// </summary>
        protected int elementsLength = 0;

        public SparkFormattedRenderer()
        {
        }

        /// <summary>
        /// Static, so assigning it changes the format for all renderer instances at once. It starts
        /// as null.
        /// </summary>
        public static NumberFormatInfo NumberFormatInfo
        {
            get { return SparkFormattedRenderer.numberFormatInfo_; }
            set { SparkFormattedRenderer.numberFormatInfo_ = value; }
        }

        private static NumberFormatInfo numberFormatInfo_ = null;


        public bool ShowZeroBars
        {
            get { return showZeroBars_; }
            set { showZeroBars_ = value; }
        }

        public int DataLabelColor
        {
            get { return dataLabelColor_; }
            set { dataLabelColor_ = value; }
        }

        public DataLabelAlignmentType DataLabelAlignment
        {
            get { return dataLabelAlignment_; }
            set { dataLabelAlignment_ = value; }
        }

        public string DataLabelFormatString
        {
            get { return dataLabelFormatString_; }
            set { dataLabelFormatString_ = value; }
        }

        public double DataLabelFontSize
        {
            get { return dataLabelFontSize_; }
            set { dataLabelFontSize_ = value; }
        }

        public string DataLabelFontName
        {
            get { return dataLabelFontName_; }
            set { dataLabelFontName_ = value; }
        }


        /// <summary>
        /// Values are explicit, so the stored numbers stay fixed even if members are reordered.
        /// </summary>
        public enum DataLabelAlignmentType
        {
            NoDataLabel = 0,
            AlignRight = 1,
            AlignLeft = 2
        }

        public bool Monochrome
        {
            get { return monochrome_; }
            set { monochrome_ = value; }
        }

        public string ChartAddress
        {
            get { return chartAddress_; }
            set { chartAddress_ = value; }
        }

        public string FormulaAddress
        {
            get { return formulaAddress_; }
            set { formulaAddress_ = value; }
        }

        public enum ValueRangeType
        {
            FlatRange = 0,
            PositiveRange = 1,
            NegativeRange = 2,
            PositiveAndNegativeRange = 3
        }

        public ColorFormatters Formatters
        {
            get { return formatterList; }
            set { formatterList = value; }
        }

        /// <summary>
        /// Each renderer gets its own empty list until the setter replaces it.
        /// </summary>
        protected ColorFormatters formatterList = new ColorFormatters();

        /// <summary>
        /// Read-only from outside; subclasses write chartString_ directly.
        /// </summary>
        public string ChartString
        {
            get { return chartString_; }
        }

        public bool Calculated
        {
            get { return calculated_; }
            set { calculated_ = value; }
        }


        /// <summary>
        /// Maps a relative value onto a 1-based position: value 0 gives 1 and value 1 gives
        /// elementsLength. With elementsLength 8 and value 0.5, 7 * 0.5 + 1 = 4.5, and Math.Round
        /// rounds midpoints to even, giving 4. Value 0.8 gives 6.6, which rounds to 7.
        /// </summary>
        protected int PositionFromRelativeValue(double value)
        {
            return (int)Math.Round(((elementsLength - 1) * value) + 1, 0);
        }


        protected string chartString_;

        protected ValueRangeType valueRangeType_;

        bool calculated_ = false;
        bool monochrome_ = false;

        string formulaAddress_;

        string chartAddress_;

        /// <summary>
        /// Numeric format string, placed by the bar renderer inside {0:...}. The default prints one
        /// decimal, giving 3.0 for 3.
        /// </summary>
        string dataLabelFormatString_ = "0.0";
        string dataLabelFontName_ = "Arial";
        double dataLabelFontSize_ = -1;
        int dataLabelColor_ = -1;

        bool showZeroBars_ = false;
        /// <summary>
        /// New renderers start at AlignRight rather than the enum's zero value, NoDataLabel, so
        /// NoDataLabel must be set explicitly.
        /// </summary>
        DataLabelAlignmentType dataLabelAlignment_ = DataLabelAlignmentType.AlignRight;
    }
}
