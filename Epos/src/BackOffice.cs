using Epos_old.Forms;

namespace Epos
{
    /// <summary>
    /// 打开 Back Office 页面 (step 3: How to pay)
    /// </summary>
    public static class BackOffice
    {
        private static GoogleMapForm _gmf;

        public static void OpenBackOffice(int step)
        {
            if (_gmf == null || _gmf.IsDisposed)
                _gmf = new GoogleMapForm();
            _gmf.AutoOpenUrl(step.ToString(), "", "");
        }
    }
}
