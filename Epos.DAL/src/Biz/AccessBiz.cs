using Epos.DAL.Bean;

namespace Epos.DAL.Biz
{
    /// <summary>
    /// 权限
    /// </summary>
    public static class AccessBiz
    {
        /// <summary>
        /// 当前员工是否有该权限（RoleAccessControl.AccessControlID）
        /// </summary>
        public static bool CheckAccess(int accessId)
        {
            return StaffBean.StaffControl.Contains(accessId);
        }
    }
}
