using System;

namespace DrawerControl
{
    /// <summary>
    /// 打开钱箱: picks the drawer class named by DrawerControl.PrinterTypeClass
    /// </summary>
    public static class OpenDrawer
    {
        public static bool OpenPrinterDrawer(string printerName, string printerPort, int pulseNo, string className)
        {
            IDrawerControl drawerControl = Create(className);
            return drawerControl != null && drawerControl.OpenDrawer(printerName, printerPort, pulseNo);
        }

        public static void Prepare(string printerName, string className)
        {
            IDrawerControl drawerControl = Create(className);
            if (drawerControl != null)
            {
                drawerControl.Prepare(printerName);
            }
        }

        public static void Close(string printerName, string className)
        {
            IDrawerControl drawerControl = Create(className);
            if (drawerControl != null)
            {
                drawerControl.Close(printerName);
            }
        }

        private static IDrawerControl Create(string typeName)
        {
            IDrawerControl obj;
            try
            {
                var t = Type.GetType("DrawerControl." + typeName);
                obj = (IDrawerControl)Activator.CreateInstance(t);
            }
            catch
            {
                obj = null;
            }
            return obj;
        }
    }
}
