/*
 * Acts as a process-wide static event hub: each region pairs a delegate type with a static event
 * and a static method that raises it, so code holding no reference to a form can still ask it to
 * open, close, refresh or take in data. Subscribers attach handlers to the events, and callers
 * then invoke the matching method, which runs every attached handler synchronously on the calling
 * thread in subscription order. Except for the kitchen order lookup, raising an event with no
 * handler attached throws NullReferenceException, so a subscriber must be in place before its
 * method is called. Because the events are static, a subscribed handler keeps its target object
 * reachable until it is removed.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Epos.DAL.Biz
{
    public static class DelegateBiz
    {
        #region 触发


        #region 发送套餐
        public delegate void SendSuiteDish();

        public static event SendSuiteDish SendDishEvent;

        public static void SendDish()
        {
            // The event field is invoked directly, so if no handler is attached it is null and
            // this line throws.
            SendDishEvent();
        }
        #endregion

        #region 显示子商品
        public delegate void ShowSubDish();
        //子商品事件

        public static event ShowSubDish ShowSubDishEvent;
        public static void ShowSubDishMethod()
        {
            ShowSubDishEvent();
        }

        public delegate void InitShowSubDish(bool isShow);
        //子商品事件

        public static event InitShowSubDish InitShowSubDishEvent;
        public static void InitShowSubDishMethod(bool isShow)
        {
            // The flag reaches every handler unchanged, and the hub keeps no record of the last
            // value sent.
            InitShowSubDishEvent(isShow);
        }

        public delegate void HideHistory();

        public static event HideHistory HideHistoryEvent;
        public static void SendHideHistory()
        {
            HideHistoryEvent();
        }
        #endregion

        #region 套餐改变弹出的窗口
        /// <summary>
        /// The int return is the only value that flows back to a caller. With several handlers
        /// attached, only the result of the last one invoked is returned.
        /// </summary>
        public delegate int CloseDish();
        public delegate void OpenDish();

        public static event CloseDish CloseSuiteSideDish;
        public static event OpenDish OpenSuiteSideDish;


        public static int CloseSideDish()
        {
           // Handlers run in subscription order, and earlier results are discarded.
           return  CloseSuiteSideDish();
        }
        public static void OpenSideDish()
        {
            OpenSuiteSideDish();
        }
        #endregion

        #region 套餐改变弹出的窗口X
        public delegate void CloseDishX();
        /// <summary>
        /// The default of 0 for orderDetailId applies whenever the third argument is left out,
        /// either here or in OpenSuiteDishX.
        /// </summary>
        public delegate void OpenDishX(DataTable dt,int dishNum,int orderDetailId=0);

        public static event CloseDishX CloseSuiteSideDishX;
        public static event OpenDishX OpenSuiteSideDishX;
        /// <summary>
        /// 关闭添加菜的窗口
        /// </summary>
        public static void CloseSuiteDishX()
        {
            CloseSuiteSideDishX();
        }
        /// <summary>
        /// 打开添加菜的窗口
        /// </summary>
        public static void OpenSuiteDishX(DataTable dt,int dishNum,int orderDetailId=0)
        {
            OpenSuiteSideDishX(dt,dishNum,orderDetailId);
        }
        #endregion


        #region 套餐改变弹出的窗口M
        public delegate void CloseDishM();
        public delegate void OpenDishM(DataTable dt, int dishNum, int orderDetailId=0);

        /// <summary>
        /// The close event for M is typed with CloseDishX, so its handlers must match that
        /// parameterless void signature.
        /// </summary>
        public static event CloseDishX CloseSuiteSideDishM;
        public static event OpenDishM OpenSuiteSideDishM;
        /// <summary>
        /// 关闭添加菜的窗口
        /// </summary>
        public static void CloseSuiteDishM()
        {
            CloseSuiteSideDishM();
        }
        /// <summary>
        /// 打开添加菜的窗口
        /// </summary>
        public static void OpenSuiteDishM(DataTable dt, int dishNum, int orderDetailId)
        {
            // Unlike OpenSuiteDishX, this wrapper requires orderDetailId from its caller, so the
            // delegate's default of 0 is never used on this path.
            OpenSuiteSideDishM(dt, dishNum, orderDetailId);
        }
        #endregion

        #region 套餐改变弹出的Combination
        public delegate void CloseCombinationForm();
        public delegate void OpenCombinationForm(int dishId, int orderDetailId);

        public static event CloseCombinationForm CloseCombinationFormEvent;
        public static event OpenCombinationForm OpenCombinationFormEvent;
        /// <summary>
        /// 关闭添加菜的窗口
        /// </summary>
        public static void DelegateCloseCombinationForm()
        {
            CloseCombinationFormEvent();
        }
        /// <summary>
        /// 打开添加菜的窗口
        /// </summary>
        public static void DelegateOpenCombinationForm(int dishId, int orderDetailId = 0)
        {
            // When a caller omits orderDetailId, handlers receive 0. For example,
            // DelegateOpenCombinationForm(12) raises the event with (12, 0).
            OpenCombinationFormEvent(dishId, orderDetailId);
        }
        #endregion


        #region 套餐改变弹出窗口Y
        public delegate void CloseDishY();
        /// <summary>
        /// Here orderDetailId comes before dishNum, the reverse of the X and M delegates. Both are
        /// int, so a swapped call still compiles.
        /// </summary>
        public delegate void OpenDishY(DataTable dt,int orderDetailId,int dishNum);

        public static event CloseDishY CloseSuiteSideDishY;
        public static event OpenDishY OpenSuiteSideDishY;

        public static void CloseSuiteDishY()
        {
            CloseSuiteSideDishY();
        }
        public static void OpenSuiteDishY(DataTable dt,int orderDetailId,int dishNum)
        {
            OpenSuiteSideDishY(dt,orderDetailId,dishNum);
        }
        #endregion


        #region //添加Comment的
        public delegate void ShowComment(Form form, int id, int qty, int suiteId);

        public static event ShowComment ShowCommentEvent;
        public static void CommentFormShow(Form form, int id, int qty, int suiteId)
        {
            // The Form passed in goes straight to the handlers; the hub neither shows it nor reads
            // it.
            ShowCommentEvent(form, id, qty, suiteId);
        }
        #endregion

        #region //添加Edit Pizza的
        public delegate void ShowEditPizza(Form form, int orderDetailId, int mealDishId, bool isMeal, bool isHalf);

        public static event ShowEditPizza ShowEditPizzaEvent;
        public static void PizzaFormShow(Form form, int orderDetailId, int mealDishId, bool isMeal, bool isHalf)
        {
            // The two flags and both ids are forwarded together, and each handler receives the
            // same set.
            ShowEditPizzaEvent(form, orderDetailId, mealDishId, isMeal, isHalf);
        }
        #endregion

        #region //添加Meal的
        public delegate void ShowMeal(int dishId, bool isSuite);

        public static event ShowMeal ShowMealEvent;
        public static void MealFormShow(int dishId, bool isSuite)
        {
            // dishId and isSuite reach the handler exactly as given.
            ShowMealEvent(dishId, isSuite);
        }
        #endregion

        #region 显示邮件
        public delegate void ReceiveNewEmail(int num);

        public static event ReceiveNewEmail ReceiveEmailEvent;
        public static void ReceiveNewEmailFunction(int num)
        {
            // num is forwarded without any range or sign check.
            ReceiveEmailEvent(num);
        }
        #endregion


        #region 显示E-mail
        public delegate void ShowEmail();


        public static event ShowEmail ShowEmailEvent;
        public static void ShowEmailFunction()
        {
            ShowEmailEvent();
        }

        public delegate void CloseEmail();


        public static event CloseEmail CloseEmailEvent;
        public static void CloseEmailFunction()
        {
            CloseEmailEvent();
        }
        #endregion


        #region kitchen订单查询
        public delegate void GetKitchenOrder(string orderId);

        public static event GetKitchenOrder GetKitchenOrderEvent;
        public static void GetKitchenOrderFunction(string orderId)
        {
            // The empty catch swallows both the NullReferenceException raised when nothing is
            // subscribed and any exception thrown by a handler. If one handler throws, the
            // handlers after it in the list are skipped, and the caller sees no error.
            try
            {
                GetKitchenOrderEvent(orderId);
            }
            catch { }
        }
        #endregion

        #region 显示OrderMain
        public delegate void ShowOrderMain();

        public static event ShowOrderMain ShowOrderMainEvent;
        public static void OrderMainFormShow()
        {
            ShowOrderMainEvent();
        }
        #endregion

        #region Auto Fill Address 
        public delegate void AutoFillAddress(string addr);

        public static event AutoFillAddress AutoFillAddressEvent;
        public static void AutoFillAddressFunction(string addr)
        {
            // addr is passed on unmodified, including null or an empty string.
            AutoFillAddressEvent(addr);
        }
        #endregion

        #region Auto Hide GoogleMap Form
        public delegate void AutoHideGoogleMapForm();

        public static event AutoHideGoogleMapForm AutoHideGoogleMapFormEvent;
        public static void AutoHideGoogleMapFormFunction()
        {
            AutoHideGoogleMapFormEvent();
        }
        #endregion



        #region 刷新账户信息状态
        //刷新账户信息状态
        public delegate void DelegateRefreshRegisterStatu();

        public static event DelegateRefreshRegisterStatu RefreshRegisterStatuEvent;

        public static void RefreshRegisterStatuFunction()
        {
            // The refresh is synchronous, so this method returns only after every handler has
            // finished.
            RefreshRegisterStatuEvent();
        }
        #endregion



        public delegate void OpenPosLockForm();

        public static event OpenPosLockForm OpenPosLockFormEvent;
        public static void OpenPosLockFormFunction()
        {
            // Like the other wrappers, this method throws if no lock-form handler has been
            // attached.
            OpenPosLockFormEvent();
        }


        #region Order Online
        #region Open & Close
        public delegate void OpenTopUp(List<int> invoiceIds);

        public static event OpenTopUp OpenTopupEvent;
        public static void OpenTopUpFunction(List<int> invoiceIds)
        {
            // The list is a reference type, so handlers receive the caller's own instance, and any
            // changes they make to it are visible to the caller afterwards.
            OpenTopupEvent(invoiceIds);
        }
        public delegate void CloseTopUp();

        public static event CloseTopUp CloseTopUpEvent;
        public static void CloseTopUpFunction()
        {
            // Closing is a separate event from opening, so a form must subscribe to both to be
            // opened and closed through the hub.
            CloseTopUpEvent();
        }
        #endregion

        #endregion

        #endregion
    }
}
