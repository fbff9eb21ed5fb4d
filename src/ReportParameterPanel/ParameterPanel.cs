/*
 * Builds one labelled input row per report parameter and later reads those inputs back as strings.
 * Assigning a non-null Metadata calls BuildControls, which fills parameterControls with a date
 * picker or text box for each parameter. CollectParameterValues then walks that map, formats each
 * control's value and refills parameterValues, which GetParameterValues returns. Callers must
 * collect before reading values, because the returned dictionary only holds what the last
 * collection put there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZENSANIA.Metadatas;

namespace ReportParameterPanel {

	/// <summary>
	/// 根据报表参数构造输入控件的面板。
	/// </summary>
	partial class ParameterPanel : UserControl {
		#region 基本属性

        /// <summary>
        /// 获取指定的报表中的报表协议信息
        /// </summary>
        public ZENSANIA.Metadatas.ReportMetadata Metadata {
            get {
                return this.metadata;
            }
            set {
				// Null is stored but triggers no rebuild, so controls from the previous metadata
				// stay on the panel.
				this.metadata = value;
				if (value != null) {
					//构造控件。
					BuildControls();
				}
			}
        }
		private ReportMetadata metadata;
        

		/// <summary>
		/// SQL语句参数
		/// </summary>
		public Dictionary<ReportMetadata.Parameter, string> GetParameterValues()
		{
			// Returns the field itself, not a copy, so its contents change on each
			// CollectParameterValues call.
			return parameterValues;
		}
        /// <summary>
        /// Maps each parameter to the single input control built for it; its entries decide which
        /// values CollectParameterValues produces.
        /// </summary>
        private Dictionary<ReportMetadata.Parameter, Control> parameterControls;
        private Dictionary<ReportMetadata.Parameter, string> parameterValues;
		#endregion

		#region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
		public ParameterPanel() {
            PrepareControl(this);
            InitializeComponent();

            //初使化变量
            parameterControls = new Dictionary<ReportMetadata.Parameter, Control>();
            // Both dictionaries are created before any Metadata assignment can run BuildControls,
            // which relies on them existing.
            parameterValues = new Dictionary<ReportMetadata.Parameter, string>();
		}

        /// <summary>
        /// 准备面板：双缓冲绘制
        /// </summary>
        private static void PrepareControl(ParameterPanel panel) {
            panel.DoubleBuffered = true;
        }
		#endregion

		#region 构造控件

		/// <summary>
		/// 根据协议中的参数列表，构造控件。
		/// </summary>
		private void BuildControls() {
			// Emptying both the panel and the map lets new metadata replace the old rows instead
			// of adding to them.
			Controls.Clear();
			parameterControls.Clear();

			//引入基本变量
			int labelLeft, inputLeft, labelHeight, inputHeight;
			int labelWidth, inputWidth, rowHeight;
			labelLeft = 4;
			inputLeft = 99;
			labelHeight = 12;
			inputHeight = 21;
			labelWidth = 95;
			inputWidth = 155;
			rowHeight = 36;
		
			//输入控件及显示标签。
			int labelTop, inputTop;
			int index = 0;
			foreach (ReportMetadata.Parameter parameter in metadata.Parameters) {
				// Rows are 36 pixels tall and each control is centred in its row using integer
				// division; for index 2 the label top is (36-12)/2+72=84 and the input top is
				// (36-21)/2+72=79.
				labelTop = (rowHeight - labelHeight) / 2 + (index * rowHeight);
				inputTop = (rowHeight - inputHeight) / 2 + (index * rowHeight);
				Label label = new Label();
				label.Location = new Point(labelLeft, labelTop);
				label.Text = parameter.Caption;
				label.Size = new Size(labelWidth, labelHeight);
				label.TextAlign = ContentAlignment.MiddleRight;
				// Each row's label and input take consecutive tab stops, so row 2 gets 5 and 6.
				label.TabIndex = index * 2 + 1;
				label.AutoSize = false;
				Controls.Add(label);

				//根据参数类型选用不同的控件。
				string type = parameter.Type;
                if (type == MemoryPatching.MemoryPatcher.DecryptString(3162)) {
                        DateTimePicker datePicker = new DateTimePicker();
				        this.inputControlEnter.SetFocus(datePicker, true);
				        datePicker.Format = DateTimePickerFormat.Long;
				        datePicker.Location = new Point(inputLeft, inputTop);
				        datePicker.Size = new Size(inputWidth, inputHeight);
				        datePicker.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				        datePicker.TabIndex = index * 2 + 2;
				        Controls.Add(datePicker);
				        // Dictionary.Add throws if the same parameter object appears twice in
				        // Parameters.
				        parameterControls.Add(parameter, datePicker);
				        // A default that DateTime.Parse rejects is ignored and the picker keeps
				        // its current value; only the date part of a parsed default is kept.
				        if (parameter.Default.Length > 0) try { datePicker.Value = DateTime.Parse(parameter.Default).Date; } catch { };
                } else if (type == MemoryPatching.MemoryPatcher.DecryptString(3170)) {
                        DateTimePicker dateTimePicker = new DateTimePicker();
				        this.inputControlEnter.SetFocus(dateTimePicker, true);
				        dateTimePicker.Format = DateTimePickerFormat.Custom;
				        dateTimePicker.CustomFormat = MemoryPatching.MemoryPatcher.DecryptString(3182);
				        dateTimePicker.Location = new Point(inputLeft, inputTop);
				        dateTimePicker.Size = new Size(inputWidth, inputHeight);
				        dateTimePicker.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				        dateTimePicker.TabIndex = index * 2 + 2;
				        Controls.Add(dateTimePicker);
				        parameterControls.Add(parameter, dateTimePicker);
				        if (parameter.Default.Length > 0) try { dateTimePicker.Value = DateTime.Parse(parameter.Default); } catch { };
                } else {
				        TextBox textBox = new TextBox();
				        this.inputControlEnter.SetFocus(textBox, true);
				        textBox.Location = new Point(inputLeft, inputTop);
				        textBox.Size = new Size(inputWidth, inputHeight);
                        textBox.TabIndex = index * 2 + 2;
                        // Only parameters with a non-empty InputID get autocomplete, which later
                        // changes how the value is read back.
                        if (parameter.InputID != Guid.Empty) {
                            this.textBoxAutoComplete.SetMetadataID(textBox, parameter.InputID);
                        }
				        textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				        Controls.Add(textBox);
				        parameterControls.Add(parameter, textBox);
				        if (parameter.Default.Length > 0) textBox.Text = parameter.Default;
				}
				index += 1;
			}
			// Height grows by 36 per parameter, so zero parameters give a height of zero.
			this.Height = (metadata.Parameters.Count * rowHeight);
			this.Width = 160;
		}
		#endregion

		#region 方法
		/// <summary>
		/// 读取控件中的值并更新到参数字典。
		/// </summary>
		public void CollectParameterValues() {
			//需要重置一下，不然前后使用参数的不一致。
			parameterValues.Clear();
			foreach (var entry in parameterControls) {
				if (entry.Value is DateTimePicker) {
					var dt = entry.Value as DateTimePicker;
					// The output format depends on whether the parameter's type matches this
					// string, not on which kind of picker was built.
					if (entry.Key.Type == MemoryPatching.MemoryPatcher.DecryptString(3224)) {
							parameterValues.Add(entry.Key, dt.Value.ToString(MemoryPatching.MemoryPatcher.DecryptString(3236)));
					} else {
							parameterValues.Add(entry.Key, dt.Value.ToString(MemoryPatching.MemoryPatcher.DecryptString(3278)));
					}
				} else if (entry.Value is TextBox) {
					var tb = entry.Value as TextBox;
					if (entry.Key.InputID == Guid.Empty) {
						parameterValues.Add(entry.Key, tb.Text);
					} else {
						// For autocomplete boxes the selected item's value is used instead of the
						// typed text, falling back to the parameter's Default when nothing is
						// selected.
						var id = this.textBoxAutoComplete.GetSelectedValue(tb);
						if(id !=null)
							parameterValues.Add(entry.Key, id.ToString());
						else
							parameterValues.Add(entry.Key, entry.Key.Default);
					}
				}
			}
		}
		#endregion
	}
}
