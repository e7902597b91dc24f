using System.Windows.Forms;

namespace EposControl
{
    /// <summary>
    /// 左侧栏(Logo)
    /// </summary>
    public partial class LeftArea : UserControl
    {
        public LeftArea()
        {
            InitializeComponent();
        }
    }
}
