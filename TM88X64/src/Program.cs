/*
 * Reads a name and an integer id from exactly two arguments, opens the native printer monitor
 * under that name, opens drawer id, then closes the handle.
 */
using System.Runtime.InteropServices;

namespace TM88X64
{
    class Program
    {
        [DllImport("TM88IVX64.dll")]
        static extern int BiOpenMonPrinter(int typeId, string name);
        [DllImport("TM88IVX64.dll")]
        static extern int BiCloseMonPrinter(int handle);
        [DllImport("TM88IVX64.dll")]
        static extern int BiOpenDrawer(int handle, int id, int onTime);
        static void Main(string[] args)
        {
            if (args.Length != 2)
                return;

            var id = 0;
            if (!int.TryParse(args[1], out id))
                return;

            var hnd = BiOpenMonPrinter(2, args[0]);
            // Only a positive handle counts as opened; otherwise nothing is called.
            if (hnd > 0)
            {
                BiOpenDrawer(hnd, id, 1);
                // The handle is released even though the drawer call's result is ignored.
                BiCloseMonPrinter(hnd);
            }
        }
    }
}
