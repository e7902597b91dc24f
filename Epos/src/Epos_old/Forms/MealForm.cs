/*
 * Lets the user review and change the dish chosen for each part of a set meal, keep the order
 * records in step, and show the running total. InitDish must be called before the form is shown.
 * It loads a four-table DataSet from MealBiz.GetMealDetail, creates a missing order detail when
 * needed, and fills flpSuite with one MealControl per group. When a MealControl's text changes,
 * the choice is written back through MealBiz. A click opens the pizza or comment form, and either
 * event recalculates lbPrice. Confirm and Close end the dialog. Prev and Next scroll the panel
 * using the stored control heights.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using EposControl;

namespace Epos_old.Forms
{
    public class MealForm : Form
    {
        /// <summary>订单详细ID</summary>
        private int _orderDetailId;
        /// <summary>菜ID</summary>
        private int _dishId;

        /// <summary>
        /// Number of leading MealControls currently scrolled past; BtnPrevClick and BtnNextClick
        /// keep it between 0 and _maxIndex.
        /// </summary>
        private int _index;
        /// <summary>
        /// How many leading controls must be scrolled past before the remaining ones fit in the
        /// 670-pixel panel; 0 means no scrolling is needed.
        /// </summary>
        private int _maxIndex;
        /// <summary>
        /// Height of each MealControl in panel order; it is indexed alongside _index and _maxIndex
        /// to work out scroll distances.
        /// </summary>
        private readonly List<int> _mcHeight = new List<int>();

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbPrice;
        private FlowLayoutPanel flpSuite;

        public MealForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// セットメニューの初期化
        /// </summary>
        /// <param name="dishId">スイートID</param>
        /// <param name="isSuite">スイートの場合はtrue,cmbの場合はfalse</param>
        public void InitDish(int dishId, int orderDetailId, bool isSuite)
        {
            _dishId = dishId;
            _orderDetailId = orderDetailId;
            OrdersBean.TempDishId = 0;
            Common.ControlClear(flpSuite.Controls, true);

            // An id of 0 means no order detail exists yet, so a new one is inserted and its id is
            // kept. Close is shown only in this case, because BtnCloseClick deletes that record.
            if (_orderDetailId == 0)
            {
                btnClose.Visible = true;
                _orderDetailId = MealBiz.InsertMeal(_dishId, 1, isSuite);
            }
            else
            {
                btnClose.Visible = false;
            }

            _mcHeight.Clear();
            _index = _maxIndex = 0;


            using (var ds = MealBiz.GetMealDetail(_dishId, _orderDetailId, isSuite))
            {
                // Without exactly four tables and a name row in table 3, the dialog ends at once
                // with OK and the panel stays empty.
                if (ds == null || ds.Tables.Count != 4 || ds.Tables[3].Rows.Count == 0)
                {
                    DialogResult = DialogResult.OK;
                    return;
                }

                lbName.Text = ds.Tables[3].Rows[0][0].ToString();
                var height = 0;

                for (var i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Rows of table 0 are groups; table 1 holds each group's candidate dishes
                    // sorted by DisplayPosition, and table 2 holds the currently chosen row.
                    var dishVos = ds.Tables[1].Select("SuiteIndex=" + ds.Tables[0].Rows[i]["ID"], "DisplayPosition");
                    var dds = ds.Tables[2].Select("SuiteIndex=" + ds.Tables[0].Rows[i]["ID"]);

                    // A group with no chosen row is skipped, so it gets no control and no entry in
                    // _mcHeight.
                    if (dds.Length == 0)
                    {
                        continue;
                    }

                    var defPrice = 0M;
                    var sdList = new List<StSuiteDish>();
                    var selPrice = 0M;

                    for (var j = 0; j < dishVos.Length; j++)
                    {
                        var flg = dishVos[j]["DishID"].Equals(dds[0]["DishID"]);
                        var sd = new StSuiteDish
                        {
                            DishId = Convert.ToInt32(dishVos[j]["DishID"]),
                            IsPizza = dishVos[j]["Advanced"].Equals(5),
                            IsSelected = false,
                            Name = dishVos[j]["Name"].ToString(),
                            Price = Convert.ToDecimal(dishVos[j]["Price"]),
                            Vat = Convert.ToDecimal(dishVos[j]["Vat"]),
                            DishCode = dishVos[j]["Abbreviation"].ToString()
                        };

                        // Unselected candidates take their list price and VAT passed through
                        // MenuPriceUp (mode 1 for price, 2 for VAT). The selected one keeps the
                        // price and VAT stored on its order detail row, and its list price goes
                        // into selPrice.
                        if (!flg)
                        {
                            sd.IsSelected = false;
                            sd.Price = Convert.ToDecimal(dishVos[j]["Price"]);
                            sd.Vat = Convert.ToDecimal(dishVos[j]["Vat"]);
                            sd.Price = NewMenuDao.MenuPriceUp(sd.Price, 1);
                            sd.Vat = NewMenuDao.MenuPriceUp(sd.Vat, 2);
                        }
                        else
                        {
                            sd.IsSelected = true;
                            sd.Price = Convert.ToDecimal(dds[0]["Price"]);
                            sd.Vat = Convert.ToDecimal(dds[0]["Vat"]);
                            selPrice = Convert.ToDecimal(dishVos[j]["Price"]);
                        }

                        //言語設定
                        if (!LocalBean.Gc(87, "IntFlag").Equals(DBNull.Value) && dishVos[j]["NameLanguage1"].ToString().Trim() != dishVos[j]["NameLanguage2"].ToString().Trim())
                        {
                            switch (Convert.ToInt32(LocalBean.Gc(87, "IntFlag")))
                            {
                                case 1:
                                    sd.Name = dishVos[j]["NameLanguage1"].ToString();
                                    break;
                                case 2:
                                    sd.Name = dishVos[j]["NameLanguage2"].ToString();
                                    break;
                                case 3:
                                    sd.Name = dishVos[j]["NameLanguage1"].ToString();
                                    sd.Name2 = dishVos[j]["NameLanguage2"].ToString();
                                    break;
                            }
                        }
                        else
                        {
                            sd.Name = dishVos[j]["NameLanguage1"].ToString();
                        }

                        sdList.Add(sd);

                        // If several candidates are marked IsDefault, the last one's price wins;
                        // if none are, defPrice stays 0.
                        if (dishVos[j]["IsDefault"].Equals(true))
                        {
                            defPrice = Convert.ToDecimal(dishVos[j]["Price"]);
                        }
                    }

                    var mc = new MealControl(ds.Tables[0].Rows[i]["Name"].ToString(), Convert.ToInt32(dds[0]["OrderDetailId"]), defPrice, sdList)
                    {
                        SelectDefaultPrice = selPrice
                    };
                    mc.TextChanged += McTextChanged;
                    mc.Click += McClick;
                    flpSuite.Controls.Add(mc);
                    height += mc.Height;
                    _mcHeight.Add(mc.Height);
                }
                CountPrice();

                // With heights 300, 300 and 300, the total of 900 exceeds 670. Subtracting the
                // first height leaves 600, so _maxIndex becomes 1 and Down can advance once.
                if (height > 670)
                {
                    btnPrev.Visible = btnNext.Visible = true;

                    while (height > 670)
                    {
                        height -= _mcHeight[_maxIndex];
                        _maxIndex++;
                    }
                }
            }
        }

        private void McClick(object sender, EventArgs e)
        {
            var mc = sender as MealControl;
            if (mc == null)
            {
                return;
            }
            // Pizza dishes open the pizza form; others open the comment form with this meal's
            // order detail id.
            if (mc.IsPizza)
            {
                DelegateBiz.PizzaFormShow(this, mc.OrderDetailId, 0, true, false);
            }
            else
            {
                DelegateBiz.CommentFormShow(this, mc.OrderDetailId, 1, _orderDetailId);
            }
            // Any amount the opened form left in PizzaMealBean.Price is added to the control's
            // price. It is then reset to 0 so the next click does not add it again.
            mc.SetPrice(PizzaMealBean.Price + mc.Price);
            PizzaMealBean.Price = 0;
            CountPrice();
        }

        /// <summary>
        /// Sums Price over every MealControl in the panel and shows it with two decimals;
        /// BtnConfirmClick parses this text back.
        /// </summary>
        private void CountPrice()
        {
            var price = 0M;

            foreach (Control cl in flpSuite.Controls)
            {
                var mc = cl as MealControl;
                if (mc != null)
                {
                    price += mc.Price;
                }
            }

            lbPrice.Text = string.Format("{0:F2}", price);
        }

        /// <summary>
        /// MealControl文字列変更
        /// </summary>
        private void McTextChanged(object sender, EventArgs e)
        {
            var mc = sender as MealControl;
            if (mc == null)
            {
                return;
            }

            // Stores the new choice under this meal's order detail, passing Price * Vat as the VAT
            // amount, then marks the meal as edited.
            if (mc.IsPizza)
            {
                MealBiz.UpdateSuiteDetailPizza(_orderDetailId, mc.OrderDetailId, mc.DishId, mc.Price, mc.Price * mc.Vat);
            }
            else
            {
                MealBiz.UpdateSuiteDetail(_orderDetailId, mc.OrderDetailId, mc.DishId, mc.Price, mc.Price * mc.Vat);
            }

            DishBiz.SetDishEdited(_orderDetailId);
            CountPrice();
        }

        private void BtnConfirmClick(object sender, EventArgs e)
        {
            // The id is cleared before SendDish. The shown total is then passed to DisplayWrite,
            // and the dialog returns OK.
            _orderDetailId = 0;
            DelegateBiz.SendDish();
            DisplayControlBiz.DisplayWrite(1, Convert.ToDecimal(lbPrice.Text));
            DialogResult = DialogResult.OK;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            // Deletes the meal's order detail and returns No; this button is visible only when
            // InitDish inserted that record.
            DishBiz.DeleteDish(_orderDetailId);
            _orderDetailId = 0;
            DelegateBiz.SendDish();
            DialogResult = DialogResult.No;
        }

        private void BtnPrevClick(object sender, EventArgs e)
        {
            if (_index <= 0)
            {
                return;
            }

            _index--;
            // DisplayRectangle.Y is negative once the panel is scrolled, so scl starts as the
            // current offset. Subtracting the heights of the first _index controls gives the
            // distance back to the target. For example, with 300 scrolled and _index dropping to
            // 0, scl is 300, giving 60 calls.
            var scl = flpSuite.DisplayRectangle.Y * -1;

            for (var i = 0; i < _index; i++)
            {
                scl -= _mcHeight[i];
            }

            // Each PageChange call moves the panel about 5 pixels, so the distance is divided by 5
            // and any remainder is dropped.
            var time = scl / 5;
            for (var i = 0; i < time; i++)
            {
                Common.PageChange(flpSuite.Handle, 0);
            }
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            if (_maxIndex == 0)
            {
                return;
            }

            if (_index >= _maxIndex)
            {
                return;
            }

            _index++;
            // Scrolls down by the height of the control just passed, one call per 5 pixels; a
            // height of 302 gives 60 calls.
            var time = _mcHeight[_index - 1] / 5;

            for (var i = 0; i < time; i++)
            {
                Common.PageChange(flpSuite.Handle, 1);
            }
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lbName = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.flpSuite = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(130)))), ((int)(((byte)(0)))));
            this.btnConfirm.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfirm.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnConfirm.Location = new System.Drawing.Point(736, 5);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(108, 58);
            this.btnConfirm.TabIndex = 14;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.BtnConfirmClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnClose.Location = new System.Drawing.Point(887, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 58);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(910, 275);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(71, 60);
            this.btnPrev.TabIndex = 15;
            this.btnPrev.Text = "UP";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtnPrevClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(910, 475);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(71, 60);
            this.btnNext.TabIndex = 16;
            this.btnNext.Text = "Down";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextClick);
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("Arial", 15F);
            this.lbName.Location = new System.Drawing.Point(286, 20);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(99, 23);
            this.lbName.TabIndex = 18;
            this.lbName.Text = "DishName";
            // 
            // lbPrice
            // 
            this.lbPrice.AutoSize = true;
            this.lbPrice.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPrice.Location = new System.Drawing.Point(535, 20);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(49, 23);
            this.lbPrice.TabIndex = 17;
            this.lbPrice.Text = "0.00";
            // 
            // flpSuite
            // 
            this.flpSuite.AutoScroll = true;
            this.flpSuite.Location = new System.Drawing.Point(12, 77);
            this.flpSuite.Name = "flpSuite";
            this.flpSuite.Size = new System.Drawing.Size(892, 670);
            this.flpSuite.TabIndex = 19;
            // 
            // MealForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1018, 762);
            this.ControlBox = false;
            this.Controls.Add(this.flpSuite);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MealForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
