/*
 * Pairs a start page with an end page; the constructor stores both as given, without checking
 * their order.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO.Ports;


namespace Epos_Order.Forms
{
    internal class PageSet
    {
        internal PageSet(int start, int end)
        {
            PageStart = start;
            PageEnd = end;
        }
        internal int PageStart { get; set; }
        internal int PageEnd { get; set; }
    }
}
