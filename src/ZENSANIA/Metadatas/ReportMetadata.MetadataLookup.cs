using System;
using System.IO;
using ZENSANIA.Serialization;

namespace ZENSANIA.Metadatas
{
    public partial class ReportMetadata
    {
        /// <summary>
        /// 按标识从元数据目录中的 &lt;id&gt;.xml 读取报表元数据
        /// </summary>
        public static class MetadataLookup
        {
            /// <summary>
            /// 元数据目录，由宿主程序设置
            /// </summary>
            public static string Folder { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Metadatas");

            public static ReportMetadata GetMetadata(Guid id)
            {
                string xml = File.ReadAllText(Path.Combine(Folder, id + ".xml"));
                return SerializeHelper.DeserializeXml<ReportMetadata>(xml);
            }
        }
    }
}
