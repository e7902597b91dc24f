using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos_Resource;

namespace Table.Forms
{
    /// <summary>
    /// 区域设置：添加、修改、删除区域及其背景图
    /// </summary>
    public partial class AreaSet : Form
    {
        private int _areaId;
        private byte[] _bgImage;

        public AreaSet()
        {
            InitializeComponent();
            gbArea.Text = GetResource.GetNamebyKey("Areas");
            lbName.Text = GetResource.GetNamebyKey("Name");
            btnAdd.Text = GetResource.GetNamebyKey("Add");
            btnEdit.Text = GetResource.GetNamebyKey("Edit");
            btnDelete.Text = GetResource.GetNamebyKey("Del");
            btnClose.Text = GetResource.GetNamebyKey("Close");
            BindArea();
        }

        private void BindArea()
        {
            TableBiz.LoadConfig();
            Common.ControlClear(flpArea.Controls, true);
            foreach (DataRow dr in TableBean.DtArea.Rows)
            {
                Button btn = Common.BuildButton(dr["ID"].ToString(), dr["AreaName"].ToString(), 132, 60, AreaClick);
                if (dr["ID"].Equals(_areaId))
                {
                    btn.BackColor = Color.Red;
                }
                flpArea.Controls.Add(btn);
            }
        }

        private void AreaClick(object sender, EventArgs e)
        {
            _areaId = int.Parse(((Button)sender).Name);
            using (DataTable dt = TableBiz.GetAreaInfoById(_areaId))
            {
                if (dt.Rows.Count > 0)
                {
                    tbName.Text = dt.Rows[0]["AreaName"].ToString();
                    ShowImage(dt.Rows[0]["bgImage"] as byte[]);
                }
            }
            BindArea();
        }

        private void ShowImage(byte[] image)
        {
            _bgImage = image;
            pbImage.Image = image == null || image.Length == 0 ? null : Image.FromStream(new MemoryStream(image));
        }

        private void BtnImageClick(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog { Filter = @"Image|*.jpg;*.jpeg;*.png;*.bmp;*.gif" })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    ShowImage(File.ReadAllBytes(ofd.FileName));
                }
            }
        }

        /// <summary>
        /// 没有选背景图时用白色背景(桌台图按896*598绘制)
        /// </summary>
        private byte[] GetImage()
        {
            if (_bgImage != null)
            {
                return _bgImage;
            }
            using (var bp = new Bitmap(896, 598))
            using (var ms = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bp))
                {
                    g.Clear(Color.White);
                }
                bp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        private void BtnAddClick(object sender, EventArgs e)
        {
            if (tbName.Text.Trim().Length == 0)
            {
                return;
            }
            TableBiz.AddArea(tbName.Text.Trim(), GetImage());
            BindArea();
        }

        private void BtnEditClick(object sender, EventArgs e)
        {
            if (_areaId == 0 || tbName.Text.Trim().Length == 0)
            {
                return;
            }
            TableBiz.EditArea(tbName.Text.Trim(), GetImage(), _areaId);
            BindArea();
        }

        private void BtnDeleteClick(object sender, EventArgs e)
        {
            if (_areaId == 0)
            {
                return;
            }
            if (MessageBox.Show(@"Are you sure you want to delete this area?", @"Confirmation box", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            TableBiz.DeleteArea(_areaId);
            if (TableBean.AreaId == _areaId)
            {
                TableBean.AreaId = 0;
            }
            _areaId = 0;
            tbName.Text = "";
            ShowImage(null);
            BindArea();
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
