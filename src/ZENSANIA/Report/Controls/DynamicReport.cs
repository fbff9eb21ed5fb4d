/*
 * A Windows Forms control that shows one report picked by ID. Setting ReportID loads its metadata,
 * builds a parameter panel and decides whether parameters come from the side panel or from a popup
 * dialog. A query starts from the Query button or the viewer's ExtractData event. It collects
 * parameter values under "@name" keys and runs the metadata query on a background wait task
 * through a container-resolved data accessor. Back on the UI thread it then rebuilds the report
 * definition and passes the result matrix to the viewer. ReportID must be set to a non-empty ID
 * before any query, because both query paths read metadata.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Xml;
using System.Text;
using ZENSANIA.Metadatas;
using ZENSANIA.Modularization;
using ZENSANIA.Windows.UI;
using ZENSANIA.Windows.UI.Controls;
using ZENSANIA.Data;
using ZENSANIA.Data.Access;
using ZENSANIA.Objects;
using ZENSANIA.Loggers;
using ReportParameters;
using ReportParameterPanel;
namespace ZENSANIA.Report.Controls
{
	[ToolboxItem(false)]
	public class DynamicReport : UserControl, IModule, IAddIn
	{
		#region Designer

		private IContainer components;
		private Panel pnlCtrl;
		private Panel pnlCondition;
		private Button btnQuery;
		private Panel pnlContent;
		private Button btnCondition;
		private Panel pnlPopTitle;
		private Button btnPopHide;
		private PaneCaption paneCaption;
		private ReportViewer rdl;

		/// <summary>
		/// Stays null until a non-empty ReportID is assigned.
		/// </summary>
		private ReportMetadata metadata;
		private Guid reportID;
		private string reportName;
		private ParameterPanel parameterPanel;

		#region Components Designer 3.5
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent() 
		{
			this.pnlCtrl = new System.Windows.Forms.Panel();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.btnQuery = new System.Windows.Forms.Button();
			this.pnlCondition = new System.Windows.Forms.Panel();
			this.btnCondition = new System.Windows.Forms.Button();
			this.pnlPopTitle = new System.Windows.Forms.Panel();
			this.btnPopHide = new System.Windows.Forms.Button();
			this.paneCaption = new ZENSANIA.Windows.UI.Controls.PaneCaption();
			this.rdl = new ZENSANIA.Report.Controls.ReportViewer();
			this.pnlCtrl.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.pnlPopTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlCtrl
			// 
			this.pnlCtrl.BackColor = System.Drawing.Color.White;
			this.pnlCtrl.Controls.Add(this.pnlContent);
			this.pnlCtrl.Controls.Add(this.btnCondition);
			this.pnlCtrl.Controls.Add(this.pnlPopTitle);
			this.pnlCtrl.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlCtrl.Location = new System.Drawing.Point(0, 0);
			this.pnlCtrl.Name = "pnlCtrl";
			this.pnlCtrl.Size = new System.Drawing.Size(260, 469);
			this.pnlCtrl.TabIndex = 3;
			// 
			// pnlContent
			// 
			this.pnlContent.AutoScroll = true;
			this.pnlContent.Controls.Add(this.btnQuery);
			this.pnlContent.Controls.Add(this.pnlCondition);
			this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContent.Location = new System.Drawing.Point(0, 32);
			this.pnlContent.Name = "pnlContent";
			this.pnlContent.Size = new System.Drawing.Size(260, 437);
			this.pnlContent.TabIndex = 3;
			// 
			// btnQuery
			// 
			this.btnQuery.BackColor = System.Drawing.SystemColors.Control;
			this.btnQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnQuery.Location = new System.Drawing.Point(0, 166);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(260, 36);
			this.btnQuery.TabIndex = 1;
			this.btnQuery.Text = "查询";
			this.btnQuery.UseVisualStyleBackColor = false;
			this.btnQuery.Click += new System.EventHandler(this.OnQueryButtonClick);
			// 
			// pnlCondition
			// 
			this.pnlCondition.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlCondition.Location = new System.Drawing.Point(0, 0);
			this.pnlCondition.Name = "pnlCondition";
			this.pnlCondition.Size = new System.Drawing.Size(260, 166);
			this.pnlCondition.TabIndex = 0;
			// 
			// btnCondition
			// 
			this.btnCondition.BackColor = System.Drawing.SystemColors.Control;
			this.btnCondition.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCondition.Font = new System.Drawing.Font("宋体", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnCondition.Location = new System.Drawing.Point(0, 469);
			this.btnCondition.Margin = new System.Windows.Forms.Padding(1);
			this.btnCondition.Name = "btnCondition";
			this.btnCondition.Size = new System.Drawing.Size(260, 0);
			this.btnCondition.TabIndex = 2;
			this.btnCondition.Text = "查询条件";
			this.btnCondition.UseVisualStyleBackColor = false;
			// 
			// pnlPopTitle
			// 
			this.pnlPopTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPopTitle.Controls.Add(this.btnPopHide);
			this.pnlPopTitle.Controls.Add(this.paneCaption);
			this.pnlPopTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlPopTitle.Location = new System.Drawing.Point(0, 0);
			this.pnlPopTitle.Name = "pnlPopTitle";
			this.pnlPopTitle.Size = new System.Drawing.Size(260, 32);
			this.pnlPopTitle.TabIndex = 0;
			// 
			// btnPopHide
			// 
			this.btnPopHide.BackColor = System.Drawing.SystemColors.Control;
			this.btnPopHide.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPopHide.FlatAppearance.BorderSize = 0;
			this.btnPopHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPopHide.Location = new System.Drawing.Point(226, 0);
			this.btnPopHide.Margin = new System.Windows.Forms.Padding(0);
			this.btnPopHide.Name = "btnPopHide";
			this.btnPopHide.Size = new System.Drawing.Size(32, 30);
			this.btnPopHide.TabIndex = 1;
			this.btnPopHide.Text = "<";
			this.btnPopHide.UseVisualStyleBackColor = false;
			this.btnPopHide.Click += new System.EventHandler(this.OnPopCondition);
			// 
			// paneCaption
			// 
			this.paneCaption.ActiveGradientHighColor = System.Drawing.SystemColors.Control;
			this.paneCaption.ActiveGradientLowColor = System.Drawing.SystemColors.Control;
			this.paneCaption.ActiveTextColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.paneCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.paneCaption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.paneCaption.InactiveGradientHighColor = System.Drawing.SystemColors.Control;
			this.paneCaption.InactiveGradientLowColor = System.Drawing.SystemColors.Control;
			this.paneCaption.InactiveTextColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.paneCaption.Location = new System.Drawing.Point(0, 0);
			this.paneCaption.Name = "paneCaption";
			this.paneCaption.Size = new System.Drawing.Size(258, 30);
			this.paneCaption.TabIndex = 1;
			this.paneCaption.Text = "报表预览";
			// 
			// rdl
			// 
			this.rdl.DataAccessor = null;
			this.rdl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rdl.EnabledPrint = true;
			this.rdl.Location = new System.Drawing.Point(260, 0);
			this.rdl.Name = "rdl";
			this.rdl.ShowClose = false;
			this.rdl.ShowLoad = true;
			this.rdl.ShowPrintDialog = false;
			this.rdl.Size = new System.Drawing.Size(676, 469);
			this.rdl.TabIndex = 4;
			this.rdl.ToolBoxDockStyle = System.Windows.Forms.DockStyle.Top;
			// 
			// DynamicReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rdl);
			this.Controls.Add(this.pnlCtrl);
			this.Name = "DynamicReport";
			this.Size = new System.Drawing.Size(936, 469);
			this.pnlCtrl.ResumeLayout(false);
			this.pnlContent.ResumeLayout(false);
			this.pnlPopTitle.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region(c tor / Dispose)
		public DynamicReport()
		{
			InitializeComponent();
			// The viewer's ExtractData runs the same query as the Query button, but without
			// calling CollectParameterValues first.
			this.rdl.ExtractData += new System.EventHandler(this.OnQueryClick);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		public Guid ReportID
		{
			get
			{
				return this.reportID;
			}
			set
			{
				this.reportID = value;
				// Assigning Guid.Empty only stores the ID and leaves the metadata, name and view
				// as they were.
				if(value != Guid.Empty)
				{
					metadata = ReportMetadata.MetadataLookup.GetMetadata(ReportID);
					this.reportName = metadata.Name;
					InitializeView();
				}
			}
		}

		private void InitializeView()
		{
			parameterPanel = new ParameterPanel();
			parameterPanel.Metadata = metadata;
			parameterPanel.Location = new Point(0,0);
			parameterPanel.Width = pnlCtrl.Width;
			// Sizing pnlCondition to the panel makes btnQuery, which is docked to the top below
			// it, sit directly under the parameters.
			pnlCondition.Height = parameterPanel.Height;
			pnlCondition.Controls.Add(parameterPanel);
			rdl.ShowLoad = metadata.PopCondition;
			// In popup mode the side panel is hidden at width 0 and parameters are asked for in a
			// dialog at query time.
			if(metadata.PopCondition)
			{
				pnlCtrl.Width = 0;
			}
			else
			{
				pnlCtrl.Width = 260;
			}
		}

		private void GenerateRdlText()
		{
			XmlDocument xmldoc = new XmlDocument();
			// With no resolver, external resources referenced by the definition are not fetched
			// while parsing.
			xmldoc.XmlResolver = null;
			xmldoc.PreserveWhitespace = false;
			xmldoc.LoadXml(metadata.Define);
			// LastChild is the last top-level node. If it is not an element, RemoveError returns
			// at once.
			XmlNode dataNode = xmldoc.LastChild;
			RemoveError(dataNode);
			StringBuilder textBuilder = new StringBuilder();
			XmlWriter writer = XmlWriter.Create(textBuilder);
			try
			{
				xmldoc.WriteTo(writer);
			}
			finally
			{
				if(writer != null)
				{
					writer.Dispose();
				}
			}
			rdl.SourceRdl = textBuilder.ToString();
		}

		/// <summary>
		/// 递归清空位于TableCell下Row中的ERROR节点的内容。
		/// </summary>
		/// <param name="node"></param>
		private void RemoveError(XmlNode node)
		{
			if(node.NodeType != XmlNodeType.Element)
			{
				return;
			}
			// A grandparent is required. Matching ignores case, so for example TableCell/Row/error
			// has its text cleared.
			if(node.ParentNode != null && node.ParentNode.ParentNode != null)
			{
				bool isError = string.Compare(node.Name,"ERROR",true) == 0;
				bool isInRow = string.Compare(node.ParentNode.Name,"Row",true) == 0;
				bool isTableCell = string.Compare(node.ParentNode.ParentNode.Name,"TableCell",true) == 0;
				if(isError && isInRow && isTableCell)
				{
					node.InnerText = string.Empty;
				}
			}
			foreach(XmlNode item in node.ChildNodes)
			{
				if(item.NodeType == XmlNodeType.Element)
				{
					RemoveError(item);
				}
			}
		}

		#region IAddIn Members

		string IAddIn.Name
		{
			get { return reportName; }
		}

		Guid IAddIn.Guid
		{
			get { return this.ReportID; }
		}

		string IAddIn.Group
		{
			get { return string.Empty; }
		}

		string IAddIn.Version
		{
			// The version comes from the assembly that defines the runtime type.
			get { return Assembly.GetAssembly(this.GetType()).GetName().Version.ToString(); }
		}

		string IAddIn.Developer
		{
			get { return "FENTANOR"; }
		}

		string IAddIn.Description
		{
			get { return "报表设计"; }
		}

		void IAddIn.Close()
		{
			OnClose(this, new EventArgs());
		}

		void IAddIn.Start(params object[] parameters)
		{

		}

		/// <summary>
		/// 生成报表
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnQueryClick(object sender, EventArgs e)
		{
			ParameterDialog pop = null;
			DialogResult result = DialogResult.None;
			string queryText = metadata.QueryText;
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			// With no parameters, the query runs with an empty dictionary and no dialog.
			if(metadata.Parameters.Count > 0)
			{
				if(metadata.PopCondition)
				{
					#region Pop Parameter Condition
					pop = new ParameterDialog();
					pop.Metadata = metadata;
					pop.StartPosition = FormStartPosition.CenterParent;
					result = pop.ShowDialog(ParentForm);
					// Cancelling the dialog aborts without querying.
					if(result != DialogResult.OK)
					{
						return;
					}
					foreach(KeyValuePair<ReportMetadata.Parameter, string> item in pop.GetParameterValues())
					{
						// A parameter named Start becomes "@Start". Because this is an indexer
						// assignment, a duplicate name keeps its last value.
						parameters[string.Format("@{0}",item.Key.Name)] = item.Value;
					}
					#endregion
				}
				else
				{
					// Reads the values the panel already holds. Only the button path collects them
					// first.
					foreach(KeyValuePair<ReportMetadata.Parameter, string> item in parameterPanel.GetParameterValues())
					{
						parameters[string.Format("@{0}",item.Key.Name)] = item.Value;
					}
				}
			}
			IDataAccessor da =  ContainerBuilder.GetDefaultContainer().GetComponentInstance<IDataAccessor>();
			WaitTask task = new WaitTask();
			task.Start(
				delegate
				{
					try
					{
						// The query runs inside the task's delegate, and control updates go
						// through Invoke onto the UI thread.
						Matrix data = da.QueryMatrix(queryText, parameters);
						this.Invoke((Action)delegate
						{
							GenerateRdlText();
							rdl.DataObject = data;
						});
					}
					catch(Exception ex)
					{
						task.Stop();
						Logger.Error(ex);
						this.Invoke((Action)delegate
						{
							MessageBox.Show(this,"生成报表失败："+ex.Message,"提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						});
					}
				});

		}

		private void OnQueryButtonClick(object sender, EventArgs e)
		{
			parameterPanel.CollectParameterValues();
			OnQueryClick(sender, e);
		}

		private void OnClose(object sender, EventArgs e)
		{
			// A running host application closes the module. Otherwise the parent form, if any, is
			// closed.
			if(Application.Instance != null)
			{
				Application.Instance.CloseModule(this);
			}
			else if(this.ParentForm != null)
			{
				this.ParentForm.Close();
			}
		}

		/// <summary>
		/// 收缩条件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnPopCondition(object sender, EventArgs e)
		{
			// Any width up to 32 counts as collapsed, including 0 from popup mode. When
			// collapsing, btnCondition fills the space below the title; for example 469 − 30 gives
			// 439.
			if(pnlCtrl.Width <= 32)
			{
				pnlCtrl.Width = 260;
				btnPopHide.Text = "<";
				btnQuery.Visible = true;
				btnCondition.Height = 0;
			}
			else
			{
				pnlCtrl.Width = 32;
				btnPopHide.Text = ">";
				btnQuery.Visible = false;
				btnCondition.Height = pnlCtrl.Height - btnPopHide.Height;
			}
		}
		#endregion
	}
}
