namespace ReportParameterPanel {
	partial class ParameterPanel {
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ZENSANIA.Windows.UI.Controls.TextBoxAutoComplete textBoxAutoComplete;
		private ZENSANIA.Windows.UI.Controls.InputControlEnter inputControlEnter;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.textBoxAutoComplete = new ZENSANIA.Windows.UI.Controls.TextBoxAutoComplete(this.components);
			this.inputControlEnter = new ZENSANIA.Windows.UI.Controls.InputControlEnter(this.components);
			this.SuspendLayout();
			// 
			// textBoxAutoComplete
			// 
			this.textBoxAutoComplete.Enabled = false;
			// 
			// inputControlEnter
			// 
			this.inputControlEnter.DroppedDown = true;
            this.inputControlEnter.EnterBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.inputControlEnter.EnterForeColor = System.Drawing.Color.Red;
			// 
			// ParameterPanel
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.BackColor = System.Drawing.Color.Transparent;
			this.inputControlEnter.SetFocus(this, false);
            this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = MemoryPatching.MemoryPatcher.DecryptString(3126);
			this.Size = new System.Drawing.Size(260, 322);
			this.ResumeLayout(false);
        }

		#endregion
	}
}
