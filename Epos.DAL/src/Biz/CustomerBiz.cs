/*
 * Customer calls forwarded to CustomerDao. GetCustomerDetail flattens a five-table DataSet into a
 * fixed six-slot string array.
 */
using System.Data;
using Epos.DAL.Dao;

namespace Epos.DAL.Biz
{
    public static class CustomerBiz
    {
        /// <summary>
        /// Slots are 0 IsBlocked, 1 OrdersCount, 2 CreatedTime, 3 Reason, 4 Credit and 5 Voucher.
        /// Only the first row of each table is read, and a table with no rows leaves its slot as an
        /// empty string.
        /// </summary>
        public static string[] GetCustomerDetail(int customerId)
        {
            string[] customerInfo = { "", "", "", "", "", ""};
            // The DataSet is disposed when the method returns. It must hold at least five tables,
            // or the Tables index throws.
            using (DataSet  customerSet = CustomerDao.GetCustomerDetail(customerId))
            {
                if (customerSet.Tables[0].Rows.Count != 0)
                {
                    customerInfo[0] = customerSet.Tables[0].Rows[0]["IsBlocked"].ToString();
                    // F2 gives two decimals, so 12.5 becomes "12.50".
                    customerInfo[4] = string.Format("{0:F2}",customerSet.Tables[0].Rows[0]["Credit"]);
                }
                if (customerSet.Tables[1].Rows.Count != 0)
                {
                    customerInfo[1] = customerSet.Tables[1].Rows[0]["OrdersCount"].ToString();
                }
                if (customerSet.Tables[2].Rows.Count != 0)
                {
                    customerInfo[2] = customerSet.Tables[2].Rows[0]["CreatedTime"].ToString();
                }
                if (customerSet.Tables[3].Rows.Count != 0)
                {
                    customerInfo[3] = customerSet.Tables[3].Rows[0]["Reason"].ToString();
                }
                if(customerSet.Tables[4].Rows.Count != 0)
                {
                    customerInfo[5] = customerSet.Tables[4].Rows[0]["Voucher"].ToString();
                }
                return customerInfo;
            }

        }

        public static void UpdateCustomerisBlock(int id, string reason, bool isBlock)
        {
            CustomerDao.UpdateCustomerisBlock(id, reason, isBlock);
        }

        public static void UpdateCustomerPhone(int customerId,int customerPhoneId)
        {
            CustomerDao.UpdataCustomerSmsPhone(customerId,customerPhoneId);
        }
        /// <summary>
        /// 修改外卖配送地址派送费
        /// </summary>
        /// <param name="addressId"></param>
        /// <param name="chargeCount"></param>
        public static void UpdateAddressDc(int addressId, decimal chargeCount)
        {
            CustomerDao.UpdateAddressDc(addressId, chargeCount);
        }

        public static string GetCustomerPhone(int customerPhoneId)
        {
            return CustomerDao.GetCustomerPhone(customerPhoneId);
        }
    }
}
