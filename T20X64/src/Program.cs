/*
 * Opens the named printer through native calls in T20X64.dll, triggers the drawer whose id is
 * given, then closes the printer handle.
 */
using System.Runtime.InteropServices;

namespace T20X64
{
    internal class Program
    {
        [DllImport("T20X64.dll")]
        static extern int BiOpenMonPrinter(int typeId, string name);

        [DllImport("T20X64.dll")]
        static extern int BiCloseMonPrinter(int handle);

        [DllImport("T20X64.dll")]
        static extern int BiOpenDrawer(int handle, int id, int onTime);

        static void Main(string[] args)
        {
            // Exits silently unless exactly two arguments are given and the second parses as an
            // integer.
            if (args.Length != 2) return;
            int id;
            if (!int.TryParse(args[1], out id)) return;
            int hnd = BiOpenMonPrinter(2, args[0]);              
            // Only a positive handle counts as opened, so the drawer call and the close run only
            // then.
            if (hnd > 0)                                                
            {
                BiOpenDrawer(hnd, id, 1);
                BiCloseMonPrinter(hnd);
            }
        }
    }
}
