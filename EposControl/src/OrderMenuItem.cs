/*
 * Plain data holder for one menu entry offered for ordering, with its ids, names, display colour
 * and add flags.
 */
using System.Drawing;

namespace EposControl{
    public class OrderMenuItem
    {
        /// <summary>
        /// ID=MenuBaseModel.MenuBaseId
        /// </summary>
        public int ID;
        public int DishID;
        public string[] Name;
        public int Type;
        public int MenuType;
        public Color? ShowColor;
        public int Advanced;
        public int DishClassType;
        public int SuiteId;
        /// <summary>
        /// 决定能否加到餐车
        /// </summary>
        public bool CanAdd;
        public int DishQty;
        /// <summary>
        /// 决定有没有全屏暂停
        /// </summary>
        public bool CanAddSide;

        /// <summary>
        /// Returns an empty string, so any list or combo control that shows items through ToString
        /// displays blank text.
        /// </summary>
        public override string ToString() {
            return "";
        }
    }
}
