namespace EposControl
{
    partial class VoucherControl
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
            this.lbValueMsg = new System.Windows.Forms.Label();
            this.lbValue = new System.Windows.Forms.Label();
            this.lbValidityMsg = new System.Windows.Forms.Label();
            this.lbValidity = new System.Windows.Forms.Label();
            this.lbRef = new System.Windows.Forms.Label();
            this.lbReference = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbValueMsg
            // 
            this.lbValueMsg.AutoSize = true;
            this.lbValueMsg.Location = new System.Drawing.Point(10, 8);
            this.lbValueMsg.Name = "lbValueMsg";
            this.lbValueMsg.Size = new System.Drawing.Size(47, 17);
            this.lbValueMsg.TabIndex = 1;
            this.lbValueMsg.Text = "Value:";
            this.lbValueMsg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbValueMsg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbValueMsg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbValue
            // 
            this.lbValue.AutoSize = true;
            this.lbValue.Location = new System.Drawing.Point(150, 8);
            this.lbValue.Name = "lbValue";
            this.lbValue.Size = new System.Drawing.Size(36, 17);
            this.lbValue.TabIndex = 2;
            this.lbValue.Text = "2.00";
            this.lbValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbValue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbValidityMsg
            // 
            this.lbValidityMsg.AutoSize = true;
            this.lbValidityMsg.Location = new System.Drawing.Point(10, 30);
            this.lbValidityMsg.Name = "lbValidityMsg";
            this.lbValidityMsg.Size = new System.Drawing.Size(56, 17);
            this.lbValidityMsg.TabIndex = 3;
            this.lbValidityMsg.Text = "Validity:";
            this.lbValidityMsg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbValidityMsg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbValidityMsg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbValidity
            // 
            this.lbValidity.AutoSize = true;
            this.lbValidity.Location = new System.Drawing.Point(100, 30);
            this.lbValidity.Name = "lbValidity";
            this.lbValidity.Size = new System.Drawing.Size(82, 17);
            this.lbValidity.TabIndex = 4;
            this.lbValidity.Text = "1 Days Left";
            this.lbValidity.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbValidity.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbValidity.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbRef
            // 
            this.lbRef.AutoSize = true;
            this.lbRef.Location = new System.Drawing.Point(10, 52);
            this.lbRef.Name = "lbRef";
            this.lbRef.Size = new System.Drawing.Size(98, 17);
            this.lbRef.TabIndex = 5;
            this.lbRef.Text = "ReferenceID: ";
            this.lbRef.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbRef.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbRef.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // lbReference
            // 
            this.lbReference.AutoSize = true;
            this.lbReference.Location = new System.Drawing.Point(105, 52);
            this.lbReference.Name = "lbReference";
            this.lbReference.Size = new System.Drawing.Size(0, 17);
            this.lbReference.TabIndex = 6;
            this.lbReference.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            this.lbReference.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LbMouseDown);
            this.lbReference.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LbMouseUp);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Green;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(220, 75);
            this.button1.TabIndex = 0;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LbClick);
            // 
            // VoucherControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Green;
            this.Controls.Add(this.lbValidity);
            this.Controls.Add(this.lbReference);
            this.Controls.Add(this.lbRef);
            this.Controls.Add(this.lbValidityMsg);
            this.Controls.Add(this.lbValue);
            this.Controls.Add(this.lbValueMsg);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.ForeColor = System.Drawing.Color.Gold;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VoucherControl";
            this.Size = new System.Drawing.Size(220, 75);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbValueMsg;
        private System.Windows.Forms.Label lbValue;
        private System.Windows.Forms.Label lbValidityMsg;
        private System.Windows.Forms.Label lbValidity;
        private System.Windows.Forms.Label lbRef;
        private System.Windows.Forms.Label lbReference;
        private System.Windows.Forms.Button button1;
    }
}
