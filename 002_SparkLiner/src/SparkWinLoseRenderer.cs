/*
 * Renders win/lose results as one letter per value in the font named by FontName: "+" for a
 * positive value, "O" for zero and "-" for anything else. Each letter gets a formatter in its
 * whisker color when that color is not -1, and the string is also kept in chartString_.
 */
using System.Linq;
using System.Text;

namespace SparkLiner
{
    public class SparkWinLoseRenderer : SparkFormattedRenderer
    {
        public const string FontName = "Micro WinLose Charts";

        /// <summary>
        /// -1 leaves the matching letters without a formatter of their own.
        /// </summary>
        private int loseWhiskerColor_ = -1;
        
        private int winWhiskerColor_ = -1;
      
        private int tieWhiskerColor_ = -1;
       
        public int TieWhiskerColor
        {
            get { return tieWhiskerColor_; }
            set { tieWhiskerColor_ = value; }
        }
   
        public int WinWhiskerColor
        {
            get { return winWhiskerColor_; }
            set { winWhiskerColor_ = value; }
        }

        public int LoseWhiskerColor
        {
            get { return loseWhiskerColor_; }
            set { loseWhiskerColor_ = value; }
        }

        private double[] values_;

        public SparkWinLoseRenderer()
        {
            values_ = null;
        }

        public string Calculate(double[] values)
        {
            int fromIndex;
            int lengthIndex;
            int index;

            formatterList.Clear();

            // Kept by reference, not copied; Calculate only reads it.
            values_ = values;

            System.Text.StringBuilder chartString = new System.Text.StringBuilder();
            for (index = 0; index != values_.GetUpperBound(0) + 1; index++)
            {
                // Each pair of branches tests the colored case first, then the plain letter, so a
                // missing color still draws the letter without a formatter.
                if (winWhiskerColor_ != -1 && values_[index] > 0)
                {
                    fromIndex = chartString.Length + 1;
                    chartString.Append("+");
                    lengthIndex = chartString.Length - fromIndex + 1;
                    formatterList.Add(new StringFormatter(fromIndex, lengthIndex, winWhiskerColor_, FontName));
                }
                else if (values_[index]> 0) { chartString.Append("+"); }
                else if ( tieWhiskerColor_ != -1 && values_[index]== 0)
                {
                    fromIndex = chartString.Length + 1;
                    chartString.Append("O");
                    lengthIndex = chartString.Length - fromIndex + 1;
                    formatterList.Add(new StringFormatter(fromIndex, lengthIndex, tieWhiskerColor_, FontName));
                }
                else if (values_[index]== 0)
                {
                    chartString.Append("O");
                }
                else if ( loseWhiskerColor_ != -1 )
                {
                    // Reached by negative values and by any value that is neither above nor equal
                    // to zero.
                    fromIndex = chartString.Length + 1;
                    chartString.Append("-");
                    lengthIndex = chartString.Length - fromIndex + 1;
                    formatterList.Add(new StringFormatter(fromIndex, lengthIndex, loseWhiskerColor_, FontName));
                }
                else
                {
                    chartString.Append("-");
                }
            }

            // With no colors set the list would be empty, so one formatter spans the whole string
            // with color -1; an empty input gives From 1, Length 0.
            if ( formatterList.Count == 0 ) { formatterList.Add(new StringFormatter(1, chartString.Length, -1, FontName)); }

            chartString_ = chartString.ToString();
            return chartString_;
        }
    }
}
