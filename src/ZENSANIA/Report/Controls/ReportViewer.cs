/*
 * Hosts an RdlViewer under a toolbar and drives it. The Report property reads an XML report
 * definition from a host object by reflection and loads its RDL into the viewer. DataObject
 * converts the assigned data to a DataTable, feeds it to a named data set of that loaded report
 * and rebuilds, so the template must be loaded (through Report or SourceRdl) before DataObject is
 * set. Toolbar handlers page through the result, step or pick the zoom, export through a save
 * dialog, and print through a PrintDocument whose paper, orientation and printer come from further
 * reflected properties of the report object. Closed, ExtractData and PrintCompleted let the host
 * react to the close button, the load button and a finished print.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using fyiReporting.RdlViewer;
using DataTableMapping;
using MemoryPatching;
using ReflectionUtilities;

namespace ZENSANIA.Report.Controls
{
	/// <summary>
	/// 报表显示控件
	/// </summary>
	[ToolboxBitmap(typeof(ReportViewer), "ReportViewer.ico")]
	[ToolboxItem(true)]
	public class ReportViewer : UserControl
	{
		#region ==字段==

		/// <summary>
		/// 定义数据提取器
		/// </summary>
		private ZENSANIA.Data.Access.IDataAccessor dataAccessor;

		/// <summary>
		/// 报表数据对象
		/// </summary>
		private object dataObject;

		/// <summary>
		/// 报表数据体
		/// </summary>
		private object reportObject;

		/// <summary>
		/// 控制是否显示打印对话框
		/// </summary>
		private bool _showPrintDialog = false;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripButton btnNew;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton btnFirst;
		private System.Windows.Forms.ToolStripButton btnPrevious;
		private System.Windows.Forms.ToolStripButton btnNext;
		private System.Windows.Forms.ToolStripButton btnLast;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel lblZoom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton btnOutPdf;
		private System.Windows.Forms.ToolStripButton btnClose;
		private System.Windows.Forms.ToolStripButton btnPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripComboBox cBoxZoom;
		private System.Windows.Forms.ToolStripButton btnZoomOut;
		private System.Windows.Forms.ToolStripButton btnZoomIn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStrip toolStripReportViewer;
		private fyiReporting.RdlViewer.RdlViewer reportViewer;
		private System.Windows.Forms.ToolStripButton btnOutHtml;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton btnOutExcel;
		private System.Windows.Forms.ToolStripButton btnOutWord;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripButton btnOutXml;
		private System.Windows.Forms.ToolStripButton btnLoad;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

		#endregion

		/// <summary>
		/// 构造一个报表显示控件
		/// </summary>
		public ReportViewer()
		{
			// InitializeComponent must run first because it creates cBoxZoom; the zoom choices
			// then come from ReportViewerConfig rather than from the designer.
			InitializeComponent();
			this.cBoxZoom.Items.AddRange(ReportViewerConfig.ViewerSettings.Labels);
		}

		#region ==定义事件==

		/// <summary>
		/// 定义一个关闭按钮事件
		/// </summary>
		[Browsable(true)]
		[Category("扩展")]
		[Description("关闭按钮事件")]
		public EventHandler Closed;

		/// <summary>
		/// 触发关闭事件
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnClosed(EventArgs e)
		{
			// Closed is a public delegate field rather than an event, so hosts can also assign or
			// invoke it directly; with no handler attached nothing happens.
			if (Closed != null)
			{
				Closed.Invoke(this, e);
			}
		}

		/// <summary>
		/// 获取或设置数据提取器
		/// </summary>
		public ZENSANIA.Data.Access.IDataAccessor DataAccessor
		{
			get { return dataAccessor; }

			set { dataAccessor = value; }
		}

		private EventHandler _PrintCompleted;

		/// <summary>
		/// 打印完成后触发
		/// </summary>
		public event EventHandler PrintCompleted
		{
			add
			{
				// Lock-free subscribe: read the current delegate, build the combined one, and
				// publish it only if the field still holds what was read; if another thread
				// changed it in between, CompareExchange returns that newer value and the loop
				// retries with it, so no subscription is lost.
				EventHandler current = _PrintCompleted;
				EventHandler previous;
				do
				{
					previous = current;
					EventHandler combined = (EventHandler)Delegate.Combine(previous, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _PrintCompleted, combined, previous);
				}
				while (current != previous);
			}

			remove
			{
				// Same retry loop as add, but removing value; removing a handler that was never
				// added leaves the list unchanged, and the exchange succeeds on the first pass.
				EventHandler current = _PrintCompleted;
				EventHandler previous;
				do
				{
					previous = current;
					EventHandler remaining = (EventHandler)Delegate.Remove(previous, value);
					current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _PrintCompleted, remaining, previous);
				}
				while (current != previous);
			}
		}

		#endregion

		#region ==定义属性==

		/// <summary>
		/// 报表对象
		/// </summary>        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public object Report
		{
			get { return reportObject; }

			set
			{
				reportObject = value;

				// Null clears the stored object but leaves the template already in the viewer; a
				// non-null object reloads the definition at once.
				if (reportObject == null) return;

				LoadReportDefinition();
			}
		}

		/// <summary>
		/// 设置报表模板
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public string SourceRdl
		{
            get { return this.reportViewer.SourceRdl; }
			set
			{
                // Null is ignored, so the viewer's template cannot be cleared through this
                // property.
                if (value != null) this.reportViewer.SourceRdl = value;
			}
		}

		/// <summary>
		/// 数据源对象
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public object DataObject
		{
			get { return dataObject; }

			set
			{
				dataObject = value;

				// Binding happens immediately on assignment, against whatever report is loaded at
				// that moment; null keeps the last bound data in the viewer.
				if (dataObject == null) return;

				BindSourceData();
			}
		}

        /// <summary>
        /// 数据提取事件
        /// </summary>     
        [Browsable(false)]
        [Category("扩展")]
        [Description("数据提取事件")]
        public EventHandler ExtractData;

		/// <summary>
		/// 控制打印是否可用
		/// </summary>        
        [Browsable(false)]
		public bool EnabledPrint
		{
			get { return btnPrint.Enabled; }
			set { btnPrint.Enabled = value; }
		}

		/// <summary>
		/// 是否显示关闭按钮
		/// </summary>        
        [Browsable(false)]
		public bool ShowClose
		{
			get { return this.btnClose.Visible; }
			set
			{
				btnClose.Visible = value;
				// The separator beside the button is hidden along with it, so no stray divider
				// remains.
				toolStripSeparator5.Visible = value;
			}
		}

		/// <summary>
		/// 是否显示加载按钮
		/// </summary>
        [Browsable(false)]
		public bool ShowLoad
		{
			get { return this.btnLoad.Visible; }
			set
			{
				btnLoad.Visible = value;
				toolStripSeparator4.Visible = value;
			}
		}

		/// <summary>
		/// 是否显示打印对话框
		/// </summary>
        [Browsable(false)]
		public bool ShowPrintDialog
		{
			get { return this._showPrintDialog; }
			set { this._showPrintDialog = value; }
		}

		/// <summary>
		/// 设定工具条显示位置
		/// </summary>
		[Browsable(true)]
		[Category("扩展")]
		[Description("获取或设置工具条显示位置")]
		public DockStyle ToolBoxDockStyle
		{
			get
			{
				return toolStripReportViewer.Dock;
			}
			set
			{
				// None and Fill are ignored and the previous dock stays, which keeps the toolbar
				// on an edge beside the fill-docked viewer.
				if ((value != DockStyle.None) && (value != DockStyle.Fill))
				{
					this.toolStripReportViewer.Dock = value;
				}
			}
		}

		/// <summary>
		/// 是否已加载报表模板
		/// </summary>
		private bool IsReportLoaded
		{
			// Page navigation, export and print all test this first and return silently while no
			// template has been loaded.
			get { return SourceRdl != null; }
		}

		#endregion

		#region  ==定义方法==

		#region ==调用事件方法==

		protected void OnPrintCompleted(EventArgs e)
		{
            if (_PrintCompleted != null)
			{
                _PrintCompleted.Invoke(this, e);
			}
		}

		#endregion

		#region ==导入数据==

		/// <summary>
		/// Chooses a branch by the runtime type of dataObject, testing in a fixed order, so an
		/// object that matches several checks is handled by the first one. Each branch converts the
		/// data to a DataTable, stores it in the data set of a fixed name in the viewer's current
		/// report, and calls Rebuild so the pages are regenerated. A type matching none of the
		/// checks is ignored.
		/// </summary>
		internal void BindSourceData()
		{
			if (dataObject == null)
			{
				return;
			}

			System.Data.DataTable dataTable;

			#region ZENSANIA.Data.ORM.ITable

			if (dataObject is ZENSANIA.Data.ORM.ITable)
			{
				ZENSANIA.Data.ORM.ITable table = (ZENSANIA.Data.ORM.ITable)dataObject;

				dataTable = EntityTableConverter.ConvertTableToDataTable(table);

				fyiReporting.RDL.Report report = reportViewer.Report;

				// The loaded RDL template has to declare a data set with this branch's name for
				// the data to reach the report.
				fyiReporting.RDL.DataSet dataSet = report.DataSets["DataSetTable"];

				dataSet.SetData(dataTable);

				reportViewer.Rebuild();

				return;
			}

			#endregion

			#region ZENSANIA.Data.ORM.IEntity

            if (dataObject is ZENSANIA.Data.ORM.IEntity)
            {
                ZENSANIA.Data.ORM.IEntity entity = (ZENSANIA.Data.ORM.IEntity)dataObject;

                dataTable = EntityTableConverter.ConvertEntityToTable(entity);

                fyiReporting.RDL.Report report = reportViewer.Report;

                fyiReporting.RDL.DataSet dataSet = report.DataSets["DataSetEntity"];

                dataSet.SetData(dataTable);

                reportViewer.Rebuild();

                return;
            }

			#endregion

			#region ZENSANIA.Data.ORM.BaseDataEntity

            if (dataObject is ZENSANIA.Data.ORM.BaseDataEntity)
            {
                ZENSANIA.Data.ORM.BaseDataEntity baseEntity = dataObject as ZENSANIA.Data.ORM.BaseDataEntity;

                dataTable = EntityTableConverter.ToDataTable(baseEntity);

                fyiReporting.RDL.Report report = reportViewer.Report;

                fyiReporting.RDL.DataSet dataSet = report.DataSets["DataSetBaseEntity"];

                dataSet.SetData(dataTable);

                reportViewer.Rebuild();

                return;
            }

			#endregion

			#region IList<T> List<T>

            // Any enumerable not caught above reaches here, strings included; it is bound only
            // when its first item is a BaseDataEntity.
            if (dataObject is System.Collections.IEnumerable)
            {
                System.Collections.IEnumerator enumerator = (dataObject as System.Collections.IEnumerable).GetEnumerator();

                enumerator.Reset();

                // An empty sequence, or one whose first item is of another type, returns without
                // binding anything.
                if (!enumerator.MoveNext() || !(enumerator.Current is ZENSANIA.Data.ORM.BaseDataEntity))
                {
                    return;
                }

                List<ZENSANIA.Data.ORM.BaseDataEntity> entities = new List<ZENSANIA.Data.ORM.BaseDataEntity>();

                // The enumerator is rewound after the probe so the first item is collected too;
                // later items of other types are skipped, so a sequence of entity, 5, entity binds
                // two entities.
                enumerator.Reset();

                while (enumerator.MoveNext())
                {
                    if (enumerator.Current is ZENSANIA.Data.ORM.BaseDataEntity)
                    {
                        entities.Add(enumerator.Current as ZENSANIA.Data.ORM.BaseDataEntity);
                    }
                }

                dataTable = EntityTableConverter.ConvertEntityList(entities);

                fyiReporting.RDL.Report report = reportViewer.Report;

                // This data set name comes from MemoryPatcher.DecryptString(36) rather than from a
                // literal.
                fyiReporting.RDL.DataSet dataSet = report.DataSets[MemoryPatcher.DecryptString(36)];

                dataSet.SetData(dataTable);

                reportViewer.Rebuild();

                return;
            }

            #endregion

			#region ZENSANIA.Data.Matrix

			if (dataObject is ZENSANIA.Data.Matrix)
			{
				ZENSANIA.Data.Matrix matrix = (ZENSANIA.Data.Matrix)dataObject;

				dataTable = ZENSANIA.Data.MatrixExtensions.ToDataTable(matrix);

				fyiReporting.RDL.Report report = reportViewer.Report;

				fyiReporting.RDL.DataSet dataSet = report.DataSets["DataSetMatrix"];

				dataSet.SetData(dataTable);

				reportViewer.Rebuild();

				return;
			}

			#endregion

			#region System.Data.DataTable

			// A DataTable is bound as it is, without conversion.
			if (dataObject is System.Data.DataTable)
			{
				dataTable = (System.Data.DataTable)dataObject;

				fyiReporting.RDL.Report report = reportViewer.Report;

				fyiReporting.RDL.DataSet dataSet = report.DataSets["DataSetT"];

				dataSet.SetData(dataTable);

				reportViewer.Rebuild();
			}

			#endregion
		}

		#endregion

		#region ==加载报表模板==

		internal void LoadReportDefinition()
		{
			// Reads the definition text from a property of reportObject found by reflection under
			// the name returned by MemoryPatcher.DecryptString(72), so any object type that
			// exposes that property works.
			if (reportObject == null)
			{
				return;
			}

            Type type = reportObject.GetType();

            System.Reflection.PropertyInfo property = type.GetProperty(MemoryPatcher.DecryptString(72));

            object rdl = property.GetValue(reportObject, new object[0]);

            // A null property value leaves the currently loaded template in place.
            if (rdl == null)
            {
                return;
            }

            // The property value is the XML of a ReportMetadata; only its Define text reaches the
            // viewer as RDL.
            ZENSANIA.Metadatas.ReportMetadata template = ZENSANIA.Serialization.SerializeHelper
                    .DeserializeXml<ZENSANIA.Metadatas.ReportMetadata>(rdl.ToString());

            reportViewer.SourceRdl = template.Define;
		}

		#endregion

		#region ==加载数据语句==

		/// <summary>
		/// Binds rows straight from an open data reader into the data set named "qqq" and rebuilds;
		/// the template must declare that data set.
		/// </summary>
		internal void BindDataReader(System.Data.IDataReader reader)
		{
			fyiReporting.RDL.Report report = reportViewer.Report;

			fyiReporting.RDL.DataSet dataSet = report.DataSets["qqq"];

			dataSet.SetData(reader);

			reportViewer.Rebuild();
		}

		internal void NoOp()
		{
		}

		#endregion

		#endregion

		#region ==预览打印按钮委托事件==

		#region ==调整显示比例==

		/// <summary>
		/// Looks up the current zoom in ZoomLevels with a 0.01 tolerance and steps one level down.
		/// If the zoom is already the first level, or matches no level so that index stays -1 (as
		/// with the designer's initial 1.042054 unless ZoomLevels contains it), nothing changes.
		/// </summary>
		private void ZoomOut_BtnClick(object sender, EventArgs e)
		{
			int index = -1;

			for (int i = 0; i < ReportViewerConfig.ViewerSettings.ZoomLevels.Length; i++)
			{
				if (Math.Abs(reportViewer.Zoom - ReportViewerConfig.ViewerSettings.ZoomLevels[i]) < 0.01f)
				{
					index = i;
					break;
				}
			}

			if (index >= 1)
			{
				reportViewer.Zoom = ReportViewerConfig.ViewerSettings.ZoomLevels[index - 1];
			}
		}

		private void ZoomIn_BtnClick(object sender, EventArgs e)
		{
			int index = -1;

			for (int i = 0; i < ReportViewerConfig.ViewerSettings.ZoomLevels.Length; i++)
			{
				if (Math.Abs(reportViewer.Zoom - ReportViewerConfig.ViewerSettings.ZoomLevels[i]) < 0.01f)
				{
					index = i;
					break;
				}
			}

			// An unmatched zoom leaves index at -1, so zooming in then jumps to ZoomLevels[0]; at
			// the last level this condition fails and nothing changes.
			if (index < ReportViewerConfig.ViewerSettings.ZoomLevels.Length - 1)
			{
				reportViewer.Zoom = ReportViewerConfig.ViewerSettings.ZoomLevels[index + 1];
			}
		}

		private void Zoom_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The three labels compared below select a zoom of 1 or one of the two fit modes; any
			// other item is parsed as a number.
			string text = this.cBoxZoom.Text;

			if (text != null)
			{
				if (text == MemoryPatcher.DecryptString(1076))
				{
					reportViewer.Zoom = 1f;
					return;
				}

				if (text == MemoryPatcher.DecryptString(1102))
				{
					reportViewer.ZoomMode = ZoomEnum.FitPage;
					return;
				}

				if (text == MemoryPatcher.DecryptString(1122))
				{
					reportViewer.ZoomMode = ZoomEnum.FitWidth;
					return;
				}
			}

			// Other items lose their final character and the rest is read as a percent, so an item
			// such as 150% gives 150 / 100 = 1.5; a non-numeric remainder is caught and shown in a
			// message box.
			string value = this.cBoxZoom.Text.Substring(0, this.cBoxZoom.Text.Length - 1);

			try
			{
				float zoom = Convert.ToSingle(value) / 100F;
				reportViewer.Zoom = zoom;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, MemoryPatcher.DecryptString(1144));
			}
		}

		#endregion

		#region ==报表视图切换==

		private void FirstPage_BtnClick(object sender, EventArgs e)
		{
			if (!this.IsReportLoaded)
			{
				return;
			}

			if (reportViewer.PageCurrent == 1)
			{
				return;
			}

			reportViewer.PageCurrent = 1;
		}

		private void PreviousPage_BtnClick(object sender, EventArgs e)
		{
			if (!this.IsReportLoaded)
			{
				return;
			}

			int currentPageNumber = reportViewer.PageCurrent;

			// Steps back one page unless already on page 1, and a single-page report never moves;
			// from page 3 of 5 this shows page 2.
			if (currentPageNumber != 1 && reportViewer.PageCount > 1)
			{
				currentPageNumber -= 1;

				reportViewer.PageCurrent = currentPageNumber;
			}
		}

		private void NextPage_BtnClick(object sender, EventArgs e)
		{
			if (!this.IsReportLoaded)
			{
				return;
			}

			int currentPageNumber = reportViewer.PageCurrent;

			// Mirrors the previous-page check at the other end: from page 5 of 5, or in a one-page
			// report, nothing happens.
			if (currentPageNumber != reportViewer.PageCount && reportViewer.PageCount > 1)
			{
				currentPageNumber += 1;

				reportViewer.PageCurrent = currentPageNumber;
			}
		}

		/// <summary>
		/// 跳到最后一页
		/// </summary>
		private void LastPage_BtnClick(object sender, EventArgs e)
		{
			if (this.IsReportLoaded && (reportViewer.PageCurrent != reportViewer.PageCount))
			{
				reportViewer.PageCurrent = reportViewer.PageCount;
			}
		}

		#endregion

		#region ==打印导出==

		#region ==导出word excel pdf==

		/// <summary>
		/// Picks the save-dialog filter from formatType case-insensitively, proposes a file name,
		/// and hands the chosen path and the unchanged formatType to the viewer's SaveAs. An
		/// unsupported formatType throws before any dialog is shown, and a cancelled dialog exports
		/// nothing.
		/// </summary>
		internal void ExportFile(string formatType)
		{
			if (!this.IsReportLoaded)
			{
				return;
			}

			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Title = "选择保存为 " + formatType.ToUpper();

			switch (formatType.ToLower())
			{
				case "excel":
					saveFileDialog.Filter = "Excel 工作簿(*.xls)|*.xls|所有文件(*.*)|*.*";
					break;
				case "rtf":
					saveFileDialog.Filter = "Word 文档(*.rtf)|*.rtf|所有文件(*.*)|*.*";
					break;
				case "word":
				case "doc":
					saveFileDialog.Filter = "Word 文档(*.doc)|*.doc|所有文件(*.*)|*.*";
					break;
				case "html":
					saveFileDialog.Filter = "网页文件(*.htm)|*.htm|所有文件(*.*)|*.*";
					break;
				case "xml":
				case "htm":
					saveFileDialog.Filter = "XML 文件(*.xml)|*.xml|网页文件(*.htm)|*.htm|所有文件(*.*)|*.*";
					break;
				case "image":
				case "pdf":
					saveFileDialog.Filter = MemoryPatcher.DecryptString(696);
					break;
				default:
					throw new Exception(MemoryPatcher.DecryptString(790));
			}

			// The starting name is a wildcard plus the format, for example *.pdf; it is replaced
			// below when a report object is set.
			saveFileDialog.FileName = "*." + formatType;

			if (this.Report != null)
			{
				string reportName = string.Empty;

				try
				{
					// The name property is read by reflection. A missing property or a null value
					// is swallowed and leaves reportName empty, so the proposed name becomes just
					// the MemoryPatcher.DecryptString(892) text followed by formatType.
					reportName = ReflectionHelper.GetPropertyValue(reportObject, MemoryPatcher.DecryptString(880)).ToString();
				}
				catch { }

				saveFileDialog.FileName = reportName + MemoryPatcher.DecryptString(892) + formatType;
			}

			saveFileDialog.FilterIndex = 1;

			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				try
				{
					// Write failures are shown to the user rather than thrown to the caller.
					reportViewer.SaveAs(saveFileDialog.FileName, formatType);
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, "报表文件", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		private void SaveAsPDF_BtnClick(object sender, EventArgs e)
		{
			ExportFile("pdf");
		}

		private void SaveAsHtml_BtnClick(object sender, EventArgs e)
		{
			// The HTML and XML buttons pass format names taken from MemoryPatcher.DecryptString;
			// these must be values the switch in ExportFile accepts, or it throws.
			ExportFile(MemoryPatcher.DecryptString(1162));
		}

		private void SaveAsExcel_BtnClick(object sender, EventArgs e)
		{
			ExportFile("excel");
		}

		private void SaveAsWord_BtnClick(object sender, EventArgs e)
		{
			ExportFile("word");
		}

		private void SaveAsXml_BtnClick(object sender, EventArgs e)
		{
			ExportFile(MemoryPatcher.DecryptString(1196));
		}

		#endregion

		#region ==打印==

		private void Print_BtnClick(object sender, EventArgs e)
		{
            PrintReport();
		}

		internal void PrintReport()
		{
			// The toolbar button follows ShowPrintDialog; to choose per call whether the dialog
			// appears, call PrintWithOptions directly.
			PrintWithOptions(this._showPrintDialog);
		}

        #endregion

        /// <summary>
        /// 新建按钮
        /// </summary>
        private void BtnNew_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 关闭当前页面
        /// </summary>   
        private void BtnClose_BtnClick(object sender, EventArgs e)
        {
            // Only raises Closed; closing the hosting form is left to the handler.
            this.OnClosed(e);
        }

        #region ==打印或导出==

        /// <summary>
        /// Builds a PrintDocument from the loaded report and reflected settings of reportObject in
        /// this order: document name, page range 1..PageCount, paper size, margins, orientation and
        /// printer. It then optionally shows the print dialog and prints through the viewer. Each
        /// reflected read sits in an empty catch, so a missing property just keeps its default.
        /// </summary>
        internal void PrintWithOptions(bool showPrintDialog)
        {
            if (!this.IsReportLoaded)
            {
                return;
            }

            PrintDocument printDocument = new PrintDocument();

            string formName = string.Empty;

            try
            {
                // The same reflected name titles the print job and, further down, the custom
                // PaperSize.
                formName = ReflectionHelper.GetPropertyValue(reportObject, MemoryPatcher.DecryptString(910)).ToString();

                printDocument.DocumentName = formName;
            }
            catch { }

            printDocument.PrinterSettings.FromPage = 1;

            // The range covers every rendered page, and the dialog limits its page fields to
            // 1..PageCount.
            printDocument.PrinterSettings.ToPage = reportViewer.PageCount;

            printDocument.PrinterSettings.MaximumPage = reportViewer.PageCount;

            printDocument.PrinterSettings.MinimumPage = 1;

            float fullPageWidth = 0f;

            float fullPageHeight = 0f;

            try
            {
                // The values are unboxed as int, so a property of another type throws; the throw
                // is ignored and both sizes stay 0.
                fullPageWidth = (int)ReflectionHelper.GetPropertyValue(reportObject, MemoryPatcher.DecryptString(922));

                fullPageHeight = (int)ReflectionHelper.GetPropertyValue(reportObject, MemoryPatcher.DecryptString(936));
            }
            catch
            { }

            fyiReporting.RDL.Report report = reportViewer.Report;
            // Report sizes are in points; dividing by 72.27 and multiplying by 100 gives
            // hundredths of an inch, the unit PaperSize expects, so 595 points become about 823.
            float width = report.PageWidthPoints / 72.27F * 100.0F;
            float height = report.PageHeightPoints / 72.27F * 100.0F;
            // A non-positive reflected height means no usable custom size, so the report's own
            // page size is used. Otherwise both reflected values are converted with x * 10000 /
            // 2540, which takes millimetres to hundredths of an inch, so 210 becomes about 826.
            if (fullPageHeight <= 0)
            {
                fullPageWidth = width;
                fullPageHeight = height;
            }
            else
            {
                fullPageWidth = fullPageWidth * 100F * 100F / 2540F;
                fullPageHeight = fullPageHeight * 100F * 100F / 2540F;
            }
            PaperSize paperSize = new PaperSize(formName, (int)fullPageWidth, (int)fullPageHeight);

            printDocument.DefaultPageSettings.PaperSize = paperSize;

            printDocument.PrinterSettings.DefaultPageSettings.PaperSize = paperSize;

            #region 设置页边距

            // Margins are converted from points to hundredths of an inch in the same way and
            // truncated to int.
            int leftMarginsPr = (int)(report.LeftMarginPoints / 72.27F * 100.0F);
            int rightMarginsPr = (int)(report.RightMarginPoints / 72.27F * 100.0F);
            int topMarginsPr = (int)(report.TopMarginPoints / 72.27F * 100.0F);
            int bottomMarginsPr = (int)(report.BottomMarginPoints / 72.27F * 100.0F);

            Margins reportMargins;

            // If the paper width is within 20 hundredths of an inch of the report width, the
            // margins keep their order. Otherwise they are rotated: left takes the bottom value,
            // right takes top, top takes left and bottom takes right.
            if (Math.Abs(width - fullPageWidth) < 20)
            {
                reportMargins = new Margins(leftMarginsPr, rightMarginsPr, topMarginsPr, bottomMarginsPr);
            }
            else
            {
                reportMargins = new Margins(bottomMarginsPr, topMarginsPr, leftMarginsPr, rightMarginsPr);
            }

            printDocument.DefaultPageSettings.Margins = reportMargins;

            printDocument.PrinterSettings.DefaultPageSettings.Margins = reportMargins;

            Margins defaultMargins = new Margins(0, 0, 0, 0);

            printDocument.DefaultPageSettings.Margins = defaultMargins;

            printDocument.PrinterSettings.DefaultPageSettings.Margins = defaultMargins;

            #endregion

            int orientation = 0;

            try
            {
                // Any positive reflected value selects landscape; a missing or failing property
                // leaves 0, which gives portrait.
                orientation = (int)ReflectionHelper.GetPropertyValue(reportObject, MemoryPatcher.DecryptString(952));
            }
            catch { }

            printDocument.PrinterSettings.DefaultPageSettings.Landscape = (orientation > 0);
            printDocument.DefaultPageSettings.Landscape = (orientation > 0);

            if (this.Report != null)
            {
                string defaultPrinter = string.Empty;

                try
                {
                    defaultPrinter = ReflectionHelper.GetPropertyValue(reportObject, MemoryPatcher.DecryptString(974)).ToString();
                }
                catch
                { }

                // An empty name keeps the system default printer. If PrinterSettings reports a
                // named printer as invalid, printing stops with a warning and PrintCompleted is
                // not raised.
                if (defaultPrinter.Length > 0)
                {
                    printDocument.PrinterSettings.PrinterName = defaultPrinter;

                    if (!printDocument.PrinterSettings.IsValid)
                    {
                        MessageBox.Show(MemoryPatcher.DecryptString(992) + defaultPrinter + MemoryPatcher.DecryptString(1006),
                            MemoryPatcher.DecryptString(1032),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            // StandardPrintController prints without the page-progress dialog that PrintDocument
            // shows by default.
            printDocument.PrintController = new StandardPrintController();

            if (showPrintDialog)
            {
                PrintDialog printDialog = new PrintDialog();

                printDialog.Document = printDocument;

                printDialog.AllowSelection = true;

                printDialog.AllowSomePages = true;

                // Cancelling the dialog abandons the print without any message.
                if ((DialogResult.OK != printDialog.ShowDialog()))
                {
                    return;
                }

                printDocument = printDialog.Document;
            }

            try
            {
                // When Selection is chosen in the dialog, printing starts at the viewer's current
                // page and runs to ToPage.
                if (printDocument.PrinterSettings.PrintRange == PrintRange.Selection)
                {
                    printDocument.PrinterSettings.FromPage = reportViewer.PageCurrent;
                }

                reportViewer.Print(printDocument);

                // Raised only when Print returns without throwing; a failure is reported in a
                // message box instead.
                OnPrintCompleted(new EventArgs());
            }
            catch (Exception ex)
            {
                MessageBox.Show("报表打印失败：" + ex.Message,
                    "提示信息",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }

        #endregion

        /// <summary>
        /// Lets the host react to the load button, which stays hidden until ShowLoad is set to
        /// true; with no handler nothing happens.
        /// </summary>
        private void Load_BtnClick(object sender, EventArgs e)
		{
            if (ExtractData != null)
            {
                ExtractData.Invoke(this, e);
            }
		}

		#endregion

		#endregion

		#region ==组件设计器生成的代码==

		protected override void Dispose(bool disposing)
		{
			// When disposing is false the call comes from a finalizer, and only base cleanup runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the toolbar items in display order and wires each click to its handler; the
		/// Load, New and XML export buttons start hidden. The viewer starts in FitWidth zoom mode
		/// with continuous scrolling. It is added to Controls before the toolbar, so the toolbar
		/// takes the top edge first and the fill-docked viewer gets the remaining area.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewer));
			this.toolStripReportViewer = new System.Windows.Forms.ToolStrip();
			this.btnLoad = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnPrint = new System.Windows.Forms.ToolStripButton();
			this.btnNew = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnFirst = new System.Windows.Forms.ToolStripButton();
			this.btnPrevious = new System.Windows.Forms.ToolStripButton();
			this.btnNext = new System.Windows.Forms.ToolStripButton();
			this.btnLast = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnZoomOut = new System.Windows.Forms.ToolStripButton();
			this.btnZoomIn = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.lblZoom = new System.Windows.Forms.ToolStripLabel();
			this.cBoxZoom = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnOutPdf = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.btnOutExcel = new System.Windows.Forms.ToolStripButton();
			this.btnOutWord = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.btnOutHtml = new System.Windows.Forms.ToolStripButton();
			this.btnOutXml = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.btnClose = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.reportViewer = new fyiReporting.RdlViewer.RdlViewer();
			this.toolStripReportViewer.SuspendLayout();
			this.SuspendLayout();

			this.toolStripReportViewer.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripReportViewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnLoad,
				this.toolStripSeparator4,
				this.btnPrint,
				this.btnNew,
				this.toolStripSeparator1,
				this.btnFirst,
				this.btnPrevious,
				this.btnNext,
				this.btnLast,
				this.toolStripSeparator2,
				this.btnZoomOut,
				this.btnZoomIn,
				this.toolStripSeparator6,
				this.lblZoom,
				this.cBoxZoom,
				this.toolStripSeparator3,
				this.btnOutPdf,
				this.toolStripSeparator7,
				this.btnOutExcel,
				this.btnOutWord,
				this.toolStripSeparator8,
				this.btnOutHtml,
				this.btnOutXml,
				this.toolStripSeparator9,
				this.btnClose,
				this.toolStripSeparator5});
			this.toolStripReportViewer.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStripReportViewer.Location = new System.Drawing.Point(0, 0);
			this.toolStripReportViewer.Name = MemoryPatcher.DecryptString(1206);
			this.toolStripReportViewer.Size = new System.Drawing.Size(895, 25);
			this.toolStripReportViewer.TabIndex = 1;
			this.toolStripReportViewer.Text = MemoryPatcher.DecryptString(1224);

			this.btnLoad.Image = global::ZENSANIA.Report.Controls.Properties.Resources.Find2;
			this.btnLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnLoad.Name = MemoryPatcher.DecryptString(1248);
			this.btnLoad.Size = new System.Drawing.Size(75, 22);
			this.btnLoad.Text = MemoryPatcher.DecryptString(1266);
			this.btnLoad.Visible = false;
			this.btnLoad.Click += new System.EventHandler(this.Load_BtnClick);

			this.toolStripSeparator4.Name = MemoryPatcher.DecryptString(1278);
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			this.toolStripSeparator4.Visible = false;

			this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject(MemoryPatcher.DecryptString(1296))));
			this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrint.Name = MemoryPatcher.DecryptString(1328);
			this.btnPrint.Size = new System.Drawing.Size(51, 22);
			this.btnPrint.Text = MemoryPatcher.DecryptString(1348);
			this.btnPrint.Click += new System.EventHandler(this.Print_BtnClick);

			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject(MemoryPatcher.DecryptString(1356))));
			this.btnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnNew.Name = MemoryPatcher.DecryptString(1392);
			this.btnNew.Size = new System.Drawing.Size(51, 22);
			this.btnNew.Text = MemoryPatcher.DecryptString(1416);
			this.btnNew.Visible = false;
			this.btnNew.Click += new System.EventHandler(this.BtnNew_Click);

			this.toolStripSeparator1.Name = MemoryPatcher.DecryptString(1424);
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);

			this.btnFirst.Image = ((System.Drawing.Image)(resources.GetObject(MemoryPatcher.DecryptString(1466))));
			this.btnFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnFirst.Name = MemoryPatcher.DecryptString(1498);
			this.btnFirst.Size = new System.Drawing.Size(63, 22);
			this.btnFirst.Text = MemoryPatcher.DecryptString(1518);
			this.btnFirst.Click += new System.EventHandler(this.FirstPage_BtnClick);

			this.btnPrevious.Image = ((System.Drawing.Image)(resources.GetObject(MemoryPatcher.DecryptString(1528))));
			this.btnPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPrevious.Name = MemoryPatcher.DecryptString(1558);
			this.btnPrevious.Size = new System.Drawing.Size(63, 22);
			this.btnPrevious.Text = MemoryPatcher.DecryptString(1576);
			this.btnPrevious.Click += new System.EventHandler(this.PreviousPage_BtnClick);

			this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject(MemoryPatcher.DecryptString(1586))));
			this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnNext.Name = MemoryPatcher.DecryptString(1616);
			this.btnNext.Size = new System.Drawing.Size(63, 22);
			this.btnNext.Text = MemoryPatcher.DecryptString(1634);
			this.btnNext.Click += new System.EventHandler(this.NextPage_BtnClick);

			this.btnLast.Image = ((System.Drawing.Image)(resources.GetObject(MemoryPatcher.DecryptString(1644))));
			this.btnLast.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnLast.Name = MemoryPatcher.DecryptString(1674);
			this.btnLast.Size = new System.Drawing.Size(63, 22);
			this.btnLast.Text = MemoryPatcher.DecryptString(1692);
			this.btnLast.Click += new System.EventHandler(this.LastPage_BtnClick);

			this.toolStripSeparator2.Name = MemoryPatcher.DecryptString(1702);
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);

			this.btnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject(MemoryPatcher.DecryptString(1744))));
			this.btnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnZoomOut.Name = MemoryPatcher.DecryptString(1776);
			this.btnZoomOut.Size = new System.Drawing.Size(23, 22);
			this.btnZoomOut.Text = MemoryPatcher.DecryptString(1796);
			this.btnZoomOut.Click += new System.EventHandler(this.ZoomOut_BtnClick);

			this.btnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject(MemoryPatcher.DecryptString(1804))));
			this.btnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnZoomIn.Name = MemoryPatcher.DecryptString(1836);
			this.btnZoomIn.Size = new System.Drawing.Size(23, 22);
			this.btnZoomIn.Text = MemoryPatcher.DecryptString(1856);
			this.btnZoomIn.Click += new System.EventHandler(this.ZoomIn_BtnClick);

			this.toolStripSeparator6.Name = MemoryPatcher.DecryptString(1864);
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);

			this.lblZoom.Name = MemoryPatcher.DecryptString(1906);
			this.lblZoom.Size = new System.Drawing.Size(31, 22);
			this.lblZoom.Text = MemoryPatcher.DecryptString(1940);

			this.cBoxZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cBoxZoom.Name = MemoryPatcher.DecryptString(1948);
			this.cBoxZoom.Size = new System.Drawing.Size(75, 25);
			this.cBoxZoom.SelectedIndexChanged += new System.EventHandler(this.Zoom_SelectedIndexChanged);

			this.toolStripSeparator3.Name = MemoryPatcher.DecryptString(1968);
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);

			this.btnOutPdf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutPdf.Image = global::ZENSANIA.Report.Controls.Properties.Resources.page_white_acrobat1;
			this.btnOutPdf.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutPdf.Name = MemoryPatcher.DecryptString(2010);
			this.btnOutPdf.Size = new System.Drawing.Size(23, 22);
			this.btnOutPdf.Text = MemoryPatcher.DecryptString(2026);
			this.btnOutPdf.Click += new System.EventHandler(this.SaveAsPDF_BtnClick);

			this.toolStripSeparator7.Name = MemoryPatcher.DecryptString(2036);
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);

			this.btnOutExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutExcel.Image = global::ZENSANIA.Report.Controls.Properties.Resources.Excel20071;
			this.btnOutExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutExcel.Name = MemoryPatcher.DecryptString(2078);
			this.btnOutExcel.Size = new System.Drawing.Size(23, 22);
			this.btnOutExcel.Text = MemoryPatcher.DecryptString(2098);
			this.btnOutExcel.ToolTipText = MemoryPatcher.DecryptString(2134);
			this.btnOutExcel.Click += new System.EventHandler(this.SaveAsExcel_BtnClick);

			this.btnOutWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutWord.Image = global::ZENSANIA.Report.Controls.Properties.Resources.Word20071;
			this.btnOutWord.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutWord.Name = MemoryPatcher.DecryptString(2148);
			this.btnOutWord.Size = new System.Drawing.Size(23, 22);
			this.btnOutWord.Text = MemoryPatcher.DecryptString(2164);
			this.btnOutWord.ToolTipText = MemoryPatcher.DecryptString(2200);
			this.btnOutWord.Click += new System.EventHandler(this.SaveAsWord_BtnClick);

			this.toolStripSeparator8.Name = MemoryPatcher.DecryptString(2210);
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);

			this.btnOutHtml.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutHtml.Image = global::ZENSANIA.Report.Controls.Properties.Resources.page_world1;
			this.btnOutHtml.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutHtml.Name = MemoryPatcher.DecryptString(2252);
			this.btnOutHtml.Size = new System.Drawing.Size(23, 22);
			this.btnOutHtml.Text = MemoryPatcher.DecryptString(2270);
			this.btnOutHtml.ToolTipText = MemoryPatcher.DecryptString(2306);
			this.btnOutHtml.Click += new System.EventHandler(this.SaveAsHtml_BtnClick);

			this.btnOutXml.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOutXml.Image = global::ZENSANIA.Report.Controls.Properties.Resources.page_white_code_red1;
			this.btnOutXml.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOutXml.Name = MemoryPatcher.DecryptString(2318);
			this.btnOutXml.Size = new System.Drawing.Size(23, 22);
			this.btnOutXml.Text = MemoryPatcher.DecryptString(2334);
			this.btnOutXml.ToolTipText = MemoryPatcher.DecryptString(2370);
			this.btnOutXml.Visible = false;
			this.btnOutXml.Click += new System.EventHandler(this.SaveAsXml_BtnClick);

			this.toolStripSeparator9.Name = MemoryPatcher.DecryptString(2380);
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);

			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(MemoryPatcher.DecryptString(2422))));
			this.btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnClose.Name = MemoryPatcher.DecryptString(2454);
			this.btnClose.Size = new System.Drawing.Size(51, 22);
			this.btnClose.Text = MemoryPatcher.DecryptString(2474);
			this.btnClose.Click += new System.EventHandler(this.BtnClose_BtnClick);

			this.toolStripSeparator5.Name = MemoryPatcher.DecryptString(2482);
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);

			this.reportViewer.Cursor = System.Windows.Forms.Cursors.Default;
			this.reportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportViewer.Folder = null;
			this.reportViewer.HighlightAll = false;
			this.reportViewer.HighlightAllColor = System.Drawing.Color.Fuchsia;
			this.reportViewer.HighlightCaseSensitive = false;
			this.reportViewer.HighlightItemColor = System.Drawing.Color.Aqua;
			this.reportViewer.HighlightPageItem = null;
			this.reportViewer.HighlightText = null;
			this.reportViewer.Location = new System.Drawing.Point(0, 25);
			this.reportViewer.Name = MemoryPatcher.DecryptString(2502);
			this.reportViewer.PageCurrent = 1;
			this.reportViewer.Parameters = null;
			this.reportViewer.ReportName = null;
			this.reportViewer.ScrollMode = ScrollModeEnum.Continuous;
			this.reportViewer.SelectTool = false;
			this.reportViewer.ShowFindPanel = false;
			this.reportViewer.ShowParameterPanel = false;
			this.reportViewer.ShowWaitDialog = false;
			this.reportViewer.Size = new System.Drawing.Size(895, 476);
			this.reportViewer.SourceFile = null;
			this.reportViewer.SourceRdl = null;
			this.reportViewer.TabIndex = 2;
			this.reportViewer.Text = MemoryPatcher.DecryptString(2518);
			this.reportViewer.UseTrueMargins = true;
			this.reportViewer.Zoom = 1.042054F;
			this.reportViewer.ZoomMode = ZoomEnum.FitWidth;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.reportViewer);
			this.Controls.Add(this.toolStripReportViewer);
			this.Name = MemoryPatcher.DecryptString(2542);
			this.Size = new System.Drawing.Size(895, 501);
			this.toolStripReportViewer.ResumeLayout(false);
			this.toolStripReportViewer.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
