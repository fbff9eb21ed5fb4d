using System;
using System.Data;
using System.IO;
using ZENSANIA.Report.Controls;

namespace ViewerExample
{
    /// <summary>
    /// Shows an RDL layout in the print preview window, with the first table of an XML data file
    /// as its DataSetT data set.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: ViewerExample <layout.rdl> <data.xml>");
                return 2;
            }
            var data = new DataSet();
            data.ReadXml(args[1]);
            using (var dialog = new PrintViewDialog())
            {
                dialog.Text = Path.GetFileName(args[0]);
                dialog.SourceRdl = File.ReadAllText(args[0]);
                dialog.DataObject = data.Tables[0];
                dialog.PrintPreview();
            }
            return 0;
        }
    }
}
