// Plays the analysis server's part: builds a set of tuples from the numbers on the command line,
// each holding the measure [Measures].[Value], calls the stored procedure named first and prints
// what it returns. A procedure's int parameters are taken from the numbers before the values:
//   AnalysisServerHost.exe CalculateSparkLine <lineType> <scaleFactor> <values...>
//   AnalysisServerHost.exe CalculateSparkColumns <values...>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.AnalysisServices.AdomdServer;
using Tuple = Microsoft.AnalysisServices.AdomdServer.Tuple;

namespace AnalysisServerHost
{
    static class Program
    {
        const string Measure = "[Measures].[Value]";

        static int Main(string[] args)
        {
            MethodInfo procedure = args.Length == 0 ? null : typeof(SparkRendererAnalysisServer.SparkRendererAnalysisServer).GetMethod(args[0]);
            if (procedure == null)
            {
                Console.Error.WriteLine("usage: AnalysisServerHost.exe CalculateSparkLine|CalculateSparkColumns [int arguments] values...");
                return 2;
            }

            int extra = procedure.GetParameters().Length - 2;
            IEnumerable<Tuple> tuples = args.Skip(1 + extra).Select(a => new Tuple(
                new Dictionary<string, double> { { Measure, double.Parse(a, CultureInfo.InvariantCulture) } }));

            List<object> arguments = new List<object> { new Set(tuples), new Expression(Measure) };
            arguments.AddRange(args.Skip(1).Take(extra).Select(a => (object)int.Parse(a, CultureInfo.InvariantCulture)));

            Console.OutputEncoding = new UTF8Encoding(false);
            Console.WriteLine(procedure.Invoke(null, arguments.ToArray()));
            return 0;
        }
    }
}
