/*
 * Comment calls passed to CommentDao. Both insert overloads send a price of zero, and the text
 * lookups trim their input first.
 */
using System.Data;
using Epos.DAL.Dao;

namespace Epos.DAL.Biz
{
    public static class CommentBiz
    {
        public static DataTable GetCommentAction()
        {
            return CommentDao.GetCommentAction();
        }

        public static DataTable GetAllComment()
        {
            return CommentDao.GetAllComment();
        }
        /// <summary>
        /// 根据订单详情Id,查询口味做法
        /// </summary>
        /// <param name="orderDetailId"></param>
        /// <returns></returns>
        public static DataTable GetDishComment(int orderDetailId)
        {
            return CommentDao.GetComment(orderDetailId);
        }

        /// <summary>
        /// Behaves like the overload with suiteId, passing 0 for it; the price sent is zero in
        /// both.
        /// </summary>
        public static void InsertComment(DataTable dt, int orderDetailId,int selQty,int dishNum,int calorieChange)
        {
            var price=new decimal(0);
            CommentDao.InsertComment(dt, orderDetailId, price,selQty, dishNum,0, calorieChange);
        }

        /// <summary>
        /// 临时做法增加口味功能
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="orderDetailId"></param>
        /// <param name="selQty"></param>
        /// <param name="dishNum"></param>
        /// <param name="suiteId"> </param>
        public static void InsertComment(DataTable dt, int orderDetailId, int selQty, int dishNum,int suiteId, int calorieChange)
        {
            var price = new decimal(0);
            CommentDao.InsertComment(dt, orderDetailId, price, selQty, dishNum, suiteId, calorieChange);
        }

        public static int AddTempComment(string commentName1 ,string commentName2, decimal commentPrice, int calorie)
        {
            return CommentDao.AddTempComment(commentName1, commentName2, commentPrice, calorie);
        }

        public static int GetOrderDetailForCommentId(int id)
        {
            return CommentDao.GetOrderDetailForCommentId(id);
        }
        /// <summary>
        /// suiteId defaults to 0, the same value the shorter InsertComment overload passes.
        /// </summary>
        public static void DeleteComment(int id, int suiteId = 0)
        {
            CommentDao.DeleteComment(id, suiteId);
        }

        /// <summary>
        /// This int overload returns a string for an order; the string overload below returns a
        /// table and trims its argument.
        /// </summary>
        public static string GetOrderComment(int orderId, int type)
        {
            return CommentDao.GetOrderComment(orderId,type);
        }

        public static void SetOrderComment(string commentText, int orderId)
        {
            CommentDao.SetOrderComment(commentText,orderId);
        }

        public static DataTable GetOrderComment(string comment)
        {
            // Trim runs here, so a null comment throws NullReferenceException before any query,
            // and surrounding spaces never reach the lookup.
            return CommentDao.GetOrderComment(comment.Trim());
        }

        public static DataTable GetDiscountComment(string comment, int type)
        {
            // Trims like GetOrderComment and passes type through unchanged.
            return CommentDao.GetDiscountComment(comment.Trim(), type);
        }

        public static void DeleteDishComment(int id)
        {
            CommentDao.DeleteDishComment(id);
        }
    }
}
