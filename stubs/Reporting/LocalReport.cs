// Stand-in for Microsoft.Reporting.WinForms.LocalReport: keeps the report's path, parameters and data; renders them as plain pages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class Warning
    {
    }

    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        internal string Name { get; }

        internal string Value { get; }
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public sealed class LocalReport
    {
        private const int PageWidth = 794, PageHeight = 1123, LineHeight = 16;
        private readonly List<ReportParameter> _parameters = new List<ReportParameter>();

        public string ReportPath { get; set; }

        public string DisplayName { get; set; }

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (var p in parameters)
            {
                _parameters.RemoveAll(x => x.Name == p.Name);
                _parameters.Add(p);
            }
        }

        public void Refresh()
        {
        }

        /// <summary>One image per page, each handed to the stream the caller creates.</summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            warnings = new Warning[0];
            var lines = GetLines();
            int perPage = PageHeight / LineHeight - 2;
            for (int page = 0; page * perPage < Math.Max(lines.Count, 1); page++)
            {
                var stream = createStream((DisplayName ?? "Report") + "_" + page, "png", null, "image/png", true);
                using (var bmp = new Bitmap(PageWidth, PageHeight))
                using (var g = Graphics.FromImage(bmp))
                using (var font = new Font(FontFamily.GenericMonospace, 9))
                {
                    g.Clear(Color.White);
                    int y = LineHeight;
                    foreach (var line in lines.Skip(page * perPage).Take(perPage))
                    {
                        g.DrawString(line, font, Brushes.Black, LineHeight, y);
                        y += LineHeight;
                    }
                    bmp.Save(stream, ImageFormat.Png);
                }
            }
        }

        /// <summary>The report as a plain single-page PDF listing its parameters and data.</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            var text = new StringBuilder("BT /F1 9 Tf 40 800 Td 11 TL\n");
            foreach (var line in GetLines())
                text.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
            text.Append("ET");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var o in offsets)
                pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.GetEncoding(28591).GetBytes(pdf.ToString());
        }

        internal List<string> GetLines()
        {
            var lines = new List<string> { DisplayName ?? Path.GetFileNameWithoutExtension(ReportPath ?? "") };
            foreach (var p in _parameters)
                lines.Add(p.Name + ": " + p.Value);
            foreach (var ds in DataSources)
            {
                lines.Add("");
                lines.Add("[" + ds.Name + "]");
                var table = ds.Value as DataTable;
                if (table != null)
                {
                    lines.Add(string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                    foreach (DataRow row in table.Rows)
                        lines.Add(string.Join(" | ", row.ItemArray));
                }
                else if (ds.Value is IEnumerable)
                {
                    foreach (var item in (IEnumerable)ds.Value)
                        lines.Add(Convert.ToString(item));
                }
            }
            return lines;
        }
    }
}
