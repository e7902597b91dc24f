/*
 * Static data access for customers: creating and editing customers with their phones and
 * addresses, searching them, and reading or changing complaints, credit, block flags, delivery
 * areas, streets and e-mail lookups. Each method builds SQL text and hands it to a Common.Common
 * helper (SqlQueryDt, SqlQuery, Sqlexec, SqlGetId or SqlBatchExec), so the class holds no
 * connection or state of its own. Phone numbers live in CustomerPhone.PhoneNumberText and are
 * written and read through the database functions EPwdMothod and DPwdMothod, which
 * InitCustomerPhoneAES creates; those functions must exist before the other phone queries run.
 * Edits arrive as DataRows with an OPType column: the Ds... reads hand out OPType 0, and
 * UpdateCustomerDetail turns rows marked 1, 2 or 3 into one batch. Customers, phones and addresses
 * are retired by setting Expired or Expire instead of being deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Epos.DAL.Common;

namespace Epos.DAL.Dao
{
    /// <summary>
    /// 操作CUSTOMERDAO类
    /// </summary>
    public static class CustomerDao
    {
        #region


        #region SendCustomerMessage(发送客户提示信息)
        /// <summary>
        /// 发送客户提示信息
        /// </summary>
        /// <param name="phone">客户电话</param>
        public static void SendCustomerMessage(string phone)
        {
        }
        #endregion

        #region AddCustomer(增加客户)
        /// <summary>
        /// 增加客户
        /// </summary>
        /// <param name="name">客户姓名</param>
        /// <param name="drPhone">电话</param>
        /// <param name="drAddress">地址</param>
        /// <param name="comment"></param>
        /// <returns></returns>
        public static int AddCustomer(string name,IEnumerable<DataRow> drPhone, IEnumerable<DataRow>drAddress, string comment)
        {
            // The trailing select scope_identity() makes the batch return the new Customer.ID,
            // which SqlGetId hands back as a scalar.
            const string sql =
                "Insert Into customer (Name, AccountCreatedTime, Comment) Values(@Name, GetDate(), @Comment);select scope_identity()";

            // The identity comes back as a numeric database value, so Convert.ToInt32 is used
            // rather than a cast; a result of 0 is treated below as "no customer created".
            int customerId = Convert.ToInt32(Common.Common.SqlGetId(sql, new[]
                                                                              {
                                                                                  new SqlParameter("@Name", name),
                                                                                  new SqlParameter("@Comment", comment),
                                                                              }, false));
            // Phones and addresses are written only once a real ID exists, because every child row
            // needs it as CustomerID.
            if (customerId != 0)
            {
                // The DataRows must carry OPType 1 and an Int32 ID of 0 to be inserted as new
                // rows; the comment passed here is written to the customer a second time by the
                // batch's closing update.
                UpdateCustomerDetail(drPhone, drAddress, customerId, comment);
            }
            // Callers get 0 when the insert produced no identity, and in that case no phone or
            // address rows were written.
            return customerId;
        }

        /// <summary>
        /// 创建客户    保证添加的地址和电话的客户ID一致
        /// </summary>
        /// <param name="name"></param>
        /// <param name="phone"></param>
        /// <param name="address"></param>
        /// <param name="googleMapAddress"></param>
        /// <param name="latitude"></param>
        /// <param name="longitude"></param>
        /// <param name="charge"></param>
        /// <param name="comment"></param>
        /// <param name="areaId"> </param>
        /// <param name="postCode"></param>
        /// <param name="isUkCode"></param>
        /// <param name="distance"></param>
        /// <returns>int[0]①CustomerId ； int[1]此customer的phoneId；int[2]此customer的AddressId
        /// </returns>
        public static int[] AddCustomer(string name, string phone, string address,string googleMapAddress,double latitude, double longitude, decimal charge, string comment, int areaId, string postCode,bool isUkCode,string distance)
        {
            // All statements go into one list so that SqlBatchExec runs the customer insert and
            // its child inserts together.
            var sqlBatches = new List<BatchSql>();
            // Position of the phone insert's result in the batch result list; it stays 0 when no
            // phone is given, and 0 then means "not present".
            int phoneIndex = 0;
            // Position of the address insert's result; it is 1 or 2 depending on whether a phone
            // statement comes before it.
            int addIndex = 0;
            // GoogleMapAddress is capped at 100 characters before it is used either as the
            // fallback address or as its own column value.
            if (googleMapAddress.Length > 100)
            {
                // Keeps the first 100 characters, so a 130-character map address is stored as its
                // first 100.
                googleMapAddress = googleMapAddress.Substring(0, 100);
            }
            // With no typed address the (already trimmed) map address is used, so an address row
            // can still be written from the map lookup alone.
            if (address.Length == 0)
            {
                // The postcode is not appended in this branch; only a typed address gets it.
                address = googleMapAddress;
            }
            else
            {
                // An empty postcode leaves the address unchanged, so no dangling ", " is produced.
                if (postCode.Length > 0)
                {
                    // For example "12 Main St" with postcode "AB1 2CD" becomes "12 Main St, AB1
                    // 2CD" before the length cap below.
                    address = address + ", " + postCode;//修改客户地址时，再其后尾部追加邮编
                }
                // The cap is applied after the postcode is appended, so a long address can lose
                // the end of its postcode.
                if (address.Length > 100)
                {
                    // Same 100-character limit as the map address.
                    address = address.Substring(0, 100);
                }
            }
            // Slots are CustomerId, phone row ID and address row ID; a slot stays 0 when that
            // statement was not run or returned nothing.
            var resultInt = new[] { 0, 0, 0 };
            // The customer insert is always the first batch entry, so its result is always at
            // index 0 of the result list.
            sqlBatches.Add(new BatchSql
                               {
                                   SqlText =
                                       "Insert Into customer (Name, AccountCreatedTime, Comment) Values(@Name, GetDate(), @Comment);select scope_identity()",
                                   Sp = new[]
                                            {
                                                new SqlParameter("@Name", name),
                                                new SqlParameter("@Comment", comment),
                                            },
                                   IsOut = true,
                                   IsResult = true
                               });
            // Whitespace-only phones are skipped, while a phone with surrounding spaces is stored
            // as given.
            if (phone.Trim().Length > 0)
            {
                // With a phone present, its scope_identity result follows the customer's at index
                // 1.
                phoneIndex = 1;
                // The statement first sets Expire to 0 on any row of this customer whose decrypted
                // number equals @phoneNumber, then inserts a row with the number encrypted by
                // EPwdMothod and returns the new row's identity. @customerID gets no value here:
                // it is listed in InSp with an InValue pair, which leaves SqlBatchExec to supply
                // it.
                sqlBatches.Add(new BatchSql
                                   {
                                       IsResult = true,
                                       SqlText =
                                       "IF EXISTS (SELECT ID FROM customerphone WHERE (customerid = @CustomerID) AND (([dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') = @phoneNumber))) Update customerphone SET expire = 0 WHERE (customerid = @CustomerID) AND ([dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') = @phoneNumber); Insert Into customerphone(customerid,phoneNumberText,expire) values (@customerID, [dbo].[EPwdMothod](@phoneNumber, 'PHONE_KEY_PLACEHOLDER'), 0);select scope_identity()",
                                       Sp =
                                           new[]
                                               {
                                                   new SqlParameter("@phoneNumber", phone)
                                               },
                                       InSp =
                                           new[]
                                               {
                                                   new SqlParameter("@customerID", SqlDbType.Int)
                                               },
                                       InValue =new[]
                                                    {
                                                        new[]{0, 0}
                                                    }

                                   });//对customerphone的number加密

                
        }
            // An address row is written if either the typed or the map address is non-empty; after
            // the fallback above the two are empty only together.
            if (address.Length > 0 || googleMapAddress.Length > 0)
            {
                // For example with phone and address given the results are ordered customer 0,
                // phone 1, address 2; with no phone the address moves to index 1.
                addIndex = phoneIndex == 1?2:1;
                // Like the phone statement, this reactivates a matching address for the customer,
                // inserts the address with its delivery charge, map address, coordinates, area and
                // distance, and returns the inserted row's identity; @customerID is left for
                // SqlBatchExec to fill through InSp and InValue.
                sqlBatches.Add(
                    new BatchSql
                    {
                        SqlText = "IF Exists (SELECT ID FROM customerAddress WHERE (address = @Address) AND(customerId = @customerID)) UPDATE customerAddress SET Expire = 0 WHERE (address = @Address) AND(customerId = @customerID) insert into customerAddress(customerId, address, expire, deliverycharge, GoogleMapAddress, Latitude, Longitude, DeliveryAreaID, Distance) values(@customerID , @Address, 0, @DeliveryCharge, @GoogleMapAddress, @Latitude, @Longitude, @AreaId,@Distance);select scope_identity()",
                        Sp =
                                               new[]
                                               {
                                                   new SqlParameter("@Address", address),
                                                   new SqlParameter("@DeliveryCharge", charge),
                                                   new SqlParameter("@GoogleMapAddress", googleMapAddress),
                                                   new SqlParameter("@Latitude", latitude),
                                                   new SqlParameter("@Longitude", longitude),
                                                   new SqlParameter("@AreaId", areaId),
                                                   new SqlParameter("@Distance",distance)
                                               },
                                           InSp =
                                               new[]
                                               {
                                                   new SqlParameter("@customerID", SqlDbType.Int)
                                               },
                                           InValue = new[]
                                                         {
                                                             new[]{0, 0}
                                                         },
                                           IsResult = true
                    }

                    );
            }
            // Every entry was marked IsResult, so the result list is read positionally with the
            // indices worked out above.
            ArrayList result = Common.Common.SqlBatchExec(sqlBatches, false);
            // An empty result leaves all three slots at 0, which callers can read as nothing
            // created.
            if (result.Count > 0)
            {
                // Null checks stop Convert.ToInt32 from turning a missing value into 0 silently or
                // failing on a DBNull-like entry.
                if (result[0] != null)
                {
                    // Slot 0 is the new customer ID.
                    resultInt[0] = Convert.ToInt32(result[0]);
                }
                // phoneIndex 0 means no phone statement was added, so slot 1 stays 0.
                if (phoneIndex != 0 && result.Count >= phoneIndex && result[phoneIndex] != null)
                {
                    // Slot 1 is the ID of the inserted CustomerPhone row.
                    resultInt[1] = Convert.ToInt32(result[phoneIndex]);
                }
                // addIndex 0 means no address statement was added, so slot 2 stays 0.
                if (addIndex != 0 && result.Count >= addIndex && result[addIndex] != null)
                {

                    // Slot 2 is the ID of the inserted CustomerAddress row.
                    resultInt[2] = Convert.ToInt32(result[addIndex]);
                }
            }
            // The values have already been copied into resultInt, so clearing the list does not
            // affect what is returned.
            result.Clear();
            //resultInt中三个值依次是CustomerId,CustomerphoneId,CustomerAddressId
            return resultInt;
        }
        #endregion

        #region UpdateCustomerDetail 修改客户详细信息
        /// <summary>
        /// 修改客户详细信息 保证添加的地址和电话的customerId一致
        /// </summary>
        /// <param name="drPhone"></param>
        /// <param name="drAddress"></param>
        /// <param name="customerId"></param>
        /// <param name="comment" />
        public static void UpdateCustomerDetail(IEnumerable<DataRow> drPhone, IEnumerable<DataRow> drAddress, int customerId, string comment)
        {
            // Used for a new phone row (ID 0): reactivates this customer's existing row whose
            // decrypted number matches, otherwise inserts an encrypted new one. {0} is the
            // customer ID, formatted into the text.
            const string checkphone = "if exists (SELECT ID FROM customerphone WHERE CustomerID = {0} AND [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') = @PhoneNumber) Update customerphone SET Expire = 0 WHERE CustomerID = {0} AND PhoneNumberText = [dbo].[EPwdMothod](@PhoneNumber, 'PHONE_KEY_PLACEHOLDER') else insert into customerphone(customerid,PhoneNumberText,expire) values ({0}, [dbo].[EPwdMothod](@PhoneNumber, 'PHONE_KEY_PLACEHOLDER'),0)";
            // Used when an existing phone row was edited: the old row (ID {0}) is expired and the
            // edited number is inserted for customer {1}, so history stays in the table.
            const string addPhone = "Update customerphone SET Expire = 'true' WHERE ID = {0};insert into customerphone(customerid,PhoneNumberText,expire) values ({1}, [dbo].[EPwdMothod](@PhoneNumber, 'PHONE_KEY_PLACEHOLDER'),0)";
            // OPType 2 for phones: expires the row instead of deleting it.
            const string removePhone = "Update customerphone SET Expire = 'true' WHERE ID = {0}";
            // Address counterpart of checkphone: reactivates a matching address of customer {0},
            // or inserts a new one with charge, map address, coordinates, area and distance.
            const string checkaddress = "IF EXISTS (SElECT ID FROM CustomerAddress WHERE CustomerID = {0} AND Address = @Address) Update CustomerAddress SET Expire = 0 WHERE CustomerID = {0} AND Address = @Address ELSE insert into customerAddress(customerId, address, expire, deliverycharge, GoogleMapAddress, Latitude, Longitude, DeliveryAreaID,Distance) values({0} , @Address, 0, @DeliveryCharge, @GoogleMapAddress, @Latitude, @Longitude, @DeliveryAreaID,@Distance)";
            // Address counterpart of addPhone: expires row {0} and inserts the edited values for
            // customer {1}.
            const string addAddress = "Update customerAddress SET Expire = 'true' WHERE ID = {0};insert into customerAddress(customerId, address, expire, deliverycharge, GoogleMapAddress, Latitude, Longitude, DeliveryAreaID,Distance) values({1} , @Address, 0, @DeliveryCharge, @GoogleMapAddress, @Latitude, @Longitude, @DeliveryAreaID,@Distance)";
            // OPType 2 for addresses.
            const string removeAddress = "Update customerAddress SET Expire = 1 WHERE ID = {0}";
            // OPType 3, addresses only: updates charge and delivery area in place without expiring
            // the row, since the address text did not change.
            const string changeCharge = "Update customerAddress SET deliverycharge = @deliverycharge, DeliveryAreaId=@DeliveryAreaID WHERE ID = @customerAddressID";
            // Always run last, so the customer's comment is rewritten on every call, even when no
            // phone or address row changed.
            const string updateComment = "Update Customer SET Comment = @Comment WHERE ID = {0}";
            // Collected into one list so that SqlBatchExec runs all changes in one call.
            var sqlBatches = new List<BatchSql>();
            // Each row needs OPType, ID and PhoneNumber columns; the rows from
            // DsCustomerPhoneByCustomerId supply them with OPType 0.
            foreach (DataRow dr in drPhone)
            {
                // A fresh BatchSql per row; its SqlText stays empty unless a case below sets it.
                var sql = new BatchSql();
                // Convert.ToInt32 accepts the column whether it holds an int or a numeric string;
                // a DBNull value makes it throw.
                int phoneOpType = Convert.ToInt32(dr["OPType"]);
                // Only 1 (add or change) and 2 (remove) are handled; any other OPType, such as the
                // 0 loaded rows start with, adds nothing.
                switch (phoneOpType)
                {
                    // Add or change a phone.
                    case 1:
                        // Equals(0) on the boxed column is true only for an Int32 zero, so a new
                        // row must carry ID as Int32 0; any other ID is treated as an existing row
                        // to replace.
                        sql.SqlText = dr["ID"].Equals(0) ? string.Format(checkphone, customerId) : string.Format(addPhone, dr["ID"], customerId);

                        // The number goes in as a parameter and is encrypted by EPwdMothod inside
                        // the statement.
                        sql.Sp = new[]
                                 {
                                     new SqlParameter("@PhoneNumber", dr["PhoneNumber"].ToString()),
                                 };
                        break;
                    // Remove a phone.
                    case 2:
                        // Only the row ID is needed to expire the phone.
                        sql.SqlText = string.Format(removePhone, dr["ID"]);
                        break;
                }
                // Rows whose OPType matched no case are left out of the batch here.
                if (!string.IsNullOrEmpty(sql.SqlText))
                {
                    sqlBatches.Add(sql);
                }
            }
            // Each row needs Address, GoogleMapAddress, OPType, ID, charge, Latitude, Longitude,
            // AreaID and Distance columns, as returned by DsCustomerAddressByCustomerId.
            foreach (DataRow dr in drAddress)
            {
                // The comparison with "" is made on the boxed value; a DBNull map address is not
                // equal to "" and so would be copied into Address if Address is empty.
                if (!dr["GoogleMapAddress"].Equals("") && dr["Address"].Equals(""))
                {
                    // This writes into the caller's DataRow, so the caller's table shows the map
                    // address as the address after this call.
                    dr["Address"] = dr["GoogleMapAddress"].ToString();
                }
                var sql = new BatchSql();
                // Read after the fallback above, so an empty typed address becomes the map address
                // here.
                string address = dr["Address"].ToString();
                string googleAddress = dr["GoogleMapAddress"].ToString();
                // Values 1, 2 and 3 are handled; anything else leaves SqlText empty and the row is
                // skipped.
                int addressOpType = Convert.ToInt32(dr["OPType"]);
                // 1 adds or replaces, 2 expires, 3 changes only charge and area.
                switch (addressOpType)
                {
                    // Add or change an address.
                    case 1:
                        // As with phones, only an Int32 ID of 0 picks the check-or-insert
                        // statement; any other value expires that row and inserts the edited copy.
                        sql.SqlText = dr["ID"].Equals(0)
                                      ? string.Format(checkaddress, customerId)
                                      : string.Format(addAddress, dr["ID"], customerId);

                        // Column values are passed as they are, so DBNull in charge, coordinates,
                        // area or distance becomes a NULL in the insert.
                        sql.Sp = new[]
                                 {
                                     new SqlParameter("@Address", address),
                                     new SqlParameter("@DeliveryCharge", dr["charge"]),
                                     new SqlParameter("@GoogleMapAddress", googleAddress),
                                     new SqlParameter("@Latitude", dr["Latitude"]),
                                     new SqlParameter("@Longitude", dr["Longitude"]),
                                     new SqlParameter("@DeliveryAreaID", dr["AreaID"]),
                                     new SqlParameter("@Distance", dr["Distance"])
                                 };
                        break;

                    // Remove an address.
                    case 2:
                        // The row stays in the table with Expire set.
                        sql.SqlText = string.Format(removeAddress, dr["ID"]);
                        break;
                    // Charge or area change only.
                    case 3:
                        // This statement takes the row ID as a parameter rather than formatting it
                        // into the text.
                        sql.SqlText = changeCharge;
                        // Parameter names must match changeCharge exactly; SqlParameter matching
                        // is by name, so their order does not matter.
                        sql.Sp = new[]{
                            new SqlParameter("@customerAddressID", dr["ID"]),
                            new SqlParameter("@DeliveryAreaID", dr["AreaID"]),
                            new SqlParameter("@deliverycharge", dr["charge"])
                        };
                        break;
                }
                // Only rows that produced a statement go into the batch.
                if (!string.IsNullOrEmpty(sql.SqlText))
                {
                    sqlBatches.Add(sql);
                }
            }
            // Added after every phone and address statement, so the batch always contains at least
            // this update, even for empty row lists.
            sqlBatches.Add(
                new BatchSql
                {
                    SqlText =
                        string.Format(updateComment, customerId),
                    Sp = new[]{
                                    new SqlParameter("@Comment", comment)
                                }

                });
            // The batch result is not used; callers get no feedback on how many rows changed.
            Common.Common.SqlBatchExec(sqlBatches, false);
        }
        #endregion

        #region DsDelievery(获得快递服务类别)
        /// <summary>
        /// 获得快递服务类别
        /// </summary>
        /// <returns></returns>
        public static DataTable DsDelievery()
        {
            // Lists every delivery area with its default charge, for choosing an area for an
            // address.
            return Common.Common.SqlQueryDt("select id,AreaName,DeliveryCharge from DeliveryArea");
        }
        #endregion

        #region DsCustomerPhoneByCustomerId(根据客户Id得到他的电话号码)
        /// <summary>
        /// 根据客户Id得到他的电话号码
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataTable DsCustomerPhoneByCustomerId(int id)
        {
            // Active phones of one customer, decrypted through DPwdMothod and sorted most used
            // first; OPType is fixed at 0 so that UpdateCustomerDetail ignores every row the
            // caller does not mark.
            return Common.Common.SqlQueryDt(string.Format("select id,[dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as phonenumber,frequency, CAST(0 AS INT) AS OPType, expire from customerphone where customerId={0} and  expire=0 ORDER BY frequency DESC", id));
        }
        #endregion

        #region DsCustomerAddressByCustomerId(根据客户Id得到他的电话地址)
        /// <summary>
        /// 根据客户Id得到他的电话地址
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DataTable DsCustomerAddressByCustomerId(int id)
        {
            // Active addresses with the area name from a LEFT JOIN, so addresses without an area
            // still appear with a NULL AreaName; column aliases charge, AreaID and OPType match
            // what UpdateCustomerDetail reads back.
            return Common.Common.SqlQueryDt(string.Format("select customeraddress.id, address, frequency, customeraddress.DeliveryCharge as charge, GoogleMapAddress, CAST(0 AS INT) AS OPType, expire, Latitude, Longitude, DeliveryAreaID AS AreaID, DeliveryArea.AreaName,Distance from customeraddress LEFT JOIN DeliveryArea ON customeraddress.DeliveryAreaID = DeliveryArea.ID where customerId={0} and expire =0 ORDER BY frequency DESC", id));
        }
        #endregion

        #region AllCustomerComplain(得到所有的客户投诉)
        /// <summary>
        /// 得到所有的客户投诉
        /// </summary>
        /// <param name="customerId">客户ID</param>
        /// <returns></returns>
        public static DataTable AllCustomerComplain(int customerId)
        {
            // All complaints of the customer, unsorted, including the Solution column.
            return Common.Common.SqlQueryDt(string.Format("Select ID,Reason,ComplainTime,Solution FROM CustomerComplain WHERE customerID={0}", customerId));
        }
        #endregion

        #region GetCustomerComplain(得到ID客户投诉)
        /// <summary>
        /// 得到ID客户投诉
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static DataTable GetCustomerComplain(int customerId)
        {
            // At most the three newest complaints, by ComplainTime descending.
            return Common.Common.SqlQueryDt(string.Format("Select TOP 3 Reason,ComplainTime FROM CustomerComplain WHERE customerID={0} Order BY ComplainTime DESC", customerId));
        }
        #endregion

        #region DeleteCustomerComplain(删除客户投诉)
        /// <summary>
        /// 删除客户投诉
        /// </summary>
        /// <param name="id">客户投诉id</param>
        public static void DeleteCustomerComplain(int id)
        {
            // Complaints are deleted outright, unlike phones, addresses and customers, which are
            // expired.
            Common.Common.Sqlexec(string.Format("DELETE FROM CustomerComplain WHERE ID={0}", id));
        }
        #endregion

        #region GetCredit(已经添加赠送券，但没有计算是否过期)
        /// <summary>
        /// 已经添加赠送券，但没有计算是否过期
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static decimal GetCredit(int customerId)
        {
            // Reads the Customer.credit column; the conversion to decimal turns the scalar into
            // the amount.
            return Convert.ToDecimal(Common.Common.SqlGetId(string.Format("Select credit from customer where id = {0}", customerId)));
        }
        #endregion

        #region GetComplainCredit
        /// <summary>
        /// Reads the credit stored on one complaint row, as opposed to GetCredit, which reads the
        /// customer's balance.
        /// </summary>
        public static decimal GetComplainCredit(int complainId)
        {
            // Keyed by the complaint's own ID, not by customer ID.
            return Convert.ToDecimal(Common.Common.SqlGetId(string.Format("Select credit from CustomerComplain where id = {0}", complainId)));
        }
        #endregion

        #region UpdateCredit
        /// <summary>
        /// Overwrites the customer's credit with the value given; any arithmetic on the balance has
        /// to happen before the call.
        /// </summary>
        public static void UpdateCredit(int customerId, decimal credit)
        {
            // The amount is passed as a parameter, while the ID is formatted into the text.
            Common.Common.Sqlexec(string.Format("UPDATE customer SET credit = @Credit where id = {0}", customerId), new[] { new SqlParameter("@Credit", credit) });
        }
        #endregion

        #region UpdateComplainCredit
        /// <summary>
        /// Overwrites the credit stored on a complaint row, the counterpart of GetComplainCredit.
        /// </summary>
        public static void UpdateComplainCredit(int complainId, decimal credit)
        {
            // Same pattern as UpdateCredit, against CustomerComplain.
            Common.Common.Sqlexec(string.Format("UPDATE CustomerComplain SET credit = @Credit where id = {0}", complainId), new[] { new SqlParameter("@Credit", credit) });
        }
        #endregion

        #region GetCustomer(获取客户记录)
        /// <summary>
        /// 获取客户记录
        /// </summary>
        /// <returns></returns>
        public static DataTable GetCustomer(string name, string phone, string address, bool isAllPhone)
        {
            // Searches without a phone are limited to 20 rows; the phone branches that post-filter
            // in code clear this to an empty string so that no match is cut off.
            string top = " TOP(20) ";
            // Rank 1 for a stored text equal to the search value, 3 when there is no phone search,
            // 2 otherwise; newest LastOrderTime breaks ties.
            string order = " order by (case when PhoneNumberText=@Phone1 then 1 when len(@Phone1)=0 then 3 else 2 end),LastOrderTime desc ";
            // {0} receives the TOP clause. The rank expression is selected as a column too,
            // because SELECT DISTINCT requires ORDER BY terms to appear in the select list.
            // Expired customers and the one excluded e-mail value are filtered out, and NULL or
            // empty e-mails are kept.
            string sql = "SELECT distinct {0} Customer.ID,LastOrderTime,[dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber,(case when PhoneNumberText=@Phone1 then 1 when len(@Phone1)=0 then 3 else 2 end) " +
                         "FROM Customer LEFT JOIN CustomerAddress ON Customer.ID = CustomerAddress.customerID LEFT JOIN CustomerPhone ON Customer.ID = CustomerPhone.customerID " +
                           "WHERE (Customer.Expired = 'false') and (Customer.Email <> 'customer@email.hidden' or Customer.Email is null or Customer.Email='')";
            // Name is matched anywhere in the name, since @Name is wrapped in % below.
            if (name.Length > 0)
            {
                sql += "AND (Customer.Name LIKE @Name)";
            }
            // CheckCellPhone2 and CheckCellPhone normalise the input; a non-empty checkedPhone
            // selects the prefixed branch below, otherwise the raw phone is used.
            phone = Common.Common.CheckCellPhone2(phone);
            string phoneWhere = "";
            // The result is later compared with CheckCellPhone applied to each decrypted number,
            // so both sides are normalised the same way.
            string checkedPhone = Common.Common.CheckCellPhone(phone);
            // If the normalised number starts with neither prefix below, phoneWhere stays "" and
            // the LIKE matches every phone, leaving the code filter to find the match.
            if (checkedPhone.Length > 0)
            {
                // For example "00353871234567" (14 characters) gives Substring(5, 5) = "87123",
                // dropping the first five and the last four characters.
                if (checkedPhone.StartsWith("003538"))
                {
                    // Only the middle digits are searched because the stored text keeps in plain
                    // form just the digits before the last three.
                    phoneWhere = checkedPhone.Substring(5, checkedPhone.Length - 9);
                }
                else if (checkedPhone.StartsWith("00447"))
                {
                    // For example "00447123456789" (14 characters) gives Substring(5, 6) =
                    // "123456", dropping "00447" and the last three digits.
                    phoneWhere = checkedPhone.Substring(5, checkedPhone.Length - 8);
                }
                //增加对加密后的数据的查询，用加密后的倒数四位进行模糊查询，然后再用前面的匹配，找出正确的数据
                sql += " AND (((case when len(CustomerPhone.PhoneNumberText)>=9 then SUBSTRING(CustomerPhone.PhoneNumberText, 1, len(CustomerPhone.PhoneNumberText) - Convert(int,SUBSTRING(CustomerPhone.PhoneNumberText,len(CustomerPhone.PhoneNumberText), 1))-1) else CustomerPhone.PhoneNumberText end) LIKE @Phone) AND (CustomerPhone.Expire = 0))";
                // The SQL match is only a prefix match, so all candidates are fetched and the
                // exact comparison is done in code below.
                top = "";
            }
            else if (phone.Length > 0)
            {
                // Numbers longer than six characters have their last three digits held in the
                // encoded tail, so they cannot be found with LIKE on the stored text.
                if (phone.Length > 6)
                {
                    sql += " AND (((case when len(CustomerPhone.PhoneNumberText)>=9 then SUBSTRING(CustomerPhone.PhoneNumberText, 1, len(CustomerPhone.PhoneNumberText) - Convert(int,SUBSTRING(CustomerPhone.PhoneNumberText,len(CustomerPhone.PhoneNumberText), 1))-1) else CustomerPhone.PhoneNumberText end) LIKE @Phone) AND (CustomerPhone.Expire = 0))";
                    // For example "0871234567" searches for "%0871234%" in the stored prefixes;
                    // the full number is then checked against each decrypted row below.
                    phoneWhere = phone.Substring(0, phone.Length - 3);
                    top = "";
                }
                else
                {
                    // Short input is matched as it stands, and TOP(20) stays in force.
                    sql += " AND (((case when len(CustomerPhone.PhoneNumberText)>=9 then SUBSTRING(CustomerPhone.PhoneNumberText, 1, len(CustomerPhone.PhoneNumberText) - Convert(int,SUBSTRING(CustomerPhone.PhoneNumberText,len(CustomerPhone.PhoneNumberText), 1))-1) else CustomerPhone.PhoneNumberText end) LIKE @Phone) AND (CustomerPhone.Expire = 0))";
                    // Because phoneWhere then equals phone, the result is returned without
                    // filtering in code.
                    phoneWhere = phone;
                }
            }

            // Address is matched anywhere in any active address of the customer, through the LEFT
            // JOIN.
            if (address.Length > 0)
            {
                sql += " AND ((CustomerAddress.Address LIKE @Address) AND (CustomerAddress.Expire = 0))";
            }
            // Formats the TOP clause into the joined text; the text has no other format
            // placeholders, so braces elsewhere would break this call.
            string cmdText = string.Format(sql + order, top);
            // All four parameters are always passed, even when their clause was not appended;
            // unused parameters are ignored by SQL Server.
            DataTable dt1 = Common.Common.SqlQueryDt(cmdText, new[] { new SqlParameter("@Name", "%" + name + "%"), new SqlParameter("@Phone", "%" + phoneWhere + "%"), new SqlParameter("@Phone1", phoneWhere), new SqlParameter("@Address", "%" + address + "%") });
            // No trimmed search took place, either because no phone was given or because the phone
            // was short, so the SQL result is already exact.
            if (phone.Equals(phoneWhere) || phone.Length == 0)
            {
                return dt1;
            }
            // An empty result is returned as is below.
            if (dt1.Rows.Count > 0)
            {
                // Clone copies the schema only, so newdt starts empty with the same columns.
                DataTable newdt = dt1.Clone();
                foreach (DataRow dr in dt1.Rows)
                {
                    var newdr = newdt.NewRow();
                    newdr = dr;
                    // Normalised numbers must match exactly; raw input only needs to appear
                    // somewhere in the decrypted number.
                    if (checkedPhone.Length > 0)
                    {
                        // PhoneNumber holds the DPwdMothod output, so the full number is compared
                        // here, including the three digits the SQL could not see.
                        string compare = Common.Common.CheckCellPhone(dr["PhoneNumber"].ToString());
                        if (checkedPhone == compare)
                        {
                            // ItemArray copies the values, because a row that belongs to dt1
                            // cannot be added to another table.
                            newdt.Rows.Add(newdr.ItemArray);

                        }
                    }
                    else
                    {
                        string check = dr["PhoneNumber"].ToString();
                        // Substring containment, so "1234567" would also match a stored
                        // "0871234567".
                        if (check.IndexOf(phone) >= 0)
                        {
                            newdt.Rows.Add(newdr.ItemArray);

                        }
                    }


                }
                // May be empty if every candidate failed the full-number check.
                return newdt;

            }
            return dt1;
        }
        #endregion

        #region GetCustomer(获得客户)
        /// <summary>
        /// 获得客户
        /// </summary>
        /// <param name="name"></param>
        /// <param name="phone"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        public static DataSet GetCustomer(string name, string phone, string address)
        {
            // Comma-separated customer IDs handed to GetCustomerDetail.
            string list;
            // Searches with a phone under five characters and no name or address are not run; "0"
            // yields the empty result shape instead.
            if (phone.Length < 5 && name.Length == 0 && address.Length == 0)
            {
                // No customer has ID 0, so GetCustomerDetail returns the three tables with no
                // rows.
                list = "0";
            }
            else
            {
                // GetList turns the ID column of the search result into the comma-separated list
                // that GetCustomerDetail parses; the search order of the IDs is kept in that list.
                list = Common.Common.GetList(GetCustomer(name, phone, address, false), "ID", "0", 0, 15);
            }


            // The list order becomes the display order through the CASE built in
            // GetCustomerDetail.
            return GetCustomerDetail(list);
        }
        #endregion

        #region GetCustomerDetail(通过客户Id得到客户详细信息)
        /// <summary>
        /// 通过客户Id得到客户详细信息
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        private static DataSet GetCustomerDetail(string customerId)
        {
            // Builds a CASE that sorts customers by their position in the ID list.
            string order = "";
            string ids = customerId;
            // Each element must parse as an Int32, otherwise Convert.ToInt32 throws; an empty
            // string also fails.
            string[] cs = ids.Split(',');
            for (int i = 0; i < cs.Length; i++)
            {
                int id = Convert.ToInt32(cs[i]);
                // IDs of 0 or less get no CASE branch, so "0" alone gives no ordering clause.
                if (id > 0)
                {
                    if (order == "")
                    {
                        order = "case ";
                    }
                    // For "12,7" this builds "case  when Customer.ID=12 then 0 when Customer.ID=7
                    // then 1".
                    order += string.Format(" when Customer.ID={0} then {1}", id, i);
                }
            }
            // The trailing comma lets the CASE sit in front of LastOrderTime in the ORDER BY list.
            if (order != "")
            {
                // Continuing the example, cs.Length + 1 = 3, giving "... else 3 end,"; the else
                // value lies past every list position.
                order += string.Format(" else {0} end,", cs.Length + 1);
            }

            // The first set is the customers with phone and address counts capped at 10, plus the
            // count and sum of vouchers not yet expired; Type 3 vouchers are counted but left out
            // of the sum. The second and third sets are the top 10 active phones (decrypted) and
            // addresses across all listed customers together, not 10 per customer.
            string sql = string.Format("SELECT ID, Name, (SELECT case when COUNT(ID) > 10 then 10 else count(ID) end FROM CustomerPhone WHERE (customerID = Customer.ID) AND (Expire = 'false')) AS PhoneNumber, (SELECT case when COUNT(ID) > 10 then 10 else count(ID) end FROM CustomerAddress WHERE (CustomerID = Customer.ID) AND (Expire = 'false')) AS AddressNumber, (SELECT COUNT(ID) FROM Voucher WHERE (CustomerID = Customer.ID) AND (IsUsed = 'false') AND (IsValid = 'false') AND (DATEDIFF(d, GETDATE(), ExpiredTime)>0)) AS VoucherNum,(SELECT SUM(Value) FROM Voucher WHERE (CustomerID = Customer.ID) AND (IsUsed = 'false') AND (IsValid = 'false') AND (DATEDIFF(d, GETDATE(), ExpiredTime)>0) AND (Type<>3)) AS Voucher FROM Customer WHERE ID in ({0}) order by {1} Customer.LastOrderTime desc; " +
                        "SELECT top 10 ID, customerID, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber FROM CustomerPhone WHERE (customerID in ({0})) AND Expire = 'false' Order BY frequency DESC; " +
                        "SELECT top 10 ID, Address, customerID, DeliveryCharge AS Charge, GoogleMapAddress,Distance FROM CustomerAddress WHERE customerID in ({0}) AND Expire = 'false' Order BY frequency DESC", customerId, order);
            // SqlQuery returns all three result sets as tables of one DataSet, in statement order.
            return Common.Common.SqlQuery(sql);
        }
        #endregion

        #region GetPhoneId(据客户Id和客户使用的电话号码得到电话ID)
        /// <summary>
        /// 根据客户Id和客户使用的电话号码得到电话ID
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="phone">客户的电话号码</param>
        /// <returns></returns>
        public static int GetPhoneId(int customerId, string phone)
        {
            // Matches on the decrypted number, so every phone row of the customer is decrypted to
            // compare; expired rows are included.
            const string sql = "SELECT ID FROM CustomerPhone WHERE customerId = @customerId AND [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') = @PhoneNumber";

            // A missing match leaves the result to SqlGetId and Convert.ToInt32.
            return
                Convert.ToInt32(Common.Common.SqlGetId(sql, new[]
                                                             {
                                                                 new SqlParameter
                                                                     ("@customerId", customerId),
                                                                 new SqlParameter
                                                                     ("@PhoneNumber", phone),
                                                             }));
        }
        #endregion

        #region GetAddressId(根据客户Id和客户使用的地址得到Id)
        /// <summary>
        /// 根据客户Id和客户使用的地址得到Id
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="address">使用的地址</param>
        /// <returns></returns>
        public static int GetAddressId(int customerId, string address)
        {
            // Exact, case rules of the database collation, and expired addresses are included.
            const string sql = "SELECT ID FROM CustomerAddress WHERE CustomerID = @customerId AND Address = @Address";

            // Parameter order differs from the SQL order, which is fine because SqlParameter binds
            // by name.
            return Convert.ToInt32(Common.Common.SqlGetId(sql, new[]
                                                                   {
                                                                       new SqlParameter("@Address",
                                                                                        address),
                                                                       new SqlParameter("@customerId",
                                                                                        customerId),
                                                                   }));
        }
        #endregion

        #region GetAddress(获得地址记录)
        /// <summary>
        /// 获得地址记录
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static DataTable GetAddress(string address)
        {
            // One trailing comma is dropped so that the split below does not end with an empty
            // token.
            if (address.EndsWith(","))
            {
                address = address.Remove(address.Length - 1, 1);
            }
            // Splits on both commas and spaces, so the last word typed is taken, not the last
            // comma-separated part.
            string[] addstring = address.Split(new[] { ',', ' ' });
            // For "12 Main St, Gr" this is "Gr"; input ending in a space gives "" and so matches
            // every street in GetStreet.
            string addname = addstring[addstring.Length - 1];
            // Up to 10 distinct street names starting with that word, each with an empty
            // FillAddress column.
            DataTable dt1 = GetStreet(addname);
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                string str = dt1.Rows[i]["Address"].ToString();
                // Case-insensitive search by lowering both sides and comparing ordinally.
                int index = str.ToLower().IndexOf(addname.ToLower(), StringComparison.Ordinal);
                if (index > -1)
                {
                    // FillAddress holds the street name from the matched word on; for "Green Road"
                    // and "Gr", index 0 gives "Green Road".
                    dt1.Rows[i]["FillAddress"] = str.Substring(index);
                }
            }
            return dt1;
        }
        #endregion

        #region GetCustomerIsBlockedAndComment(通过客户ID得到客户是否被锁和备注信息)
        /// <summary>
        /// 通过客户ID得到客户是否被锁和备注信息
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public static DataTable GetCustomerIsBlockedAndComment(int customerId)
        {
            // One row with the block flag, the reason and the comment, or no rows for an unknown
            // ID.
            return Common.Common.SqlQueryDt(string.Format("SELECT IsBlocked, BlockReason, Comment FROM Customer WHERE ID = {0}", customerId));
        }
        #endregion

        #region UpdateCustomerisBlock(更新是否屏蔽客户)
        /// <summary>
        /// 更新是否屏蔽客户
        /// </summary>
        /// <param name="id"></param>
        /// <param name="blockReason"></param>
        /// <param name="isBlock"></param>
        internal static void UpdateCustomerisBlock(int id, string blockReason, bool isBlock)
        {
            // Setting and clearing the block both go through here; the reason is stored as given
            // either way.
            const string sql = "Update Customer SET IsBlocked = @IsBlock, BlockReason = @BlockReason WHERE ID = @ID";
            Common.Common.Sqlexec(sql, new[] { new SqlParameter("@IsBlock", isBlock), new SqlParameter("@BlockReason", blockReason), new SqlParameter("@ID", id) });
        }
        #endregion

        #region GetCustomerComment(获得备注信息)
        /// <summary>
        /// 获得备注信息
        /// </summary>
        /// <param name="comment"></param>
        /// <returns></returns>
        public static DataTable GetCustomerComment(string comment)
        {
            // DISTINCT folds customers that share a comment into one suggestion.
            const string sql = "SELECT Distinct Comment from Customer WHERE Comment LIKE @Comment";
            // Prefix match only: input "VIP" matches "VIP customer" but not "old VIP".
            return Common.Common.SqlQueryDt(sql, new[] { new SqlParameter("@Comment", comment + "%") });
        }
        #endregion

        #region InsertStreet
        /// <summary>
        /// Adds a street name to the lookup list used by GetStreet, once per name.
        /// </summary>
        public static void InsertStreet(string street)
        {
            // The existence check and insert run as one statement, so a name that is already
            // stored is not added again.
            const string sql =
                "if not exists(select id from street where streetname=@Street) insert street (streetname) values(@Street)";
            Common.Common.Sqlexec(sql, new[] { new SqlParameter("@Street", street) });
        }
        #endregion

        #region GetStreet(获得街道名字)
        /// <summary>
        /// 获得街道名字
        /// </summary>
        /// <param name="street"></param>
        /// <returns></returns>
        public static DataTable GetStreet(string street)
        {
            // The empty FillAddress column gives GetAddress a place to write the completion text.
            const string sql = "SELECT Distinct TOP (10) StreetName AS Address, '' AS FillAddress FROM Street WHERE (StreetName LIKE @Address)";
            // Prefix match on the street name.
            return Common.Common.SqlQueryDt(sql, new[] { new SqlParameter("@Address", street + "%") });
        }
        #endregion

        #region UpdateCustomer(修改客户)
        /// <summary>
        /// 修改客户
        /// </summary>
        /// <param name="name"></param>
        /// <param name="id"></param>
        public static void UpdateCustomer(string name, int id)
        {
            // Only the name is changed; phones and addresses go through UpdateCustomerDetail.
            string sql = string.Format("UPDATE Customer SET Name = @Name WHERE ID = {0}", id);
            // Names over 50 characters are cut to their first 50.
            Common.Common.Sqlexec(sql, new[] { new SqlParameter("@Name", name.Length > 50 ? name.Substring(0, 50) : name) });
        }
        #endregion

        #region GetCustomerByPhone(通过客户的电话号码得到客户信息)
        /// <summary>
        /// 通过客户的电话号码得到客户信息
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static string[] GetCustomerByPhone(string phone)
        {
            // Slot 0 is the customer name, slot 1 an address; either stays "" when nothing
            // matches.
            var result = new string[] { "", "" };
            // The search value; phoneWhere (upper case W) below is the SQL fragment, and the two
            // names differ only in case.
            string phonewhere = "";
            // A single row is enough when the SQL match is exact; the trimmed-search branches
            // clear this so the code check sees every candidate.
            string top = " TOP(1) ";
            // Same prefix extraction as in GetCustomer: for stored text of 9 or more characters
            // its last character gives the encoded tail length, and the plain prefix before it is
            // matched with LIKE.
            const string phoneWhere = " AND (((case when len(CustomerPhone.PhoneNumberText)>=9 then SUBSTRING(CustomerPhone.PhoneNumberText, 1, len(CustomerPhone.PhoneNumberText) - Convert(int,SUBSTRING(CustomerPhone.PhoneNumberText,len(CustomerPhone.PhoneNumberText), 1))-1) else CustomerPhone.PhoneNumberText end) LIKE @Phone) AND (CustomerPhone.Expire = 0)) ";
            // Exact stored-text matches first, then the most recent order on the phone.
            const string fuzzyOrder = " order by (case when CustomerPhone.PhoneNumberText=@Phone1 then 1 when len(@Phone1)=0 then 3 else 2 end),CustomerPhone.OrderTime desc ";
            // Same rank, then the most recent and most used address of each matching phone's
            // customer.
            const string fuzzyOrder1 = " order by (case when CustomerPhone.PhoneNumberText=@Phone1 then 1 when len(@Phone1)=0 then 3 else 2 end), CustomerAddress.OrderTime DESC,CustomerAddress.frequency DESC ";
            string cellPhone = Common.Common.CheckCellPhone(phone);
            // The prefixed form of the number is searched by its trimmed middle part, then
            // compared in full in code.
            if (cellPhone.Length > 0)
            {

                // For example "00353871234567" gives "87123", as in GetCustomer.
                if (cellPhone.StartsWith("003538"))
                {
                    phonewhere = cellPhone.Substring(5, cellPhone.Length - 9);
                }
                else if (cellPhone.StartsWith("00447"))
                {
                    phonewhere = cellPhone.Substring(5, cellPhone.Length - 8);
                }
                // Also cleared when the prefix matched neither case and phonewhere is "", so every
                // phone is a candidate.
                top = "";
            }
            else if (phone.Length > 0)
            {
                // Longer raw numbers lose their last three digits for the SQL search, because
                // those sit in the encoded tail.
                if (phone.Length > 6)
                {
                    // For example "0871234567" searches for "0871234".
                    phonewhere = phone.Substring(0, phone.Length - 3);
                    top = "";
                }
                else
                {
                    // Short numbers are searched as given with TOP(1), and the first row is taken
                    // as the answer.
                    phonewhere = phone;
                }
            }
            // Expired phones are filtered out through the phoneWhere fragment, and expired
            // customers here.
            string sql = string.Format("SELECT {0} Customer.Name,[dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber FROM CustomerPhone INNER JOIN Customer ON CustomerPhone.customerID = Customer.ID WHERE Customer.Expired  = 'false' {1} {2}", top, phoneWhere, fuzzyOrder);
            DataTable dt1 = Common.Common.SqlQueryDt(sql, new[] { new SqlParameter("@Phone", "%" + phonewhere + "%"), new SqlParameter("@Phone1", phonewhere) });
            // Joins addresses to phones through the shared customer ID, so any active address of a
            // customer with a matching active phone can be returned.
            string sql1 = string.Format("SELECT {0} CustomerAddress.Address,[dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber FROM CustomerAddress INNER JOIN CustomerPhone ON CustomerAddress.customerID = CustomerPhone.customerID WHERE (CustomerPhone.Expire = 'false') AND (CustomerAddress.Expire  = 'false') {1} {2} ", top, phoneWhere, fuzzyOrder1);
            DataTable dt2 = Common.Common.SqlQueryDt(sql1, new[] { new SqlParameter("@Phone", "%" + phonewhere + "%"), new SqlParameter("@Phone1", phonewhere) });
            // phonewhere equals phone only for short raw input, where the SQL match already needs
            // no further check.
            if (phone.Equals(phonewhere))
            {
                if (dt1.Rows.Count > 0)
                {
                    // The first row in the fuzzyOrder sort is taken.
                    result[0] = dt1.Rows[0]["Name"].ToString();
                }
                if (dt2.Rows.Count > 0)
                {
                    result[1] = dt2.Rows[0]["Address"].ToString();
                }
            }
            else
            {
                if (dt1.Rows.Count > 0)
                {
                    // The first row whose full number matches wins, in SQL order.
                    foreach (DataRow dr in dt1.Rows)
                    {
                        if (cellPhone.Length > 0)
                        {
                            // Normalised comparison of the decrypted number against the normalised
                            // input.
                            string compare = Common.Common.CheckCellPhone(dr["PhoneNumber"].ToString());
                            if (cellPhone == compare)
                            {
                                result[0] = dr["Name"].ToString();
                                break;
                            }
                        }
                        else
                        {
                            string check = dr["PhoneNumber"].ToString();
                            // Exact equality here, unlike GetCustomer, which only needs the input
                            // to appear in the number.
                            if (check == phone)
                            {
                                result[0] = dr["Name"].ToString();
                                break;
                            }
                        }
                    }
                }
                if (dt2.Rows.Count > 0)
                {
                    // Same matching for the address rows, checked independently, so a name can be
                    // found without an address or the reverse.
                    foreach (DataRow dr in dt2.Rows)
                    {
                        if (cellPhone.Length > 0)
                        {
                            string compare = Common.Common.CheckCellPhone(dr["PhoneNumber"].ToString());
                            if (cellPhone == compare)
                            {
                                result[1] = dr["Address"].ToString();
                                break;
                            }
                        }
                        else
                        {
                            string check = dr["PhoneNumber"].ToString();
                            if (check == phone)
                            {
                                result[1] = dr["Address"].ToString();
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }
        #endregion

        #region DeleteCustomer(删除客户(更新客户表中的Expired)）
        /// <summary>
        /// 删除客户(更新客户表中的Expired)
        /// </summary>
        /// <param name="customerId">客户ID</param>
        public static void DeleteCustomer(int customerId)
        {
            // Soft delete: every search above filters on Expired = 'false', so the customer
            // disappears from them while its rows stay.
            Common.Common.Sqlexec(string.Format("Update Customer SET Expired='true' WHERE ID = {0}", customerId));
        }
        #endregion

        #region UpdateAreaId
        /// <summary>
        /// 更新地址表的区价配送id
        /// </summary>
        /// <param name="areaId"></param>
        /// <param name="addressId"></param>
        public static void UpdateAreaId(int areaId, int addressId)
        {
            // Both IDs are formatted into the text; the delivery charge on the row is not changed
            // here.
            Common.Common.Sqlexec(
                string.Format(
                    "UPDATE CustomerAddress SET DeliveryAreaID = {0} WHERE ID = {1}", areaId,
                    addressId));
        }
        #endregion

        #region GetEmail(获取邮箱地址)
        /// <summary>
        /// 获取邮箱地址
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static DataTable GetEmail(string input)
        {
            // Up to five distinct customers with a non-NULL e-mail whose name, e-mail or decrypted
            // phone starts with the input; a customer with several phones can appear once per
            // phone.
            const string cmdText =
                "SELECT DISTINCT TOP (5) Customer.Name, Customer.Email, [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') AS Phone " +
                "FROM Customer INNER JOIN CustomerPhone ON Customer.ID = CustomerPhone.CustomerID " +
                "WHERE (Customer.Email IS NOT NULL) AND ((Customer.Name LIKE @Input) OR (Customer.Email LIKE @Input) OR ([dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') LIKE @Input)) ";
            // The single @Input value is used for all three prefix matches.
            return Common.Common.SqlQueryDt(cmdText, new[] { new SqlParameter("@Input", input + "%") });
        }
        #endregion








        /// <summary>
        /// 获得客户信息
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        internal static DataSet GetCustomerDetail(int customerId)
        {
            // Five result sets in order: block flag and credit; order count; newest order time;
            // newest complaint reason; sum of unused vouchers whose ExpiredTime is still ahead.
            // The voucher sum is NULL when there are none.
            return
                Common.Common.SqlQuery(string.Format("Select IsBlocked, Credit FROM Customer WHERE (ID = {0});" +
                        "Select Count(ID) as OrdersCount FROM Orders WHERE CustomerID = {0};Select Top 1 CreatedTime FROM Orders WHERE CustomerID = {0} Order BY CreatedTime DESC;" +
                        "SELECT Top 1 Reason FROM CustomerComplain WHERE CustomerID = {0} Order By ComplainTime DESC; Select SUM(Value) AS Voucher FROM Voucher WHERE (CustomerID = {0}) AND (IsUsed = 'false') AND (IsValid = 'false') AND (ExpiredTime > GETDATE())",
                        customerId));
        }
        /// <summary>
        /// 更新或者增加地址的时候同时将送货费一同更新
        /// </summary>
        /// <param name="addressId"></param>
        /// <param name="chargeCount"></param>
        internal static void UpdateAddressDc(int addressId, decimal chargeCount)
        {
            // Overwrites only the charge; area and address text are left as they are.
            const string sql = "Update CustomerAddress SET DeliveryCharge = @chargeCount WHERE ID = @addressId";
            Common.Common.Sqlexec(sql, new[] { new SqlParameter("@chargeCount", chargeCount), new SqlParameter("@addressId", addressId) });
        }

        /// <summary>
        /// 是否将该客户电话显示为默认短信发送的电话号码
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="customerPhoneId"></param>
        internal static void UpdataCustomerSmsPhone(int customerId, int customerPhoneId)
        {
            // Within one customer, the given phone row gets 1 and every other row gets 0, so at
            // most one phone is marked as the default.
            Common.Common.Sqlexec(string.Format("Update CustomerPhone SET DefaultSMSPhone = CASE WHEN ID = {0} THEN 1 ELSE 0 END WHERE CustomerID = {1}", customerPhoneId, customerId));
        }

        /// <summary>
        /// A null phone blocks the whole customer (block time and status) and resets LoadStatus on
        /// all its active phones; a given number resets LoadStatus on every phone row with that
        /// decrypted number, whatever its customer, and customerId is not used.
        /// </summary>
        public static void UpdateBlockStatu(int customerId,string phone)
        {
            // Both statements run in one call, keyed by customer ID.
            if(phone==null)
            Common.Common.Sqlexec(string.Format("UPDATE Customer SET PhoneBlockTime=GETDATE(),PhoneBlockStatu=1 WHERE ID={0};UPDATE CustomerPhone SET LoadStatus=0 WHERE CustomerID={0} AND Expire=0", customerId));
            else
            {
                // Comparison is on the decrypted text, so the number must be passed exactly as
                // DPwdMothod returns it.
                const string sql = "UPDATE CustomerPhone SET LoadStatus=0 WHERE [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER')=@phone";
                Common.Common.Sqlexec(sql, new[] { new SqlParameter("@phone",phone) });
            }
        }
        /// <summary>
        /// 获取屏蔽指定座机的拨打状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int SelectPhoneStatus(int id)
        {
            // A NULL PhoneBlockStatu reads as 0; the scalar is converted through its string form
            // with int.Parse.
            return int.Parse(Common.Common.SqlGetId(string.Format("SELECT CASE WHEN Customer.PhoneBlockStatu IS NULL THEN 0 ELSE PhoneBlockStatu END AS PhoneBlockStatu FROM Customer WHERE ID={0}", id)).ToString());
        }

        /// <summary>
        /// 根据数据库中GlobalConfig中ID=101的记录判断是否是apache
        /// </summary>
        /// <returns></returns>
        public static int IsApache()
        {
            // A NULL IntFlag reads as 0; string.Format has no arguments here and returns the text
            // unchanged.
            return int.Parse(Common.Common.SqlGetId(string.Format("SELECT CASE WHEN IntFlag IS NULL THEN 0 ELSE IntFlag END AS IntFlag FROM GlobalConfig WHERE ID=101")).ToString());
        }

        /// <summary>
        /// 根据电话id获取客户电话
        /// </summary>
        /// <param name="phoneId"></param>
        /// <returns></returns>
        public static string GetCustomerPhone(int phoneId)
        {
           // Returns the number in decrypted form, as stored numbers come back through DPwdMothod.
           return Common.Common.SqlGetId("select [dbo].[DPwdMothod](CustomerPhone.PhoneNumberText,'PHONE_KEY_PLACEHOLDER') as PhoneNumber from CustomerPhone where ID="+phoneId).ToString();
        }

        /// <summary>
        /// 提取现有客户电话下管理员程序初始化客户电话加密方法
        /// </summary>
        public static void InitCustomerPhoneAES()
        {
            //电话加密function
            const string encrption =
                "declare @sql varchar(2000)\r\n" +
                "if not exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[EPwdMothod]') and xtype in (N'FN', N'IF', N'TF'))\r\n" +
                "begin\r\n" +
                    "    SET @sql = 'CREATE '\r\n" +
                "end\r\n" +
                "ELSE\r\n" +
                "BEGIN\r\n" +
                    "    SET @sql = 'ALTER '\r\n" +
                "END\r\n" +
                "set @sql += ' \r\n" +
                "FUNCTION [dbo].[EPwdMothod](@password nvarchar(50),@key varchar(50))\r\n" +
                "RETURNS nvarchar(50)\r\n" +
                "AS  \r\n" +
                "BEGIN \r\n" +
                    "    declare @pwd nvarchar(50)=''''\r\n" +
                "\tdeclare @c nvarchar(3)\r\n" +
                "\tdeclare @e nvarchar(40)\r\n" +
                "\tdeclare @a nvarchar(10)\r\n" +
                "\tdeclare @b nvarchar(2)\r\n" +
                "\tdeclare @d nvarchar(5)\r\n" +
                "\tdeclare @f nvarchar(15)\r\n" +
                "\tdeclare @g int = 0\r\n" +
                "\tdeclare @h int = 0\r\n" +
                "\tdeclare @i int = 0\r\n" +
                "\tdeclare @j int = 0\r\n" +
                "\tdeclare @k int = 0\r\n" +
                "\tWHILE PATINDEX(''%[^0-9]%'', @password) > 0\r\n" +
                "\tbegin\r\n" +
                        "\t\tSET @password = STUFF(@password, PATINDEX(''%[^0-9]%'', @password), 1, '''')\r\n" +
                     "\tend\r\n" +
                    "\tif(LEN(@password) >= 9)\r\n" +
                    "\tbegin\r\n" +
                    "\t\tset @c = substring(@password,LEN(@password)-2,3)\r\n" +
                    "\t\tset @e = substring(@password,1,LEN(@password)-3)\r\n" +
                    "\t\tset @d = substring(@e,LEN(@e)-2,3)\r\n" +
                    "\t\t\r\n" +
                    "\t\tif(ISNUMERIC(@c)=1)\r\n" +
                    "\t\tbegin\r\n" +
                    "\t\t\tset @g = @c%len(@key)%10\r\n" +
                    "\t\t\tset @i = @d%len(@key)%10\r\n" +
                    "\t\t\tset @h = unicode(substring(@key,@g+1,1))\r\n" +
                    "\t\t\tset @j = unicode(substring(@key,@i+1,1))\r\n" +
                    "\t\t\tset @a = Convert(nvarchar(10),@c + @h) + Convert(nvarchar(10),@g)\r\n" +
                    "\t\t\tset @k = Convert(nvarchar(10),@d + @j) + Convert(nvarchar(10),@i)\r\n" +
                    "\t\t\tset @f = CONVERT(int, @a) + CONVERT(int, @k)\r\n" +
                    "\t\t\tset @b = CONVERT(nvarchar(2),len(@f))\r\n" +
                    "\t\t\tset @pwd = @e + @f + @b\r\n" +
                    "\t\tend\r\n" +
                    "\t\telse\r\n" +
                    "\t\tbegin\r\n" +
                    "\t\t\tset @pwd = ''''\r\n" +
                    "\t\tend\r\n" +
                    "\tend\r\n" +
                    "\telse\r\n" +
                    "\tbegin\r\n" +
                    "\t\tset @pwd = @password\r\n" +
                    "\tend\r\n" +
                    "    return @pwd\r\n" +
                    "END'\r\n" +
                    "exec(@sql)";
            // Decryption function, installed the same way. If the text has 9 or more characters,
            // its last character gives the length @b of the encoded tail; the tail is taken from
            // before it and the rest is the plain prefix. The tail is reduced by the value derived
            // from the prefix's last three digits and the key, then by the key character named by
            // its final digit, and the result is left-padded to three digits and appended to the
            // prefix. Shorter text is returned unchanged.
            const string decrption =
                "declare @sql varchar(2000)\r\n" +
                "if not exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[DPwdMothod]') and xtype in (N'FN', N'IF', N'TF'))\r\n" +
                "begin\r\n" +
                    "\tset @sql = 'CREATE '\r\n" +
                "end\r\n" +
                "else\r\n" +
                "begin\r\n" +
                    "\tset @sql = 'ALTER '\r\n" +
                "end\r\n" +
                "set @sql += '\r\n" +
                " FUNCTION [dbo].[DPwdMothod](@password nvarchar(50),@key varchar(50))\r\n" +
                "RETURNS nvarchar(50)\r\n" +
                "AS  \r\n" +
                "BEGIN \r\n" +
                    "    declare @pwd nvarchar(50)=''''\r\n" +
                "\tdeclare @c nvarchar(10)\r\n" +
                "\tdeclare @e nvarchar(40)\r\n" +
                "\tdeclare @a nvarchar(7)\r\n" +
                "\tdeclare @b int\r\n" +
                "\tdeclare @d nvarchar(7)\r\n" +
                "\tdeclare @f nvarchar(15)\r\n" +
                "\tdeclare @g int = 0\r\n" +
                "\tdeclare @h int = 0\r\n" +
                "\tdeclare @i int = 0\r\n" +
                "\tdeclare @j int = 0\r\n" +
                "\tdeclare @k int = 0\r\n" +
                "\tif(LEN(@password) >= 9)\r\n" +
                "\tbegin\r\n" +
                        "\t\tset @b = convert(int,substring(@password,LEN(@password),1))\r\n" +
                        "\t\tset @c = substring(@password,LEN(@password)-@b,@b)\r\n" +
                        "\t\tset @e = substring(@password,0,LEN(@password)-@b)\r\n" +
                        "\t\tset @d = substring(@e,LEN(@e)-2,3)\r\n" +
                        "\t\tset @i = @d%len(@key)%10\r\n" +
                        "\t\tset @j = unicode(substring(@key,@i+1,1))\r\n" +
                        "\t\tset @k = Convert(nvarchar(10),@d + @j) + Convert(nvarchar(10),@i)\r\n" +
                        "\t\tset @c = CONVERT(nvarchar(10), CONVERT(int, @c) - @k)\r\n" +
                        "\t\tset @a=Convert(nvarchar(10), convert(int, substring(@c, 1, len(@c)-1)) - unicode(SUBSTRING(@key, convert(int, substring(@c, len(@c), 1))+1, 1)))\r\n" +
                        "\t\tset @pwd = @e+RIGHT(''000''+CAST(Convert(nvarchar(10),Convert(int,@a)) AS nvarchar(10)),3)\r\n" +
                    "\tend\r\n" +
                    "\telse\r\n" +
                    "\tbegin\r\n" +
                        "\t\tset @pwd = @password\r\n" +
                    "\tend\r\n" +
                    "    return @pwd\r\nEND'\r\n" +
                    "exec(@sql)";

            // Creates EPwdMothod, or alters it if sysobjects shows it exists, through dynamic SQL;
            // quotes inside the body are doubled because it sits in a string literal. The function
            // strips every non-digit; under 9 digits they are returned as they are, otherwise the
            // last three digits are replaced by a number mixed from them, the three digits before
            // them and key characters, and the digit count of that number is appended.
            Common.Common.Sqlexec(encrption);

            // Both functions must be in place before the migration below, which calls EPwdMothod.
            Common.Common.Sqlexec(decrption);
            //update体质customerphone表中的PhoneNumberText
            Common.Common.Sqlexec(
                "update CustomerPhone set PhoneNumberText=[dbo].[EPwdMothod](CustomerPhone.PhoneNumber, 'PHONE_KEY_PLACEHOLDER')," +
                "PhoneNumber='' where len(PhoneNumber) > 0 " +
                "and (len(PhoneNumberText)=0 or PhoneNumberText is null)");
        }
        #endregion
    }
}
