/*
 * Groups an id, name, logo, time window and status with a ServiceList that starts empty, so adding
 * to it needs no null check.
 */
using System;
using System.Collections.Generic;

namespace Epos.DAL.Model
{
    public class AddServiceModel
    {
        public int UnId;
        public string UnName;
        public string UnLogo;
        public DateTime StartTime;
        public DateTime EndTime;
        public int Statu;
        public List<ServiceModel> ServiceList = new List<ServiceModel>();
    }
}
