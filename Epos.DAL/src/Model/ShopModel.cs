/*
 * Carries one shop registration: status and date, verification and email details, and company and
 * store names, phones and addresses. Id, CompanyArea and RegisterStatus are numeric. Every other
 * field starts as an empty string except RegisterDate, which starts null.
 */
namespace Epos.DAL.Model
{
    public class ShopRegisterModel
    {
        public int Id;
        public int RegisterStatus {get;set;}
        public string RegisterDate { get; set; }
        public string Src = "";
        public string SecureEmail = "";
        public string EmailPwd = "";
        public string VfCode = "";
        public int CompanyArea;
        public string HolderName = "";
        public string CompanyName = "";
        public string CompanyAddress = "";
        public string CompanyPhone = "";
        public string VatNum = "";
        public string StoreName = "";
        public string StorePhone = "";
        public string StoreAddress = "";
        public string StoreLocation = "";
        public string StoreGeoAddress = "";
    }
}
