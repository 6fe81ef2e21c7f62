/*
 * Names, as an int-based enum nested in the format dialog, six chart kinds: five colored spark
 * charts and a bullet graph.
 */
using System.Windows.Forms;
using SparkLiner.Properties;

namespace SparkLiner
{
	public partial class FormatChartDialog : System.Windows.Forms.Form
	{
		public enum FormulaTypeType : int
		{
			ColoredSparkLine,
			ColoredSparkColumns,
			ColoredSparkWinLose,
			ColoredSparkPie,
			ColoredSparkBar,
			BulletGraph
		}
	}
}
