/*
 * A WebBrowser subclass that, once the native ActiveX control is attached, casts it to
 * SHDocVw.IWebBrowser2 and sets Silent to true so script error dialogs are suppressed, then drops
 * that reference when the control detaches.
 */
using System.Windows.Forms;

namespace Epos_old.Forms
{
    /// <summary>
    /// 解决webbrowser脚本出错问题
    /// </summary>
    public class EWebBrowser : WebBrowser
    {
        /// <summary>
        /// 使用SHDocVw.WebBrowser.IWebBrowser2接口，
        /// 用IWebBrowser2接口的Silent属性设置为true时，
        /// 脚本错误被关闭，也就不会再弹出脚本出错提示窗口了。
        /// </summary>
        private SHDocVw.IWebBrowser2 _iwb2;

        protected override void AttachInterfaces(object nativeActiveXObject)
        {
            this._iwb2 = (SHDocVw.IWebBrowser2)nativeActiveXObject;
            this._iwb2.Silent = true;
            base.AttachInterfaces(nativeActiveXObject);
        }

        /// <summary>
        /// 释放SHDocVw.WebBrowser.IWebBrowser2所占资源
        /// </summary>
        protected override void DetachInterfaces()
        {
            // Cleared before the base detach so this wrapper keeps no reference to the released
            // native object.
            this._iwb2 = null;
            base.DetachInterfaces();
        }
    }
}
