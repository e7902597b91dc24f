/*
 * Turns the current shift's statistics into a three-column printable report, and passes shift and
 * business lifecycle calls through to ShiftDao. GetShiftStatics reads the data set for
 * LocalBean.ShiftId and lays out source tables 0 to 7 as report sections. Each section has a
 * framed title, a column header and its non-zero data rows. It returns that text table together
 * with a copy of the ninth source table. The other methods forward to ShiftDao, filling in
 * Common.EposId or StaffBean.StaffId where the DAO needs them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Epos.DAL.Bean;
using Epos.DAL.Common;
using Epos.DAL.Dao;
using Epos_Resource;

namespace Epos.DAL.Biz
{
    public static class ShiftBiz
    {
        /// <summary>
        /// Separator rows: Split1 frames each section title, and Split2 sits under the column
        /// header.
        /// </summary>
        private const string Split1 = "===============";
        private const string Split2 = "---------------";
        /// <summary>
        /// One title per report section, indexed by the loop over source tables 0 to 7. Its eight
        /// entries must stay in step with that loop bound and with the tables ShiftDao returns.
        /// </summary>
        private static readonly string[] ShiftStatisticsName = { "OrderType", "PayType", "Voids", "Deleted Item", "Discount", "Delivery Charge", "Vat", "Points" };

        /// <summary>
        /// 获取目前班次统计
        /// </summary>
        /// <returns></returns>
        public static DataSet GetShiftStatics()
        {
            using (DataSet ds = new DataSet())
            {
                // The source set must hold at least nine tables: 0 to 7 become report sections and
                // 8 is passed through unchanged.
                using (DataSet oldDs = ShiftDao.GetShiftStatics(LocalBean.ShiftId))
                {
                    var dtFormat = new DataTable();
                    dtFormat.Columns.Add("Str1");
                    dtFormat.Columns.Add("Str2");
                    dtFormat.Columns.Add("Str3");
                    for (int i = 0; i < 8; i++)
                    {
                        DataTable dtTemp = oldDs.Tables[i];
                        // Each section opens with four fixed rows: a '=' line, a blank row, the
                        // title in the middle column, and another '=' line.
                        DataRow drTemp = dtFormat.NewRow();
                        drTemp["Str1"] = Split1;
                        drTemp["Str2"] = Split1;
                        drTemp["Str3"] = Split1;
                        dtFormat.Rows.Add(drTemp);

                        drTemp = dtFormat.NewRow();
                        drTemp["Str1"] = "";
                        drTemp["Str2"] = "";
                        drTemp["Str3"] = "";
                        dtFormat.Rows.Add(drTemp);

                        drTemp = dtFormat.NewRow();
                        drTemp["Str1"] = "";
                        drTemp["Str2"] = ShiftStatisticsName[i];
                        drTemp["Str3"] = "";
                        dtFormat.Rows.Add(drTemp);

                        drTemp = dtFormat.NewRow();
                        drTemp["Str1"] = Split1;
                        drTemp["Str2"] = Split1;
                        drTemp["Str3"] = Split1;
                        dtFormat.Rows.Add(drTemp);

                        drTemp = dtFormat.NewRow();
                        // Column headers by section: 0 for orders, 1 for payments, 6 for VAT with
                        // a type column, 7 for points transactions, and a plain Qty/Sales pair for
                        // every other section.
                        switch (i)
                        {
                            case 0:
                                drTemp["Str1"] = "";
                                drTemp["Str2"] = "Orders Qty";
                                drTemp["Str3"] = "Sales";
                                break;
                            case 1:
                                drTemp["Str1"] = "";
                                drTemp["Str2"] = "Payment Qty";
                                drTemp["Str3"] = "Sales";
                                break;
                            case 6:
                                drTemp["Str1"] = "Vat Type";
                                drTemp["Str2"] = "Cash Amount";
                                drTemp["Str3"] = "Vat Amount";
                                break;
                            case 7:
                                drTemp["Str1"] = "";
                                drTemp["Str2"] = "Transaction";
                                drTemp["Str3"] = "Amount";
                                break;
                            default:
                                drTemp["Str1"] = "";
                                drTemp["Str2"] = "Qty";
                                drTemp["Str3"] = "Sales";
                                break;
                        }
                        dtFormat.Rows.Add(drTemp);

                        drTemp = dtFormat.NewRow();
                        drTemp["Str1"] = Split2;
                        drTemp["Str2"] = Split2;
                        drTemp["Str3"] = Split2;
                        dtFormat.Rows.Add(drTemp);

                        for (int j = 0; j < dtTemp.Rows.Count; j++)
                        {
                            // Rows whose second column equals 0 are left out. Equals compares
                            // against a boxed int, so only an Int32 zero matches; a decimal 0.00
                            // row is still printed.
                            if (!dtTemp.Rows[j][1].Equals(0))
                            {
                                drTemp = dtFormat.NewRow();
                                if (i != 6)
                                {
                                    for (int k = 0; k < 3; k++)
                                    {
                                        // Decimal cells become currency text: if MonetaryUnit were
                                        // "£", the value 12.5 would give "£ 12.50". Every other
                                        // type, including double, is printed with ToString.
                                        drTemp[k] = dtTemp.Rows[j][k].GetType() == Type.GetType("System.Decimal") ? Common.Common.MonetaryUnit + string.Format(" {0:F2}", dtTemp.Rows[j][k]) : dtTemp.Rows[j][k].ToString();
                                    }
                                }
                                else
                                {
                                    drTemp[0] = dtTemp.Rows[j][0].ToString();
                                    drTemp[2] = Common.Common.MonetaryUnit + string.Format(" {0:F2}", dtTemp.Rows[j][2]);
                                    // The VAT section right-aligns its cash column by padding with
                                    // 8 minus the raw value's text length. For example, 12.50
                                    // prints as "12.50", which is 5 characters, so 3 spaces
                                    // precede the currency text. Values 8 characters or longer get
                                    // no padding. drTemp[1] starts as DBNull, which concatenates
                                    // as an empty string.
                                    int blank = 8 - dtTemp.Rows[j][1].ToString().Length;
                                    for (int n = 0; n < blank; n++)
                                        drTemp[1] = drTemp[1] + " ";
                                    drTemp[1] = drTemp[1] + Common.Common.MonetaryUnit + string.Format(" {0:F2}", dtTemp.Rows[j][1]);
                                }
                                dtFormat.Rows.Add(drTemp);
                            }
                        }
                    }

                    ds.Tables.Add(dtFormat);
                    // Copy is needed because a DataTable can belong to only one DataSet, and table
                    // 8 is still owned by oldDs.
                    ds.Tables.Add(oldDs.Tables[8].Copy());
                }
                return ds;
            }
        }

        /// <summary>
        /// 更新班次统计表
        /// </summary>
        /// <param name="shiftId"></param>
        public static void UpdateStatic(int shiftId)
        {
            // Forwards to ShiftDao.UpdateCommentStatic for the shift passed in. Unlike
            // GetShiftStatics, it does not read LocalBean.ShiftId.
            ShiftDao.UpdateCommentStatic(shiftId);
        }


        /// <summary>
        /// 检查当前班次是否全部完成
        /// </summary>
        /// <returns>是否完成</returns>
        public static bool CheckShiftFinish()
        {
            return ShiftDao.CheckShiftFinish();
        }

        /// <summary>
        /// 检查目前是否存在班次
        /// </summary>
        /// <returns>是否存在</returns>
        public static bool CheckIsExistShift()
        {
            return ShiftDao.CheckIsExistShift();
        }

        /// <summary>
        /// 结束班次
        /// </summary>
        /// <param name="shiftId">班次ID</param>
        public static void FinishShift(int shiftId)
        {
            ShiftDao.FinishShift(shiftId);
        }

        /// <summary>
        /// 检查shift表中是否已经存在表示符合条件的shift
        /// </summary>
        /// <returns></returns>
        public static DataTable CheckExistShift()
        {
            // Passes this terminal's Common.EposId to ShiftDao as the lookup key.
            return ShiftDao.CheckExistShift(Common.Common.EposId);
        }

        /// <summary>
        /// 检查是否已经存在营业状态
        /// </summary>
        /// <returns></returns>
        public static bool CheckExistBusiness()
        {
            return ShiftDao.CheckExistBusiness();
        }

        /// <summary>
        /// 产生一个新的班次
        /// </summary>
        /// <returns>新产生的班次ID</returns>
        public static int NewShift()
        {
            // Uses the logged-in staff from StaffBean, so StaffBean.StaffId must be set before a
            // shift is opened. Returns the ID produced by ShiftDao.
            return ShiftDao.NewShift(Common.Common.EposId, StaffBean.StaffId);
        }

        /// <summary>
        /// 获取店铺ID
        /// </summary>
        /// <returns></returns>
        public static int GetShopId()
        {
            // Reads the shop ID from GlobalConfig row 22. Convert.ToInt32 turns a null result into
            // 0 and throws on DBNull or on a non-numeric value.
            return Convert.ToInt32(Common.Common.SqlGetId("SELECT IntFlag FROM GlobalConfig WHERE ID = 22", null, false));
        }
    }
}
