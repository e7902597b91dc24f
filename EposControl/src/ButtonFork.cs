using System.Windows.Forms;
using Epos_Resource;

namespace EposControl
{
    /// <summary>
    /// 关闭按钮(×)
    /// </summary>
    public partial class ButtonFork : UserControl
    {
        public ButtonFork()
        {
            InitializeComponent();
            BackgroundImage = GetResource.GetPic("ButtonFork");
        }
    }
}
