/*
 * Renders the current area's table layout as an 896x598 bitmap, and maps a click point back to a
 * table ID. Every method reads shared static state from TableBean: AreaId, the DtTable rows with
 * each table's position, size and shape, the DtArea row whose bgImage bytes form the backdrop, and
 * the DtTableColor palette that GetColor indexes. BuildImg also looks up each table's orders
 * through TableBiz and writes a corrected status back before colouring it. DrawTableImg draws the
 * plain layout plus a preview shape spanned by TableBean's start and end points. AreaId must name
 * an existing DtArea row before either drawing method runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using Epos.DAL.Bean;
using Epos.DAL.Common;


namespace Epos.DAL.Biz
{
    /// <summary>
    /// Stateless helpers; the result of each call depends only on the TableBean statics at call
    /// time.
    /// </summary>
    public static class DrawTable
    {
        /// <summary>
        /// 当前坐标下的桌子id
        /// </summary>
        public static short GetTableId(int x, int y)
        {
            // Zero is returned when no table in the area contains the point.
            short id = 0;
            DataRow[] data =
                TableBean.DtTable.Select(string.Format("AreaID = '{0}'",
                                                       TableBean.AreaId));
            // Tables are tested in row order and the first match wins. The test uses each table's
            // stored bounding box with inclusive edges, so it follows StartX/StartY/Width/Height
            // rather than the drawn outline; the semicircle caps of shapes 3 and 4 fall outside
            // that box.
            for (int i = 0; i < data.Length; i++)
            {
                if (x >= Convert.ToSingle(data[i]["StartX"])
                    && x <= Convert.ToSingle(data[i]["StartX"]) + Convert.ToSingle(data[i]["Width"])
                    && y >= Convert.ToSingle(data[i]["StartY"])
                    && y <= Convert.ToSingle(data[i]["StartY"]) + Convert.ToSingle(data[i]["Height"])
                    )
                {
                    id = Convert.ToInt16(data[i]["ID"]);
                    break;
                }
            }
            return id;
        }

        /// <summary>
        /// 绘制桌子图片
        /// </summary>
        public static Image BuildImg()
        {
            // Zero as the selected ID gives every table a white outline unless a table really has
            // ID 0.
            return BuildImg(0, null);
        }

        /// <summary>
        /// 绘制桌子
        /// </summary>
        /// <param name="selectTableId">选中ID</param>
        /// <param name="noSelectTableId">不显示颜色ID集合</param> 
        public static Image BuildImg(short selectTableId, IList<short> noSelectTableId)
        {
            // TabStatuID selects which tables are drawn: 0 for all in the area, 1 or 2 for only
            // tables with that status. The filter uses the status stored before the order check
            // below rewrites it.
            string expre = "";
            if (TableBean.TabStatuID == 0)
            {
                expre = string.Format("AreaID = '{0}'",
                                      TableBean.AreaId);
            }
            if (TableBean.TabStatuID == 1)
            {
                expre = string.Format("AreaID = '{0}' AND TableStatuID = 1 ",
                                      TableBean.AreaId);
            }
            if (TableBean.TabStatuID == 2)
            {
                expre = string.Format("AreaID = '{0}' AND TableStatuID = 2 ",
                                      TableBean.AreaId);
            }
            DataRow[] data = TableBean.DtTable.Select(expre);
            DataRow[] areaData = TableBean.DtArea.Select(string.Format("ID = '{0}'", TableBean.AreaId));
            // The area's background is stored as image bytes; it is stretched to fill the whole
            // 896x598 canvas whatever its own size.
            var ms = new MemoryStream((byte[])areaData[0]["bgImage"]);
            Image img = Image.FromStream(ms, true);
            var bp = new Bitmap(896, 598);
            Graphics g = Graphics.FromImage(bp);
            g.Clear(Color.White);
            g.DrawImage(img, 0, 0, 896, 598);
            // The stream is closed only after DrawImage, because an Image made by FromStream keeps
            // reading its stream while in use.
            ms.Close();
            var pen = new Pen(GetColor(9)) { Width = 2f };
            for (int i = 0; i < data.Length; i++)
            {
                // One order query runs per drawn table, so drawing cost grows with the number of
                // tables in the area.
                DataTable dsOrder = TableBiz.GetTableOrderList(Convert.ToInt32(data[i]["ID"]), LocalBean.BusinessId);
                if (dsOrder.Rows.Count > 0)
                {
                    // A table with orders is moved to status 2 unless it is already 2 or 3, so
                    // status 3 survives. A table without orders is reset to 1. Each change is
                    // saved through TableBiz and also copied into the cached row, so the fill
                    // colour below matches the new status.
                    if (Convert.ToInt32(data[i]["TableStatuID"]) != 2 && Convert.ToInt32(data[i]["TableStatuID"]) != 3)
                    {
                        TableBiz.ChangeTableStatu(2, Convert.ToInt32(data[i]["ID"]));
                        data[i]["TableStatuID"] = 2;
                    }
                }
                else
                {
                    if (Convert.ToInt32(data[i]["TableStatuID"]) != 1)
                    {
                        TableBiz.ChangeTableStatu(1, Convert.ToInt32(data[i]["ID"]));
                        data[i]["TableStatuID"] = 1;
                    }
                }
                // Only the selected table gets a red outline; every other table, listed in
                // noSelectTableId or not, is outlined in white.
                if (Convert.ToInt16(data[i]["ID"]) == selectTableId)
                {
                    pen.Color = Color.Red;
                }
                else if (noSelectTableId != null && noSelectTableId.Contains(Convert.ToInt16(data[i]["ID"])))
                {
                    pen.Color = Color.White;
                }
                else
                {
                    pen.Color = Color.White;
                }
                // The fill colour is the palette entry for the table's status, so status 1 uses
                // the first DtTableColor row.
                var br =
                    new SolidBrush(
                        GetColor(Convert.ToInt16(data[i]["TableStatuID"])));

                float X = Convert.ToSingle(data[i]["StartX"]);
                float Y = Convert.ToSingle(data[i]["StartY"]);
                float H = Convert.ToSingle(data[i]["Height"]);
                float W = Convert.ToSingle(data[i]["Width"]);
                // A missing shape counts as 1, an ellipse. Values other than 1 to 4 draw no shape,
                // but the name and order text below are still drawn.
                short shape = data[i]["TableShape"] == DBNull.Value ? Convert.ToInt16(1) : Convert.ToInt16(data[i]["TableShape"]);
                switch (shape)
                {
                    case 1:
                        g.FillEllipse(br, X, Y, W, H);
                        g.DrawEllipse(pen, X, Y, W, H);
                        break;
                    case 2:
                        g.FillRectangle(br, X, Y, W, H);
                        g.DrawRectangle(pen, X, Y, W, H);
                        break;
                    // Shape 3 is a horizontal pill: a rectangle with semicircle caps of diameter H
                    // centred on its left and right edges. For X=100, W=60, H=40 the caps' boxes
                    // start at 80 and 140, so the drawn shape spans x 80 to 180. The arcs draw
                    // only the outer halves, and the two lines join them.
                    case 3:
                        g.FillRectangle(br, X, Y, W, H);
                        g.FillEllipse(br, X - H / 2, Y, H, H);
                        g.FillEllipse(br, X + W - H / 2, Y, H, H);
                        g.DrawArc(pen, X - H / 2, Y, H, H, 90, 180);
                        g.DrawArc(pen, X + W - H / 2, Y, H, H, 270, 180);
                        g.DrawLine(pen, X, Y, X + W, Y);
                        g.DrawLine(pen, X, Y + H, X + W, Y + H);

                        break;
                    // Shape 4 is the vertical version, with caps of diameter W centred on the top
                    // and bottom edges.
                    case 4:
                        g.FillRectangle(br, X, Y, W, H);
                        g.FillEllipse(br, X, Y - W / 2, W, W);
                        g.FillEllipse(br, X, Y + H - W / 2, W, W);
                        g.DrawArc(pen, X, Y - W / 2, W, W, 180, 180);
                        g.DrawArc(pen, X, Y + H - W / 2, W, W, 0, 180);
                        g.DrawLine(pen, X, Y, X, Y + H);
                        g.DrawLine(pen, X + W, Y, X + W, Y + H);
                        break;
                }
                // A new font and brush are created for each table and disposed at the end of the
                // loop body.
                var nameFont = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                var nameBr = new SolidBrush(Color.Black);
                // The name is placed 20 pixels left of the horizontal centre. For ellipses it is
                // lowered by 10 so it sits inside the curve.
                g.DrawString(data[i]["TableName"].ToString(), nameFont, nameBr, X + W / 2 - 20, shape == 1 ? Y + 10 : Y);

                // Only the first order row is shown: elapsed minutes, Name and Cost with two
                // decimals.
                if (dsOrder.Rows.Count > 0)
                {
                    if (shape == 1)
                    {
                        // Inside an ellipse the three lines sit at one, two and three quarters of
                        // the height. The minutes are rounded: created 12:00:00 and now 12:37:40
                        // gives 37.67 and shows "38 Mins".
                        g.DrawString(Convert.ToInt32((DateTime.Now - Convert.ToDateTime(
                                            dsOrder.Rows[0]["CreatedTime"])).TotalMinutes) +
                                     " Mins", nameFont, nameBr, X + W / 2 - 20, Y + H / 4 + 5);
                        g.DrawString(dsOrder.Rows[0]["Name"].ToString(), nameFont, nameBr, X + W / 2 - 20,
                                     Y + 2 * H / 4 + 5);
                        g.DrawString(Common.Common.MonetaryUnit + string.Format("{0:F2}", dsOrder.Rows[0]["Cost"]), nameFont, nameBr, X + W / 2 - 20,
                                     Y + 3 * H / 4 + 3);
                    }
                    else
                    {
                        // For the other shapes the minutes go near the middle, the name at the
                        // bottom-left corner and the cost 45 pixels in from the right edge.
                        g.DrawString(Convert.ToInt32((DateTime.Now - Convert.ToDateTime(
                                            dsOrder.Rows[0]["CreatedTime"])).TotalMinutes) +
                                     " Mins", nameFont, nameBr, X + W / 2 - 20, Y + H / 2 - 15);
                        g.DrawString(dsOrder.Rows[0]["Name"].ToString(), nameFont, nameBr, X, Y + H - 18);
                        g.DrawString(Common.Common.MonetaryUnit + string.Format("{0:F2}", dsOrder.Rows[0]["Cost"]), nameFont, nameBr, X + W - 45,
                                     Y + H - 18);
                    }
                }
                nameFont.Dispose();
                nameBr.Dispose();
                br.Color = pen.Color;
                br.Dispose();
            }
            pen.Dispose();
            g.Dispose();
            // The bitmap is returned undisposed; the caller owns it.
            return bp;
        }

        /// <summary>
        /// Draws every table in the area regardless of TabStatuID and without order lookups or
        /// status changes, so colours come from the statuses already cached in DtTable. Afterwards
        /// it may add a preview of the table being placed.
        /// </summary>
        public static Image DrawTableImg(short selectTableId, IList<short> noSelectTableId)
        {
            string expre = string.Format("AreaID = '{0}'",
                                          TableBean.AreaId);
            DataRow[] data = TableBean.DtTable.Select(expre);
            DataRow[] areaData = TableBean.DtArea.Select(string.Format("ID = '{0}'", TableBean.AreaId));
            var ms = new MemoryStream((byte[])areaData[0]["bgImage"]);
            Image img = Image.FromStream(ms, true);
            var bp = new Bitmap(896, 598);
            Graphics g = Graphics.FromImage(bp);
            g.Clear(Color.White);
            g.DrawImage(img, 0, 0, 896, 598);
            ms.Close();
            var pen = new Pen(GetColor(9)) { Width = 2f };
            for (int i = 0; i < data.Length; i++)
            {
                if (Convert.ToInt16(data[i]["ID"]) == selectTableId)
                {
                    pen.Color = Color.Red;
                }
                else if (noSelectTableId != null && noSelectTableId.Contains(Convert.ToInt16(data[i]["ID"])))
                {
                    pen.Color = Color.White;
                }
                else
                {
                    pen.Color = Color.White;
                }
                var br =
                    new SolidBrush(
                        GetColor(Convert.ToInt16(data[i]["TableStatuID"])));

                float X = Convert.ToSingle(data[i]["StartX"]);
                float Y = Convert.ToSingle(data[i]["StartY"]);
                float H = Convert.ToSingle(data[i]["Height"]);
                float W = Convert.ToSingle(data[i]["Width"]);
                short shape = data[i]["TableShape"] == DBNull.Value ? Convert.ToInt16(1) : Convert.ToInt16(data[i]["TableShape"]);
                switch (shape)
                {
                    case 1:
                        g.FillEllipse(br, X, Y, W, H);
                        g.DrawEllipse(pen, X, Y, W, H);
                        break;
                    case 2:
                        g.FillRectangle(br, X, Y, W, H);
                        g.DrawRectangle(pen, X, Y, W, H);
                        break;
                    case 3:
                        g.FillRectangle(br, X, Y, W, H);
                        g.FillEllipse(br, X - H / 2, Y, H, H);
                        g.FillEllipse(br, X + W - H / 2, Y, H, H);
                        g.DrawArc(pen, X - H / 2, Y, H, H, 90, 180);
                        g.DrawArc(pen, X + W - H / 2, Y, H, H, 270, 180);
                        g.DrawLine(pen, X, Y, X + W, Y);
                        g.DrawLine(pen, X, Y + H, X + W, Y + H);

                        break;
                    case 4:
                        g.FillRectangle(br, X, Y, W, H);
                        g.FillEllipse(br, X, Y - W / 2, W, W);
                        g.FillEllipse(br, X, Y + H - W / 2, W, W);
                        g.DrawArc(pen, X, Y - W / 2, W, W, 180, 180);
                        g.DrawArc(pen, X, Y + H - W / 2, W, W, 0, 180);
                        g.DrawLine(pen, X, Y, X, Y + H);
                        g.DrawLine(pen, X + W, Y, X + W, Y + H);
                        break;
                }
                var nameFont = new Font("微软雅黑", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                var nameBr = new SolidBrush(Color.Black);
                g.DrawString(data[i]["TableName"].ToString(), nameFont, nameBr, X + W / 2 - 18, shape == 1 ? Y + 10 : Y);
                nameFont.Dispose();
                nameBr.Dispose();
                br.Color = pen.Color;
                br.Dispose();
            }
            // The preview is drawn only when all four start and end coordinates are non-zero, so a
            // point on either axis at 0 skips it.
            if (TableBean.StartX != 0 && TableBean.StartY != 0 && TableBean.EndX != 0 && TableBean.EndY != 0)
            {
                var br =
                    new SolidBrush(
                        GetColor(3));
                float X = Convert.ToSingle(TableBean.StartX);
                float Y = Convert.ToSingle(TableBean.StartY);
                float X1 = Convert.ToSingle(TableBean.EndX);
                float Y1 = Convert.ToSingle(TableBean.EndY);
                // The size is the distance between the two points, but at least 80 on each axis.
                float H = Convert.ToSingle(Math.Abs(TableBean.EndY - TableBean.StartY)) > 80 ? Convert.ToSingle(Math.Abs(TableBean.EndY - TableBean.StartY)) : 80;
                float W = Convert.ToSingle(Math.Abs(TableBean.EndX - TableBean.StartX)) > 80 ? Convert.ToSingle(Math.Abs(TableBean.EndX - TableBean.StartX)) : 80;
                switch (TableBean.TableShape)
                {
                    case 1:
                        // Ellipses use a 100 minimum instead. The top-left corner is the smaller
                        // coordinate on each axis: start (300,200) and end (250,230) put the
                        // corner at (250,200) with size 80x80, or 100x100 for an ellipse.
                        H = Convert.ToSingle(Math.Abs(TableBean.EndY - TableBean.StartY)) > 100 ? Convert.ToSingle(Math.Abs(TableBean.EndY - TableBean.StartY)) : 100;
                        W = Convert.ToSingle(Math.Abs(TableBean.EndX - TableBean.StartX)) > 100 ? Convert.ToSingle(Math.Abs(TableBean.EndX - TableBean.StartX)) : 100;
                        g.FillEllipse(br, X1 > X ? X : X1, Y1 > Y ? Y : Y1, W, H);
                        g.DrawEllipse(pen, X1 > X ? X : X1, Y1 > Y ? Y : Y1, W, H);
                        break;
                    case 2:
                        // Only shapes 1 and 2 have a preview. The outline reuses pen, so it keeps
                        // the colour set for the last table in the loop, or GetColor(9) if the
                        // area has no tables.
                        g.FillRectangle(br, X1 > X ? X : X1, Y1 > Y ? Y : Y1, W, H);
                        g.DrawRectangle(pen, X1 > X ? X : X1, Y1 > Y ? Y : Y1, W, H);
                        break;
                }
                br.Color = pen.Color;
                br.Dispose();
            }
            pen.Dispose();
            g.Dispose();
            return bp;
        }

        //存储16进制颜色值
        private static Color GetColor(int id)
        {
            // Palette indices are 1-based: any id above the row count gives white.
            if (id > TableBean.DtTableColor.Rows.Count)
            {
                return Color.White;
            }
            else
            {
                // The first character of RGBString is dropped and "FF" is prefixed as full alpha
                // before parsing as hex: "#00FF00" becomes "FF00FF00", an opaque green.
                return Color.FromArgb(Convert.ToInt32("FF" + TableBean.DtTableColor.Rows[id - 1]["RGBString"].ToString().Remove(0, 1), 16));
            }
        }
    }
}
