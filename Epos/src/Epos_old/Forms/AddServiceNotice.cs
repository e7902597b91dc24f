/*
 * Shows a full-screen notice listing value-added service contracts that are near or past their end
 * date, with one renewal button for each contract. The constructor builds a label and button pair
 * for each entry below the title, and keeps the created controls so a later rebuild can remove
 * them. Clicking a renewal button runs a loading dialog and then rebuilds the list from
 * OrdersBean.AddServiceList. When nothing qualifies any more, or the return button is clicked,
 * DialogResult is set to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Model;

namespace Epos_old.Forms
{
	public class AddServiceNotice : Form
	{
		private List<AddServiceModel> _addServiceList = new List<AddServiceModel>();

		/// <summary>
		/// Controls created by BindNotice, kept so the next bind can remove them from the form
		/// before adding new rows.
		/// </summary>
		private List<Control> _noticeControls = new List<Control>();

		private IContainer components = null;

		private EposControl.LeftArea leftArea1;

		private Button bt_return;

		private Button btnRenewal;

		private Label lblTitle;

		public AddServiceNotice()
		{
			this.InitializeComponent();
		}

		public AddServiceNotice(List<AddServiceModel> list)
		{
			this.InitializeComponent();
			this._addServiceList = list;
			this.BindNotice(list);
		}

		private void BindNotice(List<AddServiceModel> list)
		{
			foreach (Control control in this._noticeControls)
			{
				base.Controls.Remove(control);
			}
			Point point = this.lblTitle.Location;
			// Rows start 60 pixels below the title, and each entry takes 120 pixels: the label at
			// the current Y and its button 60 lower.
			int num2 = point.Y + 60;
			foreach (AddServiceModel addServiceModel in list)
			{
				string text = "";
				// Whole days left, truncated toward zero: 3 days 20 hours gives 3, and an end time
				// 5 hours past gives 0, which counts as ended.
				int num3 = (addServiceModel.EndTime - DateTime.Now).Days;
				string text2;
				// Language type 2 picks the Chinese texts, and any other value picks English. More
				// than seven days left leaves the label text empty, but the row is still laid out.
				if (Epos_Resource.GetResource.LanguageType == 2)
				{
					text2 = "现在续约";
					if (0 < num3 && num3 <= 7)
					{
						text = "您店铺在联盟{UnionName}注册的增值业务还有{Day}天到期，请点击续约按钮重新续订增值业务".Replace("{Day}", num3.ToString()).Replace("{UnionName}", addServiceModel.UnName);
					}
					else if (num3 <= 0)
					{
						text = "您店铺在联盟{UnionName}注册的增值业务已经到期，请点击续约按钮重新续订增值业务".Replace("{UnionName}", addServiceModel.UnName);
					}
				}
				else
				{
					text2 = "Renewal now";
					if (0 < num3 && num3 <= 7)
					{
						text = "Your contract of added value service from {UnionName} is ending soon. Please click the button below to renew.".Replace("{Day}", num3.ToString()).Replace("{UnionName}", addServiceModel.UnName);
					}
					else if (num3 <= 0)
					{
						text = "Your contact of added value service from {UnionName} is ending. Please click the button below to renew. ".Replace("{UnionName}", addServiceModel.UnName);
					}
				}
				Label label = this.NewLablel(text, new Font("Arial", 12f, FontStyle.Regular), new Size(680, 60), new Point(300, num2));
				this._noticeControls.Add(label);
				num2 += 60;
				Button button = this.NewButton(text2, new Font("Arial", 12f, FontStyle.Bold), new Size(159, 33), new Point(568, num2));
				button.Name = "btn" + addServiceModel.UnId;
				this._noticeControls.Add(button);
				num2 += 60;
				button.Click += this.btnRenewal_Click;
				point = this.bt_return.Location;
				// Keeps the return button at least 100 pixels below the newest renewal button. For
				// example, a button at Y 626 moves the return button from 668 to 726.
				if (point.Y - button.Location.Y < 100)
				{
					this.bt_return.Top = button.Location.Y + 100;
				}
			}
		}

		private Label NewLablel(string text, Font font, Size size, Point location)
		{
			Label label = new Label
			{
				Text = text,
				AutoSize = false,
				Font = font,
				Size = size,
				TextAlign = ContentAlignment.MiddleLeft
			};
			base.Controls.Add(label);
			label.ForeColor = Color.FromArgb(68, 68, 68);
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.Location = location;
			return label;
		}

		private Button NewButton(string text, Font font, Size size, Point location)
		{
			Button button = new Button
			{
				Text = text,
				AutoSize = false,
				Font = font,
				Size = size,
				TextAlign = ContentAlignment.MiddleLeft
			};
			base.Controls.Add(button);
			button.ForeColor = Color.White;
			button.BackgroundImage = global::GUI.Properties.Resources.check_detail__no_text;
			button.BackgroundImageLayout = ImageLayout.Zoom;
			button.FlatStyle = FlatStyle.Flat;
			button.FlatAppearance.BorderSize = 0;
			button.Location = location;
			button.TextAlign = ContentAlignment.MiddleCenter;
			return button;
		}

		private void btnRenewal_Click(object sender, EventArgs e)
		{
			// The loading dialog is modal, so the refresh runs only after it closes.
			new LoadingForm("Download AddService", null).ShowDialog();
			this.RefreshForm();
		}

		/// <summary>
		/// Keeps entries whose Statu is non-zero and that have at most seven whole days left,
		/// expired ones included. An entry with 10 days left is dropped.
		/// </summary>
		private void RefreshForm()
		{
			List<AddServiceModel> list = new List<AddServiceModel>();
			foreach (AddServiceModel addServiceModel in OrdersBean.AddServiceList)
			{
				if (addServiceModel.Statu != 0 && (addServiceModel.EndTime - DateTime.Now).Days <= 7)
				{
					list.Add(addServiceModel);
				}
			}
			if (list.Count > 0)
			{
				this.BindNotice(list);
				return;
			}
			// With no entry left to show, the form ends with OK instead of rebuilding.
			base.DialogResult = DialogResult.OK;
		}

		private void bt_return_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The designer-placed btnRenewal is hidden, and renewal goes through the buttons that
		/// BindNotice creates.
		/// </summary>
		private void InitializeComponent()
		{
			this.leftArea1 = new EposControl.LeftArea();
			this.lblTitle = new System.Windows.Forms.Label();
			this.bt_return = new System.Windows.Forms.Button();
			this.btnRenewal = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.leftArea1.BackColor = System.Drawing.Color.FromArgb(141, 141, 141);
			this.leftArea1.Location = new System.Drawing.Point(3, 1);
			this.leftArea1.Margin = new System.Windows.Forms.Padding(4);
			this.leftArea1.Name = "leftArea1";
			this.leftArea1.Size = new System.Drawing.Size(333, 960);
			this.leftArea1.TabIndex = 0;
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Arial", 18f, System.Drawing.FontStyle.Bold);
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(231, 76, 60);
			this.lblTitle.Location = new System.Drawing.Point(816, 146);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(107, 35);
			this.lblTitle.TabIndex = 25;
			this.lblTitle.Text = "Notice";
			this.bt_return.BackColor = System.Drawing.Color.FromArgb(0, 171, 171, 171);
			this.bt_return.BackgroundImage = global::GUI.Properties.Resources.btnGreyBg_168_44;
			this.bt_return.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.bt_return.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bt_return.FlatAppearance.BorderSize = 0;
			this.bt_return.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bt_return.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
			this.bt_return.ForeColor = System.Drawing.Color.White;
			this.bt_return.Location = new System.Drawing.Point(757, 668);
			this.bt_return.Margin = new System.Windows.Forms.Padding(4);
			this.bt_return.Name = "bt_return";
			this.bt_return.Size = new System.Drawing.Size(224, 55);
			this.bt_return.TabIndex = 23;
			this.bt_return.Text = "Remind me later";
			this.bt_return.UseVisualStyleBackColor = false;
			this.bt_return.Click += new System.EventHandler(this.bt_return_Click);
			this.btnRenewal.BackColor = System.Drawing.Color.FromArgb(0, 39, 174, 97);
			this.btnRenewal.BackgroundImage = global::GUI.Properties.Resources.Pay_grreen;
			this.btnRenewal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnRenewal.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRenewal.FlatAppearance.BorderSize = 0;
			this.btnRenewal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRenewal.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
			this.btnRenewal.ForeColor = System.Drawing.Color.White;
			this.btnRenewal.Location = new System.Drawing.Point(757, 571);
			this.btnRenewal.Margin = new System.Windows.Forms.Padding(4);
			this.btnRenewal.Name = "btnRenewal";
			this.btnRenewal.Size = new System.Drawing.Size(224, 55);
			this.btnRenewal.TabIndex = 24;
			this.btnRenewal.Text = "现在续约";
			this.btnRenewal.UseVisualStyleBackColor = false;
			this.btnRenewal.Visible = false;
			this.btnRenewal.Click += new System.EventHandler(this.btnRenewal_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 15f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(193, 193, 193);
			base.ClientSize = new System.Drawing.Size(1357, 952);
			base.ControlBox = false;
			base.Controls.Add(this.lblTitle);
			base.Controls.Add(this.bt_return);
			base.Controls.Add(this.btnRenewal);
			base.Controls.Add(this.leftArea1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Margin = new System.Windows.Forms.Padding(4);
			base.Name = "AddServiceNotice";
			base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
