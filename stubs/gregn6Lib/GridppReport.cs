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

    public interface IGRColumnContent
    {
        int RowsPerPage { get; set; }
    }

    public interface IGRDetailGrid
    {
        IGRColumnContent ColumnContent { get; }
    }

    public interface IGridppReport
    {
        bool LoadFromFile(string pathFile);
        void SaveToFile(string pathFile);
        IGRParameter ParameterByName(string name);
        IGRDetailGrid DetailGrid { get; }
    }

    public class GridppReport : IGridppReport, IGRDetailGrid, IGRColumnContent
    {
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

        IGRColumnContent IGRDetailGrid.ColumnContent => this;

        int IGRColumnContent.RowsPerPage { get; set; }

        class Parameter : IGRParameter
        {
            public Parameter(string name) { Name = name; }
            public string Name { get; }
            public string AsString { get; set; } = "";
        }
    }
}
