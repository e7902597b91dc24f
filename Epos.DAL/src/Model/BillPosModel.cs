/*
 * Defines plain data shapes for billing: a bill with its debt amounts, period and invoice link,
 * the pay records and invoice details attached to it, a shop debt snapshot, and display-ready
 * history and invoice rows. None of these types has any behaviour beyond storage. Several DateTime
 * values are paired with string copies that nothing here keeps in step, so whoever fills an object
 * must set both.
 */
using System;
using System.Collections.Generic;

namespace Epos.DAL.Model
{
    public class BillPosModel
    {
        public decimal DebtMoney { get; set; }
        public decimal RealDebtMoney { get; set; }
        public int DebtStatu { get; set; }
        public DateTime DebtTime { get; set; }
        public string DebtTimeStr { get; set; }
        public DateTime FromDate { get; set; }
        public string FromDateStr { get; set; }
        public DateTime ToDate { get; set; }
        public string ToDateStr { get; set; }

        public int InvoiceID { get; set; }
        public string InvoiceNum { get; set; }
        public int ShopID { get; set; }
        public int OpCount { get; set; }
        /// <summary>
        /// PayRecords and Details have no initialiser, so they are null until a caller assigns
        /// them.
        /// </summary>
        public List<PayRecord> PayRecords { get; set; }
        public InvoiceDetails Details { get; set; }
        public bool IsDelete { get; set; }
    }

    public class ShopModel
    {
        public int Status { get; set; }
        public decimal DebtAmount { get; set; }
        public DateTime DebtDate { get; set; }
        /// <summary>
        /// Defaults to the moment of construction, formatted with the current culture. A
        /// DebtDateStr that is never set therefore shows when the object was built, not DebtDate.
        /// </summary>
        private string _debtDateStr = DateTime.Now.ToString();

        /// <summary>
        /// Written out with an explicit backing field so that the constructed-time default above
        /// applies.
        /// </summary>
        public string DebtDateStr
        {
            get { return _debtDateStr; }
            set { _debtDateStr = value; }
        }

        public int AddDays { get; set; }
    }

    public class PayRecord
    {
        public long ID { get; set; }
        public int InvoiceID { get; set; }
        public int ShopID { get; set; }
        public decimal PayValue { get; set; }
        public bool IsPay { get; set; }
        public DateTime RecordTime { get; set; }
        public string RecordTimeStr { get; set; }
        public int PayType { get; set; }
        public int PayEntry { get; set; }
        public string TransID { get; set; }
        public string Operator { get; set; }
        public string CardNum { get; set; }
        public string CardHolderName { get; set; }
        public bool IsDelete { get; set; }
        public string Comment { get; set; }
    }

    /// <summary>
    /// Every member is a string, so values such as PayValue and Status arrive already formatted for
    /// display rather than as numbers.
    /// </summary>
    public class PayRecordHistory
    {
        public string RecordTime { get; set; }
        public string PayType { get; set; }
        public string PayEntry { get; set; }
        public string Operator { get; set; }
        public string PayValue { get; set; }
        public string CreditCardInfo { get; set; }
        public string Comment { get; set; }
        public string Status { get; set; }
    }

    /// <summary>
    /// Dates, tax and totals are held as text here too. Both lists stay null until assigned.
    /// </summary>
    public class InvoiceDetails
    {
        public List<InvoiceDetailsDescription> InvoiceDetailsDescriptions { get; set; }
        public List<InvoiceVat> InvoiceVats { get; set; }
        public string CompanyName { get; set; }
        public string CompanyPhone { get; set; }
        public string CompanyAddress { get; set; }
        public string AccountNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string IssueDate { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string Tax { get; set; }
        public string Total { get; set; }
        public string SubTotal { get; set; }
        public string PaidInvoiceNumber { get; set; }
    }

    public class InvoiceDetailsDescription
    {
        public string Description { get; set; }
        public string Quantity { get; set; }
        public string Name { get; set; }
        public string Amount { get; set; }
    }

    public class InvoiceVat
    {
        public string Name { get; set; }
        public string Rate { get; set; }
        public string Total { get; set; }
    }
}
