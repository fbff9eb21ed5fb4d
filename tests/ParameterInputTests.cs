using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ReportParameterPanel;
using ReportParameters;
using Xunit;
using ZENSANIA.Data;
using ZENSANIA.Data.Access;
using ZENSANIA.Metadatas;
using ZENSANIA.Objects;

namespace ReportControls.Tests
{
    public class ParameterInputTests
    {
        /// <summary>A lookup source: a metadata file whose query the host's accessor answers.</summary>
        private static Guid RegionLookup()
        {
            var regions = new Matrix("id", "name");
            regions.Rows.Add(new object[] { 10L, "North" });
            regions.Rows.Add(new object[] { 20L, "South" });
            ContainerBuilder.GetDefaultContainer().SetComponentInstance<IDataAccessor>(new RecordingAccessor(regions));
            return Metadatas.Write(new ReportMetadata { Name = "Regions", QueryText = "select id, name from region" });
        }

        private static Dictionary<string, string> ByName(Dictionary<ReportMetadata.Parameter, string> values)
        {
            return values.ToDictionary(item => item.Key.Name, item => item.Value);
        }

        [Fact]
        public void Dialog_Ok_GivesEachParameterValue()
        {
            Guid lookup = RegionLookup();
            var dialog = new ParameterDialog();
            dialog.Metadata = new ReportMetadata
            {
                Parameters =
                {
                    Metadatas.Parameter("Day", "Date"),
                    Metadatas.Parameter("At", "DateTime"),
                    Metadatas.Parameter("Name", "Text"),
                    Metadatas.Parameter("Region", "Text", "", lookup),
                    Metadatas.Parameter("Other", "Text", "99", lookup),
                }
            };
            dialog.Show();
            var pickers = dialog.Controls.Find("panelParameters", false)[0].Controls.OfType<DateTimePicker>().ToArray();
            pickers[0].Value = new DateTime(2024, 3, 5, 10, 0, 0);
            pickers[1].Value = new DateTime(2024, 3, 6, 13, 45, 30);
            var boxes = dialog.Controls.Find("panelParameters", false)[0].Controls.OfType<TextBox>().ToArray();
            boxes[0].Text = "Bob";
            boxes[1].Text = "South";
            boxes[2].Text = "Nowhere";

            ((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            var values = ByName(dialog.GetParameterValues());
            Assert.Equal("2024-03-05", values["Day"]);
            Assert.Equal("2024-03-06 13:45:30", values["At"]);
            Assert.Equal("Bob", values["Name"]);
            Assert.Equal("20", values["Region"]);
            Assert.Equal("99", values["Other"]);
        }

        [Fact]
        public void Panel_CollectsTextAndLookupValues_AndRebuildsOnNewMetadata()
        {
            Guid lookup = RegionLookup();
            var panel = new ParameterPanel();
            panel.Metadata = new ReportMetadata { Parameters = { Metadatas.Parameter("Old", "Text"), Metadatas.Parameter("Older", "Text") } };
            panel.Metadata = new ReportMetadata { Parameters = { Metadatas.Parameter("Name", "Text"), Metadatas.Parameter("Region", "Text", "0", lookup) } };
            var boxes = panel.Controls.OfType<TextBox>().ToArray();
            Assert.Equal(2, boxes.Length);
            Assert.Equal(new[] { "Name", "Region" }, panel.Controls.OfType<Label>().Select(l => l.Text));

            boxes[0].Text = "Bob";
            boxes[1].Text = "North";
            panel.CollectParameterValues();
            Assert.Equal(new Dictionary<string, string> { { "Name", "Bob" }, { "Region", "10" } }, ByName(panel.GetParameterValues()));

            boxes[1].Text = "Nowhere";
            panel.CollectParameterValues();
            Assert.Equal("0", ByName(panel.GetParameterValues())["Region"]);
        }
    }
}
