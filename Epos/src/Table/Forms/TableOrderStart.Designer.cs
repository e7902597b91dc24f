namespace Table.Forms
{
    partial class TableOrderStart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbNum = new System.Windows.Forms.Label();
            this.flpNum = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAuto = new System.Windows.Forms.Button();
            this.btnSelectSeat = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lbTitle.Location = new System.Drawing.Point(20, 20);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(600, 40);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "Guests";
            // 
            // lbNum
            // 
            this.lbNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(193)))));
            this.lbNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNum.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.lbNum.Location = new System.Drawing.Point(640, 16);
            this.lbNum.Name = "lbNum";
            this.lbNum.Size = new System.Drawing.Size(120, 50);
            this.lbNum.TabIndex = 1;
            this.lbNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flpNum
            // 
            this.flpNum.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Bold);
            this.flpNum.Location = new System.Drawing.Point(20, 90);
            this.flpNum.Name = "flpNum";
            this.flpNum.Size = new System.Drawing.Size(500, 310);
            this.flpNum.TabIndex = 2;
            // 
            // btnAuto
            // 
            this.btnAuto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnAuto.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAuto.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnAuto.Location = new System.Drawing.Point(560, 90);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(200, 70);
            this.btnAuto.TabIndex = 3;
            this.btnAuto.Text = "OK";
            this.btnAuto.UseVisualStyleBackColor = false;
            this.btnAuto.Click += new System.EventHandler(this.BtnAutoClick);
            // 
            // btnSelectSeat
            // 
            this.btnSelectSeat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelectSeat.Location = new System.Drawing.Point(560, 180);
            this.btnSelectSeat.Name = "btnSelectSeat";
            this.btnSelectSeat.Size = new System.Drawing.Size(200, 70);
            this.btnSelectSeat.TabIndex = 4;
            this.btnSelectSeat.Text = "Select Seat";
            this.btnSelectSeat.UseVisualStyleBackColor = true;
            this.btnSelectSeat.Click += new System.EventHandler(this.BtnSelectSeatClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(560, 330);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(200, 70);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // TableOrderStart
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(780, 420);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSelectSeat);
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.flpNum);
            this.Controls.Add(this.lbNum);
            this.Controls.Add(this.lbTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TableOrderStart";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TableOrderStart";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Label lbNum;
        private System.Windows.Forms.FlowLayoutPanel flpNum;
        private System.Windows.Forms.Button btnAuto;
        private System.Windows.Forms.Button btnSelectSeat;
        private System.Windows.Forms.Button btnClose;
    }
}
