// Stand-in for fyiReporting.RDL, the report engine behind the RDL viewer: a report read from an
// RDL layout keeps its data sets by name and its page size and margins in points.
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace fyiReporting.RDL
{
    public class Report
    {
        internal Report(string rdl)
        {
            var root = XDocument.Parse(rdl).Root;
            foreach (var element in root.Descendants().Where(e => e.Name.LocalName == "DataSet"))
                DataSets.Add((string)element.Attribute("Name"), new DataSet());
            PageWidthPoints = Size(root, "PageWidth", 612);
            PageHeightPoints = Size(root, "PageHeight", 792);
            LeftMarginPoints = Size(root, "LeftMargin", 0);
            RightMarginPoints = Size(root, "RightMargin", 0);
            TopMarginPoints = Size(root, "TopMargin", 0);
            BottomMarginPoints = Size(root, "BottomMargin", 0);
        }

        public DataSets DataSets { get; } = new DataSets();
        public float PageWidthPoints { get; }
        public float PageHeightPoints { get; }
        public float LeftMarginPoints { get; }
        public float RightMarginPoints { get; }
        public float TopMarginPoints { get; }
        public float BottomMarginPoints { get; }

        /// <summary>An RDL size such as 8.5in, 21cm, 10mm or 72pt, in points (72 to the inch).</summary>
        private static float Size(XElement root, string name, float missing)
        {
            var element = root.Descendants().FirstOrDefault(e => e.Name.LocalName == name);
            if (element == null) return missing;
            var match = Regex.Match(element.Value.Trim(), @"^([0-9.]+)\s*(in|cm|mm|pt)?$");
            float value = float.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
            switch (match.Groups[2].Value)
            {
                case "in": return value * 72f;
                case "cm": return value * 72f / 2.54f;
                case "mm": return value * 72f / 25.4f;
                default: return value;
            }
        }
    }

    public class DataSets
    {
        private readonly Dictionary<string, DataSet> items = new Dictionary<string, DataSet>();

        internal IEnumerable<DataSet> All => items.Values;

        internal void Add(string name, DataSet dataSet) => items[name ?? string.Empty] = dataSet;

        /// <summary>The data set of that name, or null when the layout has none.</summary>
        public DataSet this[string name] => items.TryGetValue(name, out var dataSet) ? dataSet : null;
    }

    public class DataSet
    {
        internal DataTable Table { get; private set; }

        public void SetData(DataTable table) => Table = table;

        public void SetData(IDataReader reader)
        {
            var table = new DataTable();
            table.Load(reader);
            Table = table;
        }
    }
}
