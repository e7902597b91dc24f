/*
 * Builds a printer-selection dialog for one order: for each row of LocalBean.DtPrinter it adds a
 * group box holding four buttons to pnlPrinters, and each button is named "PrinterID-PosId" so the
 * click handlers can recover the printer by splitting that name. The handlers share _printerId and
 * _posId as the printer whose preview is currently shown in wbbPreview. The print handlers
 * regenerate the preview only when the pressed printer differs from the current one, then print
 * through the single PrintOrder created in the constructor, while the preview handlers always
 * switch printer and reload the preview. UP and DOWN scroll the preview, the receipt button
 * targets the printer returned by PrinterDao.GetDefaultPrinter, and closing disposes the browser
 * and the PrintOrder.
 */
using System;
using System.Windows.Forms;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos.DAL.Print;
using Epos_Resource;

namespace Epos_old.Forms
{
    public partial class PrinterForm : Form
    {
        /// <summary>
        /// When true, ButtonClick returns before printing anything; no other handler reads this
        /// flag.
        /// </summary>
        private readonly bool _isCash;

        private readonly int _orderId;

        /// <summary>
        /// Printer of the preview currently shown, paired with _posId; handlers compare it with the
        /// pressed button to decide whether the preview must be rebuilt. It stays 0 until
        /// InitPrinter picks the first table row.
        /// </summary>
        private int _printerId;

        private int _posId;

        /// <summary>
        /// Filled through the out parameters of PrinterDao.GetDefaultPrinter in InitPrinter and
        /// read by BtReceiptClick.
        /// </summary>
        private int _defaultPrinterId;

        private int _defaultPrinterPosId;

        private string _defaultPrinterIp;

        /// <summary>
        /// One PrintOrder for _orderId is shared by every handler and disposed in BtnCloseClick.
        /// </summary>
        private readonly PrintOrder _orderPrinter;

        public PrinterForm(bool isCash, int orderid)
        {
            InitializeComponent();

            _isCash = isCash;

            _orderId = orderid;

            // Must exist before InitPrinter runs, because InitPrinter builds the first preview
            // from it.
            _orderPrinter = new PrintOrder(_orderId, 0, "", false);

            InitPrinter();

            // Resource texts replace the designer captions, so this must follow
            // InitializeComponent.
            btnClose.Text = GetResource.GetNamebyKey("Close");

            label1.Text = GetResource.GetNamebyKey("PrintShow");

            label2.Text = GetResource.GetNamebyKey("PreviewBox");
        }

        private void InitPrinter()
        {
            for (int index = 0; index < LocalBean.DtPrinter.Rows.Count; index++)
            {
                // The title is the logical printer name, with the IPInfor value in parentheses
                // appended only when the row's PosId differs from Common.EposId. The name, e.g.
                // "3-1" for PrinterID 3 on PosId 1, is the same key given to the buttons.
                var gb = new GroupBox
                             {
                                 Width = 396,
                                 Height = 70,
                                 Text =
                                     LocalBean.DtPrinter.Rows[index]["LogicPrinterName"]
                                     + (Convert.ToInt32(LocalBean.DtPrinter.Rows[index]["PosId"].ToString()).Equals(Common.EposId)
                                            ? ""
                                            : "(" + LocalBean.DtPrinter.Rows[index]["IPInfor"] + ")"),
                                 Name = LocalBean.DtPrinter.Rows[index]["PrinterID"] + "-" + LocalBean.DtPrinter.Rows[index]["PosId"]
                             };

                // A DBNull cell counts as not a label printer, so Convert.ToBoolean is never
                // handed a null value.
                var isLabelPrinter = !LocalBean.DtPrinter.Rows[index]["IsLabelPrinter"].Equals(DBNull.Value)
                                     && Convert.ToBoolean(LocalBean.DtPrinter.Rows[index]["IsLabelPrinter"]);

                // The button text also selects behaviour: handlers compare it with literal
                // strings, so these texts and those comparisons must change together.
                var bt = BuildBt(
                    LocalBean.DtPrinter.Rows[index]["PrinterID"] + "-" + LocalBean.DtPrinter.Rows[index]["PosId"],
                    isLabelPrinter ? "Print All Label" : "Print Full Receipt",
                    1,
                    false,
                    isLabelPrinter);

                gb.Controls.Add(bt);

                bt = BuildBt(
                    LocalBean.DtPrinter.Rows[index]["PrinterID"] + "-" + LocalBean.DtPrinter.Rows[index]["PosId"],
                    isLabelPrinter ? "Re-Print Last Add Label" : "Re-Print Last Edit",
                    2,
                    false,
                    isLabelPrinter);

                gb.Controls.Add(bt);

                // Grows the box from 70 to 120 so the second row of buttons, placed at y=65 and 45
                // high, ends at 110 inside it.
                gb.Height += 50;

                bt = BuildBt(
                    LocalBean.DtPrinter.Rows[index]["PrinterID"] + "-" + LocalBean.DtPrinter.Rows[index]["PosId"],
                    isLabelPrinter ? "Preview Receipt" : "Preview",
                    3,
                    false,
                    isLabelPrinter);

                gb.Controls.Add(bt);

                bt = BuildBt(
                    LocalBean.DtPrinter.Rows[index]["PrinterID"] + "-" + LocalBean.DtPrinter.Rows[index]["PosId"],
                    isLabelPrinter
                        ? "Preview Last Edit"
                        : "Preview",
                    4,
                    false,
                    isLabelPrinter);

                gb.Controls.Add(bt);

                pnlPrinters.Controls.Add(gb);
            }

            // With an empty printer table no preview is loaded and _printerId and _posId stay 0.
            if (LocalBean.DtPrinter.Rows.Count > 0)
            {
                _printerId = Convert.ToInt32(LocalBean.DtPrinter.Rows[0]["PrinterID"]);

                _posId = Convert.ToInt32(LocalBean.DtPrinter.Rows[0]["PosId"]);

                wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt", _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 1, false)));
            }

            string defaultPrinterName;

            // The receipt button is enabled only when GetDefaultPrinter returns true.
            btReceipt.Enabled = PrinterDao.GetDefaultPrinter(out defaultPrinterName, out _defaultPrinterId,
                                                             out _defaultPrinterPosId, out _defaultPrinterIp);
        }

        /// <summary>
        /// The type argument picks both the click handler and the cell in a two-by-two grid (x 20
        /// or 225, y 15 or 65); a type outside 1 to 4 gets no handler and the default location.
        /// isSelect only chooses red over dark slate blue.
        /// </summary>
        private Button BuildBt(string btName, string btText, int type, bool isSelect, bool isLabelPrinter)
        {
            var button = Common.BuildButton(btName, btText, 150, 45, new Padding(25));

            button.BackColor = isSelect ? System.Drawing.Color.Red : System.Drawing.Color.DarkSlateBlue;
            button.ForeColor = System.Drawing.Color.White;

            switch (type)
            {
                case 1:
                    button.Click += ButtonClick;
                    button.Location = new System.Drawing.Point(20, 15);
                    break;
                case 2:
                    button.Click += ButtonPreviewClick;
                    button.Location = new System.Drawing.Point(225, 15);
                    break;
                case 3:
                    button.Click += ButtonPreview1;
                    button.Location = new System.Drawing.Point(20, 65);
                    break;
                case 4:
                    button.Click += ButtonPreview2;
                    button.Location = new System.Drawing.Point(225, 65);
                    break;
            }

            return button;
        }

        private void BtnCloseClick(object sender, EventArgs e)
        {
            // Setting DialogResult afterwards is what closes the form when it is shown modally.
            wbbPreview.Dispose();
            if (_orderPrinter != null)
            {
                _orderPrinter.Dispose();
            }
            DialogResult = DialogResult.Cancel;
        }

        private void ButtonClick(object sender, EventArgs e)
        {
            var button = (Button)sender;

            if (_isCash)
            {
                return;
            }

            try
            {
                // The button stays disabled during the print and the finally block re-enables it
                // even if parsing or printing throws.
                button.Enabled = false;

                // For the name "3-1" the split gives printerID 3 and posId 1; a name without '-'
                // would throw here.
                int printerID = int.Parse(button.Name.Split('-')[0]);

                int posId = int.Parse(button.Name.Split('-')[1]);

                string kind = button.Text;

                // On the same printer the existing preview is kept and only the print below runs.
                if (_printerId != printerID || _posId != posId)
                {
                    _printerId = printerID;
                    _posId = posId;

                    // Label printers carry the text "Print All Label" and get a label preview;
                    // every other printer gets the receipt HTML.
                    if (kind == "Print All Label")
                    {
                        wbbPreview.Navigate(Common.GenerateHtmlFile("PreviewLabel", _orderPrinter.Print("", "", _printerId, true, 1, 1, false)));
                    }
                    else
                    {
                        wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt", _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 1, false)));
                    }
                }

                // Passes 1 as the final argument, where ButtonPreviewClick makes the same call
                // with 0.
                _orderPrinter.Print(_posId, _printerId, 1, false, 1);
            }
            finally
            {
                button.Enabled = true;
            }
        }

        /// <summary>
        /// Same flow as ButtonClick but with 0 in place of 1 in the preview and print calls, no
        /// _isCash check and no button disabling.
        /// </summary>
        private void ButtonPreviewClick(object sender, EventArgs e)
        {
            int printerID = int.Parse(((Button)sender).Name.Split('-')[0]);

            int posId = int.Parse(((Button)sender).Name.Split('-')[1]);

            string kind = ((Button)sender).Text;

            if (printerID != _printerId || _posId != posId)
            {
                _printerId = printerID;
                _posId = posId;

                if (kind == "Re-Print Last Add Label")
                {
                    wbbPreview.Navigate(Common.GenerateHtmlFile("PreviewLabel", _orderPrinter.Print("", "", _printerId, true, 1, 0, false)));
                }
                else
                {
                    wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt", _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 0, false)));
                }
            }

            _orderPrinter.Print(_posId, _printerId, 1, false, 0);
        }

        /// <summary>
        /// Preview only, nothing is printed: it always adopts the pressed printer and reloads the
        /// preview, with the label printers' "Preview Receipt" text taking the label branch.
        /// </summary>
        private void ButtonPreview1(object sender, EventArgs e)
        {
            int printerID = int.Parse(((Button)sender).Name.Split('-')[0]);

            int posId = int.Parse(((Button)sender).Name.Split('-')[1]);

            _printerId = printerID;
            _posId = posId;

            string kind = ((Button)sender).Text;

            if (kind == "Preview Receipt")
            {
                wbbPreview.Navigate(Common.GenerateHtmlFile("PreviewLabel", _orderPrinter.Print("", "", _printerId, true, 1, 1, false)));
            }
            else
            {
                wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt", _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 1, false)));
            }
        }

        /// <summary>
        /// Mirrors ButtonPreview1 but passes 0 where that handler passes 1.
        /// </summary>
        private void ButtonPreview2(object sender, EventArgs e)
        {
            int printerID = int.Parse(((Button)sender).Name.Split('-')[0]);

            int posId = int.Parse(((Button)sender).Name.Split('-')[1]);

            _printerId = printerID;
            _posId = posId;

            string kind = ((Button)sender).Text;

            if (kind == "Preview Last Edit")
            {
                wbbPreview.Navigate(Common.GenerateHtmlFile("PreviewLabel", _orderPrinter.Print("", "", _printerId, true, 1, 0, false)));
            }
            else
            {
                wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt", _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 0, false)));
            }
        }

        /// <summary>
        /// Scrolls the preview's HTML element up by 50, clamped at 0: a ScrollTop of 30 becomes 0,
        /// one of 120 becomes 70.
        /// </summary>
        private void BtUpClick(object sender, EventArgs e)
        {
            if (wbbPreview.Document != null)
            {
                var ele = wbbPreview.Document.GetElementsByTagName("HTML");

                if (ele.Count > 0)
                {
                    if (ele[0].ScrollTop <= 50)
                    {
                        ele[0].ScrollTop = 0;
                    }
                    else
                    {
                        ele[0].ScrollTop -= 50;
                    }
                }
            }
        }

        /// <summary>
        /// Adds 50 to ScrollTop with no upper bound checked in this code.
        /// </summary>
        private void BtDownClick(object sender, EventArgs e)
        {
            if (wbbPreview.Document != null)
            {
                var ele = wbbPreview.Document.GetElementsByTagName("HTML");

                if (ele.Count > 0)
                {
                    ele[0].ScrollTop += 50;
                }
            }
        }

        /// <summary>
        /// Switches to the default printer, rebuilding the preview only if it differs from the
        /// current one, prints, and then calls OrdersDao.UpdateOrderReceipt for the order after
        /// Print returns.
        /// </summary>
        private void BtReceiptClick(object sender, EventArgs e)
        {
            if (_printerId != _defaultPrinterId || _posId != _defaultPrinterPosId)
            {
                _printerId = _defaultPrinterId;
                _posId = _defaultPrinterPosId;

                wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt", _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 1, false)));
            }

            _orderPrinter.Print(_posId, _printerId, 1, false, 1);

            OrdersDao.UpdateOrderReceipt(_orderId);
        }
    }
}
