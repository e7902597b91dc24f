namespace Epos.Forms
{
    partial class LoginForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.btnEN = new System.Windows.Forms.Button();
            this.btnCN = new System.Windows.Forms.Button();
            this.lbmessage = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnlogin = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.tbPassWord = new EposControl.STextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tbUserName = new EposControl.STextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.leftArea1 = new EposControl.LeftArea();
            this.softKeyBoard1 = new EposControl.SoftKeyBoard();
            this.buttonFork1 = new EposControl.ButtonFork();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEN
            // 
            this.btnEN.BackColor = System.Drawing.Color.White;
            this.btnEN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEN.FlatAppearance.BorderSize = 0;
            this.btnEN.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEN.ForeColor = System.Drawing.Color.FromArgb(235, 125, 120);
            this.btnEN.Location = new System.Drawing.Point(4, 3);
            this.btnEN.Name = "btnEN";
            this.btnEN.Size = new System.Drawing.Size(75, 45);
            this.btnEN.TabIndex = 21;
            this.btnEN.Text = "En";
            this.btnEN.UseVisualStyleBackColor = false;
            this.btnEN.Click += new System.EventHandler(this.BtnEnClick);
            // 
            // btnCN
            // 
            this.btnCN.BackColor = System.Drawing.Color.FromArgb(219, 219, 219);
            this.btnCN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCN.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCN.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.btnCN.Location = new System.Drawing.Point(70, 3);
            this.btnCN.Name = "btnCN";
            this.btnCN.Size = new System.Drawing.Size(75, 45);
            this.btnCN.TabIndex = 22;
            this.btnCN.Text = "中";
            this.btnCN.UseVisualStyleBackColor = false;
            this.btnCN.Click += new System.EventHandler(this.BtnCnClick);
            // 
            // lbmessage
            // 
            this.lbmessage.AutoSize = true;
            this.lbmessage.Location = new System.Drawing.Point(87, 130);
            this.lbmessage.Name = "lbmessage";
            this.lbmessage.Size = new System.Drawing.Size(0, 15);
            this.lbmessage.TabIndex = 23;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.Timer1Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnlogin);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.lbmessage);
            this.panel1.Location = new System.Drawing.Point(385, 250);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(301, 193);
            this.panel1.TabIndex = 26;
            this.panel1.Click += new System.EventHandler(this.inputText_leave);
            // 
            // btnlogin
            // 
            this.btnlogin.BackColor = System.Drawing.Color.FromArgb(0, 231, 76, 60);
            this.btnlogin.BackgroundImage = global::Epos.Properties.Resources.login;
            this.btnlogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnlogin.FlatAppearance.BorderSize = 0;
            this.btnlogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnlogin.Font = new System.Drawing.Font("Arial", 14.5F, System.Drawing.FontStyle.Bold);
            this.btnlogin.ForeColor = System.Drawing.Color.White;
            this.btnlogin.Location = new System.Drawing.Point(152, 142);
            this.btnlogin.Name = "btnlogin";
            this.btnlogin.Size = new System.Drawing.Size(143, 46);
            this.btnlogin.TabIndex = 23;
            this.btnlogin.Text = "Login";
            this.btnlogin.UseVisualStyleBackColor = false;
            this.btnlogin.Click += new System.EventHandler(this.BtnLoginClick);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Controls.Add(this.tbPassWord);
            this.panel4.Location = new System.Drawing.Point(3, 72);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(296, 34);
            this.panel4.TabIndex = 25;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(22, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(44, 28);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // tbPassWord
            // 
            this.tbPassWord.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.tbPassWord.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPassWord.Font = new System.Drawing.Font("Arial", 14.5F);
            this.tbPassWord.Location = new System.Drawing.Point(81, 6);
            this.tbPassWord.Name = "tbPassWord";
            this.tbPassWord.PasswordChar = '*';
            this.tbPassWord.Size = new System.Drawing.Size(213, 28);
            this.tbPassWord.TabIndex = 1;
            this.tbPassWord.Enter += new System.EventHandler(this.tbPassWord_Enter);
            this.tbPassWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbPassWordKeyPress);
            this.tbPassWord.Leave += new System.EventHandler(this.tbPassWord_Leave);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.tbUserName);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(296, 36);
            this.panel3.TabIndex = 24;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(22, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(44, 28);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // tbUserName
            // 
            this.tbUserName.BackColor = System.Drawing.Color.FromArgb(209, 209, 209);
            this.tbUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbUserName.Font = new System.Drawing.Font("Arial", 14.5F, System.Drawing.FontStyle.Bold);
            this.tbUserName.ForeColor = System.Drawing.Color.FromArgb(93, 93, 93);
            this.tbUserName.Location = new System.Drawing.Point(81, 7);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(212, 28);
            this.tbUserName.TabIndex = 0;
            this.tbUserName.Enter += new System.EventHandler(this.tbUserName_Enter);
            this.tbUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbUserNameKeyPress);
            this.tbUserName.Leave += new System.EventHandler(this.tbUserName_Leave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCN);
            this.panel2.Controls.Add(this.btnEN);
            this.panel2.Location = new System.Drawing.Point(284, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(146, 48);
            this.panel2.TabIndex = 27;
            // 
            // leftArea1
            // 
            this.leftArea1.BackColor = System.Drawing.Color.FromArgb(141, 141, 141);
            this.leftArea1.Location = new System.Drawing.Point(2, 0);
            this.leftArea1.Name = "leftArea1";
            this.leftArea1.Size = new System.Drawing.Size(250, 778);
            this.leftArea1.TabIndex = 63;
            // 
            // softKeyBoard1
            // 
            this.softKeyBoard1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.softKeyBoard1.Location = new System.Drawing.Point(12, 551);
            this.softKeyBoard1.MinimumSize = new System.Drawing.Size(700, 150);
            this.softKeyBoard1.Name = "softKeyBoard1";
            this.softKeyBoard1.Size = new System.Drawing.Size(980, 210);
            this.softKeyBoard1.TabIndex = 15;
            this.softKeyBoard1.Visible = false;
            // 
            // buttonFork1
            // 
            this.buttonFork1.BackColor = System.Drawing.Color.Transparent;
            this.buttonFork1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonFork1.BackgroundImage")));
            this.buttonFork1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonFork1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonFork1.Location = new System.Drawing.Point(965, 15);
            this.buttonFork1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonFork1.Name = "buttonFork1";
            this.buttonFork1.Size = new System.Drawing.Size(40, 40);
            this.buttonFork1.TabIndex = 64;
            this.buttonFork1.Click += new System.EventHandler(this.buttonFork1_Click);
            // 
            // LoginForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.ControlBox = false;
            this.Controls.Add(this.buttonFork1);
            this.Controls.Add(this.leftArea1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.softKeyBoard1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(10, 0);
            this.Name = "LoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
            this.Load += new System.EventHandler(this.LoginFormLoad);
            this.Click += new System.EventHandler(this.inputText_leave);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private EposControl.SoftKeyBoard softKeyBoard1;
        private EposControl.STextBox tbPassWord;
        private System.Windows.Forms.Button btnEN;
        private System.Windows.Forms.Button btnCN;
        private System.Windows.Forms.Label lbmessage;
        private System.Windows.Forms.Timer timer1;
        private EposControl.STextBox tbUserName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private EposControl.LeftArea leftArea1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Button btnlogin;
        private EposControl.ButtonFork buttonFork1;
    }
}
