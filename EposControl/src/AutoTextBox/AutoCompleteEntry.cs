namespace EposControl.AutoTextBox
{
    /// <summary>
    /// 自动完成列表的一项：显示文本、匹配的字符串和选中后写入文本框的值
    /// </summary>
    public class AutoCompleteEntry
    {
        private string _value;

        public AutoCompleteEntry(string display, params string[] matchStrings)
        {
            Display = display;
            MatchStrings = matchStrings;
        }

        public string Display { get; private set; }

        public string[] MatchStrings { get; private set; }

        /// <summary>
        /// 选中后写入文本框的值，未设置时为显示文本
        /// </summary>
        public string Value
        {
            get { return _value ?? Display; }
            set { _value = value; }
        }

        public override string ToString()
        {
            return Display;
        }
    }

    public enum AutoCompleteType
    {
        Comment,
        Address,
        Contains,
        Email
    }
}
