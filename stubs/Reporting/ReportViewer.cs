// Stand-in for Microsoft.Reporting.WinForms.ReportViewer: a plain control that lists the local report's parameters and data.
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox _text = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            Controls.Add(_text);
        }

        public LocalReport LocalReport { get; private set; }

        public ProcessingMode ProcessingMode { get; set; }

        public bool ShowDocumentMapButton { get; set; }

        public bool ShowExportButton { get; set; }

        public bool ShowFindControls { get; set; }

        public bool ShowPromptAreaButton { get; set; }

        public bool ShowZoomControl { get; set; }

        /// <summary>Drops the report definition, its data and parameters.</summary>
        public void Reset()
        {
            LocalReport = new LocalReport();
            _text.Text = "";
        }

        public void RefreshReport()
        {
            _text.Lines = LocalReport.GetLines().ToArray();
        }
    }
}
