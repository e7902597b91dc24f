/*
 * Describes one service entry: its type, name, on/off state, start time, commission type and fee,
 * budget percentage and notification email.
 */
using System;

namespace Epos.DAL.Model
{
    public class ServiceModel
    {
        public int Type;
        public string Name;
        public bool Statu;
        public DateTime STime;
        public int CommissionType;
        public decimal CommissionFee;
        public decimal BudgetPercent;
        public string NotifyEmail;
    }
}
