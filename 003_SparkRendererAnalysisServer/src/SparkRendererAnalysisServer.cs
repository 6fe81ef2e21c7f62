/*
 * Evaluates a numeric expression for each tuple of a set and passes the numbers, in set order, to
 * a shared renderer that returns a string. Each method fills its array first and then holds the
 * renderer's lock only while setting it up and calling it. Any exception comes back as its message
 * text in place of a result.
 */
using System;
using Microsoft.AnalysisServices.AdomdServer;
using SparkLiner;
using Tuple = Microsoft.AnalysisServices.AdomdServer.Tuple;


namespace SparkRendererAnalysisServer
{
    public static class SparkRendererAnalysisServer
    {
        /// <summary>
        /// Renderers are shared static instances, so LineType and ScaleFactor set by one call stay
        /// on the object for later calls. Each call locks its renderer, so a call on another server
        /// thread waits instead of changing the renderer mid-call.
        /// </summary>
        static SparkLineRenderer sparkLineRenderer = new SparkLineRenderer();
        static SparkColumnsRenderer sparkColumnsRenderer = new SparkColumnsRenderer();
        static SparkWinLoseRenderer sparkWinLoseRenderer = new SparkWinLoseRenderer();
        static SparkBarRenderer sparkBarRenderer = new SparkBarRenderer();
        static SparkPieRenderer sparkPieRenderer = new SparkPieRenderer();

        public static string CalculateSparkLine(Set setExpression, Expression numericExpression, int lineType, int scaleFactor)
        {
            string returnValue = "";

            try
            {
                // The array is sized from the tuple count, and index follows enumeration order, so
                // values[i] belongs to the i-th tuple.
                double[] values = new double[setExpression.Tuples.Count];
                int index = 0;
                foreach (Tuple currTuple in setExpression.Tuples)
                {
                    // A result that won't convert to double throws here, and the catch below turns
                    // that into the returned message.
                    values[index] = (double)numericExpression.Calculate(currTuple);
                    index++;
                }
                
                lock (sparkLineRenderer)
                {
                    // The enum cast accepts any int, including one that names no LineTypeValues
                    // member.
                    sparkLineRenderer.LineType = (SparkLineRenderer.LineTypeValues)lineType;
                    sparkLineRenderer.ScaleFactor = scaleFactor;
                    returnValue = sparkLineRenderer.Calculate(values);
                }
                                
            }
            catch (Exception ex)
            {
                // The caller receives the error text through the same string channel as a normal
                // result.
                returnValue = ex.Message;
            }

            return returnValue;
        }

        public static string CalculateSparkColumns(Set setExpression, Expression numericExpression)
        {
            string returnValue = "";

            try
            {
                double[] values = new double[setExpression.Tuples.Count];
                int index = 0;

                foreach (Tuple currTuple in setExpression.Tuples)
                {
                    values[index] = (double)numericExpression.Calculate(currTuple);
                    index++;
                }

                lock (sparkColumnsRenderer)
                {
                    // No properties are set before this call, so the renderer runs with whatever
                    // settings it already holds.
                    returnValue = sparkColumnsRenderer.Calculate(values);
                }
            }
            catch (Exception ex)
            {
                returnValue = ex.Message;
            }

            return returnValue;
        }
    }
}
