using System;
using System.Linq;
using System.Windows.Forms;

namespace Epos.Tests.Checkout
{
    // Answers the dialog of type T that the trigger opens modally: a WinForms timer (it ticks in the dialog's message
    // loop) finds the open dialog and runs the answer on it, as a user's clicks would. Any other dialog still open after
    // 20 s is closed and named in the failure, so that a wrong dialog fails the test instead of hanging it.
    internal static class Modal
    {
        public static void Answer<T>(Action<T> answer, Action trigger) where T : Form
        {
            Exception failure = null;
            bool answered = false;
            var started = DateTime.Now;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog != null)
                    {
                        timer.Stop();
                        answered = true;
                        try { answer(dialog); }
                        catch (Exception ex) { failure = ex; dialog.DialogResult = DialogResult.Abort; }
                    }
                    else if (DateTime.Now - started > TimeSpan.FromSeconds(20))
                    {
                        foreach (var other in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        {
                            failure = new Exception(other.GetType().Name + " \"" + other.Text + "\" was shown instead: " +
                                string.Join(" | ", other.Controls.Cast<Control>().Select(c => c.Text)));
                            other.DialogResult = DialogResult.Cancel;
                        }
                    }
                };
                timer.Start();
                trigger();
            }
            if (failure != null)
                throw new Exception("answering " + typeof(T).Name, failure);
            if (!answered)
                throw new Exception(typeof(T).Name + " was not shown");
        }
    }
}
