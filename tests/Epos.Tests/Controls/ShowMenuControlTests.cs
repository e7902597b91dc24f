using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EposControl;
using Xunit;

namespace Epos.Tests.Controls
{
    public class ShowMenuControlTests
    {
        // CashForm, ReOrderForm and others show the order lines without listening to OnSelectIndexChanged:
        // tapping a group header must still fold the group.
        [Fact]
        public void TappingTheOriginalHeaderFoldsTheOriginalLines()
        {
            using (var lvMenu = new ShowMenuControl())
            {
                lvMenu.AddMenuItems(new List<OrderMenuItem>
                {
                    new OrderMenuItem { ID = 1, Name = new[] { "1", "Soup", "2.00" }, Type = 1, MenuType = 1 },
                    new OrderMenuItem { ID = 2, Name = new[] { "1", "Ribs", "3.50" }, Type = 1, MenuType = 2 }
                }, true);
                var grid = (DataGridView)lvMenu.Controls.Find("MenuGrid", true)[0];

                lvMenu.SelectIndex(0);

                Assert.Equal("===ORIGINAL(SHOW)===", grid.Rows[0].Cells[1].Value);
                Assert.Equal(new[] { "Ribs" }, grid.Rows.Cast<DataGridViewRow>()
                    .Where(r => r.Visible && ((OrderMenuItem)r.Cells[3].Value).Type == 1)
                    .Select(r => (string)r.Cells[1].Value));
            }
        }
    }
}
