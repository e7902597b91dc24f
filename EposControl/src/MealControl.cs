using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EposControl
{
    /// <summary>
    /// 套餐的一组可选菜：点击其他菜改为选中该菜(TextChanged)，再点击已选中的菜编辑该菜(Click)
    /// </summary>
    public partial class MealControl : UserControl
    {
        private const int ButtonWidth = 150;
        private const int ButtonHeight = 60;
        private readonly decimal _defaultPrice;
        private readonly List<StSuiteDish> _dishList;
        private Button _selected;

        public MealControl(string name, int orderDetailId, decimal defaultPrice, List<StSuiteDish> dishList)
        {
            InitializeComponent();
            lbName.Text = name;
            OrderDetailId = orderDetailId;
            _defaultPrice = defaultPrice;
            _dishList = dishList;
            for (int i = 0; i < dishList.Count; i++)
            {
                var btn = new Button
                {
                    Size = new Size(ButtonWidth, ButtonHeight),
                    Margin = new Padding(3),
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("Arial", 10F),
                    Tag = i,
                    Text = DishText(dishList[i]),
                    UseVisualStyleBackColor = false
                };
                btn.Click += DishClick;
                flpDish.Controls.Add(btn);
                if (dishList[i].IsSelected)
                {
                    SelectDish(btn);
                    Price = dishList[i].Price;
                }
            }
            int perRow = Math.Max(1, flpDish.Width / (ButtonWidth + 6));
            flpDish.Height = (dishList.Count + perRow - 1) / perRow * (ButtonHeight + 6);
            Height = flpDish.Bottom;
        }

        /// <summary>
        /// 选中菜的菜单价格
        /// </summary>
        public decimal SelectDefaultPrice { get; set; }

        public int OrderDetailId { get; private set; }

        public int DishId { get; private set; }

        public bool IsPizza { get; private set; }

        public decimal Price { get; private set; }

        public decimal Vat { get; private set; }

        public void SetPrice(decimal price)
        {
            if (Price == price)
            {
                return;
            }
            Price = price;
            OnTextChanged(EventArgs.Empty);
        }

        private string DishText(StSuiteDish dish)
        {
            string text = string.IsNullOrEmpty(dish.Name2) ? dish.Name : dish.Name + "\n" + dish.Name2;
            return dish.Price > _defaultPrice ? text + string.Format("\n+{0:F2}", dish.Price - _defaultPrice) : text;
        }

        private void SelectDish(Button btn)
        {
            if (_selected != null)
            {
                _selected.BackColor = Color.White;
                _selected.ForeColor = Color.Black;
            }
            _selected = btn;
            btn.BackColor = Color.FromArgb(24, 140, 73);
            btn.ForeColor = Color.White;
            StSuiteDish dish = _dishList[(int)btn.Tag];
            DishId = dish.DishId;
            IsPizza = dish.IsPizza;
            Vat = dish.Vat;
        }

        private void DishClick(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            if (btn == _selected)
            {
                OnClick(e);
                return;
            }
            SelectDish(btn);
            Price = _dishList[(int)btn.Tag].Price;
            OnTextChanged(e);
        }
    }
}
