/*
 * Drives a DynamicReport from end to end. Open writes the metadata to the test folder and gives
 * the report its id, and RecordingAccessor stands in for the database. Each test clicks a button,
 * then pumps messages until the inner ReportViewer holds data. The checks cover the query and
 * values sent to the accessor, the parameter captions shown and the rows the viewer lays out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ReportParameterPanel;
using Xunit;
using ZENSANIA.Metadatas;
using ZENSANIA.Report.Controls;

namespace ReportControls.Tests
{
    public class DynamicReportTests
    {
        private static DynamicReport Open(ReportMetadata metadata)
        {
            // Name and Define are set on the caller's object and overwrite whatever it held.
            // Define gets a layout whose one data set is named DataSetMatrix.
            metadata.Name = "Sales";
            metadata.Define = Ui.Layout("DataSetMatrix");
            return new DynamicReport { ReportID = Metadatas.Write(metadata) };
        }

        private static T Part<T>(Control report, string name) where T : Control
        {
            // Find searches nested children too, and Single fails the test if the name is missing
            // or found twice.
            return (T)report.Controls.Find(name, true).Single();
        }

        [Fact]
        public void QueryButton_SendsTheQueryWithTheValues_AndShowsTheRows()
        {
            var accessor = RecordingAccessor.Install(new object[] { 1L, "Ann" }, new object[] { 2L, "Bob" });
            var report = Open(new ReportMetadata
            {
                QueryText = "select * from sale where day = @Day and name = @Name",
                Parameters = { Metadatas.Parameter("Day", "Date", "2024-03-05"), Metadatas.Parameter("Name", "Text") }
            });
            using (Ui.Show(report))
            {
                var panel = Part<Panel>(report, "pnlCondition").Controls.OfType<ParameterPanel>().Single();
                Assert.Equal(new[] { "Day", "Name" }, panel.Controls.OfType<Label>().Select(l => l.Text));
                // The apostrophe checks that values reach the accessor as parameters and are not
                // pasted into the query text. The last text box belongs to Name.
                panel.Controls.OfType<TextBox>().Last().Text = "O'Neil";

                Part<Button>(report, "btnQuery").PerformClick();
                var viewer = Part<ReportViewer>(report, "rdl");
                Ui.PumpUntil(() => viewer.DataObject != null);

                // The values go as parameters; the query text stays as written.
                Assert.Equal(new[] { "select * from sale where day = @Day and name = @Name" }, accessor.Queries);
                // Keys carry an @ prefix. Day was never typed, so its value is the parameter
                // default.
                Assert.Equal(new Dictionary<string, object> { { "@Day", "2024-03-05" }, { "@Name", "O'Neil" } }, accessor.Parameters);
                Assert.Equal(new[] { "id\tname", "1\tAnn", "2\tBob" }, Ui.Lines(viewer));
            }
        }

        [Fact]
        public void PopCondition_HidesTheConditionPane_AndTheViewersLoadButtonQueries()
        {
            var accessor = RecordingAccessor.Install();
            var report = Open(new ReportMetadata { QueryText = "select * from sale", PopCondition = true });
            var viewer = Part<ReportViewer>(report, "rdl");
            // Checked before showing: with PopCondition the control pane is zero wide.
            Assert.Equal(0, Part<Panel>(report, "pnlCtrl").Width);
            using (Ui.Show(report))
            {
                Assert.True(viewer.ShowLoad);

                Ui.Click(viewer, "btnLoad");
                Ui.PumpUntil(() => viewer.DataObject != null);

                Assert.Equal(new[] { "select * from sale" }, accessor.Queries);
            }
        }
    }
}
