/*
 * An on-screen keyboard control that edits a text buffer and caret index kept in SendMessageBean.
 * Each editing handler reads the current text and index, changes them, and writes both back. It
 * then either sets SendMessageBean.Input when Target is "web", or calls SentText to push the
 * change through DelegateTransFormMessage. Character keys share KeyClick, which routes the button
 * caption through TranChar so that the Shift toggle picks the case. The size handler rescales
 * every child control from the control's new height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    public partial class SoftKeyBoard : UserControl
    {
        private const FontStyle Style = FontStyle.Bold;
        /// <summary>
        /// Shift toggle: false sends lowercase, true sends uppercase. It starts false.
        /// </summary>
        private bool _shiftstate;
        /// <summary>
        /// Scratch copies of the shared caret index and text. Each handler that uses them reloads
        /// them from SendMessageBean first.
        /// </summary>
        private int _strindex;
        private string _strMessage = "";

        public SoftKeyBoard()
        {
            InitializeComponent();
        }

        private void ButtonShiftClick(object sender, EventArgs e)
        {
            // The colours are chosen from the old state, and the flag flips afterwards.
            if (!_shiftstate)
            {
                button_shift.BackColor = Color.SandyBrown;
                button_shift.ForeColor = Color.RoyalBlue;
            }
            else
            {
                button_shift.BackColor = Color.RoyalBlue;
                button_shift.ForeColor = Color.SandyBrown;
            }
            _shiftstate = !_shiftstate;
        }

        /// <summary>
        /// Only letters change case. Digits, space, ".", ",", and "@" pass through ToLower and
        /// ToUpper unchanged.
        /// </summary>
        private void TranChar(string tranchar)
        {
            if (!_shiftstate)
            {
                SendMessage(tranchar.ToLower());
            }
            else
            {
                SendMessage(tranchar.ToUpper());
            }
        }

        private void SendMessage(string getmessage)
        {
            _strindex = SendMessageBean.TranIndex;
            // Inserts at the caret, then moves the caret one step right. For example, "ab" at
            // index 1 plus "x" gives "axb" with index 2. String.Insert needs the index to be
            // within 0 to Length.
            _strMessage = SendMessageBean.TranMsg.Insert(_strindex, getmessage);
            SendMessageBean.SetTranMsg(_strMessage);
            SendMessageBean.SetMsgIndex(_strindex + 1);
            if (SendMessageBean.Target == "web")
            {
                SendMessageBean.Input = true;
            } else
            {
                SentText();
            }
        }

        private void ClearButtonClick(object sender, EventArgs e)
        {
            // Clearing empties the text and puts the caret back at 0.
            SendMessageBean.SetTranMsg("");
            SendMessageBean.SetMsgIndex(0);
            if (SendMessageBean.Target == "web")
            {
                SendMessageBean.Input = true;
            }
            else
            {
                SentText();
            }
        }

        private void LeftButtonClick(object sender, EventArgs e)
        {
            _strindex = SendMessageBean.TranIndex;
            // At index 0 the caret stays put rather than going negative.
            if (_strindex >= 1)
            {
                SendMessageBean.SetMsgIndex(_strindex - 1);
            }
            if (SendMessageBean.Target == "web")
            {
                SendMessageBean.Input = true;
            }
            else
            {
                SentText();
            }
        }

        private void RightButtonClick(object sender, EventArgs e)
        {
            _strindex = SendMessageBean.TranIndex;
            _strMessage = SendMessageBean.TranMsg;
            // The caret can reach Length, which means it sits after the last character.
            if (_strindex < _strMessage.Length)
            {
                SendMessageBean.SetMsgIndex(_strindex + 1);
            }
            if (SendMessageBean.Target == "web")
            {
                SendMessageBean.Input = true;
            }
            else
            {
                SentText();
            }
        }

        private void BottonBackspaceClick(object sender, EventArgs e)
        {
            _strindex = SendMessageBean.TranIndex;
            _strMessage = SendMessageBean.TranMsg;
            // Removes the character before the caret and moves left. For example, "abc" at index 2
            // gives "ac" with index 1. At index 0 with non-empty text, the first character is
            // removed and the caret stays at 0.
            if (_strindex >= 1)
            {
                _strMessage = _strMessage.Remove(_strindex - 1, 1);
                _strindex = _strindex - 1;
            }
            else if ((_strindex == 0) && (_strMessage.Length >= 1))
            {
                _strMessage = _strMessage.Remove(0, 1);
            }
            SendMessageBean.SetTranMsg(_strMessage);
            SendMessageBean.SetMsgIndex(_strindex);
            if (SendMessageBean.Target == "web")
            {
                SendMessageBean.Input = true;
            }
            else
            {
                SentText();
            }
        }

        private void DeleteButtonClick(object sender, EventArgs e)
        {
            _strindex = SendMessageBean.TranIndex;
            _strMessage = SendMessageBean.TranMsg;
            // Removes the character at the caret and leaves the caret where it is. For example,
            // "abc" at index 1 gives "ac" with index 1. At the end of the text nothing is removed.
            if ((_strMessage.Length >= 1) && (_strindex < _strMessage.Length))
            {
                _strMessage = _strMessage.Remove(_strindex, 1);
            }
            SendMessageBean.SetTranMsg(_strMessage);
            SendMessageBean.SetMsgIndex(_strindex);
            if (SendMessageBean.Target == "web")
            {
                SendMessageBean.Input = true;
            }
            else
            {
                SentText();
            }
        }

        private static void SentText()
        {
            // UseSoftKey is true only while DelegateTransFormMessage.SendMessage runs, and it is
            // reset afterwards.
            SendMessageBean.UseSoftKey = true;
            DelegateTransFormMessage.SendMessage();
            SendMessageBean.UseSoftKey = false;
        }

        private void SoftKeyBoardSizeChanged(object sender, EventArgs e)
        {
            // Integer division runs before the conversion, so the factor is a whole number. A
            // height of 390 gives 2, heights from 195 to 389 give 1, and smaller heights give 0,
            // which shrinks every control to zero size and sets 9-point Arial. Positions and sizes
            // are scaled from their current values, so the factor compounds across repeated
            // resizes.
            float iht = Convert.ToSingle(((Control)sender).Height / 195);
            foreach (Control ctl in Controls)
            {
                Point lc = new Point();

                lc.X = Convert.ToInt16(ctl.Location.X * iht);
                lc.Y = Convert.ToInt16(ctl.Location.Y * iht);
                ctl.Location = lc;
                ctl.Width = Convert.ToInt16(ctl.Width * iht);
                ctl.Height = Convert.ToInt16(ctl.Height * iht);
                if (iht < 1)
                {
                    ctl.Font = new Font("Arial", 9, Style);
                }
            }
        }

        private void KeyClick(object sender, EventArgs e)
        {
            // The button's caption is the text that gets inserted.
            TranChar(((Button)sender).Text);
        }
    }
}
