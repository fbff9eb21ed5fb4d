using System;
using System.Windows.Forms;
using ZENSANIA.Data.Access;
using ZENSANIA.Metadatas;
using ZENSANIA.Modularization;
using ZENSANIA.Objects;
using ZENSANIA.Report.Controls;

namespace ReportHost
{
    /// <summary>
    /// The host's part for the DynamicReport add-in: a data accessor on an SQLite file in the
    /// default container, the metadata folder, and a form that shows the started add-in.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("Usage: ReportHost <metadata-folder> <report-id> <database-file>");
                return 2;
            }
            ContainerBuilder.GetDefaultContainer().SetComponentInstance<IDataAccessor>(new SqliteDataAccessor(args[2]));
            ReportMetadata.MetadataLookup.Folder = args[0];

            var report = new DynamicReport();
            report.ReportID = new Guid(args[1]);
            IAddIn addIn = report;
            addIn.Start();

            var form = new Form { Text = addIn.Name, Width = 1000, Height = 600 };
            report.Dock = DockStyle.Fill;
            form.Controls.Add(report);
            Application.Run(form);
            return 0;
        }
    }
}
