/*
 * Renders an invoice to a PDF file with a local RDLC report. SavePdf writes the embedded "Invoice"
 * report definition to the application base directory and points a ReportViewer's local report at
 * that file. It then fills the report from an InvoiceDetails with scalar parameters and two named
 * data sources, renders to "PDF" and writes the bytes to the caller's path. InvoiceSavePdf reaches
 * SavePdf through a private delegate. The report file path is shared by every call through the
 * static logfilePath field.
 */
using System;
using System.Data;
using Microsoft.Reporting.WinForms;
using System.IO;
using Epos.DAL.Model;
using System.Windows.Forms;
using Epos.DAL.Dao;
using Epos.DAL.Bean;
using Epos.DAL.Common;

namespace Epos.DAL.Biz
{
    public class InvoiceBiz
    {
        /// <summary>
        /// Application base directory of the current AppDomain, used as the folder where
        /// Invoice.rdlc is written and then read back by the report viewer.
        /// </summary>
        private static string logfilePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        public static void InvoiceSavePdf(string path, InvoiceDetails invoiceDetails)
        {
            // Invoking the delegate directly runs SavePdf synchronously on the calling thread, so
            // this gives the same result as calling SavePdf itself.
            DelegateSavePdf saveAction = SavePdf;
            saveAction(path, invoiceDetails);
        }

        private delegate void DelegateSavePdf(string path, InvoiceDetails invoiceDetails);

        public static void SavePdf(string path, InvoiceDetails invoiceDetail)
        {
            // The resource is cast to a byte array and written to disk because
            // LocalReport.ReportPath takes a file path; FileMode.Create overwrites any
            // Invoice.rdlc from an earlier call.
            var data = (byte[])Epos_Resource.GetResource.GetFile("Invoice");
            var HtmlFile = new FileStream(logfilePath + "\\Invoice.rdlc", FileMode.Create);
            HtmlFile.Write(data, 0, data.Length);
            HtmlFile.Close();
            var view = new ReportViewer();
            view.LocalReport.ReportPath = logfilePath + "\\Invoice.rdlc";


            // Parameter names must match those declared in the report definition; SetParameters
            // fails on a name the report does not declare.
            ReportParameter paraCompanyName = new ReportParameter("CompanyName", invoiceDetail.CompanyName);
            ReportParameter paraCompanyPhone = new ReportParameter("CompanyPhone", invoiceDetail.CompanyPhone);
            ReportParameter paraCompanyAddress = new ReportParameter("CompanyAddress", invoiceDetail.CompanyAddress);
            ReportParameter paraAccountNumber = new ReportParameter("AccountNumber", invoiceDetail.AccountNumber);
            ReportParameter paraInvoiceNumber = new ReportParameter("InvoiceNumber", invoiceDetail.InvoiceNumber);
            // Each date string is parsed with the current culture's rules and re-formatted with
            // en-US month names as two-digit day, abbreviated month and four-digit year, separated
            // by slashes; a null or unparseable string throws here, before anything is rendered.
            ReportParameter paraIssueDate = new ReportParameter("IssueDate", DateTime.Parse(invoiceDetail.IssueDate).ToString("dd/MMM/yyyy", new System.Globalization.CultureInfo("en-US")));
            ReportParameter paraFromDate = new ReportParameter("FromDate", DateTime.Parse(invoiceDetail.FromDate).ToString("dd/MMM/yyyy", new System.Globalization.CultureInfo("en-US")));
            ReportParameter paraToDate = new ReportParameter("ToDate", DateTime.Parse(invoiceDetail.ToDate).ToString("dd/MMM/yyyy", new System.Globalization.CultureInfo("en-US")));
            ReportParameter paraPaidInvoiceNumber = new ReportParameter("PaidInvoiceNumber", invoiceDetail.PaidInvoiceNumber);

            view.LocalReport.SetParameters(new[] { paraCompanyName, paraCompanyPhone, paraCompanyAddress, paraAccountNumber, paraInvoiceNumber, paraIssueDate, paraFromDate, paraToDate, paraPaidInvoiceNumber });

           // The data source names "InvoiceDetail" and "VatConfig" must match the dataset names
           // inside the report definition.
           var dsInvoiceDetail = new ReportDataSource();
            dsInvoiceDetail.Value = invoiceDetail.InvoiceDetailsDescriptions;
            dsInvoiceDetail.Name = "InvoiceDetail";
            view.LocalReport.DataSources.Add(dsInvoiceDetail);

            var dsVatConfgi = new ReportDataSource();
            // A null VAT collection is replaced by an empty DataTable, so the "VatConfig" data
            // source is still registered and the report renders with no VAT rows.
            if (invoiceDetail.InvoiceVats != null)
                dsVatConfgi.Value = invoiceDetail.InvoiceVats;
            else
                dsVatConfgi.Value = new DataTable();

            dsVatConfgi.Name = "VatConfig";
            view.LocalReport.DataSources.Add(dsVatConfgi);

            ReportParameter paraTotal = new ReportParameter("Total", invoiceDetail.Total);
            ReportParameter paraTax = new ReportParameter("Tax", invoiceDetail.Tax);
            ReportParameter paraSubTotal = new ReportParameter("SubTotal", invoiceDetail.SubTotal);
            // The totals go in a second SetParameters call; parameters set by the first call keep
            // their values.
            view.LocalReport.SetParameters(new[] { paraSubTotal, paraTotal, paraTax });
            string mimeType;
            string encoding;
            string extension;
            string[] streamids;
            Warning[] warnings;
            // The PDF is rendered with null device info; mimeType, encoding, extension, stream ids
            // and warnings are received but not used.
            byte[] bytes = view.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streamids, out warnings);
            // FileMode.Create replaces any existing file at path with the rendered PDF.
            HtmlFile = new FileStream(path, FileMode.Create);
            HtmlFile.Write(bytes, 0, bytes.Length);
            HtmlFile.Close();
        }
    }
}
