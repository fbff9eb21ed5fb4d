/*
 * Shows a report onscreen or prints it by hosting a ReportViewer that fills a maximized form. Each
 * report setting the form exposes reads and writes the embedded viewer directly, and the print
 * methods call into it, so the viewer must exist, which the constructor ensures, before any of
 * them is used. The viewer's PrintCompleted is raised again from this form with the form as
 * sender, and the viewer's Closed event closes the form.
 */
namespace ZENSANIA.Report.Controls
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Represents the dialog box that displays the print result onscreen.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(PrintPreviewDialog))]
	public class PrintViewDialog : Form
	{
		/// <summary>
		/// Occurs when printing has been completed.
		/// </summary>
		public event EventHandler PrintCompleted = null;

        private System.ComponentModel.IContainer components;
        private ReportViewer reportViewer;

        public PrintViewDialog()
        {
            InitializeComponent();
            // Subscribing after InitializeComponent creates the viewer lets callers listen on the
            // dialog instead of on the private viewer field.
            this.reportViewer.PrintCompleted += new EventHandler(this.OnPrintCompleted);
            // Closing the viewer closes the whole form through the same handler as cancel.
            this.reportViewer.Closed += new EventHandler(this.Cancel_Click);
        }

		/// <summary>
		/// Raises the PrintCompleted event.
		/// </summary>
		private void OnPrintCompleted(object sender, EventArgs e)
		{
			// With no subscribers the event field is null, so this check skips raising it.
			if (PrintCompleted != null)
			{
				PrintCompleted(this, e);
			}
		}

        public ZENSANIA.Data.Access.IDataAccessor DataAccessor
        {
            get { return this.reportViewer.DataAccessor; }
            set { this.reportViewer.DataAccessor = value; }
        }

        public object Report
        {
            get { return this.reportViewer.Report; }
            set { this.reportViewer.Report = value; }
        }

        public string SourceRdl 
        {
            get { return this.reportViewer.SourceRdl; }
            set { this.reportViewer.SourceRdl = value; }
        }

        public object DataObject
        {
            get { return this.reportViewer.DataObject; }
            set { this.reportViewer.DataObject = value; }
        }

        public bool EnabledPrint
        {
            get { return this.reportViewer.EnabledPrint; }
            set { this.reportViewer.EnabledPrint = value; }
        }

        public bool ShowPrintDialog
        {
            get { return this.reportViewer.ShowPrintDialog; }
            set { this.reportViewer.ShowPrintDialog = value; }
        }

        public void Print()
        { this.reportViewer.PrintReport(); }

        public void Print(bool showDialog)
        { this.reportViewer.PrintWithOptions(showDialog); }

        /// <summary>
        /// Shows the form modally, so the call returns only after the form closes.
        /// </summary>
        public void PrintPreview()
        { this.ShowDialog(); }

        public void Export()
        { this.reportViewer.NoOp(); }

        /// <summary>
        /// ToWindow opens the modal preview, ToPrinter prints through the viewer with its default
        /// options, and every other value falls through to Export.
        /// </summary>
        public void Print(PrintDestination destination)
        {
            if (destination == PrintDestination.ToWindow)
            {
                this.PrintPreview();
            }
            else if (destination == PrintDestination.ToPrinter)
            {
                this.Print();
            }
            else
            {
                this.Export();
            }
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        { this.Close(); }

        /// <summary>
        /// The viewer docks to fill the form, with its toolbar docked to the top, so both resize
        /// with the maximized window.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintViewDialog));
            this.reportViewer = new ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer
            // 
            this.reportViewer.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.reportViewer.DataAccessor = null;
            this.reportViewer.DataObject = null;
            this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewer.EnabledPrint = true;
            this.reportViewer.Location = new System.Drawing.Point(0, 0);
            this.reportViewer.Name = "reportViewer";
            this.reportViewer.Report = null;
            this.reportViewer.ShowClose = true;
            this.reportViewer.ShowLoad = false;
            this.reportViewer.ShowPrintDialog = false;
            this.reportViewer.Size = new System.Drawing.Size(828, 512);
            this.reportViewer.SourceRdl = null;
            this.reportViewer.TabIndex = 0;
            this.reportViewer.ToolBoxDockStyle = System.Windows.Forms.DockStyle.Top;
            // 
            // PrintViewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 512);
            this.Controls.Add(this.reportViewer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrintViewDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PrintViewDialog";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        #region IDisposable 成员

        /// <summary>
        /// Releases the unmanaged resources used by the PrintViewDialog and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on explicit disposal; the base call then
            // disposes the child controls, including the viewer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }
        #endregion
    }
}
