/*
 * A composite button: a standard Button fills the back and labels are layered on it for two top
 * lines, a center line, bottom-left and bottom-right text, plus an optional thin green line label.
 * Clicks on the button and on the labels are routed into this control's own MouseClick, so a
 * caller subscribes once on the ComboButton. Pressing on a label flattens the button and releasing
 * restores it, so it still looks pressed. Most properties are set-only and write straight through
 * to one child's text, color, size or visibility.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    public partial class ComboButton : UserControl
    {
        /// <summary>
        /// Identifier assigned by the caller; nothing in this class reads it.
        /// </summary>
        public int BId;

        public ComboButton()
        {
            InitializeComponent();
        }

        public String TopText
        {
            get { return lbTop.Text; }
            set { lbTop.Text = value; }
        }

        /// <summary>
        /// lbTop2 is created with height 0, so this text stays invisible until BTopHeight2 gives
        /// the label some height.
        /// </summary>
        public String TopText2
        {
            get { return lbTop2.Text; }
            set { lbTop2.Text = value; }
        }


        /// <summary>
        /// Set-only; both top lines always share one color.
        /// </summary>
        public Color TopColor
        {
            set
            {
                lbTop.ForeColor = value;
                lbTop2.ForeColor = value;
            }
        }

        /// <summary>
        /// Writes the same value as BTopHeight. lbTop starts 30 high at y=5, so it overlaps lbTop2
        /// at y=20 unless it is made shorter.
        /// </summary>
        public int TopHeight
        {
            set
            {
                lbTop.Height = value;
            }
        }

        /// <summary>
        /// lbCenter is created hidden and 1x1, and nothing in this class changes its visibility or
        /// size.
        /// </summary>
        public String CenterText
        {
            get { return lbCenter.Text; }
            set { lbCenter.Text = value; }
        }

        public String BlText
        {
            get { return lbBl.Text; }
            set { lbBl.Text = value; }
        }

        public String BrText
        {
            get { return lbBr.Text; }
            set { lbBr.Text = value; }
        }

        /// <summary>
        /// Colors both bottom labels; BottomLeftColor changes only the left one.
        /// </summary>
        public Color BottomColor
        {
            set
            {
                lbBl.ForeColor = value;
                lbBr.ForeColor = value;
            }
        }
        
        /// <summary>
        /// Gives the button and the text labels one back color so the labels blend into the button
        /// face; lblLine keeps its own green.
        /// </summary>
        public Color ButtonColor 
        {
            get { return button1.BackColor; }
            set
            {
                button1.BackColor = value;
                lbTop.BackColor = value;
                lbTop2.BackColor = value;
                lbCenter.BackColor = value;
                lbBl.BackColor = value;
                lbBr.BackColor = value;
            }
        }

        public Color BottomLeftColor
        {
            set { lbBl.ForeColor = value; }
        }

        /// <summary>
        /// Turns lbBl into a 20x20 badge at (7,29) with centered Arial 10 text, clipped to rounded
        /// corners.
        /// </summary>
        public Color BottomLeftBackColor
        {
            get { return button1.BackColor; }
            set
            {
                this.lbBl.BackColor = value;
                this.lbBl.TextAlign = ContentAlignment.MiddleCenter;
                this.lbBl.Width = 20;
                this.lbBl.Height = 20;
                this.lbBl.Location = new Point(7, 29);
                this.lbBl.Font = new Font("Arial", 10);
                
                // Must run after the size is set, because the region is built from the label's
                // current Width and Height. Later size changes do not rebuild it.
                RoundControl.SetLabelRoundRectRgn(lbBl, 16);
                
            }

            
        }

        /// <summary>
        /// Raises this control's MouseClick. The coordinates in e are relative to the child that
        /// was clicked, not to the ComboButton. Double clicks on labels also arrive here and count
        /// as clicks.
        /// </summary>
        private void LbClick(object sender, MouseEventArgs e)
        {

                base.OnMouseClick(e);
           
           
        }

        /// <summary>
        /// Only the four text labels (not lbCenter or button1) are wired here. A press on a label
        /// never reaches the button, so a flat style imitates the pressed look.
        /// </summary>
        private void LbMouseDown(object sender, MouseEventArgs e)
        {
            this.button1.FlatStyle = FlatStyle.Flat;
        }

        /// <summary>
        /// Restores the normal button look set aside by LbMouseDown.
        /// </summary>
        private void LbMouseUp(object sender, MouseEventArgs e)
        {
            this.button1.FlatStyle = FlatStyle.Standard;
        }

        #region Property
        public bool ShowBl
        {
            set
            {
                lbBl.Visible = value;
            }
        }

        /// <summary>
        /// The chained assignment gives value to the control and to four children. lbTop2, lbCenter
        /// and lblLine keep their own visibility.
        /// </summary>
        public bool View
        {
            set
            {
                this.Visible
                    = lbTop.Visible
                    = lbBl.Visible
                    = lbBr.Visible
                    = button1.Visible
                    = value;
            }
        }

        /// <summary>
        /// Resizes only the inner button, not the 120x57 control itself.
        /// </summary>
        public int BWidth
        {
            set
            {
                this.button1.Width = value;
            }
        }

        public int BHeight
        {
            set
            {
                this.button1.Height = value;
            }
        }

        /// <summary>
        /// Both top lines always get the same width.
        /// </summary>
        public int BTopWidth
        {
            set
            {
                this.lbTop.Width = value;
                this.lbTop2.Width = value;
            }
        }

        public int BTopHeight
        {
            set
            {
                this.lbTop.Height = value;
            }
        }

        public int BTopHeight2
        {
            set
            {
                this.lbTop2.Height = value;
            }
        }

        public int BLeftWidth
        {
            set
            {
                this.lbBl.Width = value;
            }
        }

        public int BLeftHeight
        {
            set
            {
                this.lbBl.Height = value;
            }
        }

        public int BRightWidth
        {
            set
            {
                this.lbBr.Width = value;
            }
        }

        public int BRightHeight
        {
            set
            {
                this.lbBr.Height = value;
            }
        }

        /// <summary>
        /// Location is in this control's coordinates. lblLine starts at x=122, past the 120-pixel
        /// width, and needs moving here or a wider control to appear.
        /// </summary>
        public Point BLine
        {
            set
            {
                this.lblLine.Location = value;
            }
        }

        public bool BLineVisible
        {
            set { this.lblLine.Visible = value; }
        }
        #endregion




        
    }
}
