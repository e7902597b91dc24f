using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace EposControl
{
    public partial class SoftKeyBoard
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.n_button1 = new Button();
            this.n_button2 = new Button();
            this.n_button3 = new Button();
            this.n_button4 = new Button();
            this.n_button5 = new Button();
            this.n_button6 = new Button();
            this.n_button7 = new Button();
            this.n_button8 = new Button();
            this.n_button9 = new Button();
            this.n_bottun0 = new Button();
            this.n_bottonpoing = new Button();
            this.Key_bottonQ = new Button();
            this.Key_bottonW = new Button();
            this.Key_bottonE = new Button();
            this.Key_bottonR = new Button();
            this.Key_bottonT = new Button();
            this.Key_bottonY = new Button();
            this.Key_bottonU = new Button();
            this.Key_bottonI = new Button();
            this.Key_bottonO = new Button();
            this.Key_bottonP = new Button();
            this.Key_bottonA = new Button();
            this.Key_bottonS = new Button();
            this.Key_bottonD = new Button();
            this.Key_bottonF = new Button();
            this.Key_bottonG = new Button();
            this.Key_bottonH = new Button();
            this.Key_bottonJ = new Button();
            this.Key_bottonK = new Button();
            this.Key_bottonL = new Button();
            this.Key_bottonZ = new Button();
            this.Key_bottonX = new Button();
            this.Key_bottonC = new Button();
            this.Key_bottonV = new Button();
            this.Key_bottonB = new Button();
            this.Key_bottonN = new Button();
            this.Key_bottonM = new Button();
            this.button_shift = new Button();
            this.button_Space = new Button();
            this.Botton_Backspace = new Button();
            this.Clear_button = new Button();
            this.Left_button = new Button();
            this.Right_button = new Button();
            this.Delete_button = new Button();
            this.btnComma = new Button();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // n_button1
            // 
            this.n_button1.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.n_button1.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.n_button1.ForeColor = Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(191)))), ((int)(((byte)(138)))));
            this.n_button1.Location = new Point(714, 96);
            this.n_button1.Margin = new Padding(0);
            this.n_button1.Name = "n_button1";
            this.n_button1.Size = new Size(75, 48);
            this.n_button1.TabIndex = 0;
            this.n_button1.Text = "1";
            this.n_button1.UseVisualStyleBackColor = false;
            this.n_button1.Click += new EventHandler(this.KeyClick);
            // 
            // n_button2
            // 
            this.n_button2.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.n_button2.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.n_button2.ForeColor = Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(191)))), ((int)(((byte)(138)))));
            this.n_button2.Location = new Point(788, 96);
            this.n_button2.Margin = new Padding(0);
            this.n_button2.Name = "n_button2";
            this.n_button2.Size = new Size(75, 48);
            this.n_button2.TabIndex = 1;
            this.n_button2.Text = "2";
            this.n_button2.UseVisualStyleBackColor = false;
            this.n_button2.Click += new EventHandler(this.KeyClick);
            // 
            // n_button3
            // 
            this.n_button3.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.n_button3.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.n_button3.ForeColor = Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(191)))), ((int)(((byte)(138)))));
            this.n_button3.Location = new Point(862, 96);
            this.n_button3.Margin = new Padding(0);
            this.n_button3.Name = "n_button3";
            this.n_button3.Size = new Size(75, 48);
            this.n_button3.TabIndex = 2;
            this.n_button3.Text = "3";
            this.n_button3.UseVisualStyleBackColor = false;
            this.n_button3.Click += new EventHandler(this.KeyClick);
            // 
            // n_button4
            // 
            this.n_button4.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.n_button4.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.n_button4.ForeColor = Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(191)))), ((int)(((byte)(138)))));
            this.n_button4.Location = new Point(714, 48);
            this.n_button4.Margin = new Padding(0);
            this.n_button4.Name = "n_button4";
            this.n_button4.Size = new Size(75, 48);
            this.n_button4.TabIndex = 3;
            this.n_button4.Text = "4";
            this.n_button4.UseVisualStyleBackColor = false;
            this.n_button4.Click += new EventHandler(this.KeyClick);
            // 
            // n_button5
            // 
            this.n_button5.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.n_button5.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.n_button5.ForeColor = Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(191)))), ((int)(((byte)(138)))));
            this.n_button5.Location = new Point(788, 48);
            this.n_button5.Margin = new Padding(0);
            this.n_button5.Name = "n_button5";
            this.n_button5.Size = new Size(75, 48);
            this.n_button5.TabIndex = 4;
            this.n_button5.Text = "5";
            this.n_button5.UseVisualStyleBackColor = false;
            this.n_button5.Click += new EventHandler(this.KeyClick);
            // 
            // n_button6
            // 
            this.n_button6.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.n_button6.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.n_button6.ForeColor = Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(191)))), ((int)(((byte)(138)))));
            this.n_button6.Location = new Point(862, 48);
            this.n_button6.Margin = new Padding(0);
            this.n_button6.Name = "n_button6";
            this.n_button6.Size = new Size(75, 48);
            this.n_button6.TabIndex = 5;
            this.n_button6.Text = "6";
            this.n_button6.UseVisualStyleBackColor = false;
            this.n_button6.Click += new EventHandler(this.KeyClick);
            // 
            // n_button7
            // 
            this.n_button7.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.n_button7.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.n_button7.ForeColor = Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(191)))), ((int)(((byte)(138)))));
            this.n_button7.Location = new Point(714, 0);
            this.n_button7.Margin = new Padding(0);
            this.n_button7.Name = "n_button7";
            this.n_button7.Size = new Size(75, 48);
            this.n_button7.TabIndex = 6;
            this.n_button7.Text = "7";
            this.n_button7.UseVisualStyleBackColor = false;
            this.n_button7.Click += new EventHandler(this.KeyClick);
            // 
            // n_button8
            // 
            this.n_button8.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.n_button8.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.n_button8.ForeColor = Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(191)))), ((int)(((byte)(138)))));
            this.n_button8.Location = new Point(788, 0);
            this.n_button8.Margin = new Padding(0);
            this.n_button8.Name = "n_button8";
            this.n_button8.Size = new Size(75, 48);
            this.n_button8.TabIndex = 7;
            this.n_button8.Text = "8";
            this.n_button8.UseVisualStyleBackColor = false;
            this.n_button8.Click += new EventHandler(this.KeyClick);
            // 
            // n_button9
            // 
            this.n_button9.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.n_button9.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.n_button9.ForeColor = Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(191)))), ((int)(((byte)(138)))));
            this.n_button9.Location = new Point(862, 0);
            this.n_button9.Margin = new Padding(0);
            this.n_button9.Name = "n_button9";
            this.n_button9.Size = new Size(75, 48);
            this.n_button9.TabIndex = 8;
            this.n_button9.Text = "9";
            this.n_button9.UseVisualStyleBackColor = false;
            this.n_button9.Click += new EventHandler(this.KeyClick);
            // 
            // n_bottun0
            // 
            this.n_bottun0.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.n_bottun0.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.n_bottun0.ForeColor = Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(191)))), ((int)(((byte)(138)))));
            this.n_bottun0.Location = new Point(714, 144);
            this.n_bottun0.Margin = new Padding(0);
            this.n_bottun0.Name = "n_bottun0";
            this.n_bottun0.Size = new Size(148, 48);
            this.n_bottun0.TabIndex = 10;
            this.n_bottun0.Text = "0";
            this.n_bottun0.UseVisualStyleBackColor = false;
            this.n_bottun0.Click += new EventHandler(this.KeyClick);
            // 
            // n_bottonpoing
            // 
            this.n_bottonpoing.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.n_bottonpoing.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.n_bottonpoing.ForeColor = Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(191)))), ((int)(((byte)(138)))));
            this.n_bottonpoing.Location = new Point(862, 144);
            this.n_bottonpoing.Margin = new Padding(0);
            this.n_bottonpoing.Name = "n_bottonpoing";
            this.n_bottonpoing.Size = new Size(75, 48);
            this.n_bottonpoing.TabIndex = 9;
            this.n_bottonpoing.Text = ".";
            this.n_bottonpoing.UseVisualStyleBackColor = false;
            this.n_bottonpoing.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonQ
            // 
            this.Key_bottonQ.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonQ.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonQ.ForeColor = Color.White;
            this.Key_bottonQ.Location = new Point(0, 0);
            this.Key_bottonQ.Margin = new Padding(0);
            this.Key_bottonQ.Name = "Key_bottonQ";
            this.Key_bottonQ.Size = new Size(65, 48);
            this.Key_bottonQ.TabIndex = 2;
            this.Key_bottonQ.Text = "Q";
            this.Key_bottonQ.UseVisualStyleBackColor = false;
            this.Key_bottonQ.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonW
            // 
            this.Key_bottonW.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonW.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonW.ForeColor = Color.White;
            this.Key_bottonW.Location = new Point(65, 0);
            this.Key_bottonW.Margin = new Padding(0);
            this.Key_bottonW.Name = "Key_bottonW";
            this.Key_bottonW.Size = new Size(65, 48);
            this.Key_bottonW.TabIndex = 3;
            this.Key_bottonW.Text = "W";
            this.Key_bottonW.UseVisualStyleBackColor = false;
            this.Key_bottonW.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonE
            // 
            this.Key_bottonE.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonE.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonE.ForeColor = Color.White;
            this.Key_bottonE.Location = new Point(130, 0);
            this.Key_bottonE.Margin = new Padding(0);
            this.Key_bottonE.Name = "Key_bottonE";
            this.Key_bottonE.Size = new Size(65, 48);
            this.Key_bottonE.TabIndex = 4;
            this.Key_bottonE.Text = "E";
            this.Key_bottonE.UseVisualStyleBackColor = false;
            this.Key_bottonE.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonR
            // 
            this.Key_bottonR.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonR.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonR.ForeColor = Color.White;
            this.Key_bottonR.Location = new Point(195, 0);
            this.Key_bottonR.Margin = new Padding(0);
            this.Key_bottonR.Name = "Key_bottonR";
            this.Key_bottonR.Size = new Size(65, 48);
            this.Key_bottonR.TabIndex = 5;
            this.Key_bottonR.Text = "R";
            this.Key_bottonR.UseVisualStyleBackColor = false;
            this.Key_bottonR.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonT
            // 
            this.Key_bottonT.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonT.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonT.ForeColor = Color.White;
            this.Key_bottonT.Location = new Point(260, 0);
            this.Key_bottonT.Margin = new Padding(0);
            this.Key_bottonT.Name = "Key_bottonT";
            this.Key_bottonT.Size = new Size(65, 48);
            this.Key_bottonT.TabIndex = 6;
            this.Key_bottonT.Text = "T";
            this.Key_bottonT.UseVisualStyleBackColor = false;
            this.Key_bottonT.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonY
            // 
            this.Key_bottonY.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonY.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonY.ForeColor = Color.White;
            this.Key_bottonY.Location = new Point(325, 0);
            this.Key_bottonY.Margin = new Padding(0);
            this.Key_bottonY.Name = "Key_bottonY";
            this.Key_bottonY.Size = new Size(65, 48);
            this.Key_bottonY.TabIndex = 7;
            this.Key_bottonY.Text = "Y";
            this.Key_bottonY.UseVisualStyleBackColor = false;
            this.Key_bottonY.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonU
            // 
            this.Key_bottonU.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonU.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonU.ForeColor = Color.White;
            this.Key_bottonU.Location = new Point(390, 0);
            this.Key_bottonU.Margin = new Padding(0);
            this.Key_bottonU.Name = "Key_bottonU";
            this.Key_bottonU.Size = new Size(65, 48);
            this.Key_bottonU.TabIndex = 8;
            this.Key_bottonU.Text = "U";
            this.Key_bottonU.UseVisualStyleBackColor = false;
            this.Key_bottonU.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonI
            // 
            this.Key_bottonI.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonI.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonI.ForeColor = Color.White;
            this.Key_bottonI.Location = new Point(455, 0);
            this.Key_bottonI.Margin = new Padding(0);
            this.Key_bottonI.Name = "Key_bottonI";
            this.Key_bottonI.Size = new Size(65, 48);
            this.Key_bottonI.TabIndex = 9;
            this.Key_bottonI.Text = "I";
            this.Key_bottonI.UseVisualStyleBackColor = false;
            this.Key_bottonI.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonO
            // 
            this.Key_bottonO.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonO.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonO.ForeColor = Color.White;
            this.Key_bottonO.Location = new Point(520, 0);
            this.Key_bottonO.Margin = new Padding(0);
            this.Key_bottonO.Name = "Key_bottonO";
            this.Key_bottonO.Size = new Size(65, 48);
            this.Key_bottonO.TabIndex = 10;
            this.Key_bottonO.Text = "O";
            this.Key_bottonO.UseVisualStyleBackColor = false;
            this.Key_bottonO.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonP
            // 
            this.Key_bottonP.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonP.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonP.ForeColor = Color.White;
            this.Key_bottonP.Location = new Point(585, 0);
            this.Key_bottonP.Margin = new Padding(0);
            this.Key_bottonP.Name = "Key_bottonP";
            this.Key_bottonP.Size = new Size(65, 48);
            this.Key_bottonP.TabIndex = 11;
            this.Key_bottonP.Text = "P";
            this.Key_bottonP.UseVisualStyleBackColor = false;
            this.Key_bottonP.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonA
            // 
            this.Key_bottonA.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonA.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonA.ForeColor = Color.White;
            this.Key_bottonA.Location = new Point(35, 48);
            this.Key_bottonA.Margin = new Padding(0);
            this.Key_bottonA.Name = "Key_bottonA";
            this.Key_bottonA.Size = new Size(65, 48);
            this.Key_bottonA.TabIndex = 12;
            this.Key_bottonA.Text = "A";
            this.Key_bottonA.UseVisualStyleBackColor = false;
            this.Key_bottonA.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonS
            // 
            this.Key_bottonS.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonS.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonS.ForeColor = Color.White;
            this.Key_bottonS.Location = new Point(100, 48);
            this.Key_bottonS.Margin = new Padding(0);
            this.Key_bottonS.Name = "Key_bottonS";
            this.Key_bottonS.Size = new Size(65, 48);
            this.Key_bottonS.TabIndex = 13;
            this.Key_bottonS.Text = "S";
            this.Key_bottonS.UseVisualStyleBackColor = false;
            this.Key_bottonS.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonD
            // 
            this.Key_bottonD.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonD.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonD.ForeColor = Color.White;
            this.Key_bottonD.Location = new Point(165, 48);
            this.Key_bottonD.Margin = new Padding(0);
            this.Key_bottonD.Name = "Key_bottonD";
            this.Key_bottonD.Size = new Size(65, 48);
            this.Key_bottonD.TabIndex = 14;
            this.Key_bottonD.Text = "D";
            this.Key_bottonD.UseVisualStyleBackColor = false;
            this.Key_bottonD.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonF
            // 
            this.Key_bottonF.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonF.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonF.ForeColor = Color.White;
            this.Key_bottonF.Location = new Point(230, 48);
            this.Key_bottonF.Margin = new Padding(0);
            this.Key_bottonF.Name = "Key_bottonF";
            this.Key_bottonF.Size = new Size(65, 48);
            this.Key_bottonF.TabIndex = 15;
            this.Key_bottonF.Text = "F";
            this.Key_bottonF.UseVisualStyleBackColor = false;
            this.Key_bottonF.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonG
            // 
            this.Key_bottonG.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonG.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonG.ForeColor = Color.White;
            this.Key_bottonG.Location = new Point(295, 48);
            this.Key_bottonG.Margin = new Padding(0);
            this.Key_bottonG.Name = "Key_bottonG";
            this.Key_bottonG.Size = new Size(65, 48);
            this.Key_bottonG.TabIndex = 16;
            this.Key_bottonG.Text = "G";
            this.Key_bottonG.UseVisualStyleBackColor = false;
            this.Key_bottonG.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonH
            // 
            this.Key_bottonH.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonH.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonH.ForeColor = Color.White;
            this.Key_bottonH.Location = new Point(360, 48);
            this.Key_bottonH.Margin = new Padding(0);
            this.Key_bottonH.Name = "Key_bottonH";
            this.Key_bottonH.Size = new Size(65, 48);
            this.Key_bottonH.TabIndex = 17;
            this.Key_bottonH.Text = "H";
            this.Key_bottonH.UseVisualStyleBackColor = false;
            this.Key_bottonH.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonJ
            // 
            this.Key_bottonJ.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonJ.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonJ.ForeColor = Color.White;
            this.Key_bottonJ.Location = new Point(425, 48);
            this.Key_bottonJ.Margin = new Padding(0);
            this.Key_bottonJ.Name = "Key_bottonJ";
            this.Key_bottonJ.Size = new Size(65, 48);
            this.Key_bottonJ.TabIndex = 18;
            this.Key_bottonJ.Text = "J";
            this.Key_bottonJ.UseVisualStyleBackColor = false;
            this.Key_bottonJ.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonK
            // 
            this.Key_bottonK.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonK.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonK.ForeColor = Color.White;
            this.Key_bottonK.Location = new Point(490, 48);
            this.Key_bottonK.Margin = new Padding(0);
            this.Key_bottonK.Name = "Key_bottonK";
            this.Key_bottonK.Size = new Size(65, 48);
            this.Key_bottonK.TabIndex = 19;
            this.Key_bottonK.Text = "K";
            this.Key_bottonK.UseVisualStyleBackColor = false;
            this.Key_bottonK.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonL
            // 
            this.Key_bottonL.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonL.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonL.ForeColor = Color.White;
            this.Key_bottonL.Location = new Point(555, 48);
            this.Key_bottonL.Margin = new Padding(0);
            this.Key_bottonL.Name = "Key_bottonL";
            this.Key_bottonL.Size = new Size(65, 48);
            this.Key_bottonL.TabIndex = 20;
            this.Key_bottonL.Text = "L";
            this.Key_bottonL.UseVisualStyleBackColor = false;
            this.Key_bottonL.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonZ
            // 
            this.Key_bottonZ.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonZ.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonZ.ForeColor = Color.White;
            this.Key_bottonZ.Location = new Point(65, 96);
            this.Key_bottonZ.Margin = new Padding(0);
            this.Key_bottonZ.Name = "Key_bottonZ";
            this.Key_bottonZ.Size = new Size(65, 48);
            this.Key_bottonZ.TabIndex = 21;
            this.Key_bottonZ.Text = "Z";
            this.Key_bottonZ.UseVisualStyleBackColor = false;
            this.Key_bottonZ.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonX
            // 
            this.Key_bottonX.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonX.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonX.ForeColor = Color.White;
            this.Key_bottonX.Location = new Point(130, 96);
            this.Key_bottonX.Margin = new Padding(0);
            this.Key_bottonX.Name = "Key_bottonX";
            this.Key_bottonX.Size = new Size(65, 48);
            this.Key_bottonX.TabIndex = 22;
            this.Key_bottonX.Text = "X";
            this.Key_bottonX.UseVisualStyleBackColor = false;
            this.Key_bottonX.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonC
            // 
            this.Key_bottonC.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonC.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonC.ForeColor = Color.White;
            this.Key_bottonC.Location = new Point(195, 96);
            this.Key_bottonC.Margin = new Padding(0);
            this.Key_bottonC.Name = "Key_bottonC";
            this.Key_bottonC.Size = new Size(65, 48);
            this.Key_bottonC.TabIndex = 23;
            this.Key_bottonC.Text = "C";
            this.Key_bottonC.UseVisualStyleBackColor = false;
            this.Key_bottonC.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonV
            // 
            this.Key_bottonV.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonV.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonV.ForeColor = Color.White;
            this.Key_bottonV.Location = new Point(260, 96);
            this.Key_bottonV.Margin = new Padding(0);
            this.Key_bottonV.Name = "Key_bottonV";
            this.Key_bottonV.Size = new Size(65, 48);
            this.Key_bottonV.TabIndex = 24;
            this.Key_bottonV.Text = "V";
            this.Key_bottonV.UseVisualStyleBackColor = false;
            this.Key_bottonV.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonB
            // 
            this.Key_bottonB.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonB.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonB.ForeColor = Color.White;
            this.Key_bottonB.Location = new Point(325, 96);
            this.Key_bottonB.Margin = new Padding(0);
            this.Key_bottonB.Name = "Key_bottonB";
            this.Key_bottonB.Size = new Size(65, 48);
            this.Key_bottonB.TabIndex = 25;
            this.Key_bottonB.Text = "B";
            this.Key_bottonB.UseVisualStyleBackColor = false;
            this.Key_bottonB.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonN
            // 
            this.Key_bottonN.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonN.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonN.ForeColor = Color.White;
            this.Key_bottonN.Location = new Point(390, 96);
            this.Key_bottonN.Margin = new Padding(0);
            this.Key_bottonN.Name = "Key_bottonN";
            this.Key_bottonN.Size = new Size(65, 48);
            this.Key_bottonN.TabIndex = 26;
            this.Key_bottonN.Text = "N";
            this.Key_bottonN.UseVisualStyleBackColor = false;
            this.Key_bottonN.Click += new EventHandler(this.KeyClick);
            // 
            // Key_bottonM
            // 
            this.Key_bottonM.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Key_bottonM.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Key_bottonM.ForeColor = Color.White;
            this.Key_bottonM.Location = new Point(455, 96);
            this.Key_bottonM.Margin = new Padding(0);
            this.Key_bottonM.Name = "Key_bottonM";
            this.Key_bottonM.Size = new Size(65, 48);
            this.Key_bottonM.TabIndex = 27;
            this.Key_bottonM.Text = "M";
            this.Key_bottonM.UseVisualStyleBackColor = false;
            this.Key_bottonM.Click += new EventHandler(this.KeyClick);
            // 
            // button_shift
            // 
            this.button_shift.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.button_shift.Font = new Font("Arial", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button_shift.ForeColor = Color.White;
            this.button_shift.Location = new Point(585, 96);
            this.button_shift.Margin = new Padding(0);
            this.button_shift.Name = "button_shift";
            this.button_shift.Size = new Size(130, 48);
            this.button_shift.TabIndex = 28;
            this.button_shift.Text = "Shift";
            this.button_shift.UseVisualStyleBackColor = false;
            this.button_shift.Click += new EventHandler(this.ButtonShiftClick);
            // 
            // button_Space
            // 
            this.button_Space.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.button_Space.Font = new Font("黑体", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button_Space.ForeColor = Color.White;
            this.button_Space.Location = new Point(196, 144);
            this.button_Space.Margin = new Padding(0);
            this.button_Space.Name = "button_Space";
            this.button_Space.Size = new Size(359, 48);
            this.button_Space.TabIndex = 29;
            this.button_Space.Text = " ";
            this.button_Space.UseVisualStyleBackColor = false;
            this.button_Space.Click += new EventHandler(this.KeyClick);
            // 
            // Botton_Backspace
            // 
            this.Botton_Backspace.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Botton_Backspace.Font = new Font("Arial", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Botton_Backspace.ForeColor = Color.White;
            this.Botton_Backspace.Location = new Point(650, 0);
            this.Botton_Backspace.Margin = new Padding(0);
            this.Botton_Backspace.Name = "Botton_Backspace";
            this.Botton_Backspace.Size = new Size(65, 48);
            this.Botton_Backspace.TabIndex = 30;
            this.Botton_Backspace.Text = "←";
            this.Botton_Backspace.UseVisualStyleBackColor = false;
            this.Botton_Backspace.Click += new EventHandler(this.BottonBackspaceClick);
            // 
            // Clear_button
            // 
            this.Clear_button.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Clear_button.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Clear_button.ForeColor = Color.White;
            this.Clear_button.Location = new Point(109, 144);
            this.Clear_button.Margin = new Padding(0);
            this.Clear_button.Name = "Clear_button";
            this.Clear_button.Size = new Size(87, 48);
            this.Clear_button.TabIndex = 31;
            this.Clear_button.Text = "CLEAR";
            this.Clear_button.UseVisualStyleBackColor = false;
            this.Clear_button.Click += new EventHandler(this.ClearButtonClick);
            // 
            // Left_button
            // 
            this.Left_button.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Left_button.Font = new Font("Arial", 15F, FontStyle.Bold);
            this.Left_button.ForeColor = Color.White;
            this.Left_button.Location = new Point(555, 143);
            this.Left_button.Margin = new Padding(0);
            this.Left_button.Name = "Left_button";
            this.Left_button.Size = new Size(80, 48);
            this.Left_button.TabIndex = 33;
            this.Left_button.Text = "Left";
            this.Left_button.UseVisualStyleBackColor = false;
            this.Left_button.Click += new EventHandler(this.LeftButtonClick);
            // 
            // Right_button
            // 
            this.Right_button.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Right_button.Font = new Font("Arial", 15F, FontStyle.Bold);
            this.Right_button.ForeColor = Color.White;
            this.Right_button.Location = new Point(635, 143);
            this.Right_button.Margin = new Padding(0);
            this.Right_button.Name = "Right_button";
            this.Right_button.Size = new Size(80, 48);
            this.Right_button.TabIndex = 34;
            this.Right_button.Text = "Right";
            this.Right_button.UseVisualStyleBackColor = false;
            this.Right_button.Click += new EventHandler(this.RightButtonClick);
            // 
            // Delete_button
            // 
            this.Delete_button.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.Delete_button.Font = new Font("Arial", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.Delete_button.ForeColor = Color.White;
            this.Delete_button.Location = new Point(620, 48);
            this.Delete_button.Margin = new Padding(0);
            this.Delete_button.Name = "Delete_button";
            this.Delete_button.Size = new Size(95, 48);
            this.Delete_button.TabIndex = 35;
            this.Delete_button.Text = "Del";
            this.Delete_button.UseVisualStyleBackColor = false;
            this.Delete_button.Click += new EventHandler(this.DeleteButtonClick);
            // 
            // btnComma
            // 
            this.btnComma.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.btnComma.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnComma.ForeColor = Color.White;
            this.btnComma.Location = new Point(520, 96);
            this.btnComma.Margin = new Padding(0);
            this.btnComma.Name = "btnComma";
            this.btnComma.Size = new Size(65, 48);
            this.btnComma.TabIndex = 36;
            this.btnComma.Text = ",";
            this.btnComma.UseVisualStyleBackColor = false;
            this.btnComma.Click += new EventHandler(this.KeyClick);
            // 
            // button1
            // 
            this.button1.BackColor = Color.FromArgb(((int)(((byte)(130)))), ((int)(((byte)(130)))), ((int)(((byte)(130)))));
            this.button1.Font = new Font("Arial", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(44, 144);
            this.button1.Margin = new Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new Size(65, 48);
            this.button1.TabIndex = 37;
            this.button1.Text = "@";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.KeyClick);
            // 
            // SoftKeyBoard
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnComma);
            this.Controls.Add(this.n_button1);
            this.Controls.Add(this.n_button2);
            this.Controls.Add(this.Delete_button);
            this.Controls.Add(this.n_button3);
            this.Controls.Add(this.Right_button);
            this.Controls.Add(this.n_button4);
            this.Controls.Add(this.Left_button);
            this.Controls.Add(this.n_button5);
            this.Controls.Add(this.Clear_button);
            this.Controls.Add(this.n_button6);
            this.Controls.Add(this.Botton_Backspace);
            this.Controls.Add(this.n_button7);
            this.Controls.Add(this.button_Space);
            this.Controls.Add(this.n_button8);
            this.Controls.Add(this.button_shift);
            this.Controls.Add(this.n_button9);
            this.Controls.Add(this.Key_bottonM);
            this.Controls.Add(this.n_bottun0);
            this.Controls.Add(this.Key_bottonN);
            this.Controls.Add(this.n_bottonpoing);
            this.Controls.Add(this.Key_bottonB);
            this.Controls.Add(this.Key_bottonV);
            this.Controls.Add(this.Key_bottonC);
            this.Controls.Add(this.Key_bottonX);
            this.Controls.Add(this.Key_bottonZ);
            this.Controls.Add(this.Key_bottonL);
            this.Controls.Add(this.Key_bottonK);
            this.Controls.Add(this.Key_bottonJ);
            this.Controls.Add(this.Key_bottonH);
            this.Controls.Add(this.Key_bottonG);
            this.Controls.Add(this.Key_bottonF);
            this.Controls.Add(this.Key_bottonD);
            this.Controls.Add(this.Key_bottonS);
            this.Controls.Add(this.Key_bottonA);
            this.Controls.Add(this.Key_bottonP);
            this.Controls.Add(this.Key_bottonO);
            this.Controls.Add(this.Key_bottonI);
            this.Controls.Add(this.Key_bottonU);
            this.Controls.Add(this.Key_bottonY);
            this.Controls.Add(this.Key_bottonT);
            this.Controls.Add(this.Key_bottonR);
            this.Controls.Add(this.Key_bottonE);
            this.Controls.Add(this.Key_bottonW);
            this.Controls.Add(this.Key_bottonQ);
            this.MinimumSize = new Size(700, 150);
            this.Name = "SoftKeyBoard";
            this.Size = new Size(940, 195);
            this.SizeChanged += new EventHandler(this.SoftKeyBoardSizeChanged);
            this.ResumeLayout(false);
        }

        #endregion

        private Button n_button1;
        private Button n_button2;
        private Button n_button3;
        private Button n_button4;
        private Button n_button5;
        private Button n_button6;
        private Button n_button7;
        private Button n_button8;
        private Button n_button9;
        private Button n_bottun0;
        private Button n_bottonpoing;
        private Button Key_bottonQ;
        private Button Key_bottonW;
        private Button Key_bottonE;
        private Button Key_bottonR;
        private Button Key_bottonT;
        private Button Key_bottonY;
        private Button Key_bottonU;
        private Button Key_bottonI;
        private Button Key_bottonO;
        private Button Key_bottonP;
        private Button Key_bottonA;
        private Button Key_bottonS;
        private Button Key_bottonD;
        private Button Key_bottonF;
        private Button Key_bottonG;
        private Button Key_bottonH;
        private Button Key_bottonJ;
        private Button Key_bottonK;
        private Button Key_bottonL;
        private Button Key_bottonZ;
        private Button Key_bottonX;
        private Button Key_bottonC;
        private Button Key_bottonV;
        private Button Key_bottonB;
        private Button Key_bottonN;
        private Button Key_bottonM;
        private Button button_shift;
        private Button button_Space;
        private Button Botton_Backspace;
        private Button Clear_button;
        private Button Left_button;
        private Button Right_button;
        private Button Delete_button;
        private Button btnComma;
        private Button button1;
    }
}
