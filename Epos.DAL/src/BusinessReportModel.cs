using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Data;

//
// 此源代码是由 wsdl 自动生成的
//
[System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://epos.ralvilix.com/")]
[System.SerializableAttribute()]
public class BusinessReportModel
{

    private string storeIdField;

    private string storeNameField;

    private string storeAddressField;

    private string storePhoneField;

    private string serverNumField;

    private string serverCostField;

    private string customerServedField;

    private string depositNumField;

    private string depositCostField;

    private System.Data.DataSet dsDataField;

    /// <remarks/>
    public string StoreId
    {
        get
        {
            return this.storeIdField;
        }
        set
        {
            this.storeIdField = value;
        }
    }

    /// <remarks/>
    public string StoreName
    {
        get
        {
            return this.storeNameField;
        }
        set
        {
            this.storeNameField = value;
        }
    }

    /// <remarks/>
    public string StoreAddress
    {
        get
        {
            return this.storeAddressField;
        }
        set
        {
            this.storeAddressField = value;
        }
    }

    /// <remarks/>
    public string StorePhone
    {
        get
        {
            return this.storePhoneField;
        }
        set
        {
            this.storePhoneField = value;
        }
    }

    /// <remarks/>
    public string ServerNum
    {
        get
        {
            return this.serverNumField;
        }
        set
        {
            this.serverNumField = value;
        }
    }

    /// <remarks/>
    public string ServerCost
    {
        get
        {
            return this.serverCostField;
        }
        set
        {
            this.serverCostField = value;
        }
    }

    /// <remarks/>
    public string CustomerServed
    {
        get
        {
            return this.customerServedField;
        }
        set
        {
            this.customerServedField = value;
        }
    }

    /// <remarks/>
    public string DepositNum
    {
        get
        {
            return this.depositNumField;
        }
        set
        {
            this.depositNumField = value;
        }
    }

    /// <remarks/>
    public string DepositCost
    {
        get
        {
            return this.depositCostField;
        }
        set
        {
            this.depositCostField = value;
        }
    }

    /// <remarks/>
    public System.Data.DataSet DsData
    {
        get
        {
            return this.dsDataField;
        }
        set
        {
            this.dsDataField = value;
        }
    }
}
