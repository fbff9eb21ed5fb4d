using System;
using System.Collections.Generic;

namespace ZENSANIA.Metadatas
{
    /// <summary>
    /// 报表元数据：布局、查询语句与参数
    /// </summary>
    public partial class ReportMetadata
    {
        public string Name { get; set; }

        /// <summary>
        /// RDL 布局文本
        /// </summary>
        public string Define { get; set; }

        /// <summary>
        /// 查询语句，参数以 @名称 表示
        /// </summary>
        public string QueryText { get; set; }

        /// <summary>
        /// 是否以对话框弹出查询条件
        /// </summary>
        public bool PopCondition { get; set; }

        public List<Parameter> Parameters { get; set; } = new List<Parameter>();

        /// <summary>
        /// 报表参数
        /// </summary>
        public class Parameter
        {
            public string Name { get; set; }

            public string Caption { get; set; }

            /// <summary>
            /// Date、DateTime，其余为文本
            /// </summary>
            public string Type { get; set; }

            public string Default { get; set; } = string.Empty;

            /// <summary>
            /// 输入来源的元数据标识；没有时为 Guid.Empty
            /// </summary>
            public Guid InputID { get; set; }
        }
    }
}
