// Stands in for gregn6Lib, the Grid++Report 6 COM report engine (not served by NuGet here). A report
// template (.grf) is read and written back as it is, and its parameters hold the values the program
// sets; there is no Grid++ renderer here, so nothing is drawn or printed by it.
using System.Collections.Generic;
using System.IO;

namespace gregn6Lib
{
    public interface IGRParameter
    {
        string Name { get; }
        string AsString { get; set; }
    }

    public delegate void _IGridppReportEvents_InitializeEventHandler();
    public delegate void _IGridppReportEvents_FetchRecordEventHandler();

    public interface IGRField
    {
        string Name { get; }
        object Value { get; set; }
        string AsString { get; set; }
    }

    public interface IGRRecordset
    {
        void Append();
        void Post();
    }

    public interface IGRColumnContent
    {
        int RowsPerPage { get; set; }
    }

    public interface IGRDetailGrid
    {
        IGRColumnContent ColumnContent { get; }
        IGRRecordset Recordset { get; }
    }

    public interface IGridppReport
    {
        bool LoadFromFile(string pathFile);
        void SaveToFile(string pathFile);
        IGRParameter ParameterByName(string name);
        IGRDetailGrid DetailGrid { get; }
        IGRField FieldByName(string name);
        event _IGridppReportEvents_InitializeEventHandler Initialize;
        event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;
        void Print(bool showPrintDialog);
        void PrintPreview(bool showModal);
    }

    public class GridppReport : IGridppReport, IGRDetailGrid, IGRColumnContent
    {
        readonly Dictionary<string, IGRField> fields = new Dictionary<string, IGRField>();
        readonly List<Dictionary<string, object>> records = new List<Dictionary<string, object>>();
        readonly Dictionary<string, IGRParameter> parameters = new Dictionary<string, IGRParameter>();
        string template;

        public bool LoadFromFile(string pathFile)
        {
            if (!File.Exists(pathFile)) return false;
            template = File.ReadAllText(pathFile);
            return true;
        }

        public void SaveToFile(string pathFile) => File.WriteAllText(pathFile, template ?? "");

        public IGRParameter ParameterByName(string name)
        {
            if (!parameters.TryGetValue(name, out var parameter))
                parameters[name] = parameter = new Parameter(name);
            return parameter;
        }

        public IGRDetailGrid DetailGrid => this;

        public event _IGridppReportEvents_InitializeEventHandler Initialize;
        public event _IGridppReportEvents_FetchRecordEventHandler FetchRecord;

        public IGRField FieldByName(string name)
        {
            if (!fields.TryGetValue(name, out var field))
                fields[name] = field = new Field(name);
            return field;
        }

        // Printing and preview only run the report's events, which fill the parameters and rows.
        public void Print(bool showPrintDialog) => Generate();

        public void PrintPreview(bool showModal) => Generate();

        void Generate()
        {
            records.Clear();
            Initialize?.Invoke();
            FetchRecord?.Invoke();
        }

        IGRRecordset recordset;

        IGRRecordset IGRDetailGrid.Recordset => recordset ?? (recordset = new Recordset(this));

        IGRColumnContent IGRDetailGrid.ColumnContent => this;

        int IGRColumnContent.RowsPerPage { get; set; }

        class Parameter : IGRParameter
        {
            public Parameter(string name) { Name = name; }
            public string Name { get; }
            public string AsString { get; set; } = "";
        }

        class Recordset : IGRRecordset
        {
            readonly GridppReport report;
            public Recordset(GridppReport report) { this.report = report; }

            public void Append()
            {
                foreach (var field in report.fields.Values) field.Value = null;
            }

            public void Post()
            {
                var row = new Dictionary<string, object>();
                foreach (var field in report.fields.Values) row[field.Name] = field.Value;
                report.records.Add(row);
            }
        }

        class Field : IGRField
        {
            public Field(string name) { Name = name; }
            public string Name { get; }
            public object Value { get; set; }
            public string AsString { get => System.Convert.ToString(Value); set => Value = value; }
        }
    }
}
