using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZENSANIA.Report.Controls
{
    /// <summary>
    /// 可以显示RDL报表，并进行基本的显示控制。
    /// </summary>
    [Obsolete("使用ReportViewer控件")]
    [ToolboxItem(false)]
    public sealed class RDLReportViewer : ReportViewer
    { 
        /// <summary>
        /// 构造一个报表查看控件
        /// </summary>
       public RDLReportViewer()
        {
        }
    }

}
