using System.Drawing;
using System.Windows.Forms;
using EposControl;
using Xunit;

namespace Epos.Tests.Controls
{
    // The on-screen keyboard writes into the STextBox that last took the focus (SendMessageBean.ChangeDl).
    // WinForms needs a display: run under xvfb-run.
    public class SoftKeyBoardTests
    {
        [Fact]
        public void KeysTypeIntoTheFocusedTextBox()
        {
            using (var form = new Form { ClientSize = new Size(980, 300) })
            {
                var tbUserName = new STextBox { Location = new Point(0, 0) };
                var tbPassWord = new STextBox { Location = new Point(0, 40), PasswordChar = '*' };
                var keyBoard = new SoftKeyBoard { Location = new Point(0, 80), Size = new Size(980, 210) };
                form.Controls.AddRange(new Control[] { tbUserName, tbPassWord, keyBoard });
                form.Show();
                Application.DoEvents();

                tbUserName.Focus();
                Press(keyBoard, "Key_bottonA", "Key_bottonB", "Left_button", "Key_bottonC", "Botton_Backspace", "Key_bottonD");
                Assert.Equal("adb", tbUserName.Text);

                tbPassWord.Focus();
                Press(keyBoard, "button_shift", "Key_bottonE");
                Assert.Equal("E", tbPassWord.Text);
                Assert.Equal("adb", tbUserName.Text);

                tbUserName.Focus();
                Press(keyBoard, "Key_bottonF");
                Assert.Equal("adFb", tbUserName.Text);
            }
        }

        private static void Press(SoftKeyBoard keyBoard, params string[] keys)
        {
            foreach (string key in keys)
            {
                var button = (Button)keyBoard.Controls.Find(key, false)[0];
                button.Focus();
                button.PerformClick();
                Application.DoEvents();
            }
        }
    }
}
