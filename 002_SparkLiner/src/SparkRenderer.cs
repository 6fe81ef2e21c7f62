namespace SparkLiner
{
    public class SparkRenderer
    {
        public const string Error = "#";

        /// <summary>
        /// The kind of chart, one per renderer; None draws nothing.
        /// </summary>
        public enum ChartType
        {
            None = 0,
            SparkLine,
            SparkColumns,
            SparkWinLose,
            SparkBar,
            SparkPie,
            BulletGraph
        }

        /// <summary>
        /// Largest chart a renderer accepts: the most values of a bar, ranges of a bullet graph or
        /// characters of a line or column chart; more makes Calculate throw.
        /// </summary>
        private static int maxChartSize = 1014;
        public static int MaxChartSize 
        { 
            get { return maxChartSize; } 
            set { maxChartSize = value; }
        }
    }
}
