/*
 * Plain data holder for a table's ID, name, capacity, two seat-number lists and an add-seat flag,
 * with no logic of its own.
 */
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace EposControl
{
    public class TableModel
    {
        public int TableId { get; set; }

        public string TableName { get; set; }

        public int TableCapacity { get; set; }

        public List<int> TableUseSeatList { get; set; }

        public List<int> TableCurrentSeatList { get; set; }

        public bool IsAddSeat { get; set; }
    }
}
