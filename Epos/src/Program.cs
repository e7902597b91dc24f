using System;
using System.IO;
using System.Windows.Forms;

namespace Epos
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Application.Run(new Forms.LoginForm());
        }
    }
}
