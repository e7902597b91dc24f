using System.Reflection;
using System.Windows.Forms;

namespace Epos.Tests.Orders
{
    // Reaches a form's designer controls and presses its buttons as a user would.
    internal static class FormDriver
    {
        public static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Click(Form form, string button)
        {
            Click(form, Control<Button>(form, button));
        }

        public static void Click(Form form, Button button)
        {
            form.Show();
            Application.DoEvents();
            button.PerformClick();
            Application.DoEvents();
        }
    }
}
