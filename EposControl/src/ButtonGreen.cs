using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    /// <summary>
    /// 绿色按钮
    /// </summary>
    public class ButtonGreen : Button
    {
        public ButtonGreen()
        {
            BackColor = Color.FromArgb(24, 140, 73);
            ForeColor = Color.White;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Cursor = Cursors.Hand;
            UseVisualStyleBackColor = false;
        }
    }
}
