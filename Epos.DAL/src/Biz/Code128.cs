using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Epos.DAL.Biz
{
    /// <summary>
    /// One instance keeps its table until Dispose, so it can render many codes.
    /// </summary>
    public class Code128 : IDisposable
    {
        /// <summary>
        /// Lookup of all 107 symbols: ID is the symbol value 0–106, Code128C the digit pair or a
        /// control name, and BandCode the alternating bar/space widths in modules.
        /// </summary>
        private readonly DataTable _mCode128;
        private readonly Font _font = new Font("Arial", 9);
        /// <summary>
        /// Pixel height of every image; each bar spans the full height.
        /// </summary>
        private const int Height = 60;
        /// <summary>
        /// Resolved from the working directory when the instance is built; nothing here creates the
        /// folder.
        /// </summary>
        private readonly string _imagePath = Path.Combine(Environment.CurrentDirectory, @"Print\Output");
        
        /// <summary>
        /// Columns get no type, so they hold strings and the Select filters compare quoted text
        /// such as ID='82'.
        /// </summary>
        public Code128()
        {
            this._mCode128 = new DataTable();
            _mCode128.Columns.Add("ID");
            _mCode128.Columns.Add("Code128C");
            _mCode128.Columns.Add("BandCode");
            _mCode128.CaseSensitive = true;

            _mCode128.Rows.Add("0", "00", @"212222");
            _mCode128.Rows.Add("1", "01", @"222122");
            _mCode128.Rows.Add("2", "02", @"222221");
            _mCode128.Rows.Add("3", "03", @"121223");
            _mCode128.Rows.Add("4", "04", @"121322");
            _mCode128.Rows.Add("5", "05", @"131222");
            _mCode128.Rows.Add("6", "06", @"122213");
            _mCode128.Rows.Add("7", "07", @"122312");
            _mCode128.Rows.Add("8", "08", @"132212");
            _mCode128.Rows.Add("9", "09", @"221213");
            _mCode128.Rows.Add("10", "10", @"221312");
            _mCode128.Rows.Add("11", "11", @"231212");
            _mCode128.Rows.Add("12", "12", @"112232");
            _mCode128.Rows.Add("13", "13", @"122132");
            _mCode128.Rows.Add("14", "14", @"122231");
            _mCode128.Rows.Add("15", "15", @"113222");
            _mCode128.Rows.Add("16", "16", @"123122");
            _mCode128.Rows.Add("17", "17", @"123221");
            _mCode128.Rows.Add("18", "18", @"223211");
            _mCode128.Rows.Add("19", "19", @"221132");
            _mCode128.Rows.Add("20", "20", @"221231");
            _mCode128.Rows.Add("21", "21", @"213212");
            _mCode128.Rows.Add("22", "22", @"223112");
            _mCode128.Rows.Add("23", "23", @"312131");
            _mCode128.Rows.Add("24", "24", @"311222");
            _mCode128.Rows.Add("25", "25", @"321122");
            _mCode128.Rows.Add("26", "26", @"321221");
            _mCode128.Rows.Add("27", "27", @"312212");
            _mCode128.Rows.Add("28", "28", @"322112");
            _mCode128.Rows.Add("29", "29", @"322211");
            _mCode128.Rows.Add("30", "30", @"212123");
            _mCode128.Rows.Add("31", "31", @"212321");
            _mCode128.Rows.Add("32", "32", @"232121");
            _mCode128.Rows.Add("33", "33", @"111323");
            _mCode128.Rows.Add("34", "34", @"131123");
            _mCode128.Rows.Add("35", "35", @"131321");
            _mCode128.Rows.Add("36", "36", @"112313");
            _mCode128.Rows.Add("37", "37", @"132113");
            _mCode128.Rows.Add("38", "38", @"132311");
            _mCode128.Rows.Add("39", "39", @"211313");
            _mCode128.Rows.Add("40", "40", @"231113");
            _mCode128.Rows.Add("41", "41", @"231311");
            _mCode128.Rows.Add("42", "42", @"112133");
            _mCode128.Rows.Add("43", "43", @"112331");
            _mCode128.Rows.Add("44", "44", @"132131");
            _mCode128.Rows.Add("45", "45", @"113123");
            _mCode128.Rows.Add("46", "46", @"113321");
            _mCode128.Rows.Add("47", "47", @"133121");
            _mCode128.Rows.Add("48", "48", @"313121");
            _mCode128.Rows.Add("49", "49", @"211331");
            _mCode128.Rows.Add("50", "50", @"231131");
            _mCode128.Rows.Add("51", "51", @"213113");
            _mCode128.Rows.Add("52", "52", @"213311");
            _mCode128.Rows.Add("53", "53", @"213131");
            _mCode128.Rows.Add("54", "54", @"311123");
            _mCode128.Rows.Add("55", "55", @"311321");
            _mCode128.Rows.Add("56", "56", @"331121");
            _mCode128.Rows.Add("57", "57", @"312113");
            _mCode128.Rows.Add("58", "58", @"312311");
            _mCode128.Rows.Add("59", "59", @"332111");
            _mCode128.Rows.Add("60", "60", @"314111");
            _mCode128.Rows.Add("61", "61", @"221411");
            _mCode128.Rows.Add("62", "62", @"431111");
            _mCode128.Rows.Add("63", "63", @"111224");
            _mCode128.Rows.Add("64", "64", @"111422");
            _mCode128.Rows.Add("65", "65", @"121124");
            _mCode128.Rows.Add("66", "66", @"121421");
            _mCode128.Rows.Add("67", "67", @"141122");
            _mCode128.Rows.Add("68", "68", @"141221");
            _mCode128.Rows.Add("69", "69", @"112214");
            _mCode128.Rows.Add("70", "70", @"112412");
            _mCode128.Rows.Add("71", "71", @"122114");
            _mCode128.Rows.Add("72", "72", @"122411");
            _mCode128.Rows.Add("73", "73", @"142112");
            _mCode128.Rows.Add("74", "74", @"142211");
            _mCode128.Rows.Add("75", "75", @"241211");
            _mCode128.Rows.Add("76", "76", @"221114");
            _mCode128.Rows.Add("77", "77", @"413111");
            _mCode128.Rows.Add("78", "78", @"241112");
            _mCode128.Rows.Add("79", "79", @"134111");
            _mCode128.Rows.Add("80", "80", @"111242");
            _mCode128.Rows.Add("81", "81", @"121142");
            _mCode128.Rows.Add("82", "82", @"121241");
            _mCode128.Rows.Add("83", "83", @"114212");
            _mCode128.Rows.Add("84", "84", @"124112");
            _mCode128.Rows.Add("85", "85", @"124211");
            _mCode128.Rows.Add("86", "86", @"411212");
            _mCode128.Rows.Add("87", "87", @"421112");
            _mCode128.Rows.Add("88", "88", @"421211");
            _mCode128.Rows.Add("89", "89", @"212141");
            _mCode128.Rows.Add("90", "90", @"214121");
            _mCode128.Rows.Add("91", "91", @"412121");
            _mCode128.Rows.Add("92", "92", @"111143");
            _mCode128.Rows.Add("93", "93", @"111341");
            _mCode128.Rows.Add("94", "94", @"131141");
            _mCode128.Rows.Add("95", "95", @"114113");
            _mCode128.Rows.Add("96", "96", @"114311");
            _mCode128.Rows.Add("97", "97", @"411113");
            _mCode128.Rows.Add("98", "98", @"411311");
            _mCode128.Rows.Add("99", "99", @"113141");
            _mCode128.Rows.Add("100", "CODEB", @"114131");
            _mCode128.Rows.Add("101", "CODEA", @"311141");
            _mCode128.Rows.Add("102", "FNC1", @"411131");
            _mCode128.Rows.Add("103", "StartA", @"211412");
            _mCode128.Rows.Add("104", "StartB", @"211214");
            _mCode128.Rows.Add("105", "StartC", @"211232");
            // The stop pattern has seven widths totalling 13 modules, while the other rows have
            // six totalling 11.
            _mCode128.Rows.Add("106", "Stop", @"2331112");
        }

        /// <summary>
        /// 生成条码图片
        /// </summary>
        /// <param name="pText">要转为条码的文字</param>
        /// <returns>条码图片文件地址</returns>
        public string GetCodeImage(string pText)
        {
            // The cache check keys only on the text and comes before validation, so an existing
            // PNG is returned as is.
            var address = Path.Combine(_imagePath,pText + @".png");
            if (File.Exists(address))
            {
                return "file:///" + address.Replace("\\", "/");
            }
            var code128String = "";
            IList<int> list = new System.Collections.Generic.List<int>();

            // 105 is the StartC value; the same variable then seeds the checksum and ends up
            // holding it.
            var setid = 105;

            while (pText.Length > 0)
            {
                // Two characters are removed per pass, so parity never changes and odd input
                // throws on the first pass.
                if (pText.Length % 2 != 0)
                {
                    throw (new Exception("128C长度必须是偶数"));
                }
                // TryParse also accepts forms like "+1", which then fail the exact table lookup in
                // GetValue and throw there.
                if (!int.TryParse(pText.Substring(0, 2), out var code)) throw (new Exception("128C必须是数字！"));
                // GetValue overwrites code with the row's ID, which for pairs 00–99 equals the
                // parsed number.
                code128String += GetValue(pText.Substring(0, 2), ref code);
                list.Add(code);
                pText = pText.Remove(0, 2);
            }
            // Empty input skips the loop and throws here, so no file is written.
            if (list.Count == 0) throw (new Exception("错误的编码,无数据"));
            code128String = code128String.Insert(0, GetValue(setid));
            // Checksum is 105 plus each value times its 1-based position, mod 103. For "1234": 105
            // + 12×1 + 34×2 = 185, and 185 % 103 = 82, so symbol 82 goes before the stop.
            for (var i = 0; i != list.Count; i++)
            {
                setid += list[i] * (i + 1);
            }
            setid %= 103;
            code128String += GetValue(setid);
            code128String += "2331112";
            // For "1234" the string holds four 11-module symbols plus the 13-module stop, so the
            // image is (44 + 13) × 2 = 114 pixels wide.
            var map = GetImage(code128String);


            // The output folder must already exist, because nothing here creates it.
            map.Save(address, ImageFormat.Png);
            
            return @"file:///" + address.Replace("\\", @"/");
        }

        /// <summary>
        /// Returns the width pattern of the row whose Code128C equals the pair and passes its
        /// symbol value back through pSetID; an unknown pair throws.
        /// </summary>
        private string GetValue(string pValue, ref int pSetID)
        {
            if (_mCode128 == null) return "";
            var r = _mCode128.Select("Code128C='" + pValue + "'");
            if (r.Length == 0) throw (new Exception("错误的编码" + pValue));
            pSetID = int.Parse(r[0]["ID"].ToString());
            return r[0]["BandCode"].ToString();
        }

        /// <summary>
        /// Finds a symbol by value; it is used for the start symbol and for the checksum, which is
        /// 0–102 after the modulo.
        /// </summary>
        private string GetValue(int pCodeId)
        {
            var r = _mCode128.Select("ID='" + pCodeId + @"'");
            if (r.Length == 0) throw (new Exception("验效位的编码错误" + pCodeId));
            return r[0]["BandCode"].ToString();
        }

        /// <summary>
        /// Each character is a width in modules, drawn two pixels per module, with even positions
        /// as black bars and odd ones as white spaces. Six-width symbols followed by the
        /// seven-width stop keep this alternation when joined.
        /// </summary>
        private Bitmap GetImage(string pText)
        {
            var s = pText.ToCharArray();
            var iWeight = 0;
            // This first pass only sizes the bitmap; "211232" adds (2+1+1+2+3+2) × 2 = 22 pixels.
            for (var i = 0; i != s.Length; i++)
            {
                iWeight = iWeight + int.Parse(s[i].ToString()) * 2;
            }

            var b = new Bitmap(iWeight, Height);
            var g = Graphics.FromImage(b);
            var X = 0;
            for (var i = 0; i != s.Length; i++)
            {
                var w = int.Parse(s[i].ToString()) * 2;
                g.FillRectangle((i%2)!=0?Brushes.White:Brushes.Black, new Rectangle(X,0, w, Height));
                X = X + w;
            }
            g.Dispose();
            return b;
        }

        /// <summary>
        /// Writes the text in black on a white strip along the bottom edge, over the bars. It does
        /// nothing if the text is taller than the height minus 10 or wider than the bitmap.
        /// </summary>
        private void GetViewText(Bitmap pBitmap, string pViewText)
        {
            if (_font == null) return;
            var g = Graphics.FromImage(pBitmap);
            var s = g.MeasureString(pViewText, _font);
            if (s.Height > (pBitmap.Height - 10) || s.Width > pBitmap.Width)
            {
                g.Dispose();
                return;
            }
            var y= pBitmap.Height - (int)s.Height;
            g.FillRectangle(Brushes.White, new Rectangle(0, y, pBitmap.Width, (int)s.Height));
            g.DrawString(pViewText, _font, Brushes.Black,0,y);
        }

        /// <summary>
        /// Releases the lookup table.
        /// </summary>
        public void Dispose()
        {
            _mCode128?.Dispose();
        }
    }
}
