namespace Epos_old.Forms
{
    partial class NewWebOrder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.lbMessage = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.btnLater = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMessage
            // 
            this.lbMessage.AutoSize = true;
            this.lbMessage.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.lbMessage.Location = new System.Drawing.Point(30, 40);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Text = "";
            // 
            // btnView
            // 
            this.btnView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnView.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnView.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnView.Location = new System.Drawing.Point(30, 120);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(160, 60);
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new System.EventHandler(this.BtnViewClick);
            // 
            // btnLater
            // 
            this.btnLater.BackColor = System.Drawing.Color.Red;
            this.btnLater.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnLater.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnLater.Location = new System.Drawing.Point(250, 120);
            this.btnLater.Name = "btnLater";
            this.btnLater.Size = new System.Drawing.Size(160, 60);
            this.btnLater.Text = "Later";
            this.btnLater.UseVisualStyleBackColor = false;
            this.btnLater.Click += new System.EventHandler(this.BtnLaterClick);
            // 
            // NewWebOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(450, 205);
            this.ControlBox = false;
            this.Controls.Add(this.btnLater);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.lbMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewWebOrder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Web";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.NewWebOrderLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label lbMessage;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Button btnLater;
    }
}
