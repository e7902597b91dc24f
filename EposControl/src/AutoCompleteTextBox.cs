using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EposControl.AutoTextBox;

namespace EposControl
{
    /// <summary>
    /// 带自动完成列表的文本框：调用方在TextChanged中按输入查询后填充Items并调用ShowList，选中一项后写入文本框
    /// </summary>
    public class AutoCompleteTextBox : STextBox
    {
        public enum EntryMode
        {
            Text,
            List
        }

        private const int MaxRows = 8;
        private readonly ListBox _list = new ListBox();
        private bool _selecting;

        public AutoCompleteTextBox()
        {
            Items = new List<AutoCompleteEntry>();
            PopupBorderStyle = BorderStyle.None;
            PopupOffset = new Point(12, 0);
            PopupSelectionBackColor = SystemColors.Highlight;
            PopupSelectionForeColor = SystemColors.HighlightText;
            PopupWidth = 300;
            _list.Visible = false;
            _list.TabStop = false;
            _list.DrawMode = DrawMode.OwnerDrawFixed;
            _list.DrawItem += ListDrawItem;
            _list.MouseClick += ListMouseClick;
        }

        /// <summary>
        /// 列表项
        /// </summary>
        public List<AutoCompleteEntry> Items { get; private set; }

        /// <summary>
        /// 是否允许弹出列表
        /// </summary>
        public bool TriggersEnabled { get; set; }

        /// <summary>
        /// 列表内容的种类(备注、地址、Email...)，匹配由调用方的查询完成
        /// </summary>
        public AutoCompleteKind AutoCompleteType { get; set; }

        public BorderStyle PopupBorderStyle { get; set; }

        public Point PopupOffset { get; set; }

        public Color PopupSelectionBackColor { get; set; }

        public Color PopupSelectionForeColor { get; set; }

        public int PopupWidth { get; set; }

        /// <summary>
        /// 在文本框下方弹出Items列表
        /// </summary>
        public void ShowList()
        {
            Form form = FindForm();
            if (!TriggersEnabled || _selecting || Items.Count == 0 || form == null)
            {
                HideList();
                return;
            }
            if (_list.Parent != form)
            {
                form.Controls.Add(_list);
            }
            _list.Font = Font;
            _list.ItemHeight = Font.Height + 6;
            _list.BorderStyle = PopupBorderStyle;
            _list.Items.Clear();
            _list.Items.AddRange(Items.ToArray());
            Point p = form.PointToClient(PointToScreen(new Point(0, Height)));
            _list.Location = new Point(p.X + PopupOffset.X, p.Y + PopupOffset.Y);
            _list.Width = PopupWidth;
            _list.Height = _list.ItemHeight * Math.Min(Items.Count, MaxRows) + (PopupBorderStyle == BorderStyle.None ? 0 : 4);
            _list.Visible = true;
            _list.BringToFront();
        }

        private void HideList()
        {
            _list.Visible = false;
        }

        private void SelectEntry(AutoCompleteEntry entry)
        {
            _selecting = true;
            Text = entry.Value;
            SelectionStart = Text.Length;
            _selecting = false;
            HideList();
            Focus();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!_selecting)
            {
                HideList();
            }
            base.OnTextChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (_list.Visible)
            {
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        _list.SelectedIndex = Math.Min(_list.SelectedIndex + 1, _list.Items.Count - 1);
                        e.Handled = true;
                        break;
                    case Keys.Up:
                        _list.SelectedIndex = Math.Max(_list.SelectedIndex - 1, 0);
                        e.Handled = true;
                        break;
                    case Keys.Enter:
                        if (_list.SelectedItem != null)
                        {
                            SelectEntry((AutoCompleteEntry)_list.SelectedItem);
                            e.Handled = e.SuppressKeyPress = true;
                        }
                        break;
                    case Keys.Escape:
                        HideList();
                        e.Handled = true;
                        break;
                }
            }
            base.OnKeyDown(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (!_list.Focused)
            {
                HideList();
            }
            base.OnLeave(e);
        }

        private void ListMouseClick(object sender, MouseEventArgs e)
        {
            int index = _list.IndexFromPoint(e.Location);
            if (index >= 0)
            {
                SelectEntry((AutoCompleteEntry)_list.Items[index]);
            }
        }

        private void ListDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (var back = new SolidBrush(selected ? PopupSelectionBackColor : _list.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, _list.Items[e.Index].ToString(), e.Font, e.Bounds,
                                  selected ? PopupSelectionForeColor : _list.ForeColor,
                                  TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>
    /// AutoCompleteTextBox.AutoCompleteType的取值：各窗体用不同的枚举或数字(0:普通/备注, 1:地址/列表)赋值
    /// </summary>
    public struct AutoCompleteKind
    {
        public AutoCompleteKind(int value) : this()
        {
            Value = value;
        }

        public int Value { get; private set; }

        public static implicit operator AutoCompleteKind(int value)
        {
            return new AutoCompleteKind(value);
        }

        public static implicit operator AutoCompleteKind(AutoTextBox.AutoCompleteType value)
        {
            return new AutoCompleteKind((int)value);
        }

        public static implicit operator AutoCompleteKind(AutoCompleteStringType value)
        {
            return new AutoCompleteKind((int)value);
        }

        public static implicit operator AutoCompleteKind(AutoCompleteTextSource value)
        {
            return new AutoCompleteKind((int)value);
        }

        public static implicit operator AutoCompleteKind(AutoCompleteTextBox.EntryMode value)
        {
            return new AutoCompleteKind((int)value);
        }
    }

    public enum AutoCompleteStringType
    {
        Normal,
        Address,
        Contains
    }

    public enum AutoCompleteTextSource
    {
        AutoList = 1
    }
}
