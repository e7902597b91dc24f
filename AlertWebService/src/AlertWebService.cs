#pragma warning disable 1591

namespace EposConfig.AlertWebService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AlertWebServiceSoap", Namespace="http://epos.alerts.example/")]
    public class AlertWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetCompleteListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWebOrdersUrlOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWebTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSyncDataSetUrlOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDataSyncByLastIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SyncRemoteFormLocalOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMailAddMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkShopPWDOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVNCPosIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback getShopPosOperationCompleted;
        
        /// <remarks/>
        public AlertWebService(string url) {
            this.Url = url;
        }
        
        /// <remarks/>
        public event GetCompleteListCompletedEventHandler GetCompleteListCompleted;
        
        /// <remarks/>
        public event GetWebOrdersUrlCompletedEventHandler GetWebOrdersUrlCompleted;
        
        /// <remarks/>
        public event GetWebTimeCompletedEventHandler GetWebTimeCompleted;
        
        /// <remarks/>
        public event GetSyncDataSetUrlCompletedEventHandler GetSyncDataSetUrlCompleted;
        
        /// <remarks/>
        public event DeleteDataSyncByLastIDCompletedEventHandler DeleteDataSyncByLastIDCompleted;
        
        /// <remarks/>
        public event SyncRemoteFormLocalCompletedEventHandler SyncRemoteFormLocalCompleted;
        
        /// <remarks/>
        public event SendMailAddMessageCompletedEventHandler SendMailAddMessageCompleted;
        
        /// <remarks/>
        public event SendMessageCompletedEventHandler SendMessageCompleted;
        
        /// <remarks/>
        public event checkShopPWDCompletedEventHandler checkShopPWDCompleted;
        
        /// <remarks/>
        public event getVNCPosIDCompletedEventHandler getVNCPosIDCompleted;
        
        /// <remarks/>
        public event getShopPosCompletedEventHandler getShopPosCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.alerts.example/GetCompleteList", RequestNamespace="http://epos.alerts.example/", ResponseNamespace="http://epos.alerts.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetCompleteList(string prefixText, int count) {
            object[] results = this.Invoke("GetCompleteList", new object[] {
                        prefixText,
                        count});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetCompleteList(string prefixText, int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCompleteList", new object[] {
                        prefixText,
                        count}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndGetCompleteList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetCompleteListAsync(string prefixText, int count) {
            this.GetCompleteListAsync(prefixText, count, null);
        }
        
        /// <remarks/>
        public void GetCompleteListAsync(string prefixText, int count, object userState) {
            if ((this.GetCompleteListOperationCompleted == null)) {
                this.GetCompleteListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompleteListOperationCompleted);
            }
            this.InvokeAsync("GetCompleteList", new object[] {
                        prefixText,
                        count}, this.GetCompleteListOperationCompleted, userState);
        }
        
        private void OnGetCompleteListOperationCompleted(object arg) {
            if ((this.GetCompleteListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCompleteListCompleted(this, new GetCompleteListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.alerts.example/GetWebOrdersUrl", RequestNamespace="http://epos.alerts.example/", ResponseNamespace="http://epos.alerts.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetWebOrdersUrl(int weborderid, int shopid, string shopPassWord) {
            object[] results = this.Invoke("GetWebOrdersUrl", new object[] {
                        weborderid,
                        shopid,
                        shopPassWord});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetWebOrdersUrl(int weborderid, int shopid, string shopPassWord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWebOrdersUrl", new object[] {
                        weborderid,
                        shopid,
                        shopPassWord}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetWebOrdersUrl(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetWebOrdersUrlAsync(int weborderid, int shopid, string shopPassWord) {
            this.GetWebOrdersUrlAsync(weborderid, shopid, shopPassWord, null);
        }
        
        /// <remarks/>
        public void GetWebOrdersUrlAsync(int weborderid, int shopid, string shopPassWord, object userState) {
            if ((this.GetWebOrdersUrlOperationCompleted == null)) {
                this.GetWebOrdersUrlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWebOrdersUrlOperationCompleted);
            }
            this.InvokeAsync("GetWebOrdersUrl", new object[] {
                        weborderid,
                        shopid,
                        shopPassWord}, this.GetWebOrdersUrlOperationCompleted, userState);
        }
        
        private void OnGetWebOrdersUrlOperationCompleted(object arg) {
            if ((this.GetWebOrdersUrlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWebOrdersUrlCompleted(this, new GetWebOrdersUrlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.alerts.example/GetWebTime", RequestNamespace="http://epos.alerts.example/", ResponseNamespace="http://epos.alerts.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetWebTime() {
            object[] results = this.Invoke("GetWebTime", new object[0]);
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetWebTime(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWebTime", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public System.DateTime EndGetWebTime(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public void GetWebTimeAsync() {
            this.GetWebTimeAsync(null);
        }
        
        /// <remarks/>
        public void GetWebTimeAsync(object userState) {
            if ((this.GetWebTimeOperationCompleted == null)) {
                this.GetWebTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWebTimeOperationCompleted);
            }
            this.InvokeAsync("GetWebTime", new object[0], this.GetWebTimeOperationCompleted, userState);
        }
        
        private void OnGetWebTimeOperationCompleted(object arg) {
            if ((this.GetWebTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWebTimeCompleted(this, new GetWebTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.alerts.example/GetSyncDataSetUrl", RequestNamespace="http://epos.alerts.example/", ResponseNamespace="http://epos.alerts.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSyncDataSetUrl(int shopid, string shopPassWord, out int LastID) {
            object[] results = this.Invoke("GetSyncDataSetUrl", new object[] {
                        shopid,
                        shopPassWord});
            LastID = ((int)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSyncDataSetUrl(int shopid, string shopPassWord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSyncDataSetUrl", new object[] {
                        shopid,
                        shopPassWord}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndGetSyncDataSetUrl(System.IAsyncResult asyncResult, out int LastID) {
            object[] results = this.EndInvoke(asyncResult);
            LastID = ((int)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSyncDataSetUrlAsync(int shopid, string shopPassWord) {
            this.GetSyncDataSetUrlAsync(shopid, shopPassWord, null);
        }
        
        /// <remarks/>
        public void GetSyncDataSetUrlAsync(int shopid, string shopPassWord, object userState) {
            if ((this.GetSyncDataSetUrlOperationCompleted == null)) {
                this.GetSyncDataSetUrlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSyncDataSetUrlOperationCompleted);
            }
            this.InvokeAsync("GetSyncDataSetUrl", new object[] {
                        shopid,
                        shopPassWord}, this.GetSyncDataSetUrlOperationCompleted, userState);
        }
        
        private void OnGetSyncDataSetUrlOperationCompleted(object arg) {
            if ((this.GetSyncDataSetUrlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSyncDataSetUrlCompleted(this, new GetSyncDataSetUrlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.alerts.example/DeleteDataSyncByLastID", RequestNamespace="http://epos.alerts.example/", ResponseNamespace="http://epos.alerts.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteDataSyncByLastID(int shopid, string shopPassWord, int LastID) {
            this.Invoke("DeleteDataSyncByLastID", new object[] {
                        shopid,
                        shopPassWord,
                        LastID});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteDataSyncByLastID(int shopid, string shopPassWord, int LastID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteDataSyncByLastID", new object[] {
                        shopid,
                        shopPassWord,
                        LastID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndDeleteDataSyncByLastID(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void DeleteDataSyncByLastIDAsync(int shopid, string shopPassWord, int LastID) {
            this.DeleteDataSyncByLastIDAsync(shopid, shopPassWord, LastID, null);
        }
        
        /// <remarks/>
        public void DeleteDataSyncByLastIDAsync(int shopid, string shopPassWord, int LastID, object userState) {
            if ((this.DeleteDataSyncByLastIDOperationCompleted == null)) {
                this.DeleteDataSyncByLastIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDataSyncByLastIDOperationCompleted);
            }
            this.InvokeAsync("DeleteDataSyncByLastID", new object[] {
                        shopid,
                        shopPassWord,
                        LastID}, this.DeleteDataSyncByLastIDOperationCompleted, userState);
        }
        
        private void OnDeleteDataSyncByLastIDOperationCompleted(object arg) {
            if ((this.DeleteDataSyncByLastIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDataSyncByLastIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.alerts.example/SyncRemoteFormLocal", RequestNamespace="http://epos.alerts.example/", ResponseNamespace="http://epos.alerts.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SyncRemoteFormLocal(int shopid, string shopPassWord, string FileName, int LocalLastID) {
            object[] results = this.Invoke("SyncRemoteFormLocal", new object[] {
                        shopid,
                        shopPassWord,
                        FileName,
                        LocalLastID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSyncRemoteFormLocal(int shopid, string shopPassWord, string FileName, int LocalLastID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SyncRemoteFormLocal", new object[] {
                        shopid,
                        shopPassWord,
                        FileName,
                        LocalLastID}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndSyncRemoteFormLocal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void SyncRemoteFormLocalAsync(int shopid, string shopPassWord, string FileName, int LocalLastID) {
            this.SyncRemoteFormLocalAsync(shopid, shopPassWord, FileName, LocalLastID, null);
        }
        
        /// <remarks/>
        public void SyncRemoteFormLocalAsync(int shopid, string shopPassWord, string FileName, int LocalLastID, object userState) {
            if ((this.SyncRemoteFormLocalOperationCompleted == null)) {
                this.SyncRemoteFormLocalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSyncRemoteFormLocalOperationCompleted);
            }
            this.InvokeAsync("SyncRemoteFormLocal", new object[] {
                        shopid,
                        shopPassWord,
                        FileName,
                        LocalLastID}, this.SyncRemoteFormLocalOperationCompleted, userState);
        }
        
        private void OnSyncRemoteFormLocalOperationCompleted(object arg) {
            if ((this.SyncRemoteFormLocalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SyncRemoteFormLocalCompleted(this, new SyncRemoteFormLocalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.alerts.example/SendMailAddMessage", RequestNamespace="http://epos.alerts.example/", ResponseNamespace="http://epos.alerts.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendMailAddMessage(int PlanID, string CustomerPhone, string MailText, string email, string MessageText, int ShopID, int OrderID, int StaffID, string shopPassWord) {
            this.Invoke("SendMailAddMessage", new object[] {
                        PlanID,
                        CustomerPhone,
                        MailText,
                        email,
                        MessageText,
                        ShopID,
                        OrderID,
                        StaffID,
                        shopPassWord});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendMailAddMessage(int PlanID, string CustomerPhone, string MailText, string email, string MessageText, int ShopID, int OrderID, int StaffID, string shopPassWord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendMailAddMessage", new object[] {
                        PlanID,
                        CustomerPhone,
                        MailText,
                        email,
                        MessageText,
                        ShopID,
                        OrderID,
                        StaffID,
                        shopPassWord}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSendMailAddMessage(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SendMailAddMessageAsync(int PlanID, string CustomerPhone, string MailText, string email, string MessageText, int ShopID, int OrderID, int StaffID, string shopPassWord) {
            this.SendMailAddMessageAsync(PlanID, CustomerPhone, MailText, email, MessageText, ShopID, OrderID, StaffID, shopPassWord, null);
        }
        
        /// <remarks/>
        public void SendMailAddMessageAsync(int PlanID, string CustomerPhone, string MailText, string email, string MessageText, int ShopID, int OrderID, int StaffID, string shopPassWord, object userState) {
            if ((this.SendMailAddMessageOperationCompleted == null)) {
                this.SendMailAddMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMailAddMessageOperationCompleted);
            }
            this.InvokeAsync("SendMailAddMessage", new object[] {
                        PlanID,
                        CustomerPhone,
                        MailText,
                        email,
                        MessageText,
                        ShopID,
                        OrderID,
                        StaffID,
                        shopPassWord}, this.SendMailAddMessageOperationCompleted, userState);
        }
        
        private void OnSendMailAddMessageOperationCompleted(object arg) {
            if ((this.SendMailAddMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMailAddMessageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.alerts.example/SendMessage", RequestNamespace="http://epos.alerts.example/", ResponseNamespace="http://epos.alerts.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendMessage(int PlanID, int ShopID, string shopPassWord) {
            this.Invoke("SendMessage", new object[] {
                        PlanID,
                        ShopID,
                        shopPassWord});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendMessage(int PlanID, int ShopID, string shopPassWord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendMessage", new object[] {
                        PlanID,
                        ShopID,
                        shopPassWord}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSendMessage(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SendMessageAsync(int PlanID, int ShopID, string shopPassWord) {
            this.SendMessageAsync(PlanID, ShopID, shopPassWord, null);
        }
        
        /// <remarks/>
        public void SendMessageAsync(int PlanID, int ShopID, string shopPassWord, object userState) {
            if ((this.SendMessageOperationCompleted == null)) {
                this.SendMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendMessageOperationCompleted);
            }
            this.InvokeAsync("SendMessage", new object[] {
                        PlanID,
                        ShopID,
                        shopPassWord}, this.SendMessageOperationCompleted, userState);
        }
        
        private void OnSendMessageOperationCompleted(object arg) {
            if ((this.SendMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendMessageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.alerts.example/checkShopPWD", RequestNamespace="http://epos.alerts.example/", ResponseNamespace="http://epos.alerts.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkShopPWD(int ShopID, string shopPassWord) {
            object[] results = this.Invoke("checkShopPWD", new object[] {
                        ShopID,
                        shopPassWord});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincheckShopPWD(int ShopID, string shopPassWord, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("checkShopPWD", new object[] {
                        ShopID,
                        shopPassWord}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndcheckShopPWD(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void checkShopPWDAsync(int ShopID, string shopPassWord) {
            this.checkShopPWDAsync(ShopID, shopPassWord, null);
        }
        
        /// <remarks/>
        public void checkShopPWDAsync(int ShopID, string shopPassWord, object userState) {
            if ((this.checkShopPWDOperationCompleted == null)) {
                this.checkShopPWDOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckShopPWDOperationCompleted);
            }
            this.InvokeAsync("checkShopPWD", new object[] {
                        ShopID,
                        shopPassWord}, this.checkShopPWDOperationCompleted, userState);
        }
        
        private void OncheckShopPWDOperationCompleted(object arg) {
            if ((this.checkShopPWDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkShopPWDCompleted(this, new checkShopPWDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.alerts.example/getVNCPosID", RequestNamespace="http://epos.alerts.example/", ResponseNamespace="http://epos.alerts.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] getVNCPosID(int ShopID, int EposID) {
            object[] results = this.Invoke("getVNCPosID", new object[] {
                        ShopID,
                        EposID});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetVNCPosID(int ShopID, int EposID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getVNCPosID", new object[] {
                        ShopID,
                        EposID}, callback, asyncState);
        }
        
        /// <remarks/>
        public string[] EndgetVNCPosID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void getVNCPosIDAsync(int ShopID, int EposID) {
            this.getVNCPosIDAsync(ShopID, EposID, null);
        }
        
        /// <remarks/>
        public void getVNCPosIDAsync(int ShopID, int EposID, object userState) {
            if ((this.getVNCPosIDOperationCompleted == null)) {
                this.getVNCPosIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVNCPosIDOperationCompleted);
            }
            this.InvokeAsync("getVNCPosID", new object[] {
                        ShopID,
                        EposID}, this.getVNCPosIDOperationCompleted, userState);
        }
        
        private void OngetVNCPosIDOperationCompleted(object arg) {
            if ((this.getVNCPosIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVNCPosIDCompleted(this, new getVNCPosIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epos.alerts.example/getShopPos", RequestNamespace="http://epos.alerts.example/", ResponseNamespace="http://epos.alerts.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getShopPos(string userName, string userPWD) {
            object[] results = this.Invoke("getShopPos", new object[] {
                        userName,
                        userPWD});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetShopPos(string userName, string userPWD, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getShopPos", new object[] {
                        userName,
                        userPWD}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndgetShopPos(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void getShopPosAsync(string userName, string userPWD) {
            this.getShopPosAsync(userName, userPWD, null);
        }
        
        /// <remarks/>
        public void getShopPosAsync(string userName, string userPWD, object userState) {
            if ((this.getShopPosOperationCompleted == null)) {
                this.getShopPosOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetShopPosOperationCompleted);
            }
            this.InvokeAsync("getShopPos", new object[] {
                        userName,
                        userPWD}, this.getShopPosOperationCompleted, userState);
        }
        
        private void OngetShopPosOperationCompleted(object arg) {
            if ((this.getShopPosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getShopPosCompleted(this, new getShopPosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
