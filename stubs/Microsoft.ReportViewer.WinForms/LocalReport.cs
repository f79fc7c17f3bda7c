// Stands in for Microsoft ReportViewer for Windows Forms (Microsoft.Reporting.WinForms.LocalReport,
// the RDLC report renderer; not served by NuGet here). The report, its parameters and data sources
// are kept, but there is no RDLC renderer here, so Render fails with the LocalProcessingException
// that ReportViewer throws when it cannot process a report; no page is produced.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public class LocalReport
    {
        readonly List<ReportParameter> parameters = new List<ReportParameter>();

        public string ReportPath { get; set; }

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public void SetParameters(ReportParameter parameter)
        {
            parameters.RemoveAll(p => p.Name == parameter.Name);
            parameters.Add(parameter);
        }

        public void Refresh() { }

        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            warnings = new Warning[0];
            throw new LocalProcessingException("An error occurred during local report processing.",
                new NotSupportedException("No RDLC report renderer is available to render " + ReportPath));
        }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Values = new[] { value }; }
        public string Name { get; }
        public string[] Values { get; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object dataSourceValue) { Name = name; Value = dataSourceValue; }
        public string Name { get; }
        public object Value { get; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource> { }

    public class Warning
    {
        public string Message { get; }
    }

    public class LocalProcessingException : Exception
    {
        public LocalProcessingException(string message, Exception innerException) : base(message, innerException) { }
    }
}
