using System.Windows.Forms;

namespace EposControl
{
    partial class TableDishControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flpSeat = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTableSeat = new System.Windows.Forms.Button();
            this.flpDish = new System.Windows.Forms.FlowLayoutPanel();
            this.btn1 = new EposControl.ComboButton();
            this.btn2 = new EposControl.ComboButton();
            this.btn3 = new EposControl.ComboButton();
            this.btn4 = new EposControl.ComboButton();
            this.btn5 = new EposControl.ComboButton();
            this.btn6 = new EposControl.ComboButton();
            this.gbSeatDish = new System.Windows.Forms.GroupBox();
            this.lblPriceTitle = new System.Windows.Forms.Label();
            this.lbSeatTotal = new System.Windows.Forms.Label();
            this.flpSeat.SuspendLayout();
            this.flpDish.SuspendLayout();
            this.gbSeatDish.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpSeat
            // 
            this.flpSeat.Controls.Add(this.btnTableSeat);
            this.flpSeat.Location = new System.Drawing.Point(6, 10);
            this.flpSeat.Name = "flpSeat";
            this.flpSeat.Size = new System.Drawing.Size(138, 51);
            this.flpSeat.TabIndex = 2;
            // 
            // btnTableSeat
            // 
            this.btnTableSeat.Location = new System.Drawing.Point(3, 3);
            this.btnTableSeat.Name = "btnTableSeat";
            this.btnTableSeat.Size = new System.Drawing.Size(133, 45);
            this.btnTableSeat.TabIndex = 0;
            this.btnTableSeat.Text = "TableName";
            this.btnTableSeat.UseVisualStyleBackColor = true;
            this.btnTableSeat.Click += new System.EventHandler(this.BtnTableSeatClick);
            // 
            // flpDish
            // 
            this.flpDish.AutoScroll = true;
            this.flpDish.Controls.Add(this.btn1);
            this.flpDish.Controls.Add(this.btn2);
            this.flpDish.Controls.Add(this.btn3);
            this.flpDish.Controls.Add(this.btn4);
            this.flpDish.Controls.Add(this.btn5);
            this.flpDish.Controls.Add(this.btn6);
            this.flpDish.Location = new System.Drawing.Point(6, 57);
            this.flpDish.Name = "flpDish";
            this.flpDish.Size = new System.Drawing.Size(579, 124);
            this.flpDish.TabIndex = 1;
            // 
            // btn1
            // 
            this.btn1.BlText = "";
            this.btn1.BrText = "";
            this.btn1.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn1.CenterText = "";
            this.btn1.Location = new System.Drawing.Point(3, 3);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(180, 53);
            this.btn1.TabIndex = 0;
            this.btn1.TopText = "";
            this.btn1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnDishMouseClick);
            // 
            // btn2
            // 
            this.btn2.BlText = "";
            this.btn2.BrText = "";
            this.btn2.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn2.CenterText = "";
            this.btn2.Location = new System.Drawing.Point(189, 3);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(180, 53);
            this.btn2.TabIndex = 0;
            this.btn2.TopText = "";
            this.btn2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnDishMouseClick);
            // 
            // btn3
            // 
            this.btn3.BlText = "";
            this.btn3.BrText = "";
            this.btn3.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn3.CenterText = "";
            this.btn3.Location = new System.Drawing.Point(375, 3);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(180, 53);
            this.btn3.TabIndex = 0;
            this.btn3.TopText = "";
            this.btn3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnDishMouseClick);
            // 
            // btn4
            // 
            this.btn4.BlText = "";
            this.btn4.BrText = "";
            this.btn4.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn4.CenterText = "";
            this.btn4.Location = new System.Drawing.Point(3, 62);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(180, 53);
            this.btn4.TabIndex = 0;
            this.btn4.TopText = "";
            this.btn4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnDishMouseClick);
            // 
            // btn5
            // 
            this.btn5.BlText = "";
            this.btn5.BrText = "";
            this.btn5.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn5.CenterText = "";
            this.btn5.Location = new System.Drawing.Point(189, 62);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(180, 53);
            this.btn5.TabIndex = 0;
            this.btn5.TopText = "";
            this.btn5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnDishMouseClick);
            // 
            // btn6
            // 
            this.btn6.BlText = "";
            this.btn6.BrText = "";
            this.btn6.ButtonColor = System.Drawing.SystemColors.Control;
            this.btn6.CenterText = "";
            this.btn6.Location = new System.Drawing.Point(375, 62);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(180, 53);
            this.btn6.TabIndex = 0;
            this.btn6.TopText = "";
            this.btn6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BtnDishMouseClick);
            // 
            // gbSeatDish
            // 
            this.gbSeatDish.Controls.Add(this.lblPriceTitle);
            this.gbSeatDish.Controls.Add(this.flpSeat);
            this.gbSeatDish.Controls.Add(this.lbSeatTotal);
            this.gbSeatDish.Controls.Add(this.flpDish);
            this.gbSeatDish.Font = new System.Drawing.Font("宋体", 12F);
            this.gbSeatDish.Location = new System.Drawing.Point(3, -6);
            this.gbSeatDish.Name = "gbSeatDish";
            this.gbSeatDish.Size = new System.Drawing.Size(589, 187);
            this.gbSeatDish.TabIndex = 1;
            this.gbSeatDish.TabStop = false;
            // 
            // lblPriceTitle
            // 
            this.lblPriceTitle.AutoSize = true;
            this.lblPriceTitle.Location = new System.Drawing.Point(166, 27);
            this.lblPriceTitle.Name = "lblPriceTitle";
            this.lblPriceTitle.Size = new System.Drawing.Size(80, 16);
            this.lblPriceTitle.TabIndex = 6;
            this.lblPriceTitle.Text = "SubTotal:";
            // 
            // lbSeatTotal
            // 
            this.lbSeatTotal.AutoSize = true;
            this.lbSeatTotal.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSeatTotal.Location = new System.Drawing.Point(252, 27);
            this.lbSeatTotal.Name = "lbSeatTotal";
            this.lbSeatTotal.Size = new System.Drawing.Size(44, 16);
            this.lbSeatTotal.TabIndex = 5;
            this.lbSeatTotal.Text = "0.00";
            // 
            // TableDishControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbSeatDish);
            this.Name = "TableDishControl";
            this.Size = new System.Drawing.Size(592, 184);
            this.flpSeat.ResumeLayout(false);
            this.flpDish.ResumeLayout(false);
            this.gbSeatDish.ResumeLayout(false);
            this.gbSeatDish.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private FlowLayoutPanel flpSeat;
        private FlowLayoutPanel flpDish;
        private GroupBox gbSeatDish;
        private Button btnTableSeat;
        private ComboButton btn1;
        private ComboButton btn2;
        private ComboButton btn3;
        private ComboButton btn4;
        private ComboButton btn5;
        private ComboButton btn6;
        private Label lblPriceTitle;
        private Label lbSeatTotal;
    }
}
