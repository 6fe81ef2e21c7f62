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
        /// Most qualitative ranges a bullet graph accepts; more makes Calculate throw.
        /// </summary>
        private static int maxChartSize = 1014;
        public static int MaxChartSize 
        { 
            get { return maxChartSize; } 
            set { maxChartSize = value; }
        }
    }
}
