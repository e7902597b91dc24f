namespace EposControl
{
    partial class MealControl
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

        private void InitializeComponent()
        {
            this.lbName = new System.Windows.Forms.Label();
            this.flpDish = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbName.Location = new System.Drawing.Point(0, 0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(860, 30);
            this.lbName.TabIndex = 0;
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flpDish
            // 
            this.flpDish.Location = new System.Drawing.Point(0, 30);
            this.flpDish.Margin = new System.Windows.Forms.Padding(0);
            this.flpDish.Name = "flpDish";
            this.flpDish.Size = new System.Drawing.Size(860, 66);
            this.flpDish.TabIndex = 1;
            // 
            // MealControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpDish);
            this.Controls.Add(this.lbName);
            this.Name = "MealControl";
            this.Size = new System.Drawing.Size(860, 96);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.FlowLayoutPanel flpDish;
    }
}
