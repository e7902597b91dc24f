namespace Epos_Resource {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource_CN {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource_CN() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Epos_Resource.Resource-CN", typeof(Resource_CN).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        internal static string AddTempComment {
            get {
                return ResourceManager.GetString("AddTempComment", resourceCulture);
            }
        }
        
        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }

        internal static string AlreadyPayMessage
        {
            get
            {
               return ResourceManager.GetString("AlreadyPayMessage", resourceCulture);
            }
        }
        
        internal static string Area {
            get {
                return ResourceManager.GetString("Area", resourceCulture);
            }
        }
        
        internal static string Areas {
            get {
                return ResourceManager.GetString("Areas", resourceCulture);
            }
        }
        
        internal static string Billing {
            get {
                return ResourceManager.GetString("Billing", resourceCulture);
            }
        }
        
        internal static string BindCustomerOrNo {
            get {
                return ResourceManager.GetString("BindCustomerOrNo", resourceCulture);
            }
        }
        
        internal static string BlackName {
            get {
                return ResourceManager.GetString("BlackName", resourceCulture);
            }
        }
        
        internal static string Block {
            get {
                return ResourceManager.GetString("Block", resourceCulture);
            }
        }
        
        internal static string BlockCustomer {
            get {
                return ResourceManager.GetString("BlockCustomer", resourceCulture);
            }
        }
        
        internal static string BreakDown {
            get {
                return ResourceManager.GetString("BreakDown", resourceCulture);
            }
        }
        
        internal static string btnZreading {
            get {
                return ResourceManager.GetString("btnZreading", resourceCulture);
            }
        }
        
        internal static string CallBackErrorMessage {
            get {
                return ResourceManager.GetString("CallBackErrorMessage", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string CancelMessage {
            get {
                return ResourceManager.GetString("CancelMessage", resourceCulture);
            }
        }
        
        internal static string CancelOperate {
            get {
                return ResourceManager.GetString("CancelOperate", resourceCulture);
            }
        }
        
        internal static string CancelOrder {
            get {
                return ResourceManager.GetString("CancelOrder", resourceCulture);
            }
        }
        
        internal static string CancelOrderMessage {
            get {
                return ResourceManager.GetString("CancelOrderMessage", resourceCulture);
            }
        }
        
        internal static string CancelOrderOperator {
            get {
                return ResourceManager.GetString("CancelOrderOperator", resourceCulture);
            }
        }
        
        internal static string CancelOrR {
            get {
                return ResourceManager.GetString("CancelOrR", resourceCulture);
            }
        }
        
        internal static string CancelPaidOrderMessage {
            get {
                return ResourceManager.GetString("CancelPaidOrderMessage", resourceCulture);
            }
        }
        
        internal static string CancelRealOrderMessage {
            get {
                return ResourceManager.GetString("CancelRealOrderMessage", resourceCulture);
            }
        }
        
        internal static string CancelRealWebOrderMessage {
            get {
                return ResourceManager.GetString("CancelRealWebOrderMessage", resourceCulture);
            }
        }
        
        internal static string CancelTableMessage {
            get {
                return ResourceManager.GetString("CancelTableMessage", resourceCulture);
            }
        }
        
        internal static string Cash {
            get {
                return ResourceManager.GetString("Cash", resourceCulture);
            }
        }
        
        internal static string CashDrawer {
            get {
                return ResourceManager.GetString("CashDrawer", resourceCulture);
            }
        }
        
        internal static string Cashed {
            get {
                return ResourceManager.GetString("Cashed", resourceCulture);
            }
        }
        
        internal static string CashTD {
            get {
                return ResourceManager.GetString("CashTD", resourceCulture);
            }
        }
        
        internal static string CashType {
            get {
                return ResourceManager.GetString("CashType", resourceCulture);
            }
        }
        
        internal static string CashUP {
            get {
                return ResourceManager.GetString("CashUP", resourceCulture);
            }
        }
        
        internal static string Change {
            get {
                return ResourceManager.GetString("Change", resourceCulture);
            }
        }
        
        internal static string ChangeAddressOfPhone {
            get {
                return ResourceManager.GetString("ChangeAddressOfPhone", resourceCulture);
            }
        }
        
        internal static string ChangeTableMessage {
            get {
                return ResourceManager.GetString("ChangeTableMessage", resourceCulture);
            }
        }
        
        internal static string Charge {
            get {
                return ResourceManager.GetString("Charge", resourceCulture);
            }
        }
        
        internal static string Chinese {
            get {
                return ResourceManager.GetString("Chinese", resourceCulture);
            }
        }
        
        internal static string ChineseName {
            get {
                return ResourceManager.GetString("ChineseName", resourceCulture);
            }
        }
        
        internal static string Choice {
            get {
                return ResourceManager.GetString("Choice", resourceCulture);
            }
        }
        
        internal static string Clear {
            get {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }
        
        internal static string ClearOrderDishMessage {
            get {
                return ResourceManager.GetString("ClearOrderDishMessage", resourceCulture);
            }
        }
        
        internal static string ClearPhone {
            get {
                return ResourceManager.GetString("ClearPhone", resourceCulture);
            }
        }
        
        internal static string ClearPhoneRecordSuccess {
            get {
                return ResourceManager.GetString("ClearPhoneRecordSuccess", resourceCulture);
            }
        }
        
        internal static string ClearSelect {
            get {
                return ResourceManager.GetString("ClearSelect", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string Collection {
            get {
                return ResourceManager.GetString("Collection", resourceCulture);
            }
        }
        
        internal static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        internal static string CommentOperate {
            get {
                return ResourceManager.GetString("CommentOperate", resourceCulture);
            }
        }
        
        internal static string ComplainCredit {
            get {
                return ResourceManager.GetString("ComplainCredit", resourceCulture);
            }
        }
        
        internal static string ComplainTime {
            get {
                return ResourceManager.GetString("ComplainTime", resourceCulture);
            }
        }
        
        internal static string ConfigPhone {
            get {
                return ResourceManager.GetString("ConfigPhone", resourceCulture);
            }
        }
        
        internal static string ConfigWinPrinter {
            get {
                return ResourceManager.GetString("ConfigWinPrinter", resourceCulture);
            }
        }
        
        internal static string ConfirmLoadOrder {
            get {
                return ResourceManager.GetString("ConfirmLoadOrder", resourceCulture);
            }
        }
        
        internal static string ConfirmPayMessage {
            get {
                return ResourceManager.GetString("ConfirmPayMessage", resourceCulture);
            }
        }
        
        internal static string ConfirmRecord {
            get {
                return ResourceManager.GetString("ConfirmRecord", resourceCulture);
            }
        }
        
        internal static string ConnectFailure {
            get {
                return ResourceManager.GetString("ConnectFailure", resourceCulture);
            }
        }
        
        internal static string ConnectTimeOut {
            get {
                return ResourceManager.GetString("ConnectTimeOut", resourceCulture);
            }
        }
        
        internal static string Continue {
            get {
                return ResourceManager.GetString("Continue", resourceCulture);
            }
        }
        
        internal static string Convert {
            get {
                return ResourceManager.GetString("Convert", resourceCulture);
            }
        }
        
        internal static string ConvertOrderType {
            get {
                return ResourceManager.GetString("ConvertOrderType", resourceCulture);
            }
        }
        
        internal static string Cost {
            get {
                return ResourceManager.GetString("Cost", resourceCulture);
            }
        }
        
        internal static string CountCash {
            get {
                return ResourceManager.GetString("CountCash", resourceCulture);
            }
        }
        
        internal static string CountCashOfTheTill {
            get {
                return ResourceManager.GetString("CountCashOfTheTill", resourceCulture);
            }
        }
        
        internal static string CreateAddress {
            get {
                return ResourceManager.GetString("CreateAddress", resourceCulture);
            }
        }
        
        internal static string CreatedDate {
            get {
                return ResourceManager.GetString("CreatedDate", resourceCulture);
            }
        }
        
        internal static string Credit {
            get {
                return ResourceManager.GetString("Credit", resourceCulture);
            }
        }
        
        internal static string CreditCard {
            get {
                return ResourceManager.GetString("CreditCard", resourceCulture);
            }
        }
        
        internal static string CT {
            get {
                return ResourceManager.GetString("CT", resourceCulture);
            }
        }
        
        internal static string CurrentTime {
            get {
                return ResourceManager.GetString("CurrentTime", resourceCulture);
            }
        }
        
        internal static string CusReqReceipt {
            get {
                return ResourceManager.GetString("CusReqReceipt", resourceCulture);
            }
        }
        
        internal static string CustomCT {
            get {
                return ResourceManager.GetString("CustomCT", resourceCulture);
            }
        }
        
        internal static string Customer {
            get {
                return ResourceManager.GetString("Customer", resourceCulture);
            }
        }
        
        internal static string CustomerComplain {
            get {
                return ResourceManager.GetString("CustomerComplain", resourceCulture);
            }
        }
        
        internal static string CustomerCredit {
            get {
                return ResourceManager.GetString("CustomerCredit", resourceCulture);
            }
        }
        
        internal static string CustomerFavorite {
            get {
                return ResourceManager.GetString("CustomerFavorite", resourceCulture);
            }
        }
        
        internal static string CustomerInputErrorMessage {
            get {
                return ResourceManager.GetString("CustomerInputErrorMessage", resourceCulture);
            }
        }
        
        internal static string CustomerName {
            get {
                return ResourceManager.GetString("CustomerName", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static string DateTime {
            get {
                return ResourceManager.GetString("DateTime", resourceCulture);
            }
        }
        
        internal static string DayNumber {
            get {
                return ResourceManager.GetString("DayNumber", resourceCulture);
            }
        }
        
        internal static string DC {
            get {
                return ResourceManager.GetString("DC", resourceCulture);
            }
        }
        
        internal static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        internal static string Del {
            get {
                return ResourceManager.GetString("Del", resourceCulture);
            }
        }
        
        internal static string DeletedItem {
            get {
                return ResourceManager.GetString("DeletedItem", resourceCulture);
            }
        }
        
        internal static string DeleteTempDishMessage {
            get {
                return ResourceManager.GetString("DeleteTempDishMessage", resourceCulture);
            }
        }
        
        internal static string Delivery {
            get {
                return ResourceManager.GetString("Delivery", resourceCulture);
            }
        }
        
        internal static string DeliveryCharge {
            get {
                return ResourceManager.GetString("DeliveryCharge", resourceCulture);
            }
        }
        
        internal static string DelOrder {
            get {
                return ResourceManager.GetString("DelOrder", resourceCulture);
            }
        }
        
        internal static string Deposit {
            get {
                return ResourceManager.GetString("Deposit", resourceCulture);
            }
        }
        
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        internal static string Detail {
            get {
                return ResourceManager.GetString("Detail", resourceCulture);
            }
        }
        
        internal static string DetailedAnalysis {
            get {
                return ResourceManager.GetString("DetailedAnalysis", resourceCulture);
            }
        }
        
        internal static string DisCount {
            get {
                return ResourceManager.GetString("DisCount", resourceCulture);
            }
        }
        
        internal static string DiscountRate {
            get {
                return ResourceManager.GetString("DiscountRate", resourceCulture);
            }
        }
        
        internal static string Dish {
            get {
                return ResourceManager.GetString("Dish", resourceCulture);
            }
        }
        
        internal static string DishAnalysis {
            get {
                return ResourceManager.GetString("DishAnalysis", resourceCulture);
            }
        }
        
        internal static string DishClass {
            get {
                return ResourceManager.GetString("DishClass", resourceCulture);
            }
        }
        
        internal static string DishName {
            get {
                return ResourceManager.GetString("DishName", resourceCulture);
            }
        }
        
        internal static string DishNameChinese {
            get {
                return ResourceManager.GetString("DishNameChinese", resourceCulture);
            }
        }
        
        internal static string DishNameEnglish {
            get {
                return ResourceManager.GetString("DishNameEnglish", resourceCulture);
            }
        }
        
        internal static string DishOption {
            get {
                return ResourceManager.GetString("DishOption", resourceCulture);
            }
        }
        
        internal static string DishRename {
            get {
                return ResourceManager.GetString("DishRename", resourceCulture);
            }
        }
        
        internal static string DishType {
            get {
                return ResourceManager.GetString("DishType", resourceCulture);
            }
        }
        
        internal static string DisReason {
            get {
                return ResourceManager.GetString("DisReason", resourceCulture);
            }
        }
        
        internal static string DriverAndDriversOrder {
            get {
                return ResourceManager.GetString("DriverAndDriversOrder", resourceCulture);
            }
        }
        
        internal static string DriverNameList {
            get {
                return ResourceManager.GetString("DriverNameList", resourceCulture);
            }
        }
        
        internal static string DriverPayInFul {
            get {
                return ResourceManager.GetString("DriverPayInFul", resourceCulture);
            }
        }
        
        internal static string DriverSignIn {
            get {
                return ResourceManager.GetString("DriverSignIn", resourceCulture);
            }
        }
        
        internal static string DriverStation {
            get {
                return ResourceManager.GetString("DriverStation", resourceCulture);
            }
        }
        
        internal static string DS {
            get {
                return ResourceManager.GetString("DS", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string EditAddress {
            get {
                return ResourceManager.GetString("EditAddress", resourceCulture);
            }
        }
        
        internal static string EditDishCommentPrice {
            get {
                return ResourceManager.GetString("EditDishCommentPrice", resourceCulture);
            }
        }
        
        internal static string EditDishPrice {
            get {
                return ResourceManager.GetString("EditDishPrice", resourceCulture);
            }
        }
        
        internal static string EditDishQuantity {
            get {
                return ResourceManager.GetString("EditDishQuantity", resourceCulture);
            }
        }
        
        internal static string EditMeal {
            get {
                return ResourceManager.GetString("EditMeal", resourceCulture);
            }
        }
        
        internal static string EditPrice {
            get {
                return ResourceManager.GetString("EditPrice", resourceCulture);
            }
        }
        
        internal static string EndShiftMessage {
            get {
                return ResourceManager.GetString("EndShiftMessage", resourceCulture);
            }
        }
        
        internal static string English {
            get {
                return ResourceManager.GetString("English", resourceCulture);
            }
        }
        
        internal static string EnglishName {
            get {
                return ResourceManager.GetString("EnglishName", resourceCulture);
            }
        }
        
        internal static string EX_VAT {
            get {
                return ResourceManager.GetString("EX_VAT", resourceCulture);
            }
        }
        
        internal static string ExistMain {
            get {
                return ResourceManager.GetString("ExistMain", resourceCulture);
            }
        }
        
        internal static string ExistSubDish {
            get {
                return ResourceManager.GetString("ExistSubDish", resourceCulture);
            }
        }
        
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        internal static string ExitMenuMessage {
            get {
                return ResourceManager.GetString("ExitMenuMessage", resourceCulture);
            }
        }
        
        internal static string ExitOrderMessage {
            get {
                return ResourceManager.GetString("ExitOrderMessage", resourceCulture);
            }
        }
        
        internal static string ExtraInfomation {
            get {
                return ResourceManager.GetString("ExtraInfomation", resourceCulture);
            }
        }
        
        internal static string Fin {
            get {
                return ResourceManager.GetString("Fin", resourceCulture);
            }
        }
        
        internal static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }
        
        internal static string FinishRealOrderMessage {
            get {
                return ResourceManager.GetString("FinishRealOrderMessage", resourceCulture);
            }
        }
        
        internal static string FinishShiftMessage {
            get {
                return ResourceManager.GetString("FinishShiftMessage", resourceCulture);
            }
        }
        
        internal static string Free {
            get {
                return ResourceManager.GetString("Free", resourceCulture);
            }
        }
        
        internal static string Frequency {
            get {
                return ResourceManager.GetString("Frequency", resourceCulture);
            }
        }
        
        internal static string FullOrderMessage {
            get {
                return ResourceManager.GetString("FullOrderMessage", resourceCulture);
            }
        }
        
        internal static string FullPay {
            get {
                return ResourceManager.GetString("FullPay", resourceCulture);
            }
        }
        
        internal static string GeneratedCoupons {
            get {
                return ResourceManager.GetString("GeneratedCoupons", resourceCulture);
            }
        }

        internal static string Go 
        {
            get
            {
                return ResourceManager.GetString("Go", resourceCulture);
            }
        }
        
        internal static string GoogleMap {
            get {
                return ResourceManager.GetString("GoogleMap", resourceCulture);
            }
        }
        
        internal static string GoogleMapAddress {
            get {
                return ResourceManager.GetString("GoogleMapAddress", resourceCulture);
            }
        }
        
        internal static string Group {
            get {
                return ResourceManager.GetString("Group", resourceCulture);
            }
        }
        
        internal static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }
        
        internal static string InDayNumber {
            get {
                return ResourceManager.GetString("InDayNumber", resourceCulture);
            }
        }
        
        internal static string Index {
            get {
                return ResourceManager.GetString("Index", resourceCulture);
            }
        }
        
        internal static string Inputaddress {
            get {
                return ResourceManager.GetString("Inputaddress", resourceCulture);
            }
        }
        
        internal static string Inputaprice {
            get {
                return ResourceManager.GetString("Inputaprice", resourceCulture);
            }
        }
        
        internal static string InputBankAccount {
            get {
                return ResourceManager.GetString("InputBankAccount", resourceCulture);
            }
        }
        
        internal static string Inputphone {
            get {
                return ResourceManager.GetString("Inputphone", resourceCulture);
            }
        }
        
        internal static string InputPrice {
            get {
                return ResourceManager.GetString("InputPrice", resourceCulture);
            }
        }
        
        internal static string Invalid_username_or_password {
            get {
                return ResourceManager.GetString("Invalid_username_or_password", resourceCulture);
            }
        }
        
        internal static string IsFinishSplit {
            get {
                return ResourceManager.GetString("IsFinishSplit", resourceCulture);
            }
        }
        
        internal static string IsUse {
            get {
                return ResourceManager.GetString("IsUse", resourceCulture);
            }
        }
        
        internal static string Items {
            get {
                return ResourceManager.GetString("Items", resourceCulture);
            }
        }
        
        internal static string JustEat {
            get {
                return ResourceManager.GetString("JustEat", resourceCulture);
            }
        }
        
        internal static string JustEatList {
            get {
                return ResourceManager.GetString("JustEatList", resourceCulture);
            }
        }
        
        internal static string JustEatReferenceInformation {
            get {
                return ResourceManager.GetString("JustEatReferenceInformation", resourceCulture);
            }
        }
        
        internal static string KB {
            get {
                return ResourceManager.GetString("KB", resourceCulture);
            }
        }
        
        internal static string KS {
            get {
                return ResourceManager.GetString("KS", resourceCulture);
            }
        }
        
        internal static string LastComplain {
            get {
                return ResourceManager.GetString("LastComplain", resourceCulture);
            }
        }
        
        internal static string LastOrderTime {
            get {
                return ResourceManager.GetString("LastOrderTime", resourceCulture);
            }
        }
        
        internal static string Less {
            get {
                return ResourceManager.GetString("Less", resourceCulture);
            }
        }
        
        internal static string LoadOrder {
            get {
                return ResourceManager.GetString("LoadOrder", resourceCulture);
            }
        }
        
        internal static string login {
            get {
                return ResourceManager.GetString("login", resourceCulture);
            }
        }
        
        internal static string MainDish {
            get {
                return ResourceManager.GetString("MainDish", resourceCulture);
            }
        }
        
        internal static string MainFormNoOrder {
            get {
                return ResourceManager.GetString("MainFormNoOrder", resourceCulture);
            }
        }
        
        internal static string Manage {
            get {
                return ResourceManager.GetString("Manage", resourceCulture);
            }
        }
        
        internal static string MenuPriceUpOperator {
            get {
                return ResourceManager.GetString("MenuPriceUpOperator", resourceCulture);
            }
        }
        
        internal static string messageDiscount {
            get {
                return ResourceManager.GetString("messageDiscount", resourceCulture);
            }
        }
        
        internal static string MessageText {
            get {
                return ResourceManager.GetString("MessageText", resourceCulture);
            }
        }
        
        internal static string MianMenu {
            get {
                return ResourceManager.GetString("MianMenu", resourceCulture);
            }
        }
        
        internal static string MiniReport {
            get {
                return ResourceManager.GetString("MiniReport", resourceCulture);
            }
        }
        
        internal static string minutes {
            get {
                return ResourceManager.GetString("minutes", resourceCulture);
            }
        }
        
        internal static string Modify {
            get {
                return ResourceManager.GetString("Modify", resourceCulture);
            }
        }
        
        internal static string ModifyDescription {
            get {
                return ResourceManager.GetString("ModifyDescription", resourceCulture);
            }
        }
        
        internal static string MoneyTypeErrorMessage {
            get {
                return ResourceManager.GetString("MoneyTypeErrorMessage", resourceCulture);
            }
        }
        
        internal static string More {
            get {
                return ResourceManager.GetString("More", resourceCulture);
            }
        }
        
        internal static string MoreAddress {
            get {
                return ResourceManager.GetString("MoreAddress", resourceCulture);
            }
        }
        
        internal static string MorePhone {
            get {
                return ResourceManager.GetString("MorePhone", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        internal static string NewAccount {
            get {
                return ResourceManager.GetString("NewAccount", resourceCulture);
            }
        }
        
        internal static string NewDescription {
            get {
                return ResourceManager.GetString("NewDescription", resourceCulture);
            }
        }
        
        internal static string NewShift {
            get {
                return ResourceManager.GetString("NewShift", resourceCulture);
            }
        }
        
        internal static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        internal static string NextStep {
            get {
                return ResourceManager.GetString("NextStep", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string NoDishErrorMessage {
            get {
                return ResourceManager.GetString("NoDishErrorMessage", resourceCulture);
            }
        }
        
        internal static string NoDishNameMessage {
            get {
                return ResourceManager.GetString("NoDishNameMessage", resourceCulture);
            }
        }
        
        internal static string NoPhone {
            get {
                return ResourceManager.GetString("NoPhone", resourceCulture);
            }
        }
        
        internal static string NoPrintOrder {
            get {
                return ResourceManager.GetString("NoPrintOrder", resourceCulture);
            }
        }
        
        internal static string NoSelectSeatMessage {
            get {
                return ResourceManager.GetString("NoSelectSeatMessage", resourceCulture);
            }
        }
        
        internal static string Note {
            get {
                return ResourceManager.GetString("Note", resourceCulture);
            }
        }
        
        internal static string NotFindAdress {
            get {
                return ResourceManager.GetString("NotFindAdress", resourceCulture);
            }
        }
        
        internal static string NotGeneratedCoupons {
            get {
                return ResourceManager.GetString("NotGeneratedCoupons", resourceCulture);
            }
        }
        
        internal static string NotNum {
            get {
                return ResourceManager.GetString("NotNum", resourceCulture);
            }
        }
        
        internal static string NotSelectTableMessage {
            get {
                return ResourceManager.GetString("NotSelectTableMessage", resourceCulture);
            }
        }
        
        internal static string NoVoucher {
            get {
                return ResourceManager.GetString("NoVoucher", resourceCulture);
            }
        }
        
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        internal static string OKNotPaidFull {
            get {
                return ResourceManager.GetString("OKNotPaidFull", resourceCulture);
            }
        }
        
        internal static string OKPaidFull {
            get {
                return ResourceManager.GetString("OKPaidFull", resourceCulture);
            }
        }
        
        internal static string OldOrder {
            get {
                return ResourceManager.GetString("OldOrder", resourceCulture);
            }
        }
        
        internal static string OperateDishQuantity {
            get {
                return ResourceManager.GetString("OperateDishQuantity", resourceCulture);
            }
        }
        
        internal static string Operation {
            get {
                return ResourceManager.GetString("Operation", resourceCulture);
            }
        }
        
        internal static string Order {
            get {
                return ResourceManager.GetString("Order", resourceCulture);
            }
        }
        
        internal static string OrderAlreadyCheckInMessage {
            get {
                return ResourceManager.GetString("OrderAlreadyCheckInMessage", resourceCulture);
            }
        }
        
        internal static string OrderByHour {
            get {
                return ResourceManager.GetString("OrderByHour", resourceCulture);
            }
        }
        
        internal static string OrderComment {
            get {
                return ResourceManager.GetString("OrderComment", resourceCulture);
            }
        }
        
        internal static string OrderDetail {
            get {
                return ResourceManager.GetString("OrderDetail", resourceCulture);
            }
        }
        
        internal static string OrderID {
            get {
                return ResourceManager.GetString("OrderID", resourceCulture);
            }
        }
        
        internal static string OrderNumber {
            get {
                return ResourceManager.GetString("OrderNumber", resourceCulture);
            }
        }
        
        internal static string OrderOption {
            get {
                return ResourceManager.GetString("OrderOption", resourceCulture);
            }
        }
        
        internal static string OrderRecall {
            get {
                return ResourceManager.GetString("OrderRecall", resourceCulture);
            }
        }
        
        internal static string OrderTime {
            get {
                return ResourceManager.GetString("OrderTime", resourceCulture);
            }
        }
        
        internal static string OrderType {
            get {
                return ResourceManager.GetString("OrderType", resourceCulture);
            }
        }
        
        internal static string OverLimitMessage {
            get {
                return ResourceManager.GetString("OverLimitMessage", resourceCulture);
            }
        }
        
        internal static string OverTime {
            get {
                return ResourceManager.GetString("OverTime", resourceCulture);
            }
        }
        
        internal static string Page {
            get {
                return ResourceManager.GetString("Page", resourceCulture);
            }
        }
        
        internal static string PassWord {
            get {
                return ResourceManager.GetString("PassWord", resourceCulture);
            }
        }
        
        internal static string Pay {
            get {
                return ResourceManager.GetString("Pay", resourceCulture);
            }
        }
        
        internal static string PayByCash {
            get {
                return ResourceManager.GetString("PayByCash", resourceCulture);
            }
        }
        
        internal static string PayOrder {
            get {
                return ResourceManager.GetString("PayOrder", resourceCulture);
            }
        }
        
        internal static string PC {
            get {
                return ResourceManager.GetString("PC", resourceCulture);
            }
        }
        
        internal static string PeopleNums {
            get {
                return ResourceManager.GetString("PeopleNums", resourceCulture);
            }
        }
        
        internal static string Phone {
            get {
                return ResourceManager.GetString("Phone", resourceCulture);
            }
        }
        
        internal static string Phone2 {
            get {
                return ResourceManager.GetString("Phone2", resourceCulture);
            }
        }
        
        internal static string PhoneRecordConfigurationFailure {
            get {
                return ResourceManager.GetString("PhoneRecordConfigurationFailure", resourceCulture);
            }
        }
        
        internal static string PhoneRecordConfigurationSuccess {
            get {
                return ResourceManager.GetString("PhoneRecordConfigurationSuccess", resourceCulture);
            }
        }
        
        internal static string PhysicsPrinterConfigurationFailure {
            get {
                return ResourceManager.GetString("PhysicsPrinterConfigurationFailure", resourceCulture);
            }
        }
        
        internal static string PhysicsPrinterConfigurationSuccess {
            get {
                return ResourceManager.GetString("PhysicsPrinterConfigurationSuccess", resourceCulture);
            }
        }
        
        internal static string PlaceOrder {
            get {
                return ResourceManager.GetString("PlaceOrder", resourceCulture);
            }
        }
        
        internal static string Please_input_you_username_or_password {
            get {
                return ResourceManager.GetString("Please_input_you_username_or_password", resourceCulture);
            }
        }
        
        internal static string Pleasechoosetheitemthatyouwanttodelete {
            get {
                return ResourceManager.GetString("Pleasechoosetheitemthatyouwanttodelete", resourceCulture);
            }
        }
        
        internal static string pleaseinputyourReason {
            get {
                return ResourceManager.GetString("pleaseinputyourReason", resourceCulture);
            }
        }
        
        internal static string pleaseinputyourSolution {
            get {
                return ResourceManager.GetString("pleaseinputyourSolution", resourceCulture);
            }
        }
        
        internal static string POS {
            get {
                return ResourceManager.GetString("POS", resourceCulture);
            }
        }
        
        internal static string Prev {
            get {
                return ResourceManager.GetString("Prev", resourceCulture);
            }
        }
        
        internal static string PreviewBox {
            get {
                return ResourceManager.GetString("PreviewBox", resourceCulture);
            }
        }
        
        internal static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        internal static string Price {
            get {
                return ResourceManager.GetString("Price", resourceCulture);
            }
        }
        
        internal static string PrimePrice {
            get {
                return ResourceManager.GetString("PrimePrice", resourceCulture);
            }
        }
        
        internal static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        internal static string PrintDetailedReport {
            get {
                return ResourceManager.GetString("PrintDetailedReport", resourceCulture);
            }
        }
        
        internal static string PrintOrder {
            get {
                return ResourceManager.GetString("PrintOrder", resourceCulture);
            }
        }
        
        internal static string PrintReport {
            get {
                return ResourceManager.GetString("PrintReport", resourceCulture);
            }
        }
        
        internal static string PrintShow {
            get {
                return ResourceManager.GetString("PrintShow", resourceCulture);
            }
        }
        
        internal static string QF {
            get {
                return ResourceManager.GetString("QF", resourceCulture);
            }
        }
        
        internal static string QTY {
            get {
                return ResourceManager.GetString("QTY", resourceCulture);
            }
        }
        
        internal static string Quick {
            get {
                return ResourceManager.GetString("Quick", resourceCulture);
            }
        }
        
        internal static string QuickCash {
            get {
                return ResourceManager.GetString("QuickCash", resourceCulture);
            }
        }
        
        internal static string QuickSaleModifyDescription {
            get {
                return ResourceManager.GetString("QuickSaleModifyDescription", resourceCulture);
            }
        }
        
        internal static string Quit {
            get {
                return ResourceManager.GetString("Quit", resourceCulture);
            }
        }
        
        internal static string ReadyTime {
            get {
                return ResourceManager.GetString("ReadyTime", resourceCulture);
            }
        }
        
        internal static string Reason {
            get {
                return ResourceManager.GetString("Reason", resourceCulture);
            }
        }
        
        internal static string Recall {
            get {
                return ResourceManager.GetString("Recall", resourceCulture);
            }
        }
        
        internal static string RecallOrder {
            get {
                return ResourceManager.GetString("RecallOrder", resourceCulture);
            }
        }
        
        internal static string RecallPaidOrder {
            get {
                return ResourceManager.GetString("RecallPaidOrder", resourceCulture);
            }
        }
        
        internal static string RedeemCoupon {
            get {
                return ResourceManager.GetString("RedeemCoupon", resourceCulture);
            }
        }
        
        internal static string RefenceNumber {
            get {
                return ResourceManager.GetString("RefenceNumber", resourceCulture);
            }
        }
        
        internal static string RefuseReason {
            get {
                return ResourceManager.GetString("RefuseReason", resourceCulture);
            }
        }
        
        internal static string RefuseWebOrder {
            get {
                return ResourceManager.GetString("RefuseWebOrder", resourceCulture);
            }
        }
        
        internal static string Remaincostis {
            get {
                return ResourceManager.GetString("Remaincostis", resourceCulture);
            }
        }
        
        internal static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        internal static string Remove_Change {
            get {
                return ResourceManager.GetString("Remove_Change", resourceCulture);
            }
        }
        
        internal static string RemoveChange {
            get {
                return ResourceManager.GetString("RemoveChange", resourceCulture);
            }
        }
        
        internal static string ReportLoginMsg {
            get {
                return ResourceManager.GetString("ReportLoginMsg", resourceCulture);
            }
        }
        
        internal static string ResumeOrderMessage {
            get {
                return ResourceManager.GetString("ResumeOrderMessage", resourceCulture);
            }
        }
        
        internal static string ResumePaidOrderMessage {
            get {
                return ResourceManager.GetString("ResumePaidOrderMessage", resourceCulture);
            }
        }
        
        internal static string ReSureMessge {
            get {
                return ResourceManager.GetString("ReSureMessge", resourceCulture);
            }
        }
        
        internal static string Return {
            get {
                return ResourceManager.GetString("Return", resourceCulture);
            }
        }
        
        internal static string ReturnPrime {
            get {
                return ResourceManager.GetString("ReturnPrime", resourceCulture);
            }
        }
        
        internal static string Sale {
            get {
                return ResourceManager.GetString("Sale", resourceCulture);
            }
        }
        
        internal static string SaleDescription {
            get {
                return ResourceManager.GetString("SaleDescription", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        internal static string SeatNumberErrorMessage {
            get {
                return ResourceManager.GetString("SeatNumberErrorMessage", resourceCulture);
            }
        }
        
        internal static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }
        
        internal static string SelectOrder {
            get {
                return ResourceManager.GetString("SelectOrder", resourceCulture);
            }
        }
        
        internal static string SelectPrint {
            get {
                return ResourceManager.GetString("SelectPrint", resourceCulture);
            }
        }
        
        internal static string SelectSeat {
            get {
                return ResourceManager.GetString("SelectSeat", resourceCulture);
            }
        }
        
        internal static string SelectTableErrorMessage {
            get {
                return ResourceManager.GetString("SelectTableErrorMessage", resourceCulture);
            }
        }
        
        internal static string SendKitchen {
            get {
                return ResourceManager.GetString("SendKitchen", resourceCulture);
            }
        }
        
        internal static string SendMessage {
            get {
                return ResourceManager.GetString("SendMessage", resourceCulture);
            }
        }
        
        internal static string ServiceAmount {
            get {
                return ResourceManager.GetString("ServiceAmount", resourceCulture);
            }
        }
        
        internal static string SetBlock {
            get {
                return ResourceManager.GetString("SetBlock", resourceCulture);
            }
        }
        
        internal static string SetCollectionTime {
            get {
                return ResourceManager.GetString("SetCollectionTime", resourceCulture);
            }
        }
        
        internal static string SetDC {
            get {
                return ResourceManager.GetString("SetDC", resourceCulture);
            }
        }
        
        internal static string SetDeliveryCharge {
            get {
                return ResourceManager.GetString("SetDeliveryCharge", resourceCulture);
            }
        }
        
        internal static string SetDiscount {
            get {
                return ResourceManager.GetString("SetDiscount", resourceCulture);
            }
        }
        
        internal static string SetNum {
            get {
                return ResourceManager.GetString("SetNum", resourceCulture);
            }
        }
        
        internal static string SetQ {
            get {
                return ResourceManager.GetString("SetQ", resourceCulture);
            }
        }
        
        internal static string SetTableOrderDetail {
            get {
                return ResourceManager.GetString("SetTableOrderDetail", resourceCulture);
            }
        }
        
        internal static string SetTime {
            get {
                return ResourceManager.GetString("SetTime", resourceCulture);
            }
        }
        
        internal static string Setup {
            get {
                return ResourceManager.GetString("Setup", resourceCulture);
            }
        }
        
        internal static string ShiftReport {
            get {
                return ResourceManager.GetString("ShiftReport", resourceCulture);
            }
        }
        
        internal static string shutdown {
            get {
                return ResourceManager.GetString("shutdown", resourceCulture);
            }
        }
        
        internal static string ShutDownMessage {
            get {
                return ResourceManager.GetString("ShutDownMessage", resourceCulture);
            }
        }
        
        internal static string Solution {
            get {
                return ResourceManager.GetString("Solution", resourceCulture);
            }
        }
        
        internal static string SpecialRequest {
            get {
                return ResourceManager.GetString("SpecialRequest", resourceCulture);
            }
        }
        
        internal static string StaffID {
            get {
                return ResourceManager.GetString("StaffID", resourceCulture);
            }
        }
        
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        internal static string StartOrder {
            get {
                return ResourceManager.GetString("StartOrder", resourceCulture);
            }
        }
        
        internal static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }
        
        internal static string Street {
            get {
                return ResourceManager.GetString("Street", resourceCulture);
            }
        }
        
        internal static string StreetNo {
            get {
                return ResourceManager.GetString("StreetNo", resourceCulture);
            }
        }
        
        internal static string Sub {
            get {
                return ResourceManager.GetString("Sub", resourceCulture);
            }
        }
        
        internal static string SubDish {
            get {
                return ResourceManager.GetString("SubDish", resourceCulture);
            }
        }
        
        internal static string Submit {
            get {
                return ResourceManager.GetString("Submit", resourceCulture);
            }
        }
        
        internal static string SubNotMatchMessage {
            get {
                return ResourceManager.GetString("SubNotMatchMessage", resourceCulture);
            }
        }
        
        internal static string SubTotal {
            get {
                return ResourceManager.GetString("SubTotal", resourceCulture);
            }
        }
        
        internal static string Suggestion {
            get {
                return ResourceManager.GetString("Suggestion", resourceCulture);
            }
        }
        
        internal static string SuSpend {
            get {
                return ResourceManager.GetString("SuSpend", resourceCulture);
            }
        }
        
        internal static string SuspendOrder {
            get {
                return ResourceManager.GetString("SuspendOrder", resourceCulture);
            }
        }
        
        internal static string SuspendOrderMessage {
            get {
                return ResourceManager.GetString("SuspendOrderMessage", resourceCulture);
            }
        }
        
        internal static string SuspendShiftMessage {
            get {
                return ResourceManager.GetString("SuspendShiftMessage", resourceCulture);
            }
        }
        
        internal static string TA {
            get {
                return ResourceManager.GetString("TA", resourceCulture);
            }
        }
        
        internal static string Table {
            get {
                return ResourceManager.GetString("Table", resourceCulture);
            }
        }
        
        internal static string TempDish {
            get {
                return ResourceManager.GetString("TempDish", resourceCulture);
            }
        }
        
        internal static string ThereIs_Start {
            get {
                return ResourceManager.GetString("ThereIs_Start", resourceCulture);
            }
        }
        
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        internal static string Times {
            get {
                return ResourceManager.GetString("Times", resourceCulture);
            }
        }
        
        internal static string TNoPaid {
            get {
                return ResourceManager.GetString("TNoPaid", resourceCulture);
            }
        }
        
        internal static string TodayBusiness {
            get {
                return ResourceManager.GetString("TodayBusiness", resourceCulture);
            }
        }
        
        internal static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        internal static string TotalAnalysis {
            get {
                return ResourceManager.GetString("TotalAnalysis", resourceCulture);
            }
        }
        
        internal static string TotalOrders {
            get {
                return ResourceManager.GetString("TotalOrders", resourceCulture);
            }
        }
        
        internal static string TotalPrice {
            get {
                return ResourceManager.GetString("TotalPrice", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string TypeCredit {
            get {
                return ResourceManager.GetString("TypeCredit", resourceCulture);
            }
        }
        
        internal static string TypeVoucher {
            get {
                return ResourceManager.GetString("TypeVoucher", resourceCulture);
            }
        }
        
        internal static string TypeWebCredit {
            get {
                return ResourceManager.GetString("TypeWebCredit", resourceCulture);
            }
        }
        
        internal static string Unblock {
            get {
                return ResourceManager.GetString("Unblock", resourceCulture);
            }
        }
        
        internal static string UndeliveryOrder {
            get {
                return ResourceManager.GetString("UndeliveryOrder", resourceCulture);
            }
        }
        
        internal static string UndoRedeemCoupon {
            get {
                return ResourceManager.GetString("UndoRedeemCoupon", resourceCulture);
            }
        }
        
        internal static string UnPaid {
            get {
                return ResourceManager.GetString("UnPaid", resourceCulture);
            }
        }
        
        internal static string UseCredit {
            get {
                return ResourceManager.GetString("UseCredit", resourceCulture);
            }
        }
        
        internal static string UseTime {
            get {
                return ResourceManager.GetString("UseTime", resourceCulture);
            }
        }
        
        internal static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        internal static string Vat {
            get {
                return ResourceManager.GetString("Vat", resourceCulture);
            }
        }
        
        internal static string VatDetail {
            get {
                return ResourceManager.GetString("VatDetail", resourceCulture);
            }
        }
        
        internal static string ViewAddress {
            get {
                return ResourceManager.GetString("ViewAddress", resourceCulture);
            }
        }
        
        internal static string ViewOrders {
            get {
                return ResourceManager.GetString("ViewOrders", resourceCulture);
            }
        }
        
        internal static string Voucher {
            get {
                return ResourceManager.GetString("Voucher", resourceCulture);
            }
        }
        
        internal static string Web {
            get {
                return ResourceManager.GetString("Web", resourceCulture);
            }
        }
        
        internal static string Welcome {
            get {
                return ResourceManager.GetString("Welcome", resourceCulture);
            }
        }
        
        internal static string XReading {
            get {
                return ResourceManager.GetString("XReading", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        internal static string YNGeneratedCoupons {
            get {
                return ResourceManager.GetString("YNGeneratedCoupons", resourceCulture);
            }
        }

        internal static string YNprintOrder
        {
            get
            {
                return ResourceManager.GetString("YNprintOrder", resourceCulture);
            }
        }
    }
}
