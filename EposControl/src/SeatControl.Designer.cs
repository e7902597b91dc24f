using System.Windows.Forms;

namespace EposControl
{
    partial class SeatControl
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
            this.gbTable = new System.Windows.Forms.GroupBox();
            this.flpSelect = new System.Windows.Forms.FlowLayoutPanel();
            this.flpSeat = new System.Windows.Forms.FlowLayoutPanel();
            this.gbTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTable
            // 
            this.gbTable.Controls.Add(this.flpSelect);
            this.gbTable.Controls.Add(this.flpSeat);
            this.gbTable.Font = new System.Drawing.Font("宋体", 12F);
            this.gbTable.Location = new System.Drawing.Point(4, 4);
            this.gbTable.Name = "gbTable";
            this.gbTable.Size = new System.Drawing.Size(860, 132);
            this.gbTable.TabIndex = 0;
            this.gbTable.TabStop = false;
            // 
            // flpSelect
            // 
            this.flpSelect.Location = new System.Drawing.Point(6, 12);
            this.flpSelect.Name = "flpSelect";
            this.flpSelect.Size = new System.Drawing.Size(186, 55);
            this.flpSelect.TabIndex = 2;
            // 
            // flpSeat
            // 
            this.flpSeat.Location = new System.Drawing.Point(6, 68);
            this.flpSeat.Name = "flpSeat";
            this.flpSeat.Size = new System.Drawing.Size(848, 59);
            this.flpSeat.TabIndex = 1;
            // 
            // SeatControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbTable);
            this.Name = "SeatControl";
            this.Size = new System.Drawing.Size(870, 136);
            this.gbTable.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        #endregion
        private System.Windows.Forms.GroupBox gbTable;
        private FlowLayoutPanel flpSeat;
        private FlowLayoutPanel flpSelect;
    }
}
