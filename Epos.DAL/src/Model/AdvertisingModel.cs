/*
 * Describes one advertising message with its type, content, active window and in-use flag. Details
 * is a public field, not a property, and starts null.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Epos.DAL.Model
{
    public class AdvertisingModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string MsgContent { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public bool IsUse { get; set; }
        public List<ArrayList> Details;
    }
}
