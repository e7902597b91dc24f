using Microsoft.Reporting.WinForms;

namespace Report.Forms
{
    partial class ReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ReportViewer ReportViewA4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btRp;
        private System.Windows.Forms.Button btA4;
        private System.Windows.Forms.Button btExit;
        private ReportViewer ReportViewRp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btRp58;
        private System.Windows.Forms.Button btRp76;
        private System.Windows.Forms.Button btRp70;
        private System.Windows.Forms.Button btnCashUP;
        private System.Windows.Forms.Button btnPrint;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                _ds.Dispose();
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
            this.ReportViewA4 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btRp76 = new System.Windows.Forms.Button();
            this.btRp70 = new System.Windows.Forms.Button();
            this.btRp58 = new System.Windows.Forms.Button();
            this.btRp = new System.Windows.Forms.Button();
            this.btA4 = new System.Windows.Forms.Button();
            this.btExit = new System.Windows.Forms.Button();
            this.ReportViewRp = new Microsoft.Reporting.WinForms.ReportViewer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCashUP = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ReportViewA4
            // 
            this.ReportViewA4.Location = new System.Drawing.Point(3, 3);
            this.ReportViewA4.Margin = new System.Windows.Forms.Padding(0);
            this.ReportViewA4.Name = "ReportViewA4";
            this.ReportViewA4.Size = new System.Drawing.Size(900, 730);
            this.ReportViewA4.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btRp76);
            this.groupBox1.Controls.Add(this.btRp70);
            this.groupBox1.Controls.Add(this.btRp58);
            this.groupBox1.Controls.Add(this.btRp);
            this.groupBox1.Controls.Add(this.btA4);
            this.groupBox1.Location = new System.Drawing.Point(916, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(94, 284);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Style";
            // 
            // btRp76
            // 
            this.btRp76.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btRp76.ForeColor = System.Drawing.Color.White;
            this.btRp76.Location = new System.Drawing.Point(7, 173);
            this.btRp76.Name = "btRp76";
            this.btRp76.Size = new System.Drawing.Size(75, 45);
            this.btRp76.TabIndex = 1;
            this.btRp76.Text = "Roll Paper 76mm";
            this.btRp76.UseVisualStyleBackColor = false;
            this.btRp76.Click += new System.EventHandler(this.btRp76_Click);
            // 
            // btRp70
            // 
            this.btRp70.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btRp70.ForeColor = System.Drawing.Color.White;
            this.btRp70.Location = new System.Drawing.Point(7, 122);
            this.btRp70.Name = "btRp70";
            this.btRp70.Size = new System.Drawing.Size(75, 45);
            this.btRp70.TabIndex = 1;
            this.btRp70.Text = "Roll Paper 70mm";
            this.btRp70.UseVisualStyleBackColor = false;
            this.btRp70.Click += new System.EventHandler(this.btRp70_Click);
            // 
            // btRp58
            // 
            this.btRp58.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btRp58.ForeColor = System.Drawing.Color.White;
            this.btRp58.Location = new System.Drawing.Point(7, 71);
            this.btRp58.Name = "btRp58";
            this.btRp58.Size = new System.Drawing.Size(75, 45);
            this.btRp58.TabIndex = 1;
            this.btRp58.Text = "Roll Paper 58mm";
            this.btRp58.UseVisualStyleBackColor = false;
            this.btRp58.Click += new System.EventHandler(this.btRp58_Click);
            // 
            // btRp
            // 
            this.btRp.BackColor = System.Drawing.Color.Red;
            this.btRp.ForeColor = System.Drawing.Color.White;
            this.btRp.Location = new System.Drawing.Point(7, 224);
            this.btRp.Name = "btRp";
            this.btRp.Size = new System.Drawing.Size(75, 45);
            this.btRp.TabIndex = 1;
            this.btRp.Text = "Roll Paper 80mm";
            this.btRp.UseVisualStyleBackColor = false;
            this.btRp.Click += new System.EventHandler(this.BtRpClick);
            // 
            // btA4
            // 
            this.btA4.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btA4.ForeColor = System.Drawing.Color.White;
            this.btA4.Location = new System.Drawing.Point(7, 20);
            this.btA4.Name = "btA4";
            this.btA4.Size = new System.Drawing.Size(75, 45);
            this.btA4.TabIndex = 0;
            this.btA4.Text = "A4";
            this.btA4.UseVisualStyleBackColor = false;
            this.btA4.Click += new System.EventHandler(this.BtA4Click);
            // 
            // btExit
            // 
            this.btExit.BackColor = System.Drawing.Color.Red;
            this.btExit.Location = new System.Drawing.Point(916, 13);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(94, 55);
            this.btExit.TabIndex = 2;
            this.btExit.Text = "Exit";
            this.btExit.UseVisualStyleBackColor = false;
            this.btExit.Click += new System.EventHandler(this.BtExitClick);
            // 
            // ReportViewRp
            // 
            this.ReportViewRp.Location = new System.Drawing.Point(3, 3);
            this.ReportViewRp.Margin = new System.Windows.Forms.Padding(0);
            this.ReportViewRp.Name = "ReportViewRp";
            this.ReportViewRp.Size = new System.Drawing.Size(900, 730);
            this.ReportViewRp.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ReportViewA4);
            this.panel1.Location = new System.Drawing.Point(0, 13);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 760);
            this.panel1.TabIndex = 4;
            this.panel1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ReportViewRp);
            this.panel2.Location = new System.Drawing.Point(0, 9);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 760);
            this.panel2.TabIndex = 5;
            // 
            // btnCashUP
            // 
            this.btnCashUP.Location = new System.Drawing.Point(923, 410);
            this.btnCashUP.Name = "btnCashUP";
            this.btnCashUP.Size = new System.Drawing.Size(75, 45);
            this.btnCashUP.TabIndex = 17;
            this.btnCashUP.Text = "Count Cash";
            this.btnCashUP.UseVisualStyleBackColor = true;
            this.btnCashUP.Click += new System.EventHandler(this.btnCashUP_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnPrint.ForeColor = System.Drawing.Color.Gold;
            this.btnPrint.Location = new System.Drawing.Point(923, 490);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(10);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 49);
            this.btnPrint.TabIndex = 43;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // ReportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnCashUP);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimizeBox = false;
            this.Name = "ReportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ReportForm_Load);
            this.Shown += new System.EventHandler(this.ReportFormShown);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
