/*
 * Describes one formatted span of text: a start position and a length, a color index, and
 * optionally a font name, a font size and a flag marking the span as a data label. Each
 * constructor fills a larger subset of these and leaves the rest at their starting values. Every
 * value can still be changed through its property afterward.
 */
namespace SparkLiner
{
    public class StringFormatter
    {
        int from_;

        int len_;

        int colorIndex_;

        /// <summary>
        /// An empty name, size -1 and a false data-label flag are what a span keeps when a shorter
        /// constructor omits them.
        /// </summary>
        string fontName_ = "";
        
        double fontSize_ = -1;

        bool isDataLabel_ = false;

        public StringFormatter()
        {
        }

        public StringFormatter( int from, int len, int colorIndex )
        {
            from_ = from;
            len_ = len;
            colorIndex_ = colorIndex;
        }

        public StringFormatter(int from, int len, int colorIndex, string fontName)
        {
            from_ = from;
            len_ = len;
            fontName_ = fontName;
            colorIndex_ = colorIndex;
        }

        /// <summary>
        /// The only constructor that sets the font size and the data-label flag.
        /// </summary>
        public StringFormatter( 
            int from, int len, int colorIndex, string fontName, double fontSize, bool isDataLabel )
        {
            from_ = from;
            len_ = len;
            fontName_ = fontName;
            fontSize_ = fontSize;
            colorIndex_ = colorIndex;
            isDataLabel_ = isDataLabel;
        }

        public bool IsDataLabel
        {
            get { return isDataLabel_; }
            set { isDataLabel_ = value; }
        }

        public double FontSize
        {
            get { return fontSize_; }
            set { fontSize_ = value; }
        }

        public string FontName
        {
            get { return fontName_; }
            set { fontName_ = value; }
        }

        /// <summary>
        /// From and Length are not range-checked, so a negative or overlapping span is stored as
        /// given.
        /// </summary>
        public int From
        {
            get { return from_;}
            set { from_ = value;}
        }

        public int Length
        {
            get { return len_; }
            set { len_ = value; }
        }

        public int ColorIndex
        {
            get { return colorIndex_; }
            set { colorIndex_ = value; }
        }
    }
}
