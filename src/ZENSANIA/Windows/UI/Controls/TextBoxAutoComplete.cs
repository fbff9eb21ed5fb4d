using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ZENSANIA.Data;
using ZENSANIA.Data.Access;
using ZENSANIA.Metadatas;
using ZENSANIA.Objects;

namespace ZENSANIA.Windows.UI.Controls
{
    /// <summary>
    /// 文本框的输入来源：元数据的查询语句列出可选项（第一列为值，第二列为显示文本；只有一列时两者相同）
    /// </summary>
    public class TextBoxAutoComplete : Component
    {
        private readonly Dictionary<TextBox, KeyValuePair<object, string>[]> choices = new Dictionary<TextBox, KeyValuePair<object, string>[]>();
        private bool enabled = true;

        public TextBoxAutoComplete(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// 是否在输入时提示可选项
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                foreach (TextBox textBox in choices.Keys)
                    textBox.AutoCompleteMode = value ? AutoCompleteMode.Suggest : AutoCompleteMode.None;
            }
        }

        public void SetMetadataID(TextBox textBox, Guid metadataID)
        {
            ReportMetadata metadata = ReportMetadata.MetadataLookup.GetMetadata(metadataID);
            Matrix matrix = ContainerBuilder.GetDefaultContainer().GetComponentInstance<IDataAccessor>().QueryMatrix(metadata.QueryText);
            int textColumn = matrix.Columns.Length > 1 ? 1 : 0;
            choices[textBox] = matrix.Rows
                .Select(row => new KeyValuePair<object, string>(row[0], Convert.ToString(row[textColumn])))
                .ToArray();
            textBox.AutoCompleteCustomSource.AddRange(choices[textBox].Select(item => item.Value).ToArray());
            textBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
            textBox.AutoCompleteMode = enabled ? AutoCompleteMode.Suggest : AutoCompleteMode.None;
        }

        /// <summary>
        /// 显示文本等于文本框内容的值；没有时为 null
        /// </summary>
        public object GetSelectedValue(TextBox textBox)
        {
            if (!choices.TryGetValue(textBox, out var items)) return null;
            return items.FirstOrDefault(item => item.Value == textBox.Text).Key;
        }
    }
}
