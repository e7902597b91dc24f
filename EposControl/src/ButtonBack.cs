using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    /// <summary>
    /// 返回按钮
    /// </summary>
    public class ButtonBack : Button
    {
        public ButtonBack()
        {
            BackgroundImage = Properties.Resources.backpng;
            BackgroundImageLayout = ImageLayout.Stretch;
            BackColor = Color.Transparent;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Cursor = Cursors.Hand;
            UseVisualStyleBackColor = false;
        }
    }
}
