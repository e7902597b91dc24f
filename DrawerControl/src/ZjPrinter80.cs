/*
 * Sends the same ESC/POS drawer-kick string through PrinterHelper by printer name, with no USB
 * handle or other state to manage.
 */
namespace DrawerControl
{
    /// <summary>
    /// 致俊 ZJ-80220M
    /// </summary>
    class ZjPrinter80 : IDrawerControl
    {
        #region ZJPrinter80 IDrawerControl 成员

        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through an
        /// IDrawerControl reference; it always returns true.
        /// </summary>
        bool IDrawerControl.OpenDrawer(string printerName, string portName, int id)
        {
            bool result = true;
            string strEsc;
            strEsc = char.ToString((char)27) + char.ToString((char)112) + char.ToString((char)0) + char.ToString((char)255) + char.ToString((char)0);
            PrinterHelper.StartQianXiang(printerName, strEsc);
            return result;
        }

        /// <summary>
        /// Nothing is held open here, so there is nothing to release.
        /// </summary>
        public void Close(string printerName)
        {
        }

        public void Prepare(string printerName)
        {
        }

        #endregion
    }
}
