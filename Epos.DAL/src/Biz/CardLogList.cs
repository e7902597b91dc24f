/*
 * Result object holding card log entries; the list starts empty, never null.
 */
using System.Collections.Generic;

namespace Epos.DAL.Biz
{
    public class CardLogList : BaseResult
    {
        public List<CardLogModel> List = new List<CardLogModel>();
    }
}
