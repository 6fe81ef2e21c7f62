namespace SparkLiner
{
    public class SparkRenderer
    {
        public const string Error = "#";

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
