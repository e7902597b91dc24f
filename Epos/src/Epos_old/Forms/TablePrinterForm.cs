/*
 * A dialog for printing or previewing one order on any configured logical printer, as a receipt
 * or, when constructed in reminder mode, as a reminder. InitPrinter builds a group box of four
 * buttons for each row of LocalBean.DtPrinter. Every button's Name holds "PrinterID-PosId", and
 * the click handlers split it to find their target. All handlers share one PrintOrder for the
 * order and an optional seat list. _printerId/_posId remember the last previewed printer, so the
 * WebBrowser preview is regenerated only when the target changes. The receipt and Print All
 * buttons also set status 3 on each table whose first listed order is this one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Epos.DAL.Common;
using Epos.DAL.Bean;
using Epos.DAL.Biz;
using Epos.DAL.Dao;
using Epos.DAL.Print;
using Epos_Resource;

namespace Epos_old.Forms
{
    public class TablePrinterForm : Form
    {
        /// <summary>
        /// Set once in the constructor: when true, previews use GenerateReminderHtml, ButtonClick
        /// prints with PrintReminder, and seat selection is disabled.
        /// </summary>
        private readonly bool _isReminder;//是否为点菜单
        private readonly int _orderId;

        /// <summary>
        /// The target of the most recent preview, paired with _posId. InitPrinter sets both from
        /// the first printer row, and they stay 0 when there are no printers.
        /// </summary>
        private int _printerId;//当前打印机Id
        private int _posId;//当前打印机PosId
        /// <summary>
        /// Filled through GetDefaultPrinter's out parameters in InitPrinter, alongside
        /// _defaultPrinterPosId and _defaultPrinterIp.
        /// </summary>
        private int _defaultPrinterId;
        private int _defaultPrinterPosId;
        private string _defaultPrinterIp;
        /// <summary>
        /// Shared by every handler and disposed on close. BtnSeatNoClick replaces it with one
        /// restricted to the chosen seats, and Print All and Print Receipt replace it again with an
        /// empty seat string.
        /// </summary>
        private PrintOrder _orderPrinter;

        private Button btReceipt;
        private Button btDown;
        private Button btUp;
        private Label lbTital;
        private Label label2;
        private Label label1;
        private FlowLayoutPanel pnlPrinters;
        private Button btnClose;
        private IContainer components;
        private WebBrowser wbbPreview;
        private Button btnSeatNo;
        private Button btnPrintAll;

        /// <summary>
        /// InitializeComponent must run before InitPrinter, which fills pnlPrinters and navigates
        /// wbbPreview. _orderPrinter must exist before InitPrinter, because InitPrinter renders the
        /// first preview from it.
        /// </summary>
        public TablePrinterForm(bool isReminder, int orderid)
        {
            InitializeComponent();
            _isReminder = isReminder;
            _orderId = orderid;
            _orderPrinter = new PrintOrder(_orderId, 0, "");
            InitPrinter();
            this.btnClose.Text = GetResource.GetNamebyKey("Close");
            label1.Text = GetResource.GetNamebyKey("PrintShow");
            label2.Text = GetResource.GetNamebyKey("PreviewBox");
           
            // Starts the static seat list empty; BtnSeatNoClick reads it after OrderSeatForm
            // returns.
            TableBean.SeatNoList = new List<int>();
        }

        private void InitPrinter()
        {
            // Runs again after a seat selection, so the panel is emptied first to avoid duplicate
            // group boxes.
            Common.ControlClear(this.pnlPrinters.Controls, true);
            for (int i = 0; i < LocalBean.DtPrinter.Rows.Count; i++)
            {
                // The title adds the IP only for printers on another POS. For example, a row with
                // PosId equal to Common.EposId shows "Bar", and one from another POS shows
                // "Bar(ip)".
                var groupBox = new GroupBox
                {
                    Width = 396,
                    Height = 70,
                    Text = LocalBean.DtPrinter.Rows[i]["LogicPrinterName"] +
                                (Convert.ToInt32(LocalBean.DtPrinter.Rows[i]["PosId"]).Equals(Common.EposId)?"":"(" + LocalBean.DtPrinter.Rows[i]["IPInfor"] + ")"),
                    Name = LocalBean.DtPrinter.Rows[i]["PrinterID"] + "-" + LocalBean.DtPrinter.Rows[i]["PosId"]
                };
                // A DBNull IsLabelPrinter counts as a normal receipt printer.
                var isLabelPrinter = !LocalBean.DtPrinter.Rows[i]["IsLabelPrinter"].Equals(DBNull.Value) &&
                                     Convert.ToBoolean(LocalBean.DtPrinter.Rows[i]["IsLabelPrinter"]);
                // All four buttons carry the same "PrinterID-PosId" name. The type argument (1 to
                // 4) picks the click handler and the grid cell.
                var bt3 = BuildBt(LocalBean.DtPrinter.Rows[i]["PrinterID"] + "-" + LocalBean.DtPrinter.Rows[i]["PosId"],
                    isLabelPrinter?"Print All Label":"Print Full Receipt", 
                    1, false, isLabelPrinter);
                groupBox.Controls.Add(bt3);

                Button bt4;
                if (!isLabelPrinter)
                {
                    bt4 = BuildBt(LocalBean.DtPrinter.Rows[i]["PrinterID"] + "-" + LocalBean.DtPrinter.Rows[i]["PosId"],
                        "Re-Print Last Edit", 2, false, isLabelPrinter);
                }
                else
                {
                    bt4 = BuildBt(LocalBean.DtPrinter.Rows[i]["PrinterID"] + "-" + LocalBean.DtPrinter.Rows[i]["PosId"],
                        "Re-Print Last Add Label", 2, false, isLabelPrinter);
                }
                groupBox.Controls.Add(bt4);
                // Grows the box from 70 to 120 so the second row of buttons fits: it starts at
                // y=65 and is 45 high, ending at 110.
                groupBox.Height = groupBox.Height + 50;

                var bt5 = BuildBt(LocalBean.DtPrinter.Rows[i]["PrinterID"] + "-" + LocalBean.DtPrinter.Rows[i]["PosId"],
                    isLabelPrinter?"Preview Receipt":"Preview", 
                    3, false, isLabelPrinter);
                groupBox.Controls.Add(bt5);
                Button bt6;
                if (!isLabelPrinter)
                {
                    bt6 = BuildBt(LocalBean.DtPrinter.Rows[i]["PrinterID"] + "-" + LocalBean.DtPrinter.Rows[i]["PosId"],
                        "Preview", 4, false, isLabelPrinter);
                }
                else
                {
                    bt6 = BuildBt(LocalBean.DtPrinter.Rows[i]["PrinterID"] + "-" + LocalBean.DtPrinter.Rows[i]["PosId"],
                        "Preview Last Edit", 4, false, isLabelPrinter);
                }
                
                groupBox.Controls.Add(bt6);
                this.pnlPrinters.Controls.Add(groupBox);
            }
            // With no printer rows, the preview stays blank and btnSeatNo keeps its designer
            // state.
            if (LocalBean.DtPrinter.Rows.Count > 0)
            {
                _printerId = Convert.ToInt32(LocalBean.DtPrinter.Rows[0]["PrinterID"]);
                _posId = Convert.ToInt32(LocalBean.DtPrinter.Rows[0]["PosId"]);
                if (!_isReminder)
                {
                    this.btnSeatNo.Enabled = true;
                    this.wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt", _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 1)));
                }
                else
                {
                    this.btnSeatNo.Enabled = false;
                    this.wbbPreview.Navigate(Common.GenerateHtmlFile("Reminder", _orderPrinter.GenerateReminderHtml(_printerId, "Reminder")));
                }
            }

            // The receipt button is usable only when GetDefaultPrinter reports success.
            string printerName;
            this.btReceipt.Enabled = PrinterDao.GetDefaultPrinter(out printerName, out _defaultPrinterId,
                out _defaultPrinterPosId, out _defaultPrinterIp);
        }

        /// <summary>
        /// Types map to cells: 1 is the print button at (20,15), 2 the reprint at (225,15), 3 the
        /// preview at (20,65) and 4 the preview at (225,65). Any other value gets no handler and
        /// the default location. The colour is red only when isSelect is set; InitPrinter passes
        /// false.
        /// </summary>
        private Button BuildBt(string btName, string btText, int type, bool isSelect, bool isLabelPrinter)
        {
            var btReceipt = Common.BuildButton(btName, btText, 150, 45, new Padding(25));
            btReceipt.BackColor = isSelect ? Color.Red : Color.DarkSlateBlue;
            btReceipt.ForeColor = Color.White;
            switch (type)
            {
                case 1:
                    btReceipt.Click += ButtonClick;
                    btReceipt.Location = new Point(20, 15);
                    break;
                case 2:
                    btReceipt.Click += ButtonPreviewClick;
                    btReceipt.Location = new Point(225, 15);
                    break;
                case 3:
                    btReceipt.Click += ButtonPreview1;//调用short receip
                    btReceipt.Location = new Point(20, 65);
                    break;
                case 4:
                    btReceipt.Click += ButtonPreview2;//调用short label
                    btReceipt.Location = new Point(225, 65);
                    break;
            }

            return btReceipt;
        }

        /// <summary>
        /// The button is disabled while printing, and the finally block re-enables it even if
        /// printing throws. The preview is regenerated only for a new target, then the order is
        /// printed in the form's mode.
        /// </summary>
        private void ButtonClick(object sender, EventArgs e)
        {
            var button = (Button)sender;
            button.Enabled = false;
            // int.Parse throws if the name is not two numeric parts joined by '-', the form
            // InitPrinter gives it.
            var id = int.Parse(button.Name.Split('-')[0]);
            var posId = int.Parse(button.Name.Split('-')[1]);
            var buttoText = button.Text;
            if (!_isReminder)
            {
                try
                {
                    // For example, if printer "3-1" is already previewed from startup, clicking
                    // its print button skips the HTML rebuild and prints straight away.
                    if (_printerId != id || _posId != posId)
                    {
                        _printerId = id;
                        _posId = posId;
                        // Label printers preview through Print with the label flag true and a
                        // final argument of 1. Other printers get the receipt or reminder HTML.
                        if (buttoText == "Print All Label")
                        {
                            wbbPreview.Navigate(Common.GenerateHtmlFile("PreviewLabel", _orderPrinter.Print("", "", _printerId, true, 1, 1)));
                        }
                        else
                        {
                            wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt", _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 1)));
                        }
                    }
                    _orderPrinter.Print(_posId, _printerId);
                }
                finally
                {
                    button.Enabled = true;
                }
            }
            else
            {
                try
                {
                    if (_printerId != id || _posId != posId)
                    {
                        _printerId = id;
                        _posId = posId;
                        if (buttoText == "Print All Label")
                        {
                            wbbPreview.Navigate(Common.GenerateHtmlFile("PreviewLabel", _orderPrinter.Print("", "", _printerId, true, 1, 1)));
                        }
                        else
                        {
                            wbbPreview.Navigate(Common.GenerateHtmlFile("Reminder", _orderPrinter.GenerateReminderHtml(_printerId, "Reminder")));
                        }
                    }
                    _orderPrinter.PrintReminder(_posId, _printerId, 1);
                }
                finally
                {
                    button.Enabled = true;
                }
            }
        }

        
        /// <summary>
        /// Drives the reprint buttons. It uses the same change test as ButtonClick but passes 0 as
        /// the final argument for both the preview and the print. It prints with Print whatever the
        /// form's mode.
        /// </summary>
        private void ButtonPreviewClick(object sender, EventArgs e)
        {
            var id = int.Parse(((Button)sender).Name.Split('-')[0]);
            var posId = int.Parse(((Button)sender).Name.Split('-')[1]);
            var buttoText = ((Button)sender).Text;
            if (id != _printerId || _posId != posId)
            {
                _printerId = id;
                _posId = posId;
                if (buttoText == "Re-Print Last Add Label")
                {
                    wbbPreview.Navigate(Common.GenerateHtmlFile("PreviewLabel", _orderPrinter.Print("", "", _printerId, true, 1, 0)));
                }
                else
                {
                    wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt", _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 0)));
                }
            }
            // Runs on every click, whether or not the preview changed.
            _orderPrinter.Print(_posId, _printerId, 1, false, 0);
        }

        /// <summary>
        /// Previews only and never prints. It always overwrites _printerId/_posId, so a later print
        /// click on the same printer skips rebuilding the preview. "Preview Receipt" is the label
        /// printer's text and uses the label HTML with final argument 1.
        /// </summary>
        private void ButtonPreview1(object sender, EventArgs e)//显示short receipt
        {
            var id = int.Parse(((Button)sender).Name.Split('-')[0]);
            _printerId = id;
            _posId = int.Parse(((Button)sender).Name.Split('-')[1]);
            var text = ((Button)sender).Text;
            if (text == "Preview Receipt")
            {
                wbbPreview.Navigate(Common.GenerateHtmlFile("PreviewLabel", _orderPrinter.Print("", "", _printerId, true, 1, 1)));
            }
            else
            {
                wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt", _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 1)));
            }
        }

        /// <summary>
        /// The counterpart to ButtonPreview1 with final argument 0: "Preview Last Edit" (label
        /// printers) uses the label HTML, and other text uses the receipt HTML.
        /// </summary>
        private void ButtonPreview2(object sender, EventArgs e)//显示预览Label
        {
            var id = int.Parse(((Button)sender).Name.Split('-')[0]);
            var posId = int.Parse(((Button)sender).Name.Split('-')[1]);
            _printerId = id;
            _posId = posId;
            var text = ((Button)sender).Text;
            if (text == "Preview Last Edit")
            {
                wbbPreview.Navigate(Common.GenerateHtmlFile("PreviewLabel", _orderPrinter.Print("", "", _printerId, true, 1, 0)));
            }
            else
            {
                wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt", _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 0)));
            }
        }

        /// <summary>
        /// ControlBox is false, so this button is the form's visible way to close. Setting
        /// DialogResult ends the modal loop after the browser and the PrintOrder are disposed.
        /// </summary>
        private void BtnCloseClick(object sender, EventArgs e)
        {
            this.wbbPreview.Dispose();
            _orderPrinter?.Dispose();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Scrolls up 50 pixels and clamps at the top. For example, ScrollTop 120 becomes 70, and
        /// 30 becomes 0. It does nothing until a document has loaded.
        /// </summary>
        private void BtUpClick(object sender, EventArgs e)
        {
            if (wbbPreview.Document == null)
            {
                return;
            }
            var he = wbbPreview.Document.GetElementsByTagName("HTML");
            if (he.Count <= 0)
            {
                return;
            }
            if (he[0].ScrollTop <= 50)
            {
                he[0].ScrollTop = 0;
            }
            else
            {
                he[0].ScrollTop -= 50;
            }
        }

        /// <summary>
        /// Scrolls down 50 pixels with no upper bound checked here.
        /// </summary>
        private void BtDownClick(object sender, EventArgs e)
        {
            if (wbbPreview.Document == null)
            {
                return;
            }
            var he = wbbPreview.Document.GetElementsByTagName("HTML");
            if (he.Count <= 0)
            {
                return;
            }
            he[0].ScrollTop += 50;
        }

        /// <summary>
        /// 用于选择位置功能时，弹出窗体用的。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSeatNoClick(object sender, EventArgs e)
        {
            // Cleared before the dialog so only seats picked this time are read back on OK.
            TableBean.SeatNoList = new List<int>();
            // An order id of 0 opens the seat form through its parameterless constructor.
            var os = _orderId != 0 ? new OrderSeatForm(_orderId) : new OrderSeatForm();
            var rd = os.ShowDialog();
            if (rd == DialogResult.OK)
            {
                // Joins the seats with commas: [2,5,7] gives "2,5,7". An empty list leaves "", the
                // same string the unfiltered PrintOrder uses.
                var seatno = "";
                if (TableBean.SeatNoList.Count > 0)
                {
                    for (var i = 0; i < TableBean.SeatNoList.Count; i++)
                    {
                        if (i == 0)
                        {
                            seatno = TableBean.SeatNoList[i].ToString();
                        }
                        else
                        {
                            seatno = seatno + "," + TableBean.SeatNoList[i];
                        }
                    }
                }
                // InitPrinter then rebuilds the panel, resets the target to the first printer and
                // refreshes the preview with the seat filter.
                _orderPrinter = new PrintOrder(_orderId, 0, seatno);
                InitPrinter();
            }
        }

        /// <summary>
        /// The default printer is looked up only while the static TableBean id is 0, then cached
        /// there. If the lookup still yields 0, the current target is kept, but the preview is
        /// regenerated because the ids differ. For example, with _printerId 4 and a default of 0,
        /// it prints to 4.
        /// </summary>
        private void BtnPrintAllClick(object sender, EventArgs e)
        {
            _orderPrinter = new PrintOrder(_orderId, 0, "");
            if (TableBean.DefaultLogicPrinterId == 0)
            {
                string printerName, ip;
                int logicPrinterId, posId;
                PrinterDao.GetDefaultPrinter(out printerName, out logicPrinterId, out posId, out ip);
                TableBean.DefaultLogicPrinterId = logicPrinterId;
                TableBean.DefaultPrinterPosId = posId;
            }
            if (_printerId != TableBean.DefaultLogicPrinterId || _posId != TableBean.DefaultPrinterPosId)
            {
                if (TableBean.DefaultLogicPrinterId != 0)
                {
                    _printerId = TableBean.DefaultLogicPrinterId;
                    _posId = TableBean.DefaultPrinterPosId;
                }
                wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt",
                    _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 1)));
            }
            _orderPrinter.Print(_posId, _printerId);
            // A table is marked only when its order list is non-empty and the first row's ID
            // equals this order. Tables with no orders are skipped.
            for (var i = 0; i < TableBean.DtTable.Rows.Count; i++)
            {
                var dt = TableBiz.GetTableOrderList(Convert.ToInt32(TableBean.DtTable.Rows[i]["ID"]), LocalBean.BusinessId);
                if (dt.Rows.Count <= 0 || Convert.ToInt32(dt.Rows[0]["ID"]) != _orderId)
                    continue;
                TableBiz.ChangeTableStatu(3, Convert.ToInt32(TableBean.DtTable.Rows[i]["ID"]));
            }
        }

        /// <summary>
        /// Unlike Print All, this always switches to the default printer, even when its id is 0.
        /// After printing it records the receipt with UpdateOrderReceipt before updating the
        /// tables.
        /// </summary>
        private void BtReceiptClick(object sender, EventArgs e)
        {
            _orderPrinter = new PrintOrder(_orderId, 0, "");
            if (TableBean.DefaultLogicPrinterId == 0)
            {
                string printerName, ip;
                int logicPrinterId, posId;
                PrinterDao.GetDefaultPrinter(out printerName, out logicPrinterId, out posId, out ip);
                TableBean.DefaultLogicPrinterId = logicPrinterId;
                TableBean.DefaultPrinterPosId = posId;
            }
            if (_printerId != TableBean.DefaultLogicPrinterId || _posId != TableBean.DefaultPrinterPosId)
            {
                _printerId = TableBean.DefaultLogicPrinterId;
                _posId = TableBean.DefaultPrinterPosId;
                wbbPreview.Navigate(Common.GenerateHtmlFile("Receipt",
                    _orderPrinter.GenerateReceiptHtml(_printerId, "Receipt", 1)));
            }
            _orderPrinter.Print(_posId, _printerId);
            OrdersDao.UpdateOrderReceipt(_orderId);
            for (var i = 0; i < TableBean.DtTable.Rows.Count; i++)
            {
                var dt = TableBiz.GetTableOrderList(Convert.ToInt32(TableBean.DtTable.Rows[i]["ID"]), LocalBean.BusinessId);
                if (dt.Rows.Count <= 0 || Convert.ToInt32(dt.Rows[0]["ID"]) != _orderId)
                    continue;
                TableBiz.ChangeTableStatu(3, Convert.ToInt32(TableBean.DtTable.Rows[i]["ID"]));
            }
        }

        /// <summary>
        /// Disposes the designer container and then the base form. BtnCloseClick disposes the
        /// browser and PrintOrder separately.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form is maximized with AutoScaleMode None, so these pixel positions are used
        /// unscaled. The constructor replaces the texts of label1, label2 and btnClose with
        /// resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.btReceipt = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.lbTital = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlPrinters = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.wbbPreview = new System.Windows.Forms.WebBrowser();
            this.btnSeatNo = new System.Windows.Forms.Button();
            this.btnPrintAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btReceipt
            // 
            this.btReceipt.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btReceipt.Font = new System.Drawing.Font("Arial", 9F);
            this.btReceipt.ForeColor = System.Drawing.Color.Gold;
            this.btReceipt.Location = new System.Drawing.Point(121, 101);
            this.btReceipt.Name = "btReceipt";
            this.btReceipt.Size = new System.Drawing.Size(283, 52);
            this.btReceipt.TabIndex = 62;
            this.btReceipt.Text = "Print Receipt (Customer Copy)";
            this.btReceipt.UseVisualStyleBackColor = false;
            this.btReceipt.Click += this.BtReceiptClick;
            // 
            // btDown
            // 
            this.btDown.Location = new System.Drawing.Point(904, 255);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(60, 50);
            this.btDown.TabIndex = 61;
            this.btDown.Text = "DOWN";
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += this.BtDownClick;
            // 
            // btUp
            // 
            this.btUp.Location = new System.Drawing.Point(904, 137);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(60, 50);
            this.btUp.TabIndex = 60;
            this.btUp.Text = "UP";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += this.BtUpClick;
            // 
            // lbTital
            // 
            this.lbTital.AutoSize = true;
            this.lbTital.Font = new System.Drawing.Font("Arial Unicode MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTital.Location = new System.Drawing.Point(379, 20);
            this.lbTital.Name = "lbTital";
            this.lbTital.Size = new System.Drawing.Size(163, 25);
            this.lbTital.TabIndex = 59;
            this.lbTital.Text = "Print And Preview";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(491, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(312, 12);
            this.label2.TabIndex = 58;
            this.label2.Text = "预览框";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(57, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 12);
            this.label1.TabIndex = 56;
            this.label1.Text = "打印机选择、打印预览";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlPrinters
            // 
            this.pnlPrinters.AutoScroll = true;
            this.pnlPrinters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPrinters.Location = new System.Drawing.Point(59, 185);
            this.pnlPrinters.Name = "pnlPrinters";
            this.pnlPrinters.Size = new System.Drawing.Size(405, 549);
            this.pnlPrinters.TabIndex = 55;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Red;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClose.Location = new System.Drawing.Point(918, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 45);
            this.btnClose.TabIndex = 54;
            this.btnClose.Text = "CLOSE";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += this.BtnCloseClick;
            // 
            // wbbPreview
            // 
            this.wbbPreview.Location = new System.Drawing.Point(483, 101);
            this.wbbPreview.Name = "wbbPreview";
            this.wbbPreview.Size = new System.Drawing.Size(400, 633);
            this.wbbPreview.TabIndex = 57;
            // 
            // btnSeatNo
            // 
            this.btnSeatNo.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnSeatNo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSeatNo.ForeColor = System.Drawing.Color.Gold;
            this.btnSeatNo.Location = new System.Drawing.Point(754, 12);
            this.btnSeatNo.Margin = new System.Windows.Forms.Padding(10);
            this.btnSeatNo.Name = "btnSeatNo";
            this.btnSeatNo.Size = new System.Drawing.Size(129, 45);
            this.btnSeatNo.TabIndex = 63;
            this.btnSeatNo.Text = "Select Seat";
            this.btnSeatNo.UseVisualStyleBackColor = false;
            this.btnSeatNo.Click += this.BtnSeatNoClick;
            // 
            // btnPrintAll
            // 
            this.btnPrintAll.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.btnPrintAll.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintAll.ForeColor = System.Drawing.Color.Gold;
            this.btnPrintAll.Location = new System.Drawing.Point(605, 12);
            this.btnPrintAll.Margin = new System.Windows.Forms.Padding(10);
            this.btnPrintAll.Name = "btnPrintAll";
            this.btnPrintAll.Size = new System.Drawing.Size(129, 45);
            this.btnPrintAll.TabIndex = 65;
            this.btnPrintAll.Text = "Print All";
            this.btnPrintAll.UseVisualStyleBackColor = false;
            this.btnPrintAll.Click += this.BtnPrintAllClick;
            // 
            // TablePrinterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1008, 752);
            this.ControlBox = false;
            this.Controls.Add(this.btnPrintAll);
            this.Controls.Add(this.btnSeatNo);
            this.Controls.Add(this.btReceipt);
            this.Controls.Add(this.btDown);
            this.Controls.Add(this.btUp);
            this.Controls.Add(this.lbTital);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.wbbPreview);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlPrinters);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TablePrinterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
