/*
 * Carries one seat's number, name, dish rows and the selected seat number into
 * TableDishControl.Model.
 */
using System.Data;
// ReSharper disable once CheckNamespace
namespace EposControl
{
    public class TableDishModel
    {
        public string SeatNo { get; set; }

        public string SeatName { get; set; }

        public DataTable DtSeatDish { get; set; }

        public int SelectSeatNo { get; set; }
    }
}
