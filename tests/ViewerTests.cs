/*
 * Exercises the ReportViewer toolbar and PrintViewDialog. The tests click private toolbar items
 * through Ui.Click and read page and zoom state from the inner RdlViewer. Numbers feeds small
 * tables into a 60pt-high layout so the page counts stay predictable. Events are counted, or their
 * sender captured, to check what each button raises.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;
using ZENSANIA.Report.Controls;

namespace ReportControls.Tests
{
    public class ViewerTests
    {
        /// <summary>A header line and one line a row, five lines a page (see Ui.Layout).</summary>
        private static DataTable Numbers(int rows)
        {
            // One int column N holding 0 to rows - 1.
            var table = new DataTable();
            table.Columns.Add("N", typeof(int));
            for (int i = 0; i < rows; i++) table.Rows.Add(i);
            return table;
        }

        [Fact]
        public void PagingButtons_MoveThroughThePages_OnceALayoutIsSet()
        {
            var viewer = new ReportViewer();
            using (Ui.Show(viewer))
            {
                var pages = Ui.Inner(viewer);
                Ui.Click(viewer, "btnLast");
                // With no layout set yet, Last stays on page one.
                Assert.Equal(1, pages.PageCurrent);

                viewer.SourceRdl = Ui.Layout("DataSetT", "60pt");
                viewer.DataObject = Numbers(12);
                // Twelve rows plus the header make 13 lines. At five lines a page that is pages of
                // 5, 5 and 3.
                Assert.Equal(3, pages.PageCount);

                Ui.Click(viewer, "btnNext");
                Assert.Equal(2, pages.PageCurrent);
                Ui.Click(viewer, "btnLast");
                Assert.Equal(3, pages.PageCurrent);
                // Next on the last page and Previous on the first both stay where they are.
                Ui.Click(viewer, "btnNext");
                Assert.Equal(3, pages.PageCurrent);
                Ui.Click(viewer, "btnPrevious");
                Assert.Equal(2, pages.PageCurrent);
                Ui.Click(viewer, "btnFirst");
                Assert.Equal(1, pages.PageCurrent);
                Ui.Click(viewer, "btnPrevious");
                Assert.Equal(1, pages.PageCurrent);
            }
        }

        [Fact]
        public void ZoomButtons_StepOutToSmallerAndInToLarger()
        {
            var viewer = new ReportViewer();
            using (Ui.Show(viewer))
            {
                // The zoom combo offers twelve entries.
                Assert.Equal(12, Ui.Field<ToolStripComboBox>(viewer, "cBoxZoom").Items.Count);
                var pages = Ui.Inner(viewer);
                pages.Zoom = 1f;

                Ui.Click(viewer, "btnZoomOut");
                // From 1, one step out gives 0.75, and two steps in from there reach 1.5.
                Assert.Equal(0.75f, pages.Zoom);
                Ui.Click(viewer, "btnZoomIn");
                Ui.Click(viewer, "btnZoomIn");
                Assert.Equal(1.5f, pages.Zoom);
            }
        }

        [Fact]
        public void CloseAndLoadButtons_RaiseClosedAndExtractData()
        {
            var viewer = new ReportViewer { ShowLoad = true };
            int closed = 0, extracted = 0;
            viewer.Closed += delegate { closed++; };
            viewer.ExtractData += delegate { extracted++; };
            using (Ui.Show(viewer))
            {
                Ui.Click(viewer, "btnClose");
                Ui.Click(viewer, "btnLoad");
            }
            // Checked after the form is disposed: each click raised its event exactly once.
            Assert.Equal(1, closed);
            Assert.Equal(1, extracted);
        }

        [Fact]
        public void PrintButton_PrintsToThePrinter_AndRaisesPrintCompleted()
        {
            var viewer = new ReportViewer { SourceRdl = Ui.Layout("DataSetT", "60pt") };
            viewer.DataObject = Numbers(6);
            object sender = null;
            viewer.PrintCompleted += (s, e) => sender = s;
            using (Ui.Show(viewer))
                Ui.Click(viewer, "btnPrint");
            // The sender is the ReportViewer itself, not its inner RdlViewer.
            Assert.Same(viewer, sender);
        }

        [Fact]
        public void Dialog_PrintToPrinter_RaisesTheDialogsPrintCompleted()
        {
            var dialog = new PrintViewDialog { SourceRdl = Ui.Layout("DataSetT"), DataObject = Numbers(3) };
            object sender = null;
            dialog.PrintCompleted += (s, e) => sender = s;

            // Printing straight from the dialog, which is never shown, still raises the dialog's
            // own PrintCompleted with the dialog as sender.
            dialog.Print(PrintDestination.ToPrinter);

            Assert.Same(dialog, sender);
            dialog.Dispose();
        }

        [Fact]
        public void Dialog_ClosesWithItsViewersCloseButton()
        {
            var dialog = new PrintViewDialog();
            dialog.Show();
            Application.DoEvents();

            // The viewer is reached through the dialog's private field, and its Close button alone
            // leaves the dialog disposed.
            Ui.Click(Ui.Field<ReportViewer>(dialog, "reportViewer"), "btnClose");

            Assert.True(dialog.IsDisposed);
        }
    }
}
