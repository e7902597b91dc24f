using System.Windows.Forms;

namespace EposControl
{
    /// <summary>
    /// 分隔线
    /// </summary>
    public class Line : UserControl
    {
        public Line()
        {
            BackgroundImage = Properties.Resources.line;
            BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
