#pragma warning disable 1591

using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;
using Epos.DAL.Bean;


[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="ReportWebServiceSoap", Namespace="http://epos.ralvilix.com/")]
public partial class ReportWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <remarks/>
    public ReportWebService() {
        this.Url = LocalBean.Gc(106, "TextFlag").Equals(DBNull.Value)
                       ? "http://www.report-host.example/backoffice/reportwebservice.asmx"
                       : LocalBean.Gc(106, "TextFlag").ToString();
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginAdminLogin(string email, string password, string shopId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("AdminLogin", new object[] {
                    email,
                    password,
                    shopId}, callback, asyncState);
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.ralvilix.com/AdminLogin", RequestNamespace="http://epos.ralvilix.com/", ResponseNamespace="http://epos.ralvilix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public bool AdminLogin(string email, string password, string shopId) {
        object[] results = this.Invoke("AdminLogin", new object[] {
                    email,
                    password,
                    shopId});
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    public bool EndAdminLogin(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((bool)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.ralvilix.com/GetBusinessId", RequestNamespace="http://epos.ralvilix.com/", ResponseNamespace="http://epos.ralvilix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetBusinessId(string date1, string date2, string shopId) {
        object[] results = this.Invoke("GetBusinessId", new object[] {
                    date1,
                    date2,
                    shopId});
        return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetBusinessId(string date1, string date2, string shopId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetBusinessId", new object[] {
                    date1,
                    date2,
                    shopId}, callback, asyncState);
    }
    
    /// <remarks/>
    public System.Data.DataSet EndGetBusinessId(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.ralvilix.com/GetBusinessReportDataNew", RequestNamespace="http://epos.ralvilix.com/", ResponseNamespace="http://epos.ralvilix.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public BusinessReportModel GetBusinessReportDataNew(string businessId, string shopId) {
        object[] results = this.Invoke("GetBusinessReportDataNew", new object[] {
                    businessId,
                    shopId});
        return ((BusinessReportModel)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginGetBusinessReportDataNew(string businessId, string shopId, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetBusinessReportDataNew", new object[] {
                    businessId,
                    shopId}, callback, asyncState);
    }
    
    /// <remarks/>
    public BusinessReportModel EndGetBusinessReportDataNew(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((BusinessReportModel)(results[0]));
    }
}

#pragma warning restore 1591
