/*
 * Tests the two parameter editors, ParameterDialog and ParameterPanel, against metadata built with
 * Metadatas.Parameter. RegionLookup installs an accessor that answers two regions and writes a
 * metadata file whose id becomes a parameter's InputID. That lets a text box typed with a region
 * name yield the region's id. Each test sets Metadata, types into the generated inputs, then reads
 * the values keyed by parameter, which ByName rekeys by parameter name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ReportParameterPanel;
using ReportParameters;
using Xunit;
using ZENSANIA.Metadatas;

namespace ReportControls.Tests
{
    public class ParameterInputTests
    {
        /// <summary>A lookup source: a metadata file whose query the host's accessor answers.</summary>
        private static Guid RegionLookup()
        {
            // Installing replaces the accessor in the default container, so the lookup query in
            // the written file is answered with ids 10 and 20.
            RecordingAccessor.Install(new object[] { 10L, "North" }, new object[] { 20L, "South" });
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
            var metadata = new ReportMetadata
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
            // Set twice: the rows are built anew, not stacked.
            dialog.Metadata = metadata;
            dialog.Metadata = metadata;
            dialog.Show();
            // Only Day and At get pickers. The Text parameters get text boxes, in metadata order,
            // so boxes 0 to 2 are Name, Region and Other.
            var pickers = dialog.Controls.Find("panelParameters", false)[0].Controls.OfType<DateTimePicker>().ToArray();
            Assert.Equal(2, pickers.Length);
            // The Day picker is given a time of day that must not reach its value.
            pickers[0].Value = new DateTime(2024, 3, 5, 10, 0, 0);
            pickers[1].Value = new DateTime(2024, 3, 6, 13, 45, 30);
            var boxes = dialog.Controls.Find("panelParameters", false)[0].Controls.OfType<TextBox>().ToArray();
            boxes[0].Text = "Bob";
            boxes[1].Text = "South";
            boxes[2].Text = "Nowhere";
            // Only the lookup-backed box is checked for suggestions, and they are the lookup's
            // names in row order.
            Assert.Equal(AutoCompleteMode.Suggest, boxes[1].AutoCompleteMode);
            Assert.Equal(new[] { "North", "South" }, boxes[1].AutoCompleteCustomSource.Cast<string>());

            ((Button)dialog.Controls.Find("btnOK", true)[0]).PerformClick();

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // Traced: Day keeps only the date, At keeps hours, minutes and seconds, and Region
            // maps South to 20. Other's Nowhere matches no name, so its default 99 comes back.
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
            // This panel is never shown, and its lookup box offers no suggestions, unlike the
            // shown dialog. The name-to-id mapping below still works.
            Assert.Equal(AutoCompleteMode.None, boxes[1].AutoCompleteMode);

            boxes[0].Text = "Bob";
            boxes[1].Text = "North";
            // The test calls CollectParameterValues after each edit and only then reads
            // GetParameterValues.
            panel.CollectParameterValues();
            Assert.Equal(new Dictionary<string, string> { { "Name", "Bob" }, { "Region", "10" } }, ByName(panel.GetParameterValues()));

            boxes[1].Text = "Nowhere";
            panel.CollectParameterValues();
            // A name the lookup does not hold falls back to the parameter default, here 0.
            Assert.Equal("0", ByName(panel.GetParameterValues())["Region"]);
        }

        [Fact]
        public void Inputs_ShowTheEnterColoursWhileFocused_AndEnterMovesOn()
        {
            var dialog = new ParameterDialog();
            dialog.Metadata = new ReportMetadata { Parameters = { Metadatas.Parameter("Name", "Text"), Metadatas.Parameter("City", "Text") } };
            dialog.Show();
            var boxes = dialog.Controls.Find("panelParameters", false)[0].Controls.OfType<TextBox>().ToArray();
            // Kept to check that leaving the box restores its own colour.
            var ownBackColor = boxes[0].BackColor;

            boxes[0].Focus();
            Application.DoEvents();
            Assert.Equal(System.Drawing.Color.FromArgb(192, 255, 192), boxes[0].BackColor);
            Assert.Equal(System.Drawing.Color.Red, boxes[0].ForeColor);

            // The key as the text box receives it.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(boxes[0], new object[] { new KeyEventArgs(Keys.Enter) });
            // Pumping lets the focus change and the leave handling run before the checks.
            Application.DoEvents();
            Assert.True(boxes[1].Focused);
            Assert.Equal(ownBackColor, boxes[0].BackColor);
            dialog.Close();
        }
    }
}
