using System.Windows.Forms;
using Epos_Resource;

namespace EposControl
{
    /// <summary>
    /// 加载中动画
    /// </summary>
    public partial class LoadingArea : UserControl
    {
        public LoadingArea()
        {
            InitializeComponent();
            pbLoading.Image = GetResource.GetPic("loading");
        }
    }
}
