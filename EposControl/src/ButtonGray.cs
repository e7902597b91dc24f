using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    /// <summary>
    /// 灰色按钮
    /// </summary>
    public class ButtonGray : Button
    {
        public ButtonGray()
        {
            BackColor = Color.FromArgb(96, 96, 96);
            ForeColor = Color.White;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Cursor = Cursors.Hand;
            UseVisualStyleBackColor = false;
        }
    }
}
