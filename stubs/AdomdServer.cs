// Stand-in for the analysis server's Microsoft.AnalysisServices.AdomdServer library: the server is a
// host these machines lack. It holds only the members the stored procedures call: a Set of Tuples,
// and an Expression that reads the value of the measure it names from the tuple it is given.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.AnalysisServices.AdomdServer
{
    /// <summary>
    /// One cell coordinate: the values of the measures at that coordinate, by measure name.
    /// </summary>
    public class Tuple
    {
        private readonly IDictionary<string, double> measures_;

        public Tuple(IDictionary<string, double> measures)
        {
            measures_ = measures;
        }

        internal double ValueOf(string measure)
        {
            double value;
            if (!measures_.TryGetValue(measure, out value))
                throw new ArgumentException("The tuple holds no value for " + measure + ".");
            return value;
        }
    }

    public class TupleCollection : IEnumerable<Tuple>
    {
        private readonly List<Tuple> tuples_;

        internal TupleCollection(IEnumerable<Tuple> tuples)
        {
            tuples_ = new List<Tuple>(tuples);
        }

        public int Count
        {
            get { return tuples_.Count; }
        }

        public IEnumerator<Tuple> GetEnumerator()
        {
            return tuples_.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Set
    {
        private readonly TupleCollection tuples_;

        public Set(IEnumerable<Tuple> tuples)
        {
            tuples_ = new TupleCollection(tuples);
        }

        public TupleCollection Tuples
        {
            get { return tuples_; }
        }
    }

    /// <summary>
    /// The result of an expression; it converts to a number with an explicit cast.
    /// </summary>
    public class MDXValue
    {
        private readonly double value_;

        internal MDXValue(double value)
        {
            value_ = value;
        }

        public static explicit operator double(MDXValue value)
        {
            return value.value_;
        }
    }

    /// <summary>
    /// A numeric expression naming one measure, e.g. "[Measures].[Sales]".
    /// </summary>
    public class Expression
    {
        private readonly string measure_;

        public Expression(string measure)
        {
            measure_ = measure;
        }

        public MDXValue Calculate(Tuple tuple)
        {
            return new MDXValue(tuple.ValueOf(measure_));
        }
    }
}
