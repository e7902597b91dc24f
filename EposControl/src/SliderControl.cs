/*
 * Runs an image carousel. InitPic downloads one image per entry from the URL in the first element
 * of each ArrayList, shows the entry at PicIndex and starts a one-second timer that advances the
 * picture every tenth tick, wrapping to the first. The previous and next buttons show only while
 * the pointer hovers and there is a neighbour in that direction. A horizontal drag of more than 50
 * pixels pages the same way. PicIndex indexes both PicList and _mages, which hold one slot each
 * per entry.
 */
namespace EposControl
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public class SliderControl : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Counts timer ticks. With the 1000 ms interval, the picture changes about every ten
        /// seconds.
        /// </summary>
        private int _elapse;
        private bool _isClick;
        private List<Image> _mages = new List<Image>();
        private bool _mouseHover;
        private int _x;
        private Button btnNext;
        private Button btnPre;
        public int PicIndex;
        public List<ArrayList> PicList = new List<ArrayList>();
        private PictureBox picSlider;
        private System.Windows.Forms.Timer timer1;

        public SliderControl()
        {
            this.InitializeComponent();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Bounds use PicList.Count, which matches _mages.Count because a failed download still
            // adds a null slot.
            if (this.PicIndex < (this.PicList.Count - 1))
            {
                this.PicIndex++;
                this.picSlider.Image = this._mages[this.PicIndex];
                // Each button is visible only when the pointer is hovering and a picture exists in
                // its direction.
                this.btnNext.Visible = this.PicIndex < (this.PicList.Count - 1) && this._mouseHover;
                this.btnPre.Visible = this.PicIndex > 0 && this._mouseHover;
            }
        }

        private void btnPre_Click(object sender, EventArgs e)
        {
            if (this.PicIndex > 0)
            {
                this.PicIndex--;
                this.picSlider.Image = this._mages[this.PicIndex];
                this.btnNext.Visible = this.PicIndex < (this.PicList.Count - 1) && this._mouseHover;
                this.btnPre.Visible = this.PicIndex > 0 && this._mouseHover;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DragGridViewMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this._isClick = true;
                this._x = e.X;
            }
        }

        private void DragGridViewMouseMove(object sender, MouseEventArgs e)
        {
            if (this._isClick)
            {
                // Positive when the pointer moved left of the press point. For example, a press at
                // x=100 and a move to x=40 gives 60, which is over 50, so the next picture shows.
                int num = this._x - e.X;
                if ((num < -10) || (num > 10))
                {
                    // Once the drag passes 10 pixels, the click handler is detached so releasing
                    // the button does not also raise the control's Click.
                    this.picSlider.Click -= new EventHandler(this.picSlider_Click);
                }
                if (num < -50)
                {
                    this.btnPre_Click(null, null);
                    // Resets the anchor, so each further page needs another 50 pixels of movement.
                    this._x = e.X;
                }
                else if (num > 50)
                {
                    this.btnNext_Click(null, null);
                    this._x = e.X;
                }
            }
        }

        private void DragGridViewMouseUp(object sender, MouseEventArgs e)
        {
            this._isClick = false;
            // Reattaches the click handler only if the picture box has no Click delegate, so
            // repeated drags do not subscribe it twice.
            if (this.getDelegateByControl(this.picSlider, "EventClick") == null)
            {
                this.picSlider.Click += new EventHandler(this.picSlider_Click);
            }
        }

        private Delegate getDelegateByControl(Control control, string eventName)
        {
            // Reads the non-public per-control handler list and looks up the entry under Control's
            // static key field of the given name.
            EventHandlerList events = typeof(Control).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control, null) as EventHandlerList;
            FieldInfo field = typeof(Control).GetField(eventName, BindingFlags.NonPublic | BindingFlags.Static);
            if (field == null)
            {
                return null;
            }
            return events[field.GetValue(null)];
        }

        public void InitPic(List<ArrayList> picList)
        {
            // PicIndex is not reset, so it must already be a valid index for the new list.
            this.PicList = picList;
            if (this.PicList.Count > 0)
            {
                this._mages.Clear();
                foreach (ArrayList list in this.PicList)
                {
                    try
                    {
                        string requestUriString = list[0].ToString();
                        // Downloads on the calling thread. Any failure, such as a network error or
                        // data that is not an image, stores null so slots stay aligned with
                        // PicList.
                        Image item = Image.FromStream(WebRequest.Create(requestUriString).GetResponse().GetResponseStream());
                        this._mages.Add(item);
                    }
                    catch (Exception)
                    {
                        this._mages.Add(null);
                        continue;
                    }
                }
                if (this._mages.Count != 0)
                {
                    this.picSlider.Image = this._mages[this.PicIndex];
                    this.btnNext.Visible = ((this.PicIndex < (this.PicList.Count - 1)) && this._mouseHover);
                    this.btnPre.Visible = ((this.PicIndex > 0) && this._mouseHover);
                    this.timer1.Enabled = true;
                    this.timer1.Start();
                    // Drag handlers are subscribed here, after images exist, so dragging does
                    // nothing before the first load.
                    picSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(DragGridViewMouseDown);
                    picSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(DragGridViewMouseUp);
                    picSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(DragGridViewMouseMove);
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPre = new System.Windows.Forms.Button();
            this.picSlider = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picSlider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.BackgroundImage = global::EposControl.Properties.Resources.right___轮播_03;
            this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatAppearance.BorderSize = 0;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Location = new System.Drawing.Point(150, 31);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(18, 36);
            this.btnNext.TabIndex = 1;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPre
            // 
            this.btnPre.BackColor = System.Drawing.Color.White;
            this.btnPre.BackgroundImage = global::EposControl.Properties.Resources.left___轮播_03;
            this.btnPre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPre.FlatAppearance.BorderSize = 0;
            this.btnPre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPre.Location = new System.Drawing.Point(2, 31);
            this.btnPre.Name = "btnPre";
            this.btnPre.Size = new System.Drawing.Size(18, 36);
            this.btnPre.TabIndex = 1;
            this.btnPre.UseVisualStyleBackColor = false;
            this.btnPre.Visible = false;
            this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // picSlider
            // 
            this.picSlider.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSlider.Location = new System.Drawing.Point(0, 0);
            this.picSlider.Name = "picSlider";
            this.picSlider.Size = new System.Drawing.Size(168, 105);
            this.picSlider.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSlider.TabIndex = 0;
            this.picSlider.TabStop = false;
            this.picSlider.Click += new System.EventHandler(this.picSlider_Click);
            this.picSlider.MouseLeave += new System.EventHandler(this.picSlider_MouseLeave);
            this.picSlider.MouseHover += new System.EventHandler(this.picSlider_MouseHover);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SliderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPre);
            this.Controls.Add(this.picSlider);
            this.Name = "SliderControl";
            this.Size = new System.Drawing.Size(168, 105);
            ((System.ComponentModel.ISupportInitialize)(this.picSlider)).EndInit();
            this.ResumeLayout(false);
        }

        private void picSlider_Click(object sender, EventArgs e)
        {
            // Raises the picture box's click as this control's own Click.
            base.OnClick(e);
        }

        private void picSlider_MouseHover(object sender, EventArgs e)
        {
            this._mouseHover = true;
            this.btnNext.Visible = this.PicIndex < (this.PicList.Count - 1) && this._mouseHover;
            this.btnPre.Visible = this.PicIndex > 0 && this._mouseHover;
        }

        private void picSlider_MouseLeave(object sender, EventArgs e)
        {
            this._mouseHover = false;
            // Waits five seconds on a background thread before hiding the buttons. The later check
            // re-reads _mouseHover, so buttons stay if the pointer came back in the meantime.
            new Thread(delegate()
            {
                Thread.Sleep(0x1388);
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }
                // Button updates are marshalled to the UI thread. The earlier disposal and handle
                // check avoids invoking on a control that is gone.
                this.BeginInvoke((MethodInvoker)delegate()
                {
                    this.btnNext.Visible = this.PicIndex < (this.PicList.Count - 1) && this._mouseHover;
                    this.btnPre.Visible = this.PicIndex > 0 && this._mouseHover;
                });
            }).Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this._elapse++;
            // Acts on every tenth tick only. The other ticks just count.
            if ((this._elapse % 10) == 0)
            {
                if (this.PicIndex < (this.PicList.Count - 1))
                {
                    this.PicIndex++;
                }
                else
                {
                    this.PicIndex = 0;
                }
                // A slot whose download failed is null, so the picture box shows no image for it.
                this.picSlider.Image = this._mages[this.PicIndex];
                this.btnNext.Visible = this.PicIndex < (this.PicList.Count - 1) && this._mouseHover;
                this.btnPre.Visible = this.PicIndex > 0 && this._mouseHover;
            }
        }
    }
}
