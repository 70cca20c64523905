// Stand-in for Syncfusion's ReportDataSource, which no registry here serves: the rows registered
// under a data set's name.
using System.Collections;

namespace Syncfusion.ReportHelper
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, IEnumerable value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public IEnumerable Value { get; private set; }
    }
}
