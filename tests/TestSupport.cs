using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using fyiReporting.RdlViewer;
using Xunit;
using ZENSANIA.Data;
using ZENSANIA.Data.Access;
using ZENSANIA.Metadatas;
using ZENSANIA.Objects;
using ZENSANIA.Report.Controls;

// WinForms and the static default container and metadata folder: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReportControls.Tests
{
    internal static class Ui
    {
        /// <summary>Shows the control docked in a form, as a host would.</summary>
        public static Form Show(Control control)
        {
            var form = new Form { Width = 900, Height = 600 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(object owner, string button)
        {
            Field<ToolStripItem>(owner, button).PerformClick();
        }

        public static RdlViewer Inner(ReportViewer viewer)
        {
            return viewer.Controls.OfType<RdlViewer>().Single();
        }

        /// <summary>The viewer's laid-out lines, as its export writes them.</summary>
        public static string[] Lines(ReportViewer viewer)
        {
            string file = Path.GetTempFileName();
            Inner(viewer).SaveAs(file, "pdf");
            return File.ReadAllLines(file);
        }

        public static void PumpUntil(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>An RDL layout with one data set; 60pt of page height hold five 12pt lines.</summary>
        public static string Layout(string dataSet, string pageHeight = "11in")
        {
            return "<?xml version=\"1.0\"?><Report xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition\">"
                + "<DataSets><DataSet Name=\"" + dataSet + "\"/></DataSets>"
                + "<PageHeight>" + pageHeight + "</PageHeight><PageWidth>8.5in</PageWidth>"
                + "<TopMargin>0pt</TopMargin><BottomMargin>0pt</BottomMargin></Report>";
        }
    }

    /// <summary>The host's data accessor: records each query and answers with fixed rows.</summary>
    internal class RecordingAccessor : IDataAccessor
    {
        private readonly Matrix answer = new Matrix("id", "name");

        /// <summary>Puts an accessor answering with these rows into the default container, as the host does.</summary>
        public static RecordingAccessor Install(params object[][] rows)
        {
            var accessor = new RecordingAccessor();
            accessor.answer.Rows.AddRange(rows);
            ContainerBuilder.GetDefaultContainer().SetComponentInstance<IDataAccessor>(accessor);
            return accessor;
        }

        public List<string> Queries { get; } = new List<string>();

        /// <summary>The parameters of the last query.</summary>
        public IDictionary<string, object> Parameters { get; private set; }

        public Matrix QueryMatrix(string sql, IDictionary<string, object> parameters = null)
        {
            lock (Queries) Queries.Add(sql);
            Parameters = parameters;
            return answer;
        }
    }

    /// <summary>A temporary metadata folder, where the lookup reads &lt;id&gt;.xml.</summary>
    internal static class Metadatas
    {
        public static Guid Write(ReportMetadata metadata)
        {
            string folder = Path.Combine(Path.GetTempPath(), "report-metadatas");
            Directory.CreateDirectory(folder);
            ReportMetadata.MetadataLookup.Folder = folder;
            Guid id = Guid.NewGuid();
            using (var writer = File.CreateText(Path.Combine(folder, id + ".xml")))
                new XmlSerializer(typeof(ReportMetadata)).Serialize(writer, metadata);
            return id;
        }

        public static ReportMetadata.Parameter Parameter(string name, string type, string defaultValue = "", Guid inputID = default(Guid))
        {
            return new ReportMetadata.Parameter { Name = name, Caption = name, Type = type, Default = defaultValue, InputID = inputID };
        }
    }
}
