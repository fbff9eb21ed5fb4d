using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENSANIA.Windows.UI.Controls
{
    /// <summary>
    /// 输入控件进入时以 Enter 颜色显示，回车移到下一个控件
    /// </summary>
    public class InputControlEnter : Component
    {
        public InputControlEnter(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// 组合框进入时是否展开下拉列表
        /// </summary>
        public bool DroppedDown { get; set; }

        public Color EnterBackColor { get; set; }

        public Color EnterForeColor { get; set; }

        /// <summary>
        /// true：控件持有焦点时显示 Enter 颜色，回车按 Tab 顺序移到下一个控件；false：不改变控件
        /// </summary>
        public void SetFocus(Control control, bool enabled)
        {
            if (!enabled) return;
            Color backColor = control.BackColor, foreColor = control.ForeColor;
            control.Enter += delegate
            {
                backColor = control.BackColor;
                foreColor = control.ForeColor;
                control.BackColor = EnterBackColor;
                control.ForeColor = EnterForeColor;
                if (DroppedDown && control is ComboBox comboBox) comboBox.DroppedDown = true;
            };
            control.Leave += delegate
            {
                control.BackColor = backColor;
                control.ForeColor = foreColor;
            };
            control.KeyDown += delegate (object sender, KeyEventArgs e)
            {
                if (e.KeyCode != Keys.Enter) return;
                e.SuppressKeyPress = true;
                control.Parent.SelectNextControl(control, true, true, true, true);
            };
        }
    }
}
