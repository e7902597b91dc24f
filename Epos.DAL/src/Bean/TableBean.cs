using System.Collections.Generic;
using System.Data;

namespace Epos.DAL.Bean
{
    /// <summary>
    /// 台桌
    /// </summary>
    public static class TableBean
    {
        public static int DefaultLogicPrinterId { get; set; }

        public static string DefaultPrinterName { get; set; } = "";

        public static int DefaultPrinterPosId { get; set; }

        public static List<int> SeatNoList { get; set; } = new List<int>();

        public static DataTable DtTable { get; set; }

        public static int TempCapacity { get; set; }

        public static int TableId { get; set; }

        public static int AreaId { get; set; }

        public static int Capacity { get; set; }

        public static DataTable DtArea { get; set; }

        public static bool IsAddSeat { get; set; }

        public static string DishClassType { get; set; } = "";

        public static int DishClassTypeId { get; set; }

        public static bool IsEditDish { get; set; }

        public static bool IsAutoAssign { get; set; }

        public static int BeforeCapacity { get; set; }

        public static DataTable DtTableColor { get; set; }

        public static int TabStatuID { get; set; }

        public static int StartX { get; set; }

        public static int StartY { get; set; }

        public static int EndX { get; set; }

        public static int EndY { get; set; }

        public static int TableShape { get; set; } = 1;

        public static int PeopleNum { get; set; }
    }
}
